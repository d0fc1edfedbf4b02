/*
 * One group of customer tags (dbTagGroup).
 */
namespace WeChat.Models
{
    public class TagsGroupItem
    {
        public int id;
        public string name;
        public int delflag;
        public int creator;
        public long ticks;
    }
}
