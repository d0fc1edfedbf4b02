using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core; its first-commit pieces complete it.
    /// </summary>
    public partial class frmReport : Form
    {
        public frmReport()
        {
        }

        public void UpdateProgress(int percent, string text)
        {
        }
    }
}
