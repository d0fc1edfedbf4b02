using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置: the settings window, one page each for the operator accounts, the auto reply and the
    /// chat accounts.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }
    }
}
