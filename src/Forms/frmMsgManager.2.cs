/*
 * Static helpers that each do one operation on chat data or on the window's controls. They read
 * MsgItem and UserItem fields, build and clean strings, set up toolbar items, date pickers, combo
 * boxes and split panels, and load HTML into a ChromiumWebBrowser. Most take their arguments as
 * object and cast them to the real type, so a wrong type raises InvalidCastException and a null
 * model or control raises NullReferenceException. Helpers can be chained: an image can be saved as
 * PNG into a memory stream, copied out as bytes and encoded as Base64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeChat.Controls;
using WeChat.Code;
using System.IO;
using WeChat.Models;
using System.Text.RegularExpressions;
using System.Collections;
using System.Drawing;
using CefSharp;
using CefSharp.WinForms;

namespace WeChat.Forms
{
  public partial class frmMsgManager : Form
  {
    /// <summary>
    /// The order is fixed: RebuildUserList runs only after LoadUserData returns, and an exception
    /// from either call is not caught here.
    /// </summary>
    private void InitializeData()
    {
      LoadUserData();
      RebuildUserList();
    }
    /// <summary>
    /// A null or non-UserItem argument fails in the cast or the field read; Uin comes back boxed as
    /// object.
    /// </summary>
    internal static object GetUserUin(object b) => ((UserItem)b).Uin;
    /// <summary>
    /// Culture-sensitive comparison that returns a negative, zero or positive number; a null string
    /// sorts before any non-null one, so comparing null with "a" gives a negative result.
    /// </summary>
    internal static int CompareStrings(object b, object c)
    {
      return string.Compare((string)b, (string)c);
    }
    internal static bool AlwaysTrue() => true;
    internal static bool AlwaysFalse() => false;
    internal static int GetMsgType(object b) => ((MsgItem)b).Type;
    internal static object GetMsgContent(object b) => ((MsgItem)b).Content;
    internal static object ConvertContentToHtml(object b)
    {
      return Code.CheckData.ConvertToHTMLLineBreak((string)b);
    }
    internal static object LookupByIndex(int b)
    {
      return StringTable.StringLookup.GetString(b);
    }
    /// <summary>
    /// Replaces every match of pattern c in b with d; d may use substitutions such as $1, and a
    /// malformed pattern throws ArgumentException.
    /// </summary>
    internal static object RegexReplaceText(object b, object c, object d, RegexOptions e)
    {
      return Regex.Replace((string)b, (string)c, (string)d, e);
    }
    internal static object LoadDataSource()
    {
      return SessionProvider.ResourceProvider.GetDataSource();
    }
    internal static object GetUserCName(object b) => ((UserItem)b).CName;
    /// <summary>
    /// True for both null and an empty string.
    /// </summary>
    internal static bool IsNullOrEmptyText(object b)
    {
      return string.IsNullOrEmpty((string)b);
    }
    internal static object GetUserNickName(object b) => ((UserItem)b).NickName;
    internal static int GetMsgFromUserId(object b) => ((MsgItem)b).FromUserID;
    internal static object LoadSettingsData()
    {
      return SessionProvider.ResourceProvider.GetSettingsData();
    }
    internal static object GetMsgOperatorName(object b) => ((MsgItem)b).OperatorName;
    /// <summary>
    /// string.Concat treats null arguments as empty strings, so ("a", null, "b", "c") yields "abc".
    /// </summary>
    internal static object ConcatFourStrings(object b, object c, object d, object e)
    {
      return string.Concat((string)b, (string)c, (string)d, (string)e);
    }
    internal static object GetMsgOwner(object b) => ((MsgItem)b).Owner;
    internal static int GetMsgId(object b) => ((MsgItem)b).id;
    internal static int GetMsgToUserId(object b) => ((MsgItem)b).ToUserID;
    /// <summary>
    /// b must be an object array; each element is turned into text with ToString and null elements
    /// add nothing, so {1, null, "x"} gives "1x".
    /// </summary>
    internal static object ConcatObjects(object b)
    {
      return string.Concat((object[])b);
    }
    internal static long GetMsgCreateTime(object b) => ((MsgItem)b).CreateTime;
    internal static object ConcatStringArray(object b)
    {
      return string.Concat((string[])b);
    }
    /// <summary>
    /// Ordinal, case-sensitive equality; two nulls are equal, while null and an empty string are
    /// not.
    /// </summary>
    internal static bool AreStringsEqual(object b, object c)
    {
      return (string)b == (string)c;
    }
    /// <summary>
    /// A null or empty search string c throws, and a null replacement d removes every occurrence,
    /// so ("a-b-c", "-", null) gives "abc".
    /// </summary>
    internal static object ReplaceText(object b, object c, object d) => ((string)b).Replace((string)c, (string)d);
    internal static object ConcatTwoStrings(object b, object c)
    {
      return string.Concat((string)b, (string)c);
    }
    /// <summary>
    /// b is the browser, c the markup and d the address the markup is shown under.
    /// </summary>
    internal static void LoadHtmlInBrowser(object b, object c, object d) => ((ChromiumWebBrowser)b).LoadHtml((string)c, (string)d);
    internal static void LogMessage(object b)
    {
      LogHelper.Log((string)b);
    }
    internal static object GetMsgGroupUser(object b) => ((MsgItem)b).GroupUser;
    internal static object GetUserRemarkName(object b) => ((UserItem)b).RemarkName;
    internal static object LoadResourceObject()
    {
      return Properties.Resources.GetResourceObject();
    }
    internal static object GetPngImageFormat()
    {
      return System.Drawing.Imaging.ImageFormat.Png;
    }
    /// <summary>
    /// Writes the image into an already open stream in the given format; pairs with
    /// GetPngImageFormat and MemoryStreamToArray.
    /// </summary>
    internal static void SaveImageToStream(object b, object c, object d) => ((System.Drawing.Image)b).Save((System.IO.Stream)c, (System.Drawing.Imaging.ImageFormat)d);
    /// <summary>
    /// ToArray copies the stream's whole contents regardless of its current position, so no rewind
    /// is needed after saving.
    /// </summary>
    internal static object MemoryStreamToArray(object b) => ((MemoryStream)b).ToArray();
    /// <summary>
    /// Every three bytes become four characters, padded with '=', so five bytes give eight
    /// characters.
    /// </summary>
    internal static object ToBase64String(object b)
    {
      return Convert.ToBase64String((byte[])b);
    }
    internal static void DisposeObject(object b) => ((IDisposable)b).Dispose();
    internal static object GetAppSetting()
    {
      return AppStateStore.SettingsProvider.GetAppSetting();
    }
    internal static void ResetState()
    {
      Bootstrap.StartupRunner.Reset();
    }
    /// <summary>
    /// Local time, not UTC.
    /// </summary>
    internal static DateTime GetNow()
    {
      return DateTime.Now;
    }
    internal static void SetPickerFormat(object b, DateTimePickerFormat value) => ((Controls.ToolStripDateTimePicker)b).Format = value;
    internal static object GetDefaultSettings()
    {
      return AppStateStore.SettingsProvider.GetDefaultSettings();
    }
    internal static void SetPickerCustomFormat(object b, object c) => ((Controls.ToolStripDateTimePicker)b).CustomFormat = (string)c;
    internal static void SetPickerImeMode(object b, ImeMode value) => ((Controls.ToolStripDateTimePicker)b).imemode = value;
    internal static void SetPickerMaxDate(object b, DateTime value) => ((Controls.ToolStripDateTimePicker)b).MaxDate = value;
    /// <summary>
    /// Each call adds another handler, so subscribing twice makes the handler run twice per change.
    /// </summary>
    internal static void AddPickerValueChanged(object b, object c) => ((Controls.ToolStripDateTimePicker)b).ValueChanged += (EventHandler)c;
    internal static void SetPickerValue(object b, DateTime value) => ((Controls.ToolStripDateTimePicker)b).Value = value;
    internal static object GetToolStripItems(object b) => ((ToolStrip)b).Items;
    /// <summary>
    /// Index c must lie between 0 and the current item count; 0 puts the item first.
    /// </summary>
    internal static void InsertToolStripItem(object b, int c, object d) => ((ToolStripItemCollection)b).Insert(c, (ToolStripItem)d);
    internal static int GetToolStripItemHeight(object b) => ((ToolStripItem)b).Height;
    internal static void SetToolStripItemSize(object b, Size c) => ((ToolStripItem)b).Size = c;
    internal static object GetRecentContacts()
    {
      return SessionProvider.ResourceProvider.GetRecentContacts();
    }
    internal static void SetToolStripItemText(object b, object c) => ((ToolStripItem)b).Text = (string)c;
    internal static System.Drawing.Color GetGrayColor()
    {
      return System.Drawing.Color.Gray;
    }
    internal static void SetToolStripItemForeColor(object b, System.Drawing.Color c) => ((ToolStripItem)b).ForeColor = c;
    internal static DateTime GetPickerValue(object b) => ((Controls.ToolStripDateTimePicker)b).Value;
    /// <summary>
    /// Strict comparison of ticks only: equal times return false and DateTimeKind is ignored.
    /// </summary>
    internal static bool IsDateBefore(DateTime b, DateTime c)
    {
      return b < c;
    }
    internal static object GetConfigData()
    {
      return MediaResources.LocalizedResources.ResourceIcon();
    }
    internal static void SetFormIcon(object b, object c) => ((Form)b).Icon = (System.Drawing.Icon)c;
    internal static void SetPageSize(object b, int value) => ((Controls.MyToolStrip)b).PageSize = value;
    /// <summary>
    /// The menu handler decides how the browser's context menu is built and handled.
    /// </summary>
    internal static void SetMenuHandler(object b, object c) => ((ChromiumWebBrowser)b).MenuHandler = (IMenuHandler)c;
    internal static void SetControlDock(object b, DockStyle c) => ((Control)b).Dock = c;
    internal static object GetSplitPanel1(object b) => ((SplitContainer)b).Panel1;
    internal static object GetControlControls(object b) => ((Control)b).Controls;
    internal static void AddControlToCollection(object b, object c) => ((Control.ControlCollection)b).Add((Control)c);
    /// <summary>
    /// Docked controls are laid out in reverse z-order, so bringing a Fill-docked control to the
    /// front makes it take the space the others leave.
    /// </summary>
    internal static void BringControlToFront(object b) => ((Control)b).BringToFront();
    internal static void AddHostLostFocus(object b, object c) => ((ToolStripControlHost)b).LostFocus += (EventHandler)c;
    internal static object GetComboBoxItems(object b) => ((ToolStripComboBox)b).Items;
    internal static object GetDefaultSelection()
    {
      return DataAccess.AppSession.GetCurrent();
    }
    /// <summary>
    /// Returns the index the item was placed at; when the combo box is not sorted this equals the
    /// previous count.
    /// </summary>
    internal static int AddComboBoxItem(object b, object c) => ((ComboBox.ObjectCollection)b).Add(c);
    /// <summary>
    /// c must be a char array of separators; with RemoveEmptyEntries, "a,,b" split on ',' gives two
    /// parts, "a" and "b".
    /// </summary>
    internal static object SplitText(object b, object c, System.StringSplitOptions d) => ((string)b).Split((char[])c, d);
    /// <summary>
    /// '+' becomes a space and %XX sequences are decoded as UTF-8, so "a%20b+c" becomes "a b c";
    /// null returns null.
    /// </summary>
    internal static object UrlDecodeText(object b)
    {
      return System.Web.HttpUtility.UrlDecode((string)b);
    }
    /// <summary>
    /// -1 clears the selection; any other value outside the item range throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static void SetComboBoxSelectedIndex(object b, int c) => ((ToolStripComboBox)b).SelectedIndex = c;
    /// <summary>
    /// Argument order matters: value is passed first and permission second to CheckPermission.
    /// </summary>
    internal static bool HasPermission(Permission value, Permission permission)
    {
      return PermissionHelper.CheckPermission(value, permission);
    }
    internal static void SetToolStripItemVisible(object b, bool c) => ((ToolStripItem)b).Visible = c;
    internal static object GetOpenForms()
    {
      return System.Windows.Forms.Application.OpenForms;
    }
    /// <summary>
    /// Closing a form removes it from Application.OpenForms, so the indices of later forms shift
    /// down by one.
    /// </summary>
    internal static object GetOpenFormAt(object b, int c) => ((FormCollection)b)[c];
    internal static object GetControlName(object b) => ((Control)b).Name;
    internal static void CloseForm(object b) => ((Form)b).Close();
    /// <summary>
    /// FormCollection derives from ReadOnlyCollectionBase, so this also counts open forms.
    /// </summary>
    internal static int GetReadOnlyCount(object b) => ((System.Collections.ReadOnlyCollectionBase)b).Count;
    /// <summary>
    /// Queues the delegate on the control's UI thread and returns at once with an IAsyncResult; the
    /// control's handle must already exist.
    /// </summary>
    internal static object BeginInvokeOnControl(object b, object c) => ((Control)b).BeginInvoke((Delegate)c);
    internal static object GetWaitCursor()
    {
      return System.Windows.Forms.Cursors.WaitCursor;
    }
    internal static void SetControlCursor(object b, object c) => ((Control)b).Cursor = (System.Windows.Forms.Cursor)c;
    internal static object GetDefaultCache()
    {
      return AppStateStore.SettingsProvider.GetDefaultCache();
    }
    /// <summary>
    /// Passes the range and the string form of b straight to SynchHistoryData.Start; begin and end
    /// are not checked against each other here.
    /// </summary>
    internal static void StartSyncHistory(DateTime begin, DateTime end, object b)
    {
      SynchHistoryData.Start(begin, end, (string)b);
    }
    internal static int GetComboBoxItemCount(object b) => ((ComboBox.ObjectCollection)b).Count;
    internal static void ClearComboBoxItems(object b) => ((ComboBox.ObjectCollection)b).Clear();
    internal static int GetStringListCount(object b) => ((System.Collections.Generic.List<string>)b).Count;
    /// <summary>
    /// Returns -1 when the item is absent.
    /// </summary>
    internal static int IndexOfComboBoxItem(object b, object c) => ((ComboBox.ObjectCollection)b).IndexOf(c);
    /// <summary>
    /// Clearing removes the child controls without disposing them.
    /// </summary>
    internal static void ClearControls(object b) => ((Control.ControlCollection)b).Clear();
    internal static void SetControlName(object b, object c) => ((Control)b).Name = (string)c;
    internal static void SetControlAutoSize(object b, bool c) => ((Control)b).AutoSize = c;
    /// <summary>
    /// Like the Click and MouseLeave helpers below, each call adds another handler rather than
    /// replacing one.
    /// </summary>
    internal static void AddControlMouseMove(object b, object c) => ((Control)b).MouseMove += (MouseEventHandler)c;
    internal static void AddControlMouseLeave(object b, object c) => ((Control)b).MouseLeave += (EventHandler)c;
    internal static void AddControlClick(object b, object c) => ((Control)b).Click += (EventHandler)c;
    internal static void SetLabelTextAlign(object b, ContentAlignment c) => ((System.Windows.Forms.Label)b).TextAlign = c;
    internal static void SetControlMargin(object b, System.Windows.Forms.Padding c) => ((Control)b).Margin = c;
    internal static void SetControlPadding(object b, System.Windows.Forms.Padding c) => ((Control)b).Padding = c;
    internal static int GetSplitterPanelWidth(object b) => ((SplitterPanel)b).Width;
    internal static void SetControlSize(object b, System.Drawing.Size c) => ((Control)b).Size = c;
    internal static object GetDefaultStore()
    {
      return AppStateStore.SettingsProvider.GetDefaultStore();
    }
    internal static int GetUserListCount(object b) => ((List<UserItem>)b).Count;
    /// <summary>
    /// Only placeholder {0} can be filled: "Total {0}" with 5 gives "Total 5", and a format that
    /// refers to {1} throws FormatException.
    /// </summary>
    internal static object FormatText(object b, object c)
    {
      return string.Format((string)b, c);
    }
    internal static void SetControlText(object b, object c) => ((Control)b).Text = (string)c;
    internal static System.Drawing.Color GetWhiteColor()
    {
      return System.Drawing.Color.White;
    }
    internal static void SetControlBackColor(object b, System.Drawing.Color c) => ((Control)b).BackColor = c;
    internal static void SetControlTag(object b, object c) => ((Control)b).Tag = c;
    /// <summary>
    /// Matches the Name key case-insensitively and returns -1 when nothing matches or the key is
    /// empty.
    /// </summary>
    internal static int IndexOfControlKey(object b, object c) => ((Control.ControlCollection)b).IndexOfKey((string)c);
    internal static object GetDefaultDataSet()
    {
      return SessionProvider.ResourceProvider.GetDefaultDataSet();
    }
    internal static int GetUserContactCount(object b) => ((UserItem)b).ContactCount;
    /// <summary>
    /// Control.ControlCollection derives from ArrangedElementCollection, so passing a control's
    /// Controls gives its child count.
    /// </summary>
    internal static int GetArrangedElementCount(object b) => ((System.Windows.Forms.Layout.ArrangedElementCollection)b).Count;
    internal static void SetControlHeight(object b, int c) => ((Control)b).Height = c;
    /// <summary>
    /// Returns whatever object SetControlTag stored, untyped; callers cast it back themselves.
    /// </summary>
    internal static object GetControlTag(object b) => ((Control)b).Tag;
  }
}
