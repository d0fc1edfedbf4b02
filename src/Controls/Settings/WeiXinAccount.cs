/*
 * Fetches the account list for this panel and passes it to a display step. It also provides a set
 * of static one-line helpers that cast untyped object arguments to the Windows Forms, ADO.NET,
 * string and Json.NET types they act on. LoadAccounts builds one request, sends it and parses the
 * reply into the accounts field. It then schedules ShowAccounts on a state object that carries
 * this control and the reply status. The helpers share no state, and each throws
 * InvalidCastException when given an argument of the wrong type. Each helper is kept out of
 * inlining, so it stays a distinct frame in logged stack traces.
 */
namespace WeChat.Controls.Settings
{
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WeChat.Code;
    using WeChat.Models;

    public partial class WeiXinAccount : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAccounts()
        {
            // A new request object is created on every call, so options and parameters never carry
            // over from an earlier load.
            HttpHelper http = null;
            string url = null, response = null;
            try
            {
                // The state object carries the status and this control to the display callback; it
                // is filled in completely before that callback is scheduled.
                AccountState state = new AccountState();
                state.owner = this;
                http = new HttpHelper();
                // The three settings and four parameters are all applied to the same request
                // object before it is sent. The parameter names come from the string table, not
                // from literals.
                SetHttpOption(http, 2);
                SetHttpToggle(http, false);
                SetHttpSwitch(http, true);
                AddRequestParameter(http, LookupText(5556), LookupText(167858));
                AddRequestParameter(http, LookupText(5594), Config.SiteID);
                AddRequestParameter(http, LookupText(5610), PublicClass.OperatorID);
                AddRequestParameter(http, LookupText(5634), PublicClass.SessionID);
                // ConcatStrings treats a null ServerURL as empty, so a missing base address yields
                // only the looked-up part instead of throwing here.
                url = (string)ConcatStrings(Config.ServerURL, LookupText(101906));
                response = (string)SendRequest(http, url);
                // The status is read from the response data held by the request object, not from
                // the response string that is parsed on the next line.
                state.status = (string)GetValueByKey(ConvertResponse(GetResponseData(http)), LookupText(10482));
                // The as cast leaves accounts null when the reply parses to something other than
                // an array. If parsing throws, accounts keeps its previous value and the display
                // step is skipped.
                accounts = ParseJson(response) as JArray;
                // This is scheduled only after both accounts and status are set, so ShowAccounts
                // sees the values from this request.
                InvokeOnControl(this, new Action(state.ShowAccounts));
            }
            catch (Exception ex)
            {
                // Every failure from the request through the parse ends here. The exception text,
                // including its stack trace, is logged and then swallowed, so the caller gets no
                // signal and the list is not refreshed.
                WriteLog(ConcatStrings(LookupText(166866), ex.ToString()));
            }
        }

        /// <summary>
        /// Any Dock value other than None sizes the control to its parent's edges, which overrides
        /// Size and Location set elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Moves the control to the top of its parent's z-order, which also changes the order in
        /// which docked siblings are laid out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// Returns whatever the session store yields, typed as object; callers must cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCachedSession()
        {
            return DataAccess.AppSession.ReadSession();
        }

