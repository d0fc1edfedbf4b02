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

namespace TextResources
{
    internal static class StringResources
    {
        internal static string ResourceText2() => string.Empty;

        internal static string ResourceText3() => string.Empty;

        internal static string ResourceText4() => string.Empty;

        internal static string ResourceText5() => string.Empty;

        internal static string ResourceText6() => string.Empty;

        internal static string ResourceText7() => string.Empty;

        internal static string ResourceText32() => string.Empty;

        internal static string ResourceTextOther() => string.Empty;

        internal static string ResourceText14() => string.Empty;

        internal static string ResourceText15() => string.Empty;

        internal static string ResourceText23() => string.Empty;

        internal static string ResourceText28() => string.Empty;

        internal static string ResourceText30() => string.Empty;
    }
}

namespace WeChat.Forms
{
    public partial class frmCRM
    {
        internal static string GetDataSet() => string.Empty;

        internal static string GetDataStore() => string.Empty;

        internal static string GetDictionaryProvider() => string.Empty;

        internal static string GetCurrentView() => string.Empty;
    }
}

namespace DataAccess
{
    internal static class AppSession
    {
        internal static string F87q7DW1SA() => string.Empty;

        internal static string Lliha3uuA8() => string.Empty;

        internal static string J9oqPA3bRF() => string.Empty;
    }
}

namespace AppStateStore
{
    internal static class SettingsProvider
    {
        internal static string vyWbd0MSD4() => string.Empty;

        internal static string GetCurrentOperator() => string.Empty;

        internal static string GetValue() => string.Empty;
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

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo
    {
        internal static string GetAllText() => string.Empty;

        internal static string GetFirstSourceText() => string.Empty;

        internal static string GetSecondSourceText() => string.Empty;

        internal static string GetPeriodOptions() => string.Empty;

        internal static string GetStatusOptions() => string.Empty;

        internal static string GetOptionItems() => string.Empty;

        internal static string GetDateFormat() => string.Empty;
    }
}

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo
    {
        internal static string GetSharedContext() => string.Empty;

        internal static string GetSavingPrompt() => string.Empty;

        internal static string GetUnselectedText() => string.Empty;

        internal static string GetSexOptionOne() => string.Empty;

        internal static string GetSexOptionTwo() => string.Empty;

        internal static string GetAgeOptions() => string.Empty;

        internal static string GetEducationOptions() => string.Empty;

        internal static string GetIncomeOptions() => string.Empty;

        internal static string GetBirthdayFormat() => string.Empty;
    }
}
