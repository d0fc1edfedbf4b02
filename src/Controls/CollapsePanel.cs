namespace WeChat.Controls
{
    /// <summary>
    /// 闭合的面板
    /// </summary>
    public enum CollapsePanel
    {
        /// <summary>
        /// None is 0, the default, so neither panel is collapsed unless set.
        /// </summary>
        None,
        Panel1,
        Panel2
    }
}
