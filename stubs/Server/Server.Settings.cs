// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: settings, chat accounts. CommHandler.ashx with State=QueryWeiXinManage lists the chat accounts this
// server holds (chat.json) as {ID, Name}; other states are not understood here.
using System.Collections.Generic;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
        private void RegisterSettingsRoutes()
        {
            Route("CommHandler.ashx", CommHandler);
        }

        // CommHandler.ashx: SiteID, SessionID, OperatorID, State.
        private object CommHandler(StandInRequest r)
        {
            if (SessionOperator(r.Form["SessionID"]) == null)
            {
                return new { state = "error", msg = "unknown session" };
            }
            if (r.Form["State"] != "QueryWeiXinManage")
            {
                return new { state = "unknown request" };
            }
            lock (chatSync)
            {
                List<object> accounts = new List<object>();
                foreach (StandInChatAccount a in chatAccounts)
                {
                    accounts.Add(new { ID = a.Uin, Name = a.NickName });
                }
                return accounts;
            }
        }
    }
}
