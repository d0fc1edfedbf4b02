namespace WeChat.Forms
{
    partial class frmRecoverLogin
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

        private void InitializeComponent()
        {
            this.accountList = new System.Windows.Forms.CheckedListBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // accountList
            // 
            this.accountList.CheckOnClick = true;
            this.accountList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountList.FormattingEnabled = true;
            this.accountList.IntegralHeight = false;
            this.accountList.Name = "accountList";
            this.accountList.TabIndex = 0;
            this.accountList.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.OnAccountListFormat);
            // 
            // btnLogin
            // 
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(284, 30);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.OnLoginClick);
            // 
            // frmRecoverLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.accountList);
            this.Controls.Add(this.btnLogin);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = global::StringResources.StringTable.GetString(61810);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "恢复登录";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox accountList;
        private System.Windows.Forms.Button btnLogin;
    }
}
