using System;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置分组: picks or types a contact's group; OK sets it on the contact.
    /// </summary>
    public partial class frmEditCategory : Form
    {
        private WXUser selUser;

        public frmEditCategory()
        {
            InitializeComponent();
            cboCategory.Items.AddRange(Config.GetCategoryList().ToArray());
        }

        /// <summary>
        /// 要设置分组的联系人
        /// </summary>
        public WXUser SelUser
        {
            get { return selUser; }
            set
            {
                selUser = value;
                cboCategory.Text = value == null ? string.Empty : value.Category;
            }
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            selUser.Category = cboCategory.Text.Trim();
            selUser.DataToBase(1, selUser.Owner, selUser.SyncUser);
        }
    }
}
