namespace WeChat.Code
{
    /// <summary>
    /// 文本日志
    /// </summary>
    public static class WriteLog
    {
        public static void WriteLogToTxt(string text)
        {
            LogHelper.Log(text);
        }
    }
}
