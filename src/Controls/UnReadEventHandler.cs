using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 未读消息事件
    /// </summary>
    /// <param name="count"></param>
    public delegate void UnReadEventHandler(int count);
}
