namespace WeChat.Models
{
    /// <summary>
    /// 名片/好友请求中推荐的用户
    /// </summary>
    public class RecommendMsg
    {
        public string UserName = string.Empty;
        public string NickName = string.Empty;
        public int QQNum;
        public string Province = string.Empty;
        public string City = string.Empty;
        public string Content = string.Empty;
        public string Signature = string.Empty;
        public string Alias = string.Empty;
        public int Scene;
        public int VerifyFlag;
        public int AttrStatus;
        public int Sex;
        public string Ticket = string.Empty;
        public int OpCode;
    }
}
