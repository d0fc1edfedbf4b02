using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WeChat.Models;

namespace WeChat.Services
{
    /// <summary>
    /// The chat sessions of the signed-in accounts, keyed by uin, and the periodic check that
    /// keeps their sync loops alive.
    /// </summary>
    public static partial class GlobalContext
    {
        private const int CheckInterval = 30000;

        private static readonly Dictionary<string, ChatContext> contexts = new Dictionary<string, ChatContext>();

        private static Timer checkTimer;

        public static void Clear()
        {
            lock (contexts)
            {
                foreach (ChatContext context in contexts.Values)
                {
                    context.Stop();
                }
                contexts.Clear();
            }
        }

        public static void AddChatContext(string uin, ChatContext context)
        {
            lock (contexts)
            {
                contexts[uin] = context;
            }
        }

        public static void RemoveChatContext(string uin)
        {
            lock (contexts)
            {
                contexts.Remove(uin);
            }
        }

        public static ChatContext GetChatContext(string uin)
        {
            lock (contexts)
            {
                ChatContext context;
                return uin != null && contexts.TryGetValue(uin, out context) ? context : null;
            }
        }

        public static List<string> GetAllOnlineUins()
        {
            lock (contexts)
            {
                return contexts.Values.Where(c => c.Status == ChatStatus.online).Select(c => c.uin).ToList();
            }
        }

        public static List<WXOwnerItem> GetAllOnlineWXOwnerItem()
        {
            lock (contexts)
            {
                return contexts.Values.Where(c => c.Status == ChatStatus.online)
                    .Select(c => new WXOwnerItem { owneruin = c.uin, wxowner = c.me == null ? string.Empty : c.me.NickName }).ToList();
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
        /// A session still online whose sync loop has ended is started again.
        /// </summary>
        private static void CheckContexts(object state)
        {
            List<ChatContext> list;
            lock (contexts)
            {
                list = contexts.Values.ToList();
            }
            foreach (ChatContext context in list)
            {
                if (context.Status == ChatStatus.online && !context.IsRunning)
                {
                    context.Start();
                }
            }
        }
    }
}
