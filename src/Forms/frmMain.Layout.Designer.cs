namespace WeChat.Forms
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolButtonStartup = new System.Windows.Forms.ToolStripButton();
            this.toolSeparatorFirst = new System.Windows.Forms.ToolStripSeparator();
            this.toolButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.trayMenuButton = new System.Windows.Forms.ToolStripButton();
            this.toolButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolButtonAccount = new System.Windows.Forms.ToolStripButton();
            this.toolLabelTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolButtonReport = new System.Windows.Forms.ToolStripButton();
            this.toolButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolButtonWebSite = new System.Windows.Forms.ToolStripButton();
            this.toolButtonKnowledge = new System.Windows.Forms.ToolStripButton();
            this.toolButtonExtra = new System.Windows.Forms.ToolStripButton();
            this.toolButtonScreenShot = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.ItemPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.allChatList = new WeChat.Controls.WAllChatList();
            this.chatList = new WeChat.Controls.WList();
            this.splitDetail = new System.Windows.Forms.SplitContainer();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayMenuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayMenuConfirm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolButtonMore = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).BeginInit();
            this.splitContent.Panel1.SuspendLayout();
            this.splitContent.Panel2.SuspendLayout();
            this.splitContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDetail)).BeginInit();
            this.splitDetail.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonStartup,
            this.toolSeparatorFirst,
            this.toolButtonAbout,
            this.trayMenuButton,
            this.toolButtonSettings,
            this.toolButtonAccount,
            this.toolLabelTitle,
            this.toolButtonReport,
            this.toolButtonUpdate,
            this.toolButtonWebSite,
            this.toolButtonKnowledge,
            this.toolButtonExtra,
            this.toolButtonScreenShot,
            this.toolButtonMore});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = (string)GetLocalizedString(62878);
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(1008, 56);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = (string)GetLocalizedString(34608);
            // 
            // toolButtonStartup
            // 
            this.toolButtonStartup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonStartup.AutoSize = false;
            this.toolButtonStartup.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(62894))));
            this.toolButtonStartup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonStartup.Name = (string)GetLocalizedString(62928);
            this.toolButtonStartup.Size = new System.Drawing.Size(60, 53);
            this.toolButtonStartup.Text = (string)GetLocalizedString(62950);
            this.toolButtonStartup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonStartup.Click += new System.EventHandler(this.OnConfirmRequested);
            // 
            // toolSeparatorFirst
            // 
            this.toolSeparatorFirst.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSeparatorFirst.Name = (string)GetLocalizedString(38570);
            this.toolSeparatorFirst.Size = new System.Drawing.Size(6, 56);
            // 
            // toolButtonAbout
            // 
            this.toolButtonAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonAbout.AutoSize = false;
            this.toolButtonAbout.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(62958))));
            this.toolButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonAbout.Name = (string)GetLocalizedString(62990);
            this.toolButtonAbout.Size = new System.Drawing.Size(60, 53);
            this.toolButtonAbout.Text = (string)GetLocalizedString(63010);
            this.toolButtonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonAbout.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // trayMenuButton
            // 
            this.trayMenuButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.trayMenuButton.AutoSize = false;
            this.trayMenuButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63018))));
            this.trayMenuButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.trayMenuButton.Name = (string)GetLocalizedString(63056);
            this.trayMenuButton.Size = new System.Drawing.Size(60, 53);
            this.trayMenuButton.Text = (string)GetLocalizedString(63082);
            this.trayMenuButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.trayMenuButton.Click += new System.EventHandler(this.OnSettingsClick);
            // 
            // toolButtonSettings
            // 
            this.toolButtonSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(50060))));
            this.toolButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonSettings.Name = (string)GetLocalizedString(50100);
            this.toolButtonSettings.Size = new System.Drawing.Size(60, 53);
            this.toolButtonSettings.Text = (string)GetLocalizedString(51608);
            this.toolButtonSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonSettings.Click += new System.EventHandler(this.OnGroupSendClick);
            // 
            // toolButtonAccount
            // 
            this.toolButtonAccount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonAccount.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63090))));
            this.toolButtonAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonAccount.Name = (string)GetLocalizedString(63132);
            this.toolButtonAccount.Size = new System.Drawing.Size(60, 53);
            this.toolButtonAccount.Text = (string)GetLocalizedString(63162);
            this.toolButtonAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonAccount.Click += new System.EventHandler(this.OnHistoryClick);
            // 
            // toolLabelTitle
            // 
            this.toolLabelTitle.AutoSize = false;
            this.toolLabelTitle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.toolLabelTitle.BackgroundImage = (System.Drawing.Image)GetIconResource();
            this.toolLabelTitle.Font = new System.Drawing.Font((string)GetLocalizedString(63174), 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolLabelTitle.Name = (string)GetLocalizedString(63182);
            this.toolLabelTitle.Size = new System.Drawing.Size(181, 53);
            this.toolLabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolButtonReport
            // 
            this.toolButtonReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonReport.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63200))));
            this.toolButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonReport.Name = (string)GetLocalizedString(63234);
            this.toolButtonReport.Size = new System.Drawing.Size(60, 53);
            this.toolButtonReport.Text = (string)GetLocalizedString(63256);
            this.toolButtonReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonReport.Click += new System.EventHandler(this.OnReportClick);
            // 
            // toolButtonUpdate
            // 
            this.toolButtonUpdate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonUpdate.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63268))));
            this.toolButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonUpdate.Name = (string)GetLocalizedString(63296);
            this.toolButtonUpdate.Size = new System.Drawing.Size(60, 53);
            this.toolButtonUpdate.Text = (string)GetLocalizedString(40822);
            this.toolButtonUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonUpdate.Click += new System.EventHandler(this.OpenCrmWindows);
            // 
            // toolButtonWebSite
            // 
            this.toolButtonWebSite.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonWebSite.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63312))));
            this.toolButtonWebSite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonWebSite.Name = (string)GetLocalizedString(63352);
            this.toolButtonWebSite.Size = new System.Drawing.Size(60, 53);
            this.toolButtonWebSite.Text = (string)GetLocalizedString(46626);
            this.toolButtonWebSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonWebSite.Click += new System.EventHandler(this.ShowFloatIcons);
            // 
            // toolButtonKnowledge
            // 
            this.toolButtonKnowledge.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonKnowledge.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63380))));
            this.toolButtonKnowledge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonKnowledge.Name = (string)GetLocalizedString(63420);
            this.toolButtonKnowledge.Size = new System.Drawing.Size(72, 53);
            this.toolButtonKnowledge.Text = (string)GetLocalizedString(56826);
            this.toolButtonKnowledge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonKnowledge.Click += new System.EventHandler(this.OpenKnowledgeWindows);
            // 
            // toolButtonExtra
            // 
            this.toolButtonExtra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonExtra.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63448))));
            this.toolButtonExtra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonExtra.Name = (string)GetLocalizedString(63492);
            this.toolButtonExtra.Size = new System.Drawing.Size(48, 53);
            this.toolButtonExtra.Text = (string)GetLocalizedString(52630);
            this.toolButtonExtra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonExtra.Click += new System.EventHandler(this.OnExtraClick);
            // 
            // toolButtonScreenShot
            // 
            this.toolButtonScreenShot.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonScreenShot.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63524))));
            this.toolButtonScreenShot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonScreenShot.Name = (string)GetLocalizedString(63560);
            this.toolButtonScreenShot.Size = new System.Drawing.Size(60, 53);
            this.toolButtonScreenShot.Text = (string)GetLocalizedString(63584);
            this.toolButtonScreenShot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonScreenShot.Click += new System.EventHandler(this.OpenMonitorWindows);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 540);
            this.statusStrip.Name = (string)GetLocalizedString(63596);
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = (string)GetLocalizedString(34890);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = (string)GetLocalizedString(34918);
            this.statusLabel.Size = new System.Drawing.Size(32, 17);
            this.statusLabel.Text = (string)GetLocalizedString(34942);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMain.IsSplitterFixed = true;
            this.splitMain.Location = new System.Drawing.Point(0, 56);
            this.splitMain.Name = (string)GetLocalizedString(63620);
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.AutoScroll = true;
            this.splitMain.Panel1.Controls.Add(this.ItemPanel);
            this.splitMain.Panel1.Resize += new System.EventHandler(this.OnSplitterPanelResized);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitContent);
            this.splitMain.Size = new System.Drawing.Size(1008, 484);
            this.splitMain.SplitterDistance = 200;
            this.splitMain.TabIndex = 2;
            // 
            // ItemPanel
            // 
            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ItemPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ItemPanel.Location = new System.Drawing.Point(0, 0);
            this.ItemPanel.Name = (string)GetLocalizedString(63652);
            this.ItemPanel.Size = new System.Drawing.Size(200, 274);
            this.ItemPanel.TabIndex = 0;
            this.ItemPanel.WrapContents = false;
            // 
            // splitContent
            // 
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.IsSplitterFixed = true;
            this.splitContent.Location = new System.Drawing.Point(0, 0);
            this.splitContent.Name = (string)GetLocalizedString(63674);
            // 
            // splitContent.Panel1
            // 
            this.splitContent.Panel1.Controls.Add(this.allChatList);
            this.splitContent.Panel1.Controls.Add(this.chatList);
            // 
            // splitContent.Panel2
            // 
            this.splitContent.Panel2.Controls.Add(this.splitDetail);
            this.splitContent.Size = new System.Drawing.Size(804, 484);
            this.splitContent.SplitterDistance = 200;
            this.splitContent.TabIndex = 0;
            // 
            // allChatList
            // 
            this.allChatList.BackColor = System.Drawing.Color.White;
            this.allChatList.Location = new System.Drawing.Point(-3, 188);
            this.allChatList.Margin = new System.Windows.Forms.Padding(4);
            this.allChatList.Name = (string)GetLocalizedString(63700);
            this.allChatList.Size = new System.Drawing.Size(200, 251);
            this.allChatList.TabIndex = 1;
            // 
            // chatList
            // 
            this.chatList.BackColor = System.Drawing.Color.White;
            this.chatList.Location = new System.Drawing.Point(0, 0);
            this.chatList.Margin = new System.Windows.Forms.Padding(4);
            this.chatList.Name = (string)GetLocalizedString(63736);
            this.chatList.Size = new System.Drawing.Size(200, 182);
            this.chatList.TabIndex = 0;
            // 
            // splitDetail
            // 
            this.splitDetail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDetail.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitDetail.Location = new System.Drawing.Point(0, 0);
            this.splitDetail.Name = (string)GetLocalizedString(63766);
            // 
            // splitDetail.Panel2
            // 
            this.splitDetail.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitDetail.Panel2MinSize = 100;
            this.splitDetail.Size = new System.Drawing.Size(600, 484);
            this.splitDetail.SplitterDistance = 223;
            this.splitDetail.TabIndex = 0;
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject((string)GetLocalizedString(63792))));
            this.trayIcon.Visible = true;
            this.trayIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTrayIconMouseUp);
            // 
            // trayMenu
            // 
            this.trayMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayMenuShow,
            this.trayMenuSeparator,
            this.trayMenuConfirm});
            this.trayMenu.Name = (string)GetLocalizedString(63834);
            this.trayMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // trayMenuShow
            // 
            this.trayMenuShow.Name = (string)GetLocalizedString(63856);
            this.trayMenuShow.Size = new System.Drawing.Size(100, 22);
            this.trayMenuShow.Text = (string)GetLocalizedString(63082);
            this.trayMenuShow.Click += new System.EventHandler(this.OnTrayButtonClick);
            // 
            // trayMenuSeparator
            // 
            this.trayMenuSeparator.Name = (string)GetLocalizedString(63884);
            this.trayMenuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // trayMenuConfirm
            // 
            this.trayMenuConfirm.Name = (string)GetLocalizedString(63924);
            this.trayMenuConfirm.Size = new System.Drawing.Size(100, 22);
            this.trayMenuConfirm.Text = (string)GetLocalizedString(62950);
            this.trayMenuConfirm.Click += new System.EventHandler(this.OnConfirmMenuClick);
            // 
            // toolButtonMore
            // 
            this.toolButtonMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonMore.Image = ((System.Drawing.Image)(resources.GetObject((string)GetLocalizedString(63948))));
            this.toolButtonMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonMore.Name = (string)GetLocalizedString(63994);
            this.toolButtonMore.Size = new System.Drawing.Size(72, 53);
            this.toolButtonMore.Text = (string)GetLocalizedString(64028);
            this.toolButtonMore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonMore.Click += new System.EventHandler(this.OnMoreClick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject((string)GetLocalizedString(60972))));
            this.Name = (string)GetLocalizedString(61844);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (string)GetLocalizedString(61844);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormClosing);
            this.Load += new System.EventHandler(this.OnMainFormLoad);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.splitContent.Panel1.ResumeLayout(false);
            this.splitContent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).EndInit();
            this.splitContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDetail)).EndInit();
            this.splitDetail.ResumeLayout(false);
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
