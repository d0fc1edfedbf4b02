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
        private RunState current;

        protected int Interval = 60000;

        public bool DoSynch { get; private set; }

        /// <summary>
        /// loop: repeat every Interval until Stop; otherwise one pass.
        /// </summary>
        public void Start(bool loop)
        {
            lock (locker)
            {
                // A run that is stopping still finishes its pass, but a new run starts beside it.
                if (current != null && !current.Stopping)
                {
                    return;
                }
                RunState run = new RunState();
                current = run;
                Thread thread = new Thread(() => Run(run, loop));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (locker)
            {
                if (current != null)
                {
                    current.Stopping = true;
                }
                Monitor.PulseAll(locker);
            }
        }

        private void Run(RunState run, bool loop)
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
                    if (!run.Stopping && loop)
                    {
                        Monitor.Wait(locker, Interval);
                    }
                    if (run.Stopping || !loop)
                    {
                        run.Stopping = true;
                        if (current == run)
                        {
                            current = null;
                        }
                    }
                }
            }
            while (loop && !run.Stopping);
        }

        private sealed class RunState
        {
            public volatile bool Stopping;
        }

        protected abstract void Synch();
    }
}
