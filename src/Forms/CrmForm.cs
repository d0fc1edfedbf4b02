using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeChat.Code;
using WeChat.Controls;
using WeChat.DS;
using WeChat.DS.DSTableAdapters;
using WeChat.Forms.Dialog;
using WeChat.Forms.Message;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    public partial class CrmForm : Form
    {
        #region === 线程操作 ===

        /// <summary>
        /// Runs on the worker thread. e.Result is {"", data, count} on success, {message} when a
        /// sync step stops, or {"ERROR", message} on an exception, so callers must check the first
        /// element before reading the rest.
        /// </summary>
        private void DoCrmWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker _bg = sender as BackgroundWorker;
            #region -- 异常 --

            try
            {
                #endregion
                Object[] _args = (object[]) e.Argument;
                if (_doType == "c_refresh")
                {
                    // Cancellation is checked here only once; after this point only the sync loops
                    // check it, and only before each page.
                    if (_bg.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    #region -- 下载基本数据 --

                    // The download runs only when DoSynch is false. The first step that returns a
                    // non-empty message ends the work, and the later steps are skipped.
                    if (!((SynchClientData) GetSynchClientData()).DoSynch)
                    {
                        _bg.ReportProgress(0, FormatString(GetCrmService(), 1));
                        var _message = string.Empty;
                        _message = SyncTags(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 2));
                        _message = SyncTagsGroups(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 3));
                        _message = LoadBasicInfo(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 4));
                        _message = LoadConsumeItems(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 5));
                        _message = LoadFriendCircle(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 6));
                        _message = LoadDemands(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }

                        _bg.ReportProgress(0, FormatString(GetCrmService(), 7));
                        _message = LoadDictionaries(_bg);
                        if (_message != "")
                        {
                            e.Result = new object[] {_message};
                            return;
                        }
                    }

                    #endregion -- 下载基本数据 --

                    #region -- 获取数据 --

                    _bg.ReportProgress(0, GetDataCache());
                    var _wxOwner = CRMManage.GetWXOwners(CheckInt(ownerFilter));
                    // Local online owners are added first. A server owner is added only if its key
                    // is not already among them, so the local entry wins on a duplicate ID.
                    var _localOwner = GlobalContext.GetAllOnlineWXOwnerItem();
                    // A new list is assigned rather than clearing the old one, so anything still
                    // holding the old list keeps its old contents.
                    GlobalHelper.WXOwnerList = new List<WXOwnerItem>();
                    var _existsOwner = new List<string>();
                    if (_localOwner != null && _localOwner.Count > 0)
                        foreach (var _wxItem in _localOwner)
                        {
                            _existsOwner.Add(_wxItem.WXOwnerID);
                            GlobalHelper.WXOwnerList.Add(_wxItem);
                        }

                    if (_wxOwner != null && _wxOwner.Count > 0)
                        foreach (var _wxItem in _wxOwner)
                        {
                            if (_existsOwner.Count <= 0 || _existsOwner.IndexOf(_wxItem.Key) <= -1)
                                GlobalHelper.WXOwnerList.Add(_wxItem.Value);
                        }

                    GlobalHelper.Tags = CRMManage.GetTags();
                    GlobalHelper.Categorys = CRMManage.GetCategorys(1);
                    int _counts = 0;
                    // _args must hold two ints, two dates and two non-null values at indexes 0 to
                    // 5. A null at index 4 or 5 throws, and the catch turns that into an "ERROR"
                    // result.
                    var _getData = CRMManage.SearchBasicInfoData(CheckInt(_args[0]),
                        CheckInt(_args[1]), ref _counts,
                        CheckDateTime(_args[2]), CheckDateTime(_args[3]), _args[4].ToString(), _args[5].ToString());
                    e.Result = new object[] {"", _getData, _counts};

                    #endregion -- 获取数据 --
                }
                else if (_doType == "c_loadData")
                {
                    var _counts = 0;
                    var _getData = CRMManage.SearchBasicInfoData(CheckInt(_args[0]),
                        CheckInt(_args[1]), ref _counts,
                        CheckDateTime(_args[2]), CheckDateTime(_args[3]), _args[4].ToString(), _args[5].ToString());
                    e.Result = new object[] {"", _getData, _counts};
                }
                #region -- 异常 --
            }
            catch (Exception ex)
            {
                e.Result = new object[] {"ERROR", GetExceptionMessage(ex)};
            }

            #endregion
        }

        #region -- 下载数据 --

        /// <summary>
        /// Fetches tags one page at a time and stores each page before asking for the next. Returns
        /// "" on success, otherwise the message to show; pages stored before a failure or cancel
        /// stay stored.
        /// </summary>
        private string SyncTags(BackgroundWorker bg)
        {
            while (true)
            {
                // The shared client is configured only once; later calls and later pages reuse it.
                if (apiClient == null)
                {
                    apiClient = new HttpHelper();
                    SetHttpPostMode(apiClient, 2);
                    SetHandleCookies(apiClient, false);
                    SetKeepAlive(apiClient, true);
                    SetHttpTimeout(apiClient, 60);
                }
                else
                {
                    AddPostParameter(apiClient, GetItemByIndex(5954), "");
                }

                // Checked before every page request, so a cancel takes effect between pages and
                // never in the middle of one.
                if (bg.CancellationPending)
                    return (string) GetItemByIndex(37544);

                int _pageSize = 800;
                AddPostParameter(apiClient, "SiteID", Config.SiteID);
                AddPostParameter(apiClient, "OperatorID", PublicClass.OperatorID);
                AddPostParameter(apiClient, "SessionID", PublicClass.SessionID);
                // Every other parameter is the same on each page, so only this tick can make the
                // next request differ from the last.
                AddPostParameter(apiClient, "timestamp", GetTagSyncTick().ToString());
                AddPostParameter(apiClient, GetItemByIndex(37580), _pageSize.ToString());
                AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37594));
                var _url = Config.ServerURL + GetItemByIndex(37612);
                var _responseJson = (string) FetchUrl(apiClient, _url);

                if (HasError(apiClient))
                    return (string) GetItemByIndex(37646);

                var _state = (string) GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
                if (string.IsNullOrEmpty(_state))
                    return (string) GetItemByIndex(37672);
                if (!EndsWithText(_state, ""))
                    return _state;

                var _list1 = JsonConvert.DeserializeObject<List<TagItem>>(_responseJson);
                // A null result (a JSON "null" body) or an empty page is treated as the end of the
                // data, not as an error.
                if (_list1 == null || _list1.Count <= 0)
                    return "";

                CRMManage.UpdateLocalTag(_list1);
                // Only a full page can mean more remain. For example, 1700 tags come back as 800,
                // 800 and 100 in three requests. Exactly 1600 takes a third request, which comes
                // back empty.
                if (_list1.Count != _pageSize)
                    return "";
            }
        }

        /// <summary>
        /// Same paging loop as SyncTags. It calls the same URL, and the request differs only in the
        /// value passed for parameter 5556 and the tick it reads.
        /// </summary>
        private string SyncTagsGroups(BackgroundWorker bg)
        {
            while (true)
            {
                if (apiClient == null)
                {
                    apiClient = new HttpHelper();
                    SetHttpPostMode(apiClient, 2);
                    SetHandleCookies(apiClient, false);
                    SetKeepAlive(apiClient, true);
                    SetHttpTimeout(apiClient, 60);
                }
                else
                {
                    AddPostParameter(apiClient, GetItemByIndex(5954), "");
                }

                if (bg.CancellationPending)
                    return (string) GetItemByIndex(37544);

                int _pageSize = 800;
                AddPostParameter(apiClient, "SiteID", Config.SiteID);
                AddPostParameter(apiClient, "OperatorID", PublicClass.OperatorID);
                AddPostParameter(apiClient, "SessionID", PublicClass.SessionID);
                long _tick = GetTagsGroupSyncTick();
                AddPostParameter(apiClient, "timestamp", _tick.ToString());
                AddPostParameter(apiClient, GetItemByIndex(37580), _pageSize.ToString());
                AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37688));
                var _url = Config.ServerURL + GetItemByIndex(37612);
                var _responseJson = (string) FetchUrl(apiClient, _url);

                if (HasError(apiClient))
                    return (string) GetItemByIndex(37646);

                var _state = (string) GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
                if (string.IsNullOrEmpty(_state))
                    return (string) GetItemByIndex(37672);
                if (!EndsWithText(_state, ""))
                    return _state;

                var _list1 = JsonConvert.DeserializeObject<List<TagsGroupItem>>(_responseJson);
                if (_list1 == null || _list1.Count <= 0)
                    return "";

                CRMManage.UpdateLocalTagsGroup(_list1);
                if (_list1.Count != _pageSize)
                    return "";
            }
        }

        #endregion -- 下载数据 --

        #endregion === 线程操作 ===
    }
}
