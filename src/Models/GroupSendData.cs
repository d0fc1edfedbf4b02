namespace WeChat.Models
{
    /// <summary>
    /// 群发进度: one group send and its counts.
    /// </summary>
    public class GroupSendData
    {
        public int id;
        public int sendnumber;
        public int success;
        public int fail;
    }
}
