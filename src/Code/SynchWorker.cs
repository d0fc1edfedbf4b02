using System.Threading;

namespace WeChat.Code
{
    /// <summary>
    /// 后台同步: runs Synch on a background thread, once or every Interval until stopped.
    /// DoSynch is true while a pass runs.
    /// </summary>
    public abstract class SynchWorker
    {
        private readonly object locker = new object();
        private Thread thread;
        private volatile bool stopping;

        protected int Interval = 60000;

        public bool DoSynch { get; private set; }

        /// <summary>
        /// loop: repeat every Interval until Stop; otherwise one pass.
        /// </summary>
        public void Start(bool loop)
        {
            lock (locker)
            {
                if (thread != null && thread.IsAlive)
                {
                    return;
                }
                stopping = false;
                thread = new Thread(() => Run(loop));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (locker)
            {
                stopping = true;
                Monitor.PulseAll(locker);
            }
        }

        private void Run(bool loop)
        {
            do
            {
                DoSynch = true;
                try
                {
                    Synch();
                }
                finally
                {
                    DoSynch = false;
                }
                lock (locker)
                {
                    if (!stopping && loop)
                    {
                        Monitor.Wait(locker, Interval);
                    }
                }
            }
            while (loop && !stopping);
        }

        protected abstract void Synch();
    }
}
