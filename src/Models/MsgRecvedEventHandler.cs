namespace WeChat.Models
{
    /// <summary>
    /// 消息接收事件
    /// </summary>
    /// <param name="msg"></param>
    public delegate void MsgRecvedEventHandler(WXMsg msg);
}
