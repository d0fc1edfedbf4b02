namespace WeChat.Forms
{
    using System;

    partial class frmMain
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            mainToolStrip = new System.Windows.Forms.ToolStrip();
            screenshotButton = new System.Windows.Forms.ToolStripButton();
            topSeparator = new System.Windows.Forms.ToolStripSeparator();
            toolButton = new System.Windows.Forms.ToolStripButton();
            trayToolButton = new System.Windows.Forms.ToolStripButton();
            logoutButton = new System.Windows.Forms.ToolStripButton();
            shareButton = new System.Windows.Forms.ToolStripButton();
            titleLabel = new System.Windows.Forms.ToolStripLabel();
            settingsButton = new System.Windows.Forms.ToolStripButton();
            exportButton = new System.Windows.Forms.ToolStripButton();
            webButton = new System.Windows.Forms.ToolStripButton();
            knowledgeButton = new System.Windows.Forms.ToolStripButton();
            groupManageButton = new System.Windows.Forms.ToolStripButton();
            monitorButton = new System.Windows.Forms.ToolStripButton();
            statusStrip = new System.Windows.Forms.StatusStrip();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            mainSplitContainer = new System.Windows.Forms.SplitContainer();
            ContactPanel = new System.Windows.Forms.FlowLayoutPanel();
            listSplitContainer = new System.Windows.Forms.SplitContainer();
            allChatList = new WeChat.Controls.WAllChatList();
            contactList = new WeChat.Controls.WList();
            chatSplitContainer = new System.Windows.Forms.SplitContainer();
            trayIcon = new System.Windows.Forms.NotifyIcon(components);
            trayMenu = new System.Windows.Forms.ContextMenuStrip(components);
            trayToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            trayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            recoverLoginButton = new System.Windows.Forms.ToolStripButton();
            mainToolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).BeginInit();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(listSplitContainer)).BeginInit();
            listSplitContainer.Panel1.SuspendLayout();
            listSplitContainer.Panel2.SuspendLayout();
            listSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chatSplitContainer)).BeginInit();
            chatSplitContainer.SuspendLayout();
            trayMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // mainToolStrip
            //
            mainToolStrip.BackColor = GetPanelBackColor();
            mainToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            mainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { screenshotButton, topSeparator, toolButton, trayToolButton, logoutButton, shareButton, titleLabel, settingsButton, exportButton, webButton, knowledgeButton, groupManageButton, monitorButton, recoverLoginButton });
            mainToolStrip.Location = new System.Drawing.Point(0, 0);
            mainToolStrip.Name = (string)GetStringResource(63460);
            mainToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            mainToolStrip.Size = new System.Drawing.Size(1008, 56);
            mainToolStrip.TabIndex = 0;
            mainToolStrip.Text = (string)GetStringResource(35190);
            //
            // screenshotButton
            //
            screenshotButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            screenshotButton.AutoSize = false;
            screenshotButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63476))));
            screenshotButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            screenshotButton.Name = (string)GetStringResource(63510);
            screenshotButton.Size = new System.Drawing.Size(60, 53);
            screenshotButton.Text = (string)GetStringResource(63532);
            screenshotButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            screenshotButton.Click += new System.EventHandler(this.screenshotButton_Click);
            //
            // topSeparator
            //
            topSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            topSeparator.Name = (string)GetStringResource(39152);
            topSeparator.Size = new System.Drawing.Size(6, 56);
            //
            // toolButton
            //
            toolButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolButton.AutoSize = false;
            toolButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63540))));
            toolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolButton.Name = (string)GetStringResource(63572);
            toolButton.Size = new System.Drawing.Size(60, 53);
            toolButton.Text = (string)GetStringResource(63592);
            toolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolButton.Click += new System.EventHandler(this.toolButton_Click);
            //
            // trayToolButton
            //
            trayToolButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            trayToolButton.AutoSize = false;
            trayToolButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63600))));
            trayToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            trayToolButton.Name = (string)GetStringResource(63638);
            trayToolButton.Size = new System.Drawing.Size(60, 53);
            trayToolButton.Text = (string)GetStringResource(63664);
            trayToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            trayToolButton.Click += new System.EventHandler(this.trayToolButton_Click);
            //
            // logoutButton
            //
            logoutButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            logoutButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(50642))));
            logoutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            logoutButton.Name = (string)GetStringResource(50682);
            logoutButton.Size = new System.Drawing.Size(60, 53);
            logoutButton.Text = (string)GetStringResource(52190);
            logoutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            logoutButton.Click += new System.EventHandler(this.logoutButton_Click);
            //
            // shareButton
            //
            shareButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            shareButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63672))));
            shareButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            shareButton.Name = (string)GetStringResource(63714);
            shareButton.Size = new System.Drawing.Size(60, 53);
            shareButton.Text = (string)GetStringResource(63744);
            shareButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            shareButton.Click += new System.EventHandler(this.shareButton_Click);
            //
            // titleLabel
            //
            titleLabel.AutoSize = false;
            titleLabel.BackColor = GetTitleBackColor();
            titleLabel.BackgroundImage = (System.Drawing.Image)GetResourceImage();
            titleLabel.Font = new System.Drawing.Font((string)GetStringResource(63756), 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            titleLabel.Name = (string)GetStringResource(63764);
            titleLabel.Size = new System.Drawing.Size(181, 53);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // settingsButton
            //
            settingsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            settingsButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63782))));
            settingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            settingsButton.Name = (string)GetStringResource(63816);
            settingsButton.Size = new System.Drawing.Size(60, 53);
            settingsButton.Text = (string)GetStringResource(63838);
            settingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            //
            // exportButton
            //
            exportButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            exportButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63850))));
            exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            exportButton.Name = (string)GetStringResource(63878);
            exportButton.Size = new System.Drawing.Size(60, 53);
            exportButton.Text = (string)GetStringResource(41404);
            exportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            exportButton.Click += new System.EventHandler(this.OpenCrmForm);
            //
            // webButton
            //
            webButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            webButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63894))));
            webButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            webButton.Name = (string)GetStringResource(63934);
            webButton.Size = new System.Drawing.Size(60, 53);
            webButton.Text = (string)GetStringResource(47208);
            webButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            webButton.Click += new System.EventHandler(this.ShowFloatIcon);
            //
            // knowledgeButton
            //
            knowledgeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            knowledgeButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(63962))));
            knowledgeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            knowledgeButton.Name = (string)GetStringResource(64002);
            knowledgeButton.Size = new System.Drawing.Size(72, 53);
            knowledgeButton.Text = (string)GetStringResource(57408);
            knowledgeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            knowledgeButton.Click += new System.EventHandler(this.OpenKnowledgeForm);
            //
            // groupManageButton
            //
            groupManageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            groupManageButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(64030))));
            groupManageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            groupManageButton.Name = (string)GetStringResource(64074);
            groupManageButton.Size = new System.Drawing.Size(48, 53);
            groupManageButton.Text = (string)GetStringResource(53212);
            groupManageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            groupManageButton.Click += new System.EventHandler(this.OpenGroupManageForm);
            //
            // monitorButton
            //
            monitorButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            monitorButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(64106))));
            monitorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            monitorButton.Name = (string)GetStringResource(64142);
            monitorButton.Size = new System.Drawing.Size(60, 53);
            monitorButton.Text = (string)GetStringResource(64166);
            monitorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            monitorButton.Click += new System.EventHandler(this.OpenMonitorForm);
            //
            // statusStrip
            //
            statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabel });
            statusStrip.Location = new System.Drawing.Point(0, 540);
            statusStrip.Name = (string)GetStringResource(64178);
            statusStrip.Size = new System.Drawing.Size(1008, 22);
            statusStrip.TabIndex = 1;
            statusStrip.Text = (string)GetStringResource(35472);
            //
            // statusLabel
            //
            statusLabel.Name = (string)GetStringResource(35500);
            statusLabel.Size = new System.Drawing.Size(32, 17);
            statusLabel.Text = (string)GetStringResource(35524);
            //
            // mainSplitContainer
            //
            mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            mainSplitContainer.IsSplitterFixed = true;
            mainSplitContainer.Location = new System.Drawing.Point(0, 56);
            mainSplitContainer.Name = (string)GetStringResource(64202);
            //
            // mainSplitContainer.Panel1
            //
            mainSplitContainer.Panel1.AutoScroll = true;
            mainSplitContainer.Panel1.Controls.Add(ContactPanel);
            mainSplitContainer.Panel1.Resize += new System.EventHandler(this.mainSplitContainer_Panel1_Resize);
            //
            // mainSplitContainer.Panel2
            //
            mainSplitContainer.Panel2.Controls.Add(listSplitContainer);
            mainSplitContainer.Size = new System.Drawing.Size(1008, 484);
            mainSplitContainer.SplitterDistance = 200;
            mainSplitContainer.TabIndex = 2;
            //
            // ContactPanel
            //
            ContactPanel.Dock = System.Windows.Forms.DockStyle.Top;
            ContactPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            ContactPanel.Location = new System.Drawing.Point(0, 0);
            ContactPanel.Name = (string)GetStringResource(64234);
            ContactPanel.Size = new System.Drawing.Size(200, 274);
            ContactPanel.TabIndex = 0;
            ContactPanel.WrapContents = false;
            //
            // listSplitContainer
            //
            listSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            listSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            listSplitContainer.IsSplitterFixed = true;
            listSplitContainer.Location = new System.Drawing.Point(0, 0);
            listSplitContainer.Name = (string)GetStringResource(64256);
            //
            // listSplitContainer.Panel1
            //
            listSplitContainer.Panel1.Controls.Add(allChatList);
            listSplitContainer.Panel1.Controls.Add(contactList);
            //
            // listSplitContainer.Panel2
            //
            listSplitContainer.Panel2.Controls.Add(chatSplitContainer);
            listSplitContainer.Size = new System.Drawing.Size(804, 484);
            listSplitContainer.SplitterDistance = 200;
            listSplitContainer.TabIndex = 0;
            //
            // allChatList
            //
            allChatList.BackColor = GetListBackColor();
            allChatList.Location = new System.Drawing.Point(-3, 188);
            allChatList.Margin = new System.Windows.Forms.Padding(4);
            allChatList.Name = (string)GetStringResource(64282);
            allChatList.Size = new System.Drawing.Size(200, 251);
            allChatList.TabIndex = 1;
            //
            // contactList
            //
            contactList.BackColor = GetListBackColor();
            contactList.Location = new System.Drawing.Point(0, 0);
            contactList.Margin = new System.Windows.Forms.Padding(4);
            contactList.Name = (string)GetStringResource(64318);
            contactList.Size = new System.Drawing.Size(200, 182);
            contactList.TabIndex = 0;
            //
            // chatSplitContainer
            //
            chatSplitContainer.BackColor = GetPanelBackColor();
            chatSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            chatSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            chatSplitContainer.Location = new System.Drawing.Point(0, 0);
            chatSplitContainer.Name = (string)GetStringResource(64348);
            //
            // chatSplitContainer.Panel2
            //
            chatSplitContainer.Panel2.BackColor = GetPanelBackColor();
            chatSplitContainer.Panel2MinSize = 100;
            chatSplitContainer.Size = new System.Drawing.Size(600, 484);
            chatSplitContainer.SplitterDistance = 223;
            chatSplitContainer.TabIndex = 0;
            //
            // trayIcon
            //
            trayIcon.ContextMenuStrip = trayMenu;
            trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject((string)GetStringResource(64374))));
            trayIcon.Visible = true;
            trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trayIcon_MouseDoubleClick);
            //
            // trayMenu
            //
            trayMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { trayToolMenuItem, menuSeparator, trayMenuItem });
            trayMenu.Name = (string)GetStringResource(64416);
            trayMenu.Size = new System.Drawing.Size(101, 54);
            //
            // trayToolMenuItem
            //
            trayToolMenuItem.Name = (string)GetStringResource(64438);
            trayToolMenuItem.Size = new System.Drawing.Size(100, 22);
            trayToolMenuItem.Text = (string)GetStringResource(63664);
            trayToolMenuItem.Click += new System.EventHandler(this.trayToolMenuItem_Click);
            //
            // menuSeparator
            //
            menuSeparator.Name = (string)GetStringResource(64466);
            menuSeparator.Size = new System.Drawing.Size(97, 6);
            //
            // trayMenuItem
            //
            trayMenuItem.Name = (string)GetStringResource(64506);
            trayMenuItem.Size = new System.Drawing.Size(100, 22);
            trayMenuItem.Text = (string)GetStringResource(63532);
            trayMenuItem.Click += new System.EventHandler(this.trayMenuItem_Click);
            //
            // recoverLoginButton
            //
            recoverLoginButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            recoverLoginButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetStringResource(64530))));
            recoverLoginButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            recoverLoginButton.Name = (string)GetStringResource(64576);
            recoverLoginButton.Size = new System.Drawing.Size(72, 53);
            recoverLoginButton.Text = (string)GetStringResource(64610);
            recoverLoginButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            recoverLoginButton.Click += new System.EventHandler(this.OpenRecoverLoginForm);
            //
            // frmMain
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1008, 562);
            Controls.Add(mainSplitContainer);
            Controls.Add(statusStrip);
            Controls.Add(mainToolStrip);
            Icon = ((System.Drawing.Icon)(resources.GetObject((string)GetStringResource(61554))));
            Name = (string)GetStringResource(62426);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = (string)GetStringResource(62426);
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            Load += new System.EventHandler(this.frmMain_Load);
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            mainSplitContainer.Panel1.ResumeLayout(false);
            mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainSplitContainer)).EndInit();
            mainSplitContainer.ResumeLayout(false);
            listSplitContainer.Panel1.ResumeLayout(false);
            listSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(listSplitContainer)).EndInit();
            listSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chatSplitContainer)).EndInit();
            chatSplitContainer.ResumeLayout(false);
            trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
