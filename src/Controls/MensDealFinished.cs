using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 信息处理完毕
    /// </summary>
    /// <param name="user"></param>
    public delegate void MsgDealFinishedEventHandler(WXUser user);
}
