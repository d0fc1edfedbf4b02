using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 进度条: keeps a status-bar progress bar moving while work of unknown length runs.
    /// </summary>
    public class DummyProgressbar
    {
        private ToolStripProgressBar progressBar;

        public DummyProgressbar(ToolStripProgressBar progressBar)
        {
            this.progressBar = progressBar;
        }

        public void Start()
        {
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Visible = true;
        }

        public void Stop()
        {
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Visible = false;
        }
    }
}
