namespace WeChat.Controls
{
    /// <summary>
    /// 截图完成
    /// </summary>
    /// <param name="img"></param>
    public delegate void CaptureImageCompletedHandler(System.Drawing.Image img);
}
