using WeChat.Code;

namespace WeChat.Tools
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Log
    {
        public static void Ex(string msg)
        {
            LogHelper.Log(msg);
        }
    }
}
