/*
 * One customer's needs (Demand); pid is the customer's id in t_basicinfo.
 */
using System;

namespace WeChat.Models
{
    public class DemandItem
    {
        public int id;
        public int pid;
        public string uid;
        public string xjdxq;
        public string qzxq;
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
