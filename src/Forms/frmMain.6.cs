/*
 * Declares a struct shaped like the Win32 COPYDATASTRUCT so text can be marshaled through
 * copy-data window messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;
using WeChat.HttpHelper;
using WeChat.Plugin;
using WeChat.HttpInterface;
using WeChat.Forms.Controls;
using WeChat.Core;
using WeChat.Forms.FormsHelper;
using WeChat.Helper;
using Newtonsoft.Json;
using WeChat.Models;
using WeChat.DatabaseHelper;
using WeChat.Protobuf;
using CefSharp;
namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Structs default to sequential layout, so the field order here must match the native
        /// struct.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// Marshals the string as a null-terminated ANSI character pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
