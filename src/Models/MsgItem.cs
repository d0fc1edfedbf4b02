/*
 * One stored chat message (MsgData table). Kind 0 is a message of the account's own side;
 * CreateTime holds DateTime ticks.
 */
namespace WeChat.Models
{
    public class MsgItem
    {
        public int id;
        public string MsgId;
        public int Type;
        public int AppMsgType;
        public string Content;
        public int FromUserID;
        public int ToUserID;
        public int Kind;
        public string OperatorName;
        public string GroupUser;
        public string Owner;
        public long CreateTime;
    }
}
