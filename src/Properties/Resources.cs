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

        /// <summary>
        /// The contact picker's font name, a text of the resource file: empty, so the default
        /// font is used.
        /// </summary>
        internal static string Fontmicrosoftyaheiui
        {
            get { return string.Empty; }
        }

        internal static Image update_group_blue
        {
            get { return Blank(20, 20); }
        }

        internal static Image updata_group_gry
        {
            get { return Blank(20, 20); }
        }

        internal static Image down
        {
            get { return Blank(9, 9); }
        }

        internal static Image right
        {
            get { return Blank(9, 9); }
        }

        internal static Image GetAppIcon()
        {
            return Blank(32, 32);
        }

        internal static Image GetMonitorImage()
        {
            return Blank(16, 16);
        }

        internal static Image add_mmuj4s6786q5
        {
            get { return Blank(24, 24); }
        }

        internal static Image chat_mmuj5vf8hh9u
        {
            get { return Blank(24, 24); }
        }

        internal static Image call_mmuj7bql1mg8
        {
            get { return Blank(24, 24); }
        }

        internal static Image menu_mc75a28a617l
        {
            get { return Blank(24, 24); }
        }

        internal static Image note
        {
            get { return Blank(24, 24); }
        }

        /// <summary>
        /// 默认头像
        /// </summary>
        internal static Image GetDefaultAvatar()
        {
            return Blank(40, 40);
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

        internal static Image GetToggleDetailImage()
        {
            return Blank(16, 16);
        }
    }
}
