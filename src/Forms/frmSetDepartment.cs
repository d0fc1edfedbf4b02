using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置部门: the department of an operator account.
    /// </summary>
    public partial class frmSetDepartment : Form
    {
        public frmSetDepartment()
        {
            InitializeComponent();
        }

        public int SelectDepartmentID
        {
            get { return (int)numDepartmentID.Value; }
        }

        public string SelectDepartmentName
        {
            get { return txtDepartmentName.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
