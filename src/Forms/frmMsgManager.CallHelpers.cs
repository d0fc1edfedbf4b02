#pragma warning disable CS0109 // The method does not hide an inherited member. The new keyword is not required.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using WeChat.Models;
using WeChat.Code;


using CefSharp;
using CefSharp.WinForms;
using WeChat.Properties;
using System.Management;
using WeChat.Controls;
using WeChat.Forms;
using System.Text.RegularExpressions;
namespace WeChat.Forms
{
    public partial class frmMsgManager : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeMessageView() {
            // Control setup runs before any handlers are wired, so setting up controls does not
            // fire this form's handlers.
            this.InitializeControls();
            this.InitializeHandlers();
        }

        /// <summary>
        /// Every helper below takes and returns object and casts inside, so a wrong argument type
        /// fails with InvalidCastException when called, not at compile time. NoInlining keeps each
        /// one as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserUin(object user) => ((UserItem)user).Uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second) {
            // Culture-sensitive comparison. Null sorts before any string, and two nulls compare
            // equal.
            return string.Compare((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgType(object msg) => ((MsgItem)msg).Type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsgContent(object msg) => ((MsgItem)msg).Content;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToHtmlLineBreaks(object text) {
            return CheckData.ConvertToHTMLLineBreak((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxInt(int key) {
            // Returns the StringTable entry for key, not the key itself.
            return StringResources.StringTable.GetString(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegexReplace(object input, object pattern, object replacement, RegexOptions options) {
            // Throws ArgumentException on an invalid pattern and ArgumentNullException if any of
            // the three strings is null.
            return Regex.Replace((string)input, (string)pattern, (string)replacement, options);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSource() {
            // Returns resource string Text107, not a data object.
            return Localization.ResourceStrings.Text107();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserCName(object user) => ((UserItem)user).CName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object text) {
            // True for both null and "", false for whitespace-only text.
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserNickName(object user) => ((UserItem)user).NickName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFromUserId(object msg) => ((MsgItem)msg).FromUserID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserList() {
            // Returns resource string Text155.
            return Localization.ResourceStrings.Text155();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorName(object msg) => ((MsgItem)msg).OperatorName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth) {
            // Null arguments are treated as empty strings, so the result is never null.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMsgOwner(object msg) => ((MsgItem)msg).Owner;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMsgId(object msg) => ((MsgItem)msg).id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetToUserId(object msg) => ((MsgItem)msg).ToUserID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object values) {
            // Any reference-type array passes the object[] cast, including string[]. Each element
            // is turned into text with ToString, and null elements add nothing.
            return string.Concat((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetCreateTime(object msg) => ((MsgItem)msg).CreateTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values) {
            // Needs a real string[]; a null array throws ArgumentNullException. Null elements
            // count as empty.
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second) {
            // Ordinal, case-sensitive comparison. Two nulls are equal, but null and "" are not.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadHtmlContent(object browser, object html, object url) => ((ChromiumWebBrowser)browser).LoadHtml((string)html, (string)url);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message) {
            LogHelper.Log((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupUser(object msg) => ((MsgItem)msg).GroupUser;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemarkName(object user) => ((UserItem)user).RemarkName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject() {
            // Returns the image supplied by Resources.GetImage.
            return WeChat.Properties.Resources.GetImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPngFormat() {
            return ImageFormat.Png;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImage(object image, object stream, object format) => ((System.Drawing.Image)image).Save((Stream)stream, (ImageFormat)format);

        /// <summary>
        /// ToArray copies the whole buffer whatever the stream's Position is, so the stream does
        /// not need rewinding after Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StreamToBytes(object stream) => ((MemoryStream)stream).ToArray();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object bytes) {
            // Every 3 bytes become 4 characters, padded with '='. For example, a 10-byte PNG gives
            // 16 characters.
            return Convert.ToBase64String((byte[])bytes);
        }

        /// <summary>
        /// Throws InvalidCastException if item is not IDisposable, and NullReferenceException if it
        /// is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object item) => ((IDisposable)item).Dispose();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppSetting() {
            return DataModule.SettingsProvider.GetAppSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshDataCache() {
            App.Bootstrap.Loader.Warmup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime() {
            // Local time, not UTC. Values compared with IsEarlierThan should come from the same
            // clock.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerFormat(object picker, DateTimePickerFormat value) => ((ToolStripDateTimePicker)picker).Format = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSetting() {
            return DataModule.SettingsProvider.GetDefaultSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomFormat(object picker, object format) => ((ToolStripDateTimePicker)picker).CustomFormat = (string)format;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object picker, ImeMode value) => ((ToolStripDateTimePicker)picker).ImeMode = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxDate(object picker, DateTime value) => ((ToolStripDateTimePicker)picker).MaxDate = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValueChangedHandler(object picker, object handler) => ((ToolStripDateTimePicker)picker).ValueChanged += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerValue(object picker, DateTime value) => ((ToolStripDateTimePicker)picker).Value = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertToolStripItem(object items, int index, object item) => ((ToolStripItemCollection)items).Insert(index, (ToolStripItem)item);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemHeight(object item) => ((ToolStripItem)item).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLoginUser() {
            // Returns resource string Text056.
            return Localization.ResourceStrings.Text056();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text) => ((ToolStripItem)item).Text = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor() {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemForeColor(object item, Color color) => ((ToolStripItem)item).ForeColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetPickerValue(object picker) => ((ToolStripDateTimePicker)picker).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEarlierThan(DateTime first, DateTime second) {
            // Compares ticks only and ignores DateTimeKind, so a local and a UTC value are not
            // reconciled.
            return first < second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCache() {
            return HostProvider.DefaultCacheProvider.GetDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon) => ((Form)form).Icon = (Icon)icon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageSize(object toolStrip, int value) => ((MyToolStrip)toolStrip).PageSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuHandler(object browser, object handler) => ((ChromiumWebBrowser)browser).MenuHandler = (IMenuHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanel1(object container) => ((SplitContainer)container).Panel1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control) => ((Control)control).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object control) => ((Control)control).BringToFront();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLostFocusHandler(object host, object handler) => ((ToolStripControlHost)host).LostFocus += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox) => ((ToolStripComboBox)comboBox).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedSettings() {
            return ContactBridge.BindingProvider.GetShared();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item) => ((ComboBox.ObjectCollection)items).Add(item);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators, StringSplitOptions options) => ((string)text).Split((char[])separators, options);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UrlDecodeText(object text) {
            // "+" becomes a space and %XX sequences are decoded, so "a%20b+c" gives "a b c". A
            // null input returns null.
            return HttpUtility.UrlDecode((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object comboBox, int index) => ((ToolStripComboBox)comboBox).SelectedIndex = index;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPermission(Permission value, Permission permission) {
            return PermissionHelper.CheckPermission(value, permission);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool visible) => ((ToolStripItem)item).Visible = visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpenForms() {
            return Application.OpenForms;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOpenFormAt(object forms, int index) => ((FormCollection)forms)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control) => ((Control)control).Name;

        /// <summary>
        /// Closing a form removes it from Application.OpenForms, so indexes shift. A loop that
        /// closes forms by index has to count down from Count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form) => ((Form)form).Close();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReadOnlyCount(object collection) => ((ReadOnlyCollectionBase)collection).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeDelegate(object control, object method) => ((Control)control).BeginInvoke((Delegate)method);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor() {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor) => ((Control)control).Cursor = (Cursor)cursor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserSetting() {
            return DataModule.SettingsProvider.GetUserSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartHistorySync(DateTime begin, DateTime end, object account) {
            // The account is passed on as a string; the date range is passed through unchanged.
            SynchHistoryData.Start(begin, end, (string)account);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboItemCount(object items) => ((ComboBox.ObjectCollection)items).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items) => ((ComboBox.ObjectCollection)items).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list) => ((List<string>)list).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboItemIndex(object items, object item) => ((ComboBox.ObjectCollection)items).IndexOf(item);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object controls) => ((Control.ControlCollection)controls).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize) => ((Control)control).AutoSize = autoSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object control, object handler) => ((Control)control).MouseMove += (MouseEventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler) => ((Control)control).MouseLeave += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler) => ((Control)control).Click += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment alignment) => ((System.Windows.Forms.Label)label).TextAlign = alignment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding margin) => ((Control)control).Margin = margin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding) => ((Control)control).Padding = padding;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSplitterPanelWidth(object panel) => ((SplitterPanel)panel).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettings() {
            return DataModule.SettingsProvider.GetDefaultSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserListCount(object list) => ((List<UserItem>)list).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg) {
            // Only {0} is filled. A format holding {1} throws FormatException. For example, "{0}
            // items" with 3 gives "3 items".
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color) => ((Control)control).BackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag) => ((Control)control).Tag = tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlIndexByKey(object controls, object key) => ((Control.ControlCollection)controls).IndexOfKey((string)key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedUsers() {
            // Returns resource string Text171.
            return Localization.ResourceStrings.Text171();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetContactCount(object user) => ((UserItem)user).ContactCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrangedCount(object collection) => ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object control, int height) => ((Control)control).Height = height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control) => ((Control)control).Tag;
    }
}
