using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core; its first-commit pieces complete it.
    /// </summary>
    public partial class frmMonitor : Form
    {
        public frmMonitor()
        {
        }
    }
}
