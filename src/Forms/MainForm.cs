using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 主窗体日志
    /// </summary>
    public static class MainForm
    {
        public static void log(string msg)
        {
            LogHelper.Log(msg);
        }
    }
}
