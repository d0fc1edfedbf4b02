// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: chat history. The site's chat history is the store of chat records the client hands on
// (SyncWXMsg.ashx, Server.Chat.cs); the history download reads its messages back per month as numbered
// files of FileSize records, each in the columns of the client's MsgData table.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
        private const int HistoryFileSize = 100;

        // "@" + account owner, or owner + "/" + contact nickname → the id the history records carry.
        private readonly Dictionary<string, int> historyIds = new Dictionary<string, int>(StringComparer.Ordinal);

        private void RegisterHistoryRoutes()
        {
            Route("HistoryFiles.ashx", HistoryFiles);
            Route("HistoryFile.ashx", HistoryFile);
        }

        private int HistoryId(string key)
        {
            int id;
            if (!historyIds.TryGetValue(key, out id))
            {
                historyIds[key] = id = historyIds.Count + 1;
            }
            return id;
        }

        // One handed-on message as a history record: flag 1 (received) comes from the contact (Kind 1),
        // flag 0 (sent) from the account (Kind 0, with the operator who handed it on).
        private JObject HistoryRecord(JObject synced)
        {
            string owner = (string)synced["Owner"] ?? string.Empty;
            string contact = (string)synced["UserInfo"]?["NickName"] ?? string.Empty;
            int accountId = HistoryId("@" + owner);
            int friendId = HistoryId(owner + "/" + contact);
            bool received = (int?)synced["flag"] == 1;
            return new JObject
            {
                { "MsgId", synced["MsgId"] }, { "Type", synced["Type"] }, { "AppMsgType", synced["AppMsgType"] },
                { "Content", synced["Content"] }, { "GroupUser", synced["GroupUser"] }, { "Owner", owner },
                { "CreateTime", synced["CreateTime"] }, { "Kind", received ? 1 : 0 },
                { "FromUserID", received ? friendId : accountId }, { "ToUserID", received ? accountId : friendId },
                { "UserName", contact }, { "AccountId", accountId }, { "FriendId", friendId },
                { "OperatorId", synced["OperatorID"] }, { "OperatorName", received ? string.Empty : synced["OperatorName"] },
                { "DepartmentId", synced["DepartmentID"] },
            };
        }

        private List<JObject> MonthRecords(StandInRequest r)
        {
            string month = r.Form["Month"] ?? string.Empty;
            string siteId = r.Form["SiteID"] ?? string.Empty;
            if (SessionOperator(r.Form["SessionID"]) == null)
            {
                return null;
            }
            lock (chatSync)
            {
                return syncedRecords.OfType<JObject>()
                    .Where(o => !string.IsNullOrEmpty((string)o["MsgId"]) && (string)o["SiteID"] == siteId
                        && new DateTime((long)o["CreateTime"]).ToString("yyyyMM") == month)
                    .GroupBy(o => (string)o["MsgId"]).Select(g => g.Last())
                    .OrderBy(o => (long)o["CreateTime"]).Select(HistoryRecord).ToList();
            }
        }

        // HistoryFiles.ashx: SiteID, OperatorID, SessionID, Month (yyyyMM) → the month's file count.
        private object HistoryFiles(StandInRequest r)
        {
            List<JObject> records = MonthRecords(r);
            if (records == null)
            {
                return new { state = "ok", files = 0 };
            }
            return new { state = "ok", files = (records.Count + HistoryFileSize - 1) / HistoryFileSize };
        }

        // HistoryFile.ashx: as above plus File (1-based) → that file's records.
        private object HistoryFile(StandInRequest r)
        {
            List<JObject> records = MonthRecords(r) ?? new List<JObject>();
            int file;
            int.TryParse(r.Form["File"], out file);
            return new { state = "ok", records = records.Skip((file - 1) * HistoryFileSize).Take(HistoryFileSize).ToList() };
        }
    }
}
