namespace WeChat.Models
{
    /// <summary>
    /// 消息类别 (MsgItem.Kind): 0 for the messages the operator's side sent.
    /// </summary>
    public static class MessageKind
    {
        public const int Text = 0;
    }
}
