using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Globalization;
using WeChat.Forms;

internal static class Startup
{
    [STAThread, MethodImpl(MethodImplOptions.NoInlining)]
    private static void Main()
    {
        try
        {
            // The key is decrypted using its own current value, so this must run before anything
            // else reads EncryptKey.
            WeChat.Code.PublicClass.EncryptKey =
                WeChat.Code.EncryptHelper.Decrypt(
                    StringResources.StringTable.rLdcoQXjdLZ(0xaf2),
                    WeChat.Code.PublicClass.EncryptKey);
            WeChat.Properties.Settings.Default.SessionID = Guid.NewGuid().ToString(StringResources.StringTable.rLdcoQXjdLZ(0xb36));
            WeChat.Code.PublicClass.SessionID = WeChat.Properties.Settings.Default.SessionID;
            Thread thread;
            WeChat.Forms.frmMain main;
            try
            {
                if (DateTimeFormatInfo.CurrentInfo != null)
                {
                    Type type = DateTimeFormatInfo.CurrentInfo.GetType();
                    // Sets a non-public field of the current culture's date format through
                    // reflection; if the field is absent nothing changes, and any exception is
                    // only logged so startup continues.
                    FieldInfo field = type.GetField(StringResources.StringTable.rLdcoQXjdLZ(0xb3c), BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field != null)
                    {
                        field.SetValue(DateTimeFormatInfo.CurrentInfo, StringResources.StringTable.rLdcoQXjdLZ(0xb6c));
                    }
                }
            }
            catch (Exception exception)
            {
                WeChat.Code.LogHelper.Log(StringResources.StringTable.rLdcoQXjdLZ(0xb96) + exception.ToString());
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            App.Bootstrap.Loader.Warmup();
            // Background thread, so log trimming never keeps the process alive after the window
            // closes.
            thread = new Thread(WeChat.Code.LogHelper.ClearBigLogFile) {
                IsBackground = true
            };
            thread.Start();
            // CEF must be initialized before frmMain is constructed, and shut down on every exit
            // path below.
            CefSharp.Cef.Initialize();
            main = new WeChat.Forms.frmMain();
            // When the form requests shutdown, the message loop never starts.
            if (main.SysShutDown)
            {
                main.Close();
                CefSharp.Cef.Shutdown();
                return;
            }
            Application.Run(main);
            CefSharp.Cef.Shutdown();
        }
        catch (Exception exception)
        {
            WeChat.Code.LogHelper.Log(StringResources.StringTable.rLdcoQXjdLZ(0xb96) + exception.ToString());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsEnabled() => 
        true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDisabled() => 
        false;
}
