using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// Passes only the friend, unlike BeginChatEventHandler, which also passes the initiator.
    /// </summary>
    public delegate void StartChatEventHandler(WXUser user);
}
