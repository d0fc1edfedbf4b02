using System;
using System.Threading;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Code;
using WeChat.Code.api;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        #region 启用窗体
        private bool globalHandlersAdded;

        /// <summary>
        /// 启动窗体之前所需初始值
        /// </summary>
        private void InitializeSession()
        {
            // Handlers are attached only when synchData is first created, so a repeat call does
            // not attach them twice.
            if (synchData == null)
            {
                synchData = new SynchData();
                AddSynchSuccessHandler(synchData, new OnSynchDataSuccessHandler(HandleSynchSuccess));
                AddSynchErrorHandler(synchData, new OnSynchDataErrorHandler(HandleSynchError));
            }
            // The global handlers are never removed, so they are attached only on the first call,
            // not again after a sign-in that follows a teardown.
            if (!globalHandlersAdded)
            {
                globalHandlersAdded = true;
                AddDisplayNoticeHandler(new DisplayNoticeHandler(ShowNotice));
                AddGlobalBeginChatHandler(new BeginChatHandler(OnBeginUserChatEvent));
            }
            // Synch is stopped before it is started, so a repeat call restarts it.
            StopSynch(synchData);
            StartSynch(synchData, true);
            HotKeyScreenShot_Reg(false);
            LoadGlobalImages();
            if (GetSynchHistoryData() != null)
            {
                ((SynchHistoryData)GetSynchHistoryData()).CanAutoDownload = GetAutoDownloadHistory();
                // With auto-download on, history is requested from DateTime.MinValue to now, which
                // is the whole range.
                if (GetAutoDownloadHistory())
                    StartHistorySynch(DateTime.MinValue, GetCurrentTime(), "");
            }
            if (GetSynchClientData() != null)
                StartClientSynch(GetSynchClientData(), true);
            if (GetSynchKnowledgeData() != null)
                StartKnowledgeSynch(GetSynchKnowledgeData(), true);

            // The operator matching this ID gets every item. For others, Bit1, Bit5 and Bit9 turn
            // their item off when set, while Bit4 and Bit14 turn theirs on.
            toolButtonAccount.Enabled = CompareStrings(PublicClass.OperatorID, GetLocalizedString(33636)) == 0 || !HasPermission(PublicClass.OperatorPermission, Permission.Bit1);
            toolButtonReport.Enabled = CompareStrings(PublicClass.OperatorID, GetLocalizedString(33636)) == 0 || HasPermission(PublicClass.OperatorPermission, Permission.Bit4);
            toolButtonSettings.Enabled = CompareStrings(PublicClass.OperatorID, GetLocalizedString(33636)) == 0 || !HasPermission(PublicClass.OperatorPermission, Permission.Bit5);
            toolButtonUpdate.Visible = CompareStrings(PublicClass.OperatorID, GetLocalizedString(33636)) == 0 || !HasPermission(PublicClass.OperatorPermission, Permission.Bit9);
            SetNotifyContextMenu(trayIcon, trayMenu);
            toolButtonWebSite.Enabled = !IsNullOrEmptyString(Config.WebURL);
            toolButtonScreenShot.Visible = CompareStrings(PublicClass.OperatorID, GetLocalizedString(33636)) == 0 || HasPermission(PublicClass.OperatorPermission, Permission.Bit14);

            // For this one site ID the startup button, both separators and trayMenuConfirm are hidden.
            if (CompareStrings(Config.SiteID, GetLocalizedString(61084)) == 0)
            {
                ToolStripSeparator l0 = toolSeparatorFirst;
                ToolStripButton l1 = toolButtonStartup;
                ToolStripSeparator l2 = trayMenuSeparator;
                trayMenuConfirm.Visible = l2.Visible = l1.Visible = l0.Visible = false;
            }

            if (!GetAutoCheckUpdate())
                return;
            // A background thread keeps the update check off the UI thread and does not keep the
            // process alive on exit.
            Thread thread = new Thread(new ThreadStart(CheckForUpdates));
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region 更新软件提示
        // ********************************************
        // 更新软件线程
        // ********************************************
        private void CheckForUpdates()
        {
            // Without this catch, an exception on this thread would end the process; here it is
            // only logged.
            try
            {
                string updaterPath = (string)CombinePath(GetStartupPath(), GetLocalizedString(61162));
                // If the updater file is missing, the check is skipped without logging.
                if (!FileExists(updaterPath))
                    return;
                string processName = (string)GetProcessName(GetCurrentProcessInfo());
                string arguments = string.Empty;
                arguments = arguments + GetMessageSource() + GetLocalizedString(826);
                arguments = arguments + Config.UpdateFilesURL + processName + GetLocalizedString(61190);
                arguments = arguments + processName + GetLocalizedString(61198);
                StartProcess(updaterPath, arguments);
            }
            catch (System.Exception ex)
            {
                LogMessage(GetLocalizedString(61210) + ex.ToString());
            }
        }
        #endregion

        #region 窗口消息侦听
        protected override void WndProc(ref Message m)
        {
            try
            {
                bool b = m.Msg == 0x0011;
                // WM_QUERYENDSESSION: the system is shutting down, so the close that follows must
                // not be turned into hiding to the tray.
                if (b)
                    SysShutDown = true;
                bool c = !b && m.Msg == WM_COPYDATA;
                if (c)
                {
                    COPYDATASTRUCT wmCopyData = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                    // Only copy-data text starting with this prefix is taken as a screenshot
                    // result; the prefix is removed before the rest goes to the chat panel.
                    bool f = StartsWithText(wmCopyData.lpData, GetLocalizedString(61100));
                    if (f)
                    {
                        NotifyScreenShotSuccess(chatPanel, ReplaceText(wmCopyData.lpData, GetLocalizedString(61100), ""));
                    }
                }
                // Every message, including copy-data and message 0x0011, is passed on to the base
                // handler once the copy-data check is done.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(61126) + ex.ToString());
            }
        }
        #endregion

        #region 显示提示信息
        /// <summary>
        ///显示公告窗口事件
        /// </summary>
        /// <param name="title"></param>
        /// <param name="errMes"></param>
        void ShowNotice(string title, string errMes)
        {
            NoticeData dd = new NoticeData();
            dd.mainForm = this;
            dd.title = title;
            dd.txt = errMes;

            // The values are copied into NoticeData so the notice is shown through the form's own
            // thread.
            InvokeOnControl(this, new Action(dd.ShowBalloonNotice));
        }
        #endregion

        #region 热键设置
        public void HotKeyScreenShot_Reg(bool dispose)
        {
            try
            {
                string[] key = (string[])SplitString(GetScreenShotHotKey(), new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // The setting must hold "modifiers|key", both positive integers. Anything else
                // only releases a registered hotkey.
                bool isValid = key.Length > 1 && CheckInt(key[0]) > 0 && CheckInt(key[1]) > 0;
                if (isValid)
                {
                    // An already registered hotkey is always released first. With dispose true the
                    // method stops there, whether or not a hotkey was registered.
                    bool bUse = systemHotkey != null && IsHotkeyRegistered(systemHotkey);
                    if (bUse)
                    {
                        DisposeHotkey(systemHotkey);
                    }
                    if (dispose)
                        return;
                    systemHotkey = new SystemHotkey();
                    AddHotkeyPressedHandler(systemHotkey, new EventHandler(OnHotkeyPressed));
                    SetHotkeyModifiers(systemHotkey, (User32.Modifiers)CheckInt(key[0]));
                    SetHotkeyKeys(systemHotkey, (Keys)CheckInt(key[1]));
                }
                else if (systemHotkey != null && IsHotkeyRegistered(systemHotkey))
                {
                    DisposeHotkey(systemHotkey);
                }
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(61254) + ex.ToString());
            }
        }

        void OnHotkeyPressed(object sender, EventArgs e)
        {
            try
            {
                StartScreenCapture(chatPanel);
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(61316) + ex.ToString());
            }
        }
        #endregion

        #region 刷新列表
        void AddUserToList(WXUser user)
        {
            try
            {
                bool bUser = user == null;
                if (bUser)
                {
                    return;
                }

                // Only one list is refreshed. The user's own item is checked first, and the
                // all-users item only when that is not selected.
                WItem item = FindItemByUin(user.Owner);
                if (item != null && IsItemSelected(item))
                {
                    CheckListTopUser(chatList, user);
                    return;
                }
                item = FindItemByUin((string)GetLocalizedString(8378));
                if (item != null && IsItemSelected(item))
                    CheckAllListTopUser(allChatList, user);
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(61386) + ex.ToString());
            }
        }

        void DisposeViews(object sender)
        {
            // The history view is brought forward while the chat panel's history flag is set.
            if (IsHistoryMsgOpen(chatPanel))
            {
                BringControlToFront(historyMessages);
                ShowHistoryMessages(historyMessages);
                return;
            }
            BringControlToFront(chatTabs);
        }

        void ResetTabs(object sender)
        {
            BringControlToFront(chatTabs);
            // Clearing the flag keeps the next DisposeViews from showing history again.
            SetHistoryMsgOpen(chatPanel, false);
        }

        void UpdateChatList(WXUser user)
        {
            try
            {
                if (user == null)
                    return;
                // The chat list is refreshed only while it is visible.
                if (IsControlVisible(allChatList))
                    OnMsgDealFinished(allChatList, user);
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(61448) + ex.ToString());
            }
        }
        #endregion
    }
}
