/*
 * One entry of the CRM dictionary (dictionary table); kind says which list it belongs to, kind 1
 * being the customer categories.
 */
using System;

namespace WeChat.Models
{
    public class DictionaryItem
    {
        public int id;
        public int kind;
        public string title;
        public string remark;
        public DateTime createtime;
        public int creator;
        public int lasteditor;
        public DateTime lastedittime;
        public long ticks;
        public int delflag;
    }
}
