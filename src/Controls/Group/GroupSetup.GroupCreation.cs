/*
 * Handlers for a panel with three checkable account lists and a group-creation button. Each list's
 * check, uncheck and invert handlers flip the ticks on all its items, repaint that list and call
 * UpdateTabState, which also runs after every single tick change. CreateGroupChat gathers the
 * distinct ticked accounts from the first list, validates them with the group name, asks for
 * confirmation and disables the inputs before handing the request to SunChat on a pool thread.
 * SunChat sends the request through the service for the current user, builds a group record from
 * the response, stores it in the chat context and shows the outcome. TryCreateChatRoom performs
 * the same request for a list of names and reports the result through its return value and a ref
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using WeChat.Code;
namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        /// <summary>
        /// Clears every tick in the first list. It returns at once while the item collection is
        /// null, so neither the repaint nor UpdateTabState runs then.
        /// </summary>
        private void UncheckFirstListItems(object sender, EventArgs e)
        {
            if (PrimaryItems == null)
                return;
            foreach (ListViewItem item in PrimaryItems)
            {
                item.Checked = false;
            }
            this.InvalidateControl(PrimaryListView);
            this.UpdateTabState();
        }
        /// <summary>
        /// Every manual tick change also calls UpdateTabState, so ticking by hand and the bulk
        /// buttons both end with the same refresh.
        /// </summary>
        private void OnFirstListItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.UpdateTabState();
        }

        /// <summary>
        /// Ticks every item in the second list, repaints it and calls UpdateTabState. It does
        /// nothing while the item collection is null.
        /// </summary>
        private void CheckSecondListItems(object sender, EventArgs e)
        {
            if (SecondaryItems == null)
                return;
            foreach (ListViewItem item in SecondaryItems)
            {
                item.Checked = true;
            }
            this.InvalidateControl(SecondaryListView);
            this.UpdateTabState();
        }

        /// <summary>
        /// Inverts each item on its own. If A is ticked and B is not, A ends unticked and B ends
        /// ticked.
        /// </summary>
        private void ToggleSecondListItems(object sender, EventArgs e)
        {
            if (SecondaryItems == null)
                return;
            foreach (ListViewItem item in SecondaryItems)
            {
                item.Checked = !item.Checked;
            }
            this.InvalidateControl(SecondaryListView);
            this.UpdateTabState();
        }
        private void OnSecondListItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.UpdateTabState();
        }
        /// <summary>
        /// Clears every tick in the second list. The third list's handlers below follow the same
        /// pattern on TertiaryItems.
        /// </summary>
        private void UncheckSecondListItems(object sender, EventArgs e)
        {
            if (SecondaryItems == null)
                return;
            foreach (ListViewItem item in SecondaryItems)
            {
                item.Checked = false;
            }
            this.InvalidateControl(SecondaryListView);
            this.UpdateTabState();
        }

        private void CheckThirdListItems(object sender, EventArgs e)
        {
            if (TertiaryItems == null)
                return;
            foreach (ListViewItem item in TertiaryItems)
            {
                item.Checked = true;
            }
            this.InvalidateControl(TertiaryListView);
            this.UpdateTabState();
        }

        private void ToggleThirdListItems(object sender, EventArgs e)
        {
            if (TertiaryItems == null)
                return;
            foreach (ListViewItem item in TertiaryItems)
            {
                item.Checked = !item.Checked;
            }
            this.InvalidateControl(TertiaryListView);
            this.UpdateTabState();
        }

        private void UncheckThirdListItems(object sender, EventArgs e)
        {
            if (TertiaryItems == null)
                return;
            foreach (ListViewItem item in TertiaryItems)
            {
                item.Checked = false;
            }
            this.InvalidateControl(TertiaryListView);
            this.UpdateTabState();
        }

        private void CreateGroupChat(object sender, EventArgs e)
        {
            try
            {
                // Without a chat context or first-list items there is nothing to build from, so it
                // returns with no message.
                if (chatContext == null || PrimaryItems == null)
                    return;
                // Keyed by user name with the nickname as value, so repeated accounts count once.
                // Three ticked items where two share a UserName give Count 2.
                Dictionary<string, string> members = new System.Collections.Generic.Dictionary<string, string>();
                foreach (ListViewItem item in PrimaryItems)
                {
                    if (!item.Checked)
                        continue;
                    WXUser user = item.Tag as WXUser;
                    if (!members.ContainsKey(user.UserName))
                    {
                        members.Add(user.UserName, user.NickName);
                    }
                }
                // At least two distinct accounts are required. The message box returns before any
                // name check or request.
                if (members.Count < 2)
                {
                    MsgOK("选取2个以上微信进行创建");
                    return;
                }
                // The name is trimmed first, so a name made only of spaces is rejected and focus
                // moves back to the name box.
                if (string.IsNullOrEmpty(this.roomNameBox2.Text.Trim()))
                {
                    MsgOK("群名称不能为空");
                    this.roomNameBox2.Focus();
                    return;
                }
                string ms; string caption;
                MessageBoxButtons mbts; DialogResult dr;
                ms = "你确定设置嘛";
                caption = "群基本设置提示";
                mbts = MessageBoxButtons.YesNo;
                // Button2 is the default, so pressing Enter picks No. Any answer other than Yes
                // cancels before the controls are disabled.
                dr = MessageBox.Show(this, ms, caption, mbts, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                // The name is read on the UI thread here and passed into the background work as a
                // plain string.
                string roomname = this.roomNameBox2.Text.Trim();

                // These inputs are disabled so a second request cannot start while one is running.
                // SunChat turns them back on when it ends, and so does a failed request.
                groupTypeBox.Enabled = false;
                MainTabControl.Enabled = false;
                createButton.Enabled = false;

                Action act = () =>
                {
                    SunChat(members, roomname);
                };
                // BeginInvoke runs SunChat on a thread-pool thread, so this handler returns at
                // once. The catch below only covers the steps up to this hand-off; a request that
                // throws in SunChat turns the inputs back on and shows the same message.
                act.BeginInvoke(ar =>
                {
                    try
                    {
                        act.EndInvoke(ar);
                    }
                    catch (Exception ex)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            groupTypeBox.Enabled = MainTabControl.Enabled = createButton.Enabled = true;
                            MessageBox.Show("操作失败,请检查你的优创建的群组数是否已上限了" + ex);
                        }));
                    }
                }, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败,请检查你的优创建的群组数是否已上限了" + ex);
            }
        }
        /// <summary>
        /// Success means BaseResponse is present and Ret reads as the string "0". Any other
        /// response takes the failure branch, which shows ErrMsg.
        /// </summary>
        private void SunChat(Dictionary<string, string> members, string roomname)
        {
            Services.ChatService service = Services.GlobalService.GetService(chatContext.CurrentUser.Uin);
            JObject obj = service.CreateRoom(roomname, members);
            if (obj["BaseResponse"] != null && string.Compare(obj["BaseResponse"]["Ret"].ToString(), "0") == 0)
            {
                // The inputs are re-enabled, and the group is built and stored below.
                createButton.Enabled = true;
                MainTabControl.Enabled = true;
                groupTypeBox.Enabled = true;

                // The service's ChatRoomName becomes the group's UserName. The display name is the
                // name the user typed.
                string topicid = obj["ChatRoomName"].ToString();
                Services.ChatContext me = chatContext;

                WXUser chatroom = new WXUser();

                chatroom.Owner = service.uin;
                chatroom.UserName = topicid;
                chatroom.City = string.Empty;
                chatroom.HeadImgUrl = string.Empty;
                chatroom.NickName = roomname;
                chatroom.Province = string.Empty;
                chatroom.PYQuanPin = string.Empty;
                chatroom.RemarkName = string.Empty;
                chatroom.RemarkPYQuanPin = string.Empty;
                chatroom.Sex = string.Empty;
                chatroom.Signature = string.Empty;
                chatroom.Alias = string.Empty;
                chatroom.LastMsgTime = DateTime.Now;
                // The new group is marked as owned by the current account, and its owner is the
                // service's uin.
                chatroom.IsOwner = 1;

                // Members come from the response's MemberList, not from the ticked accounts. If a
                // UserName repeats, the first entry is kept.
                foreach (JToken token in obj["MemberList"])
                {
                    var info = (JObject)token;
                    var user = new WXUser();
                    user.Uin = info["Uin"].ToString();
                    user.UserName = info["UserName"].ToString();
                    user.NickName = info["NickName"].ToString();
                    user.DisplayName = info["DisplayName"].ToString();
                    if (!chatroom.GroupMembers.ContainsKey(user.UserName))
                    {
                        chatroom.GroupMembers.Add(user.UserName, user);
                    }
                }
                me.CreateChatRoom(chatroom);

                // The success dialog is skipped if the panel was disposed while the request ran.
                if (!this.IsDisposed)
                    DiaLogPage.ChoiceBoxKuang(this, "保存成功");

                return;
            }
            else
            {
                // On failure the three inputs are re-enabled and the service's ErrMsg is appended
                // to the failure text.
                createButton.Enabled = true;
                MainTabControl.Enabled = true;
                groupTypeBox.Enabled = true;
                DiaLogPage.ChoiceBoxKuang(this, "保存失败" + obj["BaseResponse"]["ErrMsg"].ToString());
            }
        }

        /// <summary>
        /// Returns true only when Ret is "0", ErrMsg is exactly "[]" and MemberCount is above zero
        /// as read by CheckData.Check_Int. In that case the group is also stored in the chat
        /// context.
        /// </summary>
        private Boolean TryCreateChatRoom(string name, List<string> memberNames, ref string pid)
        {
            bool val = false;
            try
            {
                if (chatContext == null) return val;
                Services.ChatService service = Services.GlobalService.GetService(chatContext.CurrentUser.Uin);
                JObject obj = service.CreateRoom(name, memberNames);
                if (obj["BaseResponse"] != null && string.Compare(obj["BaseResponse"]["Ret"].ToString(), "0") == 0)
                {
                    if (string.Compare("[]", obj["BaseResponse"]["ErrMsg"].ToString()) != 0)
                    {
                        val = false;
                        // pid gets a message only when ErrMsg contains the user-limit text. Any
                        // other non-empty ErrMsg leaves pid unchanged and returns false.
                        if (obj["BaseResponse"]["ErrMsg"].ToString().IndexOf("user limit reached") > -1)
                        {
                            pid = "该微信用户已经不能加入新的群组！";
                        }
                    }
                    else
                    {
                        if (CheckData.Check_Int(obj["MemberCount"]) > 0)
                        {
                            WXUser gp = new WXUser();

                            gp.Owner = service.uin;
                            gp.UserName = obj["ChatRoomName"].ToString();
                            gp.City = string.Empty;
                            gp.HeadImgUrl = string.Empty;
                            // Unlike SunChat, the group's display name comes from the response's
                            // TopicName rather than the name passed in.
                            gp.NickName = obj["TopicName"].ToString();
                            gp.Province = string.Empty;
                            gp.PYQuanPin = string.Empty;
                            gp.RemarkName = string.Empty;
                            gp.RemarkPYQuanPin = string.Empty;
                            gp.Sex = string.Empty;
                            gp.Signature = string.Empty;
                            gp.Alias = string.Empty;
                            gp.LastMsgTime = DateTime.Now;
                            gp.IsOwner = 1;

                            foreach (JToken token in obj["MemberList"])
                            {
                                var info = (JObject)token;
                                var u = new WXUser();

                                u.Uin = info["Uin"].ToString();
                                u.UserName = info["UserName"].ToString();
                                u.NickName = info["NickName"].ToString();
                                u.DisplayName = info["DisplayName"].ToString();

                                if (!gp.GroupMembers.ContainsKey(u.UserName))
                                {
                                    gp.GroupMembers.Add(u.UserName, u);
                                }
                            }

                            // The group is stored before val becomes true, so any throw up to this
                            // point makes the method return false.
                            chatContext.CreateChatRoom(gp);

                            val = true;
                        }
                    }
                }
                else
                {
                    val = false;

                    // When Ret is not "0", the raw ErrMsg is handed back through pid.
                    pid = obj["BaseResponse"]["ErrMsg"].ToString();
                }

            }
            catch (Exception fd)
            {
                // Any exception, including missing response fields, is logged and the method
                // returns false.
                LogHelper.Log("消息发送失败:" + fd.ToString());
            }
            return val;
        }
    }
}
