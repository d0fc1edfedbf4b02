/*
 * Wraps single WinForms, CefSharp and Json.NET operations as static methods that take and return
 * plain object values, cast each argument to its concrete type, and forward one call. Because
 * every parameter is typed object, passing the wrong kind of value surfaces only at run time, as
 * an InvalidCastException inside the method. The methods keep no state of their own, so any
 * required order comes from how callers combine them. For example, BeginListUpdate must be paired
 * with EndListUpdate around item changes, and MoveToNextItem must return true before
 * GetCurrentItem is read.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime;
using System.Web;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json.Linq;
using WeChat.Code;

namespace WeChat.Forms
{
    public partial class frmFloatIcon : Form
    {
        /// <summary>
        /// Calls Bootstrap.StartupRunner.Run with no arguments; nothing is returned, and what runs
        /// is decided there.
        /// </summary>
        internal static void RunStartupTask()
        {
            Bootstrap.StartupRunner.Run();
        }

        /// <summary>
        /// Passes the index straight to StringLookup.GetString with no range check and hands back
        /// its result as object.
        /// </summary>
        internal static object LookupValue(int index)
        {
            return StringTable.StringLookup.GetString(index);
        }

        /// <summary>
        /// A null browser throws NullReferenceException, while a null handler casts without error
        /// and is assigned as the menu handler.
        /// </summary>
        internal static void SetMenuHandler(object browser, object handler)
        {
            ((ChromiumWebBrowser)browser).MenuHandler = (IMenuHandler)handler;
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// Returns the control's live child collection, not a copy, so AddControl and RemoveControl
        /// applied to it change the control's children at once.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Returns a constant and reads no state; AlwaysFalse below is its counterpart.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// True when the calling thread is not the one that created the control's handle; in that
        /// case UI members should be reached through InvokeOnControl.
        /// </summary>
        internal static bool IsInvokeRequired(object control)
        {
            return ((Control)control).InvokeRequired;
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread and blocks the caller until
        /// it finishes. It returns the delegate's return value, or null for a void delegate.
        /// </summary>
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)control).Invoke((Delegate)method);
        }

        /// <summary>
        /// Returns the result of ResourceIcon as object; SetFormIcon casts its argument to Icon, so
        /// this value fails there if it is any other type.
        /// </summary>
        internal static object GetCurrentSession()
        {
            return MediaResources.LocalizedResources.ResourceIcon();
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies outside the
        /// control's Minimum to Maximum range; ToDecimal supplies values from ints exactly.
        /// </summary>
        internal static void SetNumericValue(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Value = value;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// string.Compare uses the current culture and is case-sensitive, giving a negative, zero
        /// or positive result. Null sorts before any string, so Compare(null, "a") is negative.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        /// <summary>
        /// The value to test comes first and the permission asked about second, and both are passed
        /// unchanged to PermissionHelper.CheckPermission.
        /// </summary>
        internal static bool HasPermission(Permission value, Permission permission)
        {
            return PermissionHelper.CheckPermission(value, permission);
        }

        internal static object GetActiveProfile()
        {
            return SessionProvider.ResourceProvider.ActiveProfile();
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("a", null, "b", "c") gives "abc".
        /// </summary>
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object ConcatArray(object values)
        {
            // An empty array yields an empty string; each element must already be a string,
            // because the argument is cast to string[].
            return string.Concat((string[])values);
        }

        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static object ToJToken(object text)
        {
            // The string-to-JToken conversion wraps the text in a JValue, so it is added to JSON
            // as a string value, not parsed as JSON.
            return (JToken)(string)text;
        }

        internal static void AddJsonItem(object array, object token)
        {
            ((JArray)array).Add((JToken)token);
        }

        internal static object BeginInvokeAction(object action, object callback, object state)
        {
            // Delegate.BeginInvoke runs the action on a thread-pool thread and returns an
            // IAsyncResult at once. The callback runs after the action ends, and state is exposed
            // through AsyncState.
            return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void WriteLog(object message)
        {
            LogHelper.Log((string)message);
        }

        internal static object GetJsonValue(object json, object key)
        {
            // The JObject indexer returns null for a missing key instead of throwing, so callers
            // must check the result before using it.
            return ((JObject)json)[(string)key];
        }

        /// <summary>
        /// The result is whatever CheckData.Check_String produces for the value; ValidateInt below
        /// forwards to Check_Int the same way.
        /// </summary>
        internal static object ValidateString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static bool IsEmptyString(object text)
        {
            // True for null and for "", but a string of spaces such as " " gives false.
            return string.IsNullOrEmpty((string)text);
        }

        internal static int ValidateInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static decimal ToDecimal(int value)
        {
            return (decimal)value;
        }

        /// <summary>
        /// UrlDecode turns '+' into a space and %xx escapes into characters, reading them as UTF-8,
        /// so "a%20b+c" becomes "a b c".
        /// </summary>
        internal static object UrlDecodeText(object text)
        {
            return HttpUtility.UrlDecode((string)text);
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Returns the zero-based index at which the item was placed in the combo box list.
        /// </summary>
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static object SplitString(object text, object separators, StringSplitOptions options)
        {
            // With RemoveEmptyEntries, splitting "a,,b" on ',' gives ["a","b"]; with None it gives
            // ["a","","b"].
            return ((string)text).Split((char[])separators, options);
        }

        internal static bool IsRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static Point GetLocation(object control)
        {
            return ((Control)control).Location;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object SplitByChars(object text, object separators)
        {
            // No options are passed, so empty entries are kept: "a;;b" split on ';' yields three
            // elements, the middle one empty.
            return ((string)text).Split((char[])separators);
        }

        internal static void BeginListUpdate(object listView)
        {
            ((ListView)listView).BeginUpdate();
        }

        internal static void SetItemText(object item, object text)
        {
            ((ListViewItem)item).Text = (string)text;
        }

        internal static object GetSubItems(object item)
        {
            return ((ListViewItem)item).SubItems;
        }

        internal static object AddSubItemText(object subItems, object text)
        {
            return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
        }

        internal static object GetSettingsSource()
        {
            return SessionProvider.ResourceProvider.SettingsSource();
        }

        internal static object GetDataSource()
        {
            return SessionProvider.ResourceProvider.DataSource();
        }

        internal static void SetItemTag(object item, object tag)
        {
            ((ListViewItem)item).Tag = tag;
        }

        internal static object GetListItems(object listView)
        {
            return ((ListView)listView).Items;
        }

        internal static object AddListItem(object items, object item)
        {
            return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
        }

        internal static void EndListUpdate(object listView)
        {
            ((ListView)listView).EndUpdate();
        }

        internal static object GetSelectedItems(object listView)
        {
            return ((ListView)listView).SelectedItems;
        }

        internal static int GetSelectedCount(object selectedItems)
        {
            // Zero when nothing is selected; any index given to GetSelectedItem must be below this
            // count, or the collection throws.
            return ((ListView.SelectedListViewItemCollection)selectedItems).Count;
        }

        internal static object GetSelectedItem(object selectedItems, int index)
        {
            return ((ListView.SelectedListViewItemCollection)selectedItems)[index];
        }

        internal static int GetItemIndex(object item)
        {
            // An item removed from its ListView reports -1 here.
            return ((ListViewItem)item).Index;
        }

        internal static int GetListItemCount(object items)
        {
            return ((ListView.ListViewItemCollection)items).Count;
        }

        internal static object GetItemEnumerator(object items)
        {
            return ((ListView.ListViewItemCollection)items).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            // Valid only after MoveToNextItem has returned true; reading it before that, or after
            // MoveNext has returned false, throws InvalidOperationException.
            return ((IEnumerator)enumerator).Current;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetItemBackColor(object item, Color color)
        {
            ((ListViewItem)item).BackColor = color;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetItemForeColor(object item, Color color)
        {
            ((ListViewItem)item).ForeColor = color;
        }

        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static object GetSubItemAt(object subItems, int index)
        {
            // Index 0 holds the item's own text, so the values added with AddSubItemText start at
            // index 1.
            return ((ListViewItem.ListViewSubItemCollection)subItems)[index];
        }

        internal static object GetSubItemText(object subItem)
        {
            return ((ListViewItem.ListViewSubItem)subItem).Text;
        }

        internal static bool StartsWithCulture(object text, object prefix, StringComparison comparison)
        {
            return ((string)text).StartsWith((string)prefix, comparison);
        }

        internal static void SetImageLocation(object pictureBox, object location)
        {
            ((PictureBox)pictureBox).ImageLocation = (string)location;
        }

        internal static object GetListItemAt(object items, int index)
        {
            return ((ListView.ListViewItemCollection)items)[index];
        }

        internal static void RemoveListItem(object item)
        {
            ((ListViewItem)item).Remove();
        }

        internal static object InsertListItem(object items, int index, object item)
        {
            // The index must lie between 0 and the item count, inclusive; inserting at the count
            // appends the item.
            return ((ListView.ListViewItemCollection)items).Insert(index, (ListViewItem)item);
        }

        internal static void SetItemSelected(object item, bool selected)
        {
            ((ListViewItem)item).Selected = selected;
        }

        internal static object GetDefaultItems()
        {
            return SessionProvider.ResourceProvider.DefaultItems();
        }

        internal static object GetItemText(object item)
        {
            return ((ListViewItem)item).Text;
        }

        internal static object UrlEncodeText(object text)
        {
            // UrlEncode writes a space as '+' and escapes reserved characters, so "a b&c" becomes
            // "a+b%26c".
            return HttpUtility.UrlEncode((string)text);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            // Unlike ConcatThree, the arguments are not cast to string, so numbers and other
            // objects are turned into text through ToString.
            return string.Concat(first, second, third);
        }

        internal static object GetItemTag(object item)
        {
            return ((ListViewItem)item).Tag;
        }

        internal static object TrimEndChars(object text, object trimChars)
        {
            // Strips every trailing character found in the set, so "a,b,," trimmed with ',' gives
            // "a,b".
            return ((string)text).TrimEnd((char[])trimChars);
        }

        internal static void AddJsonProperty(object json, object name, object token)
        {
            ((JObject)json).Add((string)name, (JToken)token);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static int GetSelectedIndex(object listControl)
        {
            // Returns -1 when nothing is selected.
            return ((ListControl)listControl).SelectedIndex;
        }

        internal static decimal GetNumericValue(object numeric)
        {
            return ((NumericUpDown)numeric).Value;
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object GetTextLines(object textBox)
        {
            // Text is split at line breaks; an empty box yields an empty array.
            return ((TextBoxBase)textBox).Lines;
        }

        internal static bool StartsWithText(object text, object prefix)
        {
            // Uses a culture-sensitive comparison; an empty prefix always matches, and
            // EndsWithText below behaves the same way.
            return ((string)text).StartsWith((string)prefix);
        }

        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        internal static void CopyToClipboard(object data)
        {
            // This overload does not keep the data after the application exits, and it must run on
            // an STA thread.
            Clipboard.SetDataObject(data);
        }

        internal static object GetDefaultSettings()
        {
            return SessionProvider.ResourceProvider.DefaultSettings();
        }

        internal static object GetDefaultConfig()
        {
            return AppStateStore.SettingsProvider.DefaultConfig();
        }

        internal static DialogResult ShowMessage(object text, object caption)
        {
            // With the default OK button, the dialog returns DialogResult.OK once it is dismissed.
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object ToLowerText(object text)
        {
            // Uses the current culture's casing rules, not invariant ones.
            return ((string)text).ToLower();
        }

        internal static void OpenUrlInIE(object url)
        {
            PublicClass.OpenNewIEUrl((string)url);
        }

        internal static object GetSelectedTab(object tabControl)
        {
            return ((TabControl)tabControl).SelectedTab;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence; an empty oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        internal static void LoadUrl(object browser, object url)
        {
            ((ChromiumWebBrowser)browser).Load((string)url);
        }

        internal static object GetParentControl(object control)
        {
            return ((Control)control).Parent;
        }

        internal static void RemoveControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Remove((Control)control);
        }

        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            // Blocks until the dialog closes; the owner keeps the dialog on top of it.
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static object GetPlanName(object plan)
        {
            // Each plan getter from here on reads one property of a frmFloatPlan and throws
            // InvalidCastException for any other object.
            return ((frmFloatPlan)plan).PlanName;
        }

        internal static object GetWeChatNumber(object plan)
        {
            return ((frmFloatPlan)plan).WXNum;
        }

        internal static object GetQrCode(object plan)
        {
            return ((frmFloatPlan)plan).QRCode;
        }

        internal static object GetQqNumber(object plan)
        {
            return ((frmFloatPlan)plan).QQNum;
        }

        internal static object GetPhoneNumber(object plan)
        {
            return ((frmFloatPlan)plan).TelNum;
        }

        internal static object GetAreas(object plan)
        {
            // Returns Areas typed as object; the caller casts it to the type frmFloatPlan gives
            // that property.
            return ((frmFloatPlan)plan).Areas;
        }
    }
}
