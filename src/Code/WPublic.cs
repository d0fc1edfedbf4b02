using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 公共提示
    /// </summary>
    public static class WPublic
    {
        public static void ShowErrorMessage(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
