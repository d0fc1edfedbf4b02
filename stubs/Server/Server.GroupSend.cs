// Stand-in for the chat service's record of sent messages, as a group send reaches it: the
// messages the stand-in chat server stored for one addressee (read by the group-send tries), the
// rooms an account created, the member entries of the room replies (createroom, updateroom), and
// the friend requests sent (verifyuser, Opcode 2), as the group tools' add-friend run reaches it, and
// the saved group messages the group-message list pages through (ajax/ajaxHandler.aspx), and the bad
// fans a signed-in operator reports (HTTPPostHandle.ashx, action=putmixbadfan), kept per site.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
        /// <summary>One member of a room reply: the account itself or one of its contacts.</summary>
        private object RoomMember(StandInChatAccount account, string userName)
        {
            StandInContact c = account.Contacts.FirstOrDefault(x => x.UserName == userName);
            string nick = userName == account.UserName ? account.NickName : c == null ? "" : c.NickName;
            return new { Uin = userName == account.UserName ? account.Uin : "0", UserName = userName, NickName = nick, DisplayName = "", MemberStatus = 0 };
        }

        /// <summary>The rooms an account has created, with their members.</summary>
        public List<StandInContact> RoomsOf(string uin)
        {
            lock (chatSync)
            {
                StandInChatAccount account = chatAccounts.FirstOrDefault(a => a.Uin == uin);
                return account == null ? new List<StandInContact>() : account.Contacts.Where(c => c.UserName.StartsWith("@@")).ToList();
            }
        }

        private readonly List<StandInFriendRequest> friendRequests = new List<StandInFriendRequest>();

        private readonly List<Dictionary<string, object>> groupMsgs = new List<Dictionary<string, object>>();

        private readonly Dictionary<string, List<JObject>> badFans = new Dictionary<string, List<JObject>>();

        private void RegisterGroupSendRoutes()
        {
            Route("ajax/ajaxHandler.aspx", GroupSendAjax);
            Route("HTTPPostHandle.ashx", PostHandle);
        }

        // HTTPPostHandle.ashx?action=putmixbadfan: siteid, operatorid, session, baditem (JSON), postdata.
        private object PostHandle(StandInRequest r)
        {
            if (r.Form["action"] != "putmixbadfan")
            {
                return new { msg = "unknown action" };
            }
            if (SessionOperator(r.Form["session"]) == null)
            {
                return new { msg = "unknown session" };
            }
            JObject item;
            try
            {
                item = JObject.Parse(r.Form["baditem"] ?? string.Empty);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return new { msg = "bad item" };
            }
            lock (badFans)
            {
                string site = r.Form["siteid"] ?? string.Empty;
                if (!badFans.ContainsKey(site))
                {
                    badFans[site] = new List<JObject>();
                }
                badFans[site].Add(item);
            }
            return new { msg = "success" };
        }

        /// <summary>The bad fans reported for one site, oldest first.</summary>
        public List<JObject> BadFansOf(string siteId)
        {
            lock (badFans)
            {
                List<JObject> items;
                return badFans.TryGetValue(siteId, out items) ? new List<JObject>(items) : new List<JObject>();
            }
        }

        /// <summary>Stores a saved group message (MsgID, Owner, Receiver, MsgType, Msg, ...) for the list.</summary>
        public void AddGroupMsg(Dictionary<string, object> msg)
        {
            lock (groupMsgs)
            {
                groupMsgs.Add(msg);
            }
        }

        // ajax/ajaxHandler.aspx, a::a=GetGroupMsgs: one page (pageIndex from 1, pageSize) of the saved
        // group messages, newest first, with the total, under the header ResponseMsg "...GroupMsgsData".
        private object GroupSendAjax(StandInRequest r)
        {
            StandInAnswer answer = new StandInAnswer();
            if (r.Form["a::a"] != "GetGroupMsgs")
            {
                answer.Headers["ResponseMsg"] = "unknown action";
                return answer;
            }
            int pageIndex, pageSize;
            int.TryParse(r.Form["pageIndex"], out pageIndex);
            int.TryParse(r.Form["pageSize"], out pageSize);
            lock (groupMsgs)
            {
                List<Dictionary<string, object>> all = Enumerable.Reverse(groupMsgs).ToList();
                answer.Headers["ResponseMsg"] = "GroupMsgsData";
                answer.Body = new { TotalRecord = all.Count, MsgItems = all.Skip(System.Math.Max(0, pageIndex - 1) * pageSize).Take(pageSize).ToList() };
            }
            return answer;
        }

        /// <summary>The friend requests sent to one user, oldest first.</summary>
        public List<StandInFriendRequest> FriendRequestsTo(string userName)
        {
            lock (chatSync)
            {
                return friendRequests.Where(q => q.To == userName).ToList();
            }
        }

        /// <summary>The messages sent to one addressee, oldest first.</summary>
        public List<StandInChatMessage> SentMessagesTo(string userName)
        {
            lock (chatSync)
            {
                return sentMessages.Where(m => m.To == userName).ToList();
            }
        }
    }

    public class StandInFriendRequest
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Content { get; set; }
    }
}
