using System.Drawing;

namespace WeChat.Properties
{
    /// <summary>
    /// The program's images and icons. The originals are not part of the sources: each is a blank
    /// placeholder of its size.
    /// </summary>
    internal static partial class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Image GetAppIcon()
        {
            return Blank(32, 32);
        }
    }
}
