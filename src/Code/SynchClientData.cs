using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Newtonsoft.Json;
using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// 客户同步: pulls the site's customers into the local database (the CRM window's data): the
    /// tags and tag groups, then the customers with their purchase, social-circle and needs records
    /// and the dictionary, each kind page by page from its last stored tick, as the CRM window does.
    /// </summary>
    public class SynchClientData : SynchWorker
    {
        public static readonly SynchClientData Instance = new SynchClientData();

        private const int PageSize = 800;

        protected override void Synch()
        {
            try
            {
                string tagsUrl = string.Format("{0}hndlTagsManageData.ashx", Config.ServerURL);
                if (!Pull<TagItem>(tagsUrl, "siteid", "opid", "sessionid", "ms", "PageIndex", "action", "GetTags", "result", "", CRMManage.GetTagSynchTick, CRMManage.UpdateLocalTag))
                    return;
                if (!Pull<TagsGroupItem>(tagsUrl, "siteid", "opid", "sessionid", "ms", "PageIndex", "action", "GetTagsGroup", "result", "", CRMManage.GetTagsGroupSynchTick, CRMManage.UpdateLocalTagsGroup))
                    return;

                string url = Config.ServerURL + Lookup(38194);
                if (!PullKind<BasicInfoItem>(url, 38300, CRMManage.GetBasicInfoSynchTick, CRMManage.UpdateLocalBasicInfo))
                    return;
                if (!PullKind<ConsumeItem>(url, 38330, CRMManage.GetConsumeSynchTick, CRMManage.UpdateLocalConsume))
                    return;
                if (!PullKind<FriendCircleItem>(url, 38356, CRMManage.GetFriendCircleSynchTick, CRMManage.UpdateLocalFriendCircle))
                    return;
                if (!PullKind<DemandItem>(url, 38392, CRMManage.GetDemandSynchTick, CRMManage.UpdateLocalDemand))
                    return;
                PullKind<DictionaryItem>(url, 38416, CRMManage.GetDictionarySynchTick, CRMManage.UpdateLocalDictionary);
            }
            catch (Exception ex)
            {
                LogHelper.Log("同步客户资料时错误：" + ex.ToString());
            }
        }

        private static string Lookup(int id)
        {
            return StringTable.StringLookup.GetString(id);
        }

        private static bool PullKind<T>(string url, int kind, Func<long> tick, Func<List<T>, bool> save)
        {
            return Pull(url, Lookup(5594), Lookup(5610), Lookup(5634), Lookup(38142), Lookup(38162), Lookup(5556), Lookup(kind), Lookup(10482), Lookup(5846), tick, save);
        }

        /// <summary>
        /// One kind, page after page: a full page asks for the next one (from the tick the saved page
        /// left). False when the server failed or refused.
        /// </summary>
        private static bool Pull<T>(string url, string siteKey, string operatorKey, string sessionKey, string tickKey, string sizeKey, string actionKey, string action,
            string resultHeader, string success, Func<long> tick, Func<List<T>, bool> save)
        {
            while (true)
            {
                HttpHelper http = new HttpHelper();
                http.PostMode = 2;
                http.HandleCookies = false;
                http.KeepAlive = true;
                http.Timeout = 60;
                http.AddPostKey(siteKey, Config.SiteID);
                http.AddPostKey(operatorKey, PublicClass.OperatorID);
                http.AddPostKey(sessionKey, PublicClass.SessionID);
                http.AddPostKey(tickKey, tick().ToString());
                http.AddPostKey(sizeKey, PageSize.ToString());
                http.AddPostKey(actionKey, action);
                string text = http.GetUrl(url);
                if (http.Error || http.WebResponse == null)
                    return false;
                string result = ((NameValueCollection)http.WebResponse.Headers)[resultHeader];
                if (string.IsNullOrEmpty(result) || !result.EndsWith(success))
                    return false;
                List<T> list = JsonConvert.DeserializeObject<List<T>>(text);
                if (list == null || list.Count == 0)
                    return true;
                save(list);
                if (list.Count != PageSize)
                    return true;
            }
        }
    }
}
