namespace WeChat.Forms
{
    partial class frmAddAutoReply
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
            this.lblReply = new System.Windows.Forms.Label();
            this.txtReply = new System.Windows.Forms.TextBox();
            this.lblTimeSpan = new System.Windows.Forms.Label();
            this.numTimeSpan = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReply
            // 
            this.lblReply.AutoSize = true;
            this.lblReply.Location = new System.Drawing.Point(12, 12);
            this.lblReply.Name = "lblReply";
            this.lblReply.Text = "回复内容：";
            // 
            // txtReply
            // 
            this.txtReply.Location = new System.Drawing.Point(12, 32);
            this.txtReply.MaxLength = 128;
            this.txtReply.Multiline = true;
            this.txtReply.Name = "txtReply";
            this.txtReply.Size = new System.Drawing.Size(360, 80);
            this.txtReply.TabIndex = 0;
            // 
            // lblTimeSpan
            // 
            this.lblTimeSpan.AutoSize = true;
            this.lblTimeSpan.Location = new System.Drawing.Point(12, 124);
            this.lblTimeSpan.Name = "lblTimeSpan";
            this.lblTimeSpan.Text = "间隔时间(单位秒)：";
            // 
            // numTimeSpan
            // 
            this.numTimeSpan.Location = new System.Drawing.Point(140, 120);
            this.numTimeSpan.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numTimeSpan.Name = "numTimeSpan";
            this.numTimeSpan.Size = new System.Drawing.Size(80, 25);
            this.numTimeSpan.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(192, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(287, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmAddAutoReply
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 200);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numTimeSpan);
            this.Controls.Add(this.lblTimeSpan);
            this.Controls.Add(this.txtReply);
            this.Controls.Add(this.lblReply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAutoReply";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加自动回复";
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblReply;
        internal System.Windows.Forms.TextBox txtReply;
        private System.Windows.Forms.Label lblTimeSpan;
        internal System.Windows.Forms.NumericUpDown numTimeSpan;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
