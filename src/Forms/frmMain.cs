/*
 * Reacts to failures raised by the data-sync object by clearing the chat-related views and, for a
 * set of recognised error texts, shutting the session down and alerting the user. RefreshChatList
 * empties the contact panel and the chat, tab and history views. Init and LoadSessionState both
 * check and set SysShutDown, so their teardown runs only once; each closes the other windows and
 * then calls StopAllSynch. StopAllSynch detaches this form's handlers before stopping each sync
 * job, so no further error or success events reach it. LoadSessionState with reload set then
 * restores the window and attempts a fresh sign-in.
 */
using System;
using System.Media;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Once a teardown has set SysShutDown, later events return at once. The views are always
        /// cleared first. Only an error text equal to one of the listed resource strings triggers
        /// Init and HandleWindowStateChanged; any other text is just shown, and the sync objects
        /// keep running. Exceptions are logged rather than rethrown, since this runs as an event
        /// handler.
        /// </summary>
        private void OnSynchDataError(object sender, SynchDataErrorEventArgs e)
        {
            try
            {
                if (SysShutDown)
                {
                    return;
                }

                RefreshChatList();

                // Each matching branch runs Init before showing its alert, so sync is already
                // stopped and the other windows are closed while the message box is up.
                if (CompareStrings(e.Error, GetStringResource(62108)) == 0)
                {
                    this.Init();
                    ShowMessage(FetchLocalRecord());
                    HandleWindowStateChanged();
                }
                else if (CompareStrings(e.Error, GetStringResource(62132)) == 0)
                {
                    this.Init();
                    ShowMessageWithOptions(FetchCachedAccount(), FetchCachedProfile(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    HandleWindowStateChanged();
                }
                else if (CompareStrings(e.Error, GetStringResource(62154)) == 0 || CompareStrings(e.Error, GetStringResource(38228)) == 0)
                {
                    this.Init();
                    ShowMessageWithOptions(FetchCachedList(), FetchCachedProfile(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    HandleWindowStateChanged();
                }
                else if (CompareStrings(e.Error, GetStringResource(62184)) == 0)
                {
                    this.Init();
                    ShowMessageWithOptions(FetchCachedSetting(), FetchCachedProfile(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    HandleWindowStateChanged();
                }
                else if (CompareStrings(e.Error, GetStringResource(62212)) == 0 || CompareStrings(e.Error, GetStringResource(61046)) == 0)
                {
                    this.Init();
                    // This alert's text is built by FormatText from a cached string and the error
                    // text itself.
                    ShowMessageWithOptions(FormatText(FetchCachedToken(), e.Error), FetchCachedProfile(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    HandleWindowStateChanged();
                }
                else if (CompareStrings(e.Error, GetStringResource(61100)) == 0)
                {
                    this.Init();
                    ShowMessageOwned(this, FetchCachedItem(), FetchCachedCount());
                    HandleWindowStateChanged();
                }
                else
                {
                    // For an unmatched error there is no Init, so SysShutDown keeps its value and
                    // sync continues.
                    ShowMessage(e.Error);
                }
            }
            catch (Exception ex)
            {
                LogMessage(ConcatTwo(GetStringResource(62232), ex.ToString()));
            }
        }

        private void OnSynchDataSuccess(object sender, SynchDataSuccessEventArgs e)
        {
            // Null data returns early, and non-null data also falls through with nothing done.
            if (e.data == null)
            {
                return;
            }
        }

        /// <summary>
        /// Clears the global context, stops the global thread check, removes contact entries and
        /// blanks the users set in the chat, tab and history views. Any failure is logged.
        /// </summary>
        private void RefreshChatList()
        {
            try
            {
                ClearGlobalContext();
                StopGlobalThreadCheck();
                // Walks backwards so removing the control at i never shifts the ones not yet
                // visited. With 5 controls it visits 4, 3, 2, 1, 0.
                for (int i = GetArrangedCount(GetControlCollection(ContactPanel)) - 1; i >= 0; i--)
                {
                    WItem item = GetControlAt(GetControlCollection(ContactPanel), i) as WItem;
                    // Controls that are not WItem, and a WItem whose name matches resource 8378,
                    // stay in the panel.
                    if (item != null && CompareStrings(GetControlName(item), GetStringResource(8378)) != 0)
                    {
                        RemoveControlAt(GetControlCollection(ContactPanel), i);
                    }
                }

                // The list is shown and brought to the front so that the emptied list covers
                // whichever view was active.
                SetControlVisible2(allChatList, true);
                BringControlToFront(allChatList);
                ClearAllChats(allChatList);
                SetChatMeUser(chatView, null);
                SetChatFriendUser(chatView, null);
                SetTabsFriendUser(tabs, null);
                SetTabsMeUser(tabs, null);
                SetHistoryMeUser(historyMessages, null);
                SetHistoryFriendUser(historyMessages, null);
                ClearTabsFastReply(tabs);
            }
            catch (Exception ex)
            {
                LogMessage(ConcatTwo(GetStringResource(62348), ex.ToString()));
            }
        }

        /// <summary>
        /// Tears the session down at most once while SysShutDown is set. When reload is true, it
        /// then reopens the main window and signs in again.
        /// </summary>
        private void LoadSessionState(bool reload)
        {
            if (SysShutDown)
            {
                return;
            }
            // The flag is set before anything is closed, so error events arriving during teardown
            // return early in OnSynchDataError.
            SysShutDown = true;

            Form[] ownedForms = (Form[])GetOwnedForms(this);
            for (int i = 0; i < ownedForms.Length; i++)
            {
                CloseForm(ownedForms[i]);
            }

            for (int index = GetCollectionCount(GetOpenForms()) - 1; index >= 0; index--)
            {
                // A recover-login window is closed through ForceCloseRecoverLogin instead of
                // CloseForm.
                if (CompareStrings(GetControlName(GetOpenFormAt(GetOpenForms(), index)), GetStringResource(62392)) == 0)
                {
                    frmRecoverLogin loginForm = GetOpenFormAt(GetOpenForms(), index) as frmRecoverLogin;
                    if (loginForm != null)
                    {
                        ForceCloseRecoverLogin(loginForm);
                    }
                }
                else
                {
                    CloseForm(GetOpenFormAt(GetOpenForms(), index));
                }
            }

            StopAllSynch();

            if (!reload)
            {
                return;
            }

            SetControlText(this, GetStateProvider());
            SetNotifyText(trayIcon, GetStateProvider());
            SetControlVisible(this, true);
            SetNotifyContextMenu(trayIcon, null);
            // A minimized window is maximized, which puts the main window back on screen after the
            // reset.
            if (GetWindowState(this) == FormWindowState.Minimized)
            {
                SetWindowState(this, FormWindowState.Maximized);
            }

            // On a successful sign-in the form is set up and the global thread check that
            // RefreshChatList stopped is started again. On failure the main form itself is closed.
            if (TryLogin())
            {
                SetupMainForm();
                RunGlobalThreadCheck();
            }
            else
            {
                CloseFormNow(this);
            }
        }

        /// <summary>
        /// Performs the same teardown as LoadSessionState, without the reload step.
        /// </summary>
        private void Init()
        {
            if (SysShutDown)
            {
                return;
            }
            SysShutDown = true;

            Form[] ownedForms = (Form[])GetOwnedForms(this);
            for (int i = 0; i < ownedForms.Length; i++)
            {
                CloseForm(ownedForms[i]);
            }

            for (int index = GetCollectionCount(GetOpenForms()) - 1; index >= 0; index--)
            {
                // Forms for which IsTextDifferent finds no difference from resource 62426 are left
                // open.
                if (!IsTextDifferent(GetControlName(GetOpenFormAt(GetOpenForms(), index)), GetStringResource(62426)))
                {
                    continue;
                }

                if (CompareStrings(GetControlName(GetOpenFormAt(GetOpenForms(), index)), GetStringResource(62392)) == 0)
                {
                    frmRecoverLogin loginForm = GetOpenFormAt(GetOpenForms(), index) as frmRecoverLogin;
                    if (loginForm != null)
                    {
                        ForceCloseRecoverLogin(loginForm);
                    }
                }
                else
                {
                    CloseForm(GetOpenFormAt(GetOpenForms(), index));
                }
            }

            StopAllSynch();
        }

        /// <summary>
        /// Can run repeatedly, because synchData is nulled after it is stopped and a second call
        /// skips it. The other sync instances are each stopped only when their getter returns a
        /// non-null instance.
        /// </summary>
        private void StopAllSynch()
        {
            if (synchData != null)
            {
                // Handlers are removed before StopSynchData, so the stopping job cannot call back
                // into this form.
                RemoveSynchErrorHandler(synchData, new OnSynchDataErrorHandler(OnSynchDataError));
                RemoveSynchSuccessHandler(synchData, new OnSynchDataSuccessHandler(OnSynchDataSuccess));
                StopSynchData(synchData);
                synchData = null;
            }
            if (GetSynchHistoryInstance() != null)
            {
                StopHistorySynch(GetSynchHistoryInstance());
            }
            if (GetSynchClientInstance() != null)
            {
                StopClientSynch(GetSynchClientInstance());
            }
            if (GetSynchKnowledgeInstance() != null)
            {
                StopKnowledgeSynch(GetSynchKnowledgeInstance());
            }
            // This status is set even when no sync object existed.
            WeChat.Code.PublicClass.CurrentStatus = 4;
        }
    }
}
