using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 微信登录: signs a chat account in; the sign-in itself comes with the chat service.
    /// </summary>
    public partial class frmWXLogin : Form
    {
        public frmWXLogin()
        {
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Bottom;
            PictureBox qrcode = new PictureBox();
            qrcode.Dock = DockStyle.Fill;
            qrcode.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(qrcode);
            Controls.Add(cancel);
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(300, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
