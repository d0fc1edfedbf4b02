using System.Collections.Generic;
using System.Threading;

namespace WeChat.Services
{
    /// <summary>
    /// The chat sessions of the signed-in accounts, keyed by uin, and the periodic check that
    /// keeps their sync loops alive.
    /// </summary>
    public static class GlobalContext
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

        /// <summary>
        /// The signed-in chat accounts as customer owners, one for each session's uin.
        /// </summary>
        public static List<WeChat.Models.WXOwnerItem> GetAllOnlineWXOwnerItem()
        {
            List<WeChat.Models.WXOwnerItem> items = new List<WeChat.Models.WXOwnerItem>();
            lock (contexts)
            {
                foreach (string uin in contexts.Keys)
                {
                    WeChat.Models.WXOwnerItem item = new WeChat.Models.WXOwnerItem();
                    item.owneruin = uin;
                    items.Add(item);
                }
            }
            return items;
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
