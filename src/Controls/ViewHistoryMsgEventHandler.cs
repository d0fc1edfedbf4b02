using System;

namespace WeChat.Controls
{
    /// <summary>
    /// 查看历史消息事件处理
    /// </summary>
    /// <param name="sender"></param>
    public delegate void ViewHistoryMsgEventHandler(Object sender);

}
