using System;
using System.Threading;
using WeChat.Models;
using Newtonsoft.Json.Linq;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        /// <summary>
        /// Takes up to fifty queued usernames, fetches their details, and stores any that are new.
        /// Once the queue is empty, it starts the local sync.
        /// </summary>
        void SyncBatchContacts()
        {
            try
            {
                // This quick exit reads the count without the lock, so the count is read again
                // under the lock below.
                if (BatchGetContacts.Count == 0)
                {
                    return;
                }
                string[] topContacts = null;
                lock (BatchGetContacts)
                {
                    // Exactly fifty goes to the else branch. For example, 120 queued names are
                    // handled as 50, 50 and 20 over three calls.
                    if (BatchGetContacts.Count > 50)
                    {
                        topContacts = new string[50];
                        BatchGetContacts.CopyTo(0, topContacts, 0, 50);
                        BatchGetContacts.RemoveRange(0, 50);
                    }
                    else
                    {
                        topContacts = BatchGetContacts.ToArray();
                        BatchGetContacts.Clear();
                    }
                }
                ChatService cs = ChatService.GetChatService(uin);
                int n = 0;
                JObject jo = null;
                // Makes up to three attempts, 100 ms apart. If every attempt returns null, jo
                // stays null and nothing is stored.
                while (true)
                {
                    jo = cs.BatchGetContact(topContacts);
                    if (jo != null)
                        break;
                    n++;
                    if (n >= 3)
                        break;
                    System.Threading.Thread.Sleep(100);
                }
                int cnt = 0;
                int groupCnt = 0;
                string groupUsernames = string.Empty;
                // cnt is assigned only when a response exists, so a null response leaves it at 0
                // and the local sync is not started.
                if (jo != null && (cnt = (int)jo["ContactCount"]) > 0)
                {
                    string username = string.Empty;
                    foreach (JObject it in jo["ContactList"])
                    {
                        username = it["UserName"].ToString();
                        WXUser c = new WXUser();
                        c.Owner = uin;
                        c.Username = username;
                        c.City = it["City"].ToString();
                        c.HeadImgUrl = string.Empty;
                        c.Nickname = it["NickName"].ToString();
                        // Entries with neither a nickname nor a username are dropped.
                        if (string.IsNullOrEmpty(c.Nickname) && string.IsNullOrEmpty(c.Username))
                            continue;
                        c.Province = it["Province"].ToString();
                        c.PYQuanPin = it["QuanPin"].ToString();
                        c.RemarkName = it["RemarkName"].ToString();
                        c.RemarkPYQuanPin = it["RemarkPYQuanPin"].ToString();
                        c.Sex = it["Sex"].ToString();
                        c.Signature = it["Signature"].ToString();
                        c.Alias = it["Alias"].ToString();
                        c.ContactFlag = (int)it["ContactFlag"];
                        c.Statues = (int)it["Statues"];
                        c.VerifyFlag = (int)it["VerifyFlag"];
                        c.UpdateTime = DateTime.Now;
                        // Seq is set only when the response carries HeadImgUrl.
                        if (it["HeadImgUrl"] != null) c.Seq = GetHeadImgUrlSeq(it["HeadImgUrl"].ToString());
                        // 收录群组信息
                        if ((int)it["MemberCount"] > 0)
                        {
                            // These counters are declared outside the contact loop, so they must
                            // be reset for each group.
                            groupCnt = 0;
                            groupUsernames = string.Empty;
                            c.IsOwner = (int)it["IsOwner"];
                            foreach (JObject mb in it["MemberList"])
                            {
                                WXUser cc = new WXUser();
                                cc.Username = mb["UserName"].ToString();
                                cc.Nickname = mb["NickName"].ToString();
                                cc.DisplayName = mb["DisplayName"].ToString();
                                cc.AttrStatus = (int)mb["AttrStatus"];
                                if (!c.GroupMembers.ContainsKey(cc.Username))
                                {
                                    c.GroupMembers.Add(cc.Username, cc);
                                }
                                // Collects the first three non-empty member nicknames. For
                                // example, "A,B,C," becomes "A,B,C" after the trim.
                                if (!string.IsNullOrEmpty(cc.Nickname) && groupCnt < 3)
                                {
                                    groupUsernames += cc.Nickname + ",";
                                    groupCnt++;
                                }
                            }
                            // The member-based name is used only when the group has no nickname of
                            // its own.
                            if (string.IsNullOrEmpty(c.Nickname))
                            {
                                c.Nickname = groupUsernames.TrimEnd(new char[] { ',' });
                            }
                        }
                        // 存储到联系人上下文中
                        object cContact = GetContactInAll(username);
                        if (cContact == null)
                        {
                            AddToAll(c);
                        }
                        else if (c.Username.StartsWith("@@"))
                        {
                            foreach (JObject mb in it["MemberList"])
                            {
                                WXUser cc = new WXUser();
                                cc.Username = mb["UserName"].ToString();
                                cc.Nickname = mb["NickName"].ToString();
                                cc.DisplayName = mb["DisplayName"].ToString();
                                cc.AttrStatus = (int)mb["AttrStatus"];
                                if (!((WXUser)cContact).GroupMembers.ContainsKey(cc.Username))
                                {
                                    ((WXUser)cContact).GroupMembers.Add(cc.Username, cc);
                                }
                            }
                        }
                    }
                }
                // The sync waits until a batch leaves the queue empty. Earlier batches of a long
                // queue do not trigger it.
                if (cnt > 0 && BatchGetContacts.Count == 0)
                {
                    StartSyncLocal();
                    if (syncLocalDataHandler != null) syncLocalDataHandler(uin);
                }

                // Every call that gets past the early return ends with this 400 ms pause.
                System.Threading.Thread.Sleep(400);
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                ModMain.Log("BatchGetContacts_" + ex.ToString());
            }
        }

        /// <summary>
        /// Pages forward from seq, making at most ten requests. Returns how many contacts were
        /// stored, or 0 after an exception.
        /// </summary>
        int ProcessSyncMessages()
        {
            int total = 0;
            try
            {
                ChatService cs = ChatService.GetChatService(uin);
                int i = 0;
                // A sync key of 0 ends the paging. A null response leaves seq unchanged but still
                // uses up one of the ten requests.
                while (seq != 0 && i < 10)
                {
                    JObject jo = cs.SyncLocal(seq);
                    if (jo != null)
                    {
                        foreach (JObject it in jo["MemberList"])
                        {
                            total++;
                            WXUser c = new WXUser();
                            c.Owner = uin;
                            c.Username = it["UserName"].ToString();
                            c.City = it["City"].ToString();
                            c.HeadImgUrl = string.Empty;
                            c.Nickname = it["NickName"].ToString();
                            c.Province = it["Province"].ToString();
                            c.PYQuanPin = it["QuanPin"].ToString();
                            c.RemarkName = it["RemarkName"].ToString();
                            c.RemarkPYQuanPin = it["RemarkPYQuanPin"].ToString();
                            c.Sex = it["Sex"].ToString();
                            c.Signature = it["Signature"].ToString();
                            c.Alias = it["Alias"].ToString();
                            c.ContactFlag = (int)it["ContactFlag"];
                            c.Statues = (int)it["Statues"];
                            c.VerifyFlag = (int)it["VerifyFlag"];
                            c.UpdateTime = DateTime.Now;
                            if (it["HeadImgUrl"] != null) c.Seq = GetHeadImgUrlSeq(it["HeadImgUrl"].ToString());
                            // Unlike the batch path, this adds every entry, with no existence
                            // check and no skip for empty names.
                            AddToAll(c);
                        }
                        seq = (int)jo["CurrentSynckey"];
                    }
                    i++;
                }
                return total;
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                ModMain.Log("ProcessSyncMessages_" + ex.ToString());
            }
            // This is reached only after an exception, so any partial total is dropped.
            return 0;
        }
    }
}
