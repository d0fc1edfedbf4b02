namespace WeChat.Models
{
    /// <summary>
    /// 消息发送事件
    /// </summary>
    /// <param name="msg"></param>
    public delegate void MsgSentEventHandler(WXMsg msg);

    /// <summary>
    /// 消息发送结果事件
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="status"></param>
    public delegate void MsgSentResultEventHandler(WXMsg msg, int status);

    /// <summary>
    /// 自身信息更新事件
    /// </summary>
    /// <param name="obj"></param>
    public delegate void SelfUpdateEventHandler(object obj);
}
