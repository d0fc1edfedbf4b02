namespace WeChat.Forms
{
    partial class frmKnowledge
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKnowledge));
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonOne = new System.Windows.Forms.ToolStripButton();
            this.DropDownButtonTwo = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuItemFive = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOne = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButtonTwo = new System.Windows.Forms.ToolStripButton();
            this.DropDownButtonOne = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorFour = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonEight = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonSeven = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonFour = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.searchBox = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripButtonFive = new System.Windows.Forms.ToolStripButton();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.categoryTree = new System.Windows.Forms.TreeView();
            this.IconImageList = new System.Windows.Forms.ImageList(this.Components);
            this.itemsGrid = new System.Windows.Forms.DataGridView();
            this.SelectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTwelve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeventeen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEleven = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSixteen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTwo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFifteen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeven = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnThirteen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFourteen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.knowledgeBindingSource = new System.Windows.Forms.BindingSource(this.Components);
            this.knowledgeData = new WeChat.DS.KnowledgeData();
            this.toolStrip = new WeChat.Controls.MyToolStrip();
            this.MainStatusStrip.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeData)).BeginInit();
            this.SuspendLayout();
            this.MainStatusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.MainStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.ProgressBar});
            this.MainStatusStrip.Location = new System.Drawing.Point(0, 657);
            this.MainStatusStrip.Name = (string)LookupString(35472);
            this.MainStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.MainStatusStrip.Size = new System.Drawing.Size(1144, 25);
            this.MainStatusStrip.TabIndex = 13;
            this.MainStatusStrip.Text = (string)LookupString(35472);
            this.StatusLabel.Name = (string)LookupString(35500);
            this.StatusLabel.Size = new System.Drawing.Size(1124, 20);
            this.StatusLabel.Spring = true;
            this.StatusLabel.Text = (string)LookupString(35524);
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProgressBar.Name = (string)LookupString(35532);
            this.ProgressBar.Size = new System.Drawing.Size(133, 20);
            this.ProgressBar.Visible = false;
            this.MainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonOne,
            this.DropDownButtonTwo,
            this.ToolStripButtonTwo,
            this.DropDownButtonOne,
            this.ToolStripSeparatorFour,
            this.ToolStripButtonEight,
            this.editButton,
            this.deleteButton,
            this.ToolStripSeparatorTwo,
            this.ToolStripButtonSeven,
            this.ToolStripButtonFour,
            this.ToolStripSeparatorThree,
            this.saveButton,
            this.ToolStripSeparatorOne,
            this.searchBox,
            this.ToolStripButtonFive});
            this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MainToolStrip.Name = (string)LookupString(35168);
            this.MainToolStrip.Size = new System.Drawing.Size(1144, 27);
            this.MainToolStrip.TabIndex = 15;
            this.MainToolStrip.Text = (string)LookupString(35190);
            this.ToolStripButtonOne.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55418))));
            this.ToolStripButtonOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonOne.Name = (string)LookupString(55456);
            this.ToolStripButtonOne.Size = new System.Drawing.Size(108, 24);
            this.ToolStripButtonOne.Text = (string)LookupString(55482);
            this.ToolStripButtonOne.Click += new System.EventHandler(this.OnButtonOneClicked);
            this.DropDownButtonTwo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DropDownButtonTwo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFive,
            this.MenuItemOne});
            this.DropDownButtonTwo.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55496))));
            this.DropDownButtonTwo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DropDownButtonTwo.Name = (string)LookupString(55546);
            this.DropDownButtonTwo.Size = new System.Drawing.Size(98, 24);
            this.DropDownButtonTwo.Text = (string)LookupString(55584);
            this.MenuItemFive.Name = (string)LookupString(55598);
            this.MenuItemFive.Size = new System.Drawing.Size(174, 26);
            this.MenuItemFive.Text = (string)LookupString(55622);
            this.MenuItemFive.Click += new System.EventHandler(this.OnMenuItemFiveClicked);
            this.MenuItemOne.Name = (string)LookupString(55636);
            this.MenuItemOne.Size = new System.Drawing.Size(174, 26);
            this.MenuItemOne.Text = (string)LookupString(55660);
            this.MenuItemOne.Click += new System.EventHandler(this.OnMenuItemOneClicked);
            this.ToolStripButtonTwo.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55676))));
            this.ToolStripButtonTwo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonTwo.Name = (string)LookupString(55708);
            this.ToolStripButtonTwo.Size = new System.Drawing.Size(93, 24);
            this.ToolStripButtonTwo.Text = (string)LookupString(55728);
            this.ToolStripButtonTwo.Click += new System.EventHandler(this.OnButtonTwoClicked);
            this.DropDownButtonOne.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemTwo,
            this.deleteMenuItem,
            this.exportMenuItem});
            this.DropDownButtonOne.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55740))));
            this.DropDownButtonOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DropDownButtonOne.Name = (string)LookupString(55798);
            this.DropDownButtonOne.Size = new System.Drawing.Size(103, 24);
            this.DropDownButtonOne.Text = (string)LookupString(39080);
            this.DropDownButtonOne.DropDownOpening += new System.EventHandler(this.UpdateMenuState);
            this.MenuItemTwo.Name = (string)LookupString(55844);
            this.MenuItemTwo.Size = new System.Drawing.Size(114, 26);
            this.MenuItemTwo.Text = (string)LookupString(38872);
            this.MenuItemTwo.Click += new System.EventHandler(this.OnAddTypeClicked);
            this.deleteMenuItem.Name = (string)LookupString(55870);
            this.deleteMenuItem.Size = new System.Drawing.Size(114, 26);
            this.deleteMenuItem.Text = (string)LookupString(41592);
            this.deleteMenuItem.Click += new System.EventHandler(this.OnEditTypeClicked);
            this.exportMenuItem.Name = (string)LookupString(55898);
            this.exportMenuItem.Size = new System.Drawing.Size(114, 26);
            this.exportMenuItem.Text = (string)LookupString(35354);
            this.exportMenuItem.Click += new System.EventHandler(this.OnDeleteClicked);
            this.ToolStripSeparatorFour.Name = (string)LookupString(39152);
            this.ToolStripSeparatorFour.Size = new System.Drawing.Size(6, 27);
            this.ToolStripButtonEight.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55924))));
            this.ToolStripButtonEight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonEight.Name = (string)LookupString(55952);
            this.ToolStripButtonEight.Size = new System.Drawing.Size(108, 24);
            this.ToolStripButtonEight.Text = (string)LookupString(55968);
            this.ToolStripButtonEight.Click += new System.EventHandler(this.OnAddItemClicked);
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(55982))));
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = (string)LookupString(56012);
            this.editButton.Size = new System.Drawing.Size(43, 24);
            this.editButton.Text = (string)LookupString(41592);
            this.editButton.Click += new System.EventHandler(this.SaveItems);
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(35310))));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = (string)LookupString(35338);
            this.deleteButton.Size = new System.Drawing.Size(43, 24);
            this.deleteButton.Text = (string)LookupString(35354);
            this.deleteButton.Click += new System.EventHandler(this.DeleteSelectedItems);
            this.ToolStripSeparatorTwo.Name = (string)LookupString(35362);
            this.ToolStripSeparatorTwo.Size = new System.Drawing.Size(6, 27);
            this.ToolStripButtonSeven.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButtonSeven.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(56030))));
            this.ToolStripButtonSeven.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSeven.Name = (string)LookupString(56056);
            this.ToolStripButtonSeven.Size = new System.Drawing.Size(43, 24);
            this.ToolStripButtonSeven.Text = (string)LookupString(44854);
            this.ToolStripButtonSeven.Visible = false;
            this.ToolStripButtonFour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButtonFour.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(56070))));
            this.ToolStripButtonFour.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonFour.Name = (string)LookupString(56100);
            this.ToolStripButtonFour.Size = new System.Drawing.Size(43, 24);
            this.ToolStripButtonFour.Text = (string)LookupString(44832);
            this.ToolStripButtonFour.Visible = false;
            this.ToolStripSeparatorThree.Name = (string)LookupString(56118);
            this.ToolStripSeparatorThree.Size = new System.Drawing.Size(6, 27);
            this.ToolStripSeparatorThree.Visible = false;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(35404))));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = (string)LookupString(35440);
            this.saveButton.Size = new System.Drawing.Size(63, 24);
            this.saveButton.Text = (string)LookupString(35464);
            this.saveButton.Click += new System.EventHandler(this.OnReloadClicked);
            this.ToolStripSeparatorOne.Name = (string)LookupString(56160);
            this.ToolStripSeparatorOne.Size = new System.Drawing.Size(6, 27);
            this.searchBox.Name = (string)LookupString(39326);
            this.searchBox.Size = new System.Drawing.Size(120, 27);
            this.searchBox.TextChanged += new System.EventHandler(this.ApplySearchFilter);
            this.searchBox.Enter += new System.EventHandler(this.OnSearchBoxEnter);
            this.ToolStripButtonFive.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupString(39354))));
            this.ToolStripButtonFive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonFive.Name = (string)LookupString(39388);
            this.ToolStripButtonFive.Size = new System.Drawing.Size(93, 24);
            this.ToolStripButtonFive.Text = (string)LookupString(56202);
            this.ToolStripButtonFive.Click += new System.EventHandler(this.OnButtonFiveClicked);
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 27);
            this.MainSplitContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MainSplitContainer.Name = (string)LookupString(37070);
            this.MainSplitContainer.Panel1.Controls.Add(this.categoryTree);
            this.MainSplitContainer.Panel2.Controls.Add(this.itemsGrid);
            this.MainSplitContainer.Panel2.Controls.Add(this.toolStrip);
            this.MainSplitContainer.Size = new System.Drawing.Size(1144, 630);
            this.MainSplitContainer.SplitterDistance = 202;
            this.MainSplitContainer.TabIndex = 16;
            this.categoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryTree.FullRowSelect = true;
            this.categoryTree.ImageIndex = 0;
            this.categoryTree.ImageList = this.IconImageList;
            this.categoryTree.Location = new System.Drawing.Point(0, 0);
            this.categoryTree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.categoryTree.Name = (string)LookupString(56214);
            this.categoryTree.SelectedImageIndex = 0;
            this.categoryTree.Size = new System.Drawing.Size(202, 630);
            this.categoryTree.TabIndex = 0;
            this.categoryTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.HighlightTreeNode);
            this.categoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeNodeSelected);
            this.IconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject((string)LookupString(56230))));
            this.IconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.IconImageList.Images.SetKeyName(0, (string)LookupString(56270));
            this.itemsGrid.AllowUserToAddRows = false;
            this.itemsGrid.AllowUserToDeleteRows = false;
            this.itemsGrid.AllowUserToResizeColumns = false;
            this.itemsGrid.AllowUserToResizeRows = false;
            this.itemsGrid.BackgroundColor = System.Drawing.Color.White;
            this.itemsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectColumn,
            this.ColumnTwelve,
            this.ColumnOne,
            this.ColumnFour,
            this.ColumnSeventeen,
            this.ColumnFive,
            this.ColumnEleven,
            this.ColumnSixteen,
            this.ColumnTen,
            this.ColumnNine,
            this.ColumnTwo,
            this.ColumnFifteen,
            this.ColumnSeven,
            this.ColumnEight,
            this.ColumnSix,
            this.ColumnThree,
            this.ColumnThirteen,
            this.ColumnFourteen});
            this.itemsGrid.DataSource = this.knowledgeBindingSource;
            this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsGrid.Location = new System.Drawing.Point(0, 0);
            this.itemsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.itemsGrid.MultiSelect = false;
            this.itemsGrid.Name = (string)LookupString(35566);
            this.itemsGrid.ReadOnly = true;
            this.itemsGrid.RowHeadersVisible = false;
            this.itemsGrid.RowTemplate.Height = 23;
            this.itemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.itemsGrid.Size = new System.Drawing.Size(938, 599);
            this.itemsGrid.TabIndex = 5;
            this.itemsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnItemCellDoubleClick);
            this.itemsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatItemCell);
            this.SelectColumn.DataPropertyName = (string)LookupString(35584);
            this.SelectColumn.HeaderText = (string)LookupString(56294);
            this.SelectColumn.Name = (string)LookupString(35610);
            this.SelectColumn.ReadOnly = true;
            this.SelectColumn.Width = 40;
            this.ColumnTwelve.DataPropertyName = (string)LookupString(5968);
            this.ColumnTwelve.HeaderText = (string)LookupString(56302);
            this.ColumnTwelve.Name = (string)LookupString(39470);
            this.ColumnTwelve.ReadOnly = true;
            this.ColumnTwelve.Width = 80;
            this.ColumnOne.DataPropertyName = (string)LookupString(54812);
            this.ColumnOne.HeaderText = (string)LookupString(56310);
            this.ColumnOne.Name = (string)LookupString(56318);
            this.ColumnOne.ReadOnly = true;
            this.ColumnOne.Width = 160;
            this.ColumnFour.DataPropertyName = (string)LookupString(54848);
            this.ColumnFour.HeaderText = (string)LookupString(56388);
            this.ColumnFour.Name = (string)LookupString(56396);
            this.ColumnFour.ReadOnly = true;
            this.ColumnFour.Width = 120;
            this.ColumnSeventeen.DataPropertyName = (string)LookupString(54864);
            this.ColumnSeventeen.HeaderText = (string)LookupString(56462);
            this.ColumnSeventeen.Name = (string)LookupString(56472);
            this.ColumnSeventeen.ReadOnly = true;
            this.ColumnSeventeen.Width = 160;
            this.ColumnFive.DataPropertyName = (string)LookupString(54832);
            this.ColumnFive.HeaderText = (string)LookupString(56542);
            this.ColumnFive.Name = (string)LookupString(56550);
            this.ColumnFive.ReadOnly = true;
            this.ColumnFive.Width = 240;
            this.ColumnEleven.DataPropertyName = (string)LookupString(54884);
            this.ColumnEleven.HeaderText = (string)LookupString(56616);
            this.ColumnEleven.Name = (string)LookupString(56632);
            this.ColumnEleven.ReadOnly = true;
            this.ColumnEleven.Width = 90;
            this.ColumnSixteen.DataPropertyName = (string)LookupString(54898);
            this.ColumnSixteen.HeaderText = (string)LookupString(56696);
            this.ColumnSixteen.Name = (string)LookupString(56706);
            this.ColumnSixteen.ReadOnly = true;
            this.ColumnSixteen.Width = 240;
            this.ColumnTen.DataPropertyName = (string)LookupString(54916);
            this.ColumnTen.HeaderText = (string)LookupString(56774);
            this.ColumnTen.Name = (string)LookupString(56790);
            this.ColumnTen.ReadOnly = true;
            this.ColumnTen.Width = 90;
            this.ColumnNine.DataPropertyName = (string)LookupString(54930);
            this.ColumnNine.HeaderText = (string)LookupString(56854);
            this.ColumnNine.Name = (string)LookupString(56864);
            this.ColumnNine.ReadOnly = true;
            this.ColumnNine.Width = 240;
            this.ColumnTwo.DataPropertyName = (string)LookupString(54948);
            this.ColumnTwo.HeaderText = (string)LookupString(56932);
            this.ColumnTwo.Name = (string)LookupString(56948);
            this.ColumnTwo.ReadOnly = true;
            this.ColumnTwo.Width = 90;
            this.ColumnFifteen.DataPropertyName = (string)LookupString(54962);
            this.ColumnFifteen.HeaderText = (string)LookupString(57012);
            this.ColumnFifteen.Name = (string)LookupString(57022);
            this.ColumnFifteen.ReadOnly = true;
            this.ColumnFifteen.Width = 240;
            this.ColumnSeven.DataPropertyName = (string)LookupString(10894);
            this.ColumnSeven.HeaderText = (string)LookupString(57090);
            this.ColumnSeven.Name = (string)LookupString(57098);
            this.ColumnSeven.ReadOnly = true;
            this.ColumnSeven.Visible = false;
            this.ColumnSeven.Width = 80;
            this.ColumnEight.DataPropertyName = (string)LookupString(34708);
            this.ColumnEight.HeaderText = (string)LookupString(40808);
            this.ColumnEight.Name = (string)LookupString(36356);
            this.ColumnEight.ReadOnly = true;
            this.ColumnEight.Width = 130;
            this.ColumnSix.DataPropertyName = (string)LookupString(41028);
            this.ColumnSix.HeaderText = (string)LookupString(57158);
            this.ColumnSix.Name = (string)LookupString(41028);
            this.ColumnSix.ReadOnly = true;
            this.ColumnSix.Width = 130;
            this.ColumnThree.DataPropertyName = (string)LookupString(40916);
            this.ColumnThree.HeaderText = (string)LookupString(57174);
            this.ColumnThree.Name = (string)LookupString(40954);
            this.ColumnThree.ReadOnly = true;
            this.ColumnThree.Width = 130;
            this.ColumnThirteen.DataPropertyName = (string)LookupString(41228);
            this.ColumnThirteen.HeaderText = (string)LookupString(57190);
            this.ColumnThirteen.Name = (string)LookupString(41246);
            this.ColumnThirteen.ReadOnly = true;
            this.ColumnThirteen.Visible = false;
            this.ColumnThirteen.Width = 130;
            this.ColumnFourteen.DataPropertyName = (string)LookupString(57202);
            this.ColumnFourteen.HeaderText = (string)LookupString(57232);
            this.ColumnFourteen.Name = (string)LookupString(57248);
            this.ColumnFourteen.ReadOnly = true;
            this.ColumnFourteen.Visible = false;
            this.ColumnFourteen.Width = 130;
            this.knowledgeBindingSource.DataMember = (string)LookupString(57328);
            this.knowledgeBindingSource.DataSource = this.knowledgeData;
            this.knowledgeBindingSource.CurrentChanged += new System.EventHandler(this.UpdateButtonStates);
            this.knowledgeData.DataSetName = (string)LookupString(57350);
            this.knowledgeData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.CurrentPageIndex = 1;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Font = new System.Drawing.Font((string)LookupString(31138), 9F);
            this.toolStrip.Location = new System.Drawing.Point(0, 599);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Name = (string)LookupString(36758);
            this.toolStrip.PageSize = 50;
            this.toolStrip.RecordCount = 0;
            this.toolStrip.Size = new System.Drawing.Size(938, 31);
            this.toolStrip.TabIndex = 6;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1144, 682);
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.MainStatusStrip);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = (string)LookupString(57380);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (string)LookupString(57408);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knowledgeData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
