namespace WeChat.Controls
{
    /// <summary>
    /// 选区控制点: which handle of the screenshot selection the pointer is on; CenterMiddle moves
    /// the whole selection, NULL is none.
    /// </summary>
    public enum HandlePosition
    {
        NULL,
        LeftTop,
        RightTop,
        LeftBottom,
        RightBottom,
        TopMiddle,
        BottomMiddle,
        LeftMiddle,
        RightMiddle,
        CenterMiddle
    }
}
