using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 群发消息内容: shows the receivers and the up to five messages of one GroupMsgItem.
    /// </summary>
    public class GroupMsg : UserControl
    {
        private TextBox contentBox;

        private GroupMsgItem item;

        public GroupMsg()
        {
            contentBox = new TextBox();
            contentBox.Multiline = true;
            contentBox.ReadOnly = true;
            contentBox.ScrollBars = ScrollBars.Vertical;
            contentBox.Dock = DockStyle.Fill;
            Controls.Add(contentBox);
        }

        public GroupMsgItem Item
        {
            get { return item; }
            set { SetContent(value); }
        }

        public void SetContent(GroupMsgItem value)
        {
            item = value;
            if (value == null)
            {
                contentBox.Text = string.Empty;
                return;
            }
            string[] lines = new string[] { value.wxname, value.receiver, value.msg, value.msg1, value.msg2, value.msg3, value.msg4 };
            contentBox.Text = string.Join("\r\n", System.Array.FindAll(lines, s => !string.IsNullOrEmpty(s)));
        }
    }
}
