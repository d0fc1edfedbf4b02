using System.Collections.Generic;

namespace WeChat.Services
{
    public static partial class GlobalContext
    {
        /// <summary>
        /// The uins of the accounts signed in now.
        /// </summary>
        public static List<string> GetAllOnlineUins()
        {
            lock (contexts)
            {
                return new List<string>(contexts.Keys);
            }
        }
    }
}
