using System.Drawing;

namespace WeChat.Controls
{
    /// <summary>
    /// 文字标注: one text mark of the screenshot editor, its text, font and box. The flag is set
    /// once the text has been entered and the mark is fixed.
    /// </summary>
    public class TextAnnotation
    {
        private Font font;
        private Rectangle bounds;
        private bool flag;

        public TextAnnotation(string text, Font font, Rectangle bounds)
        {
            Text = text;
            this.font = font;
            this.bounds = bounds;
        }

        public string Text { get; set; }

        public bool IsEnabled()
        {
            return flag;
        }

        public void SetFlag(bool value)
        {
            flag = value;
        }

        public void SetFont(Font value)
        {
            font = value;
        }

        public Rectangle GetBounds()
        {
            return bounds;
        }

        public object GetTag()
        {
            return font;
        }
    }
}
