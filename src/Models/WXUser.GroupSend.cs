using WeChat.Services;

namespace WeChat.Models
{
    public partial class WXUser
    {
        /// <summary>
        /// 好友 (ContactFlag 第一位)
        /// </summary>
        public bool IsFriend
        {
            get { return (ContactFlag & 1) != 0; }
        }

        public bool IsChatRoom
        {
            get { return isRoomContact(); }
        }

        /// <summary>
        /// 公众号
        /// </summary>
        public bool IsOfficial
        {
            get { return isBrandContact; }
        }

        /// <summary>
        /// 群发消息前缀: 备注名
        /// </summary>
        public string MsgPrefix
        {
            get { return RemarkName; }
        }

        /// <summary>
        /// 发送已上传的图片或文件 (MediaId 已取得)
        /// </summary>
        public void SendFileMsg(WXMsg msg, string filePath)
        {
            ChatService service = ChatService.GetChatService(Owner);
            string svrmsgid = string.Empty;
            bool ok = service != null && (msg.Type == 3 ? service.SendMsgImg(msg.MediaId, msg.FromUserName, msg.ToUserName, msg.MsgId, ref svrmsgid) : service.SendMediaMsg(msg, ref svrmsgid));
            msg.Status = ok ? 1 : -1;
            msg.SvrMsgId = svrmsgid;
            AddMsgToALL(msg);
        }
    }
}
