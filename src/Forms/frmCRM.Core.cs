using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Controls.CRM;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 客户管理: the window's fields, its load, the busy state and the search, and the proxies its
    /// pieces call.
    /// </summary>
    public partial class frmCRM : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton addClientButton;
        private System.Windows.Forms.BindingSource basicInfoSource;
        private WeChat.DS.CRMBasicInfo basicInfoTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientColumn9;
        private System.Windows.Forms.DataGridView clientGrid;
        private System.Windows.Forms.ToolStripButton deleteClientButton;
        private System.Windows.Forms.ToolStripButton editClientButton;
        private System.Windows.Forms.ToolStripButton extraButton;
        private System.Windows.Forms.ToolStripComboBox filterComboBox;
        private System.Windows.Forms.ToolStripLabel filterLabel;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton processSelectedButton;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripButton resetFiltersButton;
        private System.Windows.Forms.ToolStripTextBox searchBox;
        private System.Windows.Forms.ToolStripButton searchButton;
        private System.Windows.Forms.ToolStripLabel searchLabel;
        private System.Windows.Forms.ToolStrip searchToolStrip;
        private System.Windows.Forms.ToolStripButton secondaryActionButton;
        private System.Windows.Forms.SplitContainer sideSplitContainer;
        private System.Windows.Forms.ToolStripButton sideToggleButton;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private WeChat.Controls.CRM.CRMTabInfo tabInfo;
        private System.Windows.Forms.ToolStripSeparator toolSeparator;
        private WeChat.Controls.MyToolStrip toolStrip;

        private HttpHelper httpHelper;
        private BackgroundWorker worker;
        private string actionName = string.Empty;
        private string searchOwnerId = string.Empty;
        private DateTime startDate = DateTime.MinValue;
        private DateTime endDate = DateTime.MaxValue;
        private string keyword = string.Empty;
        private string statusFilter = string.Empty;
        private CRMCount countControl;

        public frmCRM()
        {
            InitializeComponent();
            this.countControl = new CRMCount();
            this.countControl.Dock = DockStyle.Fill;
            this.sideSplitContainer.Panel1.Controls.Add(this.countControl);
        }

        /// <summary>
        /// 窗体加载: the first load syncs (unless the background sync is running) and lists page one.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.searchBox.Text = GetCurrentView();
            this.searchBox.ForeColor = System.Drawing.Color.Gray;

            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(RunDataWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(OnLoadProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnLoadCompleted);

            actionName = "gridData";
            ShowLoading();
            worker.RunWorkerAsync(new object[] { GetCurrentPageIndex(this.toolStrip), GetPageSize(this.toolStrip), this.startDate, this.endDate, this.keyword, this.statusFilter });
        }

        private void ShowLoading()
        {
            this.progressBar.Visible = true;
            this.mainToolStrip.Enabled = false;
            this.searchToolStrip.Enabled = false;
            this.toolStrip.Enabled = false;
        }

        private void HideLoading()
        {
            this.progressBar.Visible = false;
            this.mainToolStrip.Enabled = true;
            this.searchToolStrip.Enabled = true;
            this.toolStrip.Enabled = true;
        }

        private void BeginBusy()
        {
            ShowLoading();
        }

        /// <summary>
        /// 查询: the search box (unless it shows the hint) and the category filter, from page one.
        /// </summary>
        private void RefreshClients()
        {
            this.keyword = string.Compare(this.searchBox.Text, GetCurrentView()) == 0 ? string.Empty : this.searchBox.Text.Trim();
            this.statusFilter = Convert.ToString(this.filterComboBox.ComboBox.SelectedValue);
            SetCurrentPageIndex(this.toolStrip, 1);
            QueryBasicInfo();
        }

        private void ResetFilters()
        {
            this.searchBox.Text = GetCurrentView();
            this.searchBox.ForeColor = System.Drawing.Color.Gray;
            if (this.filterComboBox.Items.Count > 0)
                this.filterComboBox.SelectedIndex = 0;
            this.keyword = string.Empty;
            this.statusFilter = string.Empty;
            this.startDate = DateTime.MinValue;
            this.endDate = DateTime.MaxValue;
            SetCurrentPageIndex(this.toolStrip, 1);
            QueryBasicInfo();
        }

        /// <summary>
        /// A query's, save's or delete's end on the window's thread: the page it found replaces the
        /// grid rows.
        /// </summary>
        private void ShowPage(CRMBasicInfo data, int count, string message)
        {
            HideLoading();
            this.statusLabel.Text = string.Empty;
            if (data == null)
            {
                if (!string.IsNullOrEmpty(message))
                    ShowMessage(message);
                return;
            }
            SetBasicInfo(this.tabInfo, null);
            ClearDataTable(GetBasicInfo(basicInfoTable));
            SetRecordCount(toolStrip, count);
            MergeDataTable(GetBasicInfo(basicInfoTable), GetBasicInfo(data));
        }

        /// <summary>
        /// 查询参数: one search of the local customers, run off the window's thread.
        /// </summary>
        private class QueryContext
        {
            public frmCRM Owner;
            public object[] parms;

            public void Run()
            {
                int count = 0;
                CRMBasicInfo data = null;
                string message = string.Empty;
                try
                {
                    data = CRMManage.SearchBasicInfoData(Convert.ToInt32(parms[0]), Convert.ToInt32(parms[1]), ref count, Convert.ToDateTime(parms[2]), Convert.ToDateTime(parms[3]), Convert.ToString(parms[4]), Convert.ToString(parms[5]));
                }
                catch (Exception ex)
                {
                    message = LogTextHelper.GetExceptionMsg(ex);
                }
                Owner.BeginInvoke(new Action(() => Owner.ShowPage(data, count, message)));
            }
        }

        /// <summary>
        /// 新客户: the records the add dialog filled, posted to the server and then stored locally
        /// with the ids the server gave them.
        /// </summary>
        private class ClientDraft
        {
            public frmCRM Owner;
            public BasicInfoItem BasicInfo;
            public ConsumeItem Consume;
            public FriendCircleItem FriendCircle;
            public DemandItem Demand;

            public void Save()
            {
                string message = string.Empty;
                try
                {
                    HttpHelper http = new HttpHelper();
                    SetPostMode(http, 2);
                    SetHandleCookies(http, false);
                    SetTimeout(http, 60);
                    AddPostParameter(http, LookupItem(5594), Config.SiteID);
                    AddPostParameter(http, LookupItem(5610), PublicClass.OperatorID);
                    AddPostParameter(http, LookupItem(5634), PublicClass.SessionID);
                    AddPostParameter(http, LookupItem(5556), LookupItem(38300));
                    AddPostParameter(http, LookupItem(294934), JsonConvert.SerializeObject(BasicInfo));
                    AddPostParameter(http, LookupItem(294960), Consume == null ? string.Empty : JsonConvert.SerializeObject(Consume));
                    AddPostParameter(http, LookupItem(294982), FriendCircle == null ? string.Empty : JsonConvert.SerializeObject(FriendCircle));
                    AddPostParameter(http, LookupItem(295014), Demand == null ? string.Empty : JsonConvert.SerializeObject(Demand));
                    string reply = (string)GetHttpUrl(http, ConcatStrings(Config.ServerURL, LookupItem(38194)));
                    string result = HasHttpError(http) ? null : (string)GetNameValue(GetResponseHeaders(GetWebResponse(http)), LookupItem(10482));
                    if (IsEmptyString(result) || !EndsWithText(result, LookupItem(5846)))
                    {
                        message = string.IsNullOrEmpty(result) ? GetDataStore() : result;
                    }
                    else
                    {
                        JObject ids = JObject.Parse(reply);
                        BasicInfo.id = CheckData.Check_Int(ids[(string)LookupItem(294934)]);
                        BasicInfo.uid = CheckData.Check_String(ids[(string)LookupItem(39528)]);
                        CRMManage.CreateBasicInfoItem(BasicInfo);
                        if (Consume != null)
                        {
                            Consume.id = CheckData.Check_Int(ids[(string)LookupItem(294960)]);
                            Consume.pid = BasicInfo.id;
                            CRMManage.CreateConsumeItem(Consume);
                        }
                        if (FriendCircle != null)
                        {
                            FriendCircle.id = CheckData.Check_Int(ids[(string)LookupItem(294982)]);
                            FriendCircle.pid = BasicInfo.id;
                            CRMManage.CreateFriendCircleItem(FriendCircle);
                        }
                        if (Demand != null)
                        {
                            Demand.id = CheckData.Check_Int(ids[(string)LookupItem(295014)]);
                            Demand.pid = BasicInfo.id;
                            CRMManage.CreateDemandItem(Demand);
                        }
                    }
                }
                catch (Exception ex)
                {
                    message = LogTextHelper.GetExceptionMsg(ex);
                }
                Owner.BeginInvoke(new Action(() => Owner.EndBusy(message)));
            }
        }

        /// <summary>
        /// 删除客户: the selected customer, deleted on the server and then marked deleted locally.
        /// </summary>
        private class DeleteContext
        {
            public frmCRM Owner;
            public BasicInfoItem item;

            public void Delete()
            {
                string message = string.Empty;
                try
                {
                    HttpHelper http = new HttpHelper();
                    SetPostMode(http, 2);
                    SetHandleCookies(http, false);
                    SetTimeout(http, 60);
                    AddPostParameter(http, LookupItem(5594), Config.SiteID);
                    AddPostParameter(http, LookupItem(5610), PublicClass.OperatorID);
                    AddPostParameter(http, LookupItem(5634), PublicClass.SessionID);
                    AddPostParameter(http, LookupItem(5556), LookupItem(38300));
                    AddPostParameter(http, LookupItem(5968), item.id.ToString());
                    GetHttpUrl(http, ConcatStrings(Config.ServerURL, LookupItem(38194)));
                    string result = HasHttpError(http) ? null : (string)GetNameValue(GetResponseHeaders(GetWebResponse(http)), LookupItem(10482));
                    if (IsEmptyString(result) || !EndsWithText(result, LookupItem(5846)))
                    {
                        message = string.IsNullOrEmpty(result) ? GetDataStore() : result;
                    }
                    else
                    {
                        item.delflag = 1;
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        ht.Add("delflag", 1);
                        CRMManage.UpdateBasicInfoColumns(item.id, ht);
                    }
                }
                catch (Exception ex)
                {
                    message = LogTextHelper.GetExceptionMsg(ex);
                }
                Owner.BeginInvoke(new Action(() => Owner.EndBusy(message)));
            }
        }

        /// <summary>
        /// A save or delete has ended: a failure is shown, otherwise the page is listed again.
        /// </summary>
        private void EndBusy(string message)
        {
            HideLoading();
            this.statusLabel.Text = string.Empty;
            if (!string.IsNullOrEmpty(message))
            {
                ShowMessage(message);
                return;
            }
            QueryBasicInfo();
        }

        internal static object LookupItem(int id)
        {
            return StringTable.StringLookup.GetString(id);
        }

        internal static object ConcatStrings(object a, object b)
        {
            return (string)a + (string)b;
        }

        internal static int CompareStrings(object a, object b)
        {
            return string.Compare((string)a, (string)b);
        }

        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        internal static bool IsEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static DateTime CheckDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        internal static void LogMessage(object text)
        {
            LogHelper.Log((string)text);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void SetPostMode(object http, int value)
        {
            ((HttpHelper)http).PostMode = value;
        }

        internal static void SetHandleCookies(object http, bool value)
        {
            ((HttpHelper)http).HandleCookies = value;
        }

        internal static void SetKeepAlive(object http, bool value)
        {
            ((HttpHelper)http).KeepAlive = value;
        }

        internal static void SetTimeout(object http, int value)
        {
            ((HttpHelper)http).Timeout = value;
        }

        internal static void AddPostParameter(object http, object key, object value)
        {
            ((HttpHelper)http).AddPostKey((string)key, (string)value);
        }

        internal static void SetHeaderValue(object http, object key, object value)
        {
            ((HttpHelper)http).AddPostKey((string)key, (string)value);
        }

        internal static object GetHttpUrl(object http, object url)
        {
            return ((HttpHelper)http).GetUrl((string)url);
        }

        internal static bool HasHttpError(object http)
        {
            return ((HttpHelper)http).Error;
        }

        internal static object GetWebResponse(object http)
        {
            return ((HttpHelper)http).WebResponse;
        }

        internal static object GetResponseHeaders(object response)
        {
            return ((WebResponse)response).Headers;
        }

        internal static object GetNameValue(object collection, object key)
        {
            return ((NameValueCollection)collection)[(string)key];
        }

        internal static bool IsCancellationPending(object worker)
        {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        internal static long GetTagSyncTickValue()
        {
            return CRMManage.GetTagSynchTick();
        }

        internal static long GetTagsGroupSyncTickValue()
        {
            return CRMManage.GetTagsGroupSynchTick();
        }

        internal static long GetBasicInfoSyncTickValue()
        {
            return CRMManage.GetBasicInfoSynchTick();
        }

        internal static long GetConsumeSyncTickValue()
        {
            return CRMManage.GetConsumeSynchTick();
        }

        internal static long GetFriendCircleSyncTickValue()
        {
            return CRMManage.GetFriendCircleSynchTick();
        }

        internal static long GetDemandSyncTickValue()
        {
            return CRMManage.GetDemandSynchTick();
        }

        internal static long GetDictionarySyncTickValue()
        {
            return CRMManage.GetDictionarySynchTick();
        }

        internal static int GetBasicInfoCount(object list)
        {
            return ((List<BasicInfoItem>)list).Count;
        }

        internal static int GetConsumeCount(object list)
        {
            return ((List<ConsumeItem>)list).Count;
        }

        internal static int GetFriendCircleCount(object list)
        {
            return ((List<FriendCircleItem>)list).Count;
        }

        internal static int GetDemandCount(object list)
        {
            return ((List<DemandItem>)list).Count;
        }

        internal static int GetDictionaryCount(object list)
        {
            return ((List<DictionaryItem>)list).Count;
        }

        internal static bool IsCancelled(object e)
        {
            return ((AsyncCompletedEventArgs)e).Cancelled;
        }

        internal static object GetWorkerResult(object e)
        {
            return ((RunWorkerCompletedEventArgs)e).Result;
        }

        internal static object GetUserState(object e)
        {
            return ((ProgressChangedEventArgs)e).UserState;
        }

        internal static void SetCancel(object e, bool value)
        {
            ((DataGridViewDataErrorEventArgs)e).Cancel = value;
        }

        internal static object GetComboBox(object item)
        {
            return ((ToolStripComboBox)item).ComboBox;
        }

        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        internal static void SetValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        internal static void SetSelectedIndex(object comboBox, int index)
        {
            ((ToolStripComboBox)comboBox).SelectedIndex = index;
        }

        internal static object GetDictionaryTitle(object item)
        {
            return ((DictionaryItem)item).title;
        }

        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void SetItemEnabled(object item, bool value)
        {
            ((ToolStripItem)item).Enabled = value;
        }

        internal static object GetBasicInfo(object dataSet)
        {
            return ((CRMBasicInfo)dataSet).BasicInfo;
        }

        internal static void ClearDataTable(object table)
        {
            ((DataTable)table).Clear();
        }

        internal static void MergeDataTable(object table, object source)
        {
            ((DataTable)table).Merge((DataTable)source);
        }

        internal static int GetBasicInfoId(object item)
        {
            return ((BasicInfoItem)item).id;
        }

        internal static object FindBasicInfoById(object table, int id)
        {
            return ((CRMBasicInfo.BasicInfoDataTable)table).FindByid(id);
        }

        internal static void SetRecordCount(object toolStrip, int value)
        {
            ((MyToolStrip)toolStrip).RecordCount = value;
        }

        internal static void SetCurrentPageIndex(object toolStrip, int value)
        {
            ((MyToolStrip)toolStrip).CurrentPageIndex = value;
        }

        internal static int GetCurrentPageIndex(object toolStrip)
        {
            return ((MyToolStrip)toolStrip).CurrentPageIndex;
        }

        internal static int GetPageSize(object toolStrip)
        {
            return ((MyToolStrip)toolStrip).PageSize;
        }

        internal static object BeginInvokeAction(object action, object callback, object state)
        {
            return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
        }

        internal static void SetBasicInfo(object tabInfo, object basicInfo)
        {
            ((CRMTabInfo)tabInfo).BasicInfo = (BasicInfoItem)basicInfo;
        }

        private void ClearTabInfo(object tabInfo)
        {
            ((CRMTabInfo)tabInfo).BindData();
        }

        internal static void UpdateCountControl(object countControl, object basicInfo)
        {
            ((CRMCount)countControl).UpdateControl((BasicInfoItem)basicInfo);
        }
    }
}
