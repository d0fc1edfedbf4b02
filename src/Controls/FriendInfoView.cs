using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 查看好友资料
    /// </summary>
    /// <param name="user">好友信息</param>
    public delegate void FriendInfoViewEventHandler(WXUser user);
}
