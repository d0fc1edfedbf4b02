namespace WeChat.Controls
{
    /// <summary>
    /// 页码变更
    /// </summary>
    /// <param name="src"></param>
    /// <param name="e"></param>
    public delegate void PageChangingEventHandler(object src, PageChangingEventArgs e);

}
