/*
 * Startup steps run in a fixed order inside one outer try block, so an exception from any step
 * skips all later steps and is only written to the log. The date format change has its own try
 * block, so its failure does not stop startup. PublicClass and Settings.Default carry the key and
 * session id to the rest of the program.
 */
using WeChat.Code;
using WeChat.Forms;
using WeChat.Properties;
using Bootstrap;
using StringTable;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Reflection;

namespace Startup
{
    static class AppBootstrap
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            try
            {
                // Overwrites PublicClass.EncryptKey with its decrypted form, so later code reads
                // the decrypted value.
                PublicClass.EncryptKey = EncryptHelper.Decrypt(StringLookup.HmSYV5FcJ9g(2802), PublicClass.EncryptKey);
                // The new id is stored in settings and then copied to PublicClass, so both hold
                // the same value.
                Settings.Default.SessionID = Guid.NewGuid().ToString(StringLookup.HmSYV5FcJ9g(2870));
                PublicClass.SessionID = Settings.Default.SessionID;

                try
                {
                    Type DTI = null; FieldInfo fi_ht = null; bool state = false;
                    if ((DateTimeFormatInfo.CurrentInfo != null))
                    {
                        // Uses reflection to set a non-public instance field on the current format
                        // object; if the field is not found, nothing is changed.
                        DTI = DateTimeFormatInfo.CurrentInfo.GetType(); fi_ht = DTI.GetField(StringLookup.HmSYV5FcJ9g(2876), (BindingFlags.NonPublic | BindingFlags.Instance));
                        state = fi_ht != null;
                        if (state)
                        {
                            fi_ht.SetValue(DateTimeFormatInfo.CurrentInfo, StringLookup.HmSYV5FcJ9g(2924));
                        }
                    }
                }
                catch(Exception ex)
                {
                    LogHelper.Log(StringLookup.HmSYV5FcJ9g(2966) + ex.ToString());
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                StartupRunner.zPsqUy9zEqOEL();

                //删除大日志文件
                Thread t = new Thread(new ThreadStart(LogHelper.ClearBigLogFile));
                // Background, so this thread does not keep the process alive after the main window
                // closes.
                t.IsBackground = true;
                t.Start();

                CefSharp.Cef.Initialize();

                // 触发执行窗体(点击系统关闭按钮)
                frmMain mfrmMain = new frmMain();
                // The form's constructor can request shutdown; in that case the message loop never
                // starts and the browser is shut down at once.
                if (mfrmMain.SysShutDown)
                {
                    mfrmMain.Close();
                    CefSharp.Cef.Shutdown();
                    return;
                }
                Application.Run(mfrmMain);

                CefSharp.Cef.Shutdown();
            }
            catch (Exception ex1)
            {
                LogHelper.Log(StringLookup.HmSYV5FcJ9g(2966) + ex1.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            // Always returns true.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            // Always returns false.
            return false;
        }
    }
}
