/*
 * Handlers for a group-management control. One path takes the ticked contacts, splits them into
 * batches and creates one numbered chat room per batch on a background thread. It waits a set
 * number of minutes between rooms and can be stopped by aborting that thread. A second path
 * collects ticked contacts, drops any whose nickname or remark name contains an excluded keyword,
 * and hands them to GroupWorkState, together with the ticked groups, for inviting on a thread-pool
 * delegate. AddMembersToRoom makes the invite call and reads its JSON reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using WeChat.Services;

using System.Security.Cryptography;
using WeChat.Models;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using Newtonsoft.Json;

using System.Web;

namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        /// <summary>
        /// Checks every input before anything starts, so the worker can assume at least one member,
        /// a numbered room name and a batch size of 3 or more.
        /// </summary>
        private void OnBatchStartClick(object sender, EventArgs e)
        {
            try
            {
                if (chatContext == null || SecondaryItems == null) return;
                // Keyed by UserName, so a contact ticked twice is added only once.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (ListViewItem item in SecondaryItems)
                {
                    if (!item.Checked) continue;
                    WXUser user = item.Tag as WXUser;
                    if (dic.ContainsKey(user.UserName)) continue;
                    dic.Add(user.UserName, user.NickName);
                }
                if (dic.Count == 0)
                {
                    ShowMessage(this, GetSelectedOwners(), GetCachedItem());
                    return;
                }
                if (string.IsNullOrEmpty(roomNameBox.Text.Trim()))
                {
                    ShowMessage(this, GetPendingTask(), GetCachedItem());
                    roomNameBox.Focus();
                    return;
                }
                string roomname = roomNameBox.Text.Trim();
                // The room name must contain the separator from FormatIndex(49992). The text after
                // its last occurrence is the starting number for the generated rooms.
                if (roomname.IndexOf(FormatIndex(49992)) == -1)
                {
                    ShowMessage(this, GetRecentItems(), GetCachedItem());
                    roomNameBox.Focus();
                    return;
                }
                string numStr = roomname.Substring(roomname.LastIndexOf(FormatIndex(49992)) + 1);
                // The suffix is accepted only when it equals the text of its own Check_Int
                // conversion, so anything that doesn't convert back to the same digits is
                // rejected.
                if (string.Compare(numStr, Code.CheckData.Check_Int(numStr).ToString()) != 0)
                {
                    ShowMessage(this, GetRecentItems(), GetCachedItem());
                    roomNameBox.Focus();
                    return;
                }
                if (perBatchInput.Value > dic.Count)
                {
                    ShowMessage(this, GetActiveConfig(), GetCachedItem());
                    return;
                }
                if (perBatchInput.Value < 3)
                {
                    ShowMessage(this, GetStoredValue(), GetCachedItem());
                    perBatchInput.Focus();
                    return;
                }
                int num = Code.CheckData.Check_Int(perBatchInput.Value);
                int s = Code.CheckData.Check_Int(delayMinutesInput.Value);
                int allnum = dic.Count;
                // Rejects a leftover final batch of one or two members. With 10 members and a
                // batch of 4, the remainder is 2, so this is refused. With 11 members and a batch
                // of 4, rooms of 4, 4 and 3 are allowed.
                if (allnum % num != 0 && allnum % num < 3)
                {
                    ShowMessage(this, GetActiveConfig(), GetCachedItem());
                    return;
                }
                string tag = CultureInfo.SystemMsg("LBL0011");
                string msg = CultureInfo.SystemMsg("LBL0010");
                DialogResult dr = new Msgbox(this, msg, tag, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2).ShowDialog();
                if (dr != DialogResult.Yes) return;
                // These controls stay locked until OnStopClick re-enables them. BatchStopButton is
                // enabled only while the worker runs.
                groupTypeBox.Enabled = false;
                MainTabControl.Enabled = false;
                actionButton.Enabled = false;
                BatchStopButton.Enabled = true;

                // A background thread, so it ends with the process. OnStopClick stops it through
                // Abort.
                workerThread = new Thread(new ParameterizedThreadStart(RunBatchWorker));
                workerThread.IsBackground = true;
                BatchParam p = new BatchParam();
                p.num = num;
                p.s = s;
                p.allnum = allnum;
                p.members = dic;
                p.roomname = roomname;
                workerThread.Start(p);
                // Runs after the worker has started and stores the batch size, delay and related
                // settings through SaveGroupConfig.
                SetMemberCount(Code.CheckData.Check_Int(perBatchInput.Value));
                SetInterval(Code.CheckData.Check_Int(delayMinutesInput.Value));
                SaveGroupConfig();
            }
            catch (Exception ex)
            {
                LogHelper.Log("组群代码:" + ex.ToString());
            }
        }

        /// <summary>
        /// Fills a list with member user names and creates a room each time the list reaches the
        /// batch size or the last member is reached. Room numbers count up from the suffix. For a
        /// name "Team" + separator + "5", the rooms are suffixed 5, 6, 7 and so on.
        /// </summary>
        private void RunBatchWorker(object o)
        {
            try
            {
                BatchWorkState state = new BatchWorkState();
                state.ownerControl = this;
                BatchParam dat = o as BatchParam;
                state.success = true;
                state.err = string.Empty;
                int g = 0;
                List<string> l = new List<string>();
                string r = dat.roomname;
                int minutenum = 1;
                // Splits the name at the last separator into a base name and a starting number.
                // This keeps the same parsing rule that OnBatchStartClick validated.
                if (r.IndexOf(FormatIndex(49992)) > -1)
                {
                    r = r.Substring(0, r.LastIndexOf(FormatIndex(49992)));
                    minutenum = Code.CheckData.Check_Int(dat.roomname.Substring(dat.roomname.LastIndexOf(FormatIndex(49992)) + 1));
                }
                foreach (KeyValuePair<string, string> kv in dat.members)
                {
                    g++;
                    bool b = g <= dat.members.Count;
                    if (!b) continue;
                    l.Add(kv.Key);
                    bool c = l.Count == dat.num || g == dat.members.Count;
                    if (!c) continue;
                    state.err = string.Empty;
                    // The err field is cleared before each call, so after a failure state.err
                    // holds only the message from the failing batch.
                    state.success = TryCreateChatRoom(r + FormatIndex(49992) + minutenum, l, ref state.err);
                    l = new List<string>();
                    minutenum++;
                    // A failed creation stops the remaining batches. state.FinishBatch still runs below,
                    // and state.success is false at that point.
                    if (!state.success) break;
                    // No pause after the last batch. Between batches the thread sleeps dat.s
                    // minutes, and a value of 0 means no pause.
                    if (g == dat.members.Count) continue;
                    Thread.Sleep(1000 * 60 * dat.s);
                }
                // Marshals the completion step onto the UI thread. It is skipped if the thread was
                // aborted, because the empty ThreadAbortException handler swallows the abort.
                BeginInvoke(new Action(state.FinishBatch));
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogHelper.Log(FormatIndex(172708) + ex.ToString());
            }
        }

        /// <summary>
        /// Aborts the batch worker if one exists and unlocks the controls that OnBatchStartClick
        /// locked.
        /// </summary>
        private void OnStopClick(object sender, EventArgs e)
        {
            try
            {
                if (workerThread != null)
                {
                    workerThread.Abort();
                }
                groupTypeBox.Enabled = true;
                MainTabControl.Enabled = true;
                actionButton.Enabled = true;
                BatchStopButton.Enabled = false;
            }
            catch (Exception ex)
            {
                LogHelper.Log(FormatIndex(172758) + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when roomname contains any of the given fragments as a substring. A null or
        /// empty fragment list always gives false.
        /// </summary>
        private bool ContainsMatch(string[] rooms, string roomname)
        {
            bool b = false;
            if (rooms == null || rooms.Length == 0) return b;
            foreach (string formatRoom in rooms)
            {
                if (roomname.IndexOf(formatRoom) > -1)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        private void OnCreateGroupsClick(object sender, EventArgs e)
        {
            try
            {
                GroupWorkState state = new GroupWorkState();
                state.ownerControl = this;
                if (chatContext == null || TertiaryItems == null || groupItems == null) return;
                // Excluded keywords are separated by '|' in the text box. Empty entries are
                // dropped, so "a||b" gives two keywords.
                string[] roomnameIndexs = membersTextBox.Text.Trim().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                state.members = new Dictionary<string, string>();
                bool r = false;
                foreach (ListViewItem item in TertiaryItems)
                {
                    if (!item.Checked) continue;
                    // r records that at least one contact was ticked, even if every ticked contact
                    // is later excluded by keyword. In that case state.members can be empty and
                    // the run still goes ahead.
                    if (r == false) r = true;
                    WXUser user = item.Tag as WXUser;
                    // A contact is skipped when either its nickname or its remark name contains
                    // any keyword.
                    if (ContainsMatch(roomnameIndexs, user.NickName) || ContainsMatch(roomnameIndexs, user.RemarkName)) continue;
                    if (state.members.ContainsKey(user.UserName)) continue;
                    state.members.Add(user.UserName, user.NickName);
                }
                if (r == false)
                {
                    ShowMessage(this, GetGroupMembers(), GetCachedItem());
                    return;
                }
                // Ticked groups are keyed by user name to drop duplicates. Each one keeps its
                // display name and whether the current user owns it.
                state.groups = new Dictionary<string, GroupInfo>();
                foreach (ListViewItem item in groupItems)
                {
                    if (!item.Checked) continue;
                    WXUser user = item.Tag as WXUser;
                    if (state.groups.ContainsKey(user.UserName)) continue;
                    GroupInfo group = new GroupInfo();
                    group.NickName = user.ShowName;
                    group.GroupOwner = user.IsOwner;
                    state.groups.Add(user.UserName, group);
                }
                if (state.groups.Count == 0)
                {
                    ShowMessage(this, LoadGroupEntries(), GetCachedItem());
                    QuaternaryListView.Focus();
                    return;
                }
                string tag = CultureInfo.SystemMsg("LBL0011");
                string msg = CultureInfo.SystemMsg("LBL0010");
                DialogResult dr = new Msgbox(this, msg, tag, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2).ShowDialog();
                if (dr != DialogResult.Yes) return;
                statusLabel.Text = "";
                groupTypeBox.Enabled = false;
                MainTabControl.Enabled = false;
                startGroupButton.Enabled = false;
                state.interval = Code.CheckData.Check_Int(intervalInput.Value);
                // The invite work runs through a delegate BeginInvoke, so the UI thread returns at
                // once. The keywords and settings are saved afterwards, with no wait for the work
                // to finish.
                new Action(state.InviteToGroups).BeginInvoke(null, null);
                SetKeywords(membersTextBox.Text.Trim());
                SaveGroupConfig();
            }
            catch (Exception ex)
            {
                LogHelper.Log("拉人代码:" + ex.ToString());
            }
        }

        /// <summary>
        /// Invites the listed user names into the room in one call, as a comma-joined string.
        /// Returns true only when the server reports success with no error message and a positive
        /// MemberCount. An empty list counts as success without any call, and a missing chatContext
        /// returns false.
        /// </summary>
        private bool AddMembersToRoom(string roomname, List<string> list, ref string err)
        {
            bool r = false;
            try
            {
                if (chatContext == null) return r;
                if (list == null || list.Count == 0) return true;
                ChatService chatService = WeChat.Services.GlobalService.GetService(chatContext.CurrentUser.Uin);
                string ids = string.Join(",", list);
                JObject json = chatService.AddRoomMember(ids, roomname);
                // Ret "0" alone is not taken as success: an error message that is not empty and
                // not the text "null" still counts as failure.
                if (json["BaseResponse"] != null && string.Compare(json["BaseResponse"]["Ret"].ToString(), "0") == 0)
                {
                    if (!string.IsNullOrEmpty(json["BaseResponse"]["ErrMsg"].ToString()) && string.Compare("null", json["BaseResponse"]["ErrMsg"].ToString()) != 0)
                    {
                        r = false;
                        // Only a privacy-related message is turned into err. Other messages under
                        // Ret "0" leave err unchanged.
                        if (json["BaseResponse"]["ErrMsg"].ToString().IndexOf("因为隐私设置") > -1)
                        {
                            err = "因为隐私设置导致邀请不到足够好友";
                        }
                    }
                    else
                    {
                        // Adds the returned members to the locally cached room contact, so the
                        // group member list reflects the invite without a reload. The result is
                        // true even when the room is not in the cache.
                        if (CheckData.Check_Int(json["MemberCount"]) > 0)
                        {
                            WXUser room = chatContext.GetContactInAll(roomname) as WXUser;
                            if (room != null)
                            {
                                foreach (JObject MemberList in json["MemberList"])
                                {
                                    WXUser user = new WXUser();
                                    user.Uin = MemberList["Uin"].ToString();
                                    user.UserName = MemberList["UserName"].ToString();
                                    user.NickName = MemberList["NickName"].ToString();
                                    user.DisplayName = MemberList["DisplayName"].ToString();
                                    room.AddGroupMember(user);
                                }
                            }
                            r = true;
                        }
                    }
                }
                else
                {
                    // Any non-zero Ret passes the server's ErrMsg through to the caller.
                    r = false;
                    err = json["BaseResponse"]["ErrMsg"].ToString();
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a reply missing the expected fields, are logged and give
                // false, because r is still false at that point.
                LogHelper.Log("拉人到组群出错:" + ex.ToString());
            }
            return r;
        }
    }
}
