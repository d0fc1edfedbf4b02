using System;
using System.Web;
using System.Windows.Forms;
using WeChat.Controls;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 微信主窗口
    /// </summary>
    public partial class frmMain : Form
    {
        void HandleSynchError(object b, SynchDataErrorEventArgs c)
        {
            try {
                // Errors that arrive after the session has ended are ignored.
                if (SysShutDown)
                    return;
                // Chat views are cleared for every error, including unrecognised ones.
                RemoveChatItems();
                if (CompareStrings(c.Error, GetLocalizedString(61526)) == 0) {
                    // Background syncs are stopped and other windows closed before the message is
                    // shown.
                    ResetChatSessions();
                    ShowMessage(ReadStoredSettingOne());
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(61550)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(ReadStoredSettingTwo(), ReadStoredSettingThree(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(61572)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(ReadStoredSettingFour(), ReadStoredSettingThree(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(37646)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(ReadStoredSettingFour(), ReadStoredSettingThree(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(61602)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(ReadStoredSettingFive(), ReadStoredSettingThree(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(61630)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(FormatText(ReadStoredSettingSix(), c.Error, null, null), ReadStoredSettingThree(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(60464)) == 0) {
                    ResetChatSessions();
                    ShowMessageWithButtons(FormatText(ReadStoredSettingSix(), c.Error, null, null), ReadStoredSettingThree(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RestoreWindowState();
                }
                else if (CompareStrings(c.Error, GetLocalizedString(60518)) == 0) {
                    ResetChatSessions();
                    ShowMessageOwned(this, ReadStoredSettingSeven(), ReadStoredSettingEight());
                    RestoreWindowState();
                }
                else {
                    // An unrecognised error only shows its text. Sessions keep running and the
                    // window state is not restored.
                    ShowMessage(c.Error);
                }
            }
            catch (Exception e) {
                LogMessage(ConcatStrings(GetLocalizedString(61650), e.ToString()));
            }
        }

        void HandleSynchSuccess(object b, SynchDataSuccessEventArgs c)
        {
            // Events without data are ignored.
            if (c.data == null)
                return;
            try {
            }
            catch (Exception e) {
                LogMessage(ConcatStrings(GetLocalizedString(61706), e.ToString()));
            }
        }

        void RemoveChatItems()
        {
            try {
                ClearGlobalContext();
                StopGlobalThreadCheck();
                // Walks backwards because removing at an index shifts every later control down by
                // one. Controls that are not WItem, and the WItem whose name matches the excluded
                // string, are kept.
                for (int index = GetElementCount(GetChildControls(ItemPanel)) - 1; index >= 0; index--) {
                    WItem item = GetControlAt(GetChildControls(ItemPanel), index) as WItem;
                    if (item != null && CompareStrings(GetControlName(item), GetLocalizedString(8378)) != 0)
                        RemoveControlAt(GetChildControls(ItemPanel), index);
                }
                SetControlVisible(allChatList, true);
                BringControlToFront(allChatList);
                ClearAllChatItems(allChatList);
                SetChatMeUser(chatPanel, null);
                SetChatFriendUser(chatPanel, null);
                SetTabsFriendUser(chatTabs, null);
                SetTabsMeUser(chatTabs, null);
                SetHistoryMsgMeUser(historyMessages, null);
                SetHistoryMsgFriendUser(historyMessages, null);
                ClearTabsFastReply(chatTabs);
            }
            catch (Exception e) {
                LogMessage(ConcatStrings(GetLocalizedString(61766), e.ToString()));
            }
        }

        /// <summary>
        /// Ends the session. When b is true, it then asks the user to log in again.
        /// </summary>
        void RefreshSessionState(bool b)
        {
            if (SysShutDown)
                return;
            // The flag is set before anything is closed, so any re-entrant call or later sync
            // error returns early and the teardown runs only once.
            SysShutDown = true;
            // Both lists are copied first: each closed form leaves them, so indexing the live
            // lists would skip the form that moves into the closed one's place.
            Form[] owned = GetOwnedForms(this);
            for (int i = 0; i < owned.Length; i++) {
                CloseForm(owned[i]);
            }
            Form[] open = GetOpenForms();
            for (int i = 0; i < GetCollectionCount(open); i++) {
                if (CompareStrings(GetControlName(GetOpenFormAt(open, i)), GetLocalizedString(61810)) == 0) {
                    // The recover-login form is force-closed instead of closed normally.
                    frmRecoverLogin recover = GetOpenFormAt(open, i) as frmRecoverLogin;
                    if (recover != null)
                        ForceCloseRecoverLogin(recover);
                }
                else {
                    CloseForm(GetOpenFormAt(open, i));
                }
            }
            if (synchData != null) {
                // A new delegate built from the same target and method compares equal to the
                // subscribed one, so it can be used for removal.
                UnsubscribeSynchError(synchData, new OnSynchDataErrorHandler(HandleSynchError));
                UnsubscribeSynchSuccess(synchData, new OnSynchDataSuccessHandler(HandleSynchSuccess));
                StopSynch(synchData);
                // Clearing the field makes any later teardown skip this block.
                synchData = null;
            }
            if (GetSynchHistoryData() != null)
                StopSynchHistory(GetSynchHistoryData());
            if (GetSynchClientData() != null)
                StopSynchClient(GetSynchClientData());
            if (GetSynchKnowledgeData() != null)
                StopSynchKnowledge(GetSynchKnowledgeData());
            WeChat.Code.PublicClass.CurrentStatus = 4;

            // With false the session is only torn down. With true the window is brought back and
            // the user must log in again.
            if (!b)
                return;
            SetControlText(this, GetMessageSource());
            SetNotifyText(trayIcon, GetMessageSource());
            SetControlVisible(this, true);
            SetNotifyContextMenu(trayIcon, null);
            // Only a minimized window is changed. A normal or maximized window keeps its state.
            if (GetFormWindowState(this) == FormWindowState.Minimized)
                SetFormWindowState(this, FormWindowState.Maximized);
            if (TryLogin()) {
                InitializeSession();
                RunGlobalThreadCheck();
            }
            else {
                // A failed or cancelled login closes the main window rather than leaving it
                // without a session.
                CloseWindow(this);
            }
        }

        /// <summary>
        /// Ends the session without logging in again, for use after a sync error.
        /// </summary>
        void ResetChatSessions()
        {
            if (SysShutDown)
                return;
            SysShutDown = true;
            Form[] owned = GetOwnedForms(this);
            for (int i = 0; i < owned.Length; i++) {
                CloseForm(owned[i]);
            }
            Form[] open = GetOpenForms();
            for (int i = 0; i < GetCollectionCount(open); i++) {
                // Forms whose name equals this string are left open. This is the only difference
                // from the teardown in RefreshSessionState.
                if (!NotEqualStrings(GetControlName(GetOpenFormAt(open, i)), GetLocalizedString(61844)))
                    continue;
                if (CompareStrings(GetControlName(GetOpenFormAt(open, i)), GetLocalizedString(61810)) == 0) {
                    frmRecoverLogin recover = GetOpenFormAt(open, i) as frmRecoverLogin;
                    if (recover != null)
                        ForceCloseRecoverLogin(recover);
                }
                else {
                    CloseForm(GetOpenFormAt(open, i));
                }
            }
            if (synchData != null) {
                UnsubscribeSynchError(synchData, new OnSynchDataErrorHandler(HandleSynchError));
                UnsubscribeSynchSuccess(synchData, new OnSynchDataSuccessHandler(HandleSynchSuccess));
                StopSynch(synchData);
                synchData = null;
            }
            if (GetSynchHistoryData() != null)
                StopSynchHistory(GetSynchHistoryData());
            if (GetSynchClientData() != null)
                StopSynchClient(GetSynchClientData());
            if (GetSynchKnowledgeData() != null)
                StopSynchKnowledge(GetSynchKnowledgeData());
            WeChat.Code.PublicClass.CurrentStatus = 4;
        }
    }
}
