using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 快捷回复编辑: 标题, 内容, 内容类型
    /// </summary>
    public partial class frmReplayEdit : Form
    {
        public string replytitle = string.Empty;
        public string replycontent = string.Empty;
        public string replyconenttype = "1";

        public frmReplayEdit()
        {
            InitializeComponent();
        }

        private void frmReplayEdit_Load(object sender, EventArgs e)
        {
            txtTitle.Text = replytitle;
            txtContent.Text = replycontent;
            txtType.Text = replyconenttype;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()) || string.IsNullOrEmpty(txtContent.Text.Trim()))
            {
                return;
            }
            replytitle = txtTitle.Text.Trim();
            replycontent = txtContent.Text;
            replyconenttype = txtType.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
