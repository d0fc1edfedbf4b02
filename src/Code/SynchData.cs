namespace WeChat.Code
{
    /// <summary>
    /// 数据同步: hands the chat records of the signed-in accounts on to the back-end and reports
    /// each pass through OnSuccess or OnError.
    /// </summary>
    public class SynchData : SynchWorker
    {
        public event OnSynchDataSuccessHandler OnSuccess;

        public event OnSynchDataErrorHandler OnError;

        public SynchData()
        {
            Interval = 5000;
        }

        /// <summary>
        /// The records come from the chat accounts' sync loops, which the chat service brings;
        /// until then a pass has nothing to hand on.
        /// </summary>
        protected override void Synch()
        {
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
