namespace WeChat.Forms
{
	partial class frmMonitor
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonitor));
			this.sLSite = new System.Windows.Forms.StatusStrip();
			this.sSsbState = new System.Windows.Forms.ToolStripStatusLabel();
			this.sPbs = new System.Windows.Forms.ToolStripProgressBar();
			this.tsChat = new System.Windows.Forms.ToolStrip();
			this.tlbSelect = new System.Windows.Forms.ToolStripLabel();
			this.cbbMap = new System.Windows.Forms.ToolStripComboBox();
			this.lblStyle = new System.Windows.Forms.ToolStripLabel();
			this.cbbView = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.tlbFirst = new System.Windows.Forms.ToolStripSeparator();
			this.btnSyncChat = new System.Windows.Forms.ToolStripButton();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.mtvContact = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.imList = new System.Windows.Forms.ImageList(this.components);
			this.splitChat = new System.Windows.Forms.SplitContainer();
			this.mtvChatList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.timerTreeView = new System.Windows.Forms.Timer(this.components);
			this.sLSite.SuspendLayout();
			this.tsChat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitChat)).BeginInit();
			this.splitChat.Panel1.SuspendLayout();
			this.splitChat.SuspendLayout();
			this.SuspendLayout();
			// 
			// sLSite
			// 
			this.sLSite.BackColor = System.Drawing.SystemColors.Control;
			this.sLSite.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.sLSite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sSsbState,
            this.sPbs});
			this.sLSite.Location = new System.Drawing.Point(0, 739);
			this.sLSite.Name = "sLSite";
			this.sLSite.Size = new System.Drawing.Size(984, 22);
			this.sLSite.TabIndex = 14;
			this.sLSite.Text = "sLSite";
			// 
			// sSsbState
			// 
			this.sSsbState.Name = "sSsbState";
			this.sSsbState.Size = new System.Drawing.Size(969, 17);
			this.sSsbState.Spring = true;
			this.sSsbState.Text = "就绪...";
			this.sSsbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sPbs
			// 
			this.sPbs.Name = "sPbs";
			this.sPbs.Size = new System.Drawing.Size(100, 16);
			this.sPbs.Visible = false;
			// 
			// tsChat
			// 
			this.tsChat.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsChat.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsChat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbSelect,
            this.cbbMap,
            this.lblStyle,
            this.cbbView,
            this.btnSearch,
            this.tlbFirst,
            this.btnSyncChat});
			this.tsChat.Location = new System.Drawing.Point(0, 0);
			this.tsChat.Name = "tsChat";
			this.tsChat.Size = new System.Drawing.Size(984, 27);
			this.tsChat.TabIndex = 15;
			// 
			// tlbSelect
			// 
			this.tlbSelect.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.tlbSelect.Name = "tlbSelect";
			this.tlbSelect.Size = new System.Drawing.Size(40, 24);
			this.tlbSelect.Text = "地图";
			// 
			// cbbMap
			// 
			this.cbbMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbMap.Name = "cbbMap";
			this.cbbMap.Size = new System.Drawing.Size(121, 27);
			// 
			// lblStyle
			// 
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Size = new System.Drawing.Size(35, 24);
			this.lblStyle.Text = "视图";
			this.lblStyle.Visible = false;
			// 
			// cbbView
			// 
			this.cbbView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbView.Name = "cbbView";
			this.cbbView.Size = new System.Drawing.Size(121, 27);
			this.cbbView.Visible = false;
			// 
			// btnSearch
			// 
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(56, 24);
			this.btnSearch.Text = "搜索";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tlbFirst
			// 
			this.tlbFirst.Name = "tlbFirst";
			this.tlbFirst.Size = new System.Drawing.Size(6, 27);
			// 
			// btnSyncChat
			// 
			this.btnSyncChat.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncChat.Image")));
			this.btnSyncChat.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSyncChat.Name = "btnSyncChat";
			this.btnSyncChat.Size = new System.Drawing.Size(56, 24);
			this.btnSyncChat.Text = "同步";
			this.btnSyncChat.Click += new System.EventHandler(this.btnSyncChat_Click);
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitMain.Location = new System.Drawing.Point(0, 27);
			this.splitMain.Name = "splitMain";
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.Controls.Add(this.mtvContact);
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.Controls.Add(this.splitChat);
			this.splitMain.Size = new System.Drawing.Size(984, 712);
			this.splitMain.SplitterDistance = 381;
			this.splitMain.TabIndex = 16;
			// 
			// mtvContact
			// 
			this.mtvContact.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
			this.mtvContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mtvContact.FullRowSelect = true;
			this.mtvContact.HideSelection = false;
			this.mtvContact.Location = new System.Drawing.Point(0, 0);
			this.mtvContact.MultiSelect = false;
			this.mtvContact.Name = "mtvContact";
			this.mtvContact.Size = new System.Drawing.Size(381, 712);
			this.mtvContact.SmallImageList = this.imList;
			this.mtvContact.TabIndex = 1;
			this.mtvContact.UseCompatibleStateImageBehavior = false;
			this.mtvContact.View = System.Windows.Forms.View.Details;
			this.mtvContact.SelectedIndexChanged += new System.EventHandler(this.mtvContact_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 260;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 80;
			// 
			// imList
			// 
			this.imList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imList.ImageStream")));
			this.imList.TransparentColor = System.Drawing.Color.Transparent;
			this.imList.Images.SetKeyName(0, "index.ico");
			this.imList.Images.SetKeyName(1, "Device.png");
			this.imList.Images.SetKeyName(2, "person.png");
			// 
			// splitChat
			// 
			this.splitChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitChat.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitChat.Location = new System.Drawing.Point(0, 0);
			this.splitChat.Name = "splitChat";
			// 
			// splitChat.Panel1
			// 
			this.splitChat.Panel1.Controls.Add(this.mtvChatList);
			this.splitChat.Size = new System.Drawing.Size(599, 712);
			this.splitChat.SplitterDistance = 199;
			this.splitChat.TabIndex = 0;
			// 
			// mtvChatList
			// 
			this.mtvChatList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.mtvChatList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mtvChatList.FullRowSelect = true;
			this.mtvChatList.HideSelection = false;
			this.mtvChatList.Location = new System.Drawing.Point(0, 0);
			this.mtvChatList.MultiSelect = false;
			this.mtvChatList.Name = "mtvChatList";
			this.mtvChatList.Size = new System.Drawing.Size(199, 712);
			this.mtvChatList.SmallImageList = this.imList;
			this.mtvChatList.TabIndex = 0;
			this.mtvChatList.UseCompatibleStateImageBehavior = false;
			this.mtvChatList.View = System.Windows.Forms.View.Details;
			this.mtvChatList.SelectedIndexChanged += new System.EventHandler(this.mtvChatList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 170;
			// 
			// timerTreeView
			// 
			this.timerTreeView.Interval = 5000;
			this.timerTreeView.Tick += new System.EventHandler(this.timerTreeView_Tick);
			// 
			// frmMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(984, 761);
			this.Controls.Add(this.splitMain);
			this.Controls.Add(this.tsChat);
			this.Controls.Add(this.sLSite);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "frmMonitor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmMonitor_Load);
			this.sLSite.ResumeLayout(false);
			this.sLSite.PerformLayout();
			this.tsChat.ResumeLayout(false);
			this.tsChat.PerformLayout();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
			this.splitMain.ResumeLayout(false);
			this.splitChat.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitChat)).EndInit();
			this.splitChat.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.SplitContainer splitChat;
		private System.Windows.Forms.ListView mtvContact;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.StatusStrip sLSite;
		private System.Windows.Forms.ToolStripStatusLabel sSsbState;
		private System.Windows.Forms.ToolStripProgressBar sPbs;
		private System.Windows.Forms.ImageList imList;
		private System.Windows.Forms.ToolStrip tsChat;
		private System.Windows.Forms.ListView mtvChatList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ToolStripLabel tlbSelect;
		private System.Windows.Forms.ToolStripComboBox cbbMap;
		private System.Windows.Forms.ToolStripComboBox cbbView;
		private System.Windows.Forms.ToolStripLabel lblStyle;
		private System.Windows.Forms.ToolStripSeparator tlbFirst;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripButton btnSyncChat;
		private System.Windows.Forms.Timer timerTreeView;
	}
}
