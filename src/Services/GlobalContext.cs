using System.Collections.Generic;
using System.Threading;

namespace WeChat.Services
{
    /// <summary>
    /// The chat sessions of the signed-in accounts, keyed by uin, and the periodic check that
    /// keeps their sync loops alive.
    /// </summary>
    public static partial class GlobalContext
    {
        private const int CheckInterval = 30000;

        private static readonly Dictionary<string, object> contexts = new Dictionary<string, object>();

        private static Timer checkTimer;

        public static void Clear()
        {
            lock (contexts)
            {
                contexts.Clear();
            }
        }

        public static void StartThreadCheck()
        {
            StopThreadCheck();
            checkTimer = new Timer(CheckContexts, null, CheckInterval, CheckInterval);
        }

        public static void StopThreadCheck()
        {
            if (checkTimer != null)
            {
                checkTimer.Dispose();
                checkTimer = null;
            }
        }

        /// <summary>
        /// The sessions themselves come with the chat service; until then there is nothing to
        /// check.
        /// </summary>
        private static void CheckContexts(object state)
        {
        }
    }
}
