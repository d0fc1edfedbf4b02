namespace WeChat.Services
{
    /// <summary>
    /// 发送消息的请求体
    /// </summary>
    public class WXRequestMsg
    {
        public int Scene { get; set; }
        public RequestParam BaseRequest { get; set; }
        public RequestMsg Msg { get; set; }
    }

    public class RequestParam
    {
        public string DeviceID { get; set; }
        public string Sid { get; set; }
        public string Skey { get; set; }
        public string Uin { get; set; }
    }

    public class RequestMsg
    {
        public string ClientMsgId { get; set; }
        public string FromUserName { get; set; }
        public string Content { get; set; }
        public string LocalID { get; set; }
        public string ToUserName { get; set; }
        public int Type { get; set; }
    }
}
