/*
 * Sends friend requests in bulk to members of a chat group. OnStartClick collects the checked list
 * rows, confirms with the user, saves the template and interval, locks the pickers and starts
 * SendInvitations on a background thread. That thread picks a template for each member, fills its
 * placeholders, waits, calls WxAddUser and posts log lines back to the UI thread with BeginInvoke.
 * OnStopClick unlocks the pickers and aborts the thread, and the remaining change handlers only
 * call UpdateState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 群发加好友 
    /// </summary>
    public partial class GroupAddFriend : UserControl
    {
        #region Methods
        #region Events

        private void OnStartClick(object sender, EventArgs e)
        {
            try
            {
                // With no chat context or no loaded list, the click ends without showing any
                // message.
                if (chatContext == null) return;
                if (loadedItems == null) return;
                friendsToAdd = new Dictionary<string, string>();
                foreach (ListViewItem lvi in loadedItems)
                {
                    WXUser fd;
                    // Only checked rows whose fifth subitem equals the value returned by
                    // GetOwnerByIndex are taken.
                    if (lvi.Checked && string.Compare(lvi.SubItems[4].Text, (string)GetOwnerAt(168092)) == 0)
                    {
                        fd = lvi.Tag as WXUser;
                        // Keying by user name means a user listed twice is sent only one request,
                        // with the first nickname seen.
                        if (!this.friendsToAdd.ContainsKey(fd.UserName))
                        {
                            this.friendsToAdd.Add(fd.UserName, fd.NickName); 
                        }
                    }
                }
                if (friendsToAdd.Count == 0)
                {
                    MessageBox.Show(this, "没有有效的好友，本次群发已结束。", "群发");
                    return;
                }
                string caption = "群发好友申请";
                string text = "您确认开始群发吗？";
                var buttons = MessageBoxButtons.YesNo;
                // Button2 is the default, so pressing Enter answers No and nothing is sent.
                var result = MessageBox.Show(this, text, caption, buttons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    return;
                }

                selectedGroupId = OwnerComboBox.Text;
                selectedGroupName = OwnerComboBox.SelectedItem.ToString();
                var wait = (int)intervalNumeric.Value;
                var calltextstr = templateTextBox.Text.Trim();
                // Templates are separated by '|', and empty pieces are dropped, so "a||b" yields
                // two templates; the worker thread reads this array later.
                greetingTemplates = calltextstr.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
                // The pickers stay disabled while sending and are re-enabled by OnStopClick or by
                // SetControlsEnabled when the worker finishes.
                pullMembersButton.Enabled = GroupComboBox.Enabled = OwnerComboBox.Enabled = false;
                // The interval must be saved before the thread starts, because SendInvitations
                // reads it back through GetGroupAddFriendInterval rather than from the numeric
                // control.
                SetGroupAddFriendCall(templateTextBox.Text.Trim());
                SetAddInterval(DecimalToInt(intervalNumeric.Value));
                SaveSettings();
                stopButton.Enabled = true;
                worker = new System.Threading.Thread(SendInvitations);
                // As a background thread, it does not keep the process alive when the application
                // closes.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (Exception ex)
            {
                Functions.Logger.Error("通讯录--批量群发加客户资料群->Send  " + ex);
            }
        }

        private void OnStopClick(object sender, EventArgs e)
        {
            try
            {
                string caption = "群发好友申请";
                string text = "确认停止本次群发吗？";
                var buttons = MessageBoxButtons.YesNo;
                var result = MessageBox.Show(this, text, caption, buttons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    return;
                }
                // The controls are unlocked before the abort, so they come back even when no
                // worker was ever started.
                pullMembersButton.Enabled = GroupComboBox.Enabled = OwnerComboBox.Enabled = true;
                stopButton.Enabled = false;
                if (worker != null) worker.Abort();
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Functions.Logger.Error("通讯录--批量群发加客户资料群->Cancel  " + ex);
            }
        }

        private void OnGroupComboChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnIntervalChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnTemplateChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void OnDelayChanged(object sender, EventArgs e)
        {
            UpdateState();
        }
        #endregion
        #region Private

        void SendInvitations()
        {
            try
            {
                // The service instance is looked up by the current user's uin.
                var svc = (ChatService)GetServiceByName(GetUserUin(chatContext.CurrentUser));

                int  count = 0;
                string calltext = string.Empty;
                int sleeptime = GetAddInterval();
                int i = 0;
                bool suc = false;
                Random ran = new Random();
                int ok = 0;
                string err = string.Empty;
                foreach (var kvp in this.friendsToAdd)
                {
                    i++;

                    // With no templates, calltext keeps its initial empty string. With one
                    // template, every member gets it. Otherwise Next(0, Length) picks an index
                    // below Length; for three templates that is 0, 1 or 2.
                    if (greetingTemplates.Length > 0)
                    {
                        if (greetingTemplates.Length == 1)
                        {
                            calltext = greetingTemplates[0];
                        }
                        else
                        {
                            var found = ran.Next(0, greetingTemplates.Length);
                            calltext = greetingTemplates[found];
                        }
                    }

                    // The text is taken fresh from the array on each pass, so the placeholders are
                    // replaced with this member's nickname and the group text every time.
                    calltext = calltext.Replace(Tools.设置向导.客户昵称, kvp.Value);
                    calltext = calltext.Replace(Tools.设置向导.客户备注, selectedGroupId);

                    // Log writes are marshalled to the UI thread, and the closure sees the pair
                    // from this iteration.
                    this.BeginInvoke(new Action(delegate ()
                    {
                        rtxtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " 正在添加好友：" + kvp.Value + "\r\n");
                    }));

                    // The pause is given in seconds, so an interval of 5 sleeps 5000 ms before
                    // every send.
                    System.Threading.Thread.Sleep(sleeptime * 1000);
                    err = string.Empty;
                    // A send that throws is logged and counted as a failure, and the loop goes on
                    // to the next member.
                    try
                    {
                        suc = svc.WxAddUser(kvp.Key, calltext, ref err);
                    }
                    catch (Exception ex)
                    {
                        suc = false;
                        err = ex.Message;
                        Functions.Logger.Error("通讯录--批量群发加客户资料群->Xx  " + ex);
                    }

                    if (suc)
                    {
                        ok++;

                        this.BeginInvoke(new Action(delegate ()
                        {
                            rtxtLog.AppendText("  发送成功\r\n");
                        }));

                        // After a success that is not the last member, a second pause follows, so
                        // an interval of 5 gives 10 seconds before the next send. A success on the
                        // last member refreshes the status text and leaves the loop.
                        if (i < friendsToAdd.Count)
                            System.Threading.Thread.Sleep(sleeptime * 1000);
                        else
                        {
                            this.BeginInvoke(new Action(RefreshStatusLabel));
                            break;
                        }
                            
                    }
                    else
                    {
                        count++;
                        this.BeginInvoke(new Action(delegate ()
                        {
                            rtxtLog.AppendText("  发送失败\r\n");
                        }));
                        if (i == friendsToAdd.Count)
                            this.BeginInvoke(new Action(RefreshStatusLabel));
                    }
                }
                // This runs whether the loop ran to its end or left through the break.
                this.BeginInvoke(new Action(EnableControls));

            }
            catch (Exception ex)
            {
                Functions.Logger.Error("通讯录--批量群发加客户资料群->Xx  " + ex);
                try
                {
                    this.BeginInvoke(new Action(EnableControls));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Releases the designer's components along with the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
