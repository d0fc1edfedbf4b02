namespace WeChat.Controls.Group
{
    public partial class GroupSetup : System.Windows.Forms.UserControl
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53442), (string)FormatIndex(53454) }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53470), (string)FormatIndex(53480) }, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53442), (string)FormatIndex(53454) }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53470), (string)FormatIndex(53480) }, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53442), (string)FormatIndex(53454) }, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53470), (string)FormatIndex(53480) }, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53442), (string)FormatIndex(53454) }, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] { "", (string)FormatIndex(53470), (string)FormatIndex(53480) }, -1);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.groupTypeBox = new System.Windows.Forms.ComboBox();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.FirstTabPage = new System.Windows.Forms.TabPage();
            this.PrimaryListView = new System.Windows.Forms.ListView();
            this.primaryColumn1 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn2 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn3 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn4 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn5 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn6 = new System.Windows.Forms.ColumnHeader();
            this.primaryColumn7 = new System.Windows.Forms.ColumnHeader();
            this.primaryBottomPanel = new System.Windows.Forms.Panel();
            this.PrimaryCountLabel = new System.Windows.Forms.Label();
            this.createGroupBox = new System.Windows.Forms.GroupBox();
            this.createButton = new System.Windows.Forms.Button();
            this.roomNameBox2 = new System.Windows.Forms.TextBox();
            this.roomNameLabel2 = new System.Windows.Forms.Label();
            this.uncheckFirstButton = new System.Windows.Forms.Button();
            this.toggleFirstButton = new System.Windows.Forms.Button();
            this.checkFirstButton = new System.Windows.Forms.Button();
            this.primaryFilterPanel = new System.Windows.Forms.Panel();
            this.refreshFriendsButton = new System.Windows.Forms.Button();
            this.friendFilterBox = new System.Windows.Forms.TextBox();
            this.SecondTabPage = new System.Windows.Forms.TabPage();
            this.secondSplitContainer = new System.Windows.Forms.SplitContainer();
            this.SecondaryListView = new System.Windows.Forms.ListView();
            this.secondaryColumn1 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn2 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn3 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn4 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn5 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn6 = new System.Windows.Forms.ColumnHeader();
            this.secondaryColumn7 = new System.Windows.Forms.ColumnHeader();
            this.secondaryButtonPanel = new System.Windows.Forms.Panel();
            this.SecondaryCountLabel = new System.Windows.Forms.Label();
            this.uncheckSecondButton = new System.Windows.Forms.Button();
            this.toggleSecondButton = new System.Windows.Forms.Button();
            this.checkSecondButton = new System.Windows.Forms.Button();
            this.secondaryFilterPanel = new System.Windows.Forms.Panel();
            this.refreshFriendsSecondButton = new System.Windows.Forms.Button();
            this.friendFilterBoxSecond = new System.Windows.Forms.TextBox();
            this.batchGroupBox = new System.Windows.Forms.GroupBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.hintLabel = new System.Windows.Forms.Label();
            this.delayMinutesInput = new System.Windows.Forms.NumericUpDown();
            this.delayLabel = new System.Windows.Forms.Label();
            this.perBatchInput = new System.Windows.Forms.NumericUpDown();
            this.perBatchLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.roomNameBox = new System.Windows.Forms.TextBox();
            this.roomNameLabel = new System.Windows.Forms.Label();
            this.ThirdTabPage = new System.Windows.Forms.TabPage();
            this.thirdSplitContainer = new System.Windows.Forms.SplitContainer();
            this.TertiaryListView = new System.Windows.Forms.ListView();
            this.tertiaryColumn1 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn2 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn3 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn4 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn5 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn6 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryColumn7 = new System.Windows.Forms.ColumnHeader();
            this.tertiaryButtonPanel = new System.Windows.Forms.Panel();
            this.TertiaryCountLabel = new System.Windows.Forms.Label();
            this.uncheckThirdButton = new System.Windows.Forms.Button();
            this.toggleThirdButton = new System.Windows.Forms.Button();
            this.checkThirdButton = new System.Windows.Forms.Button();
            this.tertiaryFilterPanel = new System.Windows.Forms.Panel();
            this.refreshFriendsThirdButton = new System.Windows.Forms.Button();
            this.friendFilterBoxThird = new System.Windows.Forms.TextBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.startGroupButton = new System.Windows.Forms.Button();
            this.membersTextBox = new System.Windows.Forms.TextBox();
            this.membersLabel = new System.Windows.Forms.Label();
            this.QuaternaryListView = new System.Windows.Forms.ListView();
            this.quaternaryColumn1 = new System.Windows.Forms.ColumnHeader();
            this.quaternaryColumn2 = new System.Windows.Forms.ColumnHeader();
            this.groupFilterPanel = new System.Windows.Forms.Panel();
            this.refreshGroupsButton = new System.Windows.Forms.Button();
            this.groupFilterBox = new System.Windows.Forms.TextBox();
            this.intervalInput = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.FirstTabPage.SuspendLayout();
            this.primaryBottomPanel.SuspendLayout();
            this.createGroupBox.SuspendLayout();
            this.primaryFilterPanel.SuspendLayout();
            this.SecondTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondSplitContainer)).BeginInit();
            this.secondSplitContainer.Panel1.SuspendLayout();
            this.secondSplitContainer.Panel2.SuspendLayout();
            this.secondSplitContainer.SuspendLayout();
            this.secondaryButtonPanel.SuspendLayout();
            this.secondaryFilterPanel.SuspendLayout();
            this.batchGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayMinutesInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.perBatchInput)).BeginInit();
            this.ThirdTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSplitContainer)).BeginInit();
            this.thirdSplitContainer.Panel1.SuspendLayout();
            this.thirdSplitContainer.Panel2.SuspendLayout();
            this.thirdSplitContainer.SuspendLayout();
            this.tertiaryButtonPanel.SuspendLayout();
            this.tertiaryFilterPanel.SuspendLayout();
            this.groupFilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 597);
            this.statusStrip.Name = (string)FormatIndex(35472);
            this.statusStrip.Size = new System.Drawing.Size(845, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = (string)FormatIndex(35472);
            // 
            // statusStripLabel
            // 
            this.statusStripLabel.Name = (string)FormatIndex(168534);
            this.statusStripLabel.Size = new System.Drawing.Size(32, 17);
            this.statusStripLabel.Text = (string)FormatIndex(35524);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.White;
            this.topPanel.Controls.Add(this.groupTypeBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = (string)FormatIndex(168552);
            this.topPanel.Size = new System.Drawing.Size(845, 35);
            this.topPanel.TabIndex = 2;
            // 
            // groupTypeBox
            // 
            this.groupTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupTypeBox.FormattingEnabled = true;
            this.groupTypeBox.Items.AddRange(new object[] {
            FormatIndex(53494)});
            this.groupTypeBox.Location = new System.Drawing.Point(3, 6);
            this.groupTypeBox.Name = (string)FormatIndex(53512);
            this.groupTypeBox.Size = new System.Drawing.Size(839, 20);
            this.groupTypeBox.TabIndex = 0;
            this.groupTypeBox.SelectedIndexChanged += new System.EventHandler(this.OnGroupTypeChanged);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.FirstTabPage);
            this.MainTabControl.Controls.Add(this.SecondTabPage);
            this.MainTabControl.Controls.Add(this.ThirdTabPage);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(0, 35);
            this.MainTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MainTabControl.Name = (string)FormatIndex(44356);
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(845, 562);
            this.MainTabControl.TabIndex = 3;
            this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.HandleTabSelected);
            // 
            // FirstTabPage
            // 
            this.FirstTabPage.Controls.Add(this.PrimaryListView);
            this.FirstTabPage.Controls.Add(this.primaryBottomPanel);
            this.FirstTabPage.Controls.Add(this.primaryFilterPanel);
            this.FirstTabPage.Location = new System.Drawing.Point(4, 22);
            this.FirstTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FirstTabPage.Name = (string)FormatIndex(57976);
            this.FirstTabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FirstTabPage.Size = new System.Drawing.Size(837, 536);
            this.FirstTabPage.TabIndex = 0;
            this.FirstTabPage.Text = (string)FormatIndex(173162);
            this.FirstTabPage.UseVisualStyleBackColor = true;
            // 
            // PrimaryListView
            // 
            this.PrimaryListView.CheckBoxes = true;
            this.PrimaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.primaryColumn1,
            this.primaryColumn2,
            this.primaryColumn3,
            this.primaryColumn4,
            this.primaryColumn5,
            this.primaryColumn6,
            this.primaryColumn7});
            this.PrimaryListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrimaryListView.FullRowSelect = true;
            this.PrimaryListView.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            this.PrimaryListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.PrimaryListView.Location = new System.Drawing.Point(2, 38);
            this.PrimaryListView.Name = (string)FormatIndex(171546);
            this.PrimaryListView.Size = new System.Drawing.Size(833, 342);
            this.PrimaryListView.TabIndex = 2;
            this.PrimaryListView.UseCompatibleStateImageBehavior = false;
            this.PrimaryListView.View = System.Windows.Forms.View.Details;
            this.PrimaryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandlePrimaryColumnClick);
            this.PrimaryListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.HandleItemChecked);
            // 
            // primaryColumn1
            // 
            this.primaryColumn1.Text = (string)FormatIndex(48316);
            this.primaryColumn1.Width = 42;
            // 
            // primaryColumn2
            // 
            this.primaryColumn2.Text = (string)FormatIndex(35802);
            this.primaryColumn2.Width = 100;
            // 
            // primaryColumn3
            // 
            this.primaryColumn3.Text = (string)FormatIndex(36176);
            this.primaryColumn3.Width = 120;
            // 
            // primaryColumn4
            // 
            this.primaryColumn4.Text = (string)FormatIndex(35880);
            this.primaryColumn4.Width = 50;
            // 
            // primaryColumn5
            // 
            this.primaryColumn5.Text = (string)FormatIndex(36028);
            this.primaryColumn5.Width = 70;
            // 
            // primaryColumn6
            // 
            this.primaryColumn6.Text = (string)FormatIndex(36106);
            this.primaryColumn6.Width = 70;
            // 
            // primaryColumn7
            // 
            this.primaryColumn7.Text = (string)FormatIndex(35948);
            this.primaryColumn7.Width = 200;
            // 
            // primaryBottomPanel
            // 
            this.primaryBottomPanel.Controls.Add(this.PrimaryCountLabel);
            this.primaryBottomPanel.Controls.Add(this.createGroupBox);
            this.primaryBottomPanel.Controls.Add(this.uncheckFirstButton);
            this.primaryBottomPanel.Controls.Add(this.toggleFirstButton);
            this.primaryBottomPanel.Controls.Add(this.checkFirstButton);
            this.primaryBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.primaryBottomPanel.Location = new System.Drawing.Point(2, 380);
            this.primaryBottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.primaryBottomPanel.Name = (string)FormatIndex(31422);
            this.primaryBottomPanel.Size = new System.Drawing.Size(833, 154);
            this.primaryBottomPanel.TabIndex = 1;
            // 
            // PrimaryCountLabel
            // 
            this.PrimaryCountLabel.AutoSize = true;
            this.PrimaryCountLabel.ForeColor = System.Drawing.Color.Red;
            this.PrimaryCountLabel.Location = new System.Drawing.Point(260, 7);
            this.PrimaryCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PrimaryCountLabel.Name = (string)FormatIndex(173174);
            this.PrimaryCountLabel.Size = new System.Drawing.Size(35, 12);
            this.PrimaryCountLabel.TabIndex = 9;
            this.PrimaryCountLabel.Text = (string)FormatIndex(168764);
            // 
            // createGroupBox
            // 
            this.createGroupBox.Controls.Add(this.createButton);
            this.createGroupBox.Controls.Add(this.roomNameBox2);
            this.createGroupBox.Controls.Add(this.roomNameLabel2);
            this.createGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.createGroupBox.Location = new System.Drawing.Point(0, 28);
            this.createGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.createGroupBox.Name = (string)FormatIndex(44692);
            this.createGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.createGroupBox.Size = new System.Drawing.Size(833, 126);
            this.createGroupBox.TabIndex = 8;
            this.createGroupBox.TabStop = false;
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(52, 50);
            this.createButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.createButton.Name = (string)FormatIndex(173200);
            this.createButton.Size = new System.Drawing.Size(64, 25);
            this.createButton.TabIndex = 9;
            this.createButton.Text = (string)FormatIndex(173162);
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.CreateGroupChat);
            // 
            // roomNameBox2
            // 
            this.roomNameBox2.Location = new System.Drawing.Point(52, 18);
            this.roomNameBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.roomNameBox2.Name = (string)FormatIndex(173230);
            this.roomNameBox2.Size = new System.Drawing.Size(230, 21);
            this.roomNameBox2.TabIndex = 8;
            // 
            // roomNameLabel2
            // 
            this.roomNameLabel2.AutoSize = true;
            this.roomNameLabel2.Location = new System.Drawing.Point(2, 22);
            this.roomNameLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.roomNameLabel2.Name = (string)FormatIndex(32676);
            this.roomNameLabel2.Size = new System.Drawing.Size(47, 12);
            this.roomNameLabel2.TabIndex = 7;
            this.roomNameLabel2.Text = (string)FormatIndex(173262);
            // 
            // uncheckFirstButton
            // 
            this.uncheckFirstButton.Location = new System.Drawing.Point(162, 1);
            this.uncheckFirstButton.Margin = new System.Windows.Forms.Padding(0);
            this.uncheckFirstButton.Name = (string)FormatIndex(53552);
            this.uncheckFirstButton.Size = new System.Drawing.Size(75, 25);
            this.uncheckFirstButton.TabIndex = 6;
            this.uncheckFirstButton.Text = (string)FormatIndex(48478);
            this.uncheckFirstButton.UseVisualStyleBackColor = true;
            this.uncheckFirstButton.Click += new System.EventHandler(this.UncheckFirstListItems);
            // 
            // toggleFirstButton
            // 
            this.toggleFirstButton.Location = new System.Drawing.Point(81, 1);
            this.toggleFirstButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleFirstButton.Name = (string)FormatIndex(53580);
            this.toggleFirstButton.Size = new System.Drawing.Size(75, 25);
            this.toggleFirstButton.TabIndex = 5;
            this.toggleFirstButton.Text = (string)FormatIndex(48522);
            this.toggleFirstButton.UseVisualStyleBackColor = true;
            this.toggleFirstButton.Click += new System.EventHandler(this.ToggleAllPrimaryItems);
            // 
            // checkFirstButton
            // 
            this.checkFirstButton.Location = new System.Drawing.Point(0, 1);
            this.checkFirstButton.Margin = new System.Windows.Forms.Padding(0);
            this.checkFirstButton.Name = (string)FormatIndex(53616);
            this.checkFirstButton.Size = new System.Drawing.Size(75, 25);
            this.checkFirstButton.TabIndex = 4;
            this.checkFirstButton.Text = (string)FormatIndex(35602);
            this.checkFirstButton.UseVisualStyleBackColor = true;
            this.checkFirstButton.Click += new System.EventHandler(this.CheckAllPrimaryItems);
            // 
            // primaryFilterPanel
            // 
            this.primaryFilterPanel.Controls.Add(this.refreshFriendsButton);
            this.primaryFilterPanel.Controls.Add(this.friendFilterBox);
            this.primaryFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.primaryFilterPanel.Location = new System.Drawing.Point(2, 2);
            this.primaryFilterPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.primaryFilterPanel.Name = (string)FormatIndex(30718);
            this.primaryFilterPanel.Size = new System.Drawing.Size(833, 36);
            this.primaryFilterPanel.TabIndex = 0;
            // 
            // refreshFriendsButton
            // 
            this.refreshFriendsButton.Location = new System.Drawing.Point(178, 6);
            this.refreshFriendsButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.refreshFriendsButton.Name = (string)FormatIndex(173274);
            this.refreshFriendsButton.Size = new System.Drawing.Size(56, 25);
            this.refreshFriendsButton.TabIndex = 1;
            this.refreshFriendsButton.Text = (string)FormatIndex(96962);
            this.refreshFriendsButton.UseVisualStyleBackColor = true;
            this.refreshFriendsButton.Click += new System.EventHandler(this.RefreshFriendList);
            // 
            // friendFilterBox
            // 
            this.friendFilterBox.Location = new System.Drawing.Point(2, 8);
            this.friendFilterBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.friendFilterBox.Name = (string)FormatIndex(173298);
            this.friendFilterBox.Size = new System.Drawing.Size(172, 21);
            this.friendFilterBox.TabIndex = 0;
            // 
            // SecondTabPage
            // 
            this.SecondTabPage.Controls.Add(this.secondSplitContainer);
            this.SecondTabPage.Location = new System.Drawing.Point(4, 22);
            this.SecondTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SecondTabPage.Name = (string)FormatIndex(57996);
            this.SecondTabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SecondTabPage.Size = new System.Drawing.Size(837, 538);
            this.SecondTabPage.TabIndex = 1;
            this.SecondTabPage.Text = (string)FormatIndex(173328);
            this.SecondTabPage.UseVisualStyleBackColor = true;
            // 
            // secondSplitContainer
            // 
            this.secondSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.secondSplitContainer.Location = new System.Drawing.Point(2, 2);
            this.secondSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.secondSplitContainer.Name = (string)FormatIndex(50780);
            // 
            // secondSplitContainer.Panel1
            // 
            this.secondSplitContainer.Panel1.Controls.Add(this.SecondaryListView);
            this.secondSplitContainer.Panel1.Controls.Add(this.secondaryButtonPanel);
            this.secondSplitContainer.Panel1.Controls.Add(this.secondaryFilterPanel);
            // 
            // secondSplitContainer.Panel2
            // 
            this.secondSplitContainer.Panel2.Controls.Add(this.batchGroupBox);
            this.secondSplitContainer.Size = new System.Drawing.Size(833, 534);
            this.secondSplitContainer.SplitterDistance = 444;
            this.secondSplitContainer.SplitterWidth = 3;
            this.secondSplitContainer.TabIndex = 0;
            // 
            // SecondaryListView
            // 
            this.SecondaryListView.CheckBoxes = true;
            this.SecondaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.secondaryColumn1,
            this.secondaryColumn2,
            this.secondaryColumn3,
            this.secondaryColumn4,
            this.secondaryColumn5,
            this.secondaryColumn6,
            this.secondaryColumn7});
            this.SecondaryListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecondaryListView.FullRowSelect = true;
            this.SecondaryListView.HideSelection = false;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            this.SecondaryListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.SecondaryListView.Location = new System.Drawing.Point(0, 36);
            this.SecondaryListView.Name = (string)FormatIndex(171564);
            this.SecondaryListView.Size = new System.Drawing.Size(444, 469);
            this.SecondaryListView.TabIndex = 3;
            this.SecondaryListView.UseCompatibleStateImageBehavior = false;
            this.SecondaryListView.View = System.Windows.Forms.View.Details;
            this.SecondaryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleSecondaryColumnClick);
            this.SecondaryListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnFirstListItemChecked);
            // 
            // secondaryColumn1
            // 
            this.secondaryColumn1.Text = (string)FormatIndex(48316);
            this.secondaryColumn1.Width = 42;
            // 
            // secondaryColumn2
            // 
            this.secondaryColumn2.Text = (string)FormatIndex(35802);
            this.secondaryColumn2.Width = 100;
            // 
            // secondaryColumn3
            // 
            this.secondaryColumn3.Text = (string)FormatIndex(36176);
            this.secondaryColumn3.Width = 120;
            // 
            // secondaryColumn4
            // 
            this.secondaryColumn4.Text = (string)FormatIndex(35880);
            this.secondaryColumn4.Width = 50;
            // 
            // secondaryColumn5
            // 
            this.secondaryColumn5.Text = (string)FormatIndex(36028);
            this.secondaryColumn5.Width = 70;
            // 
            // secondaryColumn6
            // 
            this.secondaryColumn6.Text = (string)FormatIndex(36106);
            this.secondaryColumn6.Width = 70;
            // 
            // secondaryColumn7
            // 
            this.secondaryColumn7.Text = (string)FormatIndex(35948);
            this.secondaryColumn7.Width = 200;
            // 
            // secondaryButtonPanel
            // 
            this.secondaryButtonPanel.Controls.Add(this.SecondaryCountLabel);
            this.secondaryButtonPanel.Controls.Add(this.uncheckSecondButton);
            this.secondaryButtonPanel.Controls.Add(this.toggleSecondButton);
            this.secondaryButtonPanel.Controls.Add(this.checkSecondButton);
            this.secondaryButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.secondaryButtonPanel.Location = new System.Drawing.Point(0, 505);
            this.secondaryButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.secondaryButtonPanel.Name = (string)FormatIndex(48420);
            this.secondaryButtonPanel.Size = new System.Drawing.Size(444, 29);
            this.secondaryButtonPanel.TabIndex = 2;
            // 
            // SecondaryCountLabel
            // 
            this.SecondaryCountLabel.AutoSize = true;
            this.SecondaryCountLabel.ForeColor = System.Drawing.Color.Blue;
            this.SecondaryCountLabel.Location = new System.Drawing.Point(260, 7);
            this.SecondaryCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SecondaryCountLabel.Name = (string)FormatIndex(173340);
            this.SecondaryCountLabel.Size = new System.Drawing.Size(35, 12);
            this.SecondaryCountLabel.TabIndex = 9;
            this.SecondaryCountLabel.Text = (string)FormatIndex(168764);
            // 
            // uncheckSecondButton
            // 
            this.uncheckSecondButton.Location = new System.Drawing.Point(162, 1);
            this.uncheckSecondButton.Margin = new System.Windows.Forms.Padding(0);
            this.uncheckSecondButton.Name = (string)FormatIndex(173366);
            this.uncheckSecondButton.Size = new System.Drawing.Size(75, 25);
            this.uncheckSecondButton.TabIndex = 6;
            this.uncheckSecondButton.Text = (string)FormatIndex(48478);
            this.uncheckSecondButton.UseVisualStyleBackColor = true;
            this.uncheckSecondButton.Click += new System.EventHandler(this.UncheckSecondListItems);
            // 
            // toggleSecondButton
            // 
            this.toggleSecondButton.Location = new System.Drawing.Point(81, 1);
            this.toggleSecondButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleSecondButton.Name = (string)FormatIndex(173394);
            this.toggleSecondButton.Size = new System.Drawing.Size(75, 25);
            this.toggleSecondButton.TabIndex = 5;
            this.toggleSecondButton.Text = (string)FormatIndex(48522);
            this.toggleSecondButton.UseVisualStyleBackColor = true;
            this.toggleSecondButton.Click += new System.EventHandler(this.ToggleSecondListItems);
            // 
            // checkSecondButton
            // 
            this.checkSecondButton.Location = new System.Drawing.Point(0, 1);
            this.checkSecondButton.Margin = new System.Windows.Forms.Padding(0);
            this.checkSecondButton.Name = (string)FormatIndex(173430);
            this.checkSecondButton.Size = new System.Drawing.Size(75, 25);
            this.checkSecondButton.TabIndex = 4;
            this.checkSecondButton.Text = (string)FormatIndex(35602);
            this.checkSecondButton.UseVisualStyleBackColor = true;
            this.checkSecondButton.Click += new System.EventHandler(this.CheckSecondListItems);
            // 
            // secondaryFilterPanel
            // 
            this.secondaryFilterPanel.Controls.Add(this.refreshFriendsSecondButton);
            this.secondaryFilterPanel.Controls.Add(this.friendFilterBoxSecond);
            this.secondaryFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.secondaryFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.secondaryFilterPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.secondaryFilterPanel.Name = (string)FormatIndex(46192);
            this.secondaryFilterPanel.Size = new System.Drawing.Size(444, 36);
            this.secondaryFilterPanel.TabIndex = 1;
            // 
            // refreshFriendsSecondButton
            // 
            this.refreshFriendsSecondButton.Location = new System.Drawing.Point(178, 6);
            this.refreshFriendsSecondButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.refreshFriendsSecondButton.Name = (string)FormatIndex(173460);
            this.refreshFriendsSecondButton.Size = new System.Drawing.Size(56, 25);
            this.refreshFriendsSecondButton.TabIndex = 1;
            this.refreshFriendsSecondButton.Text = (string)FormatIndex(96962);
            this.refreshFriendsSecondButton.UseVisualStyleBackColor = true;
            this.refreshFriendsSecondButton.Click += new System.EventHandler(this.RefreshFriendListSecond);
            // 
            // friendFilterBoxSecond
            // 
            this.friendFilterBoxSecond.Location = new System.Drawing.Point(2, 8);
            this.friendFilterBoxSecond.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.friendFilterBoxSecond.Name = (string)FormatIndex(173484);
            this.friendFilterBoxSecond.Size = new System.Drawing.Size(172, 21);
            this.friendFilterBoxSecond.TabIndex = 0;
            // 
            // batchGroupBox
            // 
            this.batchGroupBox.Controls.Add(this.stopButton);
            this.batchGroupBox.Controls.Add(this.hintLabel);
            this.batchGroupBox.Controls.Add(this.delayMinutesInput);
            this.batchGroupBox.Controls.Add(this.delayLabel);
            this.batchGroupBox.Controls.Add(this.perBatchInput);
            this.batchGroupBox.Controls.Add(this.perBatchLabel);
            this.batchGroupBox.Controls.Add(this.noteLabel);
            this.batchGroupBox.Controls.Add(this.actionButton);
            this.batchGroupBox.Controls.Add(this.roomNameBox);
            this.batchGroupBox.Controls.Add(this.roomNameLabel);
            this.batchGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchGroupBox.Location = new System.Drawing.Point(0, 0);
            this.batchGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.batchGroupBox.Name = (string)FormatIndex(44410);
            this.batchGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.batchGroupBox.Size = new System.Drawing.Size(386, 534);
            this.batchGroupBox.TabIndex = 9;
            this.batchGroupBox.TabStop = false;
            this.batchGroupBox.Text = (string)FormatIndex(170512);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(134, 182);
            this.stopButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.stopButton.Name = (string)FormatIndex(173514);
            this.stopButton.Size = new System.Drawing.Size(64, 25);
            this.stopButton.TabIndex = 16;
            this.stopButton.Text = (string)FormatIndex(173542);
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.OnStopClick);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.ForeColor = System.Drawing.Color.Red;
            this.hintLabel.Location = new System.Drawing.Point(66, 146);
            this.hintLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hintLabel.Name = (string)FormatIndex(32348);
            this.hintLabel.Size = new System.Drawing.Size(173, 12);
            this.hintLabel.TabIndex = 15;
            this.hintLabel.Text = (string)FormatIndex(173554);
            // 
            // delayMinutesInput
            // 
            this.delayMinutesInput.Location = new System.Drawing.Point(66, 123);
            this.delayMinutesInput.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.delayMinutesInput.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.delayMinutesInput.Name = (string)FormatIndex(173588);
            this.delayMinutesInput.Size = new System.Drawing.Size(212, 21);
            this.delayMinutesInput.TabIndex = 14;
            this.delayMinutesInput.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // delayLabel
            // 
            this.delayLabel.AutoSize = true;
            this.delayLabel.Location = new System.Drawing.Point(5, 127);
            this.delayLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.delayLabel.Name = (string)FormatIndex(32400);
            this.delayLabel.Size = new System.Drawing.Size(59, 12);
            this.delayLabel.TabIndex = 13;
            this.delayLabel.Text = (string)FormatIndex(173624);
            // 
            // perBatchInput
            // 
            this.perBatchInput.Location = new System.Drawing.Point(66, 79);
            this.perBatchInput.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.perBatchInput.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.perBatchInput.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.perBatchInput.Name = (string)FormatIndex(173638);
            this.perBatchInput.Size = new System.Drawing.Size(212, 21);
            this.perBatchInput.TabIndex = 12;
            this.perBatchInput.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // perBatchLabel
            // 
            this.perBatchLabel.AutoSize = true;
            this.perBatchLabel.Location = new System.Drawing.Point(5, 83);
            this.perBatchLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.perBatchLabel.Name = (string)FormatIndex(32444);
            this.perBatchLabel.Size = new System.Drawing.Size(59, 12);
            this.perBatchLabel.TabIndex = 11;
            this.perBatchLabel.Text = (string)FormatIndex(173672);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.ForeColor = System.Drawing.Color.Red;
            this.noteLabel.Location = new System.Drawing.Point(66, 42);
            this.noteLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.noteLabel.Name = (string)FormatIndex(32486);
            this.noteLabel.Size = new System.Drawing.Size(245, 24);
            this.noteLabel.TabIndex = 10;
            this.noteLabel.Text = (string)FormatIndex(173686);
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(66, 182);
            this.actionButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.actionButton.Name = (string)FormatIndex(173776);
            this.actionButton.Size = new System.Drawing.Size(64, 25);
            this.actionButton.TabIndex = 9;
            this.actionButton.Text = (string)FormatIndex(173806);
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.OnBatchStartClick);
            // 
            // roomNameBox
            // 
            this.roomNameBox.Location = new System.Drawing.Point(65, 18);
            this.roomNameBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.roomNameBox.Name = (string)FormatIndex(173818);
            this.roomNameBox.Size = new System.Drawing.Size(214, 21);
            this.roomNameBox.TabIndex = 8;
            // 
            // roomNameLabel
            // 
            this.roomNameLabel.AutoSize = true;
            this.roomNameLabel.Location = new System.Drawing.Point(5, 23);
            this.roomNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.roomNameLabel.Name = (string)FormatIndex(32534);
            this.roomNameLabel.Size = new System.Drawing.Size(47, 12);
            this.roomNameLabel.TabIndex = 7;
            this.roomNameLabel.Text = (string)FormatIndex(173262);
            // 
            // ThirdTabPage
            // 
            this.ThirdTabPage.Controls.Add(this.thirdSplitContainer);
            this.ThirdTabPage.Location = new System.Drawing.Point(4, 22);
            this.ThirdTabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ThirdTabPage.Name = (string)FormatIndex(58196);
            this.ThirdTabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ThirdTabPage.Size = new System.Drawing.Size(837, 536);
            this.ThirdTabPage.TabIndex = 2;
            this.ThirdTabPage.Text = (string)FormatIndex(173852);
            this.ThirdTabPage.UseVisualStyleBackColor = true;
            // 
            // thirdSplitContainer
            // 
            this.thirdSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thirdSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.thirdSplitContainer.Location = new System.Drawing.Point(2, 2);
            this.thirdSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.thirdSplitContainer.Name = (string)FormatIndex(173868);
            // 
            // thirdSplitContainer.Panel1
            // 
            this.thirdSplitContainer.Panel1.Controls.Add(this.TertiaryListView);
            this.thirdSplitContainer.Panel1.Controls.Add(this.tertiaryButtonPanel);
            this.thirdSplitContainer.Panel1.Controls.Add(this.tertiaryFilterPanel);
            // 
            // thirdSplitContainer.Panel2
            // 
            this.thirdSplitContainer.Panel2.Controls.Add(this.intervalInput);
            this.thirdSplitContainer.Panel2.Controls.Add(this.intervalLabel);
            this.thirdSplitContainer.Panel2.Controls.Add(this.statusLabel);
            this.thirdSplitContainer.Panel2.Controls.Add(this.startGroupButton);
            this.thirdSplitContainer.Panel2.Controls.Add(this.membersTextBox);
            this.thirdSplitContainer.Panel2.Controls.Add(this.membersLabel);
            this.thirdSplitContainer.Panel2.Controls.Add(this.QuaternaryListView);
            this.thirdSplitContainer.Panel2.Controls.Add(this.groupFilterPanel);
            this.thirdSplitContainer.Size = new System.Drawing.Size(833, 532);
            this.thirdSplitContainer.SplitterDistance = 411;
            this.thirdSplitContainer.SplitterWidth = 3;
            this.thirdSplitContainer.TabIndex = 1;
            // 
            // TertiaryListView
            // 
            this.TertiaryListView.CheckBoxes = true;
            this.TertiaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tertiaryColumn1,
            this.tertiaryColumn2,
            this.tertiaryColumn3,
            this.tertiaryColumn4,
            this.tertiaryColumn5,
            this.tertiaryColumn6,
            this.tertiaryColumn7});
            this.TertiaryListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TertiaryListView.FullRowSelect = true;
            this.TertiaryListView.HideSelection = false;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            this.TertiaryListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5,
            listViewItem6});
            this.TertiaryListView.Location = new System.Drawing.Point(0, 36);
            this.TertiaryListView.Name = (string)FormatIndex(171582);
            this.TertiaryListView.Size = new System.Drawing.Size(411, 467);
            this.TertiaryListView.TabIndex = 3;
            this.TertiaryListView.UseCompatibleStateImageBehavior = false;
            this.TertiaryListView.View = System.Windows.Forms.View.Details;
            this.TertiaryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleTertiaryColumnClick);
            this.TertiaryListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnSecondListItemChecked);
            // 
            // tertiaryColumn1
            // 
            this.tertiaryColumn1.Text = (string)FormatIndex(48316);
            this.tertiaryColumn1.Width = 42;
            // 
            // tertiaryColumn2
            // 
            this.tertiaryColumn2.Text = (string)FormatIndex(35802);
            this.tertiaryColumn2.Width = 100;
            // 
            // tertiaryColumn3
            // 
            this.tertiaryColumn3.Text = (string)FormatIndex(36176);
            this.tertiaryColumn3.Width = 120;
            // 
            // tertiaryColumn4
            // 
            this.tertiaryColumn4.Text = (string)FormatIndex(35880);
            this.tertiaryColumn4.Width = 50;
            // 
            // tertiaryColumn5
            // 
            this.tertiaryColumn5.Text = (string)FormatIndex(36028);
            this.tertiaryColumn5.Width = 70;
            // 
            // tertiaryColumn6
            // 
            this.tertiaryColumn6.Text = (string)FormatIndex(36106);
            this.tertiaryColumn6.Width = 70;
            // 
            // tertiaryColumn7
            // 
            this.tertiaryColumn7.Text = (string)FormatIndex(35948);
            this.tertiaryColumn7.Width = 200;
            // 
            // tertiaryButtonPanel
            // 
            this.tertiaryButtonPanel.Controls.Add(this.TertiaryCountLabel);
            this.tertiaryButtonPanel.Controls.Add(this.uncheckThirdButton);
            this.tertiaryButtonPanel.Controls.Add(this.toggleThirdButton);
            this.tertiaryButtonPanel.Controls.Add(this.checkThirdButton);
            this.tertiaryButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tertiaryButtonPanel.Location = new System.Drawing.Point(0, 503);
            this.tertiaryButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tertiaryButtonPanel.Name = (string)FormatIndex(48324);
            this.tertiaryButtonPanel.Size = new System.Drawing.Size(411, 29);
            this.tertiaryButtonPanel.TabIndex = 2;
            // 
            // TertiaryCountLabel
            // 
            this.TertiaryCountLabel.AutoSize = true;
            this.TertiaryCountLabel.ForeColor = System.Drawing.Color.Red;
            this.TertiaryCountLabel.Location = new System.Drawing.Point(260, 7);
            this.TertiaryCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TertiaryCountLabel.Name = (string)FormatIndex(173902);
            this.TertiaryCountLabel.Size = new System.Drawing.Size(35, 12);
            this.TertiaryCountLabel.TabIndex = 9;
            this.TertiaryCountLabel.Text = (string)FormatIndex(168764);
            // 
            // uncheckThirdButton
            // 
            this.uncheckThirdButton.Location = new System.Drawing.Point(162, 1);
            this.uncheckThirdButton.Margin = new System.Windows.Forms.Padding(0);
            this.uncheckThirdButton.Name = (string)FormatIndex(173928);
            this.uncheckThirdButton.Size = new System.Drawing.Size(75, 25);
            this.uncheckThirdButton.TabIndex = 6;
            this.uncheckThirdButton.Text = (string)FormatIndex(48478);
            this.uncheckThirdButton.UseVisualStyleBackColor = true;
            this.uncheckThirdButton.Click += new System.EventHandler(this.UncheckThirdListItems);
            // 
            // toggleThirdButton
            // 
            this.toggleThirdButton.Location = new System.Drawing.Point(81, 1);
            this.toggleThirdButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleThirdButton.Name = (string)FormatIndex(173956);
            this.toggleThirdButton.Size = new System.Drawing.Size(75, 25);
            this.toggleThirdButton.TabIndex = 5;
            this.toggleThirdButton.Text = (string)FormatIndex(48522);
            this.toggleThirdButton.UseVisualStyleBackColor = true;
            this.toggleThirdButton.Click += new System.EventHandler(this.ToggleThirdListItems);
            // 
            // checkThirdButton
            // 
            this.checkThirdButton.Location = new System.Drawing.Point(0, 1);
            this.checkThirdButton.Margin = new System.Windows.Forms.Padding(0);
            this.checkThirdButton.Name = (string)FormatIndex(173992);
            this.checkThirdButton.Size = new System.Drawing.Size(75, 25);
            this.checkThirdButton.TabIndex = 4;
            this.checkThirdButton.Text = (string)FormatIndex(35602);
            this.checkThirdButton.UseVisualStyleBackColor = true;
            this.checkThirdButton.Click += new System.EventHandler(this.CheckThirdListItems);
            // 
            // tertiaryFilterPanel
            // 
            this.tertiaryFilterPanel.Controls.Add(this.refreshFriendsThirdButton);
            this.tertiaryFilterPanel.Controls.Add(this.friendFilterBoxThird);
            this.tertiaryFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tertiaryFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.tertiaryFilterPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tertiaryFilterPanel.Name = (string)FormatIndex(48436);
            this.tertiaryFilterPanel.Size = new System.Drawing.Size(411, 36);
            this.tertiaryFilterPanel.TabIndex = 1;
            // 
            // refreshFriendsThirdButton
            // 
            this.refreshFriendsThirdButton.Location = new System.Drawing.Point(178, 6);
            this.refreshFriendsThirdButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.refreshFriendsThirdButton.Name = (string)FormatIndex(174022);
            this.refreshFriendsThirdButton.Size = new System.Drawing.Size(56, 25);
            this.refreshFriendsThirdButton.TabIndex = 1;
            this.refreshFriendsThirdButton.Text = (string)FormatIndex(96962);
            this.refreshFriendsThirdButton.UseVisualStyleBackColor = true;
            this.refreshFriendsThirdButton.Click += new System.EventHandler(this.RefreshFriendListThird);
            // 
            // friendFilterBoxThird
            // 
            this.friendFilterBoxThird.Location = new System.Drawing.Point(2, 8);
            this.friendFilterBoxThird.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.friendFilterBoxThird.Name = (string)FormatIndex(174046);
            this.friendFilterBoxThird.Size = new System.Drawing.Size(172, 21);
            this.friendFilterBoxThird.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.ForeColor = System.Drawing.Color.Blue;
            this.statusLabel.Location = new System.Drawing.Point(82, 431);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.statusLabel.Name = (string)FormatIndex(174076);
            this.statusLabel.Size = new System.Drawing.Size(209, 12);
            this.statusLabel.TabIndex = 10;
            this.statusLabel.Text = (string)FormatIndex(174098);
            // 
            // startGroupButton
            // 
            this.startGroupButton.Location = new System.Drawing.Point(2, 427);
            this.startGroupButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.startGroupButton.Name = (string)FormatIndex(98356);
            this.startGroupButton.Size = new System.Drawing.Size(64, 25);
            this.startGroupButton.TabIndex = 7;
            this.startGroupButton.Text = (string)FormatIndex(174144);
            this.startGroupButton.UseVisualStyleBackColor = true;
            this.startGroupButton.Click += new System.EventHandler(this.OnCreateGroupsClick);
            // 
            // membersTextBox
            // 
            this.membersTextBox.Location = new System.Drawing.Point(2, 279);
            this.membersTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.membersTextBox.Multiline = true;
            this.membersTextBox.Name = (string)FormatIndex(52414);
            this.membersTextBox.Size = new System.Drawing.Size(382, 104);
            this.membersTextBox.TabIndex = 6;
            // 
            // membersLabel
            // 
            this.membersLabel.AutoSize = true;
            this.membersLabel.Location = new System.Drawing.Point(0, 263);
            this.membersLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.membersLabel.Name = (string)FormatIndex(32216);
            this.membersLabel.Size = new System.Drawing.Size(395, 12);
            this.membersLabel.TabIndex = 5;
            this.membersLabel.Text = (string)FormatIndex(174156);
            // 
            // QuaternaryListView
            // 
            this.QuaternaryListView.CheckBoxes = true;
            this.QuaternaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.quaternaryColumn1,
            this.quaternaryColumn2});
            this.QuaternaryListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.QuaternaryListView.FullRowSelect = true;
            this.QuaternaryListView.HideSelection = false;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            this.QuaternaryListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem7,
            listViewItem8});
            this.QuaternaryListView.Location = new System.Drawing.Point(0, 36);
            this.QuaternaryListView.Name = (string)FormatIndex(53524);
            this.QuaternaryListView.Size = new System.Drawing.Size(419, 221);
            this.QuaternaryListView.TabIndex = 4;
            this.QuaternaryListView.UseCompatibleStateImageBehavior = false;
            this.QuaternaryListView.View = System.Windows.Forms.View.Details;
            this.QuaternaryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleQuaternaryColumnClick);
            // 
            // quaternaryColumn1
            // 
            this.quaternaryColumn1.Text = (string)FormatIndex(48316);
            this.quaternaryColumn1.Width = 42;
            // 
            // quaternaryColumn2
            // 
            this.quaternaryColumn2.Text = (string)FormatIndex(53544);
            this.quaternaryColumn2.Width = 220;
            // 
            // groupFilterPanel
            // 
            this.groupFilterPanel.Controls.Add(this.refreshGroupsButton);
            this.groupFilterPanel.Controls.Add(this.groupFilterBox);
            this.groupFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.groupFilterPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupFilterPanel.Name = (string)FormatIndex(174230);
            this.groupFilterPanel.Size = new System.Drawing.Size(419, 36);
            this.groupFilterPanel.TabIndex = 2;
            // 
            // refreshGroupsButton
            // 
            this.refreshGroupsButton.Location = new System.Drawing.Point(178, 6);
            this.refreshGroupsButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.refreshGroupsButton.Name = (string)FormatIndex(174246);
            this.refreshGroupsButton.Size = new System.Drawing.Size(56, 25);
            this.refreshGroupsButton.TabIndex = 1;
            this.refreshGroupsButton.Text = (string)FormatIndex(96962);
            this.refreshGroupsButton.UseVisualStyleBackColor = true;
            this.refreshGroupsButton.Click += new System.EventHandler(this.RefreshGroupChatList);
            // 
            // groupFilterBox
            // 
            this.groupFilterBox.Location = new System.Drawing.Point(2, 8);
            this.groupFilterBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupFilterBox.Name = (string)FormatIndex(174270);
            this.groupFilterBox.Size = new System.Drawing.Size(172, 21);
            this.groupFilterBox.TabIndex = 0;
            // 
            // intervalInput
            // 
            this.intervalInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.intervalInput.Location = new System.Drawing.Point(113, 388);
            this.intervalInput.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.intervalInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalInput.Name = (string)FormatIndex(100760);
            this.intervalInput.Size = new System.Drawing.Size(67, 21);
            this.intervalInput.TabIndex = 24;
            this.intervalInput.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // intervalLabel
            // 
            this.intervalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(0, 392);
            this.intervalLabel.Name = (string)FormatIndex(31690);
            this.intervalLabel.Size = new System.Drawing.Size(107, 12);
            this.intervalLabel.TabIndex = 23;
            this.intervalLabel.Text = (string)FormatIndex(174300);
            // 
            // GroupSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.statusStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = (string)FormatIndex(174324);
            this.Size = new System.Drawing.Size(845, 619);
            this.Load += new System.EventHandler(this.GroupSetup_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.FirstTabPage.ResumeLayout(false);
            this.primaryBottomPanel.ResumeLayout(false);
            this.primaryBottomPanel.PerformLayout();
            this.createGroupBox.ResumeLayout(false);
            this.createGroupBox.PerformLayout();
            this.primaryFilterPanel.ResumeLayout(false);
            this.primaryFilterPanel.PerformLayout();
            this.SecondTabPage.ResumeLayout(false);
            this.secondSplitContainer.Panel1.ResumeLayout(false);
            this.secondSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondSplitContainer)).EndInit();
            this.secondSplitContainer.ResumeLayout(false);
            this.secondaryButtonPanel.ResumeLayout(false);
            this.secondaryButtonPanel.PerformLayout();
            this.secondaryFilterPanel.ResumeLayout(false);
            this.secondaryFilterPanel.PerformLayout();
            this.batchGroupBox.ResumeLayout(false);
            this.batchGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayMinutesInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.perBatchInput)).EndInit();
            this.ThirdTabPage.ResumeLayout(false);
            this.thirdSplitContainer.Panel1.ResumeLayout(false);
            this.thirdSplitContainer.Panel2.ResumeLayout(false);
            this.thirdSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSplitContainer)).EndInit();
            this.thirdSplitContainer.ResumeLayout(false);
            this.tertiaryButtonPanel.ResumeLayout(false);
            this.tertiaryButtonPanel.PerformLayout();
            this.tertiaryFilterPanel.ResumeLayout(false);
            this.tertiaryFilterPanel.PerformLayout();
            this.groupFilterPanel.ResumeLayout(false);
            this.groupFilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLabel;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.ComboBox groupTypeBox;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage FirstTabPage;
        private System.Windows.Forms.ListView PrimaryListView;
        private System.Windows.Forms.ColumnHeader primaryColumn1;
        private System.Windows.Forms.ColumnHeader primaryColumn2;
        private System.Windows.Forms.ColumnHeader primaryColumn3;
        private System.Windows.Forms.ColumnHeader primaryColumn4;
        private System.Windows.Forms.ColumnHeader primaryColumn5;
        private System.Windows.Forms.ColumnHeader primaryColumn6;
        private System.Windows.Forms.ColumnHeader primaryColumn7;
        private System.Windows.Forms.Panel primaryBottomPanel;
        private System.Windows.Forms.Label PrimaryCountLabel;
        private System.Windows.Forms.GroupBox createGroupBox;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.TextBox roomNameBox2;
        private System.Windows.Forms.Label roomNameLabel2;
        private System.Windows.Forms.Button uncheckFirstButton;
        private System.Windows.Forms.Button toggleFirstButton;
        private System.Windows.Forms.Button checkFirstButton;
        private System.Windows.Forms.Panel primaryFilterPanel;
        private System.Windows.Forms.Button refreshFriendsButton;
        private System.Windows.Forms.TextBox friendFilterBox;
        private System.Windows.Forms.TabPage SecondTabPage;
        private System.Windows.Forms.SplitContainer secondSplitContainer;
        private System.Windows.Forms.ListView SecondaryListView;
        private System.Windows.Forms.ColumnHeader secondaryColumn1;
        private System.Windows.Forms.ColumnHeader secondaryColumn2;
        private System.Windows.Forms.ColumnHeader secondaryColumn3;
        private System.Windows.Forms.ColumnHeader secondaryColumn4;
        private System.Windows.Forms.ColumnHeader secondaryColumn5;
        private System.Windows.Forms.ColumnHeader secondaryColumn6;
        private System.Windows.Forms.ColumnHeader secondaryColumn7;
        private System.Windows.Forms.Panel secondaryButtonPanel;
        private System.Windows.Forms.Label SecondaryCountLabel;
        private System.Windows.Forms.Button uncheckSecondButton;
        private System.Windows.Forms.Button toggleSecondButton;
        private System.Windows.Forms.Button checkSecondButton;
        private System.Windows.Forms.Panel secondaryFilterPanel;
        private System.Windows.Forms.Button refreshFriendsSecondButton;
        private System.Windows.Forms.TextBox friendFilterBoxSecond;
        private System.Windows.Forms.GroupBox batchGroupBox;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.NumericUpDown delayMinutesInput;
        private System.Windows.Forms.Label delayLabel;
        private System.Windows.Forms.NumericUpDown perBatchInput;
        private System.Windows.Forms.Label perBatchLabel;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.TextBox roomNameBox;
        private System.Windows.Forms.Label roomNameLabel;
        private System.Windows.Forms.TabPage ThirdTabPage;
        private System.Windows.Forms.SplitContainer thirdSplitContainer;
        private System.Windows.Forms.ListView TertiaryListView;
        private System.Windows.Forms.ColumnHeader tertiaryColumn1;
        private System.Windows.Forms.ColumnHeader tertiaryColumn2;
        private System.Windows.Forms.ColumnHeader tertiaryColumn3;
        private System.Windows.Forms.ColumnHeader tertiaryColumn4;
        private System.Windows.Forms.ColumnHeader tertiaryColumn5;
        private System.Windows.Forms.ColumnHeader tertiaryColumn6;
        private System.Windows.Forms.ColumnHeader tertiaryColumn7;
        private System.Windows.Forms.Panel tertiaryButtonPanel;
        private System.Windows.Forms.Label TertiaryCountLabel;
        private System.Windows.Forms.Button uncheckThirdButton;
        private System.Windows.Forms.Button toggleThirdButton;
        private System.Windows.Forms.Button checkThirdButton;
        private System.Windows.Forms.Panel tertiaryFilterPanel;
        private System.Windows.Forms.Button refreshFriendsThirdButton;
        private System.Windows.Forms.TextBox friendFilterBoxThird;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button startGroupButton;
        private System.Windows.Forms.TextBox membersTextBox;
        private System.Windows.Forms.Label membersLabel;
        private System.Windows.Forms.ListView QuaternaryListView;
        private System.Windows.Forms.ColumnHeader quaternaryColumn1;
        private System.Windows.Forms.ColumnHeader quaternaryColumn2;
        private System.Windows.Forms.Panel groupFilterPanel;
        private System.Windows.Forms.Button refreshGroupsButton;
        private System.Windows.Forms.TextBox groupFilterBox;
        private System.Windows.Forms.NumericUpDown intervalInput;
        private System.Windows.Forms.Label intervalLabel;
    }
}
