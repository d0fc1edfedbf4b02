using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 添加自动回复: one reply rule, its text and its time span in seconds.
    /// </summary>
    public partial class frmAddAutoReply : Form
    {
        public string ReplyTxt;

        public int TimeSpan;

        public frmAddAutoReply()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtReply.Text.Trim() == string.Empty)
            {
                txtReply.Focus();
                return;
            }
            ReplyTxt = txtReply.Text.Trim();
            TimeSpan = (int)numTimeSpan.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
