using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// 数据同步: hands the chat records of the signed-in accounts on to the back-end and reports
    /// each pass through OnSuccess or OnError.
    /// </summary>
    public class SynchData : SynchWorker
    {
        private static SynchData instance;

        private readonly Queue<SyncWXMsg> queue = new Queue<SyncWXMsg>();

        public event OnSynchDataSuccessHandler OnSuccess;

        public event OnSynchDataErrorHandler OnError;

        public SynchData()
        {
            Interval = 5000;
            instance = this;
        }

        /// <summary>
        /// The one the main window created; before that, one that only queues.
        /// </summary>
        public static SynchData Instance
        {
            get { return instance ?? new SynchData(); }
        }

        /// <summary>
        /// Queues a chat record (a message or a contact) for the next pass.
        /// </summary>
        public void AddSyncWXMsg(SyncWXMsg msg)
        {
            lock (queue)
            {
                queue.Enqueue(msg);
            }
        }

        public int PendingCount
        {
            get
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }

        /// <summary>
        /// Posts the queued records in one request; on failure they stay queued for the next pass.
        /// </summary>
        protected override void Synch()
        {
            List<SyncWXMsg> list;
            lock (queue)
            {
                if (queue.Count == 0)
                {
                    return;
                }
                list = new List<SyncWXMsg>(queue);
            }
            HttpHelper helper = new HttpHelper();
            helper.AddPostKey("siteid", Config.SiteID);
            helper.AddPostKey("operatorid", PublicClass.OperatorID);
            helper.AddPostKey("session", PublicClass.SessionID);
            helper.AddPostKey("data", JsonConvert.SerializeObject(list, Formatting.None));
            string ret = helper.GetUrl(Config.ServerURL + "SyncWXMsg.ashx");
            JObject json = helper.Error ? null : JsonConvert.DeserializeObject(ret) as JObject;
            if (json == null || json.Value<string>("msg") != "success")
            {
                RaiseError(helper.Error ? helper.ErrorMsg : ret);
                return;
            }
            lock (queue)
            {
                for (int i = 0; i < list.Count && queue.Count > 0; i++)
                {
                    queue.Dequeue();
                }
            }
            RaiseSuccess(list.Count);
        }

        protected void RaiseSuccess(object data)
        {
            OnSuccess?.Invoke(this, new SynchDataSuccessEventArgs { data = data });
        }

        protected void RaiseError(string error)
        {
            OnError?.Invoke(this, new SynchDataErrorEventArgs { Error = error });
        }
    }
}
