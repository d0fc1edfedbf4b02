namespace WeChat.Models
{
    /// <summary>
    /// 同步到服务器的消息记录
    /// </summary>
    public class SyncWXMsg
    {
        /// <summary>
        /// 1 收到, 0 发出
        /// </summary>
        public int flag;
        public int Kind;
        public int Type;
        public string Owner = string.Empty;
        public SyncWXUser UserInfo;
        /// <summary>
        /// DateTime ticks
        /// </summary>
        public long CreateTime;
        public string Content = string.Empty;
        public string MsgId = string.Empty;
        public int AppMsgType;
        public string GroupUser = string.Empty;
    }

    /// <summary>
    /// 同步到服务器的联系人信息
    /// </summary>
    public class SyncWXUser
    {
        public string NickName = string.Empty;
        public long Seq;
        public string UserTag = string.Empty;
        public string RemarkName = string.Empty;
        public string Signature = string.Empty;
        public string Sex = string.Empty;
        public string IconStr = string.Empty;
        public string Province = string.Empty;
        public string City = string.Empty;
        public string PYQuanPin = string.Empty;
        public string RemarkPYQuanPin = string.Empty;
        public string Category = string.Empty;
        public string Owner = string.Empty;
        public string Alias = string.Empty;
        public int delflag;
        public string DisplayName = string.Empty;
    }
}
