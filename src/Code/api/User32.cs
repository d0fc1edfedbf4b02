using System;
using System.Runtime.InteropServices;

namespace WeChat.Code.api
{
    /// <summary>
    /// user32 热键函数
    /// </summary>
    public class User32
    {
        [Flags]
        public enum Modifiers
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Win = 8
        }

        public const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, Modifiers fsModifiers, int vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
