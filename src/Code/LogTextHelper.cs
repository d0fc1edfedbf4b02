using System;

namespace WeChat.Code
{
    /// <summary>
    /// 日志文本: an exception as one log text, its own message and those of its inner exceptions.
    /// </summary>
    public class LogTextHelper
    {
        public static string GetExceptionMsg(Exception ex)
        {
            string msg = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                msg += " " + inner.Message;
            return msg;
        }
    }
}
