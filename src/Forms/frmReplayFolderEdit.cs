using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 快捷回复分组编辑: 名称, 位置 (0 选中分组下, 1 顶层, 2 只改名称)
    /// </summary>
    public partial class frmReplayFolderEdit : Form
    {
        public string name = string.Empty;
        public int type;

        public frmReplayFolderEdit()
        {
            InitializeComponent();
        }

        private void frmReplayFolderEdit_Load(object sender, EventArgs e)
        {
            txtName.Text = name;
            radChild.Visible = radRoot.Visible = type != 2;
            radChild.Checked = type == 0;
            radRoot.Checked = type == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                return;
            }
            name = txtName.Text.Trim();
            if (type != 2)
            {
                type = radChild.Checked ? 0 : 1;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
