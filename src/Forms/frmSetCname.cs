using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置备注名: asks for an account's alias.
    /// </summary>
    public partial class frmSetCname : Form
    {
        public frmSetCname()
        {
            InitializeComponent();
        }

        public string CName
        {
            get { return txtCName.Text.Trim(); }
            set { txtCName.Text = value; }
        }
    }
}
