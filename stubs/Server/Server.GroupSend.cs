// Stand-in for the chat service's record of sent messages, as a group send reaches it: the
// messages the stand-in chat server stored for one addressee (read by the group-send tries).
using System.Collections.Generic;
using System.Linq;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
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
