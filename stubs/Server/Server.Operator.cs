// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: operator sign-in. A sign-in service: the operator accounts are the ones in operators.json in the
// data folder; the sessions are the ones opened by Login.ashx and kept in memory.
// The settings window's operator accounts (Settings/...) list, add, change and delete the
// accounts of the signed-in operator's site in memory; an added account can sign in at once.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace WeChat.StandIn
{
    /// <summary>One operator account of operators.json.</summary>
    public sealed class StandInOperator
    {
        public string SiteID { get; set; }
        public string FullSiteID { get; set; }
        public string OperatorID { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public long Permission { get; set; }
        public int DepartmentID { get; set; }
        public string Contact { get; set; }
        public string Limit { get; set; }
        public bool Locked { get; set; }
    }

    public partial class StandInServer
    {
        private List<StandInOperator> operators = new List<StandInOperator>();
        private readonly Dictionary<string, StandInOperator> sessions = new Dictionary<string, StandInOperator>(StringComparer.Ordinal);

        private void RegisterOperatorRoutes()
        {
            Route("Login.ashx", Login);
            Route("Settings/QueryPermission", QueryPermission);
            Route("Settings/QueryOperator", QueryOperator);
            Route("Settings/SaveOperator", SaveOperator);
            Route("Settings/SetPassword", SetOperatorPassword);
            Route("Settings/DeleteOperator", DeleteOperator);
            Route("Settings/UpdateOperator", UpdateOperator);
            // The client's session check and its logout post to a hidden (empty) path with hidden (empty)
            // keys, so they reach the root: nothing here understands them.
            Route("", r => new { state = "unknown request" });
        }

        private void LoadOperators()
        {
            string file = Path.Combine(DataFolder, "operators.json");
            List<StandInOperator> loaded = File.Exists(file)
                ? JsonConvert.DeserializeObject<List<StandInOperator>>(File.ReadAllText(file))
                : null;
            lock (sync)
            {
                operators = loaded ?? new List<StandInOperator>();
            }
        }

        /// <summary>The operator signed in under this session id, or null.</summary>
        public StandInOperator SessionOperator(string sessionId)
        {
            lock (sync)
            {
                StandInOperator op;
                return sessionId != null && sessions.TryGetValue(sessionId, out op) ? op : null;
            }
        }

        // Login.ashx: SiteID, OperatorID, Password, SessionID.
        private object Login(StandInRequest r)
        {
            string siteId = r.Form["SiteID"];
            string operatorId = r.Form["OperatorID"];
            string password = r.Form["Password"];
            string sessionId = r.Form["SessionID"];
            if (string.IsNullOrEmpty(sessionId))
            {
                return new { state = "error", msg = "missing SessionID" };
            }
            lock (sync)
            {
                StandInOperator op = operators.Find(o =>
                    !string.IsNullOrEmpty(o.OperatorID) &&
                    string.Equals(o.SiteID, siteId, StringComparison.Ordinal) &&
                    string.Equals(o.OperatorID, operatorId, StringComparison.Ordinal) &&
                    string.Equals(o.Password, password, StringComparison.Ordinal));
                if (op == null)
                {
                    return new { state = "error", msg = "wrong site, operator or password" };
                }
                sessions[sessionId] = op;
                return new
                {
                    state = "ok",
                    op.SiteID,
                    op.FullSiteID,
                    op.OperatorID,
                    UserName = op.Name,
                    op.Permission,
                    op.DepartmentID,
                };
            }
        }

        // Settings/QueryPermission: Code, SiteID, OperatorID, SessionID -> the codes of the permission bits the
        // signed-in operator holds ("Bit0" ... "Bit15").
        private object QueryPermission(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            List<object> codes = new List<object>();
            for (int bit = 0; me != null && bit < 16; bit++)
            {
                if ((me.Permission & (1L << bit)) != 0)
                {
                    codes.Add(new { Code = "Bit" + bit });
                }
            }
            return codes;
        }

        // Settings/QueryOperator: SessionID -> the operators of the signed-in operator's site.
        private object QueryOperator(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            if (me == null)
            {
                return new { state = "error", msg = "unknown session" };
            }
            lock (sync)
            {
                return new
                {
                    state = "ok",
                    Operators = operators.FindAll(o => o.SiteID == me.SiteID).ConvertAll(o => new
                    {
                        o.OperatorID,
                        o.Name,
                        o.Contact,
                        o.Limit,
                        o.Locked,
                        o.Permission,
                        o.DepartmentID,
                    }),
                };
            }
        }

        // Settings/SaveOperator: SessionID, Target (empty for a new account), Account, Contact, Name, Limit,
        // Locked, Permission, Password (a new account's).
        private object SaveOperator(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            if (me == null)
            {
                return new { state = "error", msg = "unknown session" };
            }
            string target = r.Form["Target"] ?? string.Empty;
            string account = r.Form["Account"] ?? string.Empty;
            long permission;
            long.TryParse(r.Form["Permission"], out permission);
            lock (sync)
            {
                StandInOperator op;
                if (target.Length == 0)
                {
                    if (account.Length == 0 || string.IsNullOrEmpty(r.Form["Password"]))
                    {
                        return new { state = "error", msg = "account and password are needed" };
                    }
                    if (operators.Exists(o => o.SiteID == me.SiteID && o.OperatorID == account))
                    {
                        return new { state = "error", msg = "account exists" };
                    }
                    op = new StandInOperator { SiteID = me.SiteID, FullSiteID = me.FullSiteID, OperatorID = account, Password = r.Form["Password"], DepartmentID = me.DepartmentID };
                    operators.Add(op);
                }
                else
                {
                    op = operators.Find(o => o.SiteID == me.SiteID && o.OperatorID == target);
                    if (op == null)
                    {
                        return new { state = "error", msg = "no such account" };
                    }
                }
                op.Name = r.Form["Name"];
                op.Contact = r.Form["Contact"];
                op.Limit = r.Form["Limit"];
                op.Locked = r.Form["Locked"] == "1";
                op.Permission = permission;
                return new { state = "ok", op.OperatorID };
            }
        }

        // Settings/SetPassword: SessionID, Target, Password.
        private object SetOperatorPassword(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            lock (sync)
            {
                StandInOperator op = me == null ? null : operators.Find(o => o.SiteID == me.SiteID && o.OperatorID == r.Form["Target"]);
                if (op == null || string.IsNullOrEmpty(r.Form["Password"]))
                {
                    return new { state = "error", msg = "no such account or no password" };
                }
                op.Password = r.Form["Password"];
                return new { state = "ok" };
            }
        }

        // Settings/DeleteOperator: SessionID, Target.
        private object DeleteOperator(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            lock (sync)
            {
                int removed = me == null ? 0 : operators.RemoveAll(o => o.SiteID == me.SiteID && o.OperatorID == r.Form["Target"] && o != me);
                return removed == 0 ? (object)new { state = "error", msg = "no such account" } : new { state = "ok" };
            }
        }

        // Settings/UpdateOperator: SessionID, Data (a JSON object with OperatorID and the fields to change
        // under the names QueryOperator lists: DepartmentID, Limit, Name, Contact).
        private object UpdateOperator(StandInRequest r)
        {
            StandInOperator me = SessionOperator(r.Form["SessionID"]);
            Newtonsoft.Json.Linq.JObject data;
            try
            {
                data = Newtonsoft.Json.Linq.JObject.Parse(r.Form["Data"] ?? string.Empty);
            }
            catch (JsonException)
            {
                return new { state = "error", msg = "bad data" };
            }
            lock (sync)
            {
                StandInOperator op = me == null ? null : operators.Find(o => o.SiteID == me.SiteID && o.OperatorID == (string)data["OperatorID"]);
                if (op == null)
                {
                    return new { state = "error", msg = "no such account" };
                }
                op.DepartmentID = (int?)data["DepartmentID"] ?? op.DepartmentID;
                op.Limit = (string)data["Limit"] ?? op.Limit;
                op.Name = (string)data["Name"] ?? op.Name;
                op.Contact = (string)data["Contact"] ?? op.Contact;
                return new { state = "ok" };
            }
        }
    }
}
