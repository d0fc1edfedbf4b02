// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: settings, chat accounts. CommHandler.ashx with State=QueryWeiXinManage lists the chat accounts this
// server holds (chat.json) as {ID, Name}; SaveWeiXinManage renames one (Data {ID, Name}) and
// DeleteWeiXinManage drops one from that list (Data {ID}); other states are not understood here.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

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
            string state = r.Form["State"];
            if (state == "SaveWeiXinManage" || state == "DeleteWeiXinManage")
            {
                return ManageWeiXin(state, r.Form["Data"]);
            }
            if (state != "QueryWeiXinManage")
            {
                return new { state = "unknown request" };
            }
            lock (chatSync)
            {
                List<object> accounts = new List<object>();
                foreach (StandInChatAccount a in chatAccounts.Where(a => !deletedWeiXin.Contains(a.Uin)))
                {
                    accounts.Add(new { ID = a.Uin, Name = a.NickName });
                }
                return accounts;
            }
        }

        private readonly HashSet<string> deletedWeiXin = new HashSet<string>();

        private object ManageWeiXin(string state, string data)
        {
            JObject item;
            try
            {
                item = JObject.Parse(data ?? string.Empty);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return new { state = "error", msg = "bad data" };
            }
            lock (chatSync)
            {
                StandInChatAccount account = chatAccounts.FirstOrDefault(a => a.Uin == (string)item["ID"] && !deletedWeiXin.Contains(a.Uin));
                if (account == null)
                {
                    return new { state = "error", msg = "no such account" };
                }
                if (state == "DeleteWeiXinManage")
                {
                    deletedWeiXin.Add(account.Uin);
                }
                else
                {
                    account.NickName = (string)item["Name"] ?? account.NickName;
                }
                return new { state = "ok" };
            }
        }
    }
}
