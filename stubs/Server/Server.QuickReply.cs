// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: chat tabs. FastWord.ashx keeps the quick-reply folders and phrases: a posted "json" form value
// is one change ({table, op: add|edit|delete, columns...}) or a new order ({ReplyType:[{id,seq}], Reply:[...]});
// every call answers the kept {category, phrase} lists. The keys that say which load, site, operator and
// session are hidden strings in the client and arrive empty, so the lists are kept once for all callers,
// and the status header the client reads is a hidden name this server does not answer.
// createSession.html answers a signed-in session with the SITEID header naming the contact page it serves
// (linkman.html); Logistics/Excel.ashx keeps the imported sales orders and answers a summary in the
// WWW-Authenticate header.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
        private readonly object replySync = new object();
        private readonly List<JObject> replyFolders = new List<JObject>();
        private readonly List<JObject> replyPhrases = new List<JObject>();
        private readonly List<string> linkmanPages = new List<string>();
        private readonly List<JObject> salesOrders = new List<JObject>();

        private void RegisterQuickReplyRoutes()
        {
            Route("FastWord.ashx", FastWord);
            Route("createSession.html", CreateSession);
            Route("linkman.html", LinkmanPage);
            Route("Logistics/Excel.ashx", LogisticsExcel);
        }

        /// <summary>The kept folders and phrases, as the client saves them.</summary>
        public JObject QuickReplies()
        {
            lock (replySync)
            {
                return new JObject(new JProperty("category", new JArray(replyFolders)), new JProperty("phrase", new JArray(replyPhrases)));
            }
        }

        /// <summary>The kept sales orders (the Master rows of the imports).</summary>
        public List<JObject> SalesOrders()
        {
            lock (replySync)
            {
                return new List<JObject>(salesOrders);
            }
        }

        private object FastWord(StandInRequest r)
        {
            string json = r.Form["json"];
            if (!string.IsNullOrEmpty(json))
            {
                JObject change = JObject.Parse(json);
                lock (replySync)
                {
                    if (change["op"] != null)
                    {
                        List<JObject> list = (string)change["table"] == "ReplyType" ? replyFolders : replyPhrases;
                        string op = (string)change["op"];
                        int id = (int)change["id"];
                        list.RemoveAll(x => (int)x["id"] == id);
                        if (op == "delete" && list == replyFolders)
                        {
                            replyPhrases.RemoveAll(x => (string)x["TypeId"] == id.ToString());
                        }
                        if (op != "delete")
                        {
                            change.Remove("table");
                            change.Remove("op");
                            list.Add(change);
                        }
                    }
                    else
                    {
                        SetOrder(replyFolders, change["ReplyType"] as JArray);
                        SetOrder(replyPhrases, change["Reply"] as JArray);
                    }
                }
            }
            return QuickReplies();
        }

        private static void SetOrder(List<JObject> list, JArray order)
        {
            if (order == null)
            {
                return;
            }
            foreach (JObject item in order)
            {
                JObject row = list.Find(x => (int)x["id"] == (int)item["id"]);
                if (row != null)
                {
                    row["seq"] = item["seq"];
                }
            }
        }

        // createSession.html: moudle, siteid, operatorid, sessionid.
        private object CreateSession(StandInRequest r)
        {
            if (SessionOperator(r.Form["sessionid"]) == null)
            {
                return new { state = "error", msg = "unknown session" };
            }
            string page = BaseUrl + "linkman.html?moudle=" + HttpUtility.UrlEncode(r.Form["moudle"]) + "&siteid=" + HttpUtility.UrlEncode(r.Form["siteid"]) + "&operatorid=" + HttpUtility.UrlEncode(r.Form["operatorid"]);
            lock (replySync)
            {
                linkmanPages.Add(page);
            }
            StandInReply reply = new StandInReply { Json = new { state = "ok" } };
            reply.Headers["SITEID"] = page;
            return reply;
        }

        private object LinkmanPage(StandInRequest r)
        {
            string html = "<html><body><p>" + HttpUtility.HtmlEncode(r.Form["moudle"]) + " " + HttpUtility.HtmlEncode(r.Form["siteid"]) + " " + HttpUtility.HtmlEncode(r.Form["operatorid"]) + "</p></body></html>";
            return new StandInReply { Bytes = Encoding.UTF8.GetBytes(html), ContentType = "text/html; charset=utf-8" };
        }

        // Logistics/Excel.ashx: action=CreateFromExcel, mode, siteid, operatorid, sessionid, json {Master, Detail}.
        private object LogisticsExcel(StandInRequest r)
        {
            StandInReply reply = new StandInReply { Json = new { state = "ok" } };
            if (SessionOperator(r.Form["sessionid"]) == null || r.Form["action"] != "CreateFromExcel")
            {
                reply.Headers["WWW-Authenticate"] = "unknown session or action";
                return reply;
            }
            JObject json = JObject.Parse(r.Form["json"]);
            JArray master = (JArray)json["Master"];
            JArray detail = (JArray)json["Detail"];
            lock (replySync)
            {
                // mode 0 (ignore) skips orders already kept under the same Numb; 1 (import all) keeps every one.
                foreach (JObject m in master)
                {
                    if (r.Form["mode"] == "0" && salesOrders.Exists(x => JToken.DeepEquals(x["Numb"], m["Numb"])))
                    {
                        continue;
                    }
                    salesOrders.Add(m);
                }
            }
            reply.Headers["WWW-Authenticate"] = master.Count + "/" + detail.Count;
            return reply;
        }
    }
}
