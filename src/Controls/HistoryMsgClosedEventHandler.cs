using System;

namespace WeChat.Controls
{
    /// <summary>
    /// 历史消息关闭事件
    /// </summary>
    /// <param name="sender"></param>
    public delegate void HistoryMsgClosedEventHandler(Object sender);
}
