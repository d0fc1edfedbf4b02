using System;
using WeChat.Code;

namespace WeChat.Models
{
    public partial class WXUser
    {
        /// <summary>
        /// 解析到数据库
        /// </summary>
        public void DataToBase(int type, string owner, SyncWXUser userInfo)
        {
            // Each call builds a new message and copies type, owner and userInfo into it
            // unchecked, nulls included.
            SyncWXMsg msg = new SyncWXMsg();
            msg.Type = type;
            msg.Owner = owner;
            msg.UserInfo = userInfo;
            //向数据库写数据
            SynchData.Instance.AddSyncWXMsg(msg);
        }
    }
}
