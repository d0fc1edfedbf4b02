using System;
using System.Runtime.InteropServices;

namespace WeChat.Code
{
    /// <summary>
    /// Win32 窗口函数
    /// </summary>
    public class WinAPI
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(int hWnd);

        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
    }
}
