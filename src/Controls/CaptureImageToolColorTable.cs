using System.Drawing;

namespace WeChat.Controls
{
    /// <summary>
    /// 截图配色: the colours of the screenshot overlay: the dimmed background outside the
    /// selection, the selection frame and its handles.
    /// </summary>
    public class CaptureImageToolColorTable
    {
        public Color BackColorNormal
        {
            get { return Color.Black; }
        }

        public Color BackColorPressed
        {
            get { return Color.FromArgb(0, 174, 255); }
        }

        public Color BorderColor
        {
            get { return Color.FromArgb(0, 174, 255); }
        }
    }
}
