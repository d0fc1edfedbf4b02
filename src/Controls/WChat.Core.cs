using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 聊天窗口: the chat pane between the signed-in account (MeUser) and one friend.
    /// </summary>
    public partial class WChat : UserControl
    {
        private WXUser loginUser;
        private WXUser chatUser;
        private Panel chatPane;

        /// <summary>
        /// 消息处理完毕
        /// </summary>
        public event MsgDealFinishedEventHandler MsgDealFinished;

        /// <summary>
        /// 查看历史消息
        /// </summary>
        public event ViewHistoryMsgEventHandler ViewHistoryMsg;

        /// <summary>
        /// 消息发送之后
        /// </summary>
        public event MsgSentAfterEventHandler MsgSentAfter;

        public WChat()
        {
            // The chat-pane issue replaces this pane with WChat.5.cs's InitializeComponent and the
            // browser.
            this.chatPane = new Panel();
            this.chatPane.Dock = DockStyle.Fill;
            this.chatPane.BackColor = Color.White;
            this.Controls.Add(this.chatPane);
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser MeUser
        {
            get { return loginUser; }
            set { loginUser = value; }
        }

        /// <summary>
        /// 聊天好友
        /// </summary>
        public WXUser FriendUser
        {
            get { return chatUser; }
            set { chatUser = value; }
        }

        /// <summary>
        /// 历史消息是否打开
        /// </summary>
        public bool OpenHistoryMsg { get; set; }

        // The four sends below need WXMsg and WXUser.SendMsg; the chat-pane issue fills them.

        /// <summary>
        /// 发送文本
        /// </summary>
        public void SendTextToUser(string text)
        {
        }

        /// <summary>
        /// 编辑后发送文本
        /// </summary>
        public void EditSendText(string text)
        {
        }

        /// <summary>
        /// 发送图片
        /// </summary>
        public void SendImageToUser(string path)
        {
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        public void SendFileToUser(string path)
        {
        }

        // WChat.4.cs holds the full ScreenCapture and OnScreenShotSuccess: remove these two when it
        // joins.

        /// <summary>
        /// 截图
        /// </summary>
        public void ScreenCapture()
        {
        }

        /// <summary>
        /// 截图完成
        /// </summary>
        public void OnScreenShotSuccess(string name)
        {
        }
    }
}
