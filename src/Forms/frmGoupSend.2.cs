/*
 * Static one-line wrappers that take untyped object arguments, cast them to concrete form, grid,
 * data-table, HTTP, JSON and message-item types, and do exactly one property read or write, event
 * subscription or library call. They keep no state of their own; each call works only on the
 * objects passed in or on static members such as GlobalEvent, Cursors and
 * frmSendGroupMsg.Instance. The casts are unchecked, so an argument of the wrong type throws
 * InvalidCastException, and a null argument to any wrapper that then touches a member throws
 * NullReferenceException. Getters and setters cover the same GroupMsgItem fields, alongside
 * DataRow and DataRowView accessors, so values can move between items and table rows in either
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WeChat.Code;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Controls;
using System.ComponentModel;
using AxWMPLib;
namespace WeChat.Forms
{
    public partial class frmGoupSend : Form
    {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from inlining this and every other wrapper
        /// here, so each stays its own call frame in stack traces. The returned value only works
        /// with SetFormIcon if it is an Icon, because that method casts to Icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue()
        {
            return MediaResources.LocalizedResources.ResourceIcon();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object b, object c)
        {
            ((Form)b).Icon = (Icon)c;
        }
        /// <summary>
        /// PageSize is typed int, so no cast can fail on the value; only a first argument that is
        /// not a MyToolStrip throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripPageSize(object b, int value)
        {
            ((MyToolStrip)b).PageSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageText()
        {
            return SessionProvider.ResourceProvider.PageText();
        }
        /// <summary>
        /// The (string) cast accepts null, so a null tip is passed through; any other non-string
        /// object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageSizeTip(object b, object c)
        {
            ((MyToolStrip)b).PageSizeTip = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRecordText()
        {
            return SessionProvider.ResourceProvider.RecordText();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordCountTip(object b, object c)
        {
            ((MyToolStrip)b).RecordCountTip = (string)c;
        }
        /// <summary>
        /// The handler must already be a PageChangingEventHandler instance; a delegate of another
        /// type with the same signature still fails the cast, because delegate types do not convert
        /// to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPageChangingHandler(object b, object c)
        {
            ((MyToolStrip)b).PageChanging += (PageChangingEventHandler)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowToolStripSelectAll(object b)
        {
            ((MyToolStrip)b).ShowSelectAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectAllClickedHandler(object b, object c)
        {
            ((MyToolStrip)b).SelectAllClicked += (EventHandler)c;
        }
        /// <summary>
        /// The result is the Control.ControlCollection that AddControl expects as its first
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object b)
        {
            return ((Control)b).Controls;
        }
        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent's collection,
        /// since a WinForms control has only one parent at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((Control.ControlCollection)b).Add((Control)c);
        }
        /// <summary>
        /// Docked controls are laid out in reverse z-order, so the dock style set here and the
        /// z-order changed by BringControlToFront together decide which control gets the space left
        /// after the others dock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object b, System.Windows.Forms.DockStyle c)
        {
            ((Control)b).Dock = c;
        }
        /// <summary>
        /// Moving a docked control to the front makes it dock last, so with DockStyle.Fill it takes
        /// only the area left by its siblings instead of lying under them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object b)
        {
            ((Control)b).BringToFront();
        }
        /// <summary>
        /// The integer is only a key into StringTable.StringLookup; the text comes back as object
        /// and must be cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveById(int b)
        {
            return StringTable.StringLookup.GetString(b);
        }
        /// <summary>
        /// string.Compare uses the current culture, and null sorts before every string:
        /// Compare(null, "") is negative, Compare(null, null) is 0, and Compare("a", "b") is
        /// negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object b, object c)
        {
            return string.Compare((string)b, (string)c);
        }
        /// <summary>
        /// Both arguments are typed Permission, so this is a direct pass-through with no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPermission(Permission value, Permission permission)
        {
            return PermissionHelper.CheckPermission(value, permission);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentPageIndex(object b, int value)
        {
            ((MyToolStrip)b).CurrentPageIndex = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordCount(object b, int value)
        {
            ((MyToolStrip)b).RecordCount = value;
        }
        /// <summary>
        /// A static event keeps the subscribed delegate, and so its target object, reachable for as
        /// long as the subscription lasts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSendGroupMsgSuccessHandler(object b)
        {
            GlobalEvent.SendGroupMsgSuccess += (SendGroupMsgSuccessHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSendGroupMsgProgressHandler(object b)
        {
            GlobalEvent.SendGroupMsgProgress += (SendGroupMsgProgressHandler)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSendGroupMsgFinishHandler(object b)
        {
            GlobalEvent.SendGroupMsgFinish += (SendGroupMsgFinishHandler)b;
        }
        /// <summary>
        /// String concatenation treats null as empty, so ConcatStrings(null, "x") yields "x"
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b, object c)
        {
            return (string)b + (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object b)
        {
            LogHelper.Log((string)b);
        }
        /// <summary>
        /// GetGridRows, GetGridRow, GetRowCells, GetCell and SetCellValue form a chain where each
        /// step needs the previous result, for example rows, then row 2, then its cells, then cell
        /// 0, then the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object b)
        {
            return ((DataGridView)b).Rows;
        }
        /// <summary>
        /// An index below 0 or at or above the row count throws ArgumentOutOfRangeException from
        /// the collection indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRow(object b, int id)
        {
            return ((DataGridViewRowCollection)b)[id];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object b)
        {
            return ((DataGridViewRow)b).Cells;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCell(object b, int id)
        {
            return ((DataGridViewCellCollection)b)[id];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object b, object c)
        {
            ((DataGridViewCell)b).Value = c;
        }
        /// <summary>
        /// When the grid allows users to add rows, this count includes the empty new-row
        /// placeholder at the end, so it can be one more than the number of data rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object b)
        {
            return ((DataGridViewRowCollection)b).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsgsData(object b)
        {
            return ((DS.GroupMsgsData)b).MsgsData;
        }
        /// <summary>
        /// The typed dataset builds a row with the MsgsData schema that stays detached until
        /// AddDataRow or InsertDataRowAt puts it into a row collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewMsgsDataRow2(object b)
        {
            return ((DS.GroupMsgsData.MsgsDataDataTable)b).NewMsgsDataRow();
        }
        /// <summary>
        /// Each getter unboxes nothing and casts only the item; int and DateTime fields come back
        /// as values, string fields come back boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGroupMsgItemId(object b)
        {
            return ((GroupMsgItem)b).id;
        }
        /// <summary>
        /// The column is looked up by name, so a name the row's table lacks throws
        /// ArgumentException, and a value that cannot convert to the column type also throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object b, object c, object d)
        {
            ((DataRow)b)[(string)c] = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCreateTime(object b)
        {
            return ((GroupMsgItem)b).createtime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwner(object b)
        {
            return ((GroupMsgItem)b).owner;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object b)
        {
            return ((GroupMsgItem)b).userid;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorId(object b)
        {
            return ((GroupMsgItem)b).operatorid;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorName(object b)
        {
            return ((GroupMsgItem)b).operatorname;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType(object b)
        {
            return ((GroupMsgItem)b).msgtype;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsg(object b)
        {
            return ((GroupMsgItem)b).msg;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReceiver(object b)
        {
            return ((GroupMsgItem)b).receiver;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDelFlag(object b)
        {
            return ((GroupMsgItem)b).delflag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastEditorName(object b)
        {
            return ((GroupMsgItem)b).lasteditoname;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWxName(object b)
        {
            return ((GroupMsgItem)b).wxname;
        }
        /// <summary>
        /// msg and msgtype plus the suffixed pairs 1 to 4 give five separate content/type slots,
        /// each read by its own getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType1(object b)
        {
            return ((GroupMsgItem)b).msgtype1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsg1(object b)
        {
            return ((GroupMsgItem)b).msg1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType2(object b)
        {
            return ((GroupMsgItem)b).msgtype2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsg2(object b)
        {
            return ((GroupMsgItem)b).msg2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType3(object b)
        {
            return ((GroupMsgItem)b).msgtype3;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsg3(object b)
        {
            return ((GroupMsgItem)b).msg3;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType4(object b)
        {
            return ((GroupMsgItem)b).msgtype4;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsg4(object b)
        {
            return ((GroupMsgItem)b).msg4;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableRows(object b)
        {
            return ((DataTable)b).Rows;
        }
        /// <summary>
        /// InsertAt with position 0 puts the row first; a position larger than the row count
        /// appends it at the end instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertDataRowAt(object b, object c, int d)
        {
            ((DataRowCollection)b).InsertAt((DataRow)c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }
        /// <summary>
        /// The cursor applies to the given control and its children; setting GetWaitCursor's result
        /// and later GetDefaultCursor's result brackets a slow operation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object b, object c)
        {
            ((Control)b).Cursor = (Cursor)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServiceProxy()
        {
            return AppStateStore.SettingsProvider.GetServiceProxy();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object b, object c)
        {
            ((ToolStripItem)b).Text = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPostMode(object b, int value)
        {
            ((HttpHelper)b).PostMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHandleCookies(object b, bool value)
        {
            ((HttpHelper)b).HandleCookies = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAlive(object b, bool value)
        {
            ((HttpHelper)b).KeepAlive = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPostKey2(object b, object c, object d)
        {
            ((HttpHelper)b).AddPostKey((string)c, (string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUrl2(object b, object c)
        {
            return ((HttpHelper)b).GetUrl((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebResponse(object b)
        {
            return ((HttpHelper)b).WebResponse;
        }
        /// <summary>
        /// The cast requires a non-null System.Net.WebResponse; its Headers collection derives from
        /// NameValueCollection, which is what GetNameValue expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseHeaders(object b)
        {
            return ((System.Net.WebResponse)b).Headers;
        }
        /// <summary>
        /// A missing key returns null, and a key sent several times returns its values joined by
        /// commas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNameValue(object b, object c)
        {
            return ((System.Collections.Specialized.NameValueCollection)b)[(string)c];
        }
        /// <summary>
        /// True for both null and the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object b)
        {
            return string.IsNullOrEmpty((string)b);
        }
        /// <summary>
        /// EndsWith(string) compares with the current culture; a null first argument throws
        /// NullReferenceException and a null suffix throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithString(object b, object c)
        {
            return ((string)b).EndsWith((string)c);
        }
        /// <summary>
        /// Without a target type, Json.NET returns a JToken subtype matching the text, such as
        /// JObject for an object or JArray for an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeserializeJson(object b)
        {
            return JsonConvert.DeserializeObject((string)b);
        }
        /// <summary>
        /// The cast means the parsed value must be a JObject, so an array at the top level throws
        /// InvalidCastException; a missing key returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object b, object c)
        {
            return ((JObject)b)[(string)c];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CheckInt(object b)
        {
            return CheckData.Check_Int(b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime CheckDateTime(object b)
        {
            return CheckData.Check_DateTime(b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CheckString(object b)
        {
            return CheckData.Check_String(b);
        }
        /// <summary>
        /// A row that already belongs to this or another table makes Add throw ArgumentException,
        /// so each row from NewMsgsDataRow2 can be added only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object b, object c)
        {
            ((DataRowCollection)b).Add((DataRow)c);
        }
        /// <summary>
        /// MoveNext3 and DisposeObject mirror a foreach loop: MoveNext is called until it returns
        /// false, and the enumerator is disposed after the loop ends, including on early exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext3(object b)
        {
            return ((System.Collections.IEnumerator)b).MoveNext();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b)
        {
            ((IDisposable)b).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object b, bool c)
        {
            ((ToolStripItem)b).Enabled = c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedHelper()
        {
            return AppStateStore.SettingsProvider.GetSharedHelper();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCurrentPageIndex(object b)
        {
            return ((MyToolStrip)b).CurrentPageIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageSize(object b)
        {
            return ((MyToolStrip)b).PageSize;
        }
        /// <summary>
        /// On the .NET Framework, Action.BeginInvoke runs the delegate on a thread-pool thread,
        /// calls the callback when it finishes and passes d through as AsyncState; anything it does
        /// to controls must be marshalled back to the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object b, object c, object d)
        {
            return ((Action)b).BeginInvoke((AsyncCallback)c, d);
        }
        /// <summary>
        /// Current is null when the BindingSource's list is empty, so a caller that casts it to
        /// DataRowView and reads a column would then throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object b)
        {
            return ((BindingSource)b).Current;
        }
        /// <summary>
        /// The column is looked up by name on the underlying row; a database null comes back as
        /// DBNull.Value, not as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowViewValue(object b, object c)
        {
            return ((DataRowView)b)[(string)c];
        }
        /// <summary>
        /// These setters write straight into GroupMsgItem fields; the string ones accept null
        /// through the cast, the int and DateTime ones take typed values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetId(object b, int value)
        {
            ((GroupMsgItem)b).id = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateTime(object b, System.DateTime value)
        {
            ((GroupMsgItem)b).createtime = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOwner(object b, object c)
        {
            ((GroupMsgItem)b).owner = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserId(object b, int value)
        {
            ((GroupMsgItem)b).userid = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOperatorId(object b, object c)
        {
            ((GroupMsgItem)b).operatorid = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOperatorName(object b, object c)
        {
            ((GroupMsgItem)b).operatorname = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReceiver(object b, object c)
        {
            ((GroupMsgItem)b).receiver = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDelFlag(object b, int value)
        {
            ((GroupMsgItem)b).delflag = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastEditorName(object b, object c)
        {
            ((GroupMsgItem)b).lasteditoname = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWxName(object b, object c)
        {
            ((GroupMsgItem)b).wxname = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsgType(object b, int value)
        {
            ((GroupMsgItem)b).msgtype = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsg(object b, object c)
        {
            ((GroupMsgItem)b).msg = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsgType1(object b, int value)
        {
            ((GroupMsgItem)b).msgtype1 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsg1(object b, object c)
        {
            ((GroupMsgItem)b).msg1 = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsgType2(object b, int value)
        {
            ((GroupMsgItem)b).msgtype2 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsg2(object b, object c)
        {
            ((GroupMsgItem)b).msg2 = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsgType3(object b, int value)
        {
            ((GroupMsgItem)b).msgtype3 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsg3(object b, object c)
        {
            ((GroupMsgItem)b).msg3 = (string)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsgType4(object b, int value)
        {
            ((GroupMsgItem)b).msgtype4 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMsg4(object b, object c)
        {
            ((GroupMsgItem)b).msg4 = (string)c;
        }
        /// <summary>
        /// sendresult is written here while no getter for it appears among these wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendResult(object b, object c)
        {
            ((GroupMsgItem)b).sendresult = (string)c;
        }
        /// <summary>
        /// Setting Cancel to true on the event arguments stops the operation that raised the event,
        /// such as a closing form or a validating control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object b, bool c)
        {
            ((CancelEventArgs)b).Cancel = c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object b, bool c)
        {
            ((Control)b).Visible = c;
        }
        /// <summary>
        /// Both casts must succeed: the first argument must be a GroupMsg and the second a
        /// GroupMsgItem or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContent2(object b, object c)
        {
            ((GroupMsg)b).SetContent((GroupMsgItem)c);
        }
        /// <summary>
        /// The id is passed as-is to SendGroupMsgHelper.IsRun and its bool result returned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRun(int id)
        {
            return SendGroupMsgHelper.IsRun(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInstance()
        {
            return frmSendGroupMsg.Instance;
        }
        /// <summary>
        /// The object passed in is cast to frmSendGroupMsg, so a null value from GetInstance throws
        /// NullReferenceException here instead of sending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendGroupMsg2(object b)
        {
            ((frmSendGroupMsg)b).SendGroupMsg();
        }
    }
}
