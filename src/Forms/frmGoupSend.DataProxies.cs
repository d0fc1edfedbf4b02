namespace WeChat.Forms
{
  public partial class frmGoupSend : System.Windows.Forms.Form
  {
    /// <summary>
    /// The JIT never inlines any helper marked this way. Each call stays a separate method with its
    /// own frame in stack traces and profilers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InvokeStartupRoutine() => global::App.Bootstrap.Loader.Warmup();

    /// <summary>
    /// Because this call is not inlined, the JIT cannot treat its result as a constant at the call
    /// site. A branch on it stays in the compiled code.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ReturnTrue() => true;

    /// <summary>
    /// Same as ReturnTrue: the constant is not folded into the caller, so both arms of a branch on
    /// it remain.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ReturnFalse() => false;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetHostObject() => global::HostProvider.DefaultCacheProvider.HWAFARAWFm();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormIcon(object target, object value) => ((global::System.Windows.Forms.Form)target).Icon = (global::System.Drawing.Icon)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripPageSize(object target, int value) => ((global::WeChat.Controls.MyToolStrip)target).PageSize = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSettingObject() => global::Localization.ResourceStrings.Text173();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPageSizeTip(object target, object value) => ((global::WeChat.Controls.MyToolStrip)target).PageSizeTip = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDefaultSetting() => global::Localization.ResourceStrings.Text174();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRecordCountTip(object target, object value) => ((global::WeChat.Controls.MyToolStrip)target).RecordCountTip = (string)value;

    /// <summary>
    /// Each call adds another subscription, so wiring the strip twice makes every page change run
    /// the handler twice.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddPageChangingHandler(object target, object handler) => ((global::WeChat.Controls.MyToolStrip)target).PageChanging += (global::WeChat.Controls.PageChangingEventHandler)handler;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowSelectAllItems(object target) => ((global::WeChat.Controls.MyToolStrip)target).ShowSelectAll();

    /// <summary>
    /// Each call adds another subscription, so one click would reach a doubly wired handler twice.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSelectAllClickedHandler(object target, object handler) => ((global::WeChat.Controls.MyToolStrip)target).SelectAllClicked += (global::System.EventHandler)handler;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControls(object target) => ((global::System.Windows.Forms.Control)target).Controls;

    /// <summary>
    /// A control that already has a parent is removed from it and moved here, not copied.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddControl(object target, object control) => ((global::System.Windows.Forms.Control.ControlCollection)target).Add((global::System.Windows.Forms.Control)control);

    /// <summary>
    /// Docking follows z-order: the control at the front of its parent's Controls is laid out last.
    /// After BringControlToFront, a control docked Fill only gets the space the edge-docked
    /// controls leave. Without that call, a Fill control can be laid out first, take the whole
    /// client area and sit under its siblings.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDock(object target, global::System.Windows.Forms.DockStyle value) => ((global::System.Windows.Forms.Control)target).Dock = value;

    /// <summary>
    /// Moves the control to index 0 of its parent's Controls, which is the slot docked last.
    /// SetDock relies on this for a Fill control.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BringControlToFront(object target) => ((global::System.Windows.Forms.Control)target).BringToFront();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEntryById(int id) => global::StringResources.StringTable.rLdcoQXjdLZ(id);

    /// <summary>
    /// The comparison is culture-sensitive and returns a negative, zero or positive number. Null
    /// sorts before every string, and two nulls compare equal, so a result of 0 does not prove both
    /// inputs are non-null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int CompareStrings(object first, object second) => global::System.String.Compare((string)first, (string)second);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool HasPermission(global::WeChat.Code.Permission value, global::WeChat.Code.Permission permission) => global::WeChat.Code.PermissionHelper.CheckPermission(value, permission);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCurrentPageIndex(object target, int value) => ((global::WeChat.Controls.MyToolStrip)target).CurrentPageIndex = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRecordCount(object target, int value) => ((global::WeChat.Controls.MyToolStrip)target).RecordCount = value;

    /// <summary>
    /// GlobalEvent is static, so this subscription keeps the handler's target reachable for as long
    /// as it stands. The target is usually this form, which stays alive even after it closes. Each
    /// call adds another subscription, so subscribing twice runs the handler twice per event.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSendGroupMsgSuccessHandler(object handler) => global::WeChat.Code.GlobalEvent.SendGroupMsgSuccess += (global::WeChat.Code.SendGroupMsgSuccessHandler)handler;

    /// <summary>
    /// Same lifetime and duplicate rule as the success handler: the static event holds the target,
    /// and each call adds one more invocation.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSendGroupMsgProgressHandler(object handler) => global::WeChat.Code.GlobalEvent.SendGroupMsgProgress += (global::WeChat.Code.SendGroupMsgProgressHandler)handler;

    /// <summary>
    /// Same lifetime and duplicate rule as the success handler: the static event holds the target,
    /// and each call adds one more invocation.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSendGroupMsgFinishHandler(object handler) => global::WeChat.Code.GlobalEvent.SendGroupMsgFinish += (global::WeChat.Code.SendGroupMsgFinishHandler)handler;

    /// <summary>
    /// A null operand counts as empty: null + "x" gives "x", and null + null gives "". The result
    /// is never null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object first, object second) => (string)first + (string)second;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LogMessage(object message) => global::WeChat.Code.LogHelper.Log((string)message);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRows(object target) => ((global::System.Windows.Forms.DataGridView)target).Rows;

    /// <summary>
    /// The index must lie in 0..Count-1, or ArgumentOutOfRangeException is thrown. As GetRowCount
    /// shows, the highest index may be the placeholder row rather than data.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowAt(object target, int index) => ((global::System.Windows.Forms.DataGridViewRowCollection)target)[index];

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetCells(object target) => ((global::System.Windows.Forms.DataGridViewRow)target).Cells;

    /// <summary>
    /// The index is the column's Index, not its display position. Anything from the column count up
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetCellAt(object target, int index) => ((global::System.Windows.Forms.DataGridViewCellCollection)target)[index];

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCellValue(object target, object value) => ((global::System.Windows.Forms.DataGridViewCell)target).Value = value;

    /// <summary>
    /// When the grid allows user-added rows, Count includes the blank new-row placeholder. So 5
    /// records give a Count of 6, and the last data row is at index 4, not 5.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetRowCount(object target) => ((global::System.Windows.Forms.DataGridViewRowCollection)target).Count;

    /// <summary>
    /// The cast fails with InvalidCastException unless the target is a GroupMsgsData set.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsgsData(object target) => ((global::WeChat.DS.GroupMsgsData)target).GroupMsgs;

    /// <summary>
    /// The new row has the table's columns and defaults but stays detached until AddRow or
    /// InsertRowAt. This lets SetRowField fill every field before anything bound to the table sees
    /// the row.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateMsgsDataRow(object target) => ((global::WeChat.DS.GroupMsgsData.MsgsDataDataTable)target).NewRow();

    /// <summary>
    /// Each getter reads one field of GroupMsgItem. A non-GroupMsgItem argument throws
    /// InvalidCastException, and a null item throws NullReferenceException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgId(object item) => ((global::WeChat.Models.GroupMsgItem)item).id;

    /// <summary>
    /// A column name not in the table throws ArgumentException. A value that cannot convert to the
    /// column's type is rejected as well.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRowField(object row, object column, object value) => ((global::System.Data.DataRow)row)[(string)column] = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.DateTime GetCreateTime(object item) => ((global::WeChat.Models.GroupMsgItem)item).createtime;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetOwner(object item) => ((global::WeChat.Models.GroupMsgItem)item).owner;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetUserId(object item) => ((global::WeChat.Models.GroupMsgItem)item).userid;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetOperatorId(object item) => ((global::WeChat.Models.GroupMsgItem)item).operatorid;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetOperatorName(object item) => ((global::WeChat.Models.GroupMsgItem)item).operatorname;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgType(object item) => ((global::WeChat.Models.GroupMsgItem)item).msgtype;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsg(object item) => ((global::WeChat.Models.GroupMsgItem)item).msg;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetReceiver(object item) => ((global::WeChat.Models.GroupMsgItem)item).receiver;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetDelFlag(object item) => ((global::WeChat.Models.GroupMsgItem)item).delflag;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetLastEditorName(object item) => ((global::WeChat.Models.GroupMsgItem)item).lasteditoname;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWxName(object item) => ((global::WeChat.Models.GroupMsgItem)item).wxname;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgType1(object item) => ((global::WeChat.Models.GroupMsgItem)item).msgtype1;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsg1(object item) => ((global::WeChat.Models.GroupMsgItem)item).msg1;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgType2(object item) => ((global::WeChat.Models.GroupMsgItem)item).msgtype2;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsg2(object item) => ((global::WeChat.Models.GroupMsgItem)item).msg2;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgType3(object item) => ((global::WeChat.Models.GroupMsgItem)item).msgtype3;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsg3(object item) => ((global::WeChat.Models.GroupMsgItem)item).msg3;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMsgType4(object item) => ((global::WeChat.Models.GroupMsgItem)item).msgtype4;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMsg4(object item) => ((global::WeChat.Models.GroupMsgItem)item).msg4;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableRows(object table) => ((global::System.Data.DataTable)table).Rows;

    /// <summary>
    /// A position past the end appends instead of throwing. Index 0 puts the row first, and any
    /// value of Count or more puts it last. A row that already belongs to a collection, or was made
    /// by another table, throws ArgumentException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InsertRowAt(object rows, object row, int index) => ((global::System.Data.DataRowCollection)rows).InsertAt((global::System.Data.DataRow)row, index);

    /// <summary>
    /// Cursors returns shared instances owned by the framework. Pass them to SetCursor, but never
    /// dispose them.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWaitCursor() => global::System.Windows.Forms.Cursors.WaitCursor;

    /// <summary>
    /// Cursor is ambient: child controls with no Cursor of their own show the one set on their
    /// parent.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCursor(object target, object cursor) => ((global::System.Windows.Forms.Control)target).Cursor = (global::System.Windows.Forms.Cursor)cursor;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDataSource() => global::DataModule.SettingsProvider.ibMBni4qsn();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemText(object target, object text) => ((global::System.Windows.Forms.ToolStripItem)target).Text = (string)text;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDefaultCursor() => global::System.Windows.Forms.Cursors.Default;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPostMode(object target, int value) => ((global::WeChat.Code.HttpHelper)target).PostMode = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHandleCookies(object target, bool value) => ((global::WeChat.Code.HttpHelper)target).HandleCookies = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetKeepAlive(object target, bool value) => ((global::WeChat.Code.HttpHelper)target).KeepAlive = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddPostParameter(object target, object key, object value) => ((global::WeChat.Code.HttpHelper)target).AddPostKey((string)key, (string)value);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object FetchUrl(object target, object url) => ((global::WeChat.Code.HttpHelper)target).GetUrl((string)url);

    /// <summary>
    /// A null WebResponse passes through this cast unchanged, and GetResponseHeaders then throws
    /// NullReferenceException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWebResponse(object target) => ((global::WeChat.Code.HttpHelper)target).WebResponse;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResponseHeaders(object response) => ((global::System.Net.WebResponse)response).Headers;

    /// <summary>
    /// The lookup ignores case. A missing name returns null. A header sent twice comes back as one
    /// comma-joined string, so the values "a" and "b" read as "a,b".
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetNamedValue(object collection, object name) => ((global::System.Collections.Specialized.NameValueCollection)collection)[(string)name];

    /// <summary>
    /// Returns true for both null and "". EndsWithText throws when its text is null, so that case
    /// must be caught here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsEmptyString(object text) => global::System.String.IsNullOrEmpty((string)text);

    /// <summary>
    /// The comparison uses the current culture, not ordinal rules. An empty suffix always matches.
    /// A null text throws NullReferenceException, and a null suffix throws ArgumentNullException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool EndsWithText(object text, object suffix) => ((string)text).EndsWith((string)suffix);

    /// <summary>
    /// With no target type, a JSON object comes back as JObject and an array as JArray. Only a
    /// JObject can be passed on to GetJsonValue.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ParseJson(object json) => global::Newtonsoft.Json.JsonConvert.DeserializeObject((string)json);

    /// <summary>
    /// The cast throws InvalidCastException for any top-level shape other than an object. A missing
    /// key gives null rather than a JSON null token, and keys match case-sensitively, so "Code"
    /// does not find "code".
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetJsonValue(object json, object key) => ((global::Newtonsoft.Json.Linq.JObject)json)[(string)key];

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ValidateInt(object value) => global::WeChat.Code.CheckData.Check_Int(value);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.DateTime ValidateDateTime(object value) => global::WeChat.Code.CheckData.Check_DateTime(value);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ValidateString(object value) => global::WeChat.Code.CheckData.Check_String(value);

    /// <summary>
    /// The row must come from this table's own new-row call and must not be attached yet. If the
    /// table has a primary key, a duplicate key value throws ConstraintException and the row stays
    /// out.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddRow(object rows, object row) => ((global::System.Data.DataRowCollection)rows).Add((global::System.Data.DataRow)row);

    /// <summary>
    /// Returns false once the items run out. The framework collections throw
    /// InvalidOperationException here if they were changed during the loop.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool MoveNextItem(object enumerator) => ((global::System.Collections.IEnumerator)enumerator).MoveNext();

    /// <summary>
    /// The cast throws InvalidCastException for an object that does not implement IDisposable. The
    /// non-generic IEnumerator alone does not implement it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object target) => ((global::System.IDisposable)target).Dispose();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemEnabled(object target, bool value) => ((global::System.Windows.Forms.ToolStripItem)target).Enabled = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAccountState() => global::DataModule.SettingsProvider.hh5qEqSbGU();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetCurrentPageIndex(object target) => ((global::WeChat.Controls.MyToolStrip)target).CurrentPageIndex;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetPageSize(object target) => ((global::WeChat.Controls.MyToolStrip)target).PageSize;

    /// <summary>
    /// Both the action and the callback run on a thread-pool thread. Windows Forms controls may
    /// only be changed on the UI thread, so they must go through Control.Invoke or BeginInvoke. An
    /// exception inside the action is rethrown only when EndInvoke is called with the returned
    /// IAsyncResult.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object BeginInvokeAction(object action, object callback, object state) => ((global::System.Action)action).BeginInvoke((global::System.AsyncCallback)callback, state);

    /// <summary>
    /// Current is null when the bound list is empty. GetRowViewValue on that null throws
    /// NullReferenceException, so the result has to be checked first.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBindingCurrent(object source) => ((global::System.Windows.Forms.BindingSource)source).Current;

    /// <summary>
    /// A field that holds no value comes back as DBNull.Value, not null. An unknown column name
    /// throws ArgumentException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowViewValue(object rowView, object column) => ((global::System.Data.DataRowView)rowView)[(string)column];

    /// <summary>
    /// Each setter writes one field of GroupMsgItem. Like the getters, it throws on a null item or
    /// an item of another type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgId(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).id = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCreateTime(object item, global::System.DateTime value) => ((global::WeChat.Models.GroupMsgItem)item).createtime = value;

    /// <summary>
    /// The string setters cast their value. A non-string throws InvalidCastException, while null
    /// passes straight into the field.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetOwner(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).owner = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetUserId(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).userid = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetOperatorId(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).operatorid = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetOperatorName(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).operatorname = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetReceiver(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).receiver = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDelFlag(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).delflag = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLastEditorName(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).lasteditoname = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetWxName(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).wxname = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgType(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).msgtype = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsg(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).msg = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgType1(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).msgtype1 = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsg1(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).msg1 = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgType2(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).msgtype2 = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsg2(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).msg2 = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgType3(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).msgtype3 = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsg3(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).msg3 = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgType4(object item, int value) => ((global::WeChat.Models.GroupMsgItem)item).msgtype4 = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsg4(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).msg4 = (string)value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSendResult(object item, object value) => ((global::WeChat.Models.GroupMsgItem)item).sendresult = (string)value;

    /// <summary>
    /// Setting Cancel to true tells the code that raised the event to stop the pending action.
    /// Leaving it false lets the action go ahead.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCancel(object args, bool value) => ((global::System.ComponentModel.CancelEventArgs)args).Cancel = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetVisible(object target, bool value) => ((global::System.Windows.Forms.Control)target).Visible = value;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMsgContent(object control, object item) => ((global::WeChat.Controls.GroupMsg)control).SetContent((global::WeChat.Models.GroupMsgItem)item);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsSendRunning(int id) => global::WeChat.Code.SendGroupMsgHelper.IsRun(id);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSendGroupMsgInstance() => global::WeChat.Forms.frmSendGroupMsg.Instance;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InvokeSendGroupMsg(object form) => ((global::WeChat.Forms.frmSendGroupMsg)form).SendGroupMsg();
  }
}
