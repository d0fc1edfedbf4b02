using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Services;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmSendGroupMsg : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void HandleSendClick(object b, System.EventArgs c)
        {
            frmSendGroupMsg.GroupSendState d;
            {
                d = new frmSendGroupMsg.GroupSendState();
                d.sendForm = this;
                // With no account selected, the method returns without a message box. Only focus
                // is moved.
                if (accountComboBox.SelectedValue == null)
                {
                    accountComboBox.Focus();
                    return;
                }
                if (friendPanel.Controls.Count == 0)
                {
                    MessageBox.Show("请指定接收群.", "验证失败");
                    return;
                }
                if (groupListView.CheckedItems.Count == 0)
                    return;
                d.cc = ChatHelper.GetContext(accountComboBox.SelectedValue.ToString());
                if (d.cc == null) return;
                d.wxname = accountComboBox.Text;
                d.senddata = new WeChat.Models.GroupSendData();
                d.senddata.Uin = accountComboBox.SelectedValue.ToString();
                d.senddata.Friends = new System.Collections.Generic.List<WeChat.Models.WXUser>();
                int nums = 0;
                var item2 = groupListView.CheckedItems.GetEnumerator();
                try
                {
                    while (item2.MoveNext())
                    {
                        ListViewItem li = (ListViewItem)item2.Current;
                        // Only the first five checked items are used. Later ones are counted but
                        // dropped. Tag must convert to an int: a null Tag gives 0, and a
                        // non-numeric string throws out of this handler.
                        if (nums == 0)
                        {
                            d.senddata.Content = li.Text;
                            d.senddata.Type = Convert.ToInt32(li.Tag);
                        }
                        else if (nums == 1)
                        {
                            d.senddata.Content2 = li.Text;
                            d.senddata.Type2 = Convert.ToInt32(li.Tag);
                        }
                        else if (nums == 2)
                        {
                            d.senddata.Content3 = li.Text;
                            d.senddata.Type3 = Convert.ToInt32(li.Tag);
                        }
                        else if (nums == 3)
                        {
                            d.senddata.Content4 = li.Text;
                            d.senddata.Type4 = Convert.ToInt32(li.Tag);
                        }
                        else if (nums == 4)
                        {
                            d.senddata.Content5 = li.Text;
                            d.senddata.Type5 = Convert.ToInt32(li.Tag);
                        }
                        nums++;
                    }
                }
                finally
                {
                    System.IDisposable c3 = item2 as System.IDisposable;
                    if (c3 != null) c3.Dispose();
                }
                d.senddata.Interval = intervalUpDown.Value.ToString();
                // Both settings come from the same checkbox, so they are always set together.
                d.senddata.PublicAcount = limitOfflineCheckBox.Checked ? 1 : 0;
                d.senddata.LimitOfflineUser = limitOfflineCheckBox.Checked;
                d.receiver = string.Empty;
                var items = friendPanel.Controls.GetEnumerator();
                try
                {
                    while (items.MoveNext())
                    {
                        Control item = (Control)items.Current;
                        var d2 = item as Label;
                        if (d2 == null)
                            continue;
                        else if (d2.Tag as WXUser != null)
                        {
                            // Nothing removes duplicates, so a contact picked both on its own and
                            // through a group gets every message twice.
                            d.senddata.Friends.Add(d2.Tag as WXUser);
                            d.receiver += d2.Text + "；";
                        }
                        else
                        {
                            // A Tag that is not a WXUser is read as a group code. 2 means friends
                            // only, 3 means public accounts only, and 4 means both. Any other code
                            // adds no one but still adds the label text.
                            int groupType = Convert.ToInt32(d2.Tag);
                            if (d.cc == null) return;
                            if (d.cc.Status == ChatStatus.online && d.cc.Contact_All != null && d.cc.Contact_All.Count > 0)
                            {
                                lock (d.cc.Contact_All)
                                foreach (object contact in d.cc.Contact_All)
                                {
                                    WXUser user = contact as WXUser;
                                    if (user == null)
                                        continue;
                                    // The signed-in account is skipped so it never messages
                                    // itself.
                                    if (string.Compare(user.UserName, d.cc.me.UserName) == 0)
                                        continue;
                                    if (groupType == 2)
                                    {
                                        if (user.IsFriend && !user.IsChatRoom && !user.IsPublicAccount())
                                            d.senddata.Friends.Add(user);
                                    }
                                    else if (groupType == 3)
                                    {
                                        if (user.IsPublicAccount())
                                            d.senddata.Friends.Add(user);
                                    }
                                    else if (groupType == 4)
                                    {
                                        if ((user.IsFriend && !user.IsChatRoom) || user.IsPublicAccount())
                                            d.senddata.Friends.Add(user);
                                    }
                                }
                                d.receiver += d2.Text + "；";
                                // Only the first group label found is expanded. Any labels after
                                // it are not read, but labels before it that hold a WXUser stay in
                                // the list.
                                break;
                            }
                            // Reaching this line means the account is not online or has no
                            // contacts loaded, so the whole send is dropped, including any
                            // recipients already collected.
                            return;
                        }
                    }
                }
                finally
                {
                    System.IDisposable c2 = items as System.IDisposable;
                    if (c2 != null) c2.Dispose();
                }
                d.receiver = d.receiver.TrimEnd(new char[] { '；' });
                statusLabel.Visible = true;
                sending = true;
                sendButton.Enabled = false;
                try
                {
                    // BeginInvoke returns without waiting; RunSend resets the state when the send
                    // ends. The catch only sees errors from queuing.
                    new System.Action(d.RunSend).BeginInvoke(null, null);
                }
                catch (Exception ex)
                {
                    MainForm.log("群发消息出错：" + ex.ToString());
                    EndSending();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendGroupMessages(object b)
        {
            try
            {
                WeChat.Models.GroupSendData d = b as WeChat.Models.GroupSendData;
                if (d == null)
                {
                    MainForm.log("群发消息未配置.");
                    return;
                }
                WeChat.Services.ChatContext cc = ChatHelper.GetContext(d.Uin);
                WeChat.Services.ChatService userService = ChatHelper.GetService(d.Uin);
                if (cc == null || userService == null)
                {
                    return;
                }
                MainForm.log("开始群发消息.");
                int c = 0;
                int nums = 0;
                // GetSpeed is treated as seconds. Zero or negative becomes 1 s, so the sleep below
                // is never shorter than one second.
                int speed = d.GetSpeed() <= 0 ? 1 : d.GetSpeed();
                foreach (WeChat.Models.WXUser user in d.Friends)
                {
                    // The sleep comes before every send, the first one included. The first message
                    // is sent even when Content is empty, while messages 2 to 5 are sent only when
                    // their text is non-empty.
                    ProcessHelper.Sleep(speed * 1000);
                    c++;
                    if (!SendGroupMessage(cc, userService, user, d.Type, d.Content, d.LimitOfflineUser))
                    {
                        nums++;
                        // The failure count is a running total over all recipients and messages,
                        // not a count of failures in a row. The sixth failure ends the foreach
                        // over all recipients.
                        if (nums > 5)
                        {
                            MainForm.log("发送失败次数过多，停止群发.");
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(d.Content2))
                    {
                        ProcessHelper.Sleep(speed * 1000);
                        if (!SendGroupMessage(cc, userService, user, d.Type2, d.Content2, d.LimitOfflineUser))
                        {
                            nums++;
                            if (nums > 5)
                            {
                                MainForm.log("发送失败次数过多，停止群发.");
                                break;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(d.Content3))
                    {
                        ProcessHelper.Sleep(speed * 1000);
                        if (!SendGroupMessage(cc, userService, user, d.Type3, d.Content3, d.LimitOfflineUser))
                        {
                            nums++;
                            if (nums > 5)
                            {
                                MainForm.log("发送失败次数过多，停止群发.");
                                break;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(d.Content4))
                    {
                        ProcessHelper.Sleep(speed * 1000);
                        if (!SendGroupMessage(cc, userService, user, d.Type4, d.Content4, d.LimitOfflineUser))
                        {
                            nums++;
                            if (nums > 5)
                            {
                                MainForm.log("发送失败次数过多，停止群发.");
                                break;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(d.Content5))
                    {
                        ProcessHelper.Sleep(speed * 1000);
                        if (!SendGroupMessage(cc, userService, user, d.Type5, d.Content5, d.LimitOfflineUser))
                        {
                            nums++;
                            if (nums > 5)
                            {
                                MainForm.log("发送失败次数过多，停止群发.");
                                break;
                            }
                        }
                    }
                    // c counts recipients, not messages. An extra one-second pause follows the
                    // 30th, 60th, 120th and 180th recipient, and none after that. For example,
                    // with speed 3 and two messages, each recipient takes about 6 s, so 30
                    // recipients take about 180 s before the pause.
                    if (c == 30 || c == 60 || c == 120 || c == 180)
                    {
                        MainForm.log("群发暂停片刻.");
                        ProcessHelper.Sleep(1 * 1000);
                    }
                }
                MainForm.log("群发消息完成.");
            }
            catch (Exception ex)
            {
                // Any exception ends the send here and is only logged, so recipients not yet
                // reached get nothing.
                MainForm.log("群发消息出错：" + ex.ToString());
            }
        }
    }
}
