/*
 * Applies a group-member reply to the cached member profiles and to the rows of the owner's
 * virtual friend list. RefreshMemberList reads the ContactList array in jresult and copies each
 * entry's fields onto the matching WXUser from GetGroupMember. It then rewrites the columns of the
 * matching rows and drops rows whose gender fails the showman/showwoman filter. Host.sex carries
 * each row's gender text from the column update to the filter step. Afterwards the list size and
 * count label are refreshed, and three input controls are re-enabled even when there is no reply.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Code;

namespace WeChat.Controls.Group
{
    public partial class GroupAddFriend : UserControl
    {
        private sealed partial class FriendSearchContext
        {
            internal void RefreshMemberList()
            {
                bool haschats = jresult != null;
                // Every list update below goes through this owner control, reached through
                // Host.memberPull.pullOptions.ownerControl.
                GroupAddFriend owner = Host.memberPull.pullOptions.ownerControl;

                if (haschats)
                {
                    Dictionary<string, WXUser> members = new Dictionary<string, WXUser>();

                    var fds = jresult["ContactList"];
                    foreach (JObject fd in fds)
                    {
                        string username = string.Empty;

                        username = fd["UserName"].ToString();

                        // Only members that GetGroupMember already returns are updated; other
                        // entries are skipped, so a reply made only of unknown members leaves
                        // members empty and the list untouched.
                        WXUser friend = Host.memberPull.wxuser.GetGroupMember(username);

                        bool infoed = friend != null;

                        if (!infoed)
                            continue;

                        if (fd["HeadImgUrl"] != null)
                            friend.Seq = CheckData.GetHeadImgUrlSeq(fd["HeadImgUrl"].ToString());
                        friend.Statues = CheckData.Check_Int(fd["Statues"]);
                        friend.ContactFlag = CheckData.Check_Int(fd["ContactFlag"]);
                        friend.RemarkName = fd["RemarkName"].ToString();
                        friend.PYQuanPin = fd["PYQuanPin"].ToString();
                        friend.RemarkPYQuanPin = fd["RemarkPYQuanPin"].ToString();
                        friend.HeadImgUrl = string.Empty;
                        friend.VerifyFlag = CheckData.Check_Int(fd["VerifyFlag"]);
                        friend.DisplayName = fd["DisplayName"].ToString();
                        friend.LastMsgTime = DateTime.Now;
                        friend.Sex = fd["Sex"].ToString();
                        friend.Signature = fd["Signature"].ToString();
                        friend.City = fd["City"].ToString();
                        friend.Province = fd["Province"].ToString();

                        friend.NickName = fd["NickName"].ToString();
                        friend.Alias = fd["Alias"].ToString();
                        friend.GroupUserInfoLoaded = true;

                        // On a duplicate UserName the first entry stays in the dictionary,
                        // although the cached object has already been updated again from the later
                        // entry.
                        bool findm = !members.ContainsKey(username);

                        if (findm)
                            members.Add(username, friend);
                    }

                    bool bsave = members.Count > 0;

                    if (bsave)
                    {
                        List<ListViewItem> dels = new List<ListViewItem>();

                        foreach (ListViewItem litem in owner.loadedItems)
                        {
                            WXUser user = litem.Tag as WXUser;

                            bool liuser = (user == null);

                            if (liuser)
                                continue;

                            bool found = members.ContainsKey(user.UserName);
                            if (found)
                            {
                                // Columns 1–3 and 5–8 are rewritten from the reply, and column 4
                                // is left as it was.
                                litem.SubItems[1].Text = members[user.UserName].NickName;
                                litem.SubItems[2].Text = members[user.UserName].RemarkName;
                                litem.SubItems[3].Text = members[user.UserName].DisplayName;

                                // Check_Int of Sex gives the text: 1 becomes 男, 2 becomes 女, and
                                // any other value becomes empty, which the filter below keeps.
                                Host.sex = CheckData.Check_Int(members[user.UserName].Sex) == 1 ? "男" : CheckData.Check_Int(members[user.UserName].Sex) == 2 ? "女" : string.Empty;

                                litem.SubItems[5].Text = Host.sex;
                                litem.SubItems[6].Text = members[user.UserName].Province;
                                litem.SubItems[7].Text = members[user.UserName].City;
                                litem.SubItems[8].Text = members[user.UserName].Signature;
                            }
                            else
                            {
                                Host.sex = string.Empty;
                            }

                            bool fi = string.IsNullOrEmpty(Host.sex);
                            if (fi)
                                continue;

                            // With both boxes on, or with neither on, every row stays; with only
                            // showman on, a row whose sex is not 男 (for example 女) is queued for
                            // removal, and likewise for showwoman.
                            bool sf = Host.memberPull.pullOptions.showman && Host.memberPull.pullOptions.showwoman;
                            if (sf)
                                continue;

                            bool xd = Host.memberPull.pullOptions.showman && (string.Compare(Host.sex, "男") != 0);
                            bool xsd = Host.memberPull.pullOptions.showwoman && (string.Compare(Host.sex, "女") != 0);

                            bool fi1 = (xd || xsd);

                            if (fi1)
                                dels.Add(litem);
                        }

                        // Rows are removed only after the foreach ends, so loadedItems does not
                        // change while it is being enumerated. VirtualListSize is then set to the
                        // new count, so the virtual list does not ask for rows past the end.
                        bool hasdels = dels.Count > 0;

                        if (hasdels)
                        {
                            int i = 0;

                            while (i < dels.Count)
                            {
                                owner.loadedItems.Remove(dels[i]);

                                i++;
                            }

                            owner.friendList.VirtualListSize = owner.loadedItems.Count;
                        }

                        owner.friendList.Invalidate();
                        owner.UpdateCountLabel();
                    }
                }

                // This runs on both the reply and the no-reply paths, so the controls are turned
                // back on in either case.
                owner.pullMembersButton.Enabled = true;
                owner.GroupComboBox.Enabled = true;
                owner.OwnerComboBox.Enabled = true;
            }
        }
    }
}
