using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 添加群发消息: 消息内容与类型 (1 文本)
    /// </summary>
    public partial class frmAddGroupMsg : Form
    {
        public string mUserName = string.Empty;

        public int mType = 1;

        public frmAddGroupMsg()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            mUserName = msgTextBox.Text;
            mType = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
