using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;
using WeChat.Controls;

namespace WeChat.Controls.Group
{
    public partial class GroupAddFriend : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Controls can only be touched from the thread that created them, so call this on the UI
        /// thread or marshal it there with BeginInvokeOnControl.
        /// </summary>
        private void RefreshStatusLabel()
        {
            SetControlText(statusLabel, GetStatusText());
        }

        /// <summary>
        /// This re-enables the owner and friend pickers and the add button together. It has the
        /// same UI-thread rule as RefreshStatusLabel.
        /// </summary>
        private void EnableControls()
        {
            SetControlEnabled(OwnerComboBox, true);
            SetControlEnabled(GroupComboBox, true);
            SetControlEnabled(pullMembersButton, true);
        }

        internal static void ResetSharedState()
        {
            App.Bootstrap.Loader.Warmup();
        }

        internal static bool IsAlwaysEnabled() => true;

        internal static bool IsAlwaysDisabled() => false;

        /// <summary>
        /// These helpers take object and cast it, so a wrong argument type surfaces only at run
        /// time as InvalidCastException. Assigning ListViewItemSorter also sorts the list at once.
        /// </summary>
        internal static void SetListViewSorter(object listView, object sorter) => ((ListView)listView).ListViewItemSorter = (System.Collections.IComparer)sorter;

        internal static object GetCallCommand()
        {
            return Config.GroupAddFriendCall;
        }

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static int GetAddInterval()
        {
            return Config.GroupAddFriendInterval;
        }

        /// <summary>
        /// Every int converts to decimal exactly, so this cannot lose digits or overflow.
        /// </summary>
        internal static decimal IntToDecimal(int value)
        {
            return value;
        }

        /// <summary>
        /// NumericUpDown rejects values outside Minimum..Maximum with ArgumentOutOfRangeException,
        /// so a stored interval outside the control's range throws here.
        /// </summary>
        internal static void SetNumericValue(object numeric, decimal value) => ((NumericUpDown)numeric).Value = value;

        internal static void SetControlEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        internal static object GetListViewItems(object listView) => ((ListView)listView).Items;

        internal static void ClearListViewItems(object items) => ((ListView.ListViewItemCollection)items).Clear();

        internal static object GetComboItems(object comboBox) => ((ComboBox)comboBox).Items;

        internal static void ClearComboItems(object items) => ((ComboBox.ObjectCollection)items).Clear();

        internal static void SetComboDataSource(object comboBox, object dataSource) => ((ComboBox)comboBox).DataSource = dataSource;

        internal static object GetOwnerList()
        {
            return AppDataProvider.Data.GetOwnerList();
        }

        /// <summary>
        /// The cast needs exactly List&lt;WXOwnerItem&gt;. Any other collection type throws.
        /// </summary>
        internal static int GetOwnerCount(object owners) => ((List<WXOwnerItem>)owners).Count;

        internal static object GetOwnerUin(object owner) => ((WXOwnerItem)owner).owneruin;

        internal static object GetOwnerName(object owner) => ((WXOwnerItem)owner).wxowner;

        internal static object GetOwnerAt(int index)
        {
            return StringResources.StringTable.GetString(index);
        }

        internal static void SetDisplayMember(object listControl, object member) => ((ListControl)listControl).DisplayMember = (string)member;

        internal static void SetValueMember(object listControl, object member) => ((ListControl)listControl).ValueMember = (string)member;

        internal static void SetSelectedIndex(object listControl, int index) => ((ListControl)listControl).SelectedIndex = index;

        internal static object ConcatTwo(object first, object second)
        {
            // string.Concat treats null as empty, so ("a", null) gives "a".
            return string.Concat((string)first, (string)second);
        }

        internal static void LogMessage(object message)
        {
            LogHelper.Log((string)message);
        }

        internal static int GetClickedColumn(object e) => ((ColumnClickEventArgs)e).Column;

        internal static void SetSorterColumn(object sorter, int value) => ((ListViewColumnSorter)sorter).Num = value;

        internal static SortOrder GetSortOrder(object sorter) => ((ListViewColumnSorter)sorter).Order;

        internal static void SetSortOrder(object sorter, SortOrder value) => ((ListViewColumnSorter)sorter).Order = value;

        internal static void SortListView(object listView) => ((ListView)listView).Sort();

        internal static void SetItemChecked(object item, bool value) => ((ListViewItem)item).Checked = value;

