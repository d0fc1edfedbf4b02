namespace WeChat.Controls.Group
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WeChat.Code;
    using WeChat.Models;
    using WeChat.Services;

    public partial class GroupSetup : UserControl
    {
        //清除选择
        private void SyncContactList(object sender, EventArgs e)
        {
            // With no list loaded nothing changes and the tab counts are not refreshed.
            if (this.FirstItems != null)
            {
                foreach (ListViewItem str in this.FirstItems)
                {
                    SetItemChecked(str, false);
                }
                RedrawControl(this.ContactList);
                this.RefreshTabCounts();
            }
        }

        //群成员选择
        private void OnContactItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Every tick change refreshes the counts, so they track single clicks as well as bulk
            // actions.
            RefreshTabCounts(); //重新标记群成员
        }

        //全选
        private void SelectAllInvites(object sender, EventArgs e)
        {
            if (this.ContactItems != null)
            {
                foreach (ListViewItem item in this.ContactItems)
                {
                    SetItemChecked(item, true);
                }
                RedrawControl(this.InviteList);
                this.RefreshTabCounts();
            }
        }

        //反选
        private void InvertInviteSelection(object sender, EventArgs e)
        {
            if (this.ContactItems != null)
            {
                foreach (ListViewItem item in this.ContactItems)
                {
                    // Each item flips on its own, so ticked items become unticked and the rest
                    // become ticked.
                    SetItemChecked(item, !IsItemChecked(item));
                }
                RedrawControl(this.InviteList);
                this.RefreshTabCounts();
            }
        }

        //清除选择成员
        private void ClearInviteSelection(object sender, EventArgs e)
        {
            if (this.ContactItems != null)
            {
                foreach (ListViewItem item in this.ContactItems)
                {
                    SetItemChecked(item, false);
                }
                RedrawControl(this.InviteList);
                this.RefreshTabCounts();
            }
        }

        private void OnInviteItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.RefreshTabCounts();
        }

        //全选
        private void SelectAllMembers(object sender, EventArgs e)
        {
            if (this.MemberItems != null)
            {
                foreach (ListViewItem item in this.MemberItems)
                {
                    SetItemChecked(item, true);
                }
                RedrawControl(this.MemberList);
                this.RefreshTabCounts();
            }
        }

        private void InvertMemberSelection(object sender, EventArgs e)
        {
            if (this.MemberItems != null)
            {
                foreach (ListViewItem item in this.MemberItems)
                {
                    SetItemChecked(item, !IsItemChecked(item));
                }
                RedrawControl(this.MemberList);
                this.RefreshTabCounts();
            }
        }

        //清除选择群成员
        private void ClearMemberSelection(object sender, EventArgs e)
        {
            if (this.MemberItems != null)
            {
                foreach (ListViewItem item in this.MemberItems)
                {
                    SetItemChecked(item, false);
                }
                RedrawControl(this.MemberList);
                this.RefreshTabCounts();
            }
        }

        //创建讨论组
        private void OnCreateRoomClick(object sender, EventArgs e)
        {
            try
            {
                RoomRequest request = new RoomRequest();
                request.ayi = this;
                if ((Session != null) && (this.FirstItems != null))
                {
                    request.members = new Dictionary<string, string>();
                    foreach (ListViewItem item in this.FirstItems)
                    {
                        if (IsItemChecked(item))
                        {
                            // Every ticked item's tag must be a WXUser; anything else throws on
                            // the next line and ends in the catch below.
                            WXUser tag = GetItemTag(item) as WXUser;
                            // A user ticked twice is counted once, so the count check above sees
                            // distinct user names, and the first nickname seen is kept.
                            if (!request.members.ContainsKey(tag.UserName))
                            {
                                request.members.Add(tag.UserName, tag.NickName);
                            }
                        }
                    }
                    // Fewer than two distinct ticked users stops here with a message, so no
                    // request is ever sent for an empty or one-person room.
                    if (request.members.Count < 2)
                    {
                        ShowMessage(this, GetCachedGroupData(), FetchWxData());
                    }
                    else if (string.IsNullOrEmpty(this.RoomNameBox.Text.Trim()))
                    {
                        ShowMessage(this, GetSettingsValue(), FetchWxData());
                        this.RoomNameBox.Focus();
                    }
                    else
                    {
                        string caption = (string)mg3Atboe6CEJZBTXAGWa();
                        string text = (string)GetRuntimeState();
                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                        // Button2 (No) is the default, so pressing Enter cancels rather than
                        // creates.
                        DialogResult result = ShowConfirmMessage(this, text, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            request.roomname = this.RoomNameBox.Text.Trim();
                            // The selector, tabs and button are disabled before request.ayj is
                            // queued, so the ticks and name cannot change and a second create
                            // cannot start while it runs.
                            SetControlEnabled(this.RoomSelector, false);
                            SetControlEnabled(this.MainTabs, false);
                            SetControlEnabled(this.CreateButton, false);
                            // Queued asynchronously, so this handler returns before the room
                            // exists.
                            BeginInvokeAction(new Action(request.ayj), null, null);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged; the user sees no message.
                WriteLog(JoinStrings(LookupImage(171490), exception.ToString()));
            }
        }

        //创建讨论组
        private bool TryCreateRoom(string roomname, List<string> members, ref string errorMsg)
        {
            // Stays false on every path except a room that was recorded locally, including when an
            // exception is caught.
            bool flag = false;
            try
            {
                if (this.Session != null)
                {
                    // The service is chosen by the logged-in user's Uin.
                    ChatService service = GlobalService.GetService(this.Session.me.Uin);
                    JObject obj2 = service.CreateRoom(roomname, members);
                    if ((obj2[StringResources.StringTable.rLdcoQXjdLZ(8834)] != null) && (string.Compare(obj2[StringResources.StringTable.rLdcoQXjdLZ(8834)][StringResources.StringTable.rLdcoQXjdLZ(8862)].ToString(), StringResources.StringTable.rLdcoQXjdLZ(8378)) == 0))
                    {
                        if (string.Compare(StringResources.StringTable.rLdcoQXjdLZ(171556), obj2[StringResources.StringTable.rLdcoQXjdLZ(8834)][StringResources.StringTable.rLdcoQXjdLZ(171592)].ToString()) != 0)
                        {
                            flag = false;
                            // errorMsg is set only when the text contains this substring;
                            // otherwise the caller keeps its previous value.
                            if (obj2[StringResources.StringTable.rLdcoQXjdLZ(8834)][StringResources.StringTable.rLdcoQXjdLZ(171592)].ToString().IndexOf(StringResources.StringTable.rLdcoQXjdLZ(171608)) > -1)
                            {
                                errorMsg = StringResources.StringTable.rLdcoQXjdLZ(171630);
                            }
                        }
                        else
                        {
                            // A zero or missing count leaves flag false without setting errorMsg.
                            if (CheckData.Check_Int(obj2[StringResources.StringTable.rLdcoQXjdLZ(8992)]) > 0)
                            {
                                // The creator owns the room (IsOwner = 1); profile fields are
                                // blank because the reply does not supply them.
                                WXUser chat_room = new WXUser {
                                    Owner = service.uin,
                                    UserName = obj2[StringResources.StringTable.rLdcoQXjdLZ(171666)].ToString(),
                                    City = string.Empty,
                                    HeadImgUrl = string.Empty,
                                    NickName = obj2[StringResources.StringTable.rLdcoQXjdLZ(171694)].ToString(),
                                    Province = string.Empty,
                                    PYQuanPin = string.Empty,
                                    RemarkName = string.Empty,
                                    RemarkPYQuanPin = string.Empty,
                                    Sex = string.Empty,
                                    Signature = string.Empty,
                                    Alias = string.Empty,
                                    LastMsgTime = DateTime.Now,
                                    IsOwner = 1
                                };
                                foreach (JObject obj3 in obj2[StringResources.StringTable.rLdcoQXjdLZ(8512)])
                                {
                                    WXUser user2 = new WXUser {
                                        Uin = obj3[StringResources.StringTable.rLdcoQXjdLZ(9018)].ToString(),
                                        UserName = obj3[StringResources.StringTable.rLdcoQXjdLZ(1906)].ToString(),
                                        NickName = obj3[StringResources.StringTable.rLdcoQXjdLZ(1968)].ToString(),
                                        DisplayName = obj3[StringResources.StringTable.rLdcoQXjdLZ(8722)].ToString()
                                    };
                                    // Repeated user names in the reply keep only the first entry.
                                    if (!chat_room.GroupMembers.ContainsKey(user2.UserName))
                                    {
                                        chat_room.GroupMembers.Add(user2.UserName, user2);
                                    }
                                }
                                // Called only after every member is added, so the stored room has
                                // its full member list.
                                this.Session.CreateChatRoom(chat_room);
                                flag = true;
                            }
                        }
                    }
                    else
                    {
                        flag = false;
                        // If the reply lacks this object, the lookup throws, the catch logs it,
                        // and errorMsg is left unchanged.
                        errorMsg = obj2[StringResources.StringTable.rLdcoQXjdLZ(8834)][StringResources.StringTable.rLdcoQXjdLZ(171592)].ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log(StringResources.StringTable.rLdcoQXjdLZ(171708) + exception.ToString());
            }
            return flag;
        }
    }
}
