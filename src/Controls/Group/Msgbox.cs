using System.Windows.Forms;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class Msgbox
    {
        private readonly IWin32Window owner;
        private readonly string text;
        private readonly string caption;
        private readonly MessageBoxButtons buttons;
        private readonly MessageBoxIcon icon;
        private readonly MessageBoxDefaultButton defaultButton;

        public Msgbox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            this.owner = owner;
            this.text = text;
            this.caption = caption;
            this.buttons = buttons;
            this.icon = icon;
            this.defaultButton = defaultButton;
        }

        public DialogResult ShowDialog()
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
