// Stand-in for the chat service's record of sent messages, as a group send reaches it: the
// messages the stand-in chat server stored for one addressee (read by the group-send tries), the
// rooms an account created, and the member entries of the room replies (createroom, updateroom).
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

        /// <summary>The messages sent to one addressee, oldest first.</summary>
        public List<StandInChatMessage> SentMessagesTo(string userName)
        {
            lock (chatSync)
            {
                return sentMessages.Where(m => m.To == userName).ToList();
            }
        }
    }
}
