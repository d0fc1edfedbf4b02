using System;
using System.IO;
using System.Threading;

namespace WeChat.Code
{
    /// <summary>
    /// 日志: one text file beside the program, trimmed by ClearBigLogFile when it grows too large.
    /// </summary>
    public class LogHelper
    {
        private static readonly object locker = new object();

        private const long MaxLogSize = 5 * 1024 * 1024;

        public static string LogFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"); }
        }

        public static void Log(string msg)
        {
            try
            {
                lock (locker)
                {
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// debug: a line written while debugging; it goes to the same log.
        /// </summary>
        public static void Log(string msg, bool debug)
        {
            Log(msg);
        }

        /// <summary>
        /// Runs on its own thread at start: a log past the size limit is cut to its newest half.
        /// </summary>
        public static void ClearBigLogFile()
        {
            try
            {
                lock (locker)
                {
                    FileInfo fi = new FileInfo(LogFile);
                    if (!fi.Exists || fi.Length <= MaxLogSize)
                    {
                        return;
                    }
                    string text = File.ReadAllText(LogFile);
                    File.WriteAllText(LogFile, text.Substring(text.Length / 2));
                }
            }
            catch
            {
            }
        }
    }
}
