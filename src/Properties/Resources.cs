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

        internal static Image DefaultIcon
        {
            get { return Blank(40, 40); }
        }

        internal static Image DefaultGroupIcon
        {
            get { return Blank(40, 40); }
        }

        /// <summary>
        /// Texts of the resource file; the file is not part of the sources, so they are empty.
        /// </summary>
        internal static string ContextClass_DeleteUser
        {
            get { return string.Empty; }
        }

        internal static string ContextClass_GetContectByUserName
        {
            get { return string.Empty; }
        }

        internal static Image GetAppIcon()
        {
            return Blank(32, 32);
        }

        internal static Image GetMonitorImage()
        {
            return Blank(16, 16);
        }
    }
}
