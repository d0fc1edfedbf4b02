/*
 * One operator of the site: its id, name and department.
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
