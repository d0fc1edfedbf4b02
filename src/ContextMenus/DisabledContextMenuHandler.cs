using CefSharp;
using CefSharp.WinForms;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ContextMenus
{
    partial class DisabledContextMenuHandler : IMenuHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OnBeforeContextMenu(IWebBrowser b, IContextMenuParams c)
        {
            // IsDisabled always returns false, so every right-click reports that no context menu
            // should be shown.
            return IsDisabled();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisabledContextMenuHandler()
        {
            // Each new handler runs the app's startup warm-up before the call below.
            InitializeDependencies();
            LrtddP8UHcpxMKVNkm2b(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            App.Bootstrap.Startup.Loader.Warmup();
        }
    }
}
