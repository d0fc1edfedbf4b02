/*
 * One customer's buying habits (t_consume); pid is the customer's id in t_basicinfo.
 */
using System;

namespace WeChat.Models
{
    public class ConsumeItem
    {
        public int id;
        public int pid;
        public string uid;
        public string standard;
        public string habit;
        public string hzpppqx;
        public string zjgmhzp;
        public string hfpppqx;
        public string zjgmhfp;
        public string cyppqx;
        public string zjgmyf;
        public string spppqx;
        public string zjgmsp;
        public string zhfx;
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
