using System.ComponentModel;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 右侧标签页: quick replies for the chat between MeUser and FriendUser.
    /// </summary>
    public partial class WTabs : UserControl
    {
        private WXUser localUser;
        private WXUser remoteUser;
        private FastReplayEventHandler replayHandler;
        private string pendingReply;
        private TreeView folderTree;
        private BackgroundWorker requestWorker;

        /// <summary>
        /// 快捷回复
        /// </summary>
        public event FastReplayEventHandler FastReplay
        {
            add { replayHandler += value; }
            remove { replayHandler -= value; }
        }

        public WTabs()
        {
            // WTabs.5.2.cs's InitializeComponent replaces this layout and wires requestWorker's
            // DoWork and RunWorkerCompleted when the tabs issue brings it in.
            this.folderTree = new TreeView();
            this.folderTree.BorderStyle = BorderStyle.None;
            this.folderTree.Dock = DockStyle.Fill;
            this.requestWorker = new BackgroundWorker();
            this.requestWorker.WorkerSupportsCancellation = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.folderTree);
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser MeUser
        {
            get { return localUser; }
            set { localUser = value; }
        }

        /// <summary>
        /// 聊天好友
        /// </summary>
        public WXUser FriendUser
        {
            get { return remoteUser; }
            set { remoteUser = value; }
        }

        /// <summary>
        /// 加载快捷回复
        /// </summary>
        public void LoadFastReply()
        {
            if (requestWorker.IsBusy)
                return;
            // The completion handler applies the reply data only for this request.
            pendingReply = GetStringResource(33788);
            requestWorker.RunWorkerAsync(new object[0]);
        }

        /// <summary>
        /// 清空快捷回复
        /// </summary>
        public void ClearFastReply()
        {
            // replyData (FastReplyData) is cleared here as well once it is in the build.
            folderTree.Nodes.Clear();
        }

        internal static string GetStringResource(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
