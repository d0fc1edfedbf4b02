using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 叫好友加入聊天
    /// </summary>
    /// <param name="user">好友</param>
    public delegate void FriendJoinChatEventHandler(WXUser user);
}
