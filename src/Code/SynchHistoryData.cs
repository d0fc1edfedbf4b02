using System;

namespace WeChat.Code
{
    /// <summary>
    /// 聊天记录同步: downloads the site's chat history for a date range into the local database;
    /// CallForm is the window that shows the progress.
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

        public static void Start(DateTime begin, DateTime end, string callForm)
        {
            Instance.BeginTime = begin;
            Instance.EndTime = end;
            Instance.CallForm = callForm;
            Instance.Start(false);
        }

        /// <summary>
        /// The download itself comes with the history window.
        /// </summary>
        protected override void Synch()
        {
        }
    }
}
