using System.IO;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Services;

namespace WeChat.Controls
{
    /// <summary>
    /// 视频播放: fetches the video of a message into the image cache once and plays it in a window.
    /// </summary>
    public class VideoPlayer : Form
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player = new AxWMPLib.AxWindowsMediaPlayer();

        public VideoPlayer()
        {
            this.player.Dock = DockStyle.Fill;
            this.Controls.Add(this.player);
            this.Width = 640;
            this.Height = 480;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public AxWMPLib.AxWindowsMediaPlayer Player
        {
            get { return player; }
        }

        public void Play(string uin, string msgId, int length)
        {
            string file = Path.Combine(Config.CacheImageDir, msgId + ".mp4");
            if (!File.Exists(file))
            {
                ChatService service = ChatService.GetChatService(uin);
                if (service == null || !service.DownLoadVideoFile(msgId, file, length))
                    return;
            }
            player.Ctlcontrols.stop();
            player.URL = file;
            player.Ctlcontrols.play();
            if (!this.Visible)
                this.Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                player.Ctlcontrols.stop();
                this.Hide();
            }
        }
    }
}
