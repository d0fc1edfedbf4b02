using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 好友被选中事件处理
    /// </summary>
    public delegate void FriendSelectedEventHandler(WXUser wuser, bool ischecked);
}
