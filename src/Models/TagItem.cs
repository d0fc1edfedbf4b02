/*
 * One customer tag (dbTag); groupid is the id of its tag group.
 */
namespace WeChat.Models
{
    public class TagItem
    {
        public int id;
        public string name;
        public int delflag;
        public int groupid;
        public int other;
        public int creator;
        public long ticks;
    }
}
