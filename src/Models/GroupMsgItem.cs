using System;

namespace WeChat.Models
{
    /// <summary>
    /// 群发消息: up to five messages (msg, msg1 … msg4, each with its type) for the receivers of
    /// one account.
    /// </summary>
    public class GroupMsgItem
    {
        public int id;
        public int userid;
        public string owner;
        public string wxname;
        public string receiver;
        public string msg;
        public int msgtype;
        public string msg1;
        public int msgtype1;
        public string msg2;
        public int msgtype2;
        public string msg3;
        public int msgtype3;
        public string msg4;
        public int msgtype4;
        public string operatorid;
        public string operatorname;
        public string lasteditoname;
        public string sendresult;
        public DateTime createtime;
        public int delflag;
    }
}
