using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置: the settings window; its pages come with the settings issue.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
        }
    }
}
