namespace WeChat.Controls
{
    /// <summary>
    /// 拇指条箭头方向
    /// </summary>
    public enum ThumbArrowDirection
    {
        /// <summary>
        /// 无噢！
        /// </summary>
        None,
        /// <summary>
        /// 往左噢
        /// </summary>
        Left,
        /// <summary>
        /// 往右噢
        /// </summary>
        Right,
        /// <summary>
        /// 往上噢
        /// </summary>
        Up,
        /// <summary>
        /// 往下噢
        /// </summary>
        Down,
        /// <summary>
        /// 左右噢
        /// </summary>
        LeftRight,
        /// <summary>
        /// 上下噢
        /// </summary>
        UpDown
    }

}
