/*
 * Runs the main window's startup request and supplies many small static helpers for driving
 * controls, the tray icon, sync services, strings and processes. RunStartupSequence adds four
 * key/value pairs to an HttpHelper: two string-table entries, then the site ID, the operator ID
 * and the session ID. It sends them to a string-table path under Config.ServerURL and stores the
 * reply in a FlowState whose Owner2 is this window. It then queues FlowState.HandleResponse on the
 * UI thread, using ConcatTwo, GetStringResource and LogMessage from this same class. Each static
 * helper takes untyped object arguments, casts them to one concrete type and performs a single
 * property set, event subscription or call.
 */
namespace WeChat.Forms
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WeChat.Code;
    using WeChat.Controls;
    using WeChat.Models;
    using WeChat.Properties;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds the startup request and hands its reply to the UI thread without waiting for
        /// HandleResponse to run. Any exception from the request or the dispatch is logged with a
        /// string-table prefix and not rethrown, so the caller never sees the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunStartupSequence()
        {
            try
            {
                // Owner2 is set before the request, so the state object holds both the reply and
                // the window it belongs to when HandleResponse later runs.
                FlowState state = new FlowState();
                state.Owner2 = this;
                HttpHelper oHelper = new HttpHelper();
                SetHttpMode(oHelper, 1);
                SetHttpOptionA(oHelper, false);
                SetHttpOptionB(oHelper, false);
                // The first pair is made of two string-table entries. The next three carry
                // Config.SiteID, PublicClass.OperatorID and PublicClass.SessionID, in that order.
                AddHttpPostKey(oHelper, GetStringResource(5556), GetStringResource(64624));
                AddHttpPostKey(oHelper, GetStringResource(5594), Config.SiteID);
                AddHttpPostKey(oHelper, GetStringResource(5610), PublicClass.OperatorID);
                AddHttpPostKey(oHelper, GetStringResource(5634), PublicClass.SessionID);
                // The endpoint is the server base URL followed by a string-table path, joined by
                // plain concatenation. The two must agree on the separating slash: a base ending
                // in a slash plus a path starting with one yields a doubled slash.
                string str = (string)ConcatTwo(Config.ServerURL, GetStringResource(10904));
                // The reply is stored before the window checks, so state.ret is set even when the
                // dispatch below is skipped. A non-string result fails the cast and goes to the
                // catch.
                state.ret = (string)GetHttpUrl(oHelper, str);
                // BeginInvoke needs a window handle, and a disposed form cannot run the callback.
                // When either check fails, the reply is dropped with nothing logged.
                if (IsFormHandleCreated(this) && !IsFormDisposed(this))
                {
                    // BeginInvoke queues HandleResponse on the thread that owns the form and
                    // returns at once, so HandleResponse runs after this method has finished.
                    BeginInvokeOnControl(this, new Action(state.HandleResponse));
                }
            }
            catch (Exception exception)
            {
                // The log entry is a string-table prefix followed by Exception.ToString, which
                // includes the stack trace.
                LogMessage(ConcatTwo(GetStringResource(63216), exception.ToString()));
            }
        }

        /// <summary>
        /// Only forwards to Bootstrap.StartupRunner.Run and adds no work of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShutdownServices()
        {
            Bootstrap.StartupRunner.Run();
        }

        /// <summary>
        /// Always returns true; no state is consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }

        /// <summary>
        /// Always returns false; no state is consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }

        /// <summary>
        /// Shows b as a modal dialog owned by window c and does not return until it closes. The
        /// result is the form's DialogResult at that point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowModalDialog(object b, object c)
        {
            return ((Form)b).ShowDialog((IWin32Window)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearMonitorData()
        {
            MonitorData.ClearData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryData()
        {
            return SessionProvider.ResourceProvider.PrimaryData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStateProvider()
        {
            return MediaResources.LocalizedResources.ResourceText34();
        }

        /// <summary>
        /// Takes exactly three arguments, so the format string may reference only {0} to {2}; a
        /// higher index throws FormatException. For example, "{0}/{1}/{2}" with 1, 2, 3 gives
        /// "1/2/3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object b, object c, object d, object e)
        {
            return string.Format((string)b, c, d, e);
        }

        /// <summary>
        /// Every helper of this shape casts its first argument first, so a wrong control type
        /// throws InvalidCastException before any property changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object b, object c)
        {
            ((Control)b).Text = (string)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServiceState()
        {
            return MediaResources.LocalizedResources.ResourceIcon();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object b, object c)
        {
            ((Form)b).Icon = (System.Drawing.Icon)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage()
        {
            return Resources.GetResourceImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackgroundImage(object b, object c)
        {
            ((ToolStripItem)b).BackgroundImage = (System.Drawing.Image)c;
        }

        /// <summary>
        /// A NotifyIcon shows nothing in the tray until it has an icon, so this must run before the
        /// tray icon is made visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyIcon(object b, object c)
        {
            ((NotifyIcon)b).Icon = (System.Drawing.Icon)c;
        }

        /// <summary>
        /// On .NET Framework, NotifyIcon.Text must stay under 64 characters; a longer string
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyText(object b, object c)
        {
            ((NotifyIcon)b).Text = (string)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadProviderState()
        {
            return SessionProvider.ResourceProvider.ProviderState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripText(object b, object c)
        {
            ((ToolStripItem)b).Text = (string)c;
        }

        /// <summary>
        /// Uses +=, so each call adds another subscription. Calling it twice with the same handler
        /// makes that handler run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripClick(object b, object c)
        {
            ((ToolStripItem)b).Click += (EventHandler)c;
        }

        /// <summary>
        /// Returns the strip's live item collection, which is the form AddToolStripItem expects as
        /// its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object b)
        {
            return ((ToolStrip)b).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolStripItem(object b, object c)
        {
            // The return value is the zero-based index of the newly added item.
            return ((ToolStripItemCollection)b).Add((ToolStripItem)c);
        }

        /// <summary>
        /// LoadDataA to LoadDataE each return one value from SessionProvider.ResourceProvider as an
        /// untyped object. Nothing is cached here, so every call asks the provider again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDataA()
        {
            return SessionProvider.ResourceProvider.DataA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDataB()
        {
            return SessionProvider.ResourceProvider.DataB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDataC()
        {
            return SessionProvider.ResourceProvider.DataC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDataD()
        {
            return SessionProvider.ResourceProvider.DataD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDataE()
        {
            return SessionProvider.ResourceProvider.DataE();
        }

        /// <summary>
        /// Handlers receive a CancelEventArgs; setting Cancel to true keeps the drop-down from
        /// opening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpening(object b, object c)
        {
            ((ToolStripDropDown)b).Opening += (CancelEventHandler)c;
        }
        /// <summary>
        /// Looks up text by integer id in StringTable.StringLookup. RunStartupSequence takes its
        /// keys, URL path and log prefix from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringResource(int b)
        {
            return StringTable.StringLookup.GetString(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c)
        {
            ((Control)b).Name = (string)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel1(object b)
        {
            return ((SplitContainer)b).Panel1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSplitterPanelWidth(object b)
        {
            return ((SplitterPanel)b).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object b, int c)
        {
            ((Control)b).Width = c;
        }

        /// <summary>
        /// OnSelected and the other control events below are all subscribed with +=, so the same
        /// duplicate rule as AddToolStripClick applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWItemSelected(object b, object c)
        {
            ((WItem)b).OnSelected += (EventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object b)
        {
            return ((Control)b).Controls;
        }

        /// <summary>
        /// A control has one parent, so adding a control that already sits in another container
        /// moves it into this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object b, object c)
        {
            ((Control.ControlCollection)b).Add((Control)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWItemOnline(object b, bool value)
        {
            ((WItem)b).IsOnline = value;
        }

        /// <summary>
        /// A null c passes the cast and sets ME to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWItemUser(object b, object c)
        {
            ((WItem)b).ME = (WXUser)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWItemSelected(object b, bool value)
        {
            ((WItem)b).IsSelected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object b, object c)
        {
            ((Control)b).Click += (EventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseClick(object b, object c)
        {
            ((Control)b).MouseClick += (MouseEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object b)
        {
            return ((Control)b).Height;
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so the result of
        /// GetControlCollection can be counted here. A panel holding three controls returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrangedCount(object b)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)b).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object b, int c)
        {
            ((Control)b).Height = c;
        }

        /// <summary>
        /// Docked controls are laid out in reverse z-order, so BringControlToFront also changes
        /// where a docked control ends up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object b, DockStyle c)
        {
            ((Control)b).Dock = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteSmokeColor()
        {
            return System.Drawing.Color.WhiteSmoke;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object b, System.Drawing.Color c)
        {
            ((Control)b).BackColor = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWListBeginChat(object b, object c)
        {
            ((WList)b).BeginChat += (BeginChatEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWAllChatListBeginChat(object b, object c)
        {
            ((WAllChatList)b).BeginChat += (BeginChatEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible2(object b, bool c)
        {
            ((Control)b).Visible = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object b)
        {
            ((Control)b).BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWChatMsgDealFinished(object b, object c)
        {
            ((WChat)b).MsgDealFinished += (MsgDealFinishedEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWChatViewHistoryMsg(object b, object c)
        {
            ((WChat)b).ViewHistoryMsg += (ViewHistoryMsgEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWChatMsgSentAfter(object b, object c)
        {
            ((WChat)b).MsgSentAfter += (MsgSentAfterEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel2(object b)
        {
            return ((SplitContainer)b).Panel2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object b, Padding c)
        {
            ((Control)b).Margin = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object b, int c)
        {
            ((Control)b).TabIndex = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWTabsFastReplay(object b, object c)
        {
            ((WTabs)b).FastReplay += (FastReplayEventHandler)c;
        }

        /// <summary>
        /// Subscribing through AddWTabsFastReplay loads nothing; the fast replies load only when
        /// this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadWTabsFastReply(object b)
        {
            ((WTabs)b).LoadFastReply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHistoryMsgClosed(object b, object c)
        {
            ((HistoryMsg)b).OnHistoryMsgClosed += (HistoryMsgClosedEventHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSynchDataSuccess(object b, object c)
        {
            ((SynchData)b).OnSuccess += (OnSynchDataSuccessHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSynchDataError(object b, object c)
        {
            ((SynchData)b).OnError += (OnSynchDataErrorHandler)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDisplayNoticeHandler(object b)
        {
            // DisplayNotice is a static event, so a subscribed handler keeps its target object
            // reachable for as long as it stays subscribed.
            GlobalEvent.DisplayNotice += (DisplayNoticeHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGlobalBeginChat(object b)
        {
            GlobalEvent.GBeginChat += (BeginChatHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopSynchData(object b)
        {
            ((SynchData)b).Stop();
        }

        /// <summary>
        /// The flag is passed unchanged to SynchData.Start; its meaning is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartSynchData(object b, bool start)
        {
            ((SynchData)b).Start(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadGlobalImages()
        {
            GlobalHelper.LoadGlobalImages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSynchHistoryInstance()
        {
            return SynchHistoryData.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAutoDownloadHistory()
        {
            return Config.AutoDownloadHistory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Returns local time rather than UTC, which matters when it is used to build the begin
            // and end passed to StartSynchHistory.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartSynchHistory(DateTime begin, DateTime end, object b)
        {
            // Forwards the range and a string to the static SynchHistoryData.Start. b must be a
            // string or null, or the cast throws.
            SynchHistoryData.Start(begin, end, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSynchClientInstance()
        {
            // Returns SynchClientData.Instance, the object StartSynchClient expects as b.
            return SynchClientData.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartSynchClient(object b, bool start)
        {
            ((SynchClientData)b).Start(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSynchKnowledgeInstance()
        {
            return SynchKnowledgeData.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartSynchKnowledge(object b, bool start)
        {
            ((SynchKnowledgeData)b).Start(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object b, object c)
        {
            // The comparison is culture-sensitive and case-sensitive and returns a negative, zero
            // or positive number. Null sorts before any string: ("a", "b") and (null, "a") are
            // both negative.
            return string.Compare((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPermission(Permission value, Permission permission)
        {
            // Passes both Permission values unchanged to PermissionHelper.CheckPermission.
            return PermissionHelper.CheckPermission(value, permission);
        }

        /// <summary>
        /// A disabled item stays visible but ignores clicks, while SetToolStripVisible removes the
        /// item from view entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripEnabled(object b, bool c)
        {
            ((ToolStripItem)b).Enabled = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripVisible(object b, bool c)
        {
            ((ToolStripItem)b).Visible = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyContextMenu(object b, object c)
        {
            ((NotifyIcon)b).ContextMenuStrip = (ContextMenuStrip)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object b)
        {
            // True for null or zero-length text; whitespace-only text counts as non-empty.
            return string.IsNullOrEmpty((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAutoCheckUpdate()
        {
            return Config.AutoCheckUpdate;
        }

        /// <summary>
        /// A background thread does not keep the process alive once the foreground threads end. Set
        /// this before StartThread so it applies from the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadBackground(object b, bool c)
        {
            ((System.Threading.Thread)b).IsBackground = c;
        }

        /// <summary>
        /// A thread can be started only once; a second call throws ThreadStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object b)
        {
            ((System.Threading.Thread)b).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetObjectType(object b)
        {
            // b must not be null, since calling GetType on null throws NullReferenceException.
            return b.GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object b, object c)
        {
            // Uses the current culture, and a null c throws ArgumentNullException. For example,
            // ("abc", "ab") is true.
            return ((string)b).StartsWith((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object b, object c, object d)
        {
            // Replaces every occurrence, and c must be non-empty or Replace throws. For example,
            // ("a-b-c", "-", "+") gives "a+b+c".
            return ((string)b).Replace((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyScreenShot(object b, object c)
        {
            ((WChat)b).OnScreenShotSuccess((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object b, object c)
        {
            // Plain concatenation, in which a null part counts as no text. For example, ("ab",
            // "cd") gives "abcd".
            return (string)b + (string)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object b)
        {
            // Forwards to LogHelper.Log; RunStartupSequence sends its failures here.
            LogHelper.Log((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            // The folder of the running executable, without a trailing separator, which is why
            // CombinePaths is used to join file names to it.
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object b, object c)
        {
            // Path.Combine inserts a separator when needed and returns c alone when c is rooted.
            // For example, ("dir", "a.txt") gives dir\a.txt.
            return System.IO.Path.Combine((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object b)
        {
            // Returns false rather than throwing for null, invalid paths, directories or paths the
            // caller cannot read.
            return System.IO.File.Exists((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessName(object b)
        {
            // ProcessName omits the file extension, so it can be compared with names that have
            // none.
            return ((Process)b).ProcessName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object b, object c, object d)
        {
            // Same null rule as ConcatTwo; ("a", "b", "c") gives "abc".
            return (string)b + (string)c + (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object b, object c, object d, object e)
        {
            // Joins four parts left to right; ("a", "b", "c", "d") gives "abcd".
            return (string)b + (string)c + (string)d + (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object b, object c)
        {
            // Starts file b with argument string c. Process.Start returns null when no new process
            // is started and throws when the file cannot be found.
            return Process.Start((string)b, (string)c);
        }
    }
}
