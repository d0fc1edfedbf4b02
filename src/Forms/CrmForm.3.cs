using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using Microsoft.Reporting.WinForms;
using System.Threading;
using System.Data.SQLite;
using Microsoft.DirectX.DirectSound;
using WeChat.Code;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Security;
using System.Security.Cryptography;
using NPOI.SS.Formula.Functions;
using WeChat.Models;
using System.Management;
using System.Net;
using System.Collections.Specialized;
using WeChat.Controls.CRM;
using WeChat.DS;
using WeChat.DS.CRMBasicInfoTableAdapters;
using WeChat.Controls;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace WeChat.Forms
{
    public partial class CrmForm : Form
    {
        /// <summary>
        /// Every helper takes object and casts it. A value of the wrong type throws
        /// InvalidCastException here rather than at the caller, and a null passes the cast but
        /// fails at the first member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStartup()
        {
            App.Bootstrap.Loader.Warmup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedState()
        {
            return HostProvider.DefaultCacheProvider.GetSharedState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemByIndex(int index)
        {
            return StringResources.StringTable.GetItem(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel1(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Add appends the control at the back of the z-order. Docking is laid out in reverse
        /// z-order, so it docks before controls added earlier. A control that already has a parent
        /// is moved here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// string.Compare(string, string) compares with the current culture, not ordinally, so
        /// results can change with the user's locale. Null sorts before any string, so
        /// Compare(null, "a") is negative and Compare(null, null) is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object left, object right)
        {
            return string.Compare((string)left, (string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPermission(Permission value, Permission permission)
        {
            return PermissionHelper.CheckPermission(value, permission);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread, so the handler must not touch controls. Adding the
        /// same handler twice makes it run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompletedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        /// <summary>
        /// ProgressChanged and RunWorkerCompleted are raised through the context captured by
        /// RunWorkerAsync. When that was started from the UI thread, these handlers may update
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressChangedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        /// <summary>
        /// While Panel1 is collapsed, Panel2 takes the whole container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanel1Collapsed(object splitContainer, bool collapsed)
        {
            ((SplitContainer)splitContainer).Panel1Collapsed = collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataService()
        {
            return SessionBridge.ServiceFactory.GetDataService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemForeColor(object item, Color color)
        {
            ((ToolStripItem)item).ForeColor = color;
        }

        /// <summary>
        /// The + operator treats a null string as empty, so null + "x" gives "x". A value that is
        /// not a string throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return (string)first + (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            LogHelper.Log((string)message);
        }

        /// <summary>
        /// This returns the hosted ComboBox, so ListControl members such as SelectedValue and
        /// DisplayMember can be used on a toolbar combo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBox(object toolStripComboBox)
        {
            return ((ToolStripComboBox)toolStripComboBox).ComboBox;
        }

        /// <summary>
        /// SelectedValue is null when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        /// <summary>
        /// string.Concat(object, object) turns null into an empty string and calls ToString on
        /// other values. For example, (3, "a") gives "3a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Whitespace-only text counts as non-empty here. For example, " " returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// A null value throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateSqlInput(object value)
        {
            return CheckData.ProcessSqlStr((string)value);
        }

        /// <summary>
        /// string.Concat treats null elements as empty, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object values)
        {
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentPageIndex(object toolStrip, int value)
        {
            ((MyToolStrip)toolStrip).CurrentPageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordCount(object toolStrip, int value)
        {
            ((MyToolStrip)toolStrip).RecordCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPagingService()
        {
            return SessionBridge.ServiceFactory.GetPagingService();
        }

        /// <summary>
        /// Local time is used here, so the difference between two readings taken across a
        /// daylight-saving change is off by an hour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCurrentPageIndex(object toolStrip)
        {
            return ((MyToolStrip)toolStrip).CurrentPageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageSize(object toolStrip)
        {
            return ((MyToolStrip)toolStrip).PageSize;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is still busy, so check
        /// IsWorkerBusy first. The argument is what GetWorkerArgument later reads inside DoWork.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartWorkerAsync(object worker, object argument)
        {
            ((BackgroundWorker)worker).RunWorkerAsync(argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingsProvider()
        {
            return DataModule.SettingsProvider.GetSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerArgument(object e)
        {
            return ((DoWorkEventArgs)e).Argument;
        }

        /// <summary>
        /// This becomes true only after CancelAsync, and CancelAsync throws unless
        /// WorkerSupportsCancellation was set to true first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object worker)
        {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        /// <summary>
        /// Setting Cancel to true inside DoWork is what makes Cancelled true in RunWorkerCompleted.
        /// Any Result set alongside it can then no longer be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelRequested(object e, bool cancel)
        {
            ((CancelEventArgs)e).Cancel = cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSynchClientData()
        {
            return SynchClientData.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCrmService()
        {
            return SessionBridge.ServiceFactory.GetCrmService();
        }

        /// <summary>
        /// The only placeholder is {0}, and literal braces must be doubled. A reference to {1}
        /// throws FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress was set to
        /// true before the run. The percentage is passed through without a range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object worker, int percent, object userState)
        {
            ((BackgroundWorker)worker).ReportProgress(percent, userState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerResult(object e, object result)
        {
            ((DoWorkEventArgs)e).Result = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataCache()
        {
            return DataModule.SettingsProvider.GetDataCache();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOwnerItemCount(object items)
        {
            return ((List<WXOwnerItem>)items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwnerUin(object item)
        {
            return ((WXOwnerItem)item).owneruin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOwnerMapCount(object map)
        {
            return ((Dictionary<string, WXOwnerItem>)map).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime CheckDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        /// <summary>
        /// Only the top-level message is returned, without inner exceptions or the stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHttpPostMode(object http, int value)
        {
            ((HttpHelper)http).PostMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHandleCookies(object http, bool value)
        {
            ((HttpHelper)http).HandleCookies = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAlive(object http, bool value)
        {
            ((HttpHelper)http).KeepAlive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHttpTimeout(object http, int value)
        {
            ((HttpHelper)http).Timeout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPostParameter(object http, object key, object value)
        {
            ((HttpHelper)http).AddPostKey((string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTagSyncTick()
        {
            return WeChat.Code.CRMManage.GetTagSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchUrl(object http, object url)
        {
            return ((HttpHelper)http).GetUrl((string)url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasError(object http)
        {
            return ((HttpHelper)http).Error;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebResponse(object http)
        {
            return ((HttpHelper)http).WebResponse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseHeaders(object response)
        {
            return ((WebResponse)response).Headers;
        }

        /// <summary>
        /// A key that is missing returns null. A header sent more than once comes back as one
        /// comma-joined string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionValue(object collection, object key)
        {
            return ((NameValueCollection)collection)[(string)key];
        }

        /// <summary>
        /// EndsWith(string) uses the current culture. An empty suffix always matches, and a null
        /// suffix throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTagCount(object list)
        {
            return ((List<TagItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTagsGroupSyncTick()
        {
            return WeChat.Code.CRMManage.GetTagsGroupSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTagsGroupCount(object list)
        {
            return ((List<TagsGroupItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetBasicInfoSyncTick()
        {
            return WeChat.Code.CRMManage.GetBasicInfoSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBasicInfoCount(object list)
        {
            return ((List<BasicInfoItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetConsumeSyncTick()
        {
            return WeChat.Code.CRMManage.GetConsumeSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetConsumeCount(object list)
        {
            return ((List<ConsumeItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetFriendCircleSyncTick()
        {
            return WeChat.Code.CRMManage.GetFriendCircleSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFriendCircleCount(object list)
        {
            return ((List<FriendCircleItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetDemandSyncTick()
        {
            return WeChat.Code.CRMManage.GetDemandSynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDemandCount(object list)
        {
            return ((List<DemandItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetDictionarySyncTick()
        {
            return WeChat.Code.CRMManage.GetDictionarySynchTick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDictionaryCount(object list)
        {
            return ((List<DictionaryItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOperationCancelled(object e)
        {
            return ((AsyncCompletedEventArgs)e).Cancelled;
        }

        /// <summary>
        /// Reading Result throws InvalidOperationException when the run was cancelled, and rethrows
        /// when DoWork failed. Check IsOperationCancelled before calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerCompletedResult(object e)
        {
            return ((RunWorkerCompletedEventArgs)e).Result;
        }

        /// <summary>
        /// StartsWith(string) uses the current culture. An empty prefix always matches, and a null
        /// text throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBindingService()
        {
            return ContactBridge.BindingProvider.GetBindingService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDictionaryTitle(object item)
        {
            return ((DictionaryItem)item).title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        /// <summary>
        /// Once a DataSource is set, a member name that the items do not have throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        /// <summary>
        /// An index of -1 clears the selection. Any other index outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboSelectedIndex(object comboBox, int index)
        {
            ((ToolStripComboBox)comboBox).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindTabData(object tabInfo)
        {
            ((CRMTabInfo)tabInfo).BindData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBasicInfoData(object dataSet)
        {
            return ((CRMBasicInfo)dataSet).BasicInfo;
        }

        /// <summary>
        /// Clear comes before Merge so the table ends up holding only the new rows. Merge matches
        /// rows by primary key, so without the Clear, old rows not in the source would remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearDataTable(object table)
        {
            ((DataTable)table).Clear();
        }

        /// <summary>
        /// With the default settings, Merge also adds any columns the source has that this table
        /// lacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MergeDataTable(object table, object source)
        {
            ((DataTable)table).Merge((DataTable)source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataCollection()
        {
            return DataModule.SettingsProvider.GetDataCollection();
        }

        /// <summary>
        /// The box has no owner window and blocks the calling thread until the user closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProgressUserState(object e)
        {
            return ((ProgressChangedEventArgs)e).UserState;
        }

        /// <summary>
        /// The == operator on strings is ordinal and case-sensitive, unlike CompareStrings. Two
        /// nulls count as equal, and null never equals "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// The action runs on a thread-pool thread. An exception it throws surfaces only when
        /// EndInvoke is called on the returned IAsyncResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object action, object callback, object state)
        {
            return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
        }

        /// <summary>
        /// Current is null when the list is empty. For a list bound to a DataTable it is a
        /// DataRowView, which is the type GetDataRow expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentBindingItem(object bindingSource)
        {
            return ((BindingSource)bindingSource).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabBasicInfo(object tabInfo, object basicInfo)
        {
            ((CRMTabInfo)tabInfo).BasicInfo = (BasicInfoItem)basicInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateCountControl(object countControl, object basicInfo)
        {
            ((CRMCount)countControl).UpdateControl((BasicInfoItem)basicInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBasicInfoId(object item)
        {
            return ((BasicInfoItem)item).id;
        }

        /// <summary>
        /// The typed FindByid looks up the primary key and returns null when no row has that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindBasicInfoById(object table, int id)
        {
            return ((CRMBasicInfo.BasicInfoDataTable)table).FindByid(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object e)
        {
            return ((DataGridViewCellFormattingEventArgs)e).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
