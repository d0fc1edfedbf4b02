using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core; its first-commit pieces complete it.
    /// </summary>
    public partial class frmMsgManager : Form
    {
        public frmMsgManager()
        {
        }

        public void UpdateProgress(int percent, string text)
        {
        }
    }
}
