/*
 * Starts the main window's background work and keeps the chat screen in step with it.
 * SetupMainForm runs at startup: it restarts data sync, starts the history, client and knowledge
 * syncs when they exist, and registers the screenshot hotkey. It then sets toolbar and tray items
 * from the operator's permissions and may launch the updater on a background thread. Messages sent
 * from other processes arrive through WndProc and go to the chat view. The remaining handlers swap
 * the chat area between tabs and history and refresh the contact lists for a given user.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Threading;
using System.Resources;
using System.Diagnostics;
using Newtonsoft.Json;
using WeChat.Code;
using WeChat.Code.api;
using WeChat.Models;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        private bool globalHandlersAdded;

        private void SetupMainForm()
        {
            // The sync object is created only once, so its success and error handlers are attached
            // a single time even if this method runs again.
            if (this.synchData == null)
            {
                this.synchData = new SynchData();
                AddSynchDataSuccess(this.synchData, new OnSynchDataSuccessHandler(this.OnSynchDataSuccess));
                AddSynchDataError(this.synchData, new OnSynchDataErrorHandler(this.OnSynchDataError));
            }

            if (!this.globalHandlersAdded)
            {
                this.globalHandlersAdded = true;
                AddDisplayNoticeHandler(new DisplayNoticeHandler(this.ShowNotice));
                AddGlobalBeginChat(new BeginChatHandler(this.OnBeginChat));
            }

            // Stopping before starting makes a repeat call restart the sync rather than leave an
            // earlier run going.
            StopSynchData(this.synchData);
            StartSynchData(this.synchData, true);

            this.HotKeyScreenShot_Reg(false);
            LoadGlobalImages();

            // History sync follows the auto-download setting; when it is on, the range from
            // DateTime.MinValue to now requests the whole history.
            if (GetSynchHistoryInstance() != null)
            {
                ((SynchHistoryData)GetSynchHistoryInstance()).CanAutoDownload = GetAutoDownloadHistory();
                if (GetAutoDownloadHistory())
                    StartSynchHistory(System.DateTime.MinValue, System.DateTime.Now, "");
            }

            if (GetSynchClientInstance() != null)
                StartSynchClient(GetSynchClientInstance(), true);

            if (GetSynchKnowledgeInstance() != null)
                StartSynchKnowledge(GetSynchKnowledgeInstance(), true);

            // An operator whose ID equals this resource string gets every button below, whatever
            // their permission bits.
            bool isAdmin = string.Compare(PublicClass.OperatorID, GetStringResource(34218)) == 0;
            this.shareButton.Enabled = isAdmin || !CheckPermission(PublicClass.OperatorPermission, Permission.k2);
            this.settingsButton.Enabled = isAdmin || CheckPermission(PublicClass.OperatorPermission, Permission.k5);
            this.logoutButton.Enabled = isAdmin || !CheckPermission(PublicClass.OperatorPermission, Permission.k6);
            this.exportButton.Visible = isAdmin || !CheckPermission(PublicClass.OperatorPermission, Permission.k10);
            // The tray icon's right-click menu is attached here rather than left to the designer.
            this.trayIcon.ContextMenuStrip = this.trayMenu;

            // The web button stays disabled while no web URL is configured.
            this.webButton.Enabled = !string.IsNullOrEmpty(Config.WebURL);

            this.r4dl1bODAD.Visible = isAdmin || CheckPermission(PublicClass.OperatorPermission, Permission.k15);

            // For the site ID that matches this resource string, the screenshot entries in the
            // tray and toolbar are hidden together with their separators.
            if (string.Compare(Config.SiteID, GetStringResource(61666)) == 0)
            {
                this.trayMenuItem.Visible = false;
                this.menuSeparator.Visible = false;
                this.screenshotButton.Visible = false;
                this.topSeparator.Visible = false;
            }

            if (GetAutoCheckUpdate())
            {
                // Launching the updater on a background thread keeps startup from waiting on file
                // checks. Because it is a background thread, it does not keep the process alive
                // after the form closes.
                Thread updateThread = new Thread(new ThreadStart(this.DownloadUpdateFiles));
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }

        #region "显示信息"

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                // Other processes send WM_COPYDATA. Only payloads that start with the resource
                // prefix are passed on, with the prefix removed, to the chat view as a screenshot
                // notice.
                if (m.Msg == WM_COPYDATA)
                {
                    COPYDATASTRUCT copyData = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                    if (copyData.lpData.StartsWith(GetStringResource(61682)))
                        NotifyScreenShot(this.chatView, copyData.lpData.Replace(GetStringResource(61682), ""));
                }

                // The base handler runs for every message, so normal window behaviour stays
                // intact.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                LogMessage("WndProc" + ex.ToString());
            }
        }

        private void DownloadUpdateFiles()
        {
            try
            {
                string updaterPath = Path.Combine(Application.StartupPath, GetStringResource(61744));
                // If the updater executable is not beside the application, the method returns
                // without logging anything.
                if (!File.Exists(updaterPath))
                    return;

                string processName = Process.GetCurrentProcess().ProcessName;
                string arguments = string.Empty;
                // The argument string is built from the state provider, the update URL followed by
                // this process's name, and the process name again, each joined by resource
                // strings. The updater therefore knows which executable it is updating.
                arguments = arguments + GetStateProvider() + GetStringResource(826);
                arguments = arguments + Config.UpdateFilesURL + processName + GetStringResource(61772);
                arguments = arguments + processName + GetStringResource(61780);

                Process.Start(updaterPath, arguments);
            }
            catch (Exception ex)
            {
                LogMessage("启动自动更新线程发生错误:" + ex.ToString());
            }
        }

        private void ShowNotice(string title, string text)
        {
            NoticeData notice =
            new NoticeData();

            notice.Owner2 = this;

            notice.title = title;
            notice.Text2 = text;

            // Display is queued on the form's thread with BeginInvoke, so the caller does not wait
            // for the notice to appear.
            BeginInvokeOnControl(this, new Action(notice.Display));
        }
        #endregion


        #region "快捷键的设置"
        /// <summary>
        /// 设置快捷键
        /// </summary>
        /// <param name="dispose">是否需要删除原来的快捷键</param>
        public void HotKeyScreenShot_Reg(Boolean dispose)
        {
            try
            {
                // The setting has the form "modifiers|key", for example "2|120", which gives
                // modifiers 2 and key 120. Empty parts are dropped, so "|120" has only one entry
                // and falls to the else branch.
                string[] arr = GetScreenShotHotKey().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                if (arr.Length > 1 &&
                    ParseIntChecked(arr[0]) > 0 &&
                    ParseIntChecked(arr[1]) > 0)
                {
                    // Any hotkey that is already registered is released first. When dispose is
                    // true, the method stops after releasing it and registers nothing new.
                    if (systemHotkey != null &&
                        IsHotkeyRegistered(systemHotkey))
                    {
                        DisposeHotkey(systemHotkey);

                        if (dispose)
                            return;
                    }

                    systemHotkey = new SystemHotkey();
                    // Pressing the hotkey runs OnChatRefresh, which takes a screen capture into
                    // the chat view.
                    AddHotkeyPressedHandler(systemHotkey, new EventHandler(this.OnChatRefresh));

                    SetHotkeyModifiers(systemHotkey, (Code.api.User32.Modifiers)ParseIntChecked(arr[0]));
                    SetHotkeyKeys(systemHotkey, (Keys)ParseIntChecked(arr[1]));
                }
                else
                {
                    // A missing or invalid setting releases any registered hotkey, so none stays
                    // active.
                    if (systemHotkey != null &&
                        IsHotkeyRegistered(systemHotkey))
                        DisposeHotkey(systemHotkey);
                }
            }
            catch (Exception ex)
            {
                LogMessage("注册快捷键失败：" + ex.ToString());
            }
        }


        private void OnChatRefresh(object sender, EventArgs e)
        {
            try
            {
                CaptureScreen(chatView);
            }
            catch (Exception ex)
            {
                LogMessage("屏幕截取发生错误：" + ex.ToString());
            }
        }


        #endregion
        private void UpdateUserView(WeChat.Models.WXUser wxUser)
        {
            try
            {
                if (wxUser == null)
                    return;

                // If the user's own chat item is selected, only the contact list is updated.
                // Otherwise, if the item found under the resource key is selected, the all-chats
                // list is updated instead.
                WItem _item = this.FindChatItem(wxUser.Owner);

                if (_item != null && IsItemSelected(_item) == true)
                {
                    this.CheckTopInList(this.contactList, wxUser);
                    return;
                }

                _item = this.FindChatItem(GetStringResource(8378));

                if (_item != null && IsItemSelected(_item) == true)
                {
                    this.CheckTopInAllChats(allChatList, wxUser);
                }
            }
            catch (Exception ex)
            {
                LogMessage("添加聊天联系人控件发生错误：" + ex.ToString());
            }
        }

        private void ClearChatControls(object obj)
        {
            // The history flag on the chat view decides the outcome: history messages are brought
            // forward and shown, otherwise the tabs are.
            if (this.GetOpenHistoryMsg(this.chatView) == true)
            {
                this.BringControlToFront(this.historyMessages);
                this.InvokeShowHistoryMsg(this.historyMessages);
            }
            else
            {
                this.BringControlToFront(this.tabs);
            }
        }

        private void ResetChatView(object obj)
        {
            this.BringControlToFront(this.tabs);
            // Clearing the history flag means the next ClearChatControls call shows the tabs.
            this.SetOpenHistoryMsg(this.chatView, false);
        }

        private void RemoveChatUser(WeChat.Models.WXUser wxUser)
        {
            try
            {
                if (wxUser != null)
                {
                    // The all-chats list is told only while it is visible; a hidden list is left
                    // as it is.
                    bool bRefresh = this.GetControlVisible(this.allChatList);

                    if (bRefresh)
                        this.InvokeMsgDealFinished(this.allChatList, wxUser);
                }
            }
            catch (Exception ex)
            {
                LogMessage("刷新聊天联系人控件发生错误：" + ex.ToString());
            }
        }
    }
}
