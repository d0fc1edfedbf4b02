using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 开始聊天事件
    /// </summary>
    /// <param name="me">发起者</param>
    /// <param name="friend">好友</param>
    public delegate void BeginChatEventHandler(WXUser me, WXUser friend);
}
