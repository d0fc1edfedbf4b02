namespace WeChat.Forms
{
    partial class frmClientCategory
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
            this.categoryListView = new System.Windows.Forms.ListView();
            this.titleColumn = new System.Windows.Forms.ColumnHeader();
            this.remarkColumn = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // categoryListView
            // 
            this.categoryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.titleColumn, this.remarkColumn });
            this.categoryListView.FullRowSelect = true;
            this.categoryListView.Location = new System.Drawing.Point(12, 12);
            this.categoryListView.Name = "categoryListView";
            this.categoryListView.Size = new System.Drawing.Size(356, 244);
            this.categoryListView.TabIndex = 0;
            this.categoryListView.View = System.Windows.Forms.View.Details;
            // 
            // titleColumn
            // 
            this.titleColumn.Text = "分类";
            this.titleColumn.Width = 140;
            // 
            // remarkColumn
            // 
            this.remarkColumn.Text = "备注";
            this.remarkColumn.Width = 200;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(288, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            // 
            // frmClientCategory
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(380, 304);
            this.Controls.Add(this.categoryListView);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户分类";
            this.Load += new System.EventHandler(this.frmClientCategory_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView categoryListView;
        private System.Windows.Forms.ColumnHeader titleColumn;
        private System.Windows.Forms.ColumnHeader remarkColumn;
        private System.Windows.Forms.Button btnOK;
    }
}
