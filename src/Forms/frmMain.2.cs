/*
 * Drives the main window: bringing it back from the tray and checking login, then answering the
 * contact panel's selection and context menu. Every menu handler starts from GetSelectedItem and
 * returns early when nothing is selected. Destructive actions first ask a Yes/No question whose
 * default button is No. Account changes are queued through BeginInvokeAction on small state
 * objects (AccountInfo, DeleteState, RenameState), which carry the selected item and this form as
 * Owner2. Handler exceptions are caught and logged, never rethrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Reflection.Emit;
using System.Dynamic;
using System.Timers;
using System.Web;
using System.ComponentModel;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using WeChat.Models;
using WeChat.Api;
using WeChat.Common;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        private void HandleWindowStateChanged()
        {
            // Window and tray texts both come from GetStateProvider, and the tray context menu is
            // dropped once the form is visible again.
            SetControlText(this, GetStateProvider());
            SetNotifyText(trayIcon, GetStateProvider());
            SetControlVisible(this, true);
            SetNotifyContextMenu(trayIcon, null);
            // A minimized window opens maximized, while any other state is left as it is.
            if (GetWindowState(this) == FormWindowState.Minimized)
            {
                SetWindowState(this, FormWindowState.Maximized);
            }
            // The form stays open only after a successful login check; otherwise it closes at once
            // and the main form is never set up.
            if (CheckLogin())
            {
                SetupMainForm();
                RunGlobalThreadCheck();
            }
            else
            {
                CloseFormNow(this);
            }
        }

        void UpdateChatView(string cmd, string val)
        {
            // The cmd string is checked against four resource strings in turn, and a
            // CompareStrings result of zero counts as a match. The first match dispatches val to
            // chatView, and an unmatched cmd does nothing.
            if (CompareStrings(GetStringResource(62444), cmd) == 0) { InvokeSendTextToUser(chatView, val); return; }
            if (CompareStrings(GetStringResource(62456), cmd) == 0) { InvokeEditSendText(chatView, val); return; }
            if (CompareStrings(GetStringResource(62476), cmd) == 0) { InvokeSendImageToUser(chatView, val); return; }
            if (CompareStrings(GetStringResource(62498), cmd) == 0)
            {
                InvokeSendFileToUser(chatView, val); return;
            }
        }

        private void OnSetCnameClick(object sender, EventArgs e)
        {
            try
            {
                // The selection is captured before the modal dialog opens, so the alias is applied
                // to the item that was selected when the menu was clicked.
                SelectionState selection = new SelectionState();
                selection.Owner2 = this;
                selection.selectedItem = GetSelectedItem();
                if (selection.selectedItem == null) return;
                frmSetCname f = new frmSetCname();
                // The dialog is prefilled with the current alias, or with the nickname when the
                // alias is null or empty.
                SetCnameText(f, IsNullOrEmptyText(GetUserCName(GetItemMe(selection.selectedItem))) ? GetUserNickName(GetItemMe(selection.selectedItem)) : GetUserCName(GetItemMe(selection.selectedItem)));
                bool ok = ShowModalDialog(f, this) == DialogResult.OK;
                if (!ok) return;
                AccountInfo ct = new AccountInfo();
                ct.Selection = selection;
                ct.uin = (string)GetUserUin(GetItemMe(ct.Selection.selectedItem));
                ct.cname = (string)GetCnameText(f);
                // The uin and new alias travel in AccountInfo so UpdateCname runs later without
                // reading the dialog again.
                BeginInvokeAction(new Action(ct.UpdateCname), null, null);
            }
            catch (Exception ex)
            {
                LogMessage(ConcatTwo(GetStringResource(62518), ex.ToString()));
            }
        }

        private void OnDeleteItemClick(object sender, EventArgs e)
        {
            try
            {
                var selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                if (!IsItemOnline(selectedItem)) return;

                // This acts as a toggle. An item already in robot mode is switched off with no
                // prompt, and switching it on needs a Yes in the dialog.
                if (IsItemRobotMode(selectedItem))
                {
                    SetItemRobotMode(selectedItem, false);
                    return;
                }

                var Tip = FetchCachedCount();
                var msgTips = FetchCachedRobotConfig();
                var result = System.Windows.Forms.MessageBoxButtons.YesNo;
                var dr = ShowMessageFull(this, msgTips, Tip, result, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                var isRemove = !(dr == System.Windows.Forms.DialogResult.Yes);
                if (isRemove) return;
                SetItemRobotMode(selectedItem, true);
            }
            catch (Exception ex) { LogMessage(ConcatTwo(GetStringResource(62576), ex.ToString())); }
        }

        private void OnOpenItemClick(object sender, EventArgs e)
        {
            try
            {
                var selectedItem = GetSelectedItem();
                if (selectedItem == null) return;
                if (!IsItemOnline(selectedItem)) return;
                // Only online items have their uin copied; offline items are ignored silently.
                CopyToClipboard(GetUserUin(GetItemMe(selectedItem)));
            }
            catch (Exception ex) { LogMessage(ConcatTwo(GetStringResource(62630), ex.ToString())); }
        }

        private void OnResetViewClick(object sender, EventArgs e)
        {
            try
            {
                DeleteState state = new DeleteState();
                state.Owner2 = this;
                state.selectedItem = GetSelectedItem();
                if (state.selectedItem == null) return;

                // Only online items are confirmed, marked offline and queued for state.Apply.
                // Offline items skip the question and go straight to removal.
                if (IsItemOnline(state.selectedItem))
                {
                    var Tip = FetchCachedCount();
                    var msgTips = FetchCachedChatList();
                    var result = System.Windows.Forms.MessageBoxButtons.YesNo;
                    var dr = ShowMessageFull(this, msgTips, Tip, result, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    var isRemove = !(dr == System.Windows.Forms.DialogResult.Yes);
                    if (isRemove) return;

                    SetWItemOnline(state.selectedItem, false);
                    BeginInvokeAction(new Action(state.Apply), null, null);
                }

                // Every conversation view is reset to null, even one that shows another contact,
                // and the item is then removed from ContactPanel.
                SetListChatContext(contactList, null);
                SetChatMeUser(chatView, null);
                SetChatFriendUser(chatView, null);
                SetTabsFriendUser(tabs, null);
                SetTabsMeUser(tabs, null);
                SetHistoryMeUser(historyMessages, null);
                SetHistoryFriendUser(historyMessages, null);
                RemoveControlFromCollection(GetControlCollection(ContactPanel), state.selectedItem);
            }
            catch (Exception ex) { LogMessage(ConcatTwo(GetStringResource(62576), ex.ToString())); }
        }

        private void ImportFile(string chat_name)
        {
            // A missing states directory makes this a no-op. Otherwise the path is chat_name plus
            // a fixed suffix inside that directory, so chat_name "abc" targets "abc" followed by
            // the suffix there, and the file is deleted if present.
            if (!DirectoryExists(GetStatesPath())) return;
            string path = (string)CombinePaths(GetStatesPath(), ConcatTwo(chat_name, GetStringResource(62686)));
            if (FileExists(path))
            {
                DeleteFile(path);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            var selectItem = GetSelectedItem();
            // Any non-null selection opens the login dialog without relogin, so it is shown once.
            if (selectItem == null) return;
            ShowLogin(false);
        }

        private void OnClearHistoryClick(object sender, EventArgs e)
        {
            try
            {
                RenameState state = new RenameState();
                state.Owner2 = this;
                state.selectedItem = GetSelectedItem();
                if (state.selectedItem == null) return;

                // Unlike OnResetViewClick, this always asks, even for offline items, and it leaves
                // the item in ContactPanel.
                var Tip = FetchCachedCount();
                var msgTips = FetchCachedChatList();
                var result = System.Windows.Forms.MessageBoxButtons.YesNo;
                var dr = ShowMessageFull(this, msgTips, Tip, result, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                var isRemove = !(dr == System.Windows.Forms.DialogResult.Yes);
                if (isRemove) return;

                SetWItemOnline(state.selectedItem, false);
                SetListChatContext(contactList, null);
                SetChatMeUser(chatView, null);
                SetChatFriendUser(chatView, null);
                SetTabsFriendUser(tabs, null);
                SetTabsMeUser(tabs, null);
                SetHistoryMeUser(historyMessages, null);
                SetHistoryFriendUser(historyMessages, null);
                BeginInvokeAction(new Action(state.Apply), null, null);
            }
            catch (Exception ex) { LogMessage(ConcatTwo(GetStringResource(62702), ex.ToString())); }
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip _menu = sender as ContextMenuStrip;
            // Only a WItem source control updates the menu; other sources leave the items as they
            // were.
            WItem item = _menu == null ? null : GetContextSourceControl(_menu) as WItem;
            if (item == null) return;
            SetToolStripEnabled(menuItemDelete, IsItemOnline(item));
            // Pin is the only entry enabled for offline items, and ShowAll is always enabled.
            SetToolStripEnabled(menuItemPin, !IsItemOnline(item));
            SetToolStripEnabled(menuItemShowAll, true);
            SetToolStripEnabled(menuItemSetAlias, IsItemOnline(item));
            SetToolStripEnabled(menuItemMute, IsItemOnline(item));
            SetToolStripEnabled(menuItemOpenFolder, IsItemOnline(item));
            // The Mute label uses FetchCachedSessionList only when the item is both online and in
            // robot mode; in every other case it uses LoadDataA.
            SetToolStripText(menuItemMute, !(IsItemOnline(item) && IsItemRobotMode(item)) ? LoadDataA() : FetchCachedSessionList());
        }


        // 切换到登录界面，重新登录微信
        public void ShowLogin(bool relogin = false)
        {
            frmWXLogin fwl = new frmWXLogin();
            // A cancelled dialog ends here without calling WXLogin.
            bool result = ShowModalDialog(fwl, this) == DialogResult.OK;
            if (!result) return;
            WXLogin(fwl._chatservice, fwl._me, fwl.seq, fwl.chatSets, fwl._contact_all, fwl._contact_latest, fwl.RestoreChatList);
            // With relogin set and GetAutoPopScan true, the dialog reopens recursively until it is
            // cancelled or the flag turns false.
            if (relogin && GetAutoPopScan())
            {
                ShowLogin(relogin);
            }
        }
    }
}
