/*
 * Syncs demand and dictionary records from the server into a local store in pages of 800, and
 * refreshes the window when a background load finishes. LoadDemands and LoadDictionaries share one
 * httpHelper field, which the first call creates and later calls reuse. Each of them returns a
 * status string, and on success that string is the LookupItem(5846) marker. OnLoadCompleted reads
 * a three-element result array, rebuilds the category combo box and refills basicInfoTable.
 * Selection, cache updates and paging all work against basicInfoSource and basicInfoTable, and a
 * page change starts a new query through QueryBasicInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Controls.CRM;
using WeChat.DS;
using System.Collections.Generic;
using System.ComponentModel;
using WeChat.Models;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;

using System.Runtime.CompilerServices;
namespace WeChat.Forms
{
    public partial class frmCRM : Form
    {
        #region Load加载数据
        /// <summary>
        /// 加载需求数据信息
        /// </summary>
        /// <param name="worker"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string LoadDemands(BackgroundWorker worker)
        {
            // Fetches one page per pass, and every exit returns a status string; a full page of tm
            // records means more may remain, so the loop runs again.
            while (true)
            {
                // The helper is created and configured only when the field is null, so later
                // passes and LoadDictionaries reuse the same settings.
                if (this.httpHelper == null)
                {
                    this.httpHelper = new WeChat.Code.HttpHelper();
                    SetPostMode(this.httpHelper, 2);
                    SetHandleCookies(this.httpHelper, false);
                    SetKeepAlive(this.httpHelper, true);
                    SetTimeout(this.httpHelper, 60);
                }
                else
                {
                    AddPostParameter(this.httpHelper, LookupItem(5954), "");
                }

                // Cancellation is checked once per page, before the request, so a page already
                // fetched is still stored.
                if (IsCancellationPending(worker))
                    return (string)LookupItem(38126);

                // Page size: a reply of exactly 800 rows is taken to mean another page follows.
                int tm = 800;

                AddPostParameter(this.httpHelper, LookupItem(5594), WeChat.Code.Config.SiteID);
                AddPostParameter(this.httpHelper, LookupItem(5610), WeChat.Code.PublicClass.OperatorID);
                AddPostParameter(this.httpHelper, LookupItem(5634), WeChat.Code.PublicClass.SessionID);
                // The sync tick is read afresh on every pass rather than once before the loop, so
                // each request uses the value current after the previous page was stored.
                AddPostParameter(this.httpHelper, LookupItem(38142), GetDemandSyncTickValue().ToString());
                AddPostParameter(this.httpHelper, LookupItem(38162), tm.ToString());
                AddPostParameter(this.httpHelper, LookupItem(5556), LookupItem(38392));
                string uri = (string)ConcatStrings(WeChat.Code.Config.ServerURL, LookupItem(38194));

                string result = (string)GetHttpUrl(this.httpHelper, uri);

                // A transport failure stops the sync with the LookupItem(38228) status; pages
                // already passed to UpdateLocalDemand stay stored.
                if (HasHttpError(this.httpHelper))
                    return (string)LookupItem(38228);

                // The server's verdict comes in a response header, not the body: an empty value is
                // a failure, and a value not ending with the LookupItem(5846) marker is returned
                // unchanged as the error text.
                string msg = (string)GetNameValue(GetResponseHeaders(GetWebResponse(this.httpHelper)), LookupItem(10482));
                if (IsEmptyString(msg))
                    return (string)LookupItem(38254);
                if (!EndsWithText(msg, LookupItem(5846)))
                    return msg;

                List<DemandItem> list = JsonConvert.DeserializeObject<List<DemandItem>>(result);

                // A null or empty list means nothing is left to sync and counts as success.
                if (list == null || GetDemandCount(list) <= 0)
                    return (string)LookupItem(5846);

                CRMManage.UpdateLocalDemand(list);

                // A short page, e.g. 350 of 800, ends the sync; if the total is an exact multiple
                // of 800, one extra request returns an empty list and ends at the check above.
                if (GetDemandCount(list) != tm)
                    return (string)LookupItem(5846);
            }
        }

        /// <summary>
        /// Load Base Data
        /// </summary>
        /// <param name="worker"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string LoadDictionaries(BackgroundWorker worker)
        {
            // Same paging loop, page size and status strings as LoadDemands; only the sync tick,
            // the LookupItem(38416) request value and the store it updates differ.
            while (true)
            {
                if (this.httpHelper == null)
                {
                    this.httpHelper = new WeChat.Code.HttpHelper();
                    SetPostMode(this.httpHelper, 2);
                    SetHandleCookies(this.httpHelper, false);
                    SetKeepAlive(this.httpHelper, true);
                    SetTimeout(this.httpHelper, 60);
                }
                else
                {
                    AddPostParameter(this.httpHelper, LookupItem(5954), "");
                }

                if (IsCancellationPending(worker))
                    return (string)LookupItem(38126);

                int tm = 800;

                AddPostParameter(this.httpHelper, LookupItem(5594), WeChat.Code.Config.SiteID);
                AddPostParameter(this.httpHelper, LookupItem(5610), WeChat.Code.PublicClass.OperatorID);
                AddPostParameter(this.httpHelper, LookupItem(5634), WeChat.Code.PublicClass.SessionID);
                AddPostParameter(this.httpHelper, LookupItem(38142), GetDictionarySyncTickValue().ToString());
                AddPostParameter(this.httpHelper, LookupItem(38162), tm.ToString());
                AddPostParameter(this.httpHelper, LookupItem(5556), LookupItem(38416));
                string uri = (string)ConcatStrings(WeChat.Code.Config.ServerURL, LookupItem(38194));

                string result = (string)GetHttpUrl(this.httpHelper, uri);

                if (HasHttpError(this.httpHelper))
                    return (string)LookupItem(38228);

                string msg = (string)GetNameValue(GetResponseHeaders(GetWebResponse(this.httpHelper)), LookupItem(10482));
                if (IsEmptyString(msg))
                    return (string)LookupItem(38254);
                if (!EndsWithText(msg, LookupItem(5846)))
                    return msg;

                List<DictionaryItem> list = JsonConvert.DeserializeObject<List<DictionaryItem>>(result);

                if (list == null || GetDictionaryCount(list) <= 0)
                    return (string)LookupItem(5846);

                CRMManage.UpdateLocalDictionary(list);

                // A short page ends the sync; a full page of 800 loops for the next one.
                if (GetDictionaryCount(list) != tm)
                    return (string)LookupItem(5846);
            }
        }

        /// <summary>
        /// 刷新完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                // Runs before any other check, so the loading indicator is cleared even when the
                // work was cancelled or fails below.
                this.HideLoading();

                if (IsCancelled(e))
                {
                    return;
                }

                // Layout: [0] status text, [1] CRMBasicInfo, [2] total record count.
                object[] parms = (object[])GetWorkerResult(e);

                // Only the action named LookupItem(37972) is handled; results for other actions
                // are ignored.
                if (CompareStrings(actionName, LookupItem(37972)) == 0)
                {
                    // Tests for the success marker that the Load methods return.
                    if (StartsWithText(parms[0].ToString(), LookupItem(5846)))
                    {
                        SetComboBoxDataSource(GetComboBox(filterComboBox), null);

                        List<KeyValuePair<int, string>> m = new List<KeyValuePair<int, string>>();

                        // Key 0 is always the first entry, ahead of every category, and index 0
                        // selects it below.
                        KeyValuePair<int, string> o = new KeyValuePair<int, string>(0, GetDictionaryProvider());
                        m.Add(o);

                        if (WeChat.Code.GlobalHelper.Categorys != null)
                        {
                            foreach (KeyValuePair<int, DictionaryItem> pair in WeChat.Code.GlobalHelper.Categorys)
                            {
                                o = new KeyValuePair<int, string>(pair.Key, (string)GetDictionaryTitle(pair.Value));
                                m.Add(o);
                            }
                        }
                        // Display and value members are set before the data source, so binding
                        // uses them from the start.
                        SetDisplayMember(GetComboBox(filterComboBox), LookupItem(34204));
                        SetValueMember(GetComboBox(filterComboBox), LookupItem(16208));
                        SetComboBoxDataSource(GetComboBox(filterComboBox), m);
                        SetSelectedIndex(filterComboBox, 0);

                        this.ClearTabInfo(tabInfo);

                        CRMBasicInfo crm = parms[1] as CRMBasicInfo;

                        // Emptied before merging, so rows from an earlier load do not remain next
                        // to the new ones.
                        ClearDataTable(GetBasicInfo(basicInfoTable));

                        SetRecordCount(toolStrip, CheckInt(parms[2]));

                        MergeDataTable(GetBasicInfo(basicInfoTable), GetBasicInfo(crm));
                    }
                    else
                    {
                        // On any other status the view is left as it was, and the text from
                        // GetDataStore() is shown.
                        ShowMessage(GetDataStore());
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions are logged and swallowed, so a failed refresh never escapes the
                // completion event.
                LogMessage(ConcatStrings(LookupItem(38448), err.ToString()));
            }
        }

        /// <summary>
        /// 加载进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (GetUserState(e) == null)
                return;

            // A report whose state equals LookupItem(38512) leaves the status label unchanged.
            if (AreStringsEqual((string)GetUserState(e), LookupItem(38512)))
                return;

            SetItemText(statusLabel, GetUserState(e).ToString());
        }

        /// <summary>
        /// Returns the current row as a BasicInfoItem, or null when nothing is current; Current is
        /// cast to DataRowView, so the source must be bound to table data.
        /// </summary>
        private WeChat.Models.BasicInfoItem GetSelectedCRM()
        {
            object d = this.basicInfoSource.Current;

            System.Data.DataRowView crm = null;
            WeChat.Models.BasicInfoItem item = null;

            if (d != null)
                crm = (System.Data.DataRowView)d;
            else
                return null;

            item = WeChat.Code.CheckData.ConvertToModel<WeChat.Models.BasicInfoItem>(crm.Row);

            return item;
        }

        /// <summary>
        /// 绑定数据后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With nothing current, item stays null: the deleteClientButton control is disabled and
                // the detail tab and count control receive null.
                object current = this.basicInfoSource.Current;
                WeChat.Models.BasicInfoItem item = null;

                if (current != null)
                {
                    item = this.GetSelectedCRM();
                }

                SetItemEnabled(this.deleteClientButton, item != null);
                SetBasicInfo(this.tabInfo, item);
                UpdateCountControl(this.countControl, item);
            }
            catch (Exception err)
            {
                LogMessage(ConcatStrings(LookupItem(38590), err.ToString()));
            }
        }

        /// <summary>
        /// Update Client Data Source
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCache(WeChat.Models.BasicInfoItem item)
        {
            try
            {
                // Matches on the item's id; when no row has that id nothing is added, so only rows
                // already loaded are refreshed.
                DataRow row = (DataRow)FindBasicInfoById(GetBasicInfo(this.basicInfoTable), GetBasicInfoId(item));

                if (row != null)
                {
                    // The row is changed in place, so the table is not reloaded.
                    WeChat.Code.CheckData.UpdateModelToRow<WeChat.Models.BasicInfoItem>(row, item);
                }
                
            }
            catch (Exception err)
            {
                LogMessage(ConcatStrings(LookupItem(38644), err.ToString()));
            }
        }


        /// <summary>
        /// 表格数据错误处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancels the operation that raised the error, for every error whatever its cause.
            SetCancel(e, true);
        }

        

        /// <summary>
        /// Each page change re-queries for the new page; exceptions are logged, not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageChanging(object sender, PageChangingEventArgs e)
        {
            try
            {
                this.QueryBasicInfo();
            }
            catch (Exception err)
            {
                LogMessage(ConcatStrings(LookupItem(38526), err.ToString()));
            }
        }

        /// <summary>
        /// Builds the query arguments and starts context.Run asynchronously, returning without
        /// waiting for the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryBasicInfo()
        {
            QueryContext context = new QueryContext();
            context.Owner = this;

            SetItemText(this.statusLabel, GetDataSet());

            // The array is positional: page index, page size, start date, end date, keyword,
            // status filter; keep this order.
            context.parms = new object[]
            {
                GetCurrentPageIndex(this.toolStrip),
                GetPageSize(this.toolStrip),
                this.startDate,
                this.endDate,
                this.keyword,
                this.statusFilter
            };

            // Shown before the run is dispatched, so the indicator is already visible when the
            // query starts.
            this.ShowLoading();

            BeginInvokeAction(new Action(context.Run), null, null);
        }
        #endregion



    }
}
