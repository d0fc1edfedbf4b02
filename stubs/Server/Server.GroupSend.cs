// Stand-in for the chat service's record of sent messages, as a group send reaches it: the
// messages the stand-in chat server stored for one addressee (read by the group-send tries), the
// rooms an account created, the member entries of the room replies (createroom, updateroom), and
// the friend requests sent (verifyuser, Opcode 2), as the group tools' add-friend run reaches it.
using System.Collections.Generic;
using System.Linq;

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
