using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 恢复登录
    /// </summary>
    public partial class frmRecoverLogin : Form
    {
        public frmRecoverLogin()
        {
        }

        /// <summary>
        /// Closes the window without asking, when the operator session ends.
        /// </summary>
        public void ForceClose()
        {
            Close();
        }
    }
}
