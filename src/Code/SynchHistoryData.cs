using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 聊天记录同步: downloads the site's chat history for a date range into the local database;
    /// CallForm is the window that shows the progress. The server keeps each month's history as
    /// numbered files: DataMonthStr is the month being read, ServerMaxFileNumber its file count and
    /// CurrentFileNumber the file being read.
    /// </summary>
    public class SynchHistoryData : SynchWorker
    {
        public static readonly SynchHistoryData Instance = new SynchHistoryData();

        public bool CanAutoDownload;

        public DateTime BeginTime;

        public DateTime EndTime;

        public string CallForm = string.Empty;

        public string DataMonthStr = string.Empty;

        public int ServerMaxFileNumber;

        public int CurrentFileNumber;

        private volatile bool cancel;

        public static void Start(DateTime begin, DateTime end, string callForm)
        {
            Instance.BeginTime = begin;
            Instance.EndTime = end;
            Instance.CallForm = callForm;
            Instance.cancel = false;
            Instance.Start(false);
        }

        /// <summary>
        /// Stops the download after the file being read.
        /// </summary>
        public void CancelDownload(string callForm)
        {
            cancel = true;
            Stop();
        }

        protected override void Synch()
        {
            CanAutoDownload = false;
            List<DateTime> months = new List<DateTime>();
            for (DateTime month = new DateTime(BeginTime.Year, BeginTime.Month, 1); month <= EndTime; month = month.AddMonths(1))
            {
                months.Add(month);
            }
            try
            {
                DownloadMonths(months);
            }
            catch (Exception ex)
            {
                LogHelper.Log("聊天记录下载失败：" + ex.ToString());
            }
            CanAutoDownload = true;
            ShowProgress(100);
        }

        private void DownloadMonths(List<DateTime> months)
        {
            for (int m = 0; m < months.Count && !cancel; m++)
            {
                DataMonthStr = months[m].ToString("yyyyMM");
                CurrentFileNumber = 0;
                JObject answer = Post("HistoryFiles.ashx", 0);
                ServerMaxFileNumber = answer == null ? 0 : (int)answer["files"];
                for (int n = 1; n <= ServerMaxFileNumber && !cancel; n++)
                {
                    CurrentFileNumber = n;
                    answer = Post("HistoryFile.ashx", n);
                    if (answer == null)
                    {
                        continue;
                    }
                    List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
                    foreach (JObject record in answer["records"])
                    {
                        long ticks = (long)record["CreateTime"];
                        if (ticks >= BeginTime.Ticks && ticks <= EndTime.Ticks)
                        {
                            records.Add(record.ToObject<Dictionary<string, object>>());
                        }
                    }
                    LocalDataManage.SaveHistoryMsg(records);
                    ShowProgress((m * 100 + n * 100 / ServerMaxFileNumber) / months.Count);
                }
            }
        }

        private JObject Post(string page, int fileNumber)
        {
            HttpHelper http = new HttpHelper();
            http.PostMode = 1;
            http.HandleCookies = false;
            http.AddPostKey("SiteID", Config.SiteID);
            http.AddPostKey("OperatorID", PublicClass.OperatorID);
            http.AddPostKey("SessionID", PublicClass.SessionID);
            http.AddPostKey("Month", DataMonthStr);
            http.AddPostKey("File", fileNumber.ToString());
            string text = http.GetUrl(Config.ServerURL + page);
            if (http.Error || string.IsNullOrEmpty(text))
            {
                return null;
            }
            JObject answer = JObject.Parse(text);
            return (string)answer["state"] == "ok" ? answer : null;
        }

        /// <summary>
        /// Hands the progress to the open window whose Name is CallForm, on its own thread.
        /// </summary>
        private void ShowProgress(int percent)
        {
            string text = string.Format(AppStateStore.SettingsProvider.VnU9RdlRB0(), DataMonthStr, (ServerMaxFileNumber + 2).ToString(), CurrentFileNumber.ToString(), percent);
            FormCollection openForms = Application.OpenForms;
            for (int i = 0; i < openForms.Count; i++)
            {
                Form form = openForms[i];
                if (form.Name != CallForm || form.IsDisposed)
                {
                    continue;
                }
                if (form is frmHistoryManager)
                {
                    form.BeginInvoke(new Action(() => ((frmHistoryManager)form).UpdateProgress(percent, text)));
                    return;
                }
                if (form is frmMsgManager)
                {
                    form.BeginInvoke(new Action(() => ((frmMsgManager)form).UpdateProgress(percent, text)));
                    return;
                }
                if (form is frmReport)
                {
                    form.BeginInvoke(new Action(() => ((frmReport)form).UpdateProgress(percent, text)));
                    return;
                }
            }
        }
    }
}
