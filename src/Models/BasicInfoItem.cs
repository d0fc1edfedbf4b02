/*
 * One customer's profile as the server sends it and as t_basicinfo stores it; the field names are
 * the JSON keys and the column names.
 */
using System;

namespace WeChat.Models
{
    public class BasicInfoItem
    {
        public int id;
        public string uid;
        public string remarkname;
        public string nickname;
        public string wxnum;
        public string wxowner;
        public string owneruin;
        public int sex;
        public string age;
        public DateTime birthday;
        public string married;
        public string address;
        public string job;
        public string education;
        public string income;
        public string mobile;
        public string qq;
        public string tags;
        public int category;
        public string remark;
        public DateTime createtime;
        public int creator;
        public int lasteditor;
        public DateTime lastedittime;
        public long ticks;
        public int delflag;

        /// <summary>
        /// The seq of the chat contact a customer made from a chat was taken from (not stored).
        /// </summary>
        public long nnseq;
    }
}
