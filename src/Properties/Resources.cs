using System.Drawing;

namespace WeChat.Properties
{
    /// <summary>
    /// The program's images and icons. The originals are not part of the sources: each is a blank
    /// placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Image GetAppIcon()
        {
            return Blank(32, 32);
        }

        internal static Image arrow_small_down16
        {
            get { return Blank(16, 16); }
        }

        internal static Image arrow_small_up16
        {
            get { return Blank(16, 16); }
        }

        internal static Image QXdYuOnVfM()
        {
            return Blank(16, 16);
        }

        internal static Image vCfYY1ks91()
        {
            return Blank(16, 16);
        }
    }
}
