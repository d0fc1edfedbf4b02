using System.Configuration;
using System.Threading;
using System.Web;

namespace WeChat.Code
{
    public partial class Config
    {
        internal static void SetProxyDomain(object settings, object domain)
        {
            ((WeChat.Properties.Settings)settings).ProxyDomain = (string)domain;
        }

        internal static void SetUseProxy(object settings, bool value)
        {
            ((WeChat.Properties.Settings)settings).UseProxy = value;
        }

        /// <summary>
        /// The setters above change only in-memory values; nothing persists until this runs.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((SettingsBase)settings).Save();
        }

        internal static void EnterLock(object lockObject)
        {
            Monitor.Enter(lockObject);
        }

        /// <summary>
        /// Returns false when the timeout elapses; callers must release the lock only after a true
        /// result.
        /// </summary>
        internal static bool TryEnterLock(object lockObject, int millisecondsTimeout)
        {
            return Monitor.TryEnter(lockObject, millisecondsTimeout);
        }
    }
}
