// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: operator sign-in. A sign-in service: the operator accounts are the ones in operators.json in the
// data folder; the sessions are the ones opened by Login.ashx and kept in memory until Logout.ashx.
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
    }

    public partial class StandInServer
    {
        private List<StandInOperator> operators = new List<StandInOperator>();
        private readonly Dictionary<string, StandInOperator> sessions = new Dictionary<string, StandInOperator>(StringComparer.Ordinal);

        private void RegisterOperatorRoutes()
        {
            Route("Login.ashx", Login);
            Route("Logout.ashx", Logout);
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

        // Logout.ashx: SessionID.
        private object Logout(StandInRequest r)
        {
            string sessionId = r.Form["SessionID"];
            lock (sync)
            {
                if (string.IsNullOrEmpty(sessionId) || !sessions.Remove(sessionId))
                {
                    return new { state = "error", msg = "unknown session" };
                }
                return new { state = "ok" };
            }
        }
    }
}
