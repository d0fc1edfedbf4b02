/*
 * Gives the history manager form a set of static one-step helpers that take plain object
 * arguments, cast them to a Windows Forms, data or app type, and do a single get, set, call or
 * event subscription. Because arguments arrive as object, each helper depends on its runtime cast:
 * a mismatched argument throws InvalidCastException at the call, while a null passes the cast and
 * then fails on the member access. The helpers keep no state of their own. Some only make sense in
 * sequence: reading the open-form collection, counting it and fetching forms by index; showing a
 * dialog and then reading its results; or reading a grid's sorted column before its data property
 * name. Each is marked NoInlining, so the JIT keeps it as a separate call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppStateStore;
using DataAccess;
using RuntimeTypeResolver;
using SessionProvider;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
  public partial class frmHistoryManager : Form
  {
    /// <summary>
    /// The tip must be a string or null, since the string cast accepts null; any other object
    /// throws InvalidCastException before MyToolStrip is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRecordCountTip(object toolStrip, object tip)
    {
      ((MyToolStrip)toolStrip).RecordCountTip = (string)tip;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOpenForms()
    {
      // Application.OpenForms is a live collection that grows and shrinks as forms open and close.
      // It is a FormCollection, so GetFormAt and GetCollectionCount both accept it.
      return Application.OpenForms;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFormAt(object forms, int index)
    {
      // The index must be from 0 to count minus 1. Closing a form removes it from the collection,
      // so after closing the form at index 2, the form that was at index 3 moves to 2. A forward
      // walk that closes forms skips entries unless it adjusts the index or runs from the end.
      return ((FormCollection)forms)[index];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlName(object control)
    {
      // Returns the Name set on the control or form, which can be compared while walking
      // GetOpenForms by index.
      return ((Control)control).Name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CloseForm(object form)
    {
      ((Form)form).Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCollectionCount(object collection)
    {
      // FormCollection derives from ReadOnlyCollectionBase, so this accepts GetOpenForms results.
      // A List or ComboBox item collection fails the cast, and lists of UserItem go through
      // GetUserListCount instead.
      return ((ReadOnlyCollectionBase)collection).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object BeginInvokeDelegate(object control, object method)
    {
      // Queues the delegate onto the control's UI thread and returns the IAsyncResult at once
      // without waiting. The control's handle must already exist, or BeginInvoke throws
      // InvalidOperationException. The delegate runs later, after the caller has moved on.
      return ((Control)control).BeginInvoke((Delegate)method);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWaitCursor()
    {
      return Cursors.WaitCursor;
    }

    /// <summary>
    /// Cursor affects only this control, not its children, unlike SetWaitCursorUsage. It stays
    /// until set again, for example to GetDefaultCursor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlCursor(object control, object cursor)
    {
      ((Control)control).Cursor = (Cursor)cursor;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCaptionOne()
    {
      // Passes on SettingsProvider.R2ObgBZVH3's result as object; the caller casts it to whatever
      // type it needs.
      return SettingsProvider.R2ObgBZVH3();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemEnabled(object item, bool enabled)
    {
      ((ToolStripItem)item).Enabled = enabled;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void StartHistorySync(DateTime begin, DateTime end, object userName)
    {
      // A non-string userName throws InvalidCastException here before SynchHistoryData.Start runs,
      // while null is passed through unchanged.
      SynchHistoryData.Start(begin, end, (string)userName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComboBoxInner(object toolComboBox)
    {
      // Unwraps the hosted ComboBox so that ListControl members not offered by ToolStripComboBox
      // can be reached: DataSource, DisplayMember, ValueMember and SelectedValue.
      return ((ToolStripComboBox)toolComboBox).ComboBox;
    }

    /// <summary>
    /// Binding a data source fills Items from it. While DataSource is set, Items cannot be edited,
    /// and ClearComboItems throws ArgumentException; clearing by hand works only after DataSource
    /// is set back to null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboDataSource(object comboBox, object dataSource)
    {
      ((ComboBox)comboBox).DataSource = dataSource;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComboItems(object comboBox)
    {
      return ((ComboBox)comboBox).Items;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearComboItems(object items)
    {
      ((ComboBox.ObjectCollection)items).Clear();
    }

    /// <summary>
    /// Only drops the entries from the int-keyed map; the UserItem objects themselves are not
    /// changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearUserDictionary(object users)
    {
      ((Dictionary<int, UserItem>)users).Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetUserListCount(object users)
    {
      return ((List<UserItem>)users).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetUserItemId(object user)
    {
      return ((UserItem)user).id;
    }

    /// <summary>
    /// DisplayMember names the item property shown in the list, and ValueMember names the one that
    /// SelectedValue returns. With a data source bound, a ValueMember that matches no property
    /// throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDisplayMember(object listControl, object member)
    {
      ((ListControl)listControl).DisplayMember = (string)member;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetValueMember(object listControl, object member)
    {
      ((ListControl)listControl).ValueMember = (string)member;
    }

    /// <summary>
    /// Adds a handler and never replaces one, so subscribing the same handler twice makes it run
    /// twice per change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddSelectedValueChanged(object listControl, object handler)
    {
      ((ListControl)listControl).SelectedValueChanged += (EventHandler)handler;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CheckInt(object value)
    {
      return CheckData.Check_Int(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedValue(object listControl)
    {
      // Null when nothing is selected. With a ValueMember set, it is that property of the selected
      // item; otherwise it is the item itself.
      return ((ListControl)listControl).SelectedValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatValues(object first, object second)
    {
      // Uses the object overload, so each argument is turned into text and a null counts as empty.
      // For example, ("page ", 3) gives "page 3".
      return string.Concat(first, second);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatThreeStrings(object first, object second, object third)
    {
      // All three arguments must be strings or null, and a null counts as empty, so ("a", null,
      // "c") gives "ac". An int argument throws InvalidCastException instead of being converted,
      // as ConcatValues would convert it.
      return string.Concat((string)first, (string)second, (string)third);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsSafeSql(object text)
    {
      // Returns CheckData.ProcessSqlStr's result for the text; the argument must be a string or
      // null.
      return CheckData.ProcessSqlStr((string)text);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool EndsWithText(object text, object suffix)
    {
      // EndsWith without a comparison argument compares using the current culture. A null text
      // throws NullReferenceException, and a null suffix throws ArgumentNullException.
      return ((string)text).EndsWith((string)suffix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object text)
    {
      return ((string)text).Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SubstringOf(object text, int startIndex, int length)
    {
      // Pairs with GetStringLength to cut off a known suffix. For text "abc.txt" and suffix
      // ".txt", SubstringOf(text, 0, 7 - 4) yields "abc". If startIndex plus length runs past the
      // end, it throws ArgumentOutOfRangeException.
      return ((string)text).Substring(startIndex, length);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetToolSelectedIndex(object toolComboBox)
    {
      // Returns -1 when the ToolStripComboBox has nothing selected, so the result needs a check
      // before it is used as a list index.
      return ((ToolStripComboBox)toolComboBox).SelectedIndex;
    }

    /// <summary>
    /// This helper and the three below read or write MyToolStrip members directly; any range checks
    /// on page index, count or size are left to MyToolStrip.
    /// </summary>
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
    internal static int GetCurrentPageIndex(object toolStrip)
    {
      return ((MyToolStrip)toolStrip).CurrentPageIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetPageSize(object toolStrip)
    {
      return ((MyToolStrip)toolStrip).PageSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCurrentBindingItem(object bindingSource)
    {
      // Null when the source is empty or has no current position. Over a DataTable or DataView,
      // each item is a DataRowView, which is the type GetRowValue expects.
      return ((BindingSource)bindingSource).Current;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRowValue(object rowView, object columnName)
    {
      // A column name not in the view throws. A database null comes back as DBNull.Value rather
      // than null, so the caller has to handle DBNull.
      return ((DataRowView)rowView)[(string)columnName];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CheckString(object value)
    {
      return CheckData.Check_String(value);
    }

    /// <summary>
    /// Like the other SettingsProvider, ResourceProvider and AppSession getters here, this adds
    /// nothing to the provider call; the value's meaning comes from the provider.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSecondaryText()
    {
      return SettingsProvider.snyb390otv();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemText(object item)
    {
      return ((ToolStripItem)item).Text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAltLabel()
    {
      return SettingsProvider.meKG2spiH0();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDefaultCursor()
    {
      return Cursors.Default;
    }

    /// <summary>
    /// UseWaitCursor shows the wait cursor over this control and all its children until it is set
    /// back to false. It should therefore be reset on every exit path of long work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWaitCursorUsage(object control, bool useWaitCursor)
    {
      ((Control)control).UseWaitCursor = useWaitCursor;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetThirdText()
    {
      return SettingsProvider.mB0GzKwyyV();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult ShowMessage(object text)
    {
      // Shows a modal box with only an OK button and blocks the calling thread until the user
      // dismisses it.
      return MessageBox.Show((string)text);
    }

    /// <summary>
    /// The value must lie between the bar's Minimum and Maximum, which default to 0 and 100.
    /// Setting 150 on a default bar throws ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProgressValue(object progressBar, int value)
    {
      ((ToolStripProgressBar)progressBar).Value = value;
    }

    /// <summary>
    /// Disabling a container also disables every child control inside it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlEnabled(object control, bool enabled)
    {
      ((Control)control).Enabled = enabled;
    }

    /// <summary>
    /// Start and StopDummyProgress act on the same DummyProgressbar instance; what each does is
    /// defined by that type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void StartDummyProgress(object progress)
    {
      ((DummyProgressbar)progress).Start();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void StopDummyProgress(object progress)
    {
      ((DummyProgressbar)progress).Stop();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object TrimText(object text)
    {
      // Removes only leading and trailing whitespace; a null text throws NullReferenceException.
      return ((string)text).Trim();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetBlackColor()
    {
      return Color.Black;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlText(object control)
    {
      return ((Control)control).Text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetListSelectedIndex(object listControl)
    {
      // Returns -1 when no item is selected.
      return ((ListControl)listControl).SelectedIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSortedColumn(object grid)
    {
      // SortedColumn is null until the grid has been sorted, so GetDataPropertyName on that null
      // throws NullReferenceException. Check the result, or check for GetSortOrder returning
      // SortOrder.None, before using it.
      return ((DataGridView)grid).SortedColumn;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDataPropertyName(object column)
    {
      // DataPropertyName is the bound data field, not the header text, so it names the field that
      // the grid's sort refers to.
      return ((DataGridViewColumn)column).DataPropertyName;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.SortOrder GetSortOrder(object grid)
    {
      return ((DataGridView)grid).SortOrder;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlPosition(object control, Point location)
    {
      ((Control)control).Location = location;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult ShowFormDialog(object form, object owner)
    {
      // Shows the form modally and returns only after it closes. ShowDialog leaves the form
      // undisposed, so GetExportBeginTime and GetExportEndTime can still read it afterwards.
      return ((Form)form).ShowDialog((IWin32Window)owner);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime GetExportBeginTime(object form)
    {
      // Both range ends are plain DateTime values read from frmHistoryExportTimeSpan, in the form
      // StartHistorySync accepts.
      return ((frmHistoryExportTimeSpan)form).ExportBegin;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime GetExportEndTime(object form)
    {
      return ((frmHistoryExportTimeSpan)form).ExportEnd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetStatusMessage()
    {
      return SettingsProvider.WYp9AJNQhx();
    }

    /// <summary>
    /// Filter text is description and pattern pairs separated by '|', as in "Text|*.txt". A string
    /// with an odd number of parts throws ArgumentException when it is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFileFilter(object dialog, object filter)
    {
      ((FileDialog)dialog).Filter = (string)filter;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDialogFilterText()
    {
      return ResourceProvider.zkBaTMCd7Q();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFileName(object dialog, object fileName)
    {
      ((FileDialog)dialog).FileName = (string)fileName;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult ShowCommonDialog(object dialog)
    {
      // Returns DialogResult.OK only when the user confirms. GetFileName and GetSelectedFolderPath
      // give meaningful results only after that.
      return ((CommonDialog)dialog).ShowDialog();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFileName(object dialog)
    {
      return ((FileDialog)dialog).FileName;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDialogInitialDir()
    {
      return ResourceProvider.JDIad0Cn93();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedFolderPath(object dialog)
    {
      return ((FolderBrowserDialog)dialog).SelectedPath;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSynchInstance()
    {
      return SynchHistoryData.Instance;
    }

    /// <summary>
    /// Expects the object returned by GetSynchInstance; any other type throws InvalidCastException
    /// before CancelDownload is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CancelHistoryDownload(object synch, object userName)
    {
      ((SynchHistoryData)synch).CancelDownload((string)userName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCellRowIndex(object e)
    {
      return ((DataGridViewCellFormattingEventArgs)e).RowIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGridColumns(object grid)
    {
      return ((DataGridView)grid).Columns;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCellColumnIndex(object e)
    {
      // ColumnIndex indexes the grid's Columns. GetColumnAt(GetGridColumns(grid),
      // GetCellColumnIndex(e)) therefore gives the column being formatted, so a handler can choose
      // it by name or by DataPropertyName.
      return ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetColumnAt(object columns, int index)
    {
      return ((DataGridViewColumnCollection)columns)[index];
    }

    /// <summary>
    /// ConvertEventArgs carries a bound value through a Binding's Format or Parse event.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConvertValue(object e)
    {
      return ((ConvertEventArgs)e).Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFirstGridValue()
    {
      return AppSession.F87q7DW1SA();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSecondGridValue()
    {
      return AppSession.Lliha3uuA8();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetThirdGridValue()
    {
      return AppSession.J9oqPA3bRF();
    }

    /// <summary>
    /// Setting Value replaces what the binding shows or stores; leaving it untouched keeps the
    /// original value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetConvertValue(object e, object value)
    {
      ((ConvertEventArgs)e).Value = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetListValue()
    {
      return ResourceProvider.L6ValhlbtS();
    }

    /// <summary>
    /// If the lookup yields null, GetOperatorName throws NullReferenceException on it, so a null
    /// check belongs between the two calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOperatorById(int id)
    {
      return GlobalHelper.GetOperator(id);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOperatorName(object operatorItem)
    {
      return ((OperatorItem)operatorItem).name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long CheckLong(object value)
    {
      return CheckData.Check_Long(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool FocusControl(object control)
    {
      // Returns false when the control cannot take focus, for example while it is hidden or
      // disabled.
      return ((Control)control).Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ActivateForm(object form)
    {
      ((Form)form).Activate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ShowControl(object control)
    {
      ((Control)control).Show();
    }

    /// <summary>
    /// Setting Cancel to true in a FormClosing or similar handler stops the pending action; the
    /// last handler to set it decides the outcome.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCancelFlag(object e, bool cancel)
    {
      ((CancelEventArgs)e).Cancel = cancel;
    }

    /// <summary>
    /// Calls Dispose(bool), which is reachable because this helper is a member of the same class.
    /// Under the Windows Forms pattern, true releases managed resources as well as unmanaged ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object form, bool disposing)
    {
      ((frmHistoryManager)form).Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle GetTypeHandle(int token)
    {
      // Turns an int token into a RuntimeTypeHandle through TypeHandleResolver.gIHqUy1FBSsI7;
      // ToType then converts that handle into its Type.
      return TypeHandleResolver.gIHqUy1FBSsI7(token);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type ToType(RuntimeTypeHandle handle)
    {
      return Type.GetTypeFromHandle(handle);
    }

    /// <summary>
    /// Performs the same call as SuspendSurfaceLayout. Each SuspendLayout needs a matching
    /// ResumeLayout on the same control, or its layout stays deferred.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayout(object control)
    {
      ((Control)control).SuspendLayout();
    }

    /// <summary>
    /// BeginInit must be followed by EndInit on the same component, which defers its setup work
    /// until then.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void BeginInitialize(object component)
    {
      ((ISupportInitialize)component).BeginInit();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSplitPanel1(object splitContainer)
    {
      return ((SplitContainer)splitContainer).Panel1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSplitPanel2(object splitContainer)
    {
      return ((SplitContainer)splitContainer).Panel2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendSurfaceLayout(object control)
    {
      ((Control)control).SuspendLayout();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolbarImageSize(object toolStrip, Size size)
    {
      ((ToolStrip)toolStrip).ImageScalingSize = size;
    }

    /// <summary>
    /// The array must really be a ToolStripItem[]. An object[] fails the cast even when every
    /// element is a ToolStripItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddToolItems(object items, object newItems)
    {
      ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlNameText(object control, object name)
    {
      ((Control)control).Name = (string)name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object control, Size size)
    {
      ((Control)control).Size = size;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlTabIndex(object control, int tabIndex)
    {
      ((Control)control).TabIndex = tabIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemName(object item, object name)
    {
      ((ToolStripItem)item).Name = (string)name;
    }

    /// <summary>
    /// Spring lets the label take the strip's spare width; it has an effect only on a StatusStrip.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetStatusLabelSpring(object label, bool spring)
    {
      ((ToolStripStatusLabel)label).Spring = spring;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemTextAlign(object item, ContentAlignment alignment)
    {
      ((ToolStripItem)item).TextAlign = alignment;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolGripStyle(object toolStrip, ToolStripGripStyle gripStyle)
    {
      ((ToolStrip)toolStrip).GripStyle = gripStyle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlPadding(object control, Padding padding)
    {
      ((Control)control).Padding = padding;
    }

    /// <summary>
    /// Adds a handler; attaching the same handler twice runs it twice per mouse press.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddMouseDownHandler(object control, object handler)
    {
      ((Control)control).MouseDown += (MouseEventHandler)handler;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemDisplayStyle(object item, ToolStripItemDisplayStyle displayStyle)
    {
      ((ToolStripItem)item).DisplayStyle = displayStyle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDropDownItems(object item)
    {
      // Returns a ToolStripItemCollection, which can be passed straight to AddToolItems.
      return ((ToolStripDropDownItem)item).DropDownItems;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object resources, object name)
    {
      // Returns null when no resource has that name. SetItemImage then clears the image rather
      // than failing, while a resource that is not an Image throws InvalidCastException there.
      return ((ResourceManager)resources).GetObject((string)name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemImage(object item, object image)
    {
      ((ToolStripItem)item).Image = (Image)image;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetMagentaColor()
    {
      return Color.Magenta;
    }

    /// <summary>
    /// Pixels of this color, such as GetMagentaColor's, are drawn as transparent in the item's
    /// image.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemTransparentColor(object item, Color color)
    {
      ((ToolStripItem)item).ImageTransparentColor = color;
    }

    /// <summary>
    /// Adds a Click handler; attaching the same one twice runs it twice per click.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddItemClickHandler(object item, object handler)
    {
      ((ToolStripItem)item).Click += (EventHandler)handler;
    }
  }
}
