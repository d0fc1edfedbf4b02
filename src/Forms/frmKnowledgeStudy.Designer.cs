namespace WeChat.Forms
{
    partial class frmKnowledgeStudy
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// 初始化知识学习窗体
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "", "全选", "#", "时间" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKnowledgeStudy));
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.topToolStrip = new System.Windows.Forms.ToolStrip();
            this.myToolStrip_Pager = new WeChat.Controls.MyToolStrip();
            this.listView_List = new System.Windows.Forms.ListView();
            this.panel_Detail = new System.Windows.Forms.Panel();

            // 底部状态栏内容
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_Progress = new System.Windows.Forms.ToolStripProgressBar();

            // 顶部工具栏内容
            this.toolStripButton_Insert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Export = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Import = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox_Columns = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox_Search = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();

            // 列表视图
            this.columnHeader_CheckBox = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_SN = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Title = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Date = new System.Windows.Forms.ColumnHeader();

            this.statusStrip_Main.SuspendLayout();
            this.panel_Detail.SuspendLayout();
            this.topToolStrip.SuspendLayout();
            this.SuspendLayout();

            // statusStrip_Main 底部状态栏（25px）
            this.statusStrip_Main.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status,
            this.toolStripProgressBar_Progress});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 804);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip_Main.Size = new System.Drawing.Size(1256, 25);
            this.statusStrip_Main.TabIndex = 14;
            this.statusStrip_Main.Text = "statusStrip_Main";

            // 状态标签
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(1236, 20);
            this.toolStripStatusLabel_Status.Spring = true;
            this.toolStripStatusLabel_Status.Text = "就绪";
            this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 进度条
            this.toolStripProgressBar_Progress.Name = "toolStripProgressBar_Progress";
            this.toolStripProgressBar_Progress.Size = new System.Drawing.Size(133, 20);
            this.toolStripProgressBar_Progress.Visible = false;

            // panel_Detail 详情面板（Panel）
            this.panel_Detail.Controls.Add(this.listView_List);
            this.panel_Detail.Controls.Add(this.myToolStrip_Pager);
            this.panel_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Detail.Location = new System.Drawing.Point(0, 28);
            this.panel_Detail.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Detail.Name = "panel_Detail";
            this.panel_Detail.Size = new System.Drawing.Size(1256, 776);
            this.panel_Detail.TabIndex = 15;

            // listView_List ListView
            this.listView_List.CheckBoxes = true;
            this.listView_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_CheckBox,
            this.columnHeader_Title,
            this.columnHeader_SN,
            this.columnHeader_Date});
            this.listView_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_List.FullRowSelect = true;
            this.listView_List.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.listView_List.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView_List.Location = new System.Drawing.Point(0, 0);
            this.listView_List.Margin = new System.Windows.Forms.Padding(4);
            this.listView_List.MultiSelect = false;
            this.listView_List.Name = "listView_List";
            this.listView_List.Size = new System.Drawing.Size(1256, 745);
            this.listView_List.TabIndex = 0;
            this.listView_List.UseCompatibleStateImageBehavior = false;
            this.listView_List.View = System.Windows.Forms.View.Details;

            // columnheader - CheckBox
            this.columnHeader_CheckBox.Text = "全选";
            this.columnHeader_CheckBox.Width = 42;

            // columnheader - Title
            this.columnHeader_Title.Text = "标题";
            this.columnHeader_Title.Width = 660;

            // columnheader - SN
            this.columnHeader_SN.Text = "#";
            this.columnHeader_SN.Width = 80;

            // columnheader - Date
            this.columnHeader_Date.Text = "时间";
            this.columnHeader_Date.Width = 100;

            // myToolStrip_Pager 分页栏（31px）
            this.myToolStrip_Pager.BackColor = System.Drawing.Color.White;
            this.myToolStrip_Pager.CurrentPageIndex = 1;
            this.myToolStrip_Pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myToolStrip_Pager.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.myToolStrip_Pager.Location = new System.Drawing.Point(0, 745);
            this.myToolStrip_Pager.Margin = new System.Windows.Forms.Padding(0);
            this.myToolStrip_Pager.Name = "myToolStrip_Pager";
            this.myToolStrip_Pager.PageSize = 50;
            this.myToolStrip_Pager.RecordCount = 0;
            this.myToolStrip_Pager.Size = new System.Drawing.Size(1256, 31);
            this.myToolStrip_Pager.TabIndex = 7;

            // 顶部工具栏（28px）
            this.topToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.topToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Insert,
            this.toolStripButton_Import,
            this.toolStripButton_Export,
            this.toolStripSeparator1,
            this.toolStripComboBox_Columns,
            this.toolStripTextBox_Search,
            this.toolStripButton_Refresh,
            this.toolStripSeparator2,
            this.toolStripButton_Delete});
            this.topToolStrip.Location = new System.Drawing.Point(0, 0);
            this.topToolStrip.Name = "topToolStrip";
            this.topToolStrip.Size = new System.Drawing.Size(1256, 28);
            this.topToolStrip.TabIndex = 16;
            this.topToolStrip.Text = "toolStrip1";

            // 插入按钮
            this.toolStripButton_Insert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Insert.Image")));
            this.toolStripButton_Insert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Insert.Name = "toolStripButton_Insert";
            this.toolStripButton_Insert.Size = new System.Drawing.Size(63, 25);
            this.toolStripButton_Insert.Text = "插 入";
            this.toolStripButton_Insert.Click += new System.EventHandler(this.toolStripButton_Insert_Click);

            // 导入按钮
            this.toolStripButton_Import.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Import.Image")));
            this.toolStripButton_Import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Import.Name = "toolStripButton_Import";
            this.toolStripButton_Import.Size = new System.Drawing.Size(123, 25);
            this.toolStripButton_Import.Text = "导 入";
            this.toolStripButton_Import.Click += new System.EventHandler(this.toolStripButton_Import_Click);

            // 导出按钮
            this.toolStripButton_Export.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Export.Image")));
            this.toolStripButton_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Export.Name = "toolStripButton_Export";
            this.toolStripButton_Export.Size = new System.Drawing.Size(63, 25);
            this.toolStripButton_Export.Text = "导 出";
            this.toolStripButton_Export.Click += new System.EventHandler(this.toolStripButton_Export_Click);

            // 分隔线
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);

            // 列数下拉框
            this.toolStripComboBox_Columns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_Columns.Items.AddRange(new object[] {
            "选项1",
            "选项2",
            "选项3"});
            this.toolStripComboBox_Columns.Name = "toolStripComboBox_Columns";
            this.toolStripComboBox_Columns.Size = new System.Drawing.Size(132, 28);

            // 搜索文本框
            this.toolStripTextBox_Search.Name = "toolStripTextBox_Search";
            this.toolStripTextBox_Search.Size = new System.Drawing.Size(159, 28);
            this.toolStripTextBox_Search.Enter += new System.EventHandler(this.toolStripTextBox_Search_Enter);
            this.toolStripTextBox_Search.Leave += new System.EventHandler(this.toolStripTextBox_Search_Leave);

            // 刷新按钮
            this.toolStripButton_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Refresh.Image")));
            this.toolStripButton_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Size = new System.Drawing.Size(63, 25);
            this.toolStripButton_Refresh.Text = "刷 新";
            this.toolStripButton_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);

            // 分隔线
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);

            // 删除按钮
            this.toolStripButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Delete.Image")));
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(63, 25);
            this.toolStripButton_Delete.Text = "删 除";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);

            // 窗体配置
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1256, 829);
            this.Controls.Add(this.panel_Detail);
            this.Controls.Add(this.topToolStrip);
            this.Controls.Add(this.statusStrip_Main);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmKnowledgeStudy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "知识学习";
            this.Load += new System.EventHandler(this.frmKnowledgeStudy_Load);

            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.panel_Detail.ResumeLayout(false);
            this.topToolStrip.ResumeLayout(false);
            this.topToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // 字段声明
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStrip topToolStrip;
        private WeChat.Controls.MyToolStrip myToolStrip_Pager;
        private System.Windows.Forms.ListView listView_List;
        private System.Windows.Forms.Panel panel_Detail;
        private System.Windows.Forms.ToolStripButton toolStripButton_Insert;
        private System.Windows.Forms.ToolStripButton toolStripButton_Export;
        private System.Windows.Forms.ToolStripButton toolStripButton_Import;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Columns;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Search;
        private System.Windows.Forms.ToolStripButton toolStripButton_Refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_Progress;
        private System.Windows.Forms.ColumnHeader columnHeader_CheckBox;
        private System.Windows.Forms.ColumnHeader columnHeader_SN;
        private System.Windows.Forms.ColumnHeader columnHeader_Title;
        private System.Windows.Forms.ColumnHeader columnHeader_Date;
    }
}
