using WeChat.Controls;
using WeChat.Controls.CRM;
using WeChat.DS;

public partial class CrmForm : System.Windows.Forms.Form
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrmForm));
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
        this.mainToolStrip = new System.Windows.Forms.ToolStrip();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.detailButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.sideToggleButton = new System.Windows.Forms.ToolStripButton();
        this.categoryButton = new System.Windows.Forms.ToolStripButton();
        this.tagsButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.exportButton = new System.Windows.Forms.ToolStripButton();
        this.searchToolStrip = new System.Windows.Forms.ToolStrip();
        this.categoryLabel = new System.Windows.Forms.ToolStripLabel();
        this.categoryComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.searchLabel = new System.Windows.Forms.ToolStripLabel();
        this.searchBox = new System.Windows.Forms.ToolStripTextBox();
        this.loadButton = new System.Windows.Forms.ToolStripButton();
        this.mainToggleButton = new System.Windows.Forms.ToolStripButton();
        this.mainSplit = new System.Windows.Forms.SplitContainer();
        this.sideSplit = new System.Windows.Forms.SplitContainer();
        this.clientGrid = new System.Windows.Forms.DataGridView();
        this.detailIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nickNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.remarkNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.realNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.mobileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.mailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.qqColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.wxidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.genderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.birthdayColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.constellationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.companyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.departmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.positionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.qqSecondColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.wechatMobileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.kittenAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.childBirthdayColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.childAgeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.hobbyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dreamColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.freshDeliColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dislikeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.basicInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.crmBasicInfo = new WeChat.DS.CRMBasicInfo();
        this.pagerStrip = new WeChat.Controls.MyToolStrip();
        this.tabInfoPanel = new WeChat.Controls.CRM.CRMTabInfo();
        this.statusStrip1.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.searchToolStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainSplit)).BeginInit();
        this.mainSplit.Panel1.SuspendLayout();
        this.mainSplit.Panel2.SuspendLayout();
        this.mainSplit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sideSplit)).BeginInit();
        this.sideSplit.Panel2.SuspendLayout();
        this.sideSplit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.clientGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.basicInfoBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.crmBasicInfo)).BeginInit();
        this.SuspendLayout();
        // 
        // statusStrip1
        // 
        this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
        this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusLabel,
        this.progressBar});
        this.statusStrip1.Location = new System.Drawing.Point(0, 859);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
        this.statusStrip1.Size = new System.Drawing.Size(1339, 25);
        this.statusStrip1.TabIndex = 13;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // statusLabel
        // 
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(1319, 20);
        this.statusLabel.Spring = true;
        this.statusLabel.Text = "就绪";
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // progressBar
        // 
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(133, 20);
        this.progressBar.Visible = false;
        // 
        // mainToolStrip
        // 
        this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addButton,
        this.detailButton,
        this.deleteButton,
        this.sideToggleButton,
        this.categoryButton,
        this.tagsButton,
        this.toolSeparator,
        this.exportButton});
        this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.mainToolStrip.Name = "mainToolStrip";
        this.mainToolStrip.Padding = new System.Windows.Forms.Padding(7, 0, 1, 0);
        this.mainToolStrip.Size = new System.Drawing.Size(1339, 31);
        this.mainToolStrip.TabIndex = 14;
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("B9PrdMrksj.Image")));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(67, 28);
        this.addButton.Text = "新增";
        this.addButton.Click += new System.EventHandler(this.OnAddClientClick);
        // 
        // detailButton
        // 
        this.detailButton.Image = ((System.Drawing.Image)(resources.GetObject("iNnrLJFvhU.Image")));
        this.detailButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.detailButton.Name = "detailButton";
        this.detailButton.Size = new System.Drawing.Size(67, 28);
        this.detailButton.Text = "修改";
        this.detailButton.Click += new System.EventHandler(this.OnDeleteClientClick);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("IWarM85nGf.Image")));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(67, 28);
        this.deleteButton.Text = "删除";
        // 
        // sideToggleButton
        // 
        this.sideToggleButton.Image = ((System.Drawing.Image)(resources.GetObject("QA3rxcjUE2.Image")));
        this.sideToggleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sideToggleButton.Name = "sideToggleButton";
        this.sideToggleButton.Size = new System.Drawing.Size(97, 28);
        this.sideToggleButton.Text = "刷新";
        this.sideToggleButton.Click += new System.EventHandler(this.OnSideToggleClick);
        // 
        // categoryButton
        // 
        this.categoryButton.Image = ((System.Drawing.Image)(resources.GetObject("TogrThXaxW.Image")));
        this.categoryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.categoryButton.Name = "categoryButton";
        this.categoryButton.Size = new System.Drawing.Size(97, 28);
        this.categoryButton.Text = "导出Excel";
        this.categoryButton.Click += new System.EventHandler(this.OnClientCategoryClick);
        // 
        // tagsButton
        // 
        this.tagsButton.Image = ((System.Drawing.Image)(resources.GetObject("k1j28L8hF7.Image")));
        this.tagsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tagsButton.Name = "tagsButton";
        this.tagsButton.Size = new System.Drawing.Size(97, 28);
        this.tagsButton.Text = "参数设置";
        this.tagsButton.Click += new System.EventHandler(this.OnTagsClick);
        // 
        // toolSeparator
        // 
        this.toolSeparator.Name = "toolSeparator";
        this.toolSeparator.Size = new System.Drawing.Size(6, 31);
        // 
        // exportButton
        // 
        this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("Ft2rRKHknr.Image")));
        this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.exportButton.Name = "exportButton";
        this.exportButton.Size = new System.Drawing.Size(67, 28);
        this.exportButton.Text = "关闭";
        this.exportButton.Click += new System.EventHandler(this.OnExportClick);
        // 
        // searchToolStrip
        // 
        this.searchToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.searchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.categoryLabel,
        this.categoryComboBox,
        this.searchLabel,
        this.searchBox,
        this.loadButton,
        this.mainToggleButton});
        this.searchToolStrip.Location = new System.Drawing.Point(0, 31);
        this.searchToolStrip.Name = "searchToolStrip";
        this.searchToolStrip.Size = new System.Drawing.Size(1339, 28);
        this.searchToolStrip.TabIndex = 15;
        this.searchToolStrip.Text = "toolStrip1";
        // 
        // categoryLabel
        // 
        this.categoryLabel.Name = "categoryLabel";
        this.categoryLabel.Size = new System.Drawing.Size(73, 25);
        this.categoryLabel.Text = "查询栏：";
        // 
        // categoryComboBox
        // 
        this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.categoryComboBox.Name = "categoryComboBox";
        this.categoryComboBox.Size = new System.Drawing.Size(169, 28);
        // 
        // searchLabel
        // 
        this.searchLabel.Name = "searchLabel";
        this.searchLabel.Size = new System.Drawing.Size(58, 25);
        this.searchLabel.Text = "查询值：";
        // 
        // searchBox
        // 
        this.searchBox.Name = "searchBox";
        this.searchBox.Size = new System.Drawing.Size(239, 28);
        this.searchBox.TextChanged += new System.EventHandler(this.OnSearchTextChanged);
        this.searchBox.Validated += new System.EventHandler(this.OnSearchTextValidated);
        // 
        // loadButton
        // 
        this.loadButton.Image = ((System.Drawing.Image)(resources.GetObject("sw5rYNv2jZ.Image")));
        this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.loadButton.Name = "loadButton";
        this.loadButton.Size = new System.Drawing.Size(63, 25);
        this.loadButton.Text = "查询";
        this.loadButton.Click += new System.EventHandler(this.OnLoadDataClick);
        // 
        // mainToggleButton
        // 
        this.mainToggleButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.mainToggleButton.Image = global::WeChat.Properties.Resources.help;
        this.mainToggleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.mainToggleButton.Name = "mainToggleButton";
        this.mainToggleButton.Size = new System.Drawing.Size(93, 25);
        this.mainToggleButton.Text = "帮助";
        this.mainToggleButton.Click += new System.EventHandler(this.OnMainToggleClick);
        // 
        // mainSplit
        // 
        this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.mainSplit.Location = new System.Drawing.Point(0, 59);
        this.mainSplit.Margin = new System.Windows.Forms.Padding(4);
        this.mainSplit.Name = "mainSplit";
        // 
        // mainSplit.Panel1
        // 
        this.mainSplit.Panel1.Controls.Add(this.sideSplit);
        // 
        // mainSplit.Panel2
        // 
        this.mainSplit.Panel2.BackColor = System.Drawing.Color.White;
        this.mainSplit.Panel2.Controls.Add(this.tabInfoPanel);
        this.mainSplit.Size = new System.Drawing.Size(1339, 800);
        this.mainSplit.SplitterDistance = 963;
        this.mainSplit.SplitterWidth = 5;
        this.mainSplit.TabIndex = 16;
        // 
        // sideSplit
        // 
        this.sideSplit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sideSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.sideSplit.Location = new System.Drawing.Point(0, 0);
        this.sideSplit.Margin = new System.Windows.Forms.Padding(4);
        this.sideSplit.Name = "sideSplit";
        // 
        // sideSplit.Panel2
        // 
        this.sideSplit.Panel2.Controls.Add(this.clientGrid);
        this.sideSplit.Panel2.Controls.Add(this.pagerStrip);
        this.sideSplit.Size = new System.Drawing.Size(963, 800);
        this.sideSplit.SplitterDistance = 342;
        this.sideSplit.SplitterWidth = 5;
        this.sideSplit.TabIndex = 5;
        // 
        // clientGrid
        // 
        this.clientGrid.AllowUserToAddRows = false;
        this.clientGrid.AllowUserToDeleteRows = false;
        this.clientGrid.AllowUserToResizeColumns = false;
        this.clientGrid.AllowUserToResizeRows = false;
        this.clientGrid.BackgroundColor = System.Drawing.Color.White;
        this.clientGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.clientGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.clientGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.detailIdColumn,
        this.nickNameColumn,
        this.remarkNameColumn,
        this.realNameColumn,
        this.mobileColumn,
        this.mailColumn,
        this.qqColumn,
        this.wxidColumn,
        this.genderColumn,
        this.ageColumn,
        this.birthdayColumn,
        this.constellationColumn,
        this.addressColumn,
        this.companyColumn,
        this.departmentColumn,
        this.positionColumn,
        this.qqSecondColumn,
        this.wechatMobileColumn,
        this.kittenAgeColumn,
        this.childBirthdayColumn,
        this.childAgeColumn,
        this.hobbyColumn,
        this.dreamColumn,
        this.freshDeliColumn,
        this.dislikeColumn});
        this.clientGrid.DataSource = this.basicInfoBindingSource;
        this.clientGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.clientGrid.Location = new System.Drawing.Point(0, 0);
        this.clientGrid.Margin = new System.Windows.Forms.Padding(4);
        this.clientGrid.MultiSelect = false;
        this.clientGrid.Name = "clientGrid";
        this.clientGrid.ReadOnly = true;
        this.clientGrid.RowHeadersVisible = false;
        this.clientGrid.RowTemplate.Height = 23;
        this.clientGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.clientGrid.Size = new System.Drawing.Size(616, 769);
        this.clientGrid.TabIndex = 0;
        this.clientGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
        this.clientGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnClientGridCellFormatting);
        // 
        // detailIdColumn
        // 
        this.detailIdColumn.DataPropertyName = "detail_id";
        this.detailIdColumn.HeaderText = "detail_id";
        this.detailIdColumn.Name = "detailIdColumn";
        this.detailIdColumn.ReadOnly = true;
        this.detailIdColumn.Visible = false;
        // 
        // nickNameColumn
        // 
        this.nickNameColumn.DataPropertyName = "NickName";
        this.nickNameColumn.HeaderText = "NickName";
        this.nickNameColumn.Name = "nickNameColumn";
        this.nickNameColumn.ReadOnly = true;
        this.nickNameColumn.Visible = false;
        // 
        // remarkNameColumn
        // 
        this.remarkNameColumn.DataPropertyName = "RemarkName";
        this.remarkNameColumn.HeaderText = "客户备注";
        this.remarkNameColumn.Name = "remarkNameColumn";
        this.remarkNameColumn.ReadOnly = true;
        // 
        // realNameColumn
        // 
        this.realNameColumn.DataPropertyName = "RealName";
        this.realNameColumn.HeaderText = "真实姓名";
        this.realNameColumn.Name = "realNameColumn";
        this.realNameColumn.ReadOnly = true;
        // 
        // mobileColumn
        // 
        this.mobileColumn.DataPropertyName = "Mobile";
        this.mobileColumn.HeaderText = "手机";
        this.mobileColumn.Name = "mobileColumn";
        this.mobileColumn.ReadOnly = true;
        // 
        // mailColumn
        // 
        this.mailColumn.DataPropertyName = "Mail";
        this.mailColumn.HeaderText = "Mail";
        this.mailColumn.Name = "mailColumn";
        this.mailColumn.ReadOnly = true;
        // 
        // qqColumn
        // 
        this.qqColumn.DataPropertyName = "QQ";
        this.qqColumn.HeaderText = "QQ号";
        this.qqColumn.Name = "qqColumn";
        this.qqColumn.ReadOnly = true;
        // 
        // wxidColumn
        // 
        this.wxidColumn.DataPropertyName = "WXID";
        this.wxidColumn.HeaderText = "WXID";
        this.wxidColumn.Name = "wxidColumn";
        this.wxidColumn.ReadOnly = true;
        this.wxidColumn.Visible = false;
        // 
        // genderColumn
        // 
        this.genderColumn.DataPropertyName = "Gender";
        this.genderColumn.HeaderText = "性别";
        this.genderColumn.Name = "genderColumn";
        this.genderColumn.ReadOnly = true;
        // 
        // ageColumn
        // 
        this.ageColumn.DataPropertyName = "Age";
        this.ageColumn.HeaderText = "年龄";
        this.ageColumn.Name = "ageColumn";
        this.ageColumn.ReadOnly = true;
        // 
        // birthdayColumn
        // 
        this.birthdayColumn.DataPropertyName = "Birthday";
        this.birthdayColumn.HeaderText = "生日";
        this.birthdayColumn.Name = "birthdayColumn";
        this.birthdayColumn.ReadOnly = true;
        // 
        // constellationColumn
        // 
        this.constellationColumn.DataPropertyName = "Constellation";
        this.constellationColumn.HeaderText = "星座";
        this.constellationColumn.Name = "constellationColumn";
        this.constellationColumn.ReadOnly = true;
        // 
        // addressColumn
        // 
        this.addressColumn.DataPropertyName = "Address";
        this.addressColumn.HeaderText = "地址";
        this.addressColumn.Name = "addressColumn";
        this.addressColumn.ReadOnly = true;
        // 
        // companyColumn
        // 
        this.companyColumn.DataPropertyName = "Company";
        this.companyColumn.HeaderText = "公司";
        this.companyColumn.Name = "companyColumn";
        this.companyColumn.ReadOnly = true;
        // 
        // departmentColumn
        // 
        this.departmentColumn.DataPropertyName = "Department";
        this.departmentColumn.HeaderText = "部门";
        this.departmentColumn.Name = "departmentColumn";
        this.departmentColumn.ReadOnly = true;
        // 
        // positionColumn
        // 
        this.positionColumn.DataPropertyName = "Position";
        this.positionColumn.HeaderText = "职位";
        this.positionColumn.Name = "positionColumn";
        this.positionColumn.ReadOnly = true;
        // 
        // qqSecondColumn
        // 
        this.qqSecondColumn.DataPropertyName = "qq_second";
        this.qqSecondColumn.HeaderText = "QQ#2";
        this.qqSecondColumn.Name = "qqSecondColumn";
        this.qqSecondColumn.ReadOnly = true;
        // 
        // wechatMobileColumn
        // 
        this.wechatMobileColumn.DataPropertyName = "wechat_mobile";
        this.wechatMobileColumn.HeaderText = "微信手机";
        this.wechatMobileColumn.Name = "wechatMobileColumn";
        this.wechatMobileColumn.ReadOnly = true;
        this.wechatMobileColumn.Visible = false;
        // 
        // kittenAgeColumn
        // 
        this.kittenAgeColumn.DataPropertyName = "kitten_age";
        this.kittenAgeColumn.HeaderText = "萌宠年龄";
        this.kittenAgeColumn.Name = "kittenAgeColumn";
        this.kittenAgeColumn.ReadOnly = true;
        // 
        // childBirthdayColumn
        // 
        this.childBirthdayColumn.DataPropertyName = "child_birthday";
        this.childBirthdayColumn.HeaderText = "小孩生日";
        this.childBirthdayColumn.Name = "childBirthdayColumn";
        this.childBirthdayColumn.ReadOnly = true;
        // 
        // childAgeColumn
        // 
        this.childAgeColumn.DataPropertyName = "child_age";
        this.childAgeColumn.HeaderText = "小孩年龄";
        this.childAgeColumn.Name = "childAgeColumn";
        this.childAgeColumn.ReadOnly = true;
        // 
        // hobbyColumn
        // 
        this.hobbyColumn.DataPropertyName = "hobby";
        this.hobbyColumn.HeaderText = "个人爱好";
        this.hobbyColumn.Name = "hobbyColumn";
        this.hobbyColumn.ReadOnly = true;
        // 
        // dreamColumn
        // 
        this.dreamColumn.DataPropertyName = "dream";
        this.dreamColumn.HeaderText = "人生梦想";
        this.dreamColumn.Name = "dreamColumn";
        this.dreamColumn.ReadOnly = true;
        // 
        // freshDeliColumn
        // 
        this.freshDeliColumn.DataPropertyName = "hobby_of_fresh_deli";
        this.freshDeliColumn.HeaderText = "hobby_of_fresh_deli";
        this.freshDeliColumn.Name = "freshDeliColumn";
        this.freshDeliColumn.ReadOnly = true;
        this.freshDeliColumn.Visible = false;
        // 
        // dislikeColumn
        // 
        this.dislikeColumn.DataPropertyName = "dislike";
        this.dislikeColumn.HeaderText = "dislike";
        this.dislikeColumn.Name = "dislikeColumn";
        this.dislikeColumn.ReadOnly = true;
        this.dislikeColumn.Visible = false;
        // 
        // basicInfoBindingSource
        // 
        this.basicInfoBindingSource.DataMember = "CRMBasicInfo";
        this.basicInfoBindingSource.DataSource = this.crmBasicInfo;
        this.basicInfoBindingSource.CurrentItemChanged += new System.EventHandler(this.OnCurrentItemChanged);
        // 
        // crmBasicInfo
        // 
        this.crmBasicInfo.DataSetName = "Table_Info";
        this.crmBasicInfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // pagerStrip
        // 
        this.pagerStrip.BackColor = System.Drawing.Color.White;
        this.pagerStrip.CurrentPageIndex = 1;
        this.pagerStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pagerStrip.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
        this.pagerStrip.Location = new System.Drawing.Point(0, 769);
        this.pagerStrip.Margin = new System.Windows.Forms.Padding(0);
        this.pagerStrip.Name = "pagerStrip";
        this.pagerStrip.PageCount = 50;
        this.pagerStrip.RecordCount = 0;
        this.pagerStrip.Size = new System.Drawing.Size(616, 31);
        this.pagerStrip.TabIndex = 4;
        this.pagerStrip.PageChanging += new WeChat.Controls.PageChangingEventHandler(this.OnPageChanging);
        // 
        // tabInfoPanel
        // 
        this.tabInfoPanel.BackColor = System.Drawing.Color.White;
        this.tabInfoPanel.BasicInfo = null;
        this.tabInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabInfoPanel.Location = new System.Drawing.Point(0, 0);
        this.tabInfoPanel.Margin = new System.Windows.Forms.Padding(5);
        this.tabInfoPanel.Name = "tabInfoPanel";
        this.tabInfoPanel.Size = new System.Drawing.Size(371, 800);
        this.tabInfoPanel.TabIndex = 0;
        // 
        // CrmForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1339, 884);
        this.Controls.Add(this.mainSplit);
        this.Controls.Add(this.searchToolStrip);
        this.Controls.Add(this.mainToolStrip);
        this.Controls.Add(this.statusStrip1);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "CrmForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "彩云108 --CRM注册信息查询";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.searchToolStrip.ResumeLayout(false);
        this.searchToolStrip.PerformLayout();
        this.mainSplit.Panel1.ResumeLayout(false);
        this.mainSplit.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainSplit)).EndInit();
        this.mainSplit.ResumeLayout(false);
        this.sideSplit.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.sideSplit)).EndInit();
        this.sideSplit.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.clientGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.basicInfoBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.crmBasicInfo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.SplitContainer mainSplit;
    private System.Windows.Forms.SplitContainer sideSplit;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripButton addButton;
    private System.Windows.Forms.DataGridView clientGrid;
    private System.Windows.Forms.ToolStripButton detailButton;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripButton sideToggleButton;
    private System.Windows.Forms.ToolStripButton categoryButton;
    private System.Windows.Forms.ToolStripButton tagsButton;
    private MyToolStrip pagerStrip;
    private System.Windows.Forms.ToolStripLabel categoryLabel;
    private System.Windows.Forms.ToolStripComboBox categoryComboBox;
    private System.Windows.Forms.ToolStripLabel searchLabel;
    private System.Windows.Forms.ToolStripTextBox searchBox;
    private System.Windows.Forms.ToolStripButton loadButton;
    private System.Windows.Forms.DataGridViewTextBoxColumn wxidColumn;
    private System.Windows.Forms.ToolStripButton mainToggleButton;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    private System.Windows.Forms.ToolStripProgressBar progressBar;
    private System.Windows.Forms.ToolStrip searchToolStrip;
    private System.Windows.Forms.ToolStripButton exportButton;
    private CRMTabInfo tabInfoPanel;
    private System.Windows.Forms.ToolStripSeparator toolSeparator;
    #region 字段
    private CRMBasicInfo crmBasicInfo;
    private System.Windows.Forms.BindingSource basicInfoBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn detailIdColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nickNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn remarkNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn realNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn mobileColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn mailColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn qqColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn genderColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ageColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn birthdayColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn constellationColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn companyColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn departmentColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn positionColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn qqSecondColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn wechatMobileColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn kittenAgeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn childBirthdayColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn childAgeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn hobbyColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dreamColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn freshDeliColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dislikeColumn;
    #endregion
}
