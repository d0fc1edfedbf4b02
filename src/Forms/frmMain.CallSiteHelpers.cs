using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using System.Management;
using WeChat.Properties;
using Timer = System.Windows.Forms.Timer;
using ProcessThread = System.Diagnostics.ProcessThread;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        private sealed partial class CallSiteHelpers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetJsonValue(object json, object key)
            {
                // A non-JObject argument throws InvalidCastException; a missing key yields null.
                return ((JObject)json)[(string)key];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool EndsWithText(object text, object suffix)
            {
                // This EndsWith overload compares using the current culture.
                return ((string)text).EndsWith((string)suffix);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseForm(object form)
            {
                ((Form)form).Close();
            }
        }

        /// <summary>
        /// Sequential layout keeps the field order of the Win32 COPYDATASTRUCT carried by
        /// WM_COPYDATA, so reordering fields breaks the receiver.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// Marshalled as an ANSI string, so non-ANSI characters do not survive.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
