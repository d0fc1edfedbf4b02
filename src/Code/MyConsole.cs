namespace WeChat.Code
{
    /// <summary>
    /// 调试输出: 写入日志
    /// </summary>
    public static class MyConsole
    {
        public static void Write(string text)
        {
            LogHelper.Log(text, true);
        }
    }
}
