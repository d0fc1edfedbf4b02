namespace WeChat.Controls
{
    /// <summary>
    /// 控件显示状态
    /// </summary>
    public enum ControlState
    {

        /// <summary>
        /// Normal is 0 and therefore the state of an uninitialised field.
        /// </summary>
        Normal,

        Hover,

        Pressed,

        Focused

    }
}
