using System.Windows.Forms;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 提示对话框
    /// </summary>
    public static class DiaLogPage
    {
        public static void ChoiceBoxKuang(Control owner, string text)
        {
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker(() => MessageBox.Show(owner, text)));
                return;
            }
            MessageBox.Show(owner, text);
        }
    }
}
