using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Controls.Group;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 群工具: hosts the group tools (add group members as friends, create groups).
    /// </summary>
    public partial class frmGroupTools : Form
    {
        private ComboBox accountComboBox;

        private TabControl toolTabs;

        private GroupSetup groupSetup;

        private GroupAddFriend groupAddFriend;

        public frmGroupTools()
        {
            accountComboBox = new ComboBox();
            toolTabs = new TabControl();
            groupSetup = new GroupSetup();
            groupAddFriend = new GroupAddFriend();
            SuspendLayout();
            accountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            accountComboBox.Dock = DockStyle.Top;
            accountComboBox.SelectedIndexChanged += new EventHandler(OnAccountChanged);
            TabPage setupPage = new TabPage();
            groupSetup.Dock = DockStyle.Fill;
            setupPage.Controls.Add(groupSetup);
            toolTabs.TabPages.Add(setupPage);
            TabPage addFriendPage = new TabPage();
            groupAddFriend.Dock = DockStyle.Fill;
            addFriendPage.Controls.Add(groupAddFriend);
            toolTabs.TabPages.Add(addFriendPage);
            toolTabs.Dock = DockStyle.Fill;
            Controls.Add(toolTabs);
            Controls.Add(accountComboBox);
            ClientSize = new System.Drawing.Size(900, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(OnToolsLoad);
            ResumeLayout(false);
        }

        private void OnToolsLoad(object sender, EventArgs e)
        {
            List<KeyValuePair<string, string>> accounts = new List<KeyValuePair<string, string>>();
            foreach (WXOwnerItem owner in GlobalContext.GetAllOnlineWXOwnerItem())
            {
                accounts.Add(new KeyValuePair<string, string>(owner.owneruin, owner.wxowner));
            }
            accountComboBox.DisplayMember = "Value";
            accountComboBox.ValueMember = "Key";
            accountComboBox.DataSource = accounts;
        }

        /// <summary>
        /// 选择微信号: 各工具改用该号的会话
        /// </summary>
        private void OnAccountChanged(object sender, EventArgs e)
        {
            groupSetup.ChatContext = accountComboBox.SelectedValue == null ? null : GlobalContext.GetChatContext(accountComboBox.SelectedValue.ToString());
            groupAddFriend.ChatContext = groupSetup.ChatContext;
        }
    }
}
