/*
 * Stand-in for the obfuscator's hidden-string tables and start-up calls. The program reads its own
 * texts, keys and resource names from encrypted tables that are not decoded here: every id answers
 * string.Empty, and the warm-up calls, which have no visible effect, do nothing. The
 * metadata-token helper resolves a token in this program's own module.
 */
namespace StringResources
{
    internal static class StringTable
    {
        internal static string rLdcoQXjdLZ(int id) => string.Empty;

        internal static string GetString(int id) => string.Empty;
    }
}

namespace StringTable
{
    internal static class StringLookup
    {
        internal static string HmSYV5FcJ9g(int id) => string.Empty;

        internal static string GetString(int id) => string.Empty;
    }
}

namespace App.Bootstrap
{
    internal static class Loader
    {
        internal static void Warmup()
        {
        }
    }
}

namespace App.Bootstrap.Startup
{
    internal static class Loader
    {
        internal static void Warmup()
        {
        }
    }
}

namespace ContextMenus
{
    partial class DisabledContextMenuHandler
    {
        internal static void LrtddP8UHcpxMKVNkm2b(object o)
        {
        }
    }
}

namespace HostProvider
{
    internal static class DefaultCacheProvider
    {
        internal static string GetMessageSource() => string.Empty;

        internal static string GetRuntimeState() => string.Empty;
    }
}

namespace Localization
{
    internal static class ResourceStrings
    {
        internal static string CachedItemsText() => string.Empty;

        internal static string Text046() => string.Empty;

        internal static string Text067() => string.Empty;

        internal static string Text072() => string.Empty;

        internal static string Text078() => string.Empty;

        internal static string Text089() => string.Empty;

        internal static string Text119() => string.Empty;

        internal static string Text095() => string.Empty;

        internal static string Text100() => string.Empty;
    }
}

namespace WeChat.Forms
{
    public partial class frmMain
    {
        internal static string ReadStoredSettingOne() => string.Empty;

        internal static string ReadStoredSettingTwo() => string.Empty;

        internal static string ReadStoredSettingThree() => string.Empty;

        internal static string ReadStoredSettingFour() => string.Empty;

        internal static string ReadStoredSettingFive() => string.Empty;

        internal static string ReadStoredSettingSix() => string.Empty;

        internal static string ReadStoredSettingSeven() => string.Empty;

        internal static string ReadStoredSettingEight() => string.Empty;

        internal static string ReadSettingFourteen() => string.Empty;
    }
}

namespace WeChat.Forms
{
    public partial class frmKnowledge
    {
        internal static string OS9P72ifsM() => string.Empty;

        internal static string mxaPFgG8P0() => string.Empty;

        internal static string GetLocalizedText() => string.Empty;

        internal static string GetPagingSource() => string.Empty;

        internal static string GetBindingData() => string.Empty;

        internal static string GetEditSource() => string.Empty;
    }
}

namespace Messages
{
    internal static class ResourceStrings
    {
        internal static string LocalizedString25022() => string.Empty;

        internal static string LocalizedString25042() => string.Empty;

        internal static string LocalizedString25260() => string.Empty;

        internal static string LocalizedString25360() => string.Empty;

        internal static string LocalizedString25556() => string.Empty;

        internal static string LocalizedString25574() => string.Empty;

        internal static string LocalizedString25628() => string.Empty;

        internal static string LocalizedString25766() => string.Empty;
    }
}

namespace DataModule
{
    internal static class SettingsProvider
    {
        internal static string oaXqfGrhdn() => string.Empty;

        internal static string xFkQD4nsTF() => string.Empty;
    }
}

namespace Metadata
{
    internal static class TokenResolver
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(TokenResolver).Module.ResolveType(token).TypeHandle;
        }
    }
}

namespace Bootstrap
{
    internal static class StartupRunner
    {
        internal static void zPsqUy9zEqOEL()
        {
        }
    }
}

namespace RuntimeTypeResolver
{
    internal static class TypeHandleResolver
    {
        internal static global::System.RuntimeTypeHandle gIHqUy1FBSsI7(int token)
        {
            return typeof(TypeHandleResolver).Module.ResolveType(token).TypeHandle;
        }
    }
}

namespace MediaResources
{
    internal static class LocalizedResources
    {
        internal static global::System.Drawing.Icon ResourceIcon() => global::System.Drawing.Icon.FromHandle(new global::System.Drawing.Bitmap(16, 16).GetHicon());
    }
}

namespace DataAccess
{
    internal static class AppSession
    {
        internal static string vH2qLOEm3s() => string.Empty;
    }
}

namespace ControlTextHost
{
    internal static class AppServiceHub
    {
        internal static string bQ9IbVU7EH() => string.Empty;

        internal static string DHuILDtWyR() => string.Empty;

        internal static string GWrIjcJt8k() => string.Empty;

        internal static string XcWIIMa6HK() => string.Empty;

        internal static string fhAIi8BN4A() => string.Empty;

        internal static string oieIr6WfSf() => string.Empty;

        internal static string R1BIWxSr3t() => string.Empty;

        internal static string zt5IaX6Q2d() => string.Empty;

        internal static string znRIG8xGnU() => string.Empty;

        internal static string L6OIhse5qe() => string.Empty;
    }
}

namespace SessionProvider
{
    internal static class ResourceProvider
    {
        internal static string gJWaZ4R44g() => string.Empty;

        internal static string sYoaCMqdkN() => string.Empty;
    }
}

namespace AppStateStore
{
    internal static class SettingsProvider
    {
        internal static string meKG2spiH0() => string.Empty;

        internal static string snyb390otv() => string.Empty;

        internal static string vyWbd0MSD4() => string.Empty;
    }
}
