using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 选择好友: the account's contacts with check boxes; OK hands the checked ones on.
    /// </summary>
    public partial class frmFriendsSelect : Form
    {
        /// <summary>
        /// 当前账号的uin
        /// </summary>
        public string Uin;

        /// <summary>
        /// 选中的好友
        /// </summary>
        public List<WXUser> SelectedFriends = new List<WXUser>();

        public frmFriendsSelect()
        {
            InitializeComponent();
        }

        private void frmFriendsSelect_Load(object sender, EventArgs e)
        {
            LoadFriends(string.Empty);
        }

        private void LoadFriends(string key)
        {
            lstFriends.Items.Clear();
            ChatContext context = GlobalContext.GetChatContext(Uin);
            if (context == null)
                return;
            lock (context.Contact_All)
            foreach (object item in context.Contact_All)
            {
                WXUser user = item as WXUser;
                if (user == null)
                    continue;
                if (key.Length > 0 && user.ShowName.IndexOf(key, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                lstFriends.Items.Add(user, SelectedFriends.Contains(user));
            }
        }

        private void lstFriends_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            WXUser user = (WXUser)lstFriends.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                if (!SelectedFriends.Contains(user))
                    SelectedFriends.Add(user);
            }
            else
            {
                SelectedFriends.Remove(user);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            LoadFriends(txtSearch.Text.Trim());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SelectedFriends.Clear();
            DialogResult = DialogResult.Cancel;
        }
    }
}
