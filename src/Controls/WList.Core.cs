using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 联系人列表: the recent chats (directory) of the selected account.
    /// </summary>
    public partial class WList : UserControl
    {
        /// <summary>
        /// 最近聊天
        /// </summary>
        private ListBox directory;

        private BeginChatEventHandler beginChatHandler;

        /// <summary>
        /// 开始聊天
        /// </summary>
        public event BeginChatEventHandler BeginChat
        {
            add { beginChatHandler += value; }
            remove { beginChatHandler -= value; }
        }

        public WList()
        {
            // WList.2.cs's InitializeComponent brings the header, tabs and search box; the
            // directory then goes into its contentPanel.
            this.directory = new ListBox();
            this.directory.BorderStyle = BorderStyle.None;
            this.directory.Dock = DockStyle.Fill;
            this.directory.IntegralHeight = false;
            this.directory.ItemHeight = 24;
            this.directory.FormattingEnabled = true;
            this.directory.Format += new ListControlConvertEventHandler(this.OnDirectoryFormat);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.directory);
        }

        /// <summary>
        /// 将联系人移到最上面
        /// </summary>
        public void CheckTop(WXUser user)
        {
            int index = this.directory.Items.IndexOf(user);
            if (index == 0)
                return;
            bool selected = index > 0 && this.directory.SelectedIndex == index;
            if (index > 0)
                this.directory.Items.RemoveAt(index);
            this.directory.Items.Insert(0, user);
            if (selected)
                this.directory.SelectedIndex = 0;
        }

        private void OnDirectoryFormat(object sender, ListControlConvertEventArgs e)
        {
            WXUser user = e.ListItem as WXUser;
            if (user == null)
                return;
            e.Value = string.IsNullOrEmpty(user.RemarkName) ? user.NickName : user.RemarkName;
        }
    }
}
