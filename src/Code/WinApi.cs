using System;
using System.Runtime.InteropServices;

namespace WeChat.Code
{
    /// <summary>
    /// Sequential layout keeps x then y in the native POINT order needed for marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }


    /// <summary>
    /// Field order must match the native structure; the IntPtr fields take 4 or 8 bytes with the
    /// process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MOUSEHOOKSTRUCT
    {
        public POINT pt;
        public IntPtr hwnd;
        public int wHitTestCode;
        public IntPtr dwExtraInfo;
    }


}
