namespace WeChat.Forms
{
    partial class frmFloatPlan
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
            this.txtPlanName = new System.Windows.Forms.TextBox();
            this.txtWXNum = new System.Windows.Forms.TextBox();
            this.txtQRCode = new System.Windows.Forms.TextBox();
            this.txtQQNum = new System.Windows.Forms.TextBox();
            this.txtTelNum = new System.Windows.Forms.TextBox();
            this.txtAreas = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPlanName
            // 
            this.txtPlanName.Location = new System.Drawing.Point(20, 20);
            this.txtPlanName.Name = "txtPlanName";
            this.txtPlanName.Size = new System.Drawing.Size(250, 21);
            this.txtPlanName.TabIndex = 0;
            // 
            // txtWXNum
            // 
            this.txtWXNum.Location = new System.Drawing.Point(20, 50);
            this.txtWXNum.Name = "txtWXNum";
            this.txtWXNum.Size = new System.Drawing.Size(250, 21);
            this.txtWXNum.TabIndex = 1;
            // 
            // txtQRCode
            // 
            this.txtQRCode.Location = new System.Drawing.Point(20, 80);
            this.txtQRCode.Name = "txtQRCode";
            this.txtQRCode.Size = new System.Drawing.Size(250, 21);
            this.txtQRCode.TabIndex = 2;
            // 
            // txtQQNum
            // 
            this.txtQQNum.Location = new System.Drawing.Point(20, 110);
            this.txtQQNum.Name = "txtQQNum";
            this.txtQQNum.Size = new System.Drawing.Size(250, 21);
            this.txtQQNum.TabIndex = 3;
            // 
            // txtTelNum
            // 
            this.txtTelNum.Location = new System.Drawing.Point(20, 140);
            this.txtTelNum.Name = "txtTelNum";
            this.txtTelNum.Size = new System.Drawing.Size(250, 21);
            this.txtTelNum.TabIndex = 4;
            // 
            // txtAreas
            // 
            this.txtAreas.Location = new System.Drawing.Point(20, 170);
            this.txtAreas.Name = "txtAreas";
            this.txtAreas.Size = new System.Drawing.Size(250, 21);
            this.txtAreas.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(90, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(190, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // frmFloatPlan
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 245);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAreas);
            this.Controls.Add(this.txtTelNum);
            this.Controls.Add(this.txtQQNum);
            this.Controls.Add(this.txtQRCode);
            this.Controls.Add(this.txtWXNum);
            this.Controls.Add(this.txtPlanName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFloatPlan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtPlanName;
        private System.Windows.Forms.TextBox txtWXNum;
        private System.Windows.Forms.TextBox txtQRCode;
        private System.Windows.Forms.TextBox txtQQNum;
        private System.Windows.Forms.TextBox txtTelNum;
        private System.Windows.Forms.TextBox txtAreas;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
