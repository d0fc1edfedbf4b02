/*
 * One operator of the site: its id, its name and its department.
 */
namespace WeChat.Models
{
    public class OperatorItem
    {
        public int id;
        public string name;
        public int depid;
    }
}
