/*
 * Two routines pull contact data from the service for account uin and store it through AddToAll.
 * ImportSyncedContacts walks the contact list by the shared seq cursor, making at most ten
 * requests and storing every member returned. SyncContacts takes up to fifty queued user names
 * from BatchGetContacts under a lock and fetches their details with up to three attempts. It then
 * builds group member tables and fallback group names, and adds contacts that are not already
 * held. When a batch yields results and the queue is empty afterward, it starts the local sync and
 * raises WXSyncLocalData; both routines swallow thread aborts and log other errors.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        // 按序列分页拉取通讯录联系人
        private int ImportSyncedContacts()
        {
            // count tallies every member stored across all pages, and is returned only when the
            // loop ends without an exception.
            int count = 0;
            try
            {
                ChatService chatService = ChatService.GetChatService(uin);
                int page = 0;
                // seq is a shared field where zero means nothing more to fetch; each response
                // replaces it, so a later call resumes where this one stopped. The page cap bounds
                // the loop to ten requests even if the service keeps returning a nonzero Seq.
                while (seq != 0 && page < 10)
                {
                    JObject jResponse = chatService.SyncCheck(seq);
                    // A null response leaves seq unchanged, so the next pass repeats the same
                    // request while page still advances toward the cap.
                    if (jResponse != null)
                    {
                        foreach (JObject jItem in jResponse["MemberList"])
                        {
                            count++;
                            WXUser wxUser = new WXUser();
                            wxUser.Owner = uin;
                            wxUser.UserName = jItem["UserName"].ToString();
                            wxUser.City = jItem["City"].ToString();
                            wxUser.HeadImgUrl = string.Empty;
                            wxUser.NickName = jItem["NickName"].ToString();
                            wxUser.Province = jItem["Province"].ToString();
                            wxUser.PYQuanPin = jItem["PYQuanPin"].ToString();
                            wxUser.RemarkName = jItem["RemarkName"].ToString();
                            wxUser.RemarkPYQuanPin = jItem["RemarkPYQuanPin"].ToString();
                            wxUser.Sex = jItem["Sex"].ToString();
                            wxUser.Signature = jItem["Signature"].ToString();
                            wxUser.Alias = jItem["Alias"].ToString();
                            wxUser.ContactFlag = Convert.ToInt32(jItem["ContactFlag"]);
                            wxUser.Status = Convert.ToInt32(jItem["Statues"]);
                            wxUser.VerifyFlag = Convert.ToInt32(jItem["VerifyFlag"]);
                            wxUser.UpdateTime = DateTime.Now;
                            // HeadImgUrl is optional, and when it is absent Seq keeps its default;
                            // the HeadImgUrl field itself is always stored empty.
                            if (jItem["HeadImgUrl"] != null)
                                wxUser.Seq = FetchHeadImgSeq(jItem["HeadImgUrl"].ToString());
                            AddToAll(wxUser);
                        }
                        seq = Convert.ToInt32(jResponse["Seq"]);
                    }
                    page++;
                }
            }
            catch (ThreadAbortException)
            {
                // A thread abort returns 0 just like any other failure, even if some contacts were
                // already added on earlier pages.
                return 0;
            }
            catch (Exception e)
            {
                MainService.LogError("获取最近聊天人的详细信息 " + e.ToString());
                return 0;
            }
            return count;
        }

        // 批量拉取联系人信息
        private void SyncContacts()
        {
            try
            {
                // An empty queue returns at once, so no request is sent and no pause is taken.
                if (BatchGetContacts.Count == 0)
                {
                    return;
                }

                string[] list = null;
                // The copy and the removal happen together under a lock on the list itself. For
                // example, with 120 names queued this call takes the first 50 and leaves 70 for
                // later calls; with 30 queued it takes all of them and clears the list.
                lock (BatchGetContacts)
                {
                    if (BatchGetContacts.Count > 50)
                    {
                        list = new string[50];
                        BatchGetContacts.CopyTo(0, list, 0, 50);
                        BatchGetContacts.RemoveRange(0, 50);
                    }
                    else
                    {
                        list = BatchGetContacts.ToArray();
                        BatchGetContacts.Clear();
                    }
                }
                ChatService chatService = ChatService.GetChatService(uin);
                int j = 0;
                JObject jResponse;
                // Up to three calls are made, with 100 ms pauses between them, and j counts the
                // failures. After the third null, jResponse stays null and nothing from this batch
                // is stored.
                while (true) //通讯失败重复3次
                {
                    jResponse = chatService.BatchGetContact(list);
                    if (jResponse != null)
                        break;
                    j++;
                    if (j >= 3)
                        break;
                    Thread.Sleep(100);
                }
                int count = 0;
                int memberCount = 0;
                string keywords = string.Empty;
                // count is assigned inside the condition and stays 0 when the response is null or
                // reports no contacts, which later prevents the local refresh.
                if (jResponse != null && (count = Convert.ToInt32(jResponse["Count"])) > 0)
                {
                    string UserName = string.Empty;
                    foreach (JObject jItem in jResponse["ContactList"])
                    {
                        UserName = jItem["UserName"].ToString();
                        WXUser wxUser = new WXUser();
                        wxUser.Owner = uin;
                        wxUser.UserName = UserName;
                        wxUser.City = jItem["City"].ToString();
                        wxUser.HeadImgUrl = string.Empty;
                        wxUser.NickName = jItem["NickName"].ToString();

                        // Entries with both City and NickName empty are skipped entirely.
                        if (string.IsNullOrEmpty(wxUser.City) && string.IsNullOrEmpty(wxUser.NickName))
                            continue;

                        wxUser.Province = jItem["Province"].ToString();
                        wxUser.PYQuanPin = jItem["PYQuanPin"].ToString();
                        wxUser.RemarkName = jItem["RemarkName"].ToString();
                        wxUser.RemarkPYQuanPin = jItem["RemarkPYQuanPin"].ToString();
                        wxUser.Sex = jItem["Sex"].ToString();
                        wxUser.Signature = jItem["Signature"].ToString();
                        wxUser.Alias = jItem["Alias"].ToString();
                        wxUser.ContactFlag = Convert.ToInt32(jItem["ContactFlag"]);
                        wxUser.Status = Convert.ToInt32(jItem["Statues"]);
                        wxUser.VerifyFlag = Convert.ToInt32(jItem["VerifyFlag"]);
                        wxUser.UpdateTime = DateTime.Now;
                        if (jItem["HeadImgUrl"] != null)
                            wxUser.Seq = FetchHeadImgSeq(jItem["HeadImgUrl"].ToString());
                        // A positive MemberCount marks a group, and memberCount and keywords are
                        // reset for each contact so every group collects only its own names.
                        if (Convert.ToInt32(jItem["MemberCount"]) > 0)
                        {
                            memberCount = 0;
                            keywords = string.Empty;
                            wxUser.IsOwner = Convert.ToInt32(jItem["IsOwner"]);
                            foreach (JObject jMemberItem in jItem["MemberList"])
                            {
                                WXUser wxMemberUser = new WXUser();
                                wxMemberUser.UserName = jMemberItem["UserName"].ToString();
                                wxMemberUser.NickName = jMemberItem["NickName"].ToString();
                                wxMemberUser.DisplayName = jMemberItem["DisplayName"].ToString();
                                wxMemberUser.AttrStatus = Convert.ToInt32(jMemberItem["AttrStatus"]);
                                // When a member user name appears twice, the first entry is kept.
                                if (!wxUser.GroupMembers.ContainsKey(wxMemberUser.UserName))
                                    wxUser.GroupMembers.Add(wxMemberUser.UserName, wxMemberUser);
                                // Only the first three non-empty nicknames go into keywords, each
                                // followed by a space; for example, members A, B, C and D give "A
                                // B C ".
                                if (!string.IsNullOrEmpty(wxMemberUser.NickName) && memberCount < 3)
                                {
                                    keywords += wxMemberUser.NickName + " ";
                                    memberCount++;
                                }
                            }
                            if (string.IsNullOrEmpty(wxUser.NickName))// 如果群的名称是空，使用群成员前面的人名给群命名
                                wxUser.NickName = keywords.TrimEnd(new char[] { ',' });
                        }
                        // The lookup by UserName decides whether the contact is added as new or
                        // handled by the branch below.
                        WXUser wxIn = (WXUser)GetContactInAll(UserName);
                        if (wxIn == null)
                        {
                            AddToAll(wxUser);
                        }
                        else
                        {
                            if (MainService.IsChatRoom(wxUser.UserName))
                            {
                                foreach (JObject jMemberItem in jItem["MemberList"])
                                {
                                    WXUser wxMemberUser = new WXUser();
                                    wxMemberUser.UserName = jMemberItem["UserName"].ToString();
                                    wxMemberUser.NickName = jMemberItem["NickName"].ToString();
                                    wxMemberUser.DisplayName = jMemberItem["DisplayName"].ToString();
                                    wxMemberUser.AttrStatus = Convert.ToInt32(jMemberItem["AttrStatus"]);
                                    if (!wxIn.GroupMembers.ContainsKey(wxMemberUser.UserName))
                                        wxIn.GroupMembers.Add(wxMemberUser.UserName, wxMemberUser);
                                }
                            }
                        }
                    }
                }
                // The refresh fires only when this batch returned contacts and the queue is empty
                // afterward. A long queue therefore triggers a refresh after its last batch, not
                // after every batch; for example, 120 queued names drain over three calls and only
                // the third can fire it.
                if (count > 0 && BatchGetContacts.Count == 0)
                {
                    StartSyncLocal();
                    // Listeners receive the account uin, and the null check covers the case where
                    // none are subscribed.
                    if (WXSyncLocalData != null)
                        WXSyncLocalData(uin);
                }
                // Every batch that was taken ends with a 400 ms pause, whether or not the request
                // succeeded; an exception skips the pause.
                Thread.Sleep(400);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // The names in this batch were removed from the queue before the request, so an
                // error here logs them away without queuing them again.
                MainService.LogError("批量拉取联系人信息 " + e.ToString());
            }
        }
    }
}