        internal static void InvalidateControl(object control) => ((Control)control).Invalidate();

        internal static bool IsItemChecked(object item) => ((ListViewItem)item).Checked;

        internal static object GetFriendList()
        {
            return AppDataProvider.Data.GetFriendList();
        }

        internal static object GetSelectedValue(object listControl) => ((ListControl)listControl).SelectedValue;

        /// <summary>
        /// Only null and "" count as empty. Whitespace such as "  " does not.
        /// </summary>
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetChatContextFor(object key)
        {
            return GlobalContext.GetChatContext((string)key);
        }

        /// <summary>
        /// In virtual mode the list asks for indices 0..size-1, so size must not exceed the backing
        /// item list's count.
        /// </summary>
        internal static void SetVirtualListSize(object listView, int size) => ((ListView)listView).VirtualListSize = size;

        internal static void ClearItemList(object items) => ((List<ListViewItem>)items).Clear();

        internal static bool IsCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;

        internal static object GetContactByName(object context, object userName) => ((ChatContext)context).GetContactInAll((string)userName);

        internal static int GetUserCount(object users) => ((Dictionary<string, WXUser>)users).Count;

        internal static object GetNickName(object user) => ((WXUser)user).NickName;

        internal static object CheckString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static object GetDisplayName(object user) => ((WXUser)user).DisplayName;

        internal static object GetRemarkName(object user) => ((WXUser)user).RemarkName;

        internal static object GetProvince(object user) => ((WXUser)user).Province;

        internal static object GetCity(object user) => ((WXUser)user).City;

        internal static object GetSex(object user) => ((WXUser)user).Sex;

        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static object GetSignature(object user) => ((WXUser)user).Signature;

        internal static object GetUserName(object user) => ((WXUser)user).UserName;

        /// <summary>
        /// The comparison is culture-sensitive and null sorts before any string. It returns a
        /// negative, zero or positive value.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        internal static void SetItemTag(object item, object tag) => ((ListViewItem)item).Tag = tag;

        internal static object GetSubItems(object item) => ((ListViewItem)item).SubItems;

        internal static void AddSubItems(object subItems, object texts) => ((ListViewItem.ListViewSubItemCollection)subItems).AddRange((string[])texts);

        internal static int GetStringCount(object list) => ((List<string>)list).Count;

        /// <summary>
        /// Delegate BeginInvoke runs the action on a thread-pool thread and returns immediately.
        /// </summary>
        internal static object BeginInvokeAction(object action, object callback, object state) => ((Action)action).BeginInvoke((AsyncCallback)callback, state);

        /// <summary>
        /// With owner drawing on, DrawDefault = true lets the system draw the header.
        /// </summary>
        internal static void SetDrawDefaultHeader(object e, bool value) => ((DrawListViewColumnHeaderEventArgs)e).DrawDefault = value;

        internal static int GetMouseX(object e) => ((MouseEventArgs)e).X;

        internal static int GetMouseY(object e) => ((MouseEventArgs)e).Y;

        internal static object GetListItemAt(object listView, int x, int y) => ((ListView)listView).GetItemAt(x, y);

        internal static Rectangle GetItemBounds(object item) => ((ListViewItem)item).Bounds;

        /// <summary>
        /// Only this rectangle is repainted, so a single row can refresh without redrawing the
        /// whole list.
        /// </summary>
        internal static void InvalidateRect(object control, Rectangle rect) => ((Control)control).Invalidate(rect);

        internal static void SetDrawDefaultItem(object e, bool value) => ((DrawListViewItemEventArgs)e).DrawDefault = value;

        internal static object GetDrawItem(object e) => ((DrawListViewItemEventArgs)e).Item;

        internal static int GetItemListCount(object items) => ((List<ListViewItem>)items).Count;

        internal static int GetRequestedItemIndex(object e) => ((RetrieveVirtualItemEventArgs)e).ItemIndex;

        /// <summary>
        /// A virtual ListView needs a non-null item for every requested index, or it throws.
        /// </summary>
        internal static void SetRetrievedItem(object e, object item) => ((RetrieveVirtualItemEventArgs)e).Item = (ListViewItem)item;

        internal static object ConcatThree(object first, object second, object third)
        {
            // The object overload calls ToString on each argument and treats null as empty. For
            // example (3, "/", 10) gives "3/10".
            return string.Concat(first, second, third);
        }

        internal static object GetSubItemAt(object subItems, int index) => ((ListViewItem.ListViewSubItemCollection)subItems)[index];

