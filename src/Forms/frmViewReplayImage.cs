using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 快捷回复图片预览: 从缓存或服务器取图片, 可发送
    /// </summary>
    public partial class frmViewReplayImage : Form
    {
        public string ImageName = string.Empty;
        public bool CanSend;
        public string imgPath = string.Empty;

        public frmViewReplayImage()
        {
            InitializeComponent();
        }

        private void frmViewReplayImage_Load(object sender, EventArgs e)
        {
            btnSend.Enabled = CanSend;
            try
            {
                string path = Path.Combine(Config.CacheImageDir, ImageName);
                if (!File.Exists(path))
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(Config.ServerURL + ImageName, path);
                    }
                }
                using (FileStream fs = File.OpenRead(path))
                {
                    picImage.Image = new Bitmap(Image.FromStream(fs));
                }
                imgPath = path;
            }
            catch (Exception ex)
            {
                LogHelper.Log(ex.ToString());
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
