namespace WeChat.Forms
{
    /// <summary>
    /// 选择表情处理器
    /// </summary>
    /// <param name="face"></param>
    public delegate void SelctChatFaceHandler(string face);
}
