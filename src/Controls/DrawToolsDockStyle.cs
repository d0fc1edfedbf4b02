namespace WeChat.Controls
{
    /// <summary>
    /// 工具条停靠样式
    /// </summary>
    public enum DrawToolsDockStyle
    {
        /// <summary>
        /// 不停靠
        /// </summary>
        None,
        /// <summary>
        /// 贴上
        /// </summary>
        Top,
        /// <summary>
        /// 先贴下再贴上
        /// </summary>
        BottomUp,
        /// <summary>
        /// 贴下
        /// </summary>
        Bottom
    }
}
