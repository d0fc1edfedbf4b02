/*
 * Stand-in for the obfuscator's hidden-string tables and start-up calls. The program reads its own
 * texts, keys and resource names from encrypted tables that are not decoded here: every id answers
 * an empty string, one string instance of its own per id, kept for later calls (a comparison by
 * reference tells one id from another, as with a table that decodes each id once; a comparison by
 * value finds every answer equal). The warm-up calls, which have no visible effect, do nothing. The
 * metadata-token helper resolves a token in this program's own module.
 */
namespace StringResources
{
    internal static class StringTable
    {
        private static readonly global::System.Collections.Generic.Dictionary<int, string> answers = new global::System.Collections.Generic.Dictionary<int, string>();

        internal static string rLdcoQXjdLZ(int id) => Answer(answers, id);

        internal static string GetString(int id) => Answer(answers, id);

        internal static string Lookup(int id) => Answer(answers, id);

        /// <summary>The empty answer kept for the id: one instance of its own per id.</summary>
        internal static string Answer(global::System.Collections.Generic.Dictionary<int, string> table, int id)
        {
            lock (table)
            {
                string answer;
                if (!table.TryGetValue(id, out answer))
                {
                    answer = string.Copy(string.Empty);
                    table[id] = answer;
                }
                return answer;
            }
        }
    }
}

namespace StringTable
{
    internal static class StringLookup
    {
        private static readonly global::System.Collections.Generic.Dictionary<int, string> answers = new global::System.Collections.Generic.Dictionary<int, string>();

        internal static string HmSYV5FcJ9g(int id) => global::StringResources.StringTable.Answer(answers, id);

        internal static string GetString(int id) => global::StringResources.StringTable.Answer(answers, id);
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

        internal static string GetDefault() => string.Empty;

        internal static string ReadValue() => string.Empty;

        internal static global::System.Drawing.Icon HWAFARAWFm() => global::System.Drawing.Icon.FromHandle(new global::System.Drawing.Bitmap(16, 16).GetHicon());
    }
}

namespace DefaultValueStore
{
    internal static class ValueProvider
    {
        internal static string GetValue() => string.Empty;
    }
}

namespace Localization
{
    internal static class ResourceStrings
    {
        internal static string CachedItemsText() => string.Empty;

        internal static string Text116() => string.Empty;

        internal static string Text046() => string.Empty;

        internal static string Text067() => string.Empty;

        internal static string Text072() => string.Empty;

        internal static string Text078() => string.Empty;

        internal static string Text089() => string.Empty;

        internal static string Text119() => string.Empty;

        internal static string Text095() => string.Empty;

        internal static string Text100() => string.Empty;

        internal static string Text107() => string.Empty;

        internal static string Text155() => string.Empty;

        internal static string Text032() => string.Empty;

        internal static string Text033() => string.Empty;

        internal static string Text035() => string.Empty;

        internal static string Text036() => string.Empty;

        internal static string Text037() => string.Empty;

        internal static string Text009() => string.Empty;

        internal static string Text186() => string.Empty;

        internal static string Text056() => string.Empty;

        internal static string Text063() => string.Empty;

        internal static string Text091() => string.Empty;

        internal static string Text098() => string.Empty;

        internal static string Text159() => string.Empty;

        internal static string Text171() => string.Empty;

        internal static string Text172() => string.Empty;

        internal static string Text173() => string.Empty;

        internal static string Text174() => string.Empty;

        internal static string Text175() => string.Empty;

        internal static string Text038() => string.Empty;

        internal static string Text008() => string.Empty;

        internal static string Text133() => string.Empty;

        internal static string Text168() => string.Empty;

        internal static string Text034() => string.Empty;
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

        internal static string LocalizedString25610() => string.Empty;

        internal static string LocalizedString25592() => string.Empty;

        internal static string LocalizedString25240() => string.Empty;
    }
}

namespace DataModule
{
    internal static class SettingsProvider
    {
        internal static string oaXqfGrhdn() => string.Empty;

        internal static string ibMBni4qsn() => string.Empty;

        internal static string hh5qEqSbGU() => string.Empty;

        internal static string GetCurrentAccount() => string.Empty;

        internal static string xFkQD4nsTF() => string.Empty;

        internal static string GetUserInfo() => string.Empty;

        internal static string FYTBkVylyU() => string.Empty;

        internal static string H4Bq1D9xWA() => string.Empty;

        internal static string GetHtmlHeadInfo() => string.Empty;

        internal static string GetUserSetting() => string.Empty;

        internal static string GetDefaultSettings() => string.Empty;

        internal static string GetDefaultSetting() => string.Empty;

        internal static string GetAppSetting() => string.Empty;

        internal static string GetItems() => string.Empty;

        internal static string GetName() => string.Empty;

        internal static string VBKQQRr9M1() => string.Empty;

        internal static string BqFqa8tWpQ() => string.Empty;

        internal static string Y8OBTcq6bD() => string.Empty;

        internal static string XJEB5rSyiY() => string.Empty;

        internal static string UD6BRm5udf() => string.Empty;

        internal static string vlvBUFL7G5() => string.Empty;

