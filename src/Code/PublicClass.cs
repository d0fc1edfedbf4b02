using System;
using System.Diagnostics;

namespace WeChat.Code
{
    /// <summary>
    /// 公共变量: the signed-in operator's session and the upload size limits.
    /// </summary>
    public class PublicClass
    {
        /// <summary>
        /// Startup replaces this with its decrypted form before anything else reads it.
        /// </summary>
        public static string EncryptKey = "wxcrm.01";

        public static string SessionID = string.Empty;

        public static string OperatorID = string.Empty;

        public static int DepartmentID;

        public static Permission OperatorPermission = Permission.None;

        /// <summary>
        /// 0 until the server has confirmed the session; 4 after the session was torn down.
        /// </summary>
        public static int CurrentStatus;

        public static long pic_size_max = 2 * 1024 * 1024;

        public static long doc_size_max = 10 * 1024 * 1024;

        public static long video_size_max = 10 * 1024 * 1024;

        public static string GetSQLiteConnectionString(string file)
        {
            return "Data Source=" + file + ";Pooling=true;FailIfMissing=false";
        }

        public static void AppendToLog(string msg)
        {
            LogHelper.Log(msg);
        }

        public static void OpenNewIEUrl(string url)
        {
            Process.Start(url);
        }
    }
}
