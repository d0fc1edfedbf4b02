using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Posts the site, operator and session to the server and passes the reply text to the
        /// window on its UI thread. Any failure is only logged, and the window is then left as it
        /// was.
        /// </summary>
        private void FetchServerData()
        {
            try
            {
                // This object carries both the reply and the owning form into the delegate run on
                // the UI thread.
                CallSiteHelpers context = new CallSiteHelpers();
                context.Owner2 = this;

                WeChat.Code.HttpHelper http = new WeChat.Code.HttpHelper();
                // The helper is configured before any post keys are added.
                SetHttpMode(http, 1);
                SetHttpAutoEncoding(http, false);
                SetHttpAllowRedirect(http, false);
                // The four post key names come from the string table by id, so changing an id
                // changes what the server receives.
                AddHttpPostKey(http, GetLocalizedString(5556), GetLocalizedString(64042));
                // A null SiteID, OperatorID or SessionID is passed on unchecked.
                AddHttpPostKey(http, GetLocalizedString(5594), WeChat.Code.Config.SiteID);
                AddHttpPostKey(http, GetLocalizedString(5610), PublicClass.OperatorID);
                AddHttpPostKey(http, GetLocalizedString(5634), PublicClass.SessionID);

                // string.Concat treats null as empty, so a null ServerURL leaves only the path
                // from the string table.
                string url = (string)ConcatStrings(WeChat.Code.Config.ServerURL, GetLocalizedString(10904));
                context.ret = (string)GetHttpUrl(http, url);

                // Invoke throws on a form with no handle or one already disposed, so the reply is
                // dropped here with nothing logged. That covers a window closed before the request
                // returned, or one not yet shown.
                if (!IsFormHandleCreated(this) || IsFormDisposed(this)) return;
                // ApplyResult runs on the window's own thread and reads context.ret and
                // context.Owner2. Both must be set before this call.
                InvokeOnControl(this, new Action(context.ApplyResult));
            }
            catch (Exception ex)
            {
                // This catches every exception, including casts of a null or non-string reply and
                // network errors. None of them reach the window.
                LogMessage(ConcatStrings(GetLocalizedString(62634), ex.ToString()));
            }
        }

        internal static void InitializeResources()
        {
            App.Bootstrap.Loader.Warmup();
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// This blocks the caller until the dialog closes, and a null owner makes it unowned.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static void ClearMonitorData()
        {
            WeChat.Code.MonitorData.ClearData();
        }

        internal static object GetDefaultValue()
        {
            return Localization.ResourceStrings.Text119();
        }

        internal static object GetMessageSource()
        {
            return HostProvider.DefaultCacheProvider.GetMessageSource();
        }

        internal static object FormatText(object format, object arg0, object arg1, object arg2)
        {
            // This throws FormatException if the format refers to an index above 2, and
            // ArgumentNullException if the format is null.
            return string.Format((string)format, arg0, arg1, arg2);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetRuntimeState()
        {
            return HostProvider.DefaultCacheProvider.GetRuntimeState();
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static object GetIconResource()
        {
            return WeChat.Properties.Resources.GetAppIcon();
        }

        internal static void SetMenuBackgroundImage(object item, object image)
        {
            ((ToolStripItem)item).BackgroundImage = (Image)image;
        }

        internal static void SetNotifyIcon(object notifyIcon, object icon)
        {
            ((NotifyIcon)notifyIcon).Icon = (Icon)icon;
        }

        internal static void SetNotifyText(object notifyIcon, object text)
        {
            ((NotifyIcon)notifyIcon).Text = (string)text;
        }

        internal static object GetCachedItems()
        {
            return Localization.ResourceStrings.CachedItemsText();
        }

        internal static void SetMenuText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void AddMenuClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static int AddToolStripItem(object items, object item)
        {
            // Returns the index of the added item in the collection.
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        internal static object GetCurrentChatId()
        {
            return Localization.ResourceStrings.Text046();
        }

        internal static object GetOnlineUsers()
        {
            return Localization.ResourceStrings.Text072();
        }

        internal static object GetChatHistory()
        {
            return Localization.ResourceStrings.Text089();
        }

        internal static object GetContactList()
        {
            return Localization.ResourceStrings.Text078();
        }

        internal static object GetGroupList()
        {
            return Localization.ResourceStrings.Text067();
        }

        internal static void AddDropDownOpeningHandler(object dropDown, object handler)
        {
            ((ToolStripDropDown)dropDown).Opening += (System.ComponentModel.CancelEventHandler)handler;
        }

        /// <summary>
        /// Returns object, so each caller casts to string. An id missing from the table behaves as
        /// StringTable.GetString defines.
        /// </summary>
        internal static object GetLocalizedString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static object GetLeftPanel(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        internal static int GetPanelWidth(object panel)
        {
            return ((SplitterPanel)panel).Width;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        internal static void AddItemSelectedHandler(object item, object handler)
        {
            ((WeChat.Controls.WItem)item).OnSelected += (EventHandler)handler;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetItemOnline(object item, bool value)
        {
            ((WeChat.Controls.WItem)item).IsOnline = value;
        }

        internal static void SetItemUser(object item, object user)
        {
            ((WeChat.Controls.WItem)item).ME = (WeChat.Models.WXUser)user;
        }

        internal static void SetItemSelected(object item, bool value)
        {
            ((WeChat.Controls.WItem)item).IsSelected = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void AddMouseClickHandler(object control, object handler)
        {
            ((Control)control).MouseClick += (MouseEventHandler)handler;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static int GetElementCount(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).Count;
        }

        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static Color GetWhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void AddWListBeginChatHandler(object list, object handler)
        {
            ((WeChat.Controls.WList)list).BeginChat += (WeChat.Controls.BeginChatEventHandler)handler;
        }

        internal static void AddWAllChatListBeginChatHandler(object list, object handler)
        {
            ((WeChat.Controls.WAllChatList)list).BeginChat += (WeChat.Controls.BeginChatEventHandler)handler;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static void AddMsgDealFinishedHandler(object chat, object handler)
        {
            ((WeChat.Controls.WChat)chat).MsgDealFinished += (WeChat.Controls.MsgDealFinishedEventHandler)handler;
        }

        internal static void AddViewHistoryMsgHandler(object chat, object handler)
        {
            ((WeChat.Controls.WChat)chat).ViewHistoryMsg += (WeChat.Controls.ViewHistoryMsgEventHandler)handler;
        }

        internal static void AddMsgSentAfterHandler(object chat, object handler)
        {
            ((WeChat.Controls.WChat)chat).MsgSentAfter += (WeChat.Controls.MsgSentAfterEventHandler)handler;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static object GetRightPanel(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel2;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void AddFastReplayHandler(object tabs, object handler)
        {
            ((WeChat.Controls.WTabs)tabs).FastReplay += (WeChat.Controls.FastReplayEventHandler)handler;
        }

        internal static void InvokeLoadFastReply(object tabs)
        {
            ((WeChat.Controls.WTabs)tabs).LoadFastReply();
        }

        internal static void AddHistoryMsgClosedHandler(object history, object handler)
        {
            ((WeChat.Controls.HistoryMsg)history).OnHistoryMsgClosed += (WeChat.Controls.HistoryMsgClosedEventHandler)handler;
        }

        internal static void AddSynchSuccessHandler(object synch, object handler)
        {
            ((WeChat.Code.SynchData)synch).OnSuccess += (WeChat.Code.OnSynchDataSuccessHandler)handler;
        }

        internal static void AddSynchErrorHandler(object synch, object handler)
        {
            ((WeChat.Code.SynchData)synch).OnError += (WeChat.Code.OnSynchDataErrorHandler)handler;
        }

        internal static void AddDisplayNoticeHandler(object handler)
        {
            WeChat.Code.GlobalEvent.DisplayNotice += (WeChat.Code.DisplayNoticeHandler)handler;
        }

        internal static void AddGlobalBeginChatHandler(object handler)
        {
            WeChat.Code.GlobalEvent.GBeginChat += (WeChat.Code.BeginChatHandler)handler;
        }

        internal static void StopSynch(object synch)
        {
            ((WeChat.Code.SynchData)synch).Stop();
        }

        /// <summary>
        /// The flag is passed straight through to SynchData.Start.
        /// </summary>
        internal static void StartSynch(object synch, bool start)
        {
            ((WeChat.Code.SynchData)synch).Start(start);
        }

        internal static void LoadGlobalImages()
        {
            WeChat.Code.GlobalHelper.LoadGlobalImages();
        }

        internal static object GetSynchHistoryData()
        {
            return WeChat.Code.SynchHistoryData.Instance;
        }

        internal static bool GetAutoDownloadHistory()
        {
            return WeChat.Code.Config.AutoDownloadHistory;
        }

        internal static DateTime GetCurrentTime()
        {
            // This is local time, so a clock or time zone change shifts any range built from it.
            return DateTime.Now;
        }

        internal static void StartHistorySynch(DateTime begin, DateTime end, object userName)
        {
            // The user name is cast to string, so anything else throws before the synch starts.
            WeChat.Code.SynchHistoryData.Start(begin, end, (string)userName);
        }

        internal static object GetSynchClientData()
        {
            return WeChat.Code.SynchClientData.Instance;
        }

        internal static void StartClientSynch(object synch, bool start)
        {
            ((WeChat.Code.SynchClientData)synch).Start(start);
        }

        internal static object GetSynchKnowledgeData()
        {
            return WeChat.Code.SynchKnowledgeData.Instance;
        }

        internal static void StartKnowledgeSynch(object synch, bool start)
        {
            ((WeChat.Code.SynchKnowledgeData)synch).Start(start);
        }

        internal static int CompareStrings(object first, object second)
        {
            // The comparison is culture-sensitive, and null sorts before any string. For example,
            // Compare(null, "a") is negative.
            return string.Compare((string)first, (string)second);
        }

        internal static bool HasPermission(WeChat.Code.Permission value, WeChat.Code.Permission permission)
        {
            // The check is done by PermissionHelper.CheckPermission. This wrapper adds no rule of
            // its own.
            return WeChat.Code.PermissionHelper.CheckPermission(value, permission);
        }

        internal static void SetMenuEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static void SetMenuVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        internal static void SetNotifyContextMenu(object notifyIcon, object menu)
        {
            ((NotifyIcon)notifyIcon).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            // A null argument returns true, but a non-string argument throws InvalidCastException
            // before the check.
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool GetAutoCheckUpdate()
        {
            return WeChat.Code.Config.AutoCheckUpdate;
        }

        internal static void SetThreadIsBackground(object thread, bool isBackground)
        {
            ((Thread)thread).IsBackground = isBackground;
        }

        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        internal static Type GetObjectType(object value)
        {
            // This throws NullReferenceException on null.
            return value.GetType();
        }

        internal static bool StartsWithText(object value, object prefix)
        {
            // The match is culture-sensitive, and a null value throws NullReferenceException.
            return ((string)value).StartsWith((string)prefix);
        }

        internal static object ReplaceText(object value, object oldText, object newText)
        {
            // An empty oldText throws ArgumentException. A null newText removes every match.
            return ((string)value).Replace((string)oldText, (string)newText);
        }

        internal static void NotifyScreenShotSuccess(object chat, object path)
        {
            ((WeChat.Controls.WChat)chat).OnScreenShotSuccess((string)path);
        }

        internal static object ConcatStrings(object first, object second)
        {
            // Null parts count as empty, so Concat(null, null) gives an empty string, not null.
            return string.Concat((string)first, (string)second);
        }

        internal static void LogMessage(object message)
        {
            WeChat.Code.LogHelper.Log((string)message);
        }

        internal static object GetStartupPath()
        {
            // This is the folder of the running executable, with no trailing separator.
            return Application.StartupPath;
        }

        internal static object CombinePath(object first, object second)
        {
            // If the second part is rooted, it replaces the first. For example, Combine(@"C:\a",
            // @"D:\b") gives "D:\b".
            return Path.Combine((string)first, (string)second);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object GetCurrentProcessInfo()
        {
            // The returned Process refers to this running instance.
            return Process.GetCurrentProcess();
        }

        internal static object GetProcessName(object process)
        {
            return ((Process)process).ProcessName;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object StartProcess(object fileName, object arguments)
        {
            // Process.Start may return null when no new process is created, so callers must allow
            // for a null result.
            return Process.Start((string)fileName, (string)arguments);
        }

    }
}
