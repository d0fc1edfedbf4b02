using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Code.api;
using WeChat.Controls;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 微信主窗口: fields, constructor, load and the helpers the other pieces call.
    /// </summary>
    public partial class frmMain : Form
    {
        private const int WM_COPYDATA = 0x004A;

        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton toolButtonStartup;
        private ToolStripSeparator toolSeparatorFirst;
        private ToolStripButton toolButtonAbout;
        private ToolStripButton trayMenuButton;
        private ToolStripButton toolButtonSettings;
        private ToolStripButton toolButtonAccount;
        private ToolStripLabel toolLabelTitle;
        private ToolStripButton toolButtonReport;
        private ToolStripButton toolButtonUpdate;
        private ToolStripButton toolButtonWebSite;
        private ToolStripButton toolButtonKnowledge;
        private ToolStripButton toolButtonExtra;
        private ToolStripButton toolButtonScreenShot;
        private ToolStripButton toolButtonMore;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private SplitContainer splitMain;
        private FlowLayoutPanel ItemPanel;
        private SplitContainer splitContent;
        private WAllChatList allChatList;
        private WList chatList;
        private SplitContainer splitDetail;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem trayMenuShow;
        private ToolStripSeparator trayMenuSeparator;
        private ToolStripMenuItem trayMenuConfirm;

        private ContextMenuStrip itemMenu;
        private ToolStripMenuItem menuItemSetAlias;
        private ToolStripMenuItem menuItemMute;
        private ToolStripMenuItem menuItemOpenFolder;
        private ToolStripMenuItem menuItemDelete;
        private ToolStripMenuItem menuItemPin;
        private ToolStripMenuItem menuItemShowAll;

        private SynchData synchData;
        private SystemHotkey systemHotkey;
        private WChat chatPanel;
        private WTabs chatTabs;
        private HistoryMsg historyMessages;

        /// <summary>
        /// Set when the session is torn down or the operator did not sign in; Startup then does
        /// not run the window, and closing the window exits instead of hiding to the tray.
        /// </summary>
        public bool SysShutDown;

        public frmMain()
        {
            InitializeResources();
            InitializeComponent();
            if (!TryLogin())
            {
                SysShutDown = true;
                return;
            }
            ClearMonitorData();
            SetControlText(this, FormatText("{0}-{1}", Config.FullSiteID, Config.UserName, null));
            SetFormIcon(this, Icon);
            SetNotifyIcon(trayIcon, Icon);
            SetNotifyText(trayIcon, GetMessageSource());

            // The extra toolbar button adds a chat account.
            ToolStripButton addButton = new ToolStripButton();
            addButton.Alignment = ToolStripItemAlignment.Right;
            addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            SetMenuBackgroundImage(addButton, GetIconResource());
            SetMenuText(addButton, GetCachedItems());
            AddMenuClickHandler(addButton, new EventHandler(OnAddAccountClick));
            AddToolStripItem(GetToolStripItems(toolStrip), addButton);

            itemMenu = new ContextMenuStrip();
            menuItemSetAlias = NewItemMenuEntry(GetCurrentChatId(), OnSetCnameClick);
            menuItemMute = NewItemMenuEntry(GetOnlineUsers(), OnDeleteItemClick);
            menuItemOpenFolder = NewItemMenuEntry(GetChatHistory(), OnOpenItemClick);
            menuItemDelete = NewItemMenuEntry(GetContactList(), OnClearHistoryClick);
            menuItemPin = NewItemMenuEntry(GetGroupList(), OnSelectionChanged);
            menuItemShowAll = NewItemMenuEntry(GetDefaultValue(), OnResetViewClick);
            AddDropDownOpeningHandler(itemMenu, new CancelEventHandler(OnContextMenuOpening));

            // The "all chats" item heads the account list.
            WItem all = new WItem();
            SetControlName(all, GetLocalizedString(8378));
            SetControlText(all, GetDefaultValue());
            SetControlWidth(all, GetPanelWidth(GetLeftPanel(splitMain)));
            // The panel has no width until it is laid out, and under Mono its size then changes
            // without a Resize: the items take its width at each layout.
            splitMain.Panel1.Layout += (sender, e) => OnSplitterPanelResized(sender, e);
            AddItemSelectedHandler(all, new EventHandler(OnAccountItemSelected));
            AddChildControl(GetChildControls(ItemPanel), all);
            SetItemOnline(all, true);
            SetItemUser(all, new WXUser());
            SetItemSelected(all, true);
            SetControlHeight(ItemPanel, GetControlHeight(all) * GetElementCount(GetChildControls(ItemPanel)));

            chatPanel = new WChat();
            SetControlDock(chatPanel, DockStyle.Fill);
            SetControlBackColor(chatPanel, GetWhiteSmokeColor());
            AddChildControl(GetChildControls(GetLeftPanel(splitDetail)), chatPanel);
            AddWListBeginChatHandler(chatList, new BeginChatEventHandler(OnBeginUserChatEvent));
            AddWAllChatListBeginChatHandler(allChatList, new BeginChatEventHandler(OnBeginUserChatEvent));
            SetControlDock(chatList, DockStyle.Fill);
            SetControlDock(allChatList, DockStyle.Fill);
            SetControlVisible(allChatList, true);
            BringControlToFront(allChatList);
            AddMsgDealFinishedHandler(chatPanel, new MsgDealFinishedEventHandler(UpdateChatList));
            AddViewHistoryMsgHandler(chatPanel, new ViewHistoryMsgEventHandler(DisposeViews));
            AddMsgSentAfterHandler(chatPanel, new MsgSentAfterEventHandler(AddUserToList));

            chatTabs = new WTabs();
            SetControlDock(chatTabs, DockStyle.Fill);
            SetControlBackColor(chatTabs, GetWhiteColor());
            SetControlMargin(chatTabs, new Padding(0));
            SetControlTabIndex(chatTabs, 0);
            AddChildControl(GetChildControls(GetRightPanel(splitDetail)), chatTabs);
            AddFastReplayHandler(chatTabs, new FastReplayEventHandler(UpdateChatView));
            InvokeLoadFastReply(chatTabs);

            historyMessages = new HistoryMsg();
            SetControlDock(historyMessages, DockStyle.Fill);
            AddChildControl(GetChildControls(GetRightPanel(splitDetail)), historyMessages);
            AddHistoryMsgClosedHandler(historyMessages, new HistoryMsgClosedEventHandler(ResetTabs));
            BringControlToFront(chatTabs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnMainFormLoad(object sender, EventArgs e)
        {
            if (SysShutDown)
            {
                return;
            }
            InitializeSession();
            RunGlobalThreadCheck();
        }

        private ToolStripMenuItem NewItemMenuEntry(object text, EventHandler handler)
        {
            ToolStripMenuItem entry = new ToolStripMenuItem();
            SetMenuText(entry, text);
            AddMenuClickHandler(entry, handler);
            AddToolStripItem(GetToolStripItems(itemMenu), entry);
            return entry;
        }

        /// <summary>
        /// Operator sign-in; true when the back-end accepted the operator.
        /// </summary>
        private bool TryLogin()
        {
            using (frmLogin login = new frmLogin())
            {
                return ShowFormDialog(login, null) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes a line into the main window's status bar.
        /// </summary>
        public static void ShowMsgOnStatus(string msg)
        {
            frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (main == null || main.IsDisposed)
            {
                return;
            }
            InvokeOnControl(main, new Action(() => main.statusLabel.Text = msg));
        }

        private void RestoreWindowState()
        {
            SetControlText(this, GetMessageSource());
            SetNotifyText(trayIcon, GetMessageSource());
            SetControlVisible(this, true);
            SetNotifyContextMenu(trayIcon, null);
            // A minimized window opens maximized, while any other state is left as it is.
            if (GetFormWindowState(this) == FormWindowState.Minimized)
            {
                SetFormWindowState(this, FormWindowState.Maximized);
            }
            // The form stays open only after a successful login; otherwise it closes at once.
            if (TryLogin())
            {
                SysShutDown = false;
                InitializeSession();
                RunGlobalThreadCheck();
            }
            else
            {
                CloseWindow(this);
            }
        }

        /// <summary>
        /// Starts a chat with friend from the account me, from a list or from GlobalEvent.
        /// </summary>
        private void OnBeginUserChatEvent(WXUser me, WXUser friend)
        {
            try
            {
                // The all-chats list knows only the friend: its account is the item of its owner.
                if (me == null && friend != null && FindItemByUin(friend.Owner) != null)
                {
                    me = FindItemByUin(friend.Owner).ME;
                }
                BringControlToFront(chatTabs);
                SetHistoryMsgOpen(chatPanel, false);
                SetChatMeUser(chatPanel, me);
                SetChatFriendUser(chatPanel, friend);
                SetTabsMeUser(chatTabs, me);
                SetTabsFriendUser(chatTabs, friend);
                SetHistoryMsgMeUser(historyMessages, me);
                SetHistoryMsgFriendUser(historyMessages, friend);
            }
            catch (Exception ex)
            {
                LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// An account item was selected: the "all chats" item shows the list of every account's
        /// chats, an account item shows that account's contacts.
        /// </summary>
        private void OnAccountItemSelected(object sender, EventArgs e)
        {
            WItem selected = sender as WItem;
            if (selected == null)
            {
                return;
            }
            foreach (Control control in ItemPanel.Controls)
            {
                WItem item = control as WItem;
                if (item != null && item != selected)
                {
                    SetItemSelected(item, false);
                }
            }
            SetItemSelected(selected, true);
            bool all = CompareStrings(GetControlName(selected), GetLocalizedString(8378)) == 0;
            SetListChatContext(chatList, GlobalContext.GetChatContext(GetControlName(selected)));
            SetControlVisible(allChatList, all);
            SetControlVisible(chatList, !all);
            BringControlToFront(all ? (Control)allChatList : chatList);
        }

        private void OnAddAccountClick(object sender, EventArgs e)
        {
            ShowLogin(false);
        }

        /// <summary>
        /// 切换到登录界面，登录微信
        /// </summary>
        public void ShowLogin(bool relogin = false)
        {
            frmWXLogin fwl = new frmWXLogin();
            // A cancelled dialog ends here.
            bool result = ShowFormDialog(fwl, this) == DialogResult.OK;
            if (!result) return;
            WXLogin(fwl._chatservice, fwl._me, fwl.seq, fwl.chatSets, fwl._contact_all, fwl._contact_latest, fwl.RestoreChatList);
            if (relogin)
            {
                ShowLogin(relogin);
            }
        }

        /// <summary>
        /// A signed-in chat account: its session is registered, its item joins the account list
        /// and its sync loop starts.
        /// </summary>
        private void WXLogin(ChatService service, WXUser me, int seq, Hashtable chatSets, List<object> contactAll, List<object> contactLatest, bool restoreChatList)
        {
            ChatContext context = new ChatContext(service.uin, me);
            context.seq = seq;
            context.RestoreChatList = restoreChatList;
            foreach (object contact in contactAll)
            {
                context.AddToAll((WXUser)contact);
            }
            foreach (object contact in contactLatest)
            {
                context.InsertToLatest(context.Contact_Latest.Count, (WXUser)contact);
            }
            // The saved chat list brings its contacts back into the recent list.
            if (chatSets != null)
            {
                foreach (object contact in contactAll)
                {
                    WXUser user = (WXUser)contact;
                    if (chatSets.Contains(user.UserName))
                    {
                        user.CreateTime = new DateTime((long)chatSets[user.UserName]);
                        context.AddToLatestUpdateLastMsgTime(user);
                    }
                }
            }
            context.MessageReceived += OnWXMessageReceived;
            context.NewChat += OpenChat;
            context.SyncStop += OnWXSyncStop;
            GlobalContext.AddChatContext(service.uin, context);

            WItem item = FindItemByUin(service.uin);
            if (item == null)
            {
                item = new WItem();
                SetControlName(item, service.uin);
                SetControlWidth(item, GetPanelWidth(GetLeftPanel(splitMain)));
                AddItemSelectedHandler(item, new EventHandler(OnAccountItemSelected));
                item.ContextMenuStrip = itemMenu;
                AddChildControl(GetChildControls(ItemPanel), item);
                SetControlHeight(ItemPanel, GetControlHeight(item) * GetElementCount(GetChildControls(ItemPanel)));
            }
            SetControlText(item, me.NickName);
            SetItemUser(item, me);
            SetItemOnline(item, true);
            context.Start();
        }

        /// <summary>
        /// A message from a contact: the account is reported active and the alert fires.
        /// </summary>
        private void OnWXMessageReceived(string uin, WXMsg msg)
        {
            ChatContext context = GlobalContext.GetChatContext(uin);
            WXUser from = context == null ? null : context.GetContactInAll(msg.FromUserName) as WXUser;
            string title = (from == null ? msg.FromUserName : from.ShowName) + ": " + msg.Content;
            ProcessIncoming(uin);
            // The sender moves to the top of the recent chats that are shown.
            BeginInvoke(new Action(() => { AddUserToList(from); ShowNotification(title); }));
        }

        /// <summary>
        /// The account's sync loop ended (signed out): its item shows offline.
        /// </summary>
        private void OnWXSyncStop(string uin)
        {
            WItem item = FindItemByUin(uin);
            if (item != null)
            {
                BeginInvoke(new Action(() => SetItemOnline(item, false)));
            }
        }

        void UpdateChatView(string cmd, string val)
        {
            // The cmd string is checked against four resource strings in turn. The first match
            // dispatches val to the chat pane, and an unmatched cmd does nothing.
            if (CompareStrings(GetLocalizedString(62444), cmd) == 0) { chatPanel.SendTextToUser(val); return; }
            if (CompareStrings(GetLocalizedString(62456), cmd) == 0) { chatPanel.EditSendText(val); return; }
            if (CompareStrings(GetLocalizedString(62476), cmd) == 0) { chatPanel.SendImageToUser(val); return; }
            if (CompareStrings(GetLocalizedString(62498), cmd) == 0) { chatPanel.SendFileToUser(val); return; }
        }

        private void OnSetCnameClick(object sender, EventArgs e)
        {
            try
            {
                WItem selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                frmSetCname f = new frmSetCname();
                // The dialog is prefilled with the current alias, or with the nickname when the
                // alias is empty.
                f.CName = IsNullOrEmptyString(selectedItem.ME.RemarkName) ? selectedItem.ME.NickName : selectedItem.ME.RemarkName;
                if (ShowFormDialog(f, this) != DialogResult.OK) return;
                selectedItem.ME.RemarkName = f.CName;
                selectedItem.Refresh();
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(GetLocalizedString(62518), ex.ToString()));
            }
        }

        private void OnDeleteItemClick(object sender, EventArgs e)
        {
            try
            {
                WItem selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                if (!IsItemOnline(selectedItem)) return;

                // This acts as a toggle. An item already in robot mode is switched off with no
                // prompt, and switching it on needs a Yes in the dialog.
                if (selectedItem.RobotMode)
                {
                    selectedItem.RobotMode = false;
                    return;
                }
                DialogResult dr = MessageBox.Show(this, ReadStoredSettingSeven(), ReadStoredSettingThree(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.Yes) return;
                selectedItem.RobotMode = true;
            }
            catch (Exception ex) { LogMessage(ConcatStrings(GetLocalizedString(62576), ex.ToString())); }
        }

        private void OnOpenItemClick(object sender, EventArgs e)
        {
            try
            {
                WItem selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                if (!IsItemOnline(selectedItem)) return;
                // Only online items have their uin copied; offline items are ignored silently.
                Clipboard.SetText(GetControlName(selectedItem));
            }
            catch (Exception ex) { LogMessage(ConcatStrings(GetLocalizedString(62630), ex.ToString())); }
        }

        private void OnResetViewClick(object sender, EventArgs e)
        {
            try
            {
                WItem selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                if (CompareStrings(GetControlName(selectedItem), GetLocalizedString(8378)) == 0) return;

                // Only online items are confirmed and marked offline. Offline items skip the
                // question and go straight to removal.
                if (IsItemOnline(selectedItem))
                {
                    DialogResult dr = MessageBox.Show(this, ReadStoredSettingSeven(), ReadStoredSettingThree(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dr != DialogResult.Yes) return;
                    SetItemOnline(selectedItem, false);
                    EndAccountSession(selectedItem);
                }
                ClearChatViews();
                ItemPanel.Controls.Remove(selectedItem);
            }
            catch (Exception ex) { LogMessage(ConcatStrings(GetLocalizedString(62576), ex.ToString())); }
        }

        private void OnClearHistoryClick(object sender, EventArgs e)
        {
            try
            {
                WItem selectedItem = GetSelectedItem();
                if (selectedItem == null) return;

                // Unlike OnResetViewClick, this always asks, even for offline items, and it leaves
                // the item in the account list.
                DialogResult dr = MessageBox.Show(this, ReadStoredSettingSeven(), ReadStoredSettingThree(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.Yes) return;
                SetItemOnline(selectedItem, false);
                EndAccountSession(selectedItem);
                ClearChatViews();
            }
            catch (Exception ex) { LogMessage(ConcatStrings(GetLocalizedString(62702), ex.ToString())); }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            WItem selectItem = GetSelectedItem();
            // Any selection opens the login dialog without relogin, so it is shown once.
            if (selectItem == null) return;
            ShowLogin(false);
        }

        /// <summary>
        /// The account of item is signed out on the thread pool, as at logout.
        /// </summary>
        private void EndAccountSession(WItem item)
        {
            ItemApply apply = new ItemApply();
            apply.Owner2 = this;
            apply.Item = item;
            new Action(apply.SignOutAccount).BeginInvoke(null, null);
        }

        /// <summary>
        /// The chat accounts whose items are offline.
        /// </summary>
        internal List<WItem> GetOfflineItems()
        {
            return ItemPanel.Controls.OfType<WItem>().Where(item => !IsItemOnline(item)).ToList();
        }

        private void ClearChatViews()
        {
            SetListChatContext(chatList, null);
            SetChatMeUser(chatPanel, null);
            SetChatFriendUser(chatPanel, null);
            SetTabsFriendUser(chatTabs, null);
            SetTabsMeUser(chatTabs, null);
            SetHistoryMsgMeUser(historyMessages, null);
            SetHistoryMsgFriendUser(historyMessages, null);
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip _menu = sender as ContextMenuStrip;
            // Only a WItem source control updates the menu; other sources leave the items as they
            // were.
            WItem item = _menu == null ? null : _menu.SourceControl as WItem;
            if (item == null) return;
            SetMenuEnabled(menuItemDelete, IsItemOnline(item));
            SetMenuEnabled(menuItemPin, !IsItemOnline(item));
            SetMenuEnabled(menuItemShowAll, true);
            SetMenuEnabled(menuItemSetAlias, IsItemOnline(item));
            SetMenuEnabled(menuItemMute, IsItemOnline(item));
            SetMenuEnabled(menuItemOpenFolder, IsItemOnline(item));
        }

        #region 工具栏

        private void OpenCrmWindows(object sender, EventArgs e)
        {
            ShowSingleForm<frmCRM>();
        }

        private void ShowFloatIcons(object sender, EventArgs e)
        {
            ShowSingleForm<frmFloatIcon>();
        }

        private void OpenKnowledgeWindows(object sender, EventArgs e)
        {
            frmKnowledge knowledge = ShowSingleForm<frmKnowledge>();
            knowledge.Tag = SynchKnowledgeData.Instance;
        }

        private void OnExtraClick(object sender, EventArgs e)
        {
            ShowSingleForm<frmGroupTools>();
        }

        private void OpenMonitorWindows(object sender, EventArgs e)
        {
            ShowSingleForm<frmMonitor>();
        }

        private void OnMoreClick(object sender, EventArgs e)
        {
            ShowSingleForm<frmRecoverLogin>();
        }

        /// <summary>
        /// Brings an open window of this type to the front, else opens a new one.
        /// </summary>
        private T ShowSingleForm<T>() where T : Form, new()
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (form == null)
            {
                form = new T();
                form.Show();
                return form;
            }
            form.BringToFront();
            form.Activate();
            form.Focus();
            return form;
        }

        #endregion

        #region 闭包

        private sealed class ContactDispatch
        {
            public frmMain Owner2;
            public WXUser contact;
            public string uin;

            /// <summary>
            /// Shows the chat with contact for the account uin.
            /// </summary>
            internal void OpenContactChat()
            {
                WItem item = Owner2.FindItemByUin(uin);
                if (item == null)
                {
                    return;
                }
                Owner2.OnAccountItemSelected(item, EventArgs.Empty);
                Owner2.OnBeginUserChatEvent(item.ME, contact);
            }
        }

        private sealed class ItemApply
        {
            public frmMain Owner2;
            public WItem Item;

            /// <summary>
            /// Runs on the thread pool when the operator logs out or the account is removed: the
            /// account's sync stops, its session leaves GlobalContext and its chat service logs out.
            /// </summary>
            internal void SignOutAccount()
            {
                string uin = GetControlName(Item);
                ChatContext context = GlobalContext.GetChatContext(uin);
                if (context != null)
                {
                    context.Stop();
                }
                GlobalContext.RemoveChatContext(uin);
                ChatService service = ChatService.GetChatService(uin);
                if (service != null)
                {
                    service.WxLogout();
                }
                ChatService.RemoveChatService(uin);
            }
        }

        private sealed class UinRefresh
        {
            public frmMain Owner2;
            public string uin;

            /// <summary>
            /// Selects the account uin and brings the main window forward.
            /// </summary>
            internal void SelectAndActivate()
            {
                WItem item = Owner2.FindItemByUin(uin);
                if (item != null)
                {
                    Owner2.OnAccountItemSelected(item, EventArgs.Empty);
                }
                Owner2.ActivateMainWindow();
            }
        }

        private sealed class MessageSubmit
        {
            public frmMain Owner2;
            public string uin;

            /// <summary>
            /// The account uin is signed in: its item shows online.
            /// </summary>
            internal void MarkOnline()
            {
                WItem item = Owner2.FindItemByUin(uin);
                if (item != null)
                {
                    SetItemOnline(item, true);
                }
            }
        }

        private sealed class NoticeData
        {
            public frmMain mainForm;
            public string title;
            public string txt;

            internal void ShowBalloonNotice()
            {
                mainForm.trayIcon.ShowBalloonTip(3000, title, txt, ToolTipIcon.Info);
                SetStatusText(mainForm, txt);
            }
        }

        private sealed partial class CallSiteHelpers
        {
            public frmMain Owner2;
            public string ret;

            /// <summary>
            /// The logout reply: when its status value ends with the success text, the main window
            /// closes.
            /// </summary>
            internal void ApplyResult()
            {
                JObject json = JsonConvert.DeserializeObject(ret) as JObject;
                object value = json == null ? null : GetJsonValue(json, GetLocalizedString(10482));
                if (value != null && EndsWithText(value.ToString(), GetLocalizedString(5846)))
                {
                    CloseForm(Owner2);
                }
            }
        }

        #endregion

        #region 代理

        internal static void SetStatusText(frmMain main, string text) => main.statusLabel.Text = text;
        internal static void ShowMessage(object text) => MessageBox.Show((string)text);
        internal static void ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)text, (string)caption, buttons, icon);
        internal static void ShowMessageOwned(object owner, object text, object caption) => MessageBox.Show((IWin32Window)owner, (string)text, (string)caption);
        internal static void CloseForm(object form) => ((Form)form).Close();
        internal static void CloseWindow(object form) => ((Form)form).Close();
        internal static Form[] GetOwnedForms(object form) => ((Form)form).OwnedForms;
        internal static Form[] GetOpenForms() => Application.OpenForms.Cast<Form>().ToArray();
        internal static Form GetOpenFormAt(object forms, int index) => ((Form[])forms)[index];
        internal static int GetCollectionCount(object forms) => ((Form[])forms).Length;
        internal static string GetControlName(object control) => ((Control)control).Name;
        internal static Control GetControlAt(object controls, int index) => ((Control.ControlCollection)controls)[index];
        internal static void RemoveControlAt(object controls, int index) => ((Control.ControlCollection)controls).RemoveAt(index);
        internal static bool NotEqualStrings(object first, object second) => (string)first != (string)second;
        internal static FormWindowState GetFormWindowState(object form) => ((Form)form).WindowState;
        internal static void SetFormWindowState(object form, FormWindowState state) => ((Form)form).WindowState = state;
        internal static bool IsControlVisible(object control) => ((Control)control).Visible;
        internal static bool IsFormHandleCreated(object form) => ((Form)form).IsHandleCreated;
        internal static bool IsFormDisposed(object form) => ((Form)form).IsDisposed;
        internal static object InvokeOnControl(object control, object method) => ((Control)control).Invoke((Delegate)method);
        internal static object SplitString(object text, char[] separator, StringSplitOptions options) => ((string)text).Split(separator, options);
        internal static int CheckInt(object value) => CheckData.Check_Int(value);
        internal static void AddHttpPostKey(object http, object key, object value) => ((HttpHelper)http).AddPostKey((string)key, (string)value);
        internal static object GetHttpUrl(object http, object url) => ((HttpHelper)http).GetUrl((string)url);
        internal static bool HttpHasError(object http) => ((HttpHelper)http).Error;
        internal static object GetHttpErrorMsg(object http) => ((HttpHelper)http).ErrorMsg;
        internal static void SetHttpMode(object http, int mode) => ((HttpHelper)http).PostMode = mode;
        internal static void SetHttpAutoEncoding(object http, bool value) => ((HttpHelper)http).KeepAlive = value;
        internal static void SetHttpAllowRedirect(object http, bool value) => ((HttpHelper)http).AllowAutoRedirect = value;
        internal static void ClearGlobalContext() => GlobalContext.Clear();
        internal static void RunGlobalThreadCheck() => GlobalContext.StartThreadCheck();
        internal static void StopGlobalThreadCheck() => GlobalContext.StopThreadCheck();
        internal static void ForceCloseRecoverLogin(frmRecoverLogin form) => form.ForceClose();
        internal static void UnsubscribeSynchError(object synch, object handler) => ((SynchData)synch).OnError -= (OnSynchDataErrorHandler)handler;
        internal static void UnsubscribeSynchSuccess(object synch, object handler) => ((SynchData)synch).OnSuccess -= (OnSynchDataSuccessHandler)handler;
        internal static void StopSynchHistory(object synch) => ((SynchHistoryData)synch).Stop();
        internal static void StopSynchClient(object synch) => ((SynchClientData)synch).Stop();
        internal static void StopSynchKnowledge(object synch) => ((SynchKnowledgeData)synch).Stop();
        internal static void SetChatMeUser(object chat, object user) => ((WChat)chat).MeUser = (WXUser)user;
        internal static void SetChatFriendUser(object chat, object user) => ((WChat)chat).FriendUser = (WXUser)user;
        internal static void SetTabsMeUser(object tabs, object user) => ((WTabs)tabs).MeUser = (WXUser)user;
        internal static void SetTabsFriendUser(object tabs, object user) => ((WTabs)tabs).FriendUser = (WXUser)user;
        internal static void SetHistoryMsgMeUser(object history, object user) => ((HistoryMsg)history).MeUser = (WXUser)user;
        internal static void SetHistoryMsgFriendUser(object history, object user) => ((HistoryMsg)history).FriendUser = (WXUser)user;
        internal static void ClearTabsFastReply(object tabs) => ((WTabs)tabs).ClearFastReply();
        internal static void ClearAllChatItems(object list) => ((WAllChatList)list).ClearItems();
        internal static void SetListChatContext(object list, object context) => ((WList)list).ChatContext = (ChatContext)context;
        internal static void CheckListTopUser(object list, object user) => ((WList)list).CheckTop((WXUser)user);
        internal static void CheckAllListTopUser(object list, object user) => ((WAllChatList)list).CheckTop((WXUser)user);
        internal static void OnMsgDealFinished(object list, object user) => ((WAllChatList)list).OnMsgDealFinished((WXUser)user);
        internal static bool IsHistoryMsgOpen(object chat) => ((WChat)chat).OpenHistoryMsg;
        internal static void SetHistoryMsgOpen(object chat, bool value) => ((WChat)chat).OpenHistoryMsg = value;
        internal static void ShowHistoryMessages(object history) => ((HistoryMsg)history).ShowHistoryMsg();
        internal static void StartScreenCapture(object chat) => ((WChat)chat).ScreenCapture();
        internal static bool IsItemOnline(object item) => ((WItem)item).IsOnline;
        internal static bool IsItemSelected(object item) => ((WItem)item).IsSelected;
        internal static string GetScreenShotHotKey() => Config.ScreenShotHotKey;
        internal static bool IsHotkeyRegistered(object hotkey) => ((SystemHotkey)hotkey).IsRegistered;
        internal static void DisposeHotkey(object hotkey) => ((SystemHotkey)hotkey).Dispose();
        internal static void AddHotkeyPressedHandler(object hotkey, object handler) => ((SystemHotkey)hotkey).Pressed += (EventHandler)handler;
        internal static void SetHotkeyModifiers(object hotkey, User32.Modifiers modifiers) => ((SystemHotkey)hotkey).Modifiers = modifiers;
        internal static void SetHotkeyKeys(object hotkey, Keys keys) => ((SystemHotkey)hotkey).KeyCode = keys;
        internal static bool GetMsgNoticeTip() => Config.MsgNoticeTip;
        internal static bool GetMsgNoticeSound() => Config.MsgNoticeSound;
        internal static bool GetMsgNoticePop() => Config.MsgNoticePop;
        internal static string GetMsgNoticeSoundFile() => Config.MsgNoticeSoundFile;
        internal static void PlaySoundFile(object path) => new SoundPlayer((string)path).Play();

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        #endregion
    }
}
