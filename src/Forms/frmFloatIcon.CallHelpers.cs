namespace WeChat.Forms
{
    using CefSharp.WinForms;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Windows.Forms;
    using WeChat.Code;
    using WeChat.Properties;

    public partial class frmFloatIcon : Form
    {
        /// <summary>
        /// NoInlining keeps each of these helpers as its own call and stack frame. The JIT never
        /// merges it into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTask()
        {
           App.Bootstrap.Loader.Warmup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupByIndex(int b)
        {
          return StringResources.StringTable.Lookup(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChromeMenuHandler(object b, object c) => ((ChromiumWebBrowser)b).MenuHandler = (CefSharp.IMenuHandler)c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object b, DockStyle c) => ((Control)b).Dock = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object b) => ((Control)b).BringToFront()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object b) => ((Control)b).Controls
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object b, object c) => ((Control.ControlCollection)b).Add((Control)c)
                ;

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlInvokeRequired(object b) => ((Control)b).InvokeRequired
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControlDelegate(object b, object c) => ((Control)b).Invoke((Delegate)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadSharedValue()
        {
          return HostProvider.DefaultCacheProvider.ReadValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object b, object c) => ((Form)b).Icon = (Icon)c
                ;

        /// <summary>
        /// -1 clears the selection. Any other value outside the item range throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object b, int c) => ((ListControl)b).SelectedIndex = c
                ;

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the value is outside Minimum to Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object b, decimal c) => ((NumericUpDown)b).Value = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object b, object c) => ((Control)b).Text = (string)c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object b, object c)
        {
          // Uses the current culture. Null sorts before any string, and the result is negative,
          // zero or positive, not only -1, 0 or 1.
          return string.Compare((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPermission(Permission value, Permission permission)
        {
          return PermissionHelper.CheckPermission(value, permission);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDefaultConfig()
        {
          return Localization.ResourceStrings.Text032();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
          return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object b, object c, object d, object e)
        {
          // A null argument is treated as an empty string.
          return string.Concat((string)b, (string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object b)
        {
          return string.Concat((string[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
          return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object b, object c) => ((Control)b).Cursor = (Cursor)c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object b, bool c) => ((Control)b).Enabled = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
          return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseJsonToken(object b)
        {
          // The cast does not parse JSON. It wraps the text as a single JSON string value, so
          // "{\"a\":1}" stays one string token and does not become an object.
          return (JToken)(string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddJsonArrayItem(object b, object c) => ((JArray)b).Add((JToken)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginActionInvoke(object b, object c, object d) => ((Action)b).BeginInvoke((AsyncCallback)c, d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object b, object c)
        {
          return string.Concat((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object b)
        {
          LogHelper.Log((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object b, object c) => ((JObject)b)[(string)c]
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CheckStringData(object b)
        {
          return CheckData.Check_String(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStringEmpty(object b)
        {
          return string.IsNullOrEmpty((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CheckIntData(object b)
        {
          return CheckData.Check_Int(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object b, bool c) => ((RadioButton)b).Checked = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object b, bool c) => ((CheckBox)b).Checked = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal IntToDecimal(int b)
        {
          // Every int converts to decimal exactly.
          return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UrlDecodeText(object b)
        {
          // '+' decodes to a space and %XX to its character, so "a+b%26c" becomes "a b&c".
          return HttpUtility.UrlDecode((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object b) => ((ComboBox)b).Items
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object b) => ((ComboBox.ObjectCollection)b).Clear()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object b, object c) => ((ComboBox.ObjectCollection)b).Add(c)
                ;

        /// <summary>
        /// RemoveEmptyEntries drops empty pieces: "a,,b" split on ',' gives ["a", "b"].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitStringWithOptions(object b, object c, StringSplitOptions d) => ((string)b).Split((char[])c, d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object b) => ((RadioButton)b).Checked
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object b, bool c) => ((Control)b).Visible = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object b) => ((Control)b).Location
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, Point c) => ((Control)b).Location = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object b) => ((Control)b).Text
                ;

        /// <summary>
        /// Empty pieces are kept: "a,,b" split on ',' gives ["a", "", "b"].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object b, object c) => ((string)b).Split((char[])c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginListViewUpdate(object b) => ((ListView)b).BeginUpdate()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemText(object b, object c) => ((ListViewItem)b).Text = (string)c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemSubItems(object b) => ((ListViewItem)b).SubItems
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddSubItemText(object b, object c) => ((ListViewItem.ListViewSubItemCollection)b).Add((string)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredSettings()
        {
          return Localization.ResourceStrings.Text035();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredSelection()
        {
          return Localization.ResourceStrings.Text036();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemTag(object b, object c) => ((ListViewItem)b).Tag = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItems(object b) => ((ListView)b).Items
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddListViewItem(object b, object c) => ((ListView.ListViewItemCollection)b).Add((ListViewItem)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndListViewUpdate(object b) => ((ListView)b).EndUpdate()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedListItems(object b) => ((ListView)b).SelectedItems
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedItemCount(object b) => ((ListView.SelectedListViewItemCollection)b).Count
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItemAt(object b, int c) => ((ListView.SelectedListViewItemCollection)b)[c]
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListViewItemIndex(object b) => ((ListViewItem)b).Index
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListViewItemCount(object b) => ((ListView.ListViewItemCollection)b).Count
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewEnumerator(object b) => ((ListView.ListViewItemCollection)b).GetEnumerator()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b) => ((IEnumerator)b).Current
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
          return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemBackColor(object b, Color c) => ((ListViewItem)b).BackColor = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
          return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemForeColor(object b, Color c) => ((ListViewItem)b).ForeColor = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object b) => ((IEnumerator)b).MoveNext()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b) => ((IDisposable)b).Dispose()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
          // Follows the user's current system theme rather than a fixed color.
          return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItemAt(object b, int c) => ((ListViewItem.ListViewSubItemCollection)b)[c]
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItemText(object b) => ((ListViewItem.ListViewSubItem)b).Text
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithComparison(object b, object c, StringComparison d) => ((string)b).StartsWith((string)c, d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureLocation(object b, object c) => ((PictureBox)b).ImageLocation = (string)c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemAt(object b, int c) => ((ListView.ListViewItemCollection)b)[c]
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveListViewItem(object b) => ((ListViewItem)b).Remove()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertListViewItem(object b, int c, object d) => ((ListView.ListViewItemCollection)b).Insert(c, (ListViewItem)d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSelected(object b, bool c) => ((ListViewItem)b).Selected = c
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredItems()
        {
          return Localization.ResourceStrings.Text037();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemText(object b) => ((ListViewItem)b).Text
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UrlEncodeText(object b)
        {
          // Spaces become '+' and reserved characters become %XX: "a b&c" becomes "a+b%26c". Null
          // input gives null.
          return HttpUtility.UrlEncode((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object b, object c, object d)
        {
          return string.Concat((string)b, (string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeObjects(object b, object c, object d)
        {
          // Each argument goes through ToString, and null becomes empty: ("x", 3, null) gives
          // "x3".
          return string.Concat(b, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemTag(object b) => ((ListViewItem)b).Tag
                ;

        /// <summary>
        /// A null or empty character array trims trailing white space instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object b, object c) => ((string)b).TrimEnd((char[])c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddJsonProperty(object b, object c, object d) => ((JObject)b).Add((string)c, (JToken)d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object b) => ((CheckBox)b).Checked
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object b) => ((ListControl)b).SelectedIndex
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object b) => ((NumericUpDown)b).Value
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object b) => ((string)b).Trim()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object b) => ((Form)b).Close()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextLines(object b) => ((TextBoxBase)b).Lines
                ;

        /// <summary>
        /// Compares using the current culture. StartsWithComparison takes an explicit comparison
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object b, object c) => ((string)b).StartsWith((string)c)
                ;

        /// <summary>
        /// Also compares using the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object b, object c) => ((string)b).EndsWith((string)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardData(object b)
        {
          // Needs an STA thread, otherwise it throws ThreadStateException. With this overload the
          // data is removed from the clipboard when the program exits.
          System.Windows.Forms.Clipboard.SetDataObject(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredFloatState()
        {
          return Localization.ResourceStrings.Text033();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredUserInfo()
        {
          return DataModule.SettingsProvider.GetUserInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object b, object c)
        {
          return MessageBox.Show((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object b) => ((string)b).ToLower()
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenIEUrl(object b)
        {
          PublicClass.OpenNewIEUrl((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTab(object b) => ((TabControl)b).SelectedTab
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object b, object c, object d) => ((string)b).Replace((string)c, (string)d)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentDateTime()
        {
          return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadBrowserUrl(object b, object c) => ((ChromiumWebBrowser)b).Load((string)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlParent(object b) => ((Control)b).Parent
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveControlFromCollection(object b, object c) => ((Control.ControlCollection)b).Remove((Control)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object b, object c) => ((Form)b).ShowDialog((IWin32Window)c)
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanName(object b) => ((frmFloatPlan)b).PlanName
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanWxNum(object b) => ((frmFloatPlan)b).WXNum
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanQrCode(object b) => ((frmFloatPlan)b).QRCode
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanQqNum(object b) => ((frmFloatPlan)b).QQNum
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanTelNum(object b) => ((frmFloatPlan)b).TelNum
                ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanAreas(object b) => ((frmFloatPlan)b).Areas
                ;
    }
}
