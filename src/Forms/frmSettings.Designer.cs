namespace WeChat.Forms
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabAccountEdit = new System.Windows.Forms.TabPage();
            this.accountEdit = new WeChat.Controls.Settings.AccountEdit();
            this.tabAutoReply = new System.Windows.Forms.TabPage();
            this.autoReply = new WeChat.Controls.Settings.AutoReply();
            this.tabWeiXinAccount = new System.Windows.Forms.TabPage();
            this.weiXinAccount = new WeChat.Controls.Settings.WeiXinAccount();
            this.tabSettings.SuspendLayout();
            this.tabAccountEdit.SuspendLayout();
            this.tabAutoReply.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabAccountEdit);
            this.tabSettings.Controls.Add(this.tabAutoReply);
            this.tabSettings.Controls.Add(this.tabWeiXinAccount);
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.Location = new System.Drawing.Point(0, 0);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(700, 720);
            this.tabSettings.TabIndex = 0;
            // 
            // tabAccountEdit
            // 
            this.tabAccountEdit.Controls.Add(this.accountEdit);
            this.tabAccountEdit.Location = new System.Drawing.Point(4, 24);
            this.tabAccountEdit.Name = "tabAccountEdit";
            this.tabAccountEdit.Size = new System.Drawing.Size(692, 692);
            this.tabAccountEdit.TabIndex = 0;
            this.tabAccountEdit.Text = "操作员账号";
            this.tabAccountEdit.UseVisualStyleBackColor = true;
            // 
            // accountEdit
            // 
            this.accountEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountEdit.Name = "accountEdit";
            this.accountEdit.TabIndex = 0;
            // 
            // tabAutoReply
            // 
            this.tabAutoReply.Controls.Add(this.autoReply);
            this.tabAutoReply.Location = new System.Drawing.Point(4, 24);
            this.tabAutoReply.Name = "tabAutoReply";
            this.tabAutoReply.Size = new System.Drawing.Size(692, 692);
            this.tabAutoReply.TabIndex = 1;
            this.tabAutoReply.Text = "自动回复";
            this.tabAutoReply.UseVisualStyleBackColor = true;
            // 
            // autoReply
            // 
            this.autoReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoReply.Name = "autoReply";
            this.autoReply.TabIndex = 0;
            // 
            // tabWeiXinAccount
            // 
            this.tabWeiXinAccount.Controls.Add(this.weiXinAccount);
            this.tabWeiXinAccount.Location = new System.Drawing.Point(4, 24);
            this.tabWeiXinAccount.Name = "tabWeiXinAccount";
            this.tabWeiXinAccount.Size = new System.Drawing.Size(692, 692);
            this.tabWeiXinAccount.TabIndex = 2;
            this.tabWeiXinAccount.Text = "微信账号";
            this.tabWeiXinAccount.UseVisualStyleBackColor = true;
            // 
            // weiXinAccount
            // 
            this.weiXinAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weiXinAccount.Name = "weiXinAccount";
            this.weiXinAccount.TabIndex = 0;
            // 
            // frmSettings
            // 
            this.ClientSize = new System.Drawing.Size(700, 720);
            this.Controls.Add(this.tabSettings);
            this.Name = global::StringResources.StringTable.GetString(62740);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.tabSettings.ResumeLayout(false);
            this.tabAccountEdit.ResumeLayout(false);
            this.tabAutoReply.ResumeLayout(false);
            this.tabWeiXinAccount.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabAccountEdit;
        internal WeChat.Controls.Settings.AccountEdit accountEdit;
        private System.Windows.Forms.TabPage tabAutoReply;
        internal WeChat.Controls.Settings.AutoReply autoReply;
        private System.Windows.Forms.TabPage tabWeiXinAccount;
        internal WeChat.Controls.Settings.WeiXinAccount weiXinAccount;
    }
}
