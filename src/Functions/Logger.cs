using WeChat.Forms;

namespace WeChat.Functions
{
    /// <summary>
    /// 错误日志: into the program's log.
    /// </summary>
    public static class Logger
    {
        public static void Error(string message)
        {
            MainForm.log(message);
        }
    }
}
