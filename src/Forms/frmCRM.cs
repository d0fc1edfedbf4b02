/*
 * Runs the customer window's background data load: the worker handler picks a branch from the
 * actionName field, optionally syncs server data, builds the account list and searches one page of
 * customer records. The two fetch methods below share the httpHelper field and pull tags and tag
 * groups page by page into local storage. Each sync step returns an empty string on success or a
 * message that stops the run. The caller reads e.Result as an array: a message first, then the
 * data and total count on success, or "error" and the exception text on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Models;
using WeChat.Services;
using Newtonsoft.Json;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmCRM : Form
    {
        //后台数据更新
        private void RunDataWork(object sender, DoWorkEventArgs e)
        {
            // The handler's sender is the BackgroundWorker that raised DoWork; its ReportProgress
            // and CancellationPending are used below.
            BackgroundWorker bw = sender as BackgroundWorker;
            try
            {
                // The argument is expected to hold at least six items, read as indexes 0 to 5 in
                // the customer search calls.
                object[] queryString = (object[])e.Argument;
                // The branch comes from the actionName field, not from the argument; any other
                // value leaves e.Result null.
                switch (actionName)
                {
                    case "gridData":
                        #region 加载数据

                        // Cancellation is checked once here, before the sync chain starts; the
                        // fetch methods check again on each page and return a message instead of
                        // setting e.Cancel.
                        if (bw.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // The sync chain runs only when DoSynch is false; the steps run in a fixed
                        // order and the first non-empty result is passed back as a one-item array
                        // and ends the work.
                        if (((SynchClientData)GlobalHelper.SynchData).DoSynch == false)
                        {
                            bw.ReportProgress(0, "正在获取标签信息...");
                            string result = string.Empty;

                            // Tags are fetched before tag groups, so in the same run the tag fetch
                            // creates httpHelper and the group fetch finds it already set.
                            result = FetchTagsData(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取标签组信息...");
                            result = FetchTagsGroupData(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取客户分类信息...");
                            result = SyncBasicInfo(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取群组信息...");
                            result = SyncConsume(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取微信客户信息...");
                            result = SyncFriendCircle(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取微信客户标签数据...");
                            result = LoadDemands(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }

                            bw.ReportProgress(0, "正在获取微信群组成员数据...");
                            result = LoadDictionaries(bw);
                            if (result != "")
                            {
                                e.Result = new object[] { result };
                                return;
                            }
                        }

                        bw.ReportProgress(0, "正在获取在线微信账号...");
                        // Merges the accounts into GlobalHelper.WXOwnerList. Online accounts go in
                        // first, then stored accounts whose key does not match an online WXID. For
                        // example, online A and B with stored A and C gives A (online), B, C.
                        Dictionary<string, WXOwnerItem> items = CRMManage.GetWXOwners(Convert.ToString(searchOwnerId));

                        List<WXOwnerItem> onlineItems = GlobalContext.GetAllOnlineWXOwnerItem();

                        // The shared list is replaced, not cleared, so a reader holding the old
                        // list keeps the old entries.
                        GlobalHelper.WXOwnerList = new List<WXOwnerItem>();

                        List<string> WXIDList = new List<string>();
                        if (onlineItems != null && onlineItems.Count > 0)
                        {
                            foreach (WXOwnerItem item in onlineItems)
                            {
                                GlobalHelper.WXOwnerList.Add(item);

                                WXIDList.Add(item.owneruin);
                            }
                        }

                        if (items != null && items.Count > 0)
                        {
                            foreach (KeyValuePair<string, WXOwnerItem> kv in items)
                            {
                                if (WXIDList.IndexOf(kv.Key) > -1)
                                    continue;
                                GlobalHelper.WXOwnerList.Add(kv.Value);
                            }
                        }
                        GlobalHelper.Tags = CRMManage.GetTags();
                        GlobalHelper.Categorys = CRMManage.GetCategorys(1);

                        int count = 0;
                        // The search fills count through ref with the total match count, which is
                        // returned beside the page of data.
                        CRMBasicInfo data = CRMManage.SearchBasicInfoData(Convert.ToInt32(queryString[0]), Convert.ToInt32(queryString[1]), ref count, Convert.ToDateTime(queryString[2]), Convert.ToDateTime(queryString[3]), queryString[4].ToString(), queryString[5].ToString());
                        e.Result = new object[] { "", data, count };
                        break;
                        #endregion
                    // Re-runs only the search and skips the sync and account steps, so it relies
                    // on the tags, categories and account list set by an earlier gridData run.
                    case "loadGridData":
                        int total = 0;
                        CRMBasicInfo gridData = CRMManage.SearchBasicInfoData(Convert.ToInt32(queryString[0]), Convert.ToInt32(queryString[1]), ref total, Convert.ToDateTime(queryString[2]), Convert.ToDateTime(queryString[3]), queryString[4].ToString(), queryString[5].ToString());
                        e.Result = new object[] { "", gridData, total };
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in either branch becomes a two-item result of "error" and a
                // message built from the exception.
                e.Result = new object[] { "error", LogTextHelper.GetExceptionMsg(ex) };
            }
        }

        /// <summary>
        /// Requests tag groups from the server page by page and stores each page locally. Returns
        /// an empty string when done or a message when cancelled or failed.
        /// </summary>
        private string FetchTagsGroupData(BackgroundWorker bw)
        {
            while (true)
            {
                // httpHelper is a field shared with FetchTagsData; it is built and set up only
                // once, and on later passes an "isEnd" parameter is added to the reused helper.
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    SetPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    SetTimeout(httpHelper, 60);
                }
                else
                {
                    httpHelper.AddPostKey("isEnd", "");
                }

                if (bw.CancellationPending)
                    return "操作已取消";

                int pageSize = 800;
                httpHelper.AddPostKey("siteid", Config.SiteID);
                httpHelper.AddPostKey("opid", PublicClass.OperatorID);
                httpHelper.AddPostKey("sessionid", PublicClass.SessionID);
                // The tick value is read again on every pass, so each request sends whatever value
                // it returns after the previous page was stored.
                httpHelper.AddPostKey("ms", GetTagsGroupSyncTickValue().ToString());
                httpHelper.AddPostKey("PageIndex", pageSize.ToString());
                httpHelper.AddPostKey("action", "GetTagsGroup");

                string response = httpHelper.GetUrl(string.Format("{0}hndlTagsManageData.ashx", Config.ServerURL));
                if (HasHttpError(httpHelper))
                    return "服务器请求失败";

                string result = GetNameValue(GetResponseHeaders(GetWebResponse(httpHelper)), "result") as string;
                if (IsEmptyString(result))
                    return "服务器返回数据为空";
                // A result header that fails this check is returned as the message, which stops
                // the loop and the whole sync chain.
                if (!EndsWithText(result, ""))
                    return result;

                List<TagsGroupItem> tagGroups = JsonConvert.DeserializeObject<List<TagsGroupItem>>(response);
                // An empty or null page means there is nothing more to store and counts as
                // success.
                if (tagGroups == null || tagGroups.Count == 0)
                    return string.Empty;

                CRMManage.UpdateLocalTagsGroup(tagGroups);

                // Only a full page of 800 leads to another request. For example, 1700 groups come
                // back as 800, 800 and 100, and the loop stops after the third request.
                if (tagGroups.Count != pageSize)
                    return string.Empty;
            }
        }

        /// <summary>
        /// Works the same way as FetchTagsGroupData, but for tags. It uses the "GetTags" action and
        /// the tag tick value, and stores the results with UpdateLocalTag.
        /// </summary>
        private string FetchTagsData(BackgroundWorker bw)
        {
            while (true)
            {
                // In gridData this runs first, so this is where the shared helper is usually
                // created.
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    SetPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    SetTimeout(httpHelper, 60);
                }
                else
                {
                    httpHelper.AddPostKey("isEnd", "");
                }

                if (bw.CancellationPending)
                    return "操作已取消";

                int pageSize = 800;
                httpHelper.AddPostKey("siteid", Config.SiteID);
                httpHelper.AddPostKey("opid", PublicClass.OperatorID);
                httpHelper.AddPostKey("sessionid", PublicClass.SessionID);
                httpHelper.AddPostKey("ms", GetTagSyncTickValue().ToString());
                httpHelper.AddPostKey("PageIndex", pageSize.ToString());
                httpHelper.AddPostKey("action", "GetTags");

                string response = httpHelper.GetUrl(string.Format("{0}hndlTagsManageData.ashx", Config.ServerURL));
                if (HasHttpError(httpHelper))
                    return "服务器请求失败";

                string result = GetNameValue(GetResponseHeaders(GetWebResponse(httpHelper)), "result") as string;
                if (IsEmptyString(result))
                    return "服务器返回数据为空";
                if (!EndsWithText(result, ""))
                    return result;

                List<TagItem> tags = JsonConvert.DeserializeObject<List<TagItem>>(response);
                // An empty page ends the loop as success. A JSON body that cannot be parsed
                // throws, and RunDataWork catches it.
                if (tags == null || tags.Count == 0)
                    return string.Empty;

                CRMManage.UpdateLocalTag(tags);

                // Any page shorter than 800 is taken as the last one. A count that is an exact
                // multiple of 800 needs one more request that returns an empty page.
                if (tags.Count != pageSize)
                    return string.Empty;
            }
        }
    }
}
