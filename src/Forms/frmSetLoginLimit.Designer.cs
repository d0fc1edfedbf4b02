namespace WeChat.Forms
{
    partial class frmSetLoginLimit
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
            this.lblPositionLimit = new System.Windows.Forms.Label();
            this.numPositionLimit = new System.Windows.Forms.NumericUpDown();
            this.lblIpList = new System.Windows.Forms.Label();
            this.txtIpList = new System.Windows.Forms.TextBox();
            this.lblMacList = new System.Windows.Forms.Label();
            this.txtMacList = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPositionLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPositionLimit
            // 
            this.lblPositionLimit.AutoSize = true;
            this.lblPositionLimit.Location = new System.Drawing.Point(12, 16);
            this.lblPositionLimit.Name = "lblPositionLimit";
            this.lblPositionLimit.Text = "位置限制：";
            // 
            // numPositionLimit
            // 
            this.numPositionLimit.Location = new System.Drawing.Point(100, 12);
            this.numPositionLimit.Name = "numPositionLimit";
            this.numPositionLimit.Size = new System.Drawing.Size(220, 25);
            this.numPositionLimit.TabIndex = 0;
            this.numPositionLimit.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            // 
            // lblIpList
            // 
            this.lblIpList.AutoSize = true;
            this.lblIpList.Location = new System.Drawing.Point(12, 51);
            this.lblIpList.Name = "lblIpList";
            this.lblIpList.Text = "IP 列表：";
            // 
            // txtIpList
            // 
            this.txtIpList.Location = new System.Drawing.Point(100, 47);
            this.txtIpList.Name = "txtIpList";
            this.txtIpList.Size = new System.Drawing.Size(220, 60);
            this.txtIpList.TabIndex = 1;
            this.txtIpList.Multiline = true;
            // 
            // lblMacList
            // 
            this.lblMacList.AutoSize = true;
            this.lblMacList.Location = new System.Drawing.Point(12, 121);
            this.lblMacList.Name = "lblMacList";
            this.lblMacList.Text = "MAC 列表：";
            // 
            // txtMacList
            // 
            this.txtMacList.Location = new System.Drawing.Point(100, 117);
            this.txtMacList.Name = "txtMacList";
            this.txtMacList.Size = new System.Drawing.Size(220, 60);
            this.txtMacList.TabIndex = 2;
            this.txtMacList.Multiline = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 193);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSetLoginLimit
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 233);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPositionLimit);
            this.Controls.Add(this.numPositionLimit);
            this.Controls.Add(this.lblIpList);
            this.Controls.Add(this.txtIpList);
            this.Controls.Add(this.lblMacList);
            this.Controls.Add(this.txtMacList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetLoginLimit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登录限制";
            ((System.ComponentModel.ISupportInitialize)(this.numPositionLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPositionLimit;
        private System.Windows.Forms.NumericUpDown numPositionLimit;
        private System.Windows.Forms.Label lblIpList;
        private System.Windows.Forms.TextBox txtIpList;
        private System.Windows.Forms.Label lblMacList;
        private System.Windows.Forms.TextBox txtMacList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
