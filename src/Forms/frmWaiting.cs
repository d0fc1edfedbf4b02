using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 请稍候: a small borderless window shown over the form that waits for work to finish.
    /// </summary>
    public class frmWaiting : Form
    {
        private ProgressBar progress;

        public frmWaiting()
        {
            progress = new ProgressBar();
            progress.Style = ProgressBarStyle.Marquee;
            progress.Dock = DockStyle.Fill;
            Controls.Add(progress);
            ClientSize = new Size(200, 20);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Shows itself over the middle of form, owned by it.
        /// </summary>
        public void CallFrom(Form form)
        {
            Owner = form;
            Location = new Point(form.Left + (form.Width - Width) / 2, form.Top + (form.Height - Height) / 2);
            Show();
        }
    }
}
