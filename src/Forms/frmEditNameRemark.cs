using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 修改备注和名字: asks for a contact's remark name and remark.
    /// </summary>
    public partial class frmEditNameRemark : Form
    {
        public frmEditNameRemark()
        {
            InitializeComponent();
        }

        public string RemarkName
        {
            get { return txtRemarkName.Text.Trim(); }
            set { txtRemarkName.Text = value; }
        }

        public string Remark
        {
            get { return txtRemark.Text.Trim(); }
            set { txtRemark.Text = value; }
        }
    }
}
