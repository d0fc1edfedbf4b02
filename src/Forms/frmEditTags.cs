using System;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置标签: edits a contact's tags; OK sets them on the contact.
    /// </summary>
    public partial class frmEditTags : Form
    {
        private WXUser selUser;

        public frmEditTags()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要设置标签的联系人
        /// </summary>
        public WXUser SelUser
        {
            get { return selUser; }
            set
            {
                selUser = value;
                txtTags.Text = value == null ? string.Empty : value.Tags;
            }
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            selUser.Tags = txtTags.Text.Trim();
        }
    }
}
