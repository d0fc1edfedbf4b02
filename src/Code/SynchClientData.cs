namespace WeChat.Code
{
    /// <summary>
    /// 客户同步: pulls the site's customers into the local database (the CRM window's data).
    /// </summary>
    public class SynchClientData : SynchWorker
    {
        public static readonly SynchClientData Instance = new SynchClientData();

        /// <summary>
        /// The pass itself comes with the window that owns this data.
        /// </summary>
        protected override void Synch()
        {
        }
    }
}
