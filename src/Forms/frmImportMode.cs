using System;
using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 导入模式: how an import treats entries already stored (ignore skips them, importall adds
    /// them again) and, for quick replies, which kind the file is imported as (0 system, 1 own).
    /// OnlyImportSystem hides the kind: the file goes in as system entries.
    /// </summary>
    public partial class frmImportMode : Form
    {
        public ImportMode mode = ImportMode.importall;
        public int kind;

        public frmImportMode()
        {
            InitializeComponent();
        }

        public void OnlyImportSystem()
        {
            this.kind = 0;
            this.grpKind.Visible = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.mode = this.radIgnore.Checked ? ImportMode.ignore : ImportMode.importall;
            if (this.grpKind.Visible)
            {
                this.kind = this.radOwn.Checked ? 1 : 0;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
