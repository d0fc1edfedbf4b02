using System.IO;
using WeChat.Code;
using WeChat.Services;

namespace WeChat.Controls
{
    /// <summary>
    /// 语音播放: fetches the voice of a message into the voice cache once and plays it.
    /// </summary>
    public class VoicePlayer
    {
        private readonly WMPLib.WindowsMediaPlayer player = new WMPLib.WindowsMediaPlayer();

        public WMPLib.WindowsMediaPlayer Player
        {
            get { return player; }
        }

        public void Play(string uin, string msgId)
        {
            string file = Path.Combine(Config.CacheVoiceDir, msgId + ".mp3");
            if (!File.Exists(file))
            {
                ChatService service = ChatService.GetChatService(uin);
                if (service == null)
                    return;
                byte[] data = service.GetBigHeadImage(msgId);
                if (data == null)
                    return;
                File.WriteAllBytes(file, data);
            }
            player.controls.stop();
            player.URL = file;
            player.controls.play();
        }
    }
}
