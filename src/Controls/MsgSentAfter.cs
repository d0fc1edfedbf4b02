using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// Handler receives only the contact, not the message that was sent.
    /// </summary>
    public delegate void MsgSentAfterEventHandler(WXUser user);
}
