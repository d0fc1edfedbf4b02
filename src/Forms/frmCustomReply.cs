using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 自定义回复: edits the custom reply text.
    /// </summary>
    public partial class frmCustomReply : Form
    {
        public frmCustomReply()
        {
            InitializeComponent();
        }

        public string CustomReplyContent
        {
            get { return txtContent.Text; }
            set { txtContent.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
