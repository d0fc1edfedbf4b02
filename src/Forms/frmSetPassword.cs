using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 修改密码: the new password of an operator account.
    /// </summary>
    public partial class frmSetPassword : Form
    {
        public frmSetPassword()
        {
            InitializeComponent();
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == string.Empty || txtPassword.Text != txtConfirm.Text)
            {
                txtConfirm.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
