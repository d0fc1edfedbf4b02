using System;

namespace WeChat.Models
{
    /// <summary>
    /// 微信消息
    /// </summary>
    public class WXMsg
    {
        public string MsgId = string.Empty;

        /// <summary>
        /// 服务器消息ID
        /// </summary>
        public string SvrMsgId = string.Empty;

        public int Type;

        public string FromUserName = string.Empty;

        public string ToUserName = string.Empty;

        public string Content = string.Empty;

        public bool Readed;

        public DateTime CreateTime = DateTime.Now;

        public int StatusNotifyCode;

        public string StatusNotifyUserName = string.Empty;

        public long VoiceLength;

        public long PlayLength;

        public string FileName = string.Empty;

        public string FileSize = string.Empty;

        public string MediaId = string.Empty;

        public int AppMsgType;
        /// <summary>
        /// 子消息类型 (48: 位置)
        /// </summary>
        public int SubMsgType;

        public string Url = string.Empty;

        public int ForwardFlag;

        public string Other = string.Empty;

        public RecommendMsg RecommendInfo;

        /// <summary>
        /// 群消息的发送成员
        /// </summary>
        public string GroupUser = string.Empty;

        /// <summary>
        /// 0 待发送/已收到, 1 已发送, -1 发送失败
        /// </summary>
        public int Status;

        public int IsRobotReply;

        /// <summary>
        /// 1 收到的消息
        /// </summary>
        public int Incoming;

        public int MsgType { get { return Type; } set { Type = value; } }

        public string MSGID { get { return MsgId; } set { MsgId = value; } }

        public string MsgSvrId { get { return SvrMsgId; } set { SvrMsgId = value; } }
    }
}
