using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 版权信息: the product name and version.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblProduct.Text = Config.ProductName + " " + Application.ProductVersion;
        }
    }
}
