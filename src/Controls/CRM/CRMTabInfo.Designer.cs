namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : System.Windows.Forms.UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildCrmTabLayout()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ResolveTypeFromHandle(GetTypeHandleFromToken(33555348)));
            tabControl = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            optionComboBox = new System.Windows.Forms.ComboBox();
            statusComboBox = new System.Windows.Forms.ComboBox();
            page1HintLabel = new System.Windows.Forms.Label();
            page1ActionButton = new System.Windows.Forms.Button();
            page1SeparatorLabel2 = new System.Windows.Forms.Label();
            page1ValueLabel4 = new System.Windows.Forms.Label();
            page1Label20 = new System.Windows.Forms.Label();
            page1ValueLabel3 = new System.Windows.Forms.Label();
            page1Label19 = new System.Windows.Forms.Label();
            page1ValueLabel2 = new System.Windows.Forms.Label();
            page1Label18 = new System.Windows.Forms.Label();
            page1ValueLabel1 = new System.Windows.Forms.Label();
            page1Label17 = new System.Windows.Forms.Label();
            page1SeparatorLabel1 = new System.Windows.Forms.Label();
            page1TextBox8 = new System.Windows.Forms.TextBox();
            page1Label16 = new System.Windows.Forms.Label();
            categoryComboBox = new System.Windows.Forms.ComboBox();
            page1Label15 = new System.Windows.Forms.Label();
            operatorComboBox = new System.Windows.Forms.ComboBox();
            page1Label14 = new System.Windows.Forms.Label();
            page1TextBox7 = new System.Windows.Forms.TextBox();
            page1Label13 = new System.Windows.Forms.Label();
            page1Label12 = new System.Windows.Forms.Label();
            page1Label11 = new System.Windows.Forms.Label();
            page1TextBox6 = new System.Windows.Forms.TextBox();
            page1Label10 = new System.Windows.Forms.Label();
            page1TextBox5 = new System.Windows.Forms.TextBox();
            page1Label9 = new System.Windows.Forms.Label();
            page1TextBox4 = new System.Windows.Forms.TextBox();
            page1Label8 = new System.Windows.Forms.Label();
            startDatePicker = new System.Windows.Forms.DateTimePicker();
            page1Label7 = new System.Windows.Forms.Label();
            periodComboBox = new System.Windows.Forms.ComboBox();
            page1Label5 = new System.Windows.Forms.Label();
            sourceComboBox = new System.Windows.Forms.ComboBox();
            page1Label6 = new System.Windows.Forms.Label();
            ownerComboBox = new System.Windows.Forms.ComboBox();
            page1Label4 = new System.Windows.Forms.Label();
            page1TextBox3 = new System.Windows.Forms.TextBox();
            page1Label3 = new System.Windows.Forms.Label();
            page1TextBox2 = new System.Windows.Forms.TextBox();
            page1Label2 = new System.Windows.Forms.Label();
            page1TextBox1 = new System.Windows.Forms.TextBox();
            page1Label1 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            page2HintLabel = new System.Windows.Forms.Label();
            page2ActionButton = new System.Windows.Forms.Button();
            page2SeparatorLabel = new System.Windows.Forms.Label();
            page2TextBox11 = new System.Windows.Forms.TextBox();
            page2Label11 = new System.Windows.Forms.Label();
            page2TextBox10 = new System.Windows.Forms.TextBox();
            page2Label10 = new System.Windows.Forms.Label();
            page2TextBox9 = new System.Windows.Forms.TextBox();
            page2Label9 = new System.Windows.Forms.Label();
            page2TextBox8 = new System.Windows.Forms.TextBox();
            page2Label8 = new System.Windows.Forms.Label();
            page2TextBox7 = new System.Windows.Forms.TextBox();
            page2Label7 = new System.Windows.Forms.Label();
            page2TextBox6 = new System.Windows.Forms.TextBox();
            page2Label6 = new System.Windows.Forms.Label();
            page2TextBox5 = new System.Windows.Forms.TextBox();
            page2Label5 = new System.Windows.Forms.Label();
            page2TextBox4 = new System.Windows.Forms.TextBox();
            page2Label4 = new System.Windows.Forms.Label();
            page2TextBox3 = new System.Windows.Forms.TextBox();
            page2Label3 = new System.Windows.Forms.Label();
            page2TextBox2 = new System.Windows.Forms.TextBox();
            page2Label2 = new System.Windows.Forms.Label();
            page2TextBox1 = new System.Windows.Forms.TextBox();
            page2Label1 = new System.Windows.Forms.Label();
            tabPage3 = new System.Windows.Forms.TabPage();
            page3HintLabel = new System.Windows.Forms.Label();
            page3ActionButton = new System.Windows.Forms.Button();
            page3SeparatorLabel = new System.Windows.Forms.Label();
            page3TextBox6 = new System.Windows.Forms.TextBox();
            page3Label6 = new System.Windows.Forms.Label();
            page3TextBox5 = new System.Windows.Forms.TextBox();
            page3Label5 = new System.Windows.Forms.Label();
            page3TextBox4 = new System.Windows.Forms.TextBox();
            page3Label4 = new System.Windows.Forms.Label();
            page3TextBox3 = new System.Windows.Forms.TextBox();
            page3Label3 = new System.Windows.Forms.Label();
            page3TextBox2 = new System.Windows.Forms.TextBox();
            page3Label2 = new System.Windows.Forms.Label();
            page3TextBox1 = new System.Windows.Forms.TextBox();
            page3Label1 = new System.Windows.Forms.Label();
            tabPage4 = new System.Windows.Forms.TabPage();
            page4HintLabel = new System.Windows.Forms.Label();
            page4ActionButton = new System.Windows.Forms.Button();
            page4SeparatorLabel = new System.Windows.Forms.Label();
            page4TextBox5 = new System.Windows.Forms.TextBox();
            page4Label5 = new System.Windows.Forms.Label();
            page4TextBox4 = new System.Windows.Forms.TextBox();
            page4Label4 = new System.Windows.Forms.Label();
            page4TextBox3 = new System.Windows.Forms.TextBox();
            page4Label3 = new System.Windows.Forms.Label();
            page4TextBox2 = new System.Windows.Forms.TextBox();
            page4Label2 = new System.Windows.Forms.Label();
            page4TextBox1 = new System.Windows.Forms.TextBox();
            page4Label1 = new System.Windows.Forms.Label();
            tabPage5 = new System.Windows.Forms.TabPage();
            tagsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            page5HintLabel = new System.Windows.Forms.Label();
            page5ActionButton = new System.Windows.Forms.Button();
            page5SeparatorLabel = new System.Windows.Forms.Label();
            manageTagsButton = new System.Windows.Forms.Button();
            SuspendControlLayout(tabControl);
            SuspendControlLayout(tabPage1);
            SuspendControlLayout(tabPage2);
            SuspendControlLayout(tabPage3);
            SuspendControlLayout(tabPage4);
            SuspendControlLayout(tabPage5);
            SuspendPanelLayout(this);
            //
            // tabControl
            //
            AddControl(GetControls(tabControl), tabPage1);
            AddControl(GetControls(tabControl), tabPage2);
            AddControl(GetControls(tabControl), tabPage3);
            AddControl(GetControls(tabControl), tabPage4);
            AddControl(GetControls(tabControl), tabPage5);
            SetDockStyle(tabControl, System.Windows.Forms.DockStyle.Fill);
            SetLocation(tabControl, new System.Drawing.Point(0, 0));
            SetName(tabControl, GetResourceText(31868));
            SetTabSelectedIndex(tabControl, 0);
            SetControlSize(tabControl, new System.Drawing.Size(370, 617));
            SetControlTabIndex(tabControl, 0);
            //
            // tabPage1
            //
            AddControl(GetControls(tabPage1), optionComboBox);
            AddControl(GetControls(tabPage1), statusComboBox);
            AddControl(GetControls(tabPage1), page1HintLabel);
            AddControl(GetControls(tabPage1), page1ActionButton);
            AddControl(GetControls(tabPage1), page1SeparatorLabel2);
            AddControl(GetControls(tabPage1), page1ValueLabel4);
            AddControl(GetControls(tabPage1), page1Label20);
            AddControl(GetControls(tabPage1), page1ValueLabel3);
            AddControl(GetControls(tabPage1), page1Label19);
            AddControl(GetControls(tabPage1), page1ValueLabel2);
            AddControl(GetControls(tabPage1), page1Label18);
            AddControl(GetControls(tabPage1), page1ValueLabel1);
            AddControl(GetControls(tabPage1), page1Label17);
            AddControl(GetControls(tabPage1), page1SeparatorLabel1);
            AddControl(GetControls(tabPage1), page1TextBox8);
            AddControl(GetControls(tabPage1), page1Label16);
            AddControl(GetControls(tabPage1), categoryComboBox);
            AddControl(GetControls(tabPage1), page1Label15);
            AddControl(GetControls(tabPage1), operatorComboBox);
            AddControl(GetControls(tabPage1), page1Label14);
            AddControl(GetControls(tabPage1), page1TextBox7);
            AddControl(GetControls(tabPage1), page1Label13);
            AddControl(GetControls(tabPage1), page1Label12);
            AddControl(GetControls(tabPage1), page1Label11);
            AddControl(GetControls(tabPage1), page1TextBox6);
            AddControl(GetControls(tabPage1), page1Label10);
            AddControl(GetControls(tabPage1), page1TextBox5);
            AddControl(GetControls(tabPage1), page1Label9);
            AddControl(GetControls(tabPage1), page1TextBox4);
            AddControl(GetControls(tabPage1), page1Label8);
            AddControl(GetControls(tabPage1), startDatePicker);
            AddControl(GetControls(tabPage1), page1Label7);
            AddControl(GetControls(tabPage1), periodComboBox);
            AddControl(GetControls(tabPage1), page1Label5);
            AddControl(GetControls(tabPage1), sourceComboBox);
            AddControl(GetControls(tabPage1), page1Label6);
            AddControl(GetControls(tabPage1), ownerComboBox);
            AddControl(GetControls(tabPage1), page1Label4);
            AddControl(GetControls(tabPage1), page1TextBox3);
            AddControl(GetControls(tabPage1), page1Label3);
            AddControl(GetControls(tabPage1), page1TextBox2);
            AddControl(GetControls(tabPage1), page1Label2);
            AddControl(GetControls(tabPage1), page1TextBox1);
            AddControl(GetControls(tabPage1), page1Label1);
            SetTabPageLocation(tabPage1, new System.Drawing.Point(4, 22));
            SetName(tabPage1, GetResourceText(31886));
            SetPadding(tabPage1, new System.Windows.Forms.Padding(3));
            SetControlSize(tabPage1, new System.Drawing.Size(362, 591));
            SetTabPageIndex(tabPage1, 0);
            SetText(tabPage1, GetResourceText(31914));
            SetTabPageVisualStyle(tabPage1, true);
            //
            // optionComboBox
            //
            SetComboDropDownStyle(optionComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(optionComboBox, true);
            SetLocation(optionComboBox, new System.Drawing.Point(74, 284));
            SetName(optionComboBox, GetResourceText(31926));
            SetControlSize(optionComboBox, new System.Drawing.Size(280, 20));
            SetControlTabIndex(optionComboBox, 46);
            //
            // statusComboBox
            //
            SetComboDropDownStyle(statusComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(statusComboBox, true);
            SetLocation(statusComboBox, new System.Drawing.Point(74, 258));
            SetName(statusComboBox, GetResourceText(31946));
            SetControlSize(statusComboBox, new System.Drawing.Size(280, 20));
            SetControlTabIndex(statusComboBox, 45);
            //
            // page1HintLabel
            //
            SetAutoSize(page1HintLabel, true);
            SetForeColor(page1HintLabel, GetRedColor());
            SetLocation(page1HintLabel, new System.Drawing.Point(161, 538));
            SetName(page1HintLabel, GetResourceText(31808));
            SetControlSize(page1HintLabel, new System.Drawing.Size(119, 12));
            SetControlTabIndex(page1HintLabel, 44);
            SetText(page1HintLabel, GetResourceText(31842));
            //
            // page1ActionButton
            //
            SetButtonImage(page1ActionButton, (System.Drawing.Image)GetResourceObject(resources, GetResourceText(179618)));
            SetButtonImageAlign(page1ActionButton, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(page1ActionButton, new System.Drawing.Point(74, 528));
            SetName(page1ActionButton, GetResourceText(179666));
            SetPadding(page1ActionButton, new System.Windows.Forms.Padding(8, 0, 0, 0));
            SetControlSize(page1ActionButton, new System.Drawing.Size(81, 32));
            SetControlTabIndex(page1ActionButton, 43);
            SetText(page1ActionButton, GetResourceText(47172));
            SetButtonVisualStyle(page1ActionButton, true);
            AddClickHandler(page1ActionButton, new System.EventHandler(LoadCustomerInfo));
            //
            // page1SeparatorLabel2
            //
            SetBorderStyle(page1SeparatorLabel2, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page1SeparatorLabel2, new System.Drawing.Point(9, 522));
            SetName(page1SeparatorLabel2, GetResourceText(46514));
            SetControlSize(page1SeparatorLabel2, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page1SeparatorLabel2, 42);
            SetText(page1SeparatorLabel2, GetResourceText(46514));
            //
            // page1ValueLabel4
            //
            SetAutoSize(page1ValueLabel4, true);
            SetLocation(page1ValueLabel4, new System.Drawing.Point(237, 498));
            SetName(page1ValueLabel4, GetResourceText(179702));
            SetControlSize(page1ValueLabel4, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page1ValueLabel4, 41);
            SetText(page1ValueLabel4, GetResourceText(179736));
            //
            // page1Label20
            //
            SetAutoSize(page1Label20, true);
            SetLocation(page1Label20, new System.Drawing.Point(171, 498));
            SetName(page1Label20, GetResourceText(44432));
            SetControlSize(page1Label20, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label20, 40);
            SetText(page1Label20, GetResourceText(179760));
            //
            // page1ValueLabel3
            //
            SetAutoSize(page1ValueLabel3, true);
            SetLocation(page1ValueLabel3, new System.Drawing.Point(74, 498));
            SetName(page1ValueLabel3, GetResourceText(179774));
            SetControlSize(page1ValueLabel3, new System.Drawing.Size(29, 12));
            SetControlTabIndex(page1ValueLabel3, 39);
            SetText(page1ValueLabel3, GetResourceText(104304));
            //
            // page1Label19
            //
            SetAutoSize(page1Label19, true);
            SetLocation(page1Label19, new System.Drawing.Point(9, 498));
            SetName(page1Label19, GetResourceText(46698));
            SetControlSize(page1Label19, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label19, 38);
            SetText(page1Label19, GetResourceText(179804));
            //
            // page1ValueLabel2
            //
            SetAutoSize(page1ValueLabel2, true);
            SetLocation(page1ValueLabel2, new System.Drawing.Point(237, 476));
            SetName(page1ValueLabel2, GetResourceText(179818));
            SetControlSize(page1ValueLabel2, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page1ValueLabel2, 37);
            SetText(page1ValueLabel2, GetResourceText(179736));
            //
            // page1Label18
            //
            SetAutoSize(page1Label18, true);
            SetLocation(page1Label18, new System.Drawing.Point(171, 476));
            SetName(page1Label18, GetResourceText(45964));
            SetControlSize(page1Label18, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label18, 36);
            SetText(page1Label18, GetResourceText(179848));
            //
            // page1ValueLabel1
            //
            SetAutoSize(page1ValueLabel1, true);
            SetLocation(page1ValueLabel1, new System.Drawing.Point(74, 476));
            SetName(page1ValueLabel1, GetResourceText(179862));
            SetControlSize(page1ValueLabel1, new System.Drawing.Size(29, 12));
            SetControlTabIndex(page1ValueLabel1, 35);
            SetText(page1ValueLabel1, GetResourceText(104304));
            //
            // page1Label17
            //
            SetAutoSize(page1Label17, true);
            SetLocation(page1Label17, new System.Drawing.Point(9, 476));
            SetName(page1Label17, GetResourceText(45914));
            SetControlSize(page1Label17, new System.Drawing.Size(47, 12));
            SetControlTabIndex(page1Label17, 34);
            SetText(page1Label17, GetResourceText(179886));
            //
            // page1SeparatorLabel1
            //
            SetBorderStyle(page1SeparatorLabel1, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page1SeparatorLabel1, new System.Drawing.Point(9, 467));
            SetName(page1SeparatorLabel1, GetResourceText(44488));
            SetControlSize(page1SeparatorLabel1, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page1SeparatorLabel1, 33);
            SetText(page1SeparatorLabel1, GetResourceText(44488));
            //
            // page1TextBox8
            //
            SetLocation(page1TextBox8, new System.Drawing.Point(74, 390));
            SetMultiline(page1TextBox8, true);
            SetName(page1TextBox8, GetResourceText(31972));
            SetControlSize(page1TextBox8, new System.Drawing.Size(280, 65));
            SetControlTabIndex(page1TextBox8, 32);
            //
            // page1Label16
            //
            SetAutoSize(page1Label16, true);
            SetLocation(page1Label16, new System.Drawing.Point(9, 390));
            SetName(page1Label16, GetResourceText(31992));
            SetControlSize(page1Label16, new System.Drawing.Size(35, 12));
            SetControlTabIndex(page1Label16, 31);
            SetText(page1Label16, GetResourceText(32010));
            //
            // categoryComboBox
            //
            SetComboDropDownStyle(categoryComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(categoryComboBox, true);
            SetLocation(categoryComboBox, new System.Drawing.Point(74, 364));
            SetName(categoryComboBox, GetResourceText(32020));
            SetControlSize(categoryComboBox, new System.Drawing.Size(280, 20));
            SetControlTabIndex(categoryComboBox, 30);
            //
            // page1Label15
            //
            SetAutoSize(page1Label15, true);
            SetLocation(page1Label15, new System.Drawing.Point(8, 367));
            SetName(page1Label15, GetResourceText(32044));
            SetControlSize(page1Label15, new System.Drawing.Size(53, 12));
            SetControlTabIndex(page1Label15, 29);
            SetText(page1Label15, GetResourceText(39598));
            //
            // operatorComboBox
            //
            SetComboDropDownStyle(operatorComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(operatorComboBox, true);
            SetLocation(operatorComboBox, new System.Drawing.Point(74, 338));
            SetName(operatorComboBox, GetResourceText(32076));
            SetControlSize(operatorComboBox, new System.Drawing.Size(280, 20));
            SetControlTabIndex(operatorComboBox, 28);
            //
            // page1Label14
            //
            SetAutoSize(page1Label14, true);
            SetLocation(page1Label14, new System.Drawing.Point(9, 341));
            SetName(page1Label14, GetResourceText(32098));
            SetControlSize(page1Label14, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label14, 27);
            SetText(page1Label14, GetResourceText(32116));
            //
            // page1TextBox7
            //
            SetLocation(page1TextBox7, new System.Drawing.Point(74, 311));
            SetName(page1TextBox7, GetResourceText(32130));
            SetControlSize(page1TextBox7, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox7, 26);
            //
            // page1Label13
            //
            SetAutoSize(page1Label13, true);
            SetLocation(page1Label13, new System.Drawing.Point(8, 314));
            SetName(page1Label13, GetResourceText(32152));
            SetControlSize(page1Label13, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label13, 25);
            SetText(page1Label13, GetResourceText(32170));
            //
            // page1Label12
            //
            SetAutoSize(page1Label12, true);
            SetLocation(page1Label12, new System.Drawing.Point(9, 287));
            SetName(page1Label12, GetResourceText(32184));
            SetControlSize(page1Label12, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label12, 23);
            SetText(page1Label12, GetResourceText(32202));
            //
            // page1Label11
            //
            SetAutoSize(page1Label11, true);
            SetLocation(page1Label11, new System.Drawing.Point(8, 260));
            SetName(page1Label11, GetResourceText(32216));
            SetControlSize(page1Label11, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label11, 21);
            SetText(page1Label11, GetResourceText(32234));
            //
            // page1TextBox6
            //
            SetLocation(page1TextBox6, new System.Drawing.Point(74, 230));
            SetName(page1TextBox6, GetResourceText(32248));
            SetControlSize(page1TextBox6, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox6, 20);
            //
            // page1Label10
            //
            SetAutoSize(page1Label10, true);
            SetLocation(page1Label10, new System.Drawing.Point(9, 233));
            SetName(page1Label10, GetResourceText(32262));
            SetControlSize(page1Label10, new System.Drawing.Size(35, 12));
            SetControlTabIndex(page1Label10, 19);
            SetText(page1Label10, GetResourceText(32280));
            //
            // page1TextBox5
            //
            SetLocation(page1TextBox5, new System.Drawing.Point(74, 203));
            SetName(page1TextBox5, GetResourceText(32290));
            SetControlSize(page1TextBox5, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox5, 18);
            //
            // page1Label9
            //
            SetAutoSize(page1Label9, true);
            SetLocation(page1Label9, new System.Drawing.Point(8, 206));
            SetName(page1Label9, GetResourceText(32302));
            SetControlSize(page1Label9, new System.Drawing.Size(23, 12));
            SetControlTabIndex(page1Label9, 17);
            SetText(page1Label9, GetResourceText(32318));
            //
            // page1TextBox4
            //
            SetLocation(page1TextBox4, new System.Drawing.Point(74, 176));
            SetName(page1TextBox4, GetResourceText(32328));
            SetControlSize(page1TextBox4, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox4, 16);
            //
            // page1Label8
            //
            SetAutoSize(page1Label8, true);
            SetLocation(page1Label8, new System.Drawing.Point(9, 179));
            SetName(page1Label8, GetResourceText(32348));
            SetControlSize(page1Label8, new System.Drawing.Size(47, 12));
            SetControlTabIndex(page1Label8, 15);
            SetText(page1Label8, GetResourceText(32364));
            //
            // startDatePicker
            //
            SetLocation(startDatePicker, new System.Drawing.Point(74, 149));
            SetName(startDatePicker, GetResourceText(32376));
            SetControlSize(startDatePicker, new System.Drawing.Size(280, 21));
            SetControlTabIndex(startDatePicker, 14);
            //
            // page1Label7
            //
            SetAutoSize(page1Label7, true);
            SetLocation(page1Label7, new System.Drawing.Point(8, 151));
            SetName(page1Label7, GetResourceText(32400));
            SetControlSize(page1Label7, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label7, 13);
            SetText(page1Label7, GetResourceText(32416));
            //
            // periodComboBox
            //
            SetComboDropDownStyle(periodComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(periodComboBox, true);
            SetLocation(periodComboBox, new System.Drawing.Point(273, 123));
            SetName(periodComboBox, GetResourceText(32430));
            SetControlSize(periodComboBox, new System.Drawing.Size(81, 20));
            SetControlTabIndex(periodComboBox, 12);
            //
            // page1Label5
            //
            SetAutoSize(page1Label5, true);
            SetLocation(page1Label5, new System.Drawing.Point(222, 126));
            SetName(page1Label5, GetResourceText(32444));
            SetControlSize(page1Label5, new System.Drawing.Size(47, 12));
            SetControlTabIndex(page1Label5, 11);
            SetText(page1Label5, GetResourceText(32460));
            //
            // sourceComboBox
            //
            SetComboDropDownStyle(sourceComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(sourceComboBox, true);
            SetLocation(sourceComboBox, new System.Drawing.Point(74, 123));
            SetName(sourceComboBox, GetResourceText(32472));
            SetControlSize(sourceComboBox, new System.Drawing.Size(81, 20));
            SetControlTabIndex(sourceComboBox, 10);
            //
            // page1Label6
            //
            SetAutoSize(page1Label6, true);
            SetLocation(page1Label6, new System.Drawing.Point(9, 127));
            SetName(page1Label6, GetResourceText(32486));
            SetControlSize(page1Label6, new System.Drawing.Size(35, 12));
            SetControlTabIndex(page1Label6, 9);
            SetText(page1Label6, GetResourceText(32502));
            //
            // ownerComboBox
            //
            SetComboDropDownStyle(ownerComboBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
            SetListFormatting(ownerComboBox, true);
            SetLocation(ownerComboBox, new System.Drawing.Point(74, 97));
            SetName(ownerComboBox, GetResourceText(32512));
            SetControlSize(ownerComboBox, new System.Drawing.Size(280, 20));
            SetControlTabIndex(ownerComboBox, 8);
            //
            // page1Label4
            //
            SetAutoSize(page1Label4, true);
            SetLocation(page1Label4, new System.Drawing.Point(8, 100));
            SetName(page1Label4, GetResourceText(32534));
            SetControlSize(page1Label4, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label4, 6);
            SetText(page1Label4, GetResourceText(32550));
            //
            // page1TextBox3
            //
            SetLocation(page1TextBox3, new System.Drawing.Point(74, 70));
            SetName(page1TextBox3, GetResourceText(32564));
            SetControlSize(page1TextBox3, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox3, 5);
            //
            // page1Label3
            //
            SetAutoSize(page1Label3, true);
            SetLocation(page1Label3, new System.Drawing.Point(9, 73));
            SetName(page1Label3, GetResourceText(32582));
            SetControlSize(page1Label3, new System.Drawing.Size(47, 12));
            SetControlTabIndex(page1Label3, 4);
            SetText(page1Label3, GetResourceText(32598));
            //
            // page1TextBox2
            //
            SetLocation(page1TextBox2, new System.Drawing.Point(74, 43));
            SetName(page1TextBox2, GetResourceText(32610));
            SetControlSize(page1TextBox2, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox2, 3);
            //
            // page1Label2
            //
            SetAutoSize(page1Label2, true);
            SetLocation(page1Label2, new System.Drawing.Point(8, 46));
            SetName(page1Label2, GetResourceText(31690));
            SetControlSize(page1Label2, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page1Label2, 2);
            SetText(page1Label2, GetResourceText(32634));
            //
            // page1TextBox1
            //
            SetLocation(page1TextBox1, new System.Drawing.Point(74, 16));
            SetName(page1TextBox1, GetResourceText(32648));
            SetControlSize(page1TextBox1, new System.Drawing.Size(280, 21));
            SetControlTabIndex(page1TextBox1, 1);
            //
            // page1Label1
            //
            SetAutoSize(page1Label1, true);
            SetLocation(page1Label1, new System.Drawing.Point(9, 19));
            SetName(page1Label1, GetResourceText(32676));
            SetControlSize(page1Label1, new System.Drawing.Size(47, 12));
            SetControlTabIndex(page1Label1, 0);
            SetText(page1Label1, GetResourceText(32692));
            //
            // tabPage2
            //
            AddControl(GetControls(tabPage2), page2HintLabel);
            AddControl(GetControls(tabPage2), page2ActionButton);
            AddControl(GetControls(tabPage2), page2SeparatorLabel);
            AddControl(GetControls(tabPage2), page2TextBox11);
            AddControl(GetControls(tabPage2), page2Label11);
            AddControl(GetControls(tabPage2), page2TextBox10);
            AddControl(GetControls(tabPage2), page2Label10);
            AddControl(GetControls(tabPage2), page2TextBox9);
            AddControl(GetControls(tabPage2), page2Label9);
            AddControl(GetControls(tabPage2), page2TextBox8);
            AddControl(GetControls(tabPage2), page2Label8);
            AddControl(GetControls(tabPage2), page2TextBox7);
            AddControl(GetControls(tabPage2), page2Label7);
            AddControl(GetControls(tabPage2), page2TextBox6);
            AddControl(GetControls(tabPage2), page2Label6);
            AddControl(GetControls(tabPage2), page2TextBox5);
            AddControl(GetControls(tabPage2), page2Label5);
            AddControl(GetControls(tabPage2), page2TextBox4);
            AddControl(GetControls(tabPage2), page2Label4);
            AddControl(GetControls(tabPage2), page2TextBox3);
            AddControl(GetControls(tabPage2), page2Label3);
            AddControl(GetControls(tabPage2), page2TextBox2);
            AddControl(GetControls(tabPage2), page2Label2);
            AddControl(GetControls(tabPage2), page2TextBox1);
            AddControl(GetControls(tabPage2), page2Label1);
            SetTabPageLocation(tabPage2, new System.Drawing.Point(4, 22));
            SetName(tabPage2, GetResourceText(32704));
            SetPadding(tabPage2, new System.Windows.Forms.Padding(3));
            SetControlSize(tabPage2, new System.Drawing.Size(362, 591));
            SetTabPageIndex(tabPage2, 1);
            SetText(tabPage2, GetResourceText(32728));
            SetTabPageVisualStyle(tabPage2, true);
            //
            // page2HintLabel
            //
            SetAutoSize(page2HintLabel, true);
            SetForeColor(page2HintLabel, GetRedColor());
            SetLocation(page2HintLabel, new System.Drawing.Point(197, 433));
            SetName(page2HintLabel, GetResourceText(179898));
            SetControlSize(page2HintLabel, new System.Drawing.Size(119, 12));
            SetControlTabIndex(page2HintLabel, 47);
            SetText(page2HintLabel, GetResourceText(31842));
            //
            // page2ActionButton
            //
            SetButtonImage(page2ActionButton, (System.Drawing.Image)GetResourceObject(resources, GetResourceText(179928)));
            SetButtonImageAlign(page2ActionButton, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(page2ActionButton, new System.Drawing.Point(110, 423));
            SetName(page2ActionButton, GetResourceText(179972));
            SetPadding(page2ActionButton, new System.Windows.Forms.Padding(8, 0, 0, 0));
            SetControlSize(page2ActionButton, new System.Drawing.Size(81, 32));
            SetControlTabIndex(page2ActionButton, 46);
            SetText(page2ActionButton, GetResourceText(47172));
            SetButtonVisualStyle(page2ActionButton, true);
            AddClickHandler(page2ActionButton, new System.EventHandler(LoadCustomerInfo));
            //
            // page2SeparatorLabel
            //
            SetBorderStyle(page2SeparatorLabel, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page2SeparatorLabel, new System.Drawing.Point(9, 403));
            SetName(page2SeparatorLabel, GetResourceText(180004));
            SetControlSize(page2SeparatorLabel, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page2SeparatorLabel, 45);
            SetText(page2SeparatorLabel, GetResourceText(180004));
            //
            // page2TextBox11
            //
            SetLocation(page2TextBox11, new System.Drawing.Point(121, 286));
            SetMultiline(page2TextBox11, true);
            SetName(page2TextBox11, GetResourceText(32740));
            SetControlSize(page2TextBox11, new System.Drawing.Size(232, 89));
            SetControlTabIndex(page2TextBox11, 23);
            //
            // page2Label11
            //
            SetAutoSize(page2Label11, true);
            SetLocation(page2Label11, new System.Drawing.Point(9, 291));
            SetName(page2Label11, GetResourceText(32756));
            SetControlSize(page2Label11, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page2Label11, 22);
            SetText(page2Label11, GetResourceText(32774));
            //
            // page2TextBox10
            //
            SetLocation(page2TextBox10, new System.Drawing.Point(121, 259));
            SetName(page2TextBox10, GetResourceText(32788));
            SetControlSize(page2TextBox10, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox10, 21);
            //
            // page2Label10
            //
            SetAutoSize(page2Label10, true);
            SetLocation(page2Label10, new System.Drawing.Point(8, 263));
            SetName(page2Label10, GetResourceText(32808));
            SetControlSize(page2Label10, new System.Drawing.Size(95, 12));
            SetControlTabIndex(page2Label10, 20);
            SetText(page2Label10, GetResourceText(32826));
            //
            // page2TextBox9
            //
            SetLocation(page2TextBox9, new System.Drawing.Point(121, 232));
            SetName(page2TextBox9, GetResourceText(32846));
            SetControlSize(page2TextBox9, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox9, 19);
            //
            // page2Label9
            //
            SetAutoSize(page2Label9, true);
            SetLocation(page2Label9, new System.Drawing.Point(9, 237));
            SetName(page2Label9, GetResourceText(32866));
            SetControlSize(page2Label9, new System.Drawing.Size(83, 12));
            SetControlTabIndex(page2Label9, 18);
            SetText(page2Label9, GetResourceText(32884));
            //
            // page2TextBox8
            //
            SetLocation(page2TextBox8, new System.Drawing.Point(121, 205));
            SetName(page2TextBox8, GetResourceText(32902));
            SetControlSize(page2TextBox8, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox8, 17);
            //
            // page2Label8
            //
            SetAutoSize(page2Label8, true);
            SetLocation(page2Label8, new System.Drawing.Point(8, 211));
            SetName(page2Label8, GetResourceText(32922));
            SetControlSize(page2Label8, new System.Drawing.Size(95, 12));
            SetControlTabIndex(page2Label8, 16);
            SetText(page2Label8, GetResourceText(32940));
            //
            // page2TextBox7
            //
            SetLocation(page2TextBox7, new System.Drawing.Point(121, 178));
            SetName(page2TextBox7, GetResourceText(32960));
            SetControlSize(page2TextBox7, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox7, 15);
            //
            // page2Label7
            //
            SetAutoSize(page2Label7, true);
            SetLocation(page2Label7, new System.Drawing.Point(9, 184));
            SetName(page2Label7, GetResourceText(32980));
            SetControlSize(page2Label7, new System.Drawing.Size(83, 12));
            SetControlTabIndex(page2Label7, 14);
            SetText(page2Label7, GetResourceText(32998));
            //
            // page2TextBox6
            //
            SetLocation(page2TextBox6, new System.Drawing.Point(121, 151));
            SetName(page2TextBox6, GetResourceText(33016));
            SetControlSize(page2TextBox6, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox6, 13);
            //
            // page2Label6
            //
            SetAutoSize(page2Label6, true);
            SetLocation(page2Label6, new System.Drawing.Point(8, 155));
            SetName(page2Label6, GetResourceText(33038));
            SetControlSize(page2Label6, new System.Drawing.Size(107, 12));
            SetControlTabIndex(page2Label6, 12);
            SetText(page2Label6, GetResourceText(33056));
            //
            // page2TextBox5
            //
            SetLocation(page2TextBox5, new System.Drawing.Point(121, 124));
            SetName(page2TextBox5, GetResourceText(33078));
            SetControlSize(page2TextBox5, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox5, 11);
            //
            // page2Label5
            //
            SetAutoSize(page2Label5, true);
            SetLocation(page2Label5, new System.Drawing.Point(9, 129));
            SetName(page2Label5, GetResourceText(33100));
            SetControlSize(page2Label5, new System.Drawing.Size(95, 12));
            SetControlTabIndex(page2Label5, 10);
            SetText(page2Label5, GetResourceText(33118));
            //
            // page2TextBox4
            //
            SetLocation(page2TextBox4, new System.Drawing.Point(121, 97));
            SetName(page2TextBox4, GetResourceText(33138));
            SetControlSize(page2TextBox4, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox4, 9);
            //
            // page2Label4
            //
            SetAutoSize(page2Label4, true);
            SetLocation(page2Label4, new System.Drawing.Point(9, 100));
            SetName(page2Label4, GetResourceText(33160));
            SetControlSize(page2Label4, new System.Drawing.Size(107, 12));
            SetControlTabIndex(page2Label4, 8);
            SetText(page2Label4, GetResourceText(33178));
            //
            // page2TextBox3
            //
            SetLocation(page2TextBox3, new System.Drawing.Point(121, 70));
            SetName(page2TextBox3, GetResourceText(33200));
            SetControlSize(page2TextBox3, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox3, 7);
            //
            // page2Label3
            //
            SetAutoSize(page2Label3, true);
            SetLocation(page2Label3, new System.Drawing.Point(9, 73));
            SetName(page2Label3, GetResourceText(33222));
            SetControlSize(page2Label3, new System.Drawing.Size(95, 12));
            SetControlTabIndex(page2Label3, 6);
            SetText(page2Label3, GetResourceText(33240));
            //
            // page2TextBox2
            //
            SetLocation(page2TextBox2, new System.Drawing.Point(121, 43));
            SetName(page2TextBox2, GetResourceText(33260));
            SetControlSize(page2TextBox2, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox2, 5);
            //
            // page2Label2
            //
            SetAutoSize(page2Label2, true);
            SetLocation(page2Label2, new System.Drawing.Point(9, 46));
            SetName(page2Label2, GetResourceText(33278));
            SetControlSize(page2Label2, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page2Label2, 4);
            SetText(page2Label2, GetResourceText(33296));
            //
            // page2TextBox1
            //
            SetLocation(page2TextBox1, new System.Drawing.Point(121, 16));
            SetName(page2TextBox1, GetResourceText(33310));
            SetControlSize(page2TextBox1, new System.Drawing.Size(232, 21));
            SetControlTabIndex(page2TextBox1, 3);
            //
            // page2Label1
            //
            SetAutoSize(page2Label1, true);
            SetLocation(page2Label1, new System.Drawing.Point(9, 19));
            SetName(page2Label1, GetResourceText(33334));
            SetControlSize(page2Label1, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page2Label1, 2);
            SetText(page2Label1, GetResourceText(33352));
            //
            // tabPage3
            //
            AddControl(GetControls(tabPage3), page3HintLabel);
            AddControl(GetControls(tabPage3), page3ActionButton);
            AddControl(GetControls(tabPage3), page3SeparatorLabel);
            AddControl(GetControls(tabPage3), page3TextBox6);
            AddControl(GetControls(tabPage3), page3Label6);
            AddControl(GetControls(tabPage3), page3TextBox5);
            AddControl(GetControls(tabPage3), page3Label5);
            AddControl(GetControls(tabPage3), page3TextBox4);
            AddControl(GetControls(tabPage3), page3Label4);
            AddControl(GetControls(tabPage3), page3TextBox3);
            AddControl(GetControls(tabPage3), page3Label3);
            AddControl(GetControls(tabPage3), page3TextBox2);
            AddControl(GetControls(tabPage3), page3Label2);
            AddControl(GetControls(tabPage3), page3TextBox1);
            AddControl(GetControls(tabPage3), page3Label1);
            SetTabPageLocation(tabPage3, new System.Drawing.Point(4, 22));
            SetName(tabPage3, GetResourceText(33366));
            SetControlSize(tabPage3, new System.Drawing.Size(362, 591));
            SetTabPageIndex(tabPage3, 2);
            SetText(tabPage3, GetResourceText(33400));
            SetTabPageVisualStyle(tabPage3, true);
            //
            // page3HintLabel
            //
            SetAutoSize(page3HintLabel, true);
            SetForeColor(page3HintLabel, GetRedColor());
            SetLocation(page3HintLabel, new System.Drawing.Point(197, 425));
            SetName(page3HintLabel, GetResourceText(180022));
            SetControlSize(page3HintLabel, new System.Drawing.Size(119, 12));
            SetControlTabIndex(page3HintLabel, 72);
            SetText(page3HintLabel, GetResourceText(31842));
            //
            // page3ActionButton
            //
            SetButtonImage(page3ActionButton, (System.Drawing.Image)GetResourceObject(resources, GetResourceText(180062)));
            SetButtonImageAlign(page3ActionButton, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(page3ActionButton, new System.Drawing.Point(110, 415));
            SetName(page3ActionButton, GetResourceText(180116));
            SetPadding(page3ActionButton, new System.Windows.Forms.Padding(8, 0, 0, 0));
            SetControlSize(page3ActionButton, new System.Drawing.Size(81, 32));
            SetControlTabIndex(page3ActionButton, 71);
            SetText(page3ActionButton, GetResourceText(47172));
            SetButtonVisualStyle(page3ActionButton, true);
            AddClickHandler(page3ActionButton, new System.EventHandler(LoadCustomerInfo));
            //
            // page3SeparatorLabel
            //
            SetBorderStyle(page3SeparatorLabel, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page3SeparatorLabel, new System.Drawing.Point(9, 395));
            SetName(page3SeparatorLabel, GetResourceText(180158));
            SetControlSize(page3SeparatorLabel, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page3SeparatorLabel, 70);
            SetText(page3SeparatorLabel, GetResourceText(180158));
            //
            // page3TextBox6
            //
            SetLocation(page3TextBox6, new System.Drawing.Point(110, 326));
            SetMultiline(page3TextBox6, true);
            SetName(page3TextBox6, GetResourceText(33414));
            SetControlSize(page3TextBox6, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox6, 69);
            //
            // page3Label6
            //
            SetAutoSize(page3Label6, true);
            SetLocation(page3Label6, new System.Drawing.Point(9, 330));
            SetName(page3Label6, GetResourceText(33436));
            SetControlSize(page3Label6, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page3Label6, 68);
            SetText(page3Label6, GetResourceText(33454));
            //
            // page3TextBox5
            //
            SetLocation(page3TextBox5, new System.Drawing.Point(110, 264));
            SetMultiline(page3TextBox5, true);
            SetName(page3TextBox5, GetResourceText(33470));
            SetControlSize(page3TextBox5, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox5, 65);
            //
            // page3Label5
            //
            SetAutoSize(page3Label5, true);
            SetLocation(page3Label5, new System.Drawing.Point(9, 267));
            SetName(page3Label5, GetResourceText(33492));
            SetControlSize(page3Label5, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page3Label5, 64);
            SetText(page3Label5, GetResourceText(33510));
            //
            // page3TextBox4
            //
            SetLocation(page3TextBox4, new System.Drawing.Point(110, 202));
            SetMultiline(page3TextBox4, true);
            SetName(page3TextBox4, GetResourceText(33526));
            SetControlSize(page3TextBox4, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox4, 61);
            //
            // page3Label4
            //
            SetAutoSize(page3Label4, true);
            SetLocation(page3Label4, new System.Drawing.Point(9, 205));
            SetName(page3Label4, GetResourceText(33548));
            SetControlSize(page3Label4, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page3Label4, 60);
            SetText(page3Label4, GetResourceText(33566));
            //
            // page3TextBox3
            //
            SetLocation(page3TextBox3, new System.Drawing.Point(110, 140));
            SetMultiline(page3TextBox3, true);
            SetName(page3TextBox3, GetResourceText(33582));
            SetControlSize(page3TextBox3, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox3, 57);
            //
            // page3Label3
            //
            SetAutoSize(page3Label3, true);
            SetLocation(page3Label3, new System.Drawing.Point(9, 143));
            SetName(page3Label3, GetResourceText(33602));
            SetControlSize(page3Label3, new System.Drawing.Size(83, 12));
            SetControlTabIndex(page3Label3, 56);
            SetText(page3Label3, GetResourceText(33620));
            //
            // page3TextBox2
            //
            SetLocation(page3TextBox2, new System.Drawing.Point(110, 78));
            SetMultiline(page3TextBox2, true);
            SetName(page3TextBox2, GetResourceText(33638));
            SetControlSize(page3TextBox2, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox2, 53);
            //
            // page3Label2
            //
            SetAutoSize(page3Label2, true);
            SetLocation(page3Label2, new System.Drawing.Point(9, 81));
            SetName(page3Label2, GetResourceText(33660));
            SetControlSize(page3Label2, new System.Drawing.Size(95, 12));
            SetControlTabIndex(page3Label2, 52);
            SetText(page3Label2, GetResourceText(33678));
            //
            // page3TextBox1
            //
            SetLocation(page3TextBox1, new System.Drawing.Point(110, 16));
            SetMultiline(page3TextBox1, true);
            SetName(page3TextBox1, GetResourceText(33698));
            SetControlSize(page3TextBox1, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page3TextBox1, 49);
            //
            // page3Label1
            //
            SetAutoSize(page3Label1, true);
            SetLocation(page3Label1, new System.Drawing.Point(9, 19));
            SetName(page3Label1, GetResourceText(33716));
            SetControlSize(page3Label1, new System.Drawing.Size(71, 12));
            SetControlTabIndex(page3Label1, 48);
            SetText(page3Label1, GetResourceText(33734));
            //
            // tabPage4
            //
            AddControl(GetControls(tabPage4), page4HintLabel);
            AddControl(GetControls(tabPage4), page4ActionButton);
            AddControl(GetControls(tabPage4), page4SeparatorLabel);
            AddControl(GetControls(tabPage4), page4TextBox5);
            AddControl(GetControls(tabPage4), page4Label5);
            AddControl(GetControls(tabPage4), page4TextBox4);
            AddControl(GetControls(tabPage4), page4Label4);
            AddControl(GetControls(tabPage4), page4TextBox3);
            AddControl(GetControls(tabPage4), page4Label3);
            AddControl(GetControls(tabPage4), page4TextBox2);
            AddControl(GetControls(tabPage4), page4Label2);
            AddControl(GetControls(tabPage4), page4TextBox1);
            AddControl(GetControls(tabPage4), page4Label1);
            SetTabPageLocation(tabPage4, new System.Drawing.Point(4, 22));
            SetName(tabPage4, GetResourceText(33750));
            SetControlSize(tabPage4, new System.Drawing.Size(362, 591));
            SetTabPageIndex(tabPage4, 3);
            SetText(tabPage4, GetResourceText(33772));
            SetTabPageVisualStyle(tabPage4, true);
            //
            // page4HintLabel
            //
            SetAutoSize(page4HintLabel, true);
            SetForeColor(page4HintLabel, GetRedColor());
            SetLocation(page4HintLabel, new System.Drawing.Point(197, 358));
            SetName(page4HintLabel, GetResourceText(180176));
            SetControlSize(page4HintLabel, new System.Drawing.Size(119, 12));
            SetControlTabIndex(page4HintLabel, 87);
            SetText(page4HintLabel, GetResourceText(31842));
            //
            // page4ActionButton
            //
            SetButtonImage(page4ActionButton, (System.Drawing.Image)GetResourceObject(resources, GetResourceText(180204)));
            SetButtonImageAlign(page4ActionButton, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(page4ActionButton, new System.Drawing.Point(110, 348));
            SetName(page4ActionButton, GetResourceText(180246));
            SetPadding(page4ActionButton, new System.Windows.Forms.Padding(8, 0, 0, 0));
            SetControlSize(page4ActionButton, new System.Drawing.Size(81, 32));
            SetControlTabIndex(page4ActionButton, 86);
            SetText(page4ActionButton, GetResourceText(47172));
            SetButtonVisualStyle(page4ActionButton, true);
            AddClickHandler(page4ActionButton, new System.EventHandler(LoadCustomerInfo));
            //
            // page4SeparatorLabel
            //
            SetBorderStyle(page4SeparatorLabel, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page4SeparatorLabel, new System.Drawing.Point(9, 328));
            SetName(page4SeparatorLabel, GetResourceText(180276));
            SetControlSize(page4SeparatorLabel, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page4SeparatorLabel, 85);
            SetText(page4SeparatorLabel, GetResourceText(180276));
            //
            // page4TextBox5
            //
            SetLocation(page4TextBox5, new System.Drawing.Point(110, 264));
            SetMultiline(page4TextBox5, true);
            SetName(page4TextBox5, GetResourceText(33784));
            SetControlSize(page4TextBox5, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page4TextBox5, 82);
            //
            // page4Label5
            //
            SetAutoSize(page4Label5, true);
            SetLocation(page4Label5, new System.Drawing.Point(9, 267));
            SetName(page4Label5, GetResourceText(33810));
            SetControlSize(page4Label5, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page4Label5, 81);
            SetText(page4Label5, GetResourceText(33454));
            //
            // page4TextBox4
            //
            SetLocation(page4TextBox4, new System.Drawing.Point(110, 202));
            SetMultiline(page4TextBox4, true);
            SetName(page4TextBox4, GetResourceText(33828));
            SetControlSize(page4TextBox4, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page4TextBox4, 80);
            //
            // page4Label4
            //
            SetAutoSize(page4Label4, true);
            SetLocation(page4Label4, new System.Drawing.Point(9, 205));
            SetName(page4Label4, GetResourceText(33854));
            SetControlSize(page4Label4, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page4Label4, 79);
            SetText(page4Label4, GetResourceText(33510));
            //
            // page4TextBox3
            //
            SetLocation(page4TextBox3, new System.Drawing.Point(110, 140));
            SetMultiline(page4TextBox3, true);
            SetName(page4TextBox3, GetResourceText(33872));
            SetControlSize(page4TextBox3, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page4TextBox3, 78);
            //
            // page4Label3
            //
            SetAutoSize(page4Label3, true);
            SetLocation(page4Label3, new System.Drawing.Point(9, 143));
            SetName(page4Label3, GetResourceText(33898));
            SetControlSize(page4Label3, new System.Drawing.Size(65, 12));
            SetControlTabIndex(page4Label3, 77);
            SetText(page4Label3, GetResourceText(33566));
            //
            // page4TextBox2
            //
            SetLocation(page4TextBox2, new System.Drawing.Point(110, 78));
            SetMultiline(page4TextBox2, true);
            SetName(page4TextBox2, GetResourceText(33916));
            SetControlSize(page4TextBox2, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page4TextBox2, 76);
            //
            // page4Label2
            //
            SetAutoSize(page4Label2, true);
            SetLocation(page4Label2, new System.Drawing.Point(9, 81));
            SetName(page4Label2, GetResourceText(33932));
            SetControlSize(page4Label2, new System.Drawing.Size(59, 12));
            SetControlTabIndex(page4Label2, 75);
            SetText(page4Label2, GetResourceText(33950));
            //
            // page4TextBox1
            //
            SetLocation(page4TextBox1, new System.Drawing.Point(110, 16));
            SetMultiline(page4TextBox1, true);
            SetName(page4TextBox1, GetResourceText(33964));
            SetControlSize(page4TextBox1, new System.Drawing.Size(247, 54));
            SetControlTabIndex(page4TextBox1, 74);
            //
            // page4Label1
            //
            SetAutoSize(page4Label1, true);
            SetLocation(page4Label1, new System.Drawing.Point(9, 19));
            SetName(page4Label1, GetResourceText(33982));
            SetControlSize(page4Label1, new System.Drawing.Size(71, 12));
            SetControlTabIndex(page4Label1, 73);
            SetText(page4Label1, GetResourceText(34000));
            //
            // tabPage5
            //
            AddControl(GetControls(tabPage5), manageTagsButton);
            AddControl(GetControls(tabPage5), page5HintLabel);
            AddControl(GetControls(tabPage5), page5ActionButton);
            AddControl(GetControls(tabPage5), page5SeparatorLabel);
            AddControl(GetControls(tabPage5), tagsFlowPanel);
            SetTabPageLocation(tabPage5, new System.Drawing.Point(4, 22));
            SetName(tabPage5, GetResourceText(34016));
            SetPadding(tabPage5, new System.Windows.Forms.Padding(3));
            SetControlSize(tabPage5, new System.Drawing.Size(362, 591));
            SetTabPageIndex(tabPage5, 4);
            SetText(tabPage5, GetResourceText(34034));
            SetTabPageVisualStyle(tabPage5, true);
            //
            // tagsFlowPanel
            //
            SetAnchor(tagsFlowPanel, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(tagsFlowPanel, GetWhiteColor());
            SetLocation(tagsFlowPanel, new System.Drawing.Point(6, 41));
            SetName(tagsFlowPanel, GetResourceText(34080));
            SetControlSize(tagsFlowPanel, new System.Drawing.Size(350, 282));
            SetControlTabIndex(tagsFlowPanel, 4);
            //
            // page5HintLabel
            //
            SetAutoSize(page5HintLabel, true);
            SetForeColor(page5HintLabel, GetRedColor());
            SetLocation(page5HintLabel, new System.Drawing.Point(195, 366));
            SetName(page5HintLabel, GetResourceText(180294));
            SetControlSize(page5HintLabel, new System.Drawing.Size(119, 12));
            SetControlTabIndex(page5HintLabel, 90);
            SetText(page5HintLabel, GetResourceText(31842));
            //
            // page5ActionButton
            //
            SetButtonImage(page5ActionButton, (System.Drawing.Image)GetResourceObject(resources, GetResourceText(180314)));
            SetButtonImageAlign(page5ActionButton, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(page5ActionButton, new System.Drawing.Point(108, 356));
            SetName(page5ActionButton, GetResourceText(180350));
            SetPadding(page5ActionButton, new System.Windows.Forms.Padding(8, 0, 0, 0));
            SetControlSize(page5ActionButton, new System.Drawing.Size(81, 32));
            SetControlTabIndex(page5ActionButton, 89);
            SetText(page5ActionButton, GetResourceText(47172));
            SetButtonVisualStyle(page5ActionButton, true);
            AddClickHandler(page5ActionButton, new System.EventHandler(LoadCustomerInfo));
            //
            // page5SeparatorLabel
            //
            SetBorderStyle(page5SeparatorLabel, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(page5SeparatorLabel, new System.Drawing.Point(7, 336));
            SetName(page5SeparatorLabel, GetResourceText(45998));
            SetControlSize(page5SeparatorLabel, new System.Drawing.Size(348, 1));
            SetControlTabIndex(page5SeparatorLabel, 88);
            SetText(page5SeparatorLabel, GetResourceText(45998));
            //
            // manageTagsButton
            //
            SetLocation(manageTagsButton, new System.Drawing.Point(7, 11));
            SetName(manageTagsButton, GetResourceText(34042));
            SetControlSize(manageTagsButton, new System.Drawing.Size(75, 25));
            SetControlTabIndex(manageTagsButton, 91);
            SetText(manageTagsButton, GetResourceText(34068));
            SetButtonVisualStyle(manageTagsButton, true);
            AddClickHandler(manageTagsButton, new System.EventHandler(HandleManageTagsClick));
            //
            // CRMTabInfo
            //
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetBackColor(this, GetWhiteColor());
            AddControl(GetOwnControls(this), tabControl);
            SetUserControlName(this, GetResourceText(180522));
            SetUserControlSize(this, new System.Drawing.Size(370, 617));
            AddLoadHandler(this, new System.EventHandler(HandleControlLoad));
            ResumeControlLayout(tabControl, false);
            ResumeControlLayout(tabPage1, false);
            PerformControlLayout(tabPage1);
            ResumeControlLayout(tabPage2, false);
            PerformControlLayout(tabPage2);
            ResumeControlLayout(tabPage3, false);
            PerformControlLayout(tabPage3);
            ResumeControlLayout(tabPage4, false);
            PerformControlLayout(tabPage4);
            ResumeControlLayout(tabPage5, false);
            PerformControlLayout(tabPage5);
            ResumeOwnLayout(this, false);
        }
    }
}