        internal static string bToB4g3W22() => string.Empty;

        internal static string lvlBWnjypm() => string.Empty;

        internal static string CiYQd1R5wW() => string.Empty;

        internal static string fcxQKUD6FW() => string.Empty;

        internal static string GetSystemSetting() => string.Empty;

        internal static string GetPathSetting() => string.Empty;

        internal static string GetImageExtensions() => string.Empty;

        internal static string GetDocumentExtensions() => string.Empty;

        internal static string GetFileTypeList() => string.Empty;

        internal static string GetMaxLengthLimit() => string.Empty;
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

namespace WeChat.Services
{
    public partial class ChatService
    {
        internal static string ResolveByIndex(int id) => global::StringResources.StringTable.rLdcoQXjdLZ(id);
    }
}

namespace WeChat.Models
{
    public partial class WXUser
    {
        internal static string GetResourceString(int id) => global::StringResources.StringTable.rLdcoQXjdLZ(id);

        internal static string DecryptString(int id) => global::StringResources.StringTable.rLdcoQXjdLZ(id);
    }
}

namespace AppStateStore
{
    internal static class SettingsProvider
    {
        internal static string R2ObgBZVH3() => string.Empty;

        internal static string snyb390otv() => string.Empty;

        internal static string meKG2spiH0() => string.Empty;

        internal static string mB0GzKwyyV() => string.Empty;

        internal static string WYp9AJNQhx() => string.Empty;

        internal static string VnU9RdlRB0() => string.Empty;

        internal static string FetchUserRecord() => string.Empty;

        internal static string GetSettingsRecord() => string.Empty;

        internal static string PHv93iBMAP() => string.Empty;

        internal static string vyWbd0MSD4() => string.Empty;

        internal static string C7q9CGDQve() => string.Empty;

        internal static string Joq9lOlkQR() => string.Empty;

        internal static string GetCurrentOperator() => string.Empty;

        internal static string GetValue() => string.Empty;
    }
}

namespace SessionProvider
{
    internal static class ResourceProvider
    {
        internal static string zkBaTMCd7Q() => string.Empty;

        internal static string JDIad0Cn93() => string.Empty;

        internal static string L6ValhlbtS() => string.Empty;

        internal static string Fn4imYNcMO() => string.Empty;

        internal static string kyFiOHJsOe() => string.Empty;

        internal static string cfdi64ZdYp() => string.Empty;

        internal static string P6gdqiPpr1() => string.Empty;

        internal static string rExTVN7bOr() => string.Empty;

        internal static string e0OWT83sWv() => string.Empty;

        internal static string nTEWSOEh3Q() => string.Empty;

        internal static string SfaBdvfu9S() => string.Empty;

        internal static string UOydg0fXiC() => string.Empty;

        internal static string IxwTBmJkMy() => string.Empty;

        internal static string pZ6d0JCStp() => string.Empty;

        internal static string drkWz8nnB3() => string.Empty;

        internal static string gJWaZ4R44g() => string.Empty;

        internal static string sYoaCMqdkN() => string.Empty;
    }
}

namespace DataAccess
{
    internal static class AppSession
    {
        internal static string F87q7DW1SA() => string.Empty;

        internal static string Lliha3uuA8() => string.Empty;

        internal static string J9oqPA3bRF() => string.Empty;

        internal static string QueryData() => string.Empty;

        internal static string vH2qLOEm3s() => string.Empty;
    }
}

namespace ContactBridge
{
    internal static class BindingProvider
    {
        internal static string LsCa730LWR() => string.Empty;

        internal static string GetShared() => string.Empty;

        internal static string KIWqGsV3aB() => string.Empty;

        internal static string Fe9qemGpoo() => string.Empty;

        internal static string Tmhq9pJyeL() => string.Empty;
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

namespace WeChat.Properties
{
    internal static partial class Resources
    {
        internal static global::System.Drawing.Image WaPcyyP3kf() => new global::System.Drawing.Bitmap(16, 16);

        internal static global::System.Drawing.Image RHpCTqqIY() => new global::System.Drawing.Bitmap(16, 16);

        internal static global::System.Drawing.Image RbkYDv9xVS() => new global::System.Drawing.Bitmap(16, 16);

        internal static global::System.Drawing.Image GetImage() => new global::System.Drawing.Bitmap(16, 16);
    }
}

namespace MediaResources
{
    internal static class LocalizedResources
    {
        internal static string ResourceText34() => string.Empty;

        internal static global::System.Drawing.Icon ResourceIcon() => global::System.Drawing.Icon.FromHandle(new global::System.Drawing.Bitmap(16, 16).GetHicon());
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

namespace AppDataProvider
{
    // Obfuscated data getters of the group tools; nothing built calls them. The owner list is the signed-in accounts.
    internal static class Data
    {
        internal static object GetOwnerList() => global::WeChat.Services.GlobalContext.GetAllOnlineWXOwnerItem();

        internal static object GetFriendList() => null;

        internal static object GetContactList() => null;

        internal static object GetSelfInfo() => null;

        internal static object GetAppState() => null;
    }
}
