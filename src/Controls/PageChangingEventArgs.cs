using System;

namespace WeChat.Controls
{
    /// <summary>
    /// 页码变更参数
    /// </summary>
    public class PageChangingEventArgs : EventArgs
    {
    }
}
