namespace WeChat.Controls
{
    /// <summary>
    /// 绘制图样
    /// </summary>
    public enum DrawStyle
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 矩形
        /// </summary>
        Rectangle,

        /// <summary>
        /// 椭圆形
        /// </summary>
        Ellipse,

        /// <summary>
        /// 箭头
        /// </summary>
        Arrow,

        /// <summary>
        /// 文字
        /// </summary>
        Text,
        
        /// <summary>
        /// 画线
        /// </summary>
        Line

    }
}
