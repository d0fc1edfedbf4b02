using System.Collections.Generic;

namespace WeChat.Models
{
    /// <summary>
    /// 群发进度: one group send and its counts.
    /// </summary>
    public class GroupSendData
    {
        public int id;
        public int sendnumber;
        public int success;
        public int fail;

        public string Uin;
        public List<WXUser> Friends;
        public string Content;
        public string Content2;
        public string Content3;
        public string Content4;
        public string Content5;
        public int Type;
        public int Type2;
        public int Type3;
        public int Type4;
        public int Type5;
        /// <summary>
        /// 发送间隔(秒)
        /// </summary>
        public string Interval;
        public int PublicAcount;
        public bool LimitOfflineUser;

        public int GetSpeed()
        {
            int speed;
            return int.TryParse(Interval, out speed) ? speed : 0;
        }
    }
}
