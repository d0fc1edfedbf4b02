// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: chat history. The site's chat records are the ones posted to HistoryUpload.ashx (kept in memory);
// the history download reads them back per month as numbered files of FileSize records.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WeChat.StandIn
{
    public partial class StandInServer
    {
        private const int HistoryFileSize = 100;

        // site id → records; a record is a JSON object with MsgId, CreateTime (ticks) and the message columns.
        private readonly Dictionary<string, List<JObject>> history = new Dictionary<string, List<JObject>>(StringComparer.Ordinal);

        private void RegisterHistoryRoutes()
        {
            Route("HistoryUpload.ashx", HistoryUpload);
            Route("HistoryFiles.ashx", HistoryFiles);
            Route("HistoryFile.ashx", HistoryFile);
        }

        // HistoryUpload.ashx: SiteID, Records (a JSON array); a record with a MsgId already kept replaces it.
        private object HistoryUpload(StandInRequest r)
        {
            string siteId = r.Form["SiteID"] ?? string.Empty;
            JArray records = JArray.Parse(r.Form["Records"] ?? "[]");
            lock (sync)
            {
                List<JObject> list;
                if (!history.TryGetValue(siteId, out list))
                {
                    history[siteId] = list = new List<JObject>();
                }
                foreach (JObject record in records)
                {
                    list.RemoveAll(o => (string)o["MsgId"] == (string)record["MsgId"]);
                    list.Add(record);
                }
                return new { state = "ok", count = records.Count };
            }
        }

        private List<JObject> MonthRecords(StandInRequest r)
        {
            string month = r.Form["Month"] ?? string.Empty;
            lock (sync)
            {
                List<JObject> list;
                if (SessionOperator(r.Form["SessionID"]) == null || !history.TryGetValue(r.Form["SiteID"] ?? string.Empty, out list))
                {
                    return null;
                }
                return list.Where(o => new DateTime((long)o["CreateTime"]).ToString("yyyyMM") == month)
                    .OrderBy(o => (long)o["CreateTime"]).ToList();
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
