using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 提示: 主窗口状态栏上的一行
    /// </summary>
    public static class MessageTip
    {
        public static void ShowError(string text)
        {
            LogHelper.Log(text);
            WeChat.Forms.frmMain.ShowMsgOnStatus(text);
        }
    }
}
