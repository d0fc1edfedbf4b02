namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// All five submit buttons share the LoadCrmData click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMMainTabInfo));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.page1ComboBox12 = new System.Windows.Forms.ComboBox();
            this.page1ComboBox11 = new System.Windows.Forms.ComboBox();
            this.page1HintLabel = new System.Windows.Forms.Label();
            this.page1Button = new System.Windows.Forms.Button();
            this.page1Separator2 = new System.Windows.Forms.Label();
            this.page1FooterLabel8 = new System.Windows.Forms.Label();
            this.page1FooterLabel7 = new System.Windows.Forms.Label();
            this.page1FooterLabel6 = new System.Windows.Forms.Label();
            this.page1FooterLabel5 = new System.Windows.Forms.Label();
            this.page1FooterLabel4 = new System.Windows.Forms.Label();
            this.page1FooterLabel3 = new System.Windows.Forms.Label();
            this.page1FooterLabel2 = new System.Windows.Forms.Label();
            this.page1FooterLabel1 = new System.Windows.Forms.Label();
            this.page1Separator1 = new System.Windows.Forms.Label();
            this.page1TextBox16 = new System.Windows.Forms.TextBox();
            this.page1Label16 = new System.Windows.Forms.Label();
            this.page1ComboBox15 = new System.Windows.Forms.ComboBox();
            this.page1Label15 = new System.Windows.Forms.Label();
            this.page1ComboBox14 = new System.Windows.Forms.ComboBox();
            this.page1Label14 = new System.Windows.Forms.Label();
            this.page1TextBox13 = new System.Windows.Forms.TextBox();
            this.page1Label13 = new System.Windows.Forms.Label();
            this.page1Label12 = new System.Windows.Forms.Label();
            this.page1Label11 = new System.Windows.Forms.Label();
            this.page1TextBox10 = new System.Windows.Forms.TextBox();
            this.page1Label10 = new System.Windows.Forms.Label();
            this.page1TextBox9 = new System.Windows.Forms.TextBox();
            this.page1Label9 = new System.Windows.Forms.Label();
            this.page1TextBox8 = new System.Windows.Forms.TextBox();
            this.page1Label8 = new System.Windows.Forms.Label();
            this.page1DateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.page1Label7 = new System.Windows.Forms.Label();
            this.page1ComboBox6 = new System.Windows.Forms.ComboBox();
            this.page1Label6 = new System.Windows.Forms.Label();
            this.page1ComboBox5 = new System.Windows.Forms.ComboBox();
            this.page1Label5 = new System.Windows.Forms.Label();
            this.page1ComboBox4 = new System.Windows.Forms.ComboBox();
            this.page1Label4 = new System.Windows.Forms.Label();
            this.page1TextBox3 = new System.Windows.Forms.TextBox();
            this.page1Label3 = new System.Windows.Forms.Label();
            this.page1TextBox2 = new System.Windows.Forms.TextBox();
            this.page1Label2 = new System.Windows.Forms.Label();
            this.page1TextBox1 = new System.Windows.Forms.TextBox();
            this.page1Label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.page2HintLabel = new System.Windows.Forms.Label();
            this.page2Button = new System.Windows.Forms.Button();
            this.page2Separator = new System.Windows.Forms.Label();
            this.page2TextBox11 = new System.Windows.Forms.TextBox();
            this.page2Label11 = new System.Windows.Forms.Label();
            this.page2TextBox10 = new System.Windows.Forms.TextBox();
            this.page2Label10 = new System.Windows.Forms.Label();
            this.page2TextBox9 = new System.Windows.Forms.TextBox();
            this.page2Label9 = new System.Windows.Forms.Label();
            this.page2TextBox8 = new System.Windows.Forms.TextBox();
            this.page2Label8 = new System.Windows.Forms.Label();
            this.page2TextBox7 = new System.Windows.Forms.TextBox();
            this.page2Label7 = new System.Windows.Forms.Label();
            this.page2TextBox6 = new System.Windows.Forms.TextBox();
            this.page2Label6 = new System.Windows.Forms.Label();
            this.page2TextBox5 = new System.Windows.Forms.TextBox();
            this.page2Label5 = new System.Windows.Forms.Label();
            this.page2TextBox4 = new System.Windows.Forms.TextBox();
            this.page2Label4 = new System.Windows.Forms.Label();
            this.page2TextBox3 = new System.Windows.Forms.TextBox();
            this.page2Label3 = new System.Windows.Forms.Label();
            this.page2TextBox2 = new System.Windows.Forms.TextBox();
            this.page2Label2 = new System.Windows.Forms.Label();
            this.page2TextBox1 = new System.Windows.Forms.TextBox();
            this.page2Label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.page3HintLabel = new System.Windows.Forms.Label();
            this.page3Button = new System.Windows.Forms.Button();
            this.page3Separator = new System.Windows.Forms.Label();
            this.page3TextBox6 = new System.Windows.Forms.TextBox();
            this.page3Label6 = new System.Windows.Forms.Label();
            this.page3TextBox5 = new System.Windows.Forms.TextBox();
            this.page3Label5 = new System.Windows.Forms.Label();
            this.page3TextBox4 = new System.Windows.Forms.TextBox();
            this.page3Label4 = new System.Windows.Forms.Label();
            this.page3TextBox3 = new System.Windows.Forms.TextBox();
            this.page3Label3 = new System.Windows.Forms.Label();
            this.page3TextBox2 = new System.Windows.Forms.TextBox();
            this.page3Label2 = new System.Windows.Forms.Label();
            this.page3TextBox1 = new System.Windows.Forms.TextBox();
            this.page3Label1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.page4HintLabel = new System.Windows.Forms.Label();
            this.page4Button = new System.Windows.Forms.Button();
            this.page4Separator = new System.Windows.Forms.Label();
            this.page4TextBox5 = new System.Windows.Forms.TextBox();
            this.page4Label5 = new System.Windows.Forms.Label();
            this.page4TextBox4 = new System.Windows.Forms.TextBox();
            this.page4Label4 = new System.Windows.Forms.Label();
            this.page4TextBox3 = new System.Windows.Forms.TextBox();
            this.page4Label3 = new System.Windows.Forms.Label();
            this.page4TextBox2 = new System.Windows.Forms.TextBox();
            this.page4Label2 = new System.Windows.Forms.Label();
            this.page4TextBox1 = new System.Windows.Forms.TextBox();
            this.page4Label1 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.page5HintLabel = new System.Windows.Forms.Label();
            this.page5Button = new System.Windows.Forms.Button();
            this.page5Separator = new System.Windows.Forms.Label();
            this.tagsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tagsButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = GetResourceString(31286);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(370, 617);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.page1ComboBox12);
            this.tabPage1.Controls.Add(this.page1ComboBox11);
            this.tabPage1.Controls.Add(this.page1HintLabel);
            this.tabPage1.Controls.Add(this.page1Button);
            this.tabPage1.Controls.Add(this.page1Separator2);
            this.tabPage1.Controls.Add(this.page1FooterLabel8);
            this.tabPage1.Controls.Add(this.page1FooterLabel7);
            this.tabPage1.Controls.Add(this.page1FooterLabel6);
            this.tabPage1.Controls.Add(this.page1FooterLabel5);
            this.tabPage1.Controls.Add(this.page1FooterLabel4);
            this.tabPage1.Controls.Add(this.page1FooterLabel3);
            this.tabPage1.Controls.Add(this.page1FooterLabel2);
            this.tabPage1.Controls.Add(this.page1FooterLabel1);
            this.tabPage1.Controls.Add(this.page1Separator1);
            this.tabPage1.Controls.Add(this.page1TextBox16);
            this.tabPage1.Controls.Add(this.page1Label16);
            this.tabPage1.Controls.Add(this.page1ComboBox15);
            this.tabPage1.Controls.Add(this.page1Label15);
            this.tabPage1.Controls.Add(this.page1ComboBox14);
            this.tabPage1.Controls.Add(this.page1Label14);
            this.tabPage1.Controls.Add(this.page1TextBox13);
            this.tabPage1.Controls.Add(this.page1Label13);
            this.tabPage1.Controls.Add(this.page1Label12);
            this.tabPage1.Controls.Add(this.page1Label11);
            this.tabPage1.Controls.Add(this.page1TextBox10);
            this.tabPage1.Controls.Add(this.page1Label10);
            this.tabPage1.Controls.Add(this.page1TextBox9);
            this.tabPage1.Controls.Add(this.page1Label9);
            this.tabPage1.Controls.Add(this.page1TextBox8);
            this.tabPage1.Controls.Add(this.page1Label8);
            this.tabPage1.Controls.Add(this.page1DateTimePicker7);
            this.tabPage1.Controls.Add(this.page1Label7);
            this.tabPage1.Controls.Add(this.page1ComboBox6);
            this.tabPage1.Controls.Add(this.page1Label6);
            this.tabPage1.Controls.Add(this.page1ComboBox5);
            this.tabPage1.Controls.Add(this.page1Label5);
            this.tabPage1.Controls.Add(this.page1ComboBox4);
            this.tabPage1.Controls.Add(this.page1Label4);
            this.tabPage1.Controls.Add(this.page1TextBox3);
            this.tabPage1.Controls.Add(this.page1Label3);
            this.tabPage1.Controls.Add(this.page1TextBox2);
            this.tabPage1.Controls.Add(this.page1Label2);
            this.tabPage1.Controls.Add(this.page1TextBox1);
            this.tabPage1.Controls.Add(this.page1Label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = GetResourceString(31304);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(362, 591);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = GetResourceString(31332);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // page1ComboBox12
            // 
            this.page1ComboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox12.FormattingEnabled = true;
            this.page1ComboBox12.Location = new System.Drawing.Point(74, 284);
            this.page1ComboBox12.Name = GetResourceString(31344);
            this.page1ComboBox12.Size = new System.Drawing.Size(280, 20);
            this.page1ComboBox12.TabIndex = 46;
            // 
            // page1ComboBox11
            // 
            this.page1ComboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox11.FormattingEnabled = true;
            this.page1ComboBox11.Location = new System.Drawing.Point(74, 258);
            this.page1ComboBox11.Name = GetResourceString(31364);
            this.page1ComboBox11.Size = new System.Drawing.Size(280, 20);
            this.page1ComboBox11.TabIndex = 45;
            // 
            // page1HintLabel
            // 
            this.page1HintLabel.AutoSize = true;
            this.page1HintLabel.ForeColor = GetHintColor();
            this.page1HintLabel.Location = new System.Drawing.Point(161, 540);
            this.page1HintLabel.Name = GetResourceString(31226);
            this.page1HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page1HintLabel.TabIndex = 44;
            this.page1HintLabel.Text = GetResourceString(31260);
            // 
            // page1Button
            // 
            this.page1Button.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(178732));
            this.page1Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.page1Button.Location = new System.Drawing.Point(74, 530);
            this.page1Button.Name = GetResourceString(178780);
            this.page1Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.page1Button.Size = new System.Drawing.Size(81, 32);
            this.page1Button.TabIndex = 43;
            this.page1Button.Text = GetResourceString(46590);
            this.page1Button.UseVisualStyleBackColor = true;
            this.page1Button.Click += new System.EventHandler(this.LoadCrmData);
            // 
            // page1Separator2
            // 
            this.page1Separator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page1Separator2.Location = new System.Drawing.Point(9, 522);
            this.page1Separator2.Name = GetResourceString(45932);
            this.page1Separator2.Size = new System.Drawing.Size(348, 1);
            this.page1Separator2.TabIndex = 42;
            this.page1Separator2.Text = GetResourceString(45932);
            // 
            // page1FooterLabel8
            // 
            this.page1FooterLabel8.AutoSize = true;
            this.page1FooterLabel8.Location = new System.Drawing.Point(237, 498);
            this.page1FooterLabel8.Name = GetResourceString(178816);
            this.page1FooterLabel8.Size = new System.Drawing.Size(65, 12);
            this.page1FooterLabel8.TabIndex = 41;
            this.page1FooterLabel8.Text = GetResourceString(178850);
            // 
            // page1FooterLabel7
            // 
            this.page1FooterLabel7.AutoSize = true;
            this.page1FooterLabel7.Location = new System.Drawing.Point(171, 498);
            this.page1FooterLabel7.Name = GetResourceString(43850);
            this.page1FooterLabel7.Size = new System.Drawing.Size(59, 12);
            this.page1FooterLabel7.TabIndex = 40;
            this.page1FooterLabel7.Text = GetResourceString(178874);
            // 
            // page1FooterLabel6
            // 
            this.page1FooterLabel6.AutoSize = true;
            this.page1FooterLabel6.Location = new System.Drawing.Point(74, 498);
            this.page1FooterLabel6.Name = GetResourceString(178888);
            this.page1FooterLabel6.Size = new System.Drawing.Size(29, 12);
            this.page1FooterLabel6.TabIndex = 39;
            this.page1FooterLabel6.Text = GetResourceString(103704);
            // 
            // page1FooterLabel5
            // 
            this.page1FooterLabel5.AutoSize = true;
            this.page1FooterLabel5.Location = new System.Drawing.Point(9, 498);
            this.page1FooterLabel5.Name = GetResourceString(46116);
            this.page1FooterLabel5.Size = new System.Drawing.Size(59, 12);
            this.page1FooterLabel5.TabIndex = 38;
            this.page1FooterLabel5.Text = GetResourceString(178918);
            // 
            // page1FooterLabel4
            // 
            this.page1FooterLabel4.AutoSize = true;
            this.page1FooterLabel4.Location = new System.Drawing.Point(237, 476);
            this.page1FooterLabel4.Name = GetResourceString(178932);
            this.page1FooterLabel4.Size = new System.Drawing.Size(65, 12);
            this.page1FooterLabel4.TabIndex = 37;
            this.page1FooterLabel4.Text = GetResourceString(178850);
            // 
            // page1FooterLabel3
            // 
            this.page1FooterLabel3.AutoSize = true;
            this.page1FooterLabel3.Location = new System.Drawing.Point(171, 476);
            this.page1FooterLabel3.Name = GetResourceString(45382);
            this.page1FooterLabel3.Size = new System.Drawing.Size(59, 12);
            this.page1FooterLabel3.TabIndex = 36;
            this.page1FooterLabel3.Text = GetResourceString(178962);
            // 
            // page1FooterLabel2
            // 
            this.page1FooterLabel2.AutoSize = true;
            this.page1FooterLabel2.Location = new System.Drawing.Point(74, 476);
            this.page1FooterLabel2.Name = GetResourceString(178976);
            this.page1FooterLabel2.Size = new System.Drawing.Size(29, 12);
            this.page1FooterLabel2.TabIndex = 35;
            this.page1FooterLabel2.Text = GetResourceString(103704);
            // 
            // page1FooterLabel1
            // 
            this.page1FooterLabel1.AutoSize = true;
            this.page1FooterLabel1.Location = new System.Drawing.Point(9, 476);
            this.page1FooterLabel1.Name = GetResourceString(45332);
            this.page1FooterLabel1.Size = new System.Drawing.Size(47, 12);
            this.page1FooterLabel1.TabIndex = 34;
            this.page1FooterLabel1.Text = GetResourceString(179000);
            // 
            // page1Separator1
            // 
            this.page1Separator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page1Separator1.Location = new System.Drawing.Point(9, 467);
            this.page1Separator1.Name = GetResourceString(43906);
            this.page1Separator1.Size = new System.Drawing.Size(348, 1);
            this.page1Separator1.TabIndex = 33;
            this.page1Separator1.Text = GetResourceString(43906);
            // 
            // page1TextBox16
            // 
            this.page1TextBox16.Location = new System.Drawing.Point(74, 390);
            this.page1TextBox16.Multiline = true;
            this.page1TextBox16.Name = GetResourceString(31390);
            this.page1TextBox16.Size = new System.Drawing.Size(280, 65);
            this.page1TextBox16.TabIndex = 32;
            // 
            // page1Label16
            // 
            this.page1Label16.AutoSize = true;
            this.page1Label16.Location = new System.Drawing.Point(9, 390);
            this.page1Label16.Name = GetResourceString(31410);
            this.page1Label16.Size = new System.Drawing.Size(35, 12);
            this.page1Label16.TabIndex = 31;
            this.page1Label16.Text = GetResourceString(31428);
            // 
            // page1ComboBox15
            // 
            this.page1ComboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox15.FormattingEnabled = true;
            this.page1ComboBox15.Location = new System.Drawing.Point(74, 364);
            this.page1ComboBox15.Name = GetResourceString(31438);
            this.page1ComboBox15.Size = new System.Drawing.Size(280, 20);
            this.page1ComboBox15.TabIndex = 30;
            // 
            // page1Label15
            // 
            this.page1Label15.AutoSize = true;
            this.page1Label15.Location = new System.Drawing.Point(8, 367);
            this.page1Label15.Name = GetResourceString(31462);
            this.page1Label15.Size = new System.Drawing.Size(53, 12);
            this.page1Label15.TabIndex = 29;
            this.page1Label15.Text = GetResourceString(39016);
            // 
            // page1ComboBox14
            // 
            this.page1ComboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox14.FormattingEnabled = true;
            this.page1ComboBox14.Location = new System.Drawing.Point(74, 338);
            this.page1ComboBox14.Name = GetResourceString(31494);
            this.page1ComboBox14.Size = new System.Drawing.Size(280, 20);
            this.page1ComboBox14.TabIndex = 28;
            // 
            // page1Label14
            // 
            this.page1Label14.AutoSize = true;
            this.page1Label14.Location = new System.Drawing.Point(9, 341);
            this.page1Label14.Name = GetResourceString(31516);
            this.page1Label14.Size = new System.Drawing.Size(59, 12);
            this.page1Label14.TabIndex = 27;
            this.page1Label14.Text = GetResourceString(31534);
            // 
            // page1TextBox13
            // 
            this.page1TextBox13.Location = new System.Drawing.Point(74, 311);
            this.page1TextBox13.Name = GetResourceString(31548);
            this.page1TextBox13.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox13.TabIndex = 26;
            // 
            // page1Label13
            // 
            this.page1Label13.AutoSize = true;
            this.page1Label13.Location = new System.Drawing.Point(8, 314);
            this.page1Label13.Name = GetResourceString(31570);
            this.page1Label13.Size = new System.Drawing.Size(59, 12);
            this.page1Label13.TabIndex = 25;
            this.page1Label13.Text = GetResourceString(31588);
            // 
            // page1Label12
            // 
            this.page1Label12.AutoSize = true;
            this.page1Label12.Location = new System.Drawing.Point(9, 287);
            this.page1Label12.Name = GetResourceString(31602);
            this.page1Label12.Size = new System.Drawing.Size(59, 12);
            this.page1Label12.TabIndex = 23;
            this.page1Label12.Text = GetResourceString(31620);
            // 
            // page1Label11
            // 
            this.page1Label11.AutoSize = true;
            this.page1Label11.Location = new System.Drawing.Point(8, 260);
            this.page1Label11.Name = GetResourceString(31634);
            this.page1Label11.Size = new System.Drawing.Size(59, 12);
            this.page1Label11.TabIndex = 21;
            this.page1Label11.Text = GetResourceString(31652);
            // 
            // page1TextBox10
            // 
            this.page1TextBox10.Location = new System.Drawing.Point(74, 230);
            this.page1TextBox10.Name = GetResourceString(31666);
            this.page1TextBox10.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox10.TabIndex = 20;
            // 
            // page1Label10
            // 
            this.page1Label10.AutoSize = true;
            this.page1Label10.Location = new System.Drawing.Point(9, 233);
            this.page1Label10.Name = GetResourceString(31680);
            this.page1Label10.Size = new System.Drawing.Size(35, 12);
            this.page1Label10.TabIndex = 19;
            this.page1Label10.Text = GetResourceString(31698);
            // 
            // page1TextBox9
            // 
            this.page1TextBox9.Location = new System.Drawing.Point(74, 203);
            this.page1TextBox9.Name = GetResourceString(31708);
            this.page1TextBox9.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox9.TabIndex = 18;
            // 
            // page1Label9
            // 
            this.page1Label9.AutoSize = true;
            this.page1Label9.Location = new System.Drawing.Point(8, 206);
            this.page1Label9.Name = GetResourceString(31720);
            this.page1Label9.Size = new System.Drawing.Size(23, 12);
            this.page1Label9.TabIndex = 17;
            this.page1Label9.Text = GetResourceString(31736);
            // 
            // page1TextBox8
            // 
            this.page1TextBox8.Location = new System.Drawing.Point(74, 176);
            this.page1TextBox8.Name = GetResourceString(31746);
            this.page1TextBox8.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox8.TabIndex = 16;
            // 
            // page1Label8
            // 
            this.page1Label8.AutoSize = true;
            this.page1Label8.Location = new System.Drawing.Point(9, 179);
            this.page1Label8.Name = GetResourceString(31766);
            this.page1Label8.Size = new System.Drawing.Size(47, 12);
            this.page1Label8.TabIndex = 15;
            this.page1Label8.Text = GetResourceString(31782);
            // 
            // page1DateTimePicker7
            // 
            this.page1DateTimePicker7.Location = new System.Drawing.Point(74, 149);
            this.page1DateTimePicker7.Name = GetResourceString(31794);
            this.page1DateTimePicker7.Size = new System.Drawing.Size(280, 21);
            this.page1DateTimePicker7.TabIndex = 14;
            // 
            // page1Label7
            // 
            this.page1Label7.AutoSize = true;
            this.page1Label7.Location = new System.Drawing.Point(8, 151);
            this.page1Label7.Name = GetResourceString(31818);
            this.page1Label7.Size = new System.Drawing.Size(59, 12);
            this.page1Label7.TabIndex = 13;
            this.page1Label7.Text = GetResourceString(31834);
            // 
            // page1ComboBox6
            // 
            this.page1ComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox6.FormattingEnabled = true;
            this.page1ComboBox6.Location = new System.Drawing.Point(273, 123);
            this.page1ComboBox6.Name = GetResourceString(31848);
            this.page1ComboBox6.Size = new System.Drawing.Size(81, 20);
            this.page1ComboBox6.TabIndex = 12;
            // 
            // page1Label6
            // 
            this.page1Label6.AutoSize = true;
            this.page1Label6.Location = new System.Drawing.Point(222, 126);
            this.page1Label6.Name = GetResourceString(31862);
            this.page1Label6.Size = new System.Drawing.Size(47, 12);
            this.page1Label6.TabIndex = 11;
            this.page1Label6.Text = GetResourceString(31878);
            // 
            // page1ComboBox5
            // 
            this.page1ComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox5.FormattingEnabled = true;
            this.page1ComboBox5.Location = new System.Drawing.Point(74, 123);
            this.page1ComboBox5.Name = GetResourceString(31890);
            this.page1ComboBox5.Size = new System.Drawing.Size(81, 20);
            this.page1ComboBox5.TabIndex = 10;
            // 
            // page1Label5
            // 
            this.page1Label5.AutoSize = true;
            this.page1Label5.Location = new System.Drawing.Point(9, 127);
            this.page1Label5.Name = GetResourceString(31904);
            this.page1Label5.Size = new System.Drawing.Size(35, 12);
            this.page1Label5.TabIndex = 9;
            this.page1Label5.Text = GetResourceString(31920);
            // 
            // page1ComboBox4
            // 
            this.page1ComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox4.FormattingEnabled = true;
            this.page1ComboBox4.Location = new System.Drawing.Point(74, 97);
            this.page1ComboBox4.Name = GetResourceString(31930);
            this.page1ComboBox4.Size = new System.Drawing.Size(280, 20);
            this.page1ComboBox4.TabIndex = 8;
            // 
            // page1Label4
            // 
            this.page1Label4.AutoSize = true;
            this.page1Label4.Location = new System.Drawing.Point(8, 100);
            this.page1Label4.Name = GetResourceString(31952);
            this.page1Label4.Size = new System.Drawing.Size(59, 12);
            this.page1Label4.TabIndex = 6;
            this.page1Label4.Text = GetResourceString(31968);
            // 
            // page1TextBox3
            // 
            this.page1TextBox3.Location = new System.Drawing.Point(74, 70);
            this.page1TextBox3.Name = GetResourceString(31982);
            this.page1TextBox3.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox3.TabIndex = 5;
            // 
            // page1Label3
            // 
            this.page1Label3.AutoSize = true;
            this.page1Label3.Location = new System.Drawing.Point(9, 73);
            this.page1Label3.Name = GetResourceString(32000);
            this.page1Label3.Size = new System.Drawing.Size(47, 12);
            this.page1Label3.TabIndex = 4;
            this.page1Label3.Text = GetResourceString(32016);
            // 
            // page1TextBox2
            // 
            this.page1TextBox2.Location = new System.Drawing.Point(74, 43);
            this.page1TextBox2.Name = GetResourceString(32028);
            this.page1TextBox2.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox2.TabIndex = 3;
            // 
            // page1Label2
            // 
            this.page1Label2.AutoSize = true;
            this.page1Label2.Location = new System.Drawing.Point(8, 46);
            this.page1Label2.Name = GetResourceString(31108);
            this.page1Label2.Size = new System.Drawing.Size(59, 12);
            this.page1Label2.TabIndex = 2;
            this.page1Label2.Text = GetResourceString(32052);
            // 
            // page1TextBox1
            // 
            this.page1TextBox1.Location = new System.Drawing.Point(74, 16);
            this.page1TextBox1.Name = GetResourceString(32066);
            this.page1TextBox1.Size = new System.Drawing.Size(280, 21);
            this.page1TextBox1.TabIndex = 1;
            // 
            // page1Label1
            // 
            this.page1Label1.AutoSize = true;
            this.page1Label1.Location = new System.Drawing.Point(9, 19);
            this.page1Label1.Name = GetResourceString(32094);
            this.page1Label1.Size = new System.Drawing.Size(47, 12);
            this.page1Label1.TabIndex = 0;
            this.page1Label1.Text = GetResourceString(32110);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.page2HintLabel);
            this.tabPage2.Controls.Add(this.page2Button);
            this.tabPage2.Controls.Add(this.page2Separator);
            this.tabPage2.Controls.Add(this.page2TextBox11);
            this.tabPage2.Controls.Add(this.page2Label11);
            this.tabPage2.Controls.Add(this.page2TextBox10);
            this.tabPage2.Controls.Add(this.page2Label10);
            this.tabPage2.Controls.Add(this.page2TextBox9);
            this.tabPage2.Controls.Add(this.page2Label9);
            this.tabPage2.Controls.Add(this.page2TextBox8);
            this.tabPage2.Controls.Add(this.page2Label8);
            this.tabPage2.Controls.Add(this.page2TextBox7);
            this.tabPage2.Controls.Add(this.page2Label7);
            this.tabPage2.Controls.Add(this.page2TextBox6);
            this.tabPage2.Controls.Add(this.page2Label6);
            this.tabPage2.Controls.Add(this.page2TextBox5);
            this.tabPage2.Controls.Add(this.page2Label5);
            this.tabPage2.Controls.Add(this.page2TextBox4);
            this.tabPage2.Controls.Add(this.page2Label4);
            this.tabPage2.Controls.Add(this.page2TextBox3);
            this.tabPage2.Controls.Add(this.page2Label3);
            this.tabPage2.Controls.Add(this.page2TextBox2);
            this.tabPage2.Controls.Add(this.page2Label2);
            this.tabPage2.Controls.Add(this.page2TextBox1);
            this.tabPage2.Controls.Add(this.page2Label1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = GetResourceString(32122);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(362, 591);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = GetResourceString(32146);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // page2HintLabel
            // 
            this.page2HintLabel.AutoSize = true;
            this.page2HintLabel.ForeColor = GetHintColor();
            this.page2HintLabel.Location = new System.Drawing.Point(197, 433);
            this.page2HintLabel.Name = GetResourceString(179012);
            this.page2HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page2HintLabel.TabIndex = 47;
            this.page2HintLabel.Text = GetResourceString(31260);
            // 
            // page2Button
            // 
            this.page2Button.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(179042));
            this.page2Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.page2Button.Location = new System.Drawing.Point(110, 423);
            this.page2Button.Name = GetResourceString(179086);
            this.page2Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.page2Button.Size = new System.Drawing.Size(81, 32);
            this.page2Button.TabIndex = 46;
            this.page2Button.Text = GetResourceString(46590);
            this.page2Button.UseVisualStyleBackColor = true;
            this.page2Button.Click += new System.EventHandler(this.LoadCrmData);
            // 
            // page2Separator
            // 
            this.page2Separator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page2Separator.Location = new System.Drawing.Point(9, 403);
            this.page2Separator.Name = GetResourceString(179118);
            this.page2Separator.Size = new System.Drawing.Size(348, 1);
            this.page2Separator.TabIndex = 45;
            this.page2Separator.Text = GetResourceString(179118);
            // 
            // page2TextBox11
            // 
            this.page2TextBox11.Location = new System.Drawing.Point(121, 286);
            this.page2TextBox11.Multiline = true;
            this.page2TextBox11.Name = GetResourceString(32158);
            this.page2TextBox11.Size = new System.Drawing.Size(232, 89);
            this.page2TextBox11.TabIndex = 23;
            // 
            // page2Label11
            // 
            this.page2Label11.AutoSize = true;
            this.page2Label11.Location = new System.Drawing.Point(9, 291);
            this.page2Label11.Name = GetResourceString(32174);
            this.page2Label11.Size = new System.Drawing.Size(59, 12);
            this.page2Label11.TabIndex = 22;
            this.page2Label11.Text = GetResourceString(32192);
            // 
            // page2TextBox10
            // 
            this.page2TextBox10.Location = new System.Drawing.Point(121, 259);
            this.page2TextBox10.Name = GetResourceString(32206);
            this.page2TextBox10.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox10.TabIndex = 21;
            // 
            // page2Label10
            // 
            this.page2Label10.AutoSize = true;
            this.page2Label10.Location = new System.Drawing.Point(8, 263);
            this.page2Label10.Name = GetResourceString(32226);
            this.page2Label10.Size = new System.Drawing.Size(95, 12);
            this.page2Label10.TabIndex = 20;
            this.page2Label10.Text = GetResourceString(32244);
            // 
            // page2TextBox9
            // 
            this.page2TextBox9.Location = new System.Drawing.Point(121, 232);
            this.page2TextBox9.Name = GetResourceString(32264);
            this.page2TextBox9.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox9.TabIndex = 19;
            // 
            // page2Label9
            // 
            this.page2Label9.AutoSize = true;
            this.page2Label9.Location = new System.Drawing.Point(9, 237);
            this.page2Label9.Name = GetResourceString(32284);
            this.page2Label9.Size = new System.Drawing.Size(83, 12);
            this.page2Label9.TabIndex = 18;
            this.page2Label9.Text = GetResourceString(32302);
            // 
            // page2TextBox8
            // 
            this.page2TextBox8.Location = new System.Drawing.Point(121, 205);
            this.page2TextBox8.Name = GetResourceString(32320);
            this.page2TextBox8.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox8.TabIndex = 17;
            // 
            // page2Label8
            // 
            this.page2Label8.AutoSize = true;
            this.page2Label8.Location = new System.Drawing.Point(8, 211);
            this.page2Label8.Name = GetResourceString(32340);
            this.page2Label8.Size = new System.Drawing.Size(95, 12);
            this.page2Label8.TabIndex = 16;
            this.page2Label8.Text = GetResourceString(32358);
            // 
            // page2TextBox7
            // 
            this.page2TextBox7.Location = new System.Drawing.Point(121, 178);
            this.page2TextBox7.Name = GetResourceString(32378);
            this.page2TextBox7.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox7.TabIndex = 15;
            // 
            // page2Label7
            // 
            this.page2Label7.AutoSize = true;
            this.page2Label7.Location = new System.Drawing.Point(9, 184);
            this.page2Label7.Name = GetResourceString(32398);
            this.page2Label7.Size = new System.Drawing.Size(83, 12);
            this.page2Label7.TabIndex = 14;
            this.page2Label7.Text = GetResourceString(32416);
            // 
            // page2TextBox6
            // 
            this.page2TextBox6.Location = new System.Drawing.Point(121, 151);
            this.page2TextBox6.Name = GetResourceString(32434);
            this.page2TextBox6.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox6.TabIndex = 13;
            // 
            // page2Label6
            // 
            this.page2Label6.AutoSize = true;
            this.page2Label6.Location = new System.Drawing.Point(8, 155);
            this.page2Label6.Name = GetResourceString(32456);
            this.page2Label6.Size = new System.Drawing.Size(107, 12);
            this.page2Label6.TabIndex = 12;
            this.page2Label6.Text = GetResourceString(32474);
            // 
            // page2TextBox5
            // 
            this.page2TextBox5.Location = new System.Drawing.Point(121, 124);
            this.page2TextBox5.Name = GetResourceString(32496);
            this.page2TextBox5.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox5.TabIndex = 11;
            // 
            // page2Label5
            // 
            this.page2Label5.AutoSize = true;
            this.page2Label5.Location = new System.Drawing.Point(9, 129);
            this.page2Label5.Name = GetResourceString(32518);
            this.page2Label5.Size = new System.Drawing.Size(95, 12);
            this.page2Label5.TabIndex = 10;
            this.page2Label5.Text = GetResourceString(32536);
            // 
            // page2TextBox4
            // 
            this.page2TextBox4.Location = new System.Drawing.Point(121, 97);
            this.page2TextBox4.Name = GetResourceString(32556);
            this.page2TextBox4.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox4.TabIndex = 9;
            // 
            // page2Label4
            // 
            this.page2Label4.AutoSize = true;
            this.page2Label4.Location = new System.Drawing.Point(9, 100);
            this.page2Label4.Name = GetResourceString(32578);
            this.page2Label4.Size = new System.Drawing.Size(107, 12);
            this.page2Label4.TabIndex = 8;
            this.page2Label4.Text = GetResourceString(32596);
            // 
            // page2TextBox3
            // 
            this.page2TextBox3.Location = new System.Drawing.Point(121, 70);
            this.page2TextBox3.Name = GetResourceString(32618);
            this.page2TextBox3.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox3.TabIndex = 7;
            // 
            // page2Label3
            // 
            this.page2Label3.AutoSize = true;
            this.page2Label3.Location = new System.Drawing.Point(9, 73);
            this.page2Label3.Name = GetResourceString(32640);
            this.page2Label3.Size = new System.Drawing.Size(95, 12);
            this.page2Label3.TabIndex = 6;
            this.page2Label3.Text = GetResourceString(32658);
            // 
            // page2TextBox2
            // 
            this.page2TextBox2.Location = new System.Drawing.Point(121, 43);
            this.page2TextBox2.Name = GetResourceString(32678);
            this.page2TextBox2.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox2.TabIndex = 5;
            // 
            // page2Label2
            // 
            this.page2Label2.AutoSize = true;
            this.page2Label2.Location = new System.Drawing.Point(9, 46);
            this.page2Label2.Name = GetResourceString(32696);
            this.page2Label2.Size = new System.Drawing.Size(59, 12);
            this.page2Label2.TabIndex = 4;
            this.page2Label2.Text = GetResourceString(32714);
            // 
            // page2TextBox1
            // 
            this.page2TextBox1.Location = new System.Drawing.Point(121, 16);
            this.page2TextBox1.Name = GetResourceString(32728);
            this.page2TextBox1.Size = new System.Drawing.Size(232, 21);
            this.page2TextBox1.TabIndex = 3;
            // 
            // page2Label1
            // 
            this.page2Label1.AutoSize = true;
            this.page2Label1.Location = new System.Drawing.Point(9, 19);
            this.page2Label1.Name = GetResourceString(32752);
            this.page2Label1.Size = new System.Drawing.Size(59, 12);
            this.page2Label1.TabIndex = 2;
            this.page2Label1.Text = GetResourceString(32770);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.page3HintLabel);
            this.tabPage3.Controls.Add(this.page3Button);
            this.tabPage3.Controls.Add(this.page3Separator);
            this.tabPage3.Controls.Add(this.page3TextBox6);
            this.tabPage3.Controls.Add(this.page3Label6);
            this.tabPage3.Controls.Add(this.page3TextBox5);
            this.tabPage3.Controls.Add(this.page3Label5);
            this.tabPage3.Controls.Add(this.page3TextBox4);
            this.tabPage3.Controls.Add(this.page3Label4);
            this.tabPage3.Controls.Add(this.page3TextBox3);
            this.tabPage3.Controls.Add(this.page3Label3);
            this.tabPage3.Controls.Add(this.page3TextBox2);
            this.tabPage3.Controls.Add(this.page3Label2);
            this.tabPage3.Controls.Add(this.page3TextBox1);
            this.tabPage3.Controls.Add(this.page3Label1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = GetResourceString(32784);
            this.tabPage3.Size = new System.Drawing.Size(362, 591);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = GetResourceString(32818);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // page3HintLabel
            // 
            this.page3HintLabel.AutoSize = true;
            this.page3HintLabel.ForeColor = GetHintColor();
            this.page3HintLabel.Location = new System.Drawing.Point(197, 425);
            this.page3HintLabel.Name = GetResourceString(179136);
            this.page3HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page3HintLabel.TabIndex = 72;
            this.page3HintLabel.Text = GetResourceString(31260);
            // 
            // page3Button
            // 
            this.page3Button.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(179176));
            this.page3Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.page3Button.Location = new System.Drawing.Point(110, 415);
            this.page3Button.Name = GetResourceString(179230);
            this.page3Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.page3Button.Size = new System.Drawing.Size(81, 32);
            this.page3Button.TabIndex = 71;
            this.page3Button.Text = GetResourceString(46590);
            this.page3Button.UseVisualStyleBackColor = true;
            this.page3Button.Click += new System.EventHandler(this.LoadCrmData);
            // 
            // page3Separator
            // 
            this.page3Separator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page3Separator.Location = new System.Drawing.Point(9, 395);
            this.page3Separator.Name = GetResourceString(179272);
            this.page3Separator.Size = new System.Drawing.Size(348, 1);
            this.page3Separator.TabIndex = 70;
            this.page3Separator.Text = GetResourceString(179272);
            // 
            // page3TextBox6
            // 
            this.page3TextBox6.Location = new System.Drawing.Point(110, 326);
            this.page3TextBox6.Multiline = true;
            this.page3TextBox6.Name = GetResourceString(32832);
            this.page3TextBox6.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox6.TabIndex = 69;
            // 
            // page3Label6
            // 
            this.page3Label6.AutoSize = true;
            this.page3Label6.Location = new System.Drawing.Point(9, 330);
            this.page3Label6.Name = GetResourceString(32854);
            this.page3Label6.Size = new System.Drawing.Size(65, 12);
            this.page3Label6.TabIndex = 68;
            this.page3Label6.Text = GetResourceString(32872);
            // 
            // page3TextBox5
            // 
            this.page3TextBox5.Location = new System.Drawing.Point(110, 264);
            this.page3TextBox5.Multiline = true;
            this.page3TextBox5.Name = GetResourceString(32888);
            this.page3TextBox5.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox5.TabIndex = 65;
            // 
            // page3Label5
            // 
            this.page3Label5.AutoSize = true;
            this.page3Label5.Location = new System.Drawing.Point(9, 267);
            this.page3Label5.Name = GetResourceString(32910);
            this.page3Label5.Size = new System.Drawing.Size(65, 12);
            this.page3Label5.TabIndex = 64;
            this.page3Label5.Text = GetResourceString(32928);
            // 
            // page3TextBox4
            // 
            this.page3TextBox4.Location = new System.Drawing.Point(110, 202);
            this.page3TextBox4.Multiline = true;
            this.page3TextBox4.Name = GetResourceString(32944);
            this.page3TextBox4.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox4.TabIndex = 61;
            // 
            // page3Label4
            // 
            this.page3Label4.AutoSize = true;
            this.page3Label4.Location = new System.Drawing.Point(9, 205);
            this.page3Label4.Name = GetResourceString(32966);
            this.page3Label4.Size = new System.Drawing.Size(65, 12);
            this.page3Label4.TabIndex = 60;
            this.page3Label4.Text = GetResourceString(32984);
            // 
            // page3TextBox3
            // 
            this.page3TextBox3.Location = new System.Drawing.Point(110, 140);
            this.page3TextBox3.Multiline = true;
            this.page3TextBox3.Name = GetResourceString(33000);
            this.page3TextBox3.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox3.TabIndex = 57;
            // 
            // page3Label3
            // 
            this.page3Label3.AutoSize = true;
            this.page3Label3.Location = new System.Drawing.Point(9, 143);
            this.page3Label3.Name = GetResourceString(33020);
            this.page3Label3.Size = new System.Drawing.Size(83, 12);
            this.page3Label3.TabIndex = 56;
            this.page3Label3.Text = GetResourceString(33038);
            // 
            // page3TextBox2
            // 
            this.page3TextBox2.Location = new System.Drawing.Point(110, 78);
            this.page3TextBox2.Multiline = true;
            this.page3TextBox2.Name = GetResourceString(33056);
            this.page3TextBox2.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox2.TabIndex = 53;
            // 
            // page3Label2
            // 
            this.page3Label2.AutoSize = true;
            this.page3Label2.Location = new System.Drawing.Point(9, 81);
            this.page3Label2.Name = GetResourceString(33078);
            this.page3Label2.Size = new System.Drawing.Size(95, 12);
            this.page3Label2.TabIndex = 52;
            this.page3Label2.Text = GetResourceString(33096);
            // 
            // page3TextBox1
            // 
            this.page3TextBox1.Location = new System.Drawing.Point(110, 16);
            this.page3TextBox1.Multiline = true;
            this.page3TextBox1.Name = GetResourceString(33116);
            this.page3TextBox1.Size = new System.Drawing.Size(247, 54);
            this.page3TextBox1.TabIndex = 49;
            // 
            // page3Label1
            // 
            this.page3Label1.AutoSize = true;
            this.page3Label1.Location = new System.Drawing.Point(9, 19);
            this.page3Label1.Name = GetResourceString(33134);
            this.page3Label1.Size = new System.Drawing.Size(71, 12);
            this.page3Label1.TabIndex = 48;
            this.page3Label1.Text = GetResourceString(33152);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.page4HintLabel);
            this.tabPage4.Controls.Add(this.page4Button);
            this.tabPage4.Controls.Add(this.page4Separator);
            this.tabPage4.Controls.Add(this.page4TextBox5);
            this.tabPage4.Controls.Add(this.page4Label5);
            this.tabPage4.Controls.Add(this.page4TextBox4);
            this.tabPage4.Controls.Add(this.page4Label4);
            this.tabPage4.Controls.Add(this.page4TextBox3);
            this.tabPage4.Controls.Add(this.page4Label3);
            this.tabPage4.Controls.Add(this.page4TextBox2);
            this.tabPage4.Controls.Add(this.page4Label2);
            this.tabPage4.Controls.Add(this.page4TextBox1);
            this.tabPage4.Controls.Add(this.page4Label1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = GetResourceString(33168);
            this.tabPage4.Size = new System.Drawing.Size(362, 591);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = GetResourceString(33190);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // page4HintLabel
            // 
            this.page4HintLabel.AutoSize = true;
            this.page4HintLabel.ForeColor = GetHintColor();
            this.page4HintLabel.Location = new System.Drawing.Point(197, 358);
            this.page4HintLabel.Name = GetResourceString(179290);
            this.page4HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page4HintLabel.TabIndex = 87;
            this.page4HintLabel.Text = GetResourceString(31260);
            // 
            // page4Button
            // 
            this.page4Button.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(179318));
            this.page4Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.page4Button.Location = new System.Drawing.Point(110, 348);
            this.page4Button.Name = GetResourceString(179360);
            this.page4Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.page4Button.Size = new System.Drawing.Size(81, 32);
            this.page4Button.TabIndex = 86;
            this.page4Button.Text = GetResourceString(46590);
            this.page4Button.UseVisualStyleBackColor = true;
            this.page4Button.Click += new System.EventHandler(this.LoadCrmData);
            // 
            // page4Separator
            // 
            this.page4Separator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page4Separator.Location = new System.Drawing.Point(9, 328);
            this.page4Separator.Name = GetResourceString(179390);
            this.page4Separator.Size = new System.Drawing.Size(348, 1);
            this.page4Separator.TabIndex = 85;
            this.page4Separator.Text = GetResourceString(179390);
            // 
            // page4TextBox5
            // 
            this.page4TextBox5.Location = new System.Drawing.Point(110, 264);
            this.page4TextBox5.Multiline = true;
            this.page4TextBox5.Name = GetResourceString(33202);
            this.page4TextBox5.Size = new System.Drawing.Size(247, 54);
            this.page4TextBox5.TabIndex = 82;
            // 
            // page4Label5
            // 
            this.page4Label5.AutoSize = true;
            this.page4Label5.Location = new System.Drawing.Point(9, 267);
            this.page4Label5.Name = GetResourceString(33228);
            this.page4Label5.Size = new System.Drawing.Size(65, 12);
            this.page4Label5.TabIndex = 81;
            this.page4Label5.Text = GetResourceString(32872);
            // 
            // page4TextBox4
            // 
            this.page4TextBox4.Location = new System.Drawing.Point(110, 202);
            this.page4TextBox4.Multiline = true;
            this.page4TextBox4.Name = GetResourceString(33246);
            this.page4TextBox4.Size = new System.Drawing.Size(247, 54);
            this.page4TextBox4.TabIndex = 80;
            // 
            // page4Label4
            // 
            this.page4Label4.AutoSize = true;
            this.page4Label4.Location = new System.Drawing.Point(9, 205);
            this.page4Label4.Name = GetResourceString(33272);
            this.page4Label4.Size = new System.Drawing.Size(65, 12);
            this.page4Label4.TabIndex = 79;
            this.page4Label4.Text = GetResourceString(32928);
            // 
            // page4TextBox3
            // 
            this.page4TextBox3.Location = new System.Drawing.Point(110, 140);
            this.page4TextBox3.Multiline = true;
            this.page4TextBox3.Name = GetResourceString(33290);
            this.page4TextBox3.Size = new System.Drawing.Size(247, 54);
            this.page4TextBox3.TabIndex = 78;
            // 
            // page4Label3
            // 
            this.page4Label3.AutoSize = true;
            this.page4Label3.Location = new System.Drawing.Point(9, 143);
            this.page4Label3.Name = GetResourceString(33316);
            this.page4Label3.Size = new System.Drawing.Size(65, 12);
            this.page4Label3.TabIndex = 77;
            this.page4Label3.Text = GetResourceString(32984);
            // 
            // page4TextBox2
            // 
            this.page4TextBox2.Location = new System.Drawing.Point(110, 78);
            this.page4TextBox2.Multiline = true;
            this.page4TextBox2.Name = GetResourceString(33334);
            this.page4TextBox2.Size = new System.Drawing.Size(247, 54);
            this.page4TextBox2.TabIndex = 76;
            // 
            // page4Label2
            // 
            this.page4Label2.AutoSize = true;
            this.page4Label2.Location = new System.Drawing.Point(9, 81);
            this.page4Label2.Name = GetResourceString(33350);
            this.page4Label2.Size = new System.Drawing.Size(59, 12);
            this.page4Label2.TabIndex = 75;
            this.page4Label2.Text = GetResourceString(33368);
            // 
            // page4TextBox1
            // 
            this.page4TextBox1.Location = new System.Drawing.Point(110, 16);
            this.page4TextBox1.Multiline = true;
            this.page4TextBox1.Name = GetResourceString(33382);
            this.page4TextBox1.Size = new System.Drawing.Size(247, 54);
            this.page4TextBox1.TabIndex = 74;
            // 
            // page4Label1
            // 
            this.page4Label1.AutoSize = true;
            this.page4Label1.Location = new System.Drawing.Point(9, 19);
            this.page4Label1.Name = GetResourceString(33400);
            this.page4Label1.Size = new System.Drawing.Size(71, 12);
            this.page4Label1.TabIndex = 73;
            this.page4Label1.Text = GetResourceString(33418);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tagsButton);
            this.tabPage5.Controls.Add(this.page5HintLabel);
            this.tabPage5.Controls.Add(this.page5Button);
            this.tabPage5.Controls.Add(this.page5Separator);
            this.tabPage5.Controls.Add(this.tagsPanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = GetResourceString(33434);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(362, 591);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = GetResourceString(33452);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // page5HintLabel
            // 
            this.page5HintLabel.AutoSize = true;
            this.page5HintLabel.ForeColor = GetHintColor();
            this.page5HintLabel.Location = new System.Drawing.Point(195, 364);
            this.page5HintLabel.Name = GetResourceString(179408);
            this.page5HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page5HintLabel.TabIndex = 94;
            this.page5HintLabel.Text = GetResourceString(31260);
            // 
            // page5Button
            // 
            this.page5Button.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(179428));
            this.page5Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.page5Button.Location = new System.Drawing.Point(108, 354);
            this.page5Button.Name = GetResourceString(179464);
            this.page5Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.page5Button.Size = new System.Drawing.Size(81, 32);
            this.page5Button.TabIndex = 93;
            this.page5Button.Text = GetResourceString(46590);
            this.page5Button.UseVisualStyleBackColor = true;
            this.page5Button.Click += new System.EventHandler(this.LoadCrmData);
            // 
            // page5Separator
            // 
            this.page5Separator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.page5Separator.Location = new System.Drawing.Point(7, 334);
            this.page5Separator.Name = GetResourceString(45416);
            this.page5Separator.Size = new System.Drawing.Size(348, 1);
            this.page5Separator.TabIndex = 92;
            this.page5Separator.Text = GetResourceString(45416);
            // 
            // tagsPanel
            // 
            this.tagsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tagsPanel.BackColor = System.Drawing.Color.White;
            this.tagsPanel.Location = new System.Drawing.Point(6, 40);
            this.tagsPanel.Name = GetResourceString(33498);
            this.tagsPanel.Size = new System.Drawing.Size(350, 282);
            this.tagsPanel.TabIndex = 91;
            // 
            // tagsButton
            // 
            this.tagsButton.Location = new System.Drawing.Point(7, 10);
            this.tagsButton.Name = GetResourceString(33460);
            this.tagsButton.Size = new System.Drawing.Size(75, 25);
            this.tagsButton.TabIndex = 95;
            this.tagsButton.Text = GetResourceString(33486);
            this.tagsButton.UseVisualStyleBackColor = true;
            this.tagsButton.Click += new System.EventHandler(this.ShowClientTagsDialog);
            // 
            // CRMMainTabInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = GetResourceString(179488);
            this.Size = new System.Drawing.Size(370, 617);
            this.Load += new System.EventHandler(this.CRMMainTabInfo_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
