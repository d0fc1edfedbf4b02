namespace WeChat.Models
{
    /// <summary>
    /// 客服: an operator of the site and the department it belongs to.
    /// </summary>
    public class OperatorItem
    {
        public int id;
        public string name;
        public int depid;
    }
}
