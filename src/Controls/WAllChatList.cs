using System;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 全部会话列表: the recent chats of every signed-in account, newest on top.
    /// </summary>
    public class WAllChatList : UserControl
    {
        private ListBox chatListBox;

        /// <summary>
        /// 开始聊天
        /// </summary>
        public event BeginChatEventHandler BeginChat;

        public WAllChatList()
        {
            this.chatListBox = new ListBox();
            this.chatListBox.BorderStyle = BorderStyle.None;
            this.chatListBox.Dock = DockStyle.Fill;
            this.chatListBox.IntegralHeight = false;
            this.chatListBox.ItemHeight = 24;
            this.chatListBox.FormattingEnabled = true;
            this.chatListBox.Format += new ListControlConvertEventHandler(this.OnChatListFormat);
            this.chatListBox.MouseClick += new MouseEventHandler(this.OnChatListMouseClick);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chatListBox);
        }

        /// <summary>
        /// 清空会话
        /// </summary>
        public void ClearItems()
        {
            this.chatListBox.Items.Clear();
        }

        /// <summary>
        /// 将联系人移到最上面
        /// </summary>
        public void CheckTop(WXUser user)
        {
            int index = this.chatListBox.Items.IndexOf(user);
            if (index == 0)
                return;
            bool selected = index > 0 && this.chatListBox.SelectedIndex == index;
            if (index > 0)
                this.chatListBox.Items.RemoveAt(index);
            this.chatListBox.Items.Insert(0, user);
            if (selected)
                this.chatListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 消息处理完毕, 刷新联系人
        /// </summary>
        public void OnMsgDealFinished(WXUser user)
        {
            int index = this.chatListBox.Items.IndexOf(user);
            if (index < 0)
                return;
            // Setting the item again makes the list format its text anew.
            this.chatListBox.Items[index] = user;
        }

        private void OnChatListFormat(object sender, ListControlConvertEventArgs e)
        {
            WXUser user = e.ListItem as WXUser;
            if (user == null)
                return;
            e.Value = string.IsNullOrEmpty(user.RemarkName) ? user.NickName : user.RemarkName;
        }

        private void OnChatListMouseClick(object sender, MouseEventArgs e)
        {
            int index = this.chatListBox.IndexFromPoint(e.Location);
            if (index == ListBox.NoMatches)
                return;
            WXUser friend = this.chatListBox.Items[index] as WXUser;
            // The list holds only the friends; the account they belong to is the one whose uin is
            // friend.Owner, so no account is passed here.
            if (friend != null && BeginChat != null)
                BeginChat(null, friend);
        }
    }
}
