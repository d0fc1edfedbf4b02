using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Services;

namespace WeChat.Controls
{
    /// <summary>
    /// 图片查看: shows a picture file, or the big image of a message fetched into the image cache.
    /// </summary>
    public class PicturePlayer : Form
    {
        private readonly PictureBox picture = new PictureBox();

        public PicturePlayer()
        {
            this.picture.Dock = DockStyle.Fill;
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.picture);
            this.Width = 640;
            this.Height = 480;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 当前图片文件
        /// </summary>
        public string FileName { get; private set; }

        public void Play(string file)
        {
            if (!File.Exists(file))
                return;
            FileName = file;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                this.picture.Image = new Bitmap(Image.FromStream(fs));
            }
            if (!this.Visible)
                this.Show();
            this.Activate();
        }

        public void Play(string uin, string msgId, string title)
        {
            string file = Path.Combine(Config.CacheImageDir, msgId + ".jpg");
            if (!File.Exists(file))
            {
                ChatService service = ChatService.GetChatService(uin);
                if (service == null || !service.GetMsgImg(msgId, msgId + ".jpg", GlobalHelper.NowUserName, string.Empty, 3))
                    return;
            }
            this.Text = title;
            Play(file);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
