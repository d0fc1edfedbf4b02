/*
 * One customer's friend-circle notes (friend_circle); pid is the customer's id in t_basicinfo.
 */
using System;

namespace WeChat.Models
{
    public class FriendCircleItem
    {
        public int id;
        public int pid;
        public string uid;
        public string pyqxh;
        public string pyqhysj;
        public string grhxfx;
        public string custom1;
        public string custom2;
        public string custom3;
        public DateTime createtime;
        public int creator;
        public int lasteditor;
        public DateTime lastedittime;
        public long ticks;
        public int delflag;
    }
}
