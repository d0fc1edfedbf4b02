namespace WeChat.Forms
{
    partial class frmImportMode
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
            this.radImportAll = new System.Windows.Forms.RadioButton();
            this.radIgnore = new System.Windows.Forms.RadioButton();
            this.grpKind = new System.Windows.Forms.GroupBox();
            this.radSystem = new System.Windows.Forms.RadioButton();
            this.radOwn = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // radImportAll
            // 
            this.radImportAll.Checked = true;
            this.radImportAll.Location = new System.Drawing.Point(12, 12);
            this.radImportAll.Name = "radImportAll";
            this.radImportAll.Size = new System.Drawing.Size(260, 20);
            this.radImportAll.TabIndex = 0;
            this.radImportAll.TabStop = true;
            this.radImportAll.Text = "全部导入";
            // 
            // radIgnore
            // 
            this.radIgnore.Location = new System.Drawing.Point(12, 36);
            this.radIgnore.Name = "radIgnore";
            this.radIgnore.Size = new System.Drawing.Size(260, 20);
            this.radIgnore.TabIndex = 1;
            this.radIgnore.Text = "忽略已有";
            // 
            // grpKind
            // 
            this.grpKind.Controls.Add(this.radSystem);
            this.grpKind.Controls.Add(this.radOwn);
            this.grpKind.Location = new System.Drawing.Point(12, 62);
            this.grpKind.Name = "grpKind";
            this.grpKind.Size = new System.Drawing.Size(260, 48);
            this.grpKind.TabIndex = 2;
            this.grpKind.TabStop = false;
            // 
            // radSystem
            // 
            this.radSystem.Checked = true;
            this.radSystem.Location = new System.Drawing.Point(8, 18);
            this.radSystem.Name = "radSystem";
            this.radSystem.Size = new System.Drawing.Size(110, 20);
            this.radSystem.TabIndex = 0;
            this.radSystem.TabStop = true;
            this.radSystem.Text = "系统";
            // 
            // radOwn
            // 
            this.radOwn.Location = new System.Drawing.Point(130, 18);
            this.radOwn.Name = "radOwn";
            this.radOwn.Size = new System.Drawing.Size(110, 20);
            this.radOwn.TabIndex = 1;
            this.radOwn.Text = "个人";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(116, 118);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // frmImportMode
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 153);
            this.Controls.Add(this.radImportAll);
            this.Controls.Add(this.radIgnore);
            this.Controls.Add(this.grpKind);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportMode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入模式";
            this.grpKind.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radImportAll;
        private System.Windows.Forms.RadioButton radIgnore;
        private System.Windows.Forms.GroupBox grpKind;
        private System.Windows.Forms.RadioButton radSystem;
        private System.Windows.Forms.RadioButton radOwn;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
