using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace WeChat.Controls.Group
{
    public partial class GroupAddFriend : UserControl
    {
        private sealed partial class AddFriendLoader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadMembers()
            {
                if (jresult != null)
                {
                    Dictionary<string, WXUser> dictionary = new Dictionary<string, WXUser>();
                    string text = string.Empty;
                    // Every entry must be a JSON object carrying each field read below; a missing
                    // field makes ToString throw on null.
                    foreach (JToken jtoken in jresult["ContactList"])
                    {
                        JObject jobject = (JObject)jtoken;
                        text = jobject["UserName"].ToString();
                        // Entries for users that are not members of the current group are skipped.
                        WXUser wxuser = (WXUser)Context.Parent.wxuser.GetGroupMember(text);
                        if (wxuser == null)
                        {
                            continue;
                        }

                        wxuser.GroupUserInfoLoaded = true;
                        wxuser.City = jobject["City"].ToString();
                        wxuser.HeadImgUrl = string.Empty;
                        wxuser.NickName = jobject["NickName"].ToString();
                        wxuser.Province = jobject["Province"].ToString();
                        wxuser.PYQuanPin = jobject["PYQuanPin"].ToString();
                        wxuser.RemarkName = jobject["RemarkName"].ToString();
                        wxuser.RemarkPYQuanPin = jobject["RemarkPYQuanPin"].ToString();
                        wxuser.Sex = jobject["Sex"].ToString();
                        wxuser.Signature = jobject["Signature"].ToString();
                        wxuser.Alias = jobject["Alias"].ToString();
                        wxuser.ContactFlag = CheckData.Check_Int(jobject["ContactFlag"]);
                        wxuser.Statues = CheckData.Check_Int(jobject["Statues"]);
                        wxuser.VerifyFlag = CheckData.Check_Int(jobject["VerifyFlag"]);
                        wxuser.DisplayName = jobject["DisplayName"].ToString();
                        wxuser.LastMsgTime = DateTime.Now;
                        if (jobject["HeadImgUrl"] != null)
                        {
                            wxuser.Seq = CheckData.GetHeadImgUrlSeq(jobject["HeadImgUrl"].ToString());
                        }

                        // A repeated UserName is added only once, because Add would throw on a
                        // duplicate key.
                        if (!dictionary.ContainsKey(text))
                        {
                            dictionary.Add(text, wxuser);
                        }
                    }

                    if (dictionary.Count > 0)
                    {
                        List<ListViewItem> list = new List<ListViewItem>();
                        // Rows are only collected here and removed after the loop, because
                        // removing from the list while enumerating it would throw.
                        using (List<ListViewItem>.Enumerator enumerator2 = Context.Parent.Host.View.selectedItems.GetEnumerator())
                        {
                            while (enumerator2.MoveNext())
                            {
                                ListViewItem o = enumerator2.Current;
                                WXUser wxuser2 = o.Tag as WXUser;
                                if (wxuser2 == null)
                                {
                                    continue;
                                }

                                Context.sex = "";
                                if (dictionary.ContainsKey(wxuser2.UserName))
                                {
                                    // Each row needs at least nine sub-items. Column 4 is left as
                                    // it is.
                                    o.SubItems[1].Text = dictionary[wxuser2.UserName].NickName;
                                    o.SubItems[2].Text = dictionary[wxuser2.UserName].RemarkName;
                                    o.SubItems[3].Text = dictionary[wxuser2.UserName].DisplayName;
                                    // Sex 1 shows as "1" and 2 as "2". Any other value, such as 0,
                                    // shows as blank.
                                    if (CheckData.Check_Int(dictionary[wxuser2.UserName].Sex) == 1)
                                    {
                                        Context.sex = "1";
                                    }
                                    else if (CheckData.Check_Int(dictionary[wxuser2.UserName].Sex) == 2)
                                    {
                                        Context.sex = "2";
                                    }
                                    else
                                    {
                                        Context.sex = "";
                                    }

                                    o.SubItems[5].Text = Context.sex;
                                    o.SubItems[6].Text = dictionary[wxuser2.UserName].Province;
                                    o.SubItems[7].Text = dictionary[wxuser2.UserName].City;
                                    o.SubItems[8].Text = dictionary[wxuser2.UserName].Signature;
                                }

                                // Rows with an unknown sex are kept whatever filter is set.
                                if (string.IsNullOrEmpty(Context.sex))
                                {
                                    continue;
                                }

                                // With both filters on, every row stays.
                                if (Context.Parent.Host.showman & Context.Parent.Host.showwoman)
                                {
                                    continue;
                                }

                                // Only the men filter is on, so any row whose sex is not "1" is
                                // dropped.
                                if (Context.Parent.Host.showman && string.Compare(Context.sex, "1") != 0)
                                {
                                    list.Add(o);
                                    continue;
                                }

                                // Only the women filter is on, so any row whose sex is not "2" is
                                // dropped.
                                if (Context.Parent.Host.showwoman && string.Compare(Context.sex, "2") != 0)
                                {
                                    list.Add(o);
                                }
                            }
                        }

                        if (list.Count > 0)
                        {
                            foreach (ListViewItem item in list)
                            {
                                Context.Parent.Host.View.selectedItems.Remove(item);
                            }

                            // In virtual mode the list view's size must match the backing list, or
                            // it would ask for rows that no longer exist.
                            Context.Parent.Host.View.memberListView.VirtualListSize = Context.Parent.Host.View.selectedItems.Count;
                        }

                        Context.Parent.Host.View.memberListView.Invalidate();
                        Context.Parent.Host.View.RefreshList();
                    }
                }

                // The controls are re-enabled even when there was no reply or no member matched,
                // so the user can try again.
                Context.Parent.Host.View.addButton.Enabled = (Context.Parent.Host.View.friendComboBox.Enabled = (Context.Parent.Host.View.loadButton.Enabled = true));
            }
        }
    }
}