        /// <summary>
        /// A null text is accepted: the string cast of null succeeds, and the control then reports
        /// an empty Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// Returns the shared table itself, not a copy, so use CloneDataTable before changing rows
        /// to leave the shared data untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorsTable()
        {
            return WeChat.Code.GlobalHelper.OperatorsTB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneDataTable(object table)
        {
            // Copy duplicates both the schema and the rows, so edits to the result never reach the
            // source table.
            return ((DataTable)table).Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDataRow(object table)
        {
            // NewRow returns a detached row with the table's columns and default values. It is not
            // in Rows until it is added or inserted, for example through InsertDataRow.
            return ((DataTable)table).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupText(int id)
        {
            // Every request parameter name, URL part and log prefix used by LoadAccounts comes
            // through this lookup by numeric id.
            return StringTable.StringLookup.GetString(id);
        }

        /// <summary>
        /// The column is found by name. An unknown name throws ArgumentException, and a value that
        /// does not fit the column's type also throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object row, object column, object value)
        {
            ((DataRow)row)[(string)column] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchUserRecord()
        {
            return AppStateStore.SettingsProvider.FetchUserRecord();
        }

        /// <summary>
        /// Returns the live collection, so inserts made through it change the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InsertAt places the row at the given index, and a position past the end appends it. For
        /// example, position 0 puts a row ahead of all existing rows. A row that already belongs to
        /// a table throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertDataRow(object rows, object row, int position)
        {
            ((DataRowCollection)rows).InsertAt((DataRow)row, position);
        }

        /// <summary>
        /// Setting DataSource rebuilds the combo's items from the source; DisplayMember and
        /// ValueMember must name columns of that source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindComboBoxSource(object comboBox, object source)
        {
            ((ComboBox)comboBox).DataSource = source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMemberName(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        /// <summary>
        /// SelectedValue then returns this member of the selected row, and SetSelectedValue matches
        /// against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValueMemberName(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        /// <summary>
        /// -1 clears the selection; any other index outside 0 to count minus one throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectListIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        /// <summary>
        /// Runs the action asynchronously through the delegate's BeginInvoke and returns the
        /// IAsyncResult. The callback receives state through AsyncState. Exceptions thrown by the
        /// action surface only when EndInvoke is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object action, object callback, object state)
        {
            return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
        }

        /// <summary>
        /// Null on either side counts as empty: ConcatStrings(null, "x") returns "x".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return String.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message)
        {
            WeChat.Code.LogHelper.Log((string)message);
        }

        /// <summary>
        /// Returns a live collection that reflects the selection at the moment each member is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object listView)
        {
            return ((ListView)listView).SelectedItems;
        }

        /// <summary>
        /// Zero when nothing is selected, so check it before calling GetSelectedItemAt(items, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedCount(object items)
        {
            return ((ListView.SelectedListViewItemCollection)items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// The index counts selected items only, not the whole list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItemAt(object items, int index)
        {
            return ((ListView.SelectedListViewItemCollection)items)[index];
        }

        /// <summary>
        /// Returns null for an item whose tag was never set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item)
        {
            return ((ListViewItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// A culture-sensitive comparison that returns a negative, zero or positive result. Null
        /// sorts before any string, and two nulls compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second)
        {
            return String.Compare((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Throws NullReferenceException on null, so check IsEmptyString first when the text may be
        /// missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Whitespace counts as content: "  " gives false, so trim first to treat blank input as
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyString(object text)
        {
            return String.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the value falls outside the picker's MinDate to
        /// MaxDate range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerValue(object picker, DateTime value)
        {
            ((DateTimePicker)picker).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchOperatorList()
        {
            return DataAccess.AppSession.FetchOperators();
        }

        /// <summary>
        /// Returns null when the key is absent instead of throwing, and the key must match exactly,
        /// including case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object json, object key)
        {
            return ((JObject)json)[(string)key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseIntValue(object value)
        {
            return WeChat.Code.CheckData.Check_Int(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateValue(object value)
        {
            return WeChat.Code.CheckData.Check_DateTime(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindOperatorById(int id)
        {
            return WeChat.Code.GlobalHelper.GetOperator(id);
        }

        /// <summary>
        /// Works only once ValueMember is set; a value not found among the items leaves the
        /// selection index at -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedValue(object listControl, object value)
        {
            ((ListControl)listControl).SelectedValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QuerySessionData()
        {
            return DataAccess.AppSession.QueryData();
        }

        /// <summary>
        /// Reads the name field and throws InvalidCastException for any item that is not an
        /// OperatorItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorName(object item)
        {
            return ((OperatorItem)item).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingsRecord()
        {
            return AppStateStore.SettingsProvider.GetSettingsRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSiteOptions()
        {
            return DataAccess.AppSession.GetSiteOptions();
        }

        /// <summary>
        /// The owner must implement IWin32Window so the box is modal to that window; the return
        /// value tells which button closed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object listView)
        {
            return ((ListView)listView).Items;
        }

        /// <summary>
        /// Removes every item, and the tags stored on those items go with them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearListItems(object items)
        {
            ((ListView.ListViewItemCollection)items).Clear();
        }

        /// <summary>
        /// A culture-sensitive search that returns -1 when part is absent and 0 for an empty part;
        /// a null text or part throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindStringIndex(object text, object part)
        {
            return ((string)text).IndexOf((string)part);
        }

        /// <summary>
        /// Sets the first column's text, which is also subitem 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemText(object item, object text)
        {
            ((ListViewItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemTag(object item, object tag)
        {
            ((ListViewItem)item).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItemSubItems(object item)
        {
            return ((ListViewItem)item).SubItems;
        }

        /// <summary>
        /// Values are appended after the existing subitems, so on a fresh item they fill the second
        /// column onward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSubItemRange(object subItems, object values)
        {
            ((ListViewItem.ListViewSubItemCollection)subItems).AddRange((string[])values);
        }

        /// <summary>
        /// Returns the item that was added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddListItem(object items, object item)
        {
            return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
        }

        /// <summary>
        /// Returns false once the enumerator has moved past the last element; Current is valid only
        /// after a true result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource)
        {
            ((IDisposable)resource).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListItemCount(object items)
        {
            return ((ListView.ListViewItemCollection)items).Count;
        }

        /// <summary>
        /// The index runs from 0 to GetListItemCount minus one across all items, not only the
        /// selected ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItemAt(object items, int index)
        {
            return ((ListView.ListViewItemCollection)items)[index];
        }

        /// <summary>
        /// Selecting an item in code raises the list's selection events just as a click would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSelected(object item, bool selected)
        {
            ((ListViewItem)item).Selected = selected;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDroppedDown(object comboBox, bool droppedDown)
        {
            ((ComboBox)comboBox).DroppedDown = droppedDown;
        }

        /// <summary>
        /// The implicit conversion yields an integer JValue, so 5 becomes the JSON number 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapIntAsJsonToken(int value)
        {
            return (JToken)value;
        }

        /// <summary>
        /// Add throws ArgumentException when the object already has a property with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddJsonProperty(object json, object name, object value)
        {
            ((JObject)json).Add((string)name, (JToken)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapStringAsJsonToken(object value)
        {
            return (JToken)(string)value;
        }

        /// <summary>
        /// Returns the full DateTime, including the time of day, even when the format shows only
        /// the date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetPickerValue(object picker)
        {
            return ((DateTimePicker)picker).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Both this helper and PauseLayoutUpdates call SuspendLayout. Suspensions nest, so each
        /// call needs its own ResumeLayout on the same control before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PauseControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PauseLayoutUpdates(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the live child collection, so AddChildControl changes the control right away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Appends the child at the end of the collection, which is the back of the z-order, and
        /// removes it from any previous parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object child)
        {
            ((Control.ControlCollection)controls).Add((Control)child);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Tab order follows ascending TabIndex among sibling controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabOrder(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool multiline)
        {
            ((TextBoxBase)textBox).Multiline = multiline;
        }

        /// <summary>
        /// Scroll bars appear only on a multiline text box, so SetMultiline must also be true for
        /// them to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarMode(object textBox, ScrollBars scrollBars)
        {
            ((TextBox)textBox).ScrollBars = scrollBars;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// DropDownList limits input to the listed items, while DropDown also allows free typing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        /// <summary>
        /// The pattern applies only while the picker's format is Custom, which is set through
        /// SetDateFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDateFormat(object picker, object format)
        {
            ((DateTimePicker)picker).CustomFormat = (string)format;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateFormat(object picker, DateTimePickerFormat format)
        {
            ((DateTimePicker)picker).Format = format;
        }

        /// <summary>
        /// The system colour for control surfaces, which follows the user's colour scheme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlBackColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// While this is true, the visual style draws the button background and BackColor is
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleBackColor(object button, bool useVisualStyle)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = useVisualStyle;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it twice
        /// per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns null when no resource has that name; SetButtonImage needs the result to be an
        /// Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlignment(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlignment(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).TextAlign = alignment;
        }

        /// <summary>
        /// Enter fires when focus moves into the control; the same rule on repeated subscriptions
        /// applies here and in AddLeaveHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEnterHandler(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeaveHandler(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListColumns(object listView)
        {
            return ((ListView)listView).Columns;
        }

        /// <summary>
        /// Headers are appended in array order, which sets the column order; the first header
        /// titles the item-text column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object headers)
        {
            ((ListView.ColumnHeaderCollection)columns).AddRange((ColumnHeader[])headers);
        }
    }
}
