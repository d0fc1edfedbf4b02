using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Threading;
using WeChat.Services;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        /// <summary>
        /// 批量创建群
        /// </summary>
        private void StartRoomCreation(object sender,EventArgs e)
        {
            try
            {
                if (Session == null || ContactItems == null) return;
                Dictionary<string, string> members = new Dictionary<string, string>();
                foreach (ListViewItem item in ContactItems)
                {
                    if(this.IsItemChecked(item))
                    {
                        var user = item.Tag as WXUser;
                        // Duplicate user names are kept once, with the first nickname seen.
                        if (!members.ContainsKey(user.UserName)) 
                            members.Add(user.UserName, user.NickName);
                    }
                }
                if(members.Count == 0)
                {
                    ShowMessage(this, GetPendingItems(), FetchWxData());
                    return;
                }
                if (string.IsNullOrEmpty(roomNameTextBox.Text.Trim()))
                {
                    ShowMessage(this, GetSettingsValue(), FetchWxData());
                    roomNameTextBox.Focus();
                    return;
                }
                string name = roomNameTextBox.Text.Trim();
                if (name.IndexOf("#") == -1)
                {
                    ShowMessage(this, GetActiveGroups(), FetchWxData());
                    roomNameTextBox.Focus();
                    return;
                }
                string temp = name.Substring(name.LastIndexOf("#") + 1);
                // The text after the last '#' must equal the string form of CheckInt's result,
                // because the worker continues numbering from that value.
                if (CheckInt(temp).ToString() != temp)
                {
                    ShowMessage(this, GetActiveGroups(), FetchWxData());
                    roomNameTextBox.Focus();
                    return;
                }
                // A batch larger than the whole selection is refused before the minimum-size check
                // runs.
                if(batchSizeBox.Value > members.Count)
                {
                    ShowMessage(this, GetCachedSettings(), FetchWxData());
                    return;
                }
                if (batchSizeBox.Value < 3)
                {
                    ShowMessage(this, GetCachedGroupData(), FetchWxData());
                    batchSizeBox.Focus();
                    return;
                }
                int num = (int)batchSizeBox.Value;
                int s = (int)waitMinutesBox.Value;
                int allnum = members.Count;
                // The final batch must also have at least 3 members. For example, 10 contacts in
                // batches of 4 leaves 2 and is refused, while batches of 5 leave none and pass.
                if (allnum % num != 0 && allnum % num < 3)
                {
                    ShowMessage(this, GetCachedSettings(), FetchWxData());
                    return;
                }
                string mess = Message_7;
                string cap = GetRuntimeState();
                // Button2 makes "No" the default answer, so pressing Enter cancels.
                if (ShowConfirmMessage(this, cap, mess, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                RoomSelector.Enabled = false;
                MainTabs.Enabled = false;
                startButton.Enabled = false;
                stopButton.Enabled = true;
                worker = new Thread(new ParameterizedThreadStart(RunBatchCreation));
                // As a background thread, the worker does not keep the process alive after the
                // form closes.
                worker.IsBackground = true;
                var param = new BatchParam();
                param.num = num;
                param.s = s;
                param.allnum = allnum;
                param.members = members;
                param.roomname = name;
                worker.Start(param);
                // Settings are saved as soon as the worker starts, not after it finishes.
                SetGroupSetupMembers((int)batchSizeBox.Value);
                SetGroupSetupInterval((int)waitMinutesBox.Value);
                SaveGroupConfig();
            }
            catch(Exception ex)
            {
                WriteLog(Message_19 + ex.ToString());
            }
        }
        /// <summary>
        /// 开始逻辑
        /// </summary>
        /// <param name="param"></param>
        private void RunBatchCreation(object param)
        {
            try
            {
                int i = 0;
                BatchParam o = param as BatchParam;
                bool isOK = true;
                string mess = "";
                List<string> targetList = new List<string>();
                string temproom = o.roomname;
                int j = 1;
                if (temproom.IndexOf("#") > -1)
                {
                    // The name is split at the last '#': the text before it is the prefix and the
                    // number after it is the first suffix. For example, "Team#3" makes groups
                    // "Team#3", "Team#4" and so on.
                    temproom = temproom.Substring(0, temproom.LastIndexOf("#"));
                    j = CheckInt(o.roomname.Substring(o.roomname.LastIndexOf("#") + 1));
                }
                foreach (var sfsd in o.members)
                {
                    i++;
                    targetList.Add(sfsd.Key);
                    if (targetList.Count != o.num && i != o.members.Count)
                        continue;
                    mess = "";
                    isOK = TryCreateRoom(
                            string.Format("{0}#{1}", temproom, j),
                            targetList, ref mess);
                    targetList = new List<string>();
                    // The suffix is advanced even when creation fails. The loop then stops, and
                    // the remaining members get no group.
                    j++;
                    if (isOK == false)
                        break;
                    // There is no wait after the batch that holds the last member.
                    if (i == o.members.Count)
                        continue;
                    // The wait is given in whole minutes, so zero means no pause between batches.
                    Thread.Sleep(1000 * 60 * o.s);
                }
                // The finishing refresh runs on the UI thread. Its exceptions are caught there,
                // because the outer try does not cover the queued delegate.
                this.BeginInvoke(new Action(delegate {
                    try
                    {
                        ReqSetup();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log("ReqSetup:" + ex.ToString());
                    }
                }));
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                WriteLog(Message_20 + ex.ToString());
            }
        }
        /// <summary>
        /// 停止批量建群
        /// </summary>
        private void OnStopClick(object sender,EventArgs e)
        {
            try
            {
                if (worker != null)
                {
                    AbortThread(worker);
                }
                // The controls are re-enabled whether or not a worker was running.
                RoomSelector.Enabled = true;
                MainTabs.Enabled = true;
                startButton.Enabled = true;
                stopButton.Enabled = false;
            }
            catch(Exception ex)
            {
                WriteLog(Message_21 + ex.ToString());
            }
        }
        private bool ContainsAnyKeyword(string[] uns,string val)
        {
            // A null or empty keyword list excludes nobody.
            if (uns == null || uns.Length == 0) return false;
            bool bln = false;
            int i = 0;
            while (i < uns.Length)
            {
                var un = uns[i];
                // IndexOf(string) is case- and culture-sensitive, and it throws if val is null.
                if (val.IndexOf(un) > -1)
                {
                    bln = true;
                    break;
                }
                i++;
            }
            return bln;
        }
        /// <summary>
        /// 把选中成员加入选中的群中
        /// </summary>
        private void OnStartGroupsClick(object sender, EventArgs e)
        {
            try
            {
                if (Session == null || MemberItems == null || groupItems == null) return;
                // Keywords are separated by '|'. Empty entries are dropped, but each entry is not
                // trimmed, so spaces around a '|' become part of the keyword.
                string[] uns = excludedNamesTextBox.Text.Trim().Split(new char[] { '|'},StringSplitOptions.RemoveEmptyEntries);
                Dictionary<string, string> members = new Dictionary<string, string>();
                bool bl = false;
                foreach (ListViewItem item in MemberItems)
                {
                    if (this.IsItemChecked(item))
                    {
                        // This flag is set before exclusion. If every selected contact is
                        // excluded, the run still proceeds with an empty member set.
                        bl = true;
                        var user = item.Tag as WXUser;
                        if (this.ContainsAnyKeyword(uns, user.NickName) || this.ContainsAnyKeyword(uns, user.RemarkName))
                            continue;
                        if (!members.ContainsKey(user.UserName))
                            members.Add(user.UserName, user.NickName);
                    }
                }
                if (bl == false)
                {
                    ShowMessage(this, GetGroupList(), FetchWxData());
                    return;
                }
                Dictionary<string, GroupInfo> groups = new Dictionary<string, GroupInfo>();
                foreach (ListViewItem item in groupItems)
                {
                    if (this.IsItemChecked(item))
                    {
                        var user = item.Tag as WXUser;
                        if (!groups.ContainsKey(user.UserName))
                            groups.Add(user.UserName, new GroupInfo { DisplayName = user.ShowName, Owner2 = user.IsOwner });
                    }
                }
                //正式开始
                if (groups.Count == 0)
                {
                    ShowMessage(this, GetOwnerMap(), FetchWxData());
                    listView3.Focus();
                    return;
                }
                string mess = Message_7;
                string cap = GetRuntimeState();
                if (ShowConfirmMessage(this, cap, mess, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                statusLabel.Text = "";
                startGroupButton.Enabled = false;
                RoomSelector.Enabled = false;
                MainTabs.Enabled = false;
                int interval = (int)intervalBox.Value;
                // Delegate BeginInvoke runs this loop on a thread-pool thread, so labels are
                // updated through SetText.
                new Action(delegate
                {
                    Total = members;
                    ReSetGroups = groups;
                    USETIME = null;
                    int index = 0;
                    foreach (var gp in groups)
                    {
                        if (isStop == true)
                            break;
                        int i = 1;
                        RoomSelector.SetText(gp.Key);
                        lvResult.Clear();
                        foreach (var user in members)
                        {
                            if (isStop == true)
                                break;
                            try
                            {
                                AddUs(gp.Key, user.Key, user.Value);
                                this.SetText(statusLabel, user.Value);
                                this.SetText(lbGroupInfo, gp.Value.DisplayName);
                                this.SetText(lbAllInfo, (index + 1).ToString() + "/" + groups.Count);
                                this.SetText(lblIndexInfo, i.ToString() + "/" + members.Count);
                            }
                            catch (Exception ex)
                            {
                                // A failure for one member is shown and the loop goes on to the
                                // next member.
                                this.SetText(statusLabel, ex.Message + " " + user.Value);
                                this.SetText(lbGroupInfo, gp.Value.DisplayName);
                                this.SetText(lbAllInfo, (index + 1).ToString() + "/" + groups.Count);
                                this.SetText(lblIndexInfo, i.ToString() + "/" + members.Count);
                            }
                            i++;
                            int i3 = 1;
                            // The interval is slept in one-second steps so that isStop is checked
                            // every second. As a do-while, it sleeps at least one second even when
                            // the interval is 0.
                            do
                            {
                                if (isStop == true)
                                    break;
                                Thread.Sleep(1 * 1000);
                                i3++;
                            } while (i3 <= interval);
                        }
                        index++;
                    }
                    SetTime(USETIME);
                    this.Invoke(new Action(delegate
                    {
                        DisplayHandle();
                    }));
                }).BeginInvoke(null, null);
                // The keywords are saved right after the background loop is queued, while it may
                // still be running.
                SetGroupSetupKeywords(excludedNamesTextBox.Text.Trim());
                SaveGroupConfig();
            }
            catch(Exception ex)
            {
                WriteLog(Message_22 + ex.ToString());
            }
        }
        private bool AddMembersToRoom(string roomname, List<string> targetList, ref string mess)
        {
            bool b = false;
            try
            {
                if (Session == null) return b;
                // An empty list counts as success, and no request is sent.
                if (targetList == null || targetList.Count == 0)
                    return true;
                ChatService service = GlobalService.GetService(Session.me.Uin);
                string target = string.Join("|", targetList);
                JObject jb = service.AddRoomMember(target, roomname);
                if (jb["BaseResponse"] != null && string.Compare(jb["BaseResponse"]["Ret"].ToString(), "0") == 0)
                {
                    // Ret "0" alone is not enough: a non-empty ErrMsg other than the success text
                    // is treated as failure, and mess is set only when it contains the failure
                    // text.
                    if (!string.IsNullOrEmpty(jb["BaseResponse"]["ErrMsg"].ToString()))
                        if (string.Compare("请求成功", jb["BaseResponse"]["ErrMsg"].ToString()) != 0)
                        {
                            b = false;
                            if (jb["BaseResponse"]["ErrMsg"].ToString().IndexOf("请求失败") > -1)
                                mess = "此群暂无法拉人";
                            return b;
                        }
                    
                    // Success also requires a positive MemberCount. Otherwise the method returns
                    // false and leaves mess unchanged.
                    if (CheckData.Check_Int(jb["MemberCount"]) > 0)
                    {
                        // The returned members are added to the local room only when the room is
                        // found among the session's contacts.
                        var room = Session.GetContactInAll(roomname) as WXUser;
                        if (room != null)
                        {
                            foreach (JObject item in jb["MemberList"])
                            {
                                WXUser user = new WXUser();
                                user.Uin = item["Uin"].ToString();
                                user.UserName = item["UserName"].ToString();
                                user.NickName = item["NickName"].ToString();
                                user.DisplayName = item["DisplayName"].ToString();
                                room.AddGroupMember(user);
                            }
                        }
                        b = true;
                    }
                }
                else
                {
                    b = false;
                    // If BaseResponse is absent, this indexing throws, and the catch below returns
                    // false with mess unchanged.
                    mess = jb["BaseResponse"]["ErrMsg"].ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log("添加群成员失败：" + ex.ToString());
            }
            return b;
        }
    }
}
