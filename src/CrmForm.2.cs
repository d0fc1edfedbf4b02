using System;
using System.Collections.Generic;
using WeChat.Code;
using System.Windows.Forms;
using WeChat.Controls;
using WeChat.Models;
using WeChat.Controls.CRM;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Data;
using WeChat.DS;

public partial class CrmForm : Form
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string LoadDemands(BackgroundWorker b)
    {
        // Each pass asks for one page of up to 800 records; a full page means more may follow. For
        // 2000 records the pages are 800, 800 and 400, and the short third page ends the loop.
        int pageSize;
        bool next = true;
        string result = null;
        String resultContent;
        String url;
        String header;
        List<DemandItem> items;
        while (next)
        {
            // The client is built and configured only on the first pass and is reused for later
            // pages.
            if (apiClient == null)
            {
                apiClient = new HttpHelper();
                SetHttpPostMode(apiClient, 2);
                SetHandleCookies(apiClient, false);
                SetKeepAlive(apiClient, true);
                SetHttpTimeout(apiClient, 60);
            }
            else
                AddPostParameter(apiClient, GetItemByIndex(5954), "");

            // Cancellation is checked before each request, so a stop takes effect between pages,
            // never during a fetch.
            if (b.CancellationPending)
            {
                result = (string)GetItemByIndex(37544);
                break;
            }

            pageSize = 800;
            AddPostParameter(apiClient, GetItemByIndex(5594), Config.SiteID);
            AddPostParameter(apiClient, GetItemByIndex(5610), PublicClass.OperatorID);
            AddPostParameter(apiClient, GetItemByIndex(5634), PublicClass.SessionID);
            // The sync tick is read again on every pass, not once before the loop.
            AddPostParameter(apiClient, GetItemByIndex(37560), GetDemandSyncTick().ToString());
            AddPostParameter(apiClient, GetItemByIndex(37580), pageSize.ToString());
            AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37810));

            url = Config.ServerURL + GetItemByIndex(37612);
            resultContent = (string)FetchUrl(apiClient, url);

            if (HasError(apiClient))
            {
                result = (string)GetItemByIndex(37646);
                break;
            }

            header = (string)GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
            if (String.IsNullOrEmpty(header))
            {
                result = (string)GetItemByIndex(37672);
                break;
            }
            // A status header without the expected ending is returned to the caller as the result
            // text.
            if (!EndsWithText(header, GetItemByIndex(5846)))
            {
                result = header;
                break;
            }

            items = JsonConvert.DeserializeObject<List<DemandItem>>(resultContent);

            if (items != null && items.Count > 0)
            {
                CRMManage.UpdateLocalDemand(items);

                next = items.Count == pageSize;
                if (!next)
                    result = (string)GetItemByIndex(5846);
            }
            else
            {
                result = (string)GetItemByIndex(5846);
                next = false;
            }
        }

        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string LoadDictionaries(BackgroundWorker b)
    {
        // Same paging loop as LoadDemands, but it requests dictionary records and stores them with
        // UpdateLocalDictionary.
        int pageSize;
        bool next = true;
        string result = null;
        String resultContent;
        String url;
        String header;
        List<DictionaryItem> items;
        while (next)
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
                AddPostParameter(apiClient, GetItemByIndex(5954), "");

            if (b.CancellationPending)
            {
                result = (string)GetItemByIndex(37544);
                break;
            }

            pageSize = 800;
            AddPostParameter(apiClient, GetItemByIndex(5594), Config.SiteID);
            AddPostParameter(apiClient, GetItemByIndex(5610), PublicClass.OperatorID);
            AddPostParameter(apiClient, GetItemByIndex(5634), PublicClass.SessionID);
            AddPostParameter(apiClient, GetItemByIndex(37560), GetDictionarySyncTick().ToString());
            AddPostParameter(apiClient, GetItemByIndex(37580), pageSize.ToString());
            AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37834));

            url = Config.ServerURL + GetItemByIndex(37612);
            resultContent = (string)FetchUrl(apiClient, url);

            if (HasError(apiClient))
            {
                result = (string)GetItemByIndex(37646);
                break;
            }

            header = (string)GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
            if (String.IsNullOrEmpty(header))
            {
                result = (string)GetItemByIndex(37672);
                break;
            }
            if (!EndsWithText(header, GetItemByIndex(5846)))
            {
                result = header;
                break;
            }

            items = JsonConvert.DeserializeObject<List<DictionaryItem>>(resultContent);

            if (items != null && items.Count > 0)
            {
                CRMManage.UpdateLocalDictionary(items);

                next = items.Count == pageSize;
                if (!next)
                    result = (string)GetItemByIndex(5846);
            }
            else
            {
                result = (string)GetItemByIndex(5846);
                next = false;
            }
        }

        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnCategoriesLoaded(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // The waiting form is closed before the cancellation check, so it also closes when the
            // load was cancelled.
            EndWaitingForm();
            if (IsOperationCancelled(e))
                return;

            // Result layout: [0] status text, [1] basic info, [2] record count.
            object[] result = (object[])e.Result;

            if (CompareStrings(VTRraoxpO6, GetItemByIndex(37390)) == 0)
            {
                if (StartsWithText(result[0].ToString(), GetItemByIndex(5846)))
                {
                    // The data source is cleared before DisplayMember and ValueMember change, so
                    // the combo box never binds the old list with the new member names.
                    this.categoryComboBox.ComboBox.DataSource = null;
                    List<KeyValuePair<int, String>> lis = new List<KeyValuePair<int, String>>();
                    // Entry 0 with key 0 comes before the categories and is the one selected
                    // below.
                    KeyValuePair<int, String> irk = new KeyValuePair<int, String>(0, (string)GetBindingService());
                    lis.Add(irk);
                    if (GlobalHelper.Categorys != null)
                        foreach (KeyValuePair<int, DictionaryItem> st in GlobalHelper.Categorys)
                        {
                            KeyValuePair<int, String> stm = new KeyValuePair<int, String>(st.Key, (string)GetDictionaryTitle(st.Value));
                            lis.Add(stm);
                        }
                    this.categoryComboBox.ComboBox.DisplayMember = (string)GetItemByIndex(33622);
                    this.categoryComboBox.ComboBox.ValueMember = (string)GetItemByIndex(16126);
                    this.categoryComboBox.ComboBox.DataSource = lis;
                    this.categoryComboBox.SelectedIndex = 0;

                    BindTabData(tabInfoPanel);

                    CRMBasicInfo dr = result[1] as CRMBasicInfo;

                    // Existing rows are cleared before the merge, so the new page replaces the old
                    // rows instead of adding to them.
                    ClearDataTable(GetBasicInfoData(nrHrewIIN8));

                    SetRecordCount(aayrb8GMEV, CheckInt(result[2]));
                    MergeDataTable(GetBasicInfoData(nrHrewIIN8), GetBasicInfoData(dr));
                }
                else
                {
                    ShowMessage(GetDataCollection());
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure here is logged, and the screen keeps whatever it already showed.
            LogMessage(GetItemByIndex(37866) + ex.ToString());
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnLoadProgressChanged(object sender, ProgressChangedEventArgs e)
    {

        if (e.UserState != null)
        {
            // One state value is not shown; all other progress messages replace the status text.
            if (!AreStringsEqual((string)e.UserState, GetItemByIndex(37930)))
                statusLabel.Text = e.UserState.ToString();
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void RefreshPage()
    {
        PageLoadState state = new PageLoadState();
        state.Owner = this;
        SetToolItemText(statusLabel, GetDataCache());
        // Order of parms: page index, page size, start date, end date, search text, filter code.
        state.parms = new object[] { GetCurrentPageIndex(aayrb8GMEV), GetPageSize(aayrb8GMEV), StartDate, EndDate, SearchText, FilterCode };
        ShowWaitingForm();
        // Delegate BeginInvoke runs LoadPage on a thread-pool thread, so RefreshPage returns at
        // once.
        new Action(state.LoadPage).BeginInvoke(null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private BasicInfoItem GetCurrentBasicInfo()
    {
        object o = basicInfoBindingSource.Current;
        BasicInfoItem item = null;
        if (o != null)
        {
            // Current is expected to be a DataRowView; any other type makes this cast throw.
            DataRowView v = (DataRowView)o;
            item = WeChat.Code.CheckData.ConvertToModel<BasicInfoItem>(v.Row);
        }
        return item;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnPageChanging(object sender, WeChat.Controls.PageChangingEventArgs pc)
    {
        try
        {
            RefreshPage();
        }
        catch (Exception e)
        {
            LogMessage(GetItemByIndex(37944) + e.ToString());
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnCurrentItemChanged(object sender, EventArgs e)
    {
        try
        {
            object o = basicInfoBindingSource.Current;
            BasicInfoItem item = null;
            if (o != null)
            {
                item = GetCurrentBasicInfo();
            }
            // With no current record, the detail button is disabled, and null is passed to the
            // panel and the counter.
            detailButton.Enabled = item != null;
            SetTabBasicInfo(tabInfoPanel, item);
            UpdateCountControl(crmCountControl, item);
        }
        catch (Exception ex)
        {
            LogMessage(GetItemByIndex(38008) + ex.ToString());
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void UpdateCache(WeChat.Models.BasicInfoItem item)
    {
        try
        {
            DataRow dr = (DataRow)FindBasicInfoById(GetBasicInfoData(nrHrewIIN8), GetBasicInfoId(item));
            // If no row matches the id, nothing changes. A matching row is updated in place, so
            // its bindings show the new values.
            if (dr != null)
            {
                WeChat.Code.CheckData.UpdateModelToRow<BasicInfoItem>(dr, item);
            }
        }
        catch (Exception ex)
        {
            LogMessage(GetItemByIndex(38062) + ex.ToString());
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        // Handling this event stops DataGridView from showing its default error dialog; the error
        // is dropped and not logged.
        SetCancelRequested(e, true);
    }
}
