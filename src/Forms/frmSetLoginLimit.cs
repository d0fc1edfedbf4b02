using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 登录限制: the login limits of an operator account: the position limit, the IP list and the MAC list.
    /// </summary>
    public partial class frmSetLoginLimit : Form
    {
        public frmSetLoginLimit()
        {
            InitializeComponent();
        }

        public int positiolimit
        {
            get { return (int)numPositionLimit.Value; }
            set { numPositionLimit.Value = value; }
        }

        public string iplist
        {
            get { return txtIpList.Text.Trim(); }
            set { txtIpList.Text = value; }
        }

        public string maclist
        {
            get { return txtMacList.Text.Trim(); }
            set { txtMacList.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