        internal static object GetSubItemText(object subItem) => ((ListViewItem.ListViewSubItem)subItem).Text;

        internal static object GetItemTag(object item) => ((ListViewItem)item).Tag;

        internal static int GetStringDictCount(object dictionary) => ((Dictionary<string, string>)dictionary).Count;

        internal static object GetContactList()
        {
            return AppDataProvider.Data.GetContactList();
        }

        internal static object GetCurrentAccount()
        {
            return DataModule.SettingsProvider.GetCurrentAccount();
        }

        internal static DialogResult ShowMessage(object owner, object text, object caption)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption);
        }

        internal static object GetCurrentSession()
        {
            return Localization.ResourceStrings.Text100();
        }

        internal static object GetSelfInfo()
        {
            return AppDataProvider.Data.GetSelfInfo();
        }

        internal static DialogResult ShowMessageWithOptions(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static object GetControlText(object control) => ((Control)control).Text;

        internal static decimal GetNumericValue(object numeric) => ((NumericUpDown)numeric).Value;

        /// <summary>
        /// A null text throws NullReferenceException here.
        /// </summary>
        internal static object TrimText(object text) => ((string)text).Trim();

        /// <summary>
        /// With RemoveEmptyEntries, "a,,b" split on ',' yields two items, not three.
        /// </summary>
        internal static object SplitText(object text, object separators, StringSplitOptions options) => ((string)text).Split((char[])separators, options);

        internal static void SetGroupAddFriendCall(object value)
        {
            Config.GroupAddFriendCall = (string)value;
        }

        /// <summary>
        /// A cast from decimal truncates toward zero, so 2.9 gives 2 and -2.9 gives -2. Values
        /// beyond the int range throw OverflowException.
        /// </summary>
        internal static int DecimalToInt(decimal value)
        {
            return (int)value;
        }

        internal static void SetAddInterval(int value)
        {
            Config.GroupAddFriendInterval = value;
        }

        internal static void SaveSettings()
        {
            Config.SaveConfig();
        }

        /// <summary>
        /// A background thread does not keep the process alive, so closing the app ends a running
        /// add loop.
        /// </summary>
        internal static void SetThreadBackground(object thread, bool value) => ((Thread)thread).IsBackground = value;

        internal static void StartThread(object thread) => ((Thread)thread).Start();

        internal static object GetAppState()
        {
            return AppDataProvider.Data.GetAppState();
        }

        /// <summary>
        /// Abort raises ThreadAbortException inside the target thread, and its finally blocks still
        /// run.
        /// </summary>
        internal static void AbortThread(object thread) => ((Thread)thread).Abort();

        internal static object GetUserUin(object user) => ((WXUser)user).Uin;

        internal static object GetServiceByName(object name)
        {
            return GlobalService.GetService((string)name);
        }

        /// <summary>
        /// minValue is inclusive and maxValue exclusive, so Next(1, 5) returns 1 to 4. minValue
        /// &gt; maxValue throws.
        /// </summary>
        internal static int NextRandom(object random, int minValue, int maxValue) => ((Random)random).Next(minValue, maxValue);

        /// <summary>
        /// Replace throws when oldValue is null or empty.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        /// <summary>
        /// The delegate runs later on the UI thread. This throws InvalidOperationException if the
        /// control's handle has not been created yet.
        /// </summary>
        internal static object BeginInvokeOnControl(object control, object method) => ((Control)control).BeginInvoke((Delegate)method);

        /// <summary>
        /// This blocks the calling thread, so calling it from the UI thread freezes the form for
        /// the whole wait.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        /// <summary>
        /// Dispose(bool) is protected, which is why this call has to live inside the class.
        /// </summary>
        internal static void DisposeContainer(object container, bool disposing) => ((GroupAddFriend)container).Dispose(disposing);

        /// <summary>
        /// Every SuspendLayout must be matched by a ResumeLayout, or layout stays suspended.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// This must be paired with EndInit before the target is used.
        /// </summary>
        internal static void BeginInitObject(object target) => ((ISupportInitialize)target).BeginInit();

        internal static void SuspendCurrentLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SetToolImageSize(object toolStrip, Size size) => ((ToolStrip)toolStrip).ImageScalingSize = size;

        internal static object GetToolItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        internal static void AddToolItems(object items, object newItems) => ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int tabIndex) => ((Control)control).TabIndex = tabIndex;
    }
}
