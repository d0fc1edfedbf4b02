namespace WeChat.Forms
{
    partial class frmViewInfo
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
            this.lvInfo = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvInfo
            // 
            this.lvInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colValue });
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvInfo.Location = new System.Drawing.Point(12, 12);
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.Size = new System.Drawing.Size(300, 200);
            this.lvInfo.TabIndex = 0;
            this.lvInfo.View = System.Windows.Forms.View.Details;
            this.colName.Width = 80;
            this.colValue.Width = 200;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(232, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            // 
            // frmViewInfo
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 260);
            this.Controls.Add(this.lvInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看资料";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvInfo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Button btnClose;
    }
}
