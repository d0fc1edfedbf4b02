using System;

namespace HistorySync
{
    class ProgressMonitor
    {

        static object instance;
        object timer;
        public double Progress;

        /// <summary>
        /// The lazy creation has no lock. After SetInstance stores a non-ProgressMonitor, the cast
        /// throws InvalidCastException.
        /// </summary>
        public static ProgressMonitor GetInstance()
        {
            if (instance == null)
            {
                instance = new ProgressMonitor();
            }
            return ((ProgressMonitor)instance);
        }

        public static void SetInstance(object b)
        {
            instance = b;
        }

        public ProgressMonitor()
        {
            RunStartupTasks();
            Progress = 0d;
            // A Windows Forms timer raises Tick on the thread pumping messages, so form updates
            // run on the UI thread.
            timer = new System.Windows.Forms.Timer();
            SetTimerInterval(timer, 200);
            AttachTick(timer, new System.EventHandler(OnTimerTick));
        }

        public void Start()
        {
            // Progress is reset after enabling, which leaves no Tick between the two lines on the
            // UI thread.
            SetTimerEnabled(timer, true);
            Progress = 0d;
        }

        public void Finish()
        {
            SetTimerEnabled(timer, false);
            Progress = 100d;
        }

        public void OnTimerTick(object b, System.EventArgs c)
        {
            AdvanceProgress();
        }

        private void AdvanceProgress()
        {
            // Steps shrink as progress grows: from 0, two steps of 16.2 reach 32.4, then 42.6 …
            // 73.2, then 81.8 and 90.4, then 0.2 and 0.04 creep toward 100. Once 100 is passed, no
            // branch adds anything.
            if (Progress < 30d)
                Progress += 16.2;
            else if (Progress < 65d)
                Progress += 10.2;
            else if (Progress < 85d)
                Progress += 8.6;
            else if (Progress < 95d)
                Progress += 0.2;
            else if (Progress < 100d)
                Progress += 0.04;

            // At or above 100, including after Finish sets it, ticks return without touching any
            // form, so the forms never receive 100 from here.
            if (!(Progress < 100d))
                return;

            // Only the first open form whose Name matches the sync's CallForm is updated. Sync
            // data is re-read on every iteration.
            for (int i = 0; i < GetFormCount(GetOpenForms()); i++)
            {
                WeChat.Code.SynchHistoryData data = (WeChat.Code.SynchHistoryData)GetSyncData();

                if (StringEquals(data.CallForm, GetResourceString(56918))
                    && StringEquals(GetControlName(GetFormAt(GetOpenForms(), i)), GetResourceString(56918)))
                {
                    WeChat.Forms.frmMsgManager msgManager = GetFormAt(GetOpenForms(), i) as WeChat.Forms.frmMsgManager;
                    // Convert.ToInt32 rounds to nearest, so 99.6 is shown as 100 while the timer
                    // still runs.
                    int percent = ToPercent(Progress);
                    object template = GetProgressTemplate();
                    UpdateMsgManagerProgress(msgManager, percent, FormatMessage(template, BuildMessageArgs()));
                    return;
                }

                if (StringEquals(data.CallForm, GetResourceString(56948))
                    && StringEquals(GetControlName(GetFormAt(GetOpenForms(), i)), GetResourceString(56948)))
                {
                    WeChat.Forms.frmHistoryManager historyManager = GetFormAt(GetOpenForms(), i) as WeChat.Forms.frmHistoryManager;
                    int percent = ToPercent(Progress);
                    object template = GetProgressTemplate();
                    UpdateHistoryProgress(historyManager, percent, FormatMessage(template, BuildMessageArgs()));
                    return;
                }

                if (StringEquals(data.CallForm, GetResourceString(56986))
                    && StringEquals(GetControlName(GetFormAt(GetOpenForms(), i)), GetResourceString(56986)))
                {
                    WeChat.Forms.frmReport report = GetFormAt(GetOpenForms(), i) as WeChat.Forms.frmReport;
                    int percent = ToPercent(Progress);
                    object template = GetProgressTemplate();
                    UpdateReportProgress(report, percent, FormatMessage(template, BuildMessageArgs()));
                    return;
                }
            }
        }

        private object[] BuildMessageArgs()
        {
            // The template's placeholders 0 to 3 take month, file count, current file and percent,
            // in that order.
            object[] args = new object[4];
            args[0] = ((WeChat.Code.SynchHistoryData)GetSyncData()).DataMonthStr;
            // The displayed file count is always two above ServerMaxFileNumber, so 8 shows as 10.
            int fileCount = ((WeChat.Code.SynchHistoryData)GetSyncData()).ServerMaxFileNumber + 2;
            args[1] = fileCount.ToString();
            args[2] = ((WeChat.Code.SynchHistoryData)GetSyncData()).CurrentFileNumber.ToString();
            args[3] = ToPercent(Progress);
            return args;
        }

        internal static void RunStartupTasks()
        {
            Startup.StartupTasks.QdjL8wtz8DGoP();
        }

        internal static void SetTimerInterval(object b, int c) => ((System.Windows.Forms.Timer)b).Interval = c;

        internal static void AttachTick(object b, object c) => ((System.Windows.Forms.Timer)b).Tick += (System.EventHandler)c;

        internal static void SetTimerEnabled(object b, bool c) => ((System.Windows.Forms.Timer)b).Enabled = c;

        internal static object GetSyncData()
        {
            return WeChat.Code.SynchHistoryData.Instance;
        }

        internal static object GetResourceString(int b)
        {
            return Resources.StringResources.FQkINdicmx6(b);
        }

        internal static bool StringEquals(object b, object c)
        {
            return (string)b == (string)c;
        }

        internal static object GetOpenForms()
        {
            return System.Windows.Forms.Application.OpenForms;
        }

        internal static object GetFormAt(object b, int c) => ((System.Windows.Forms.FormCollection)b)[c];

        internal static object GetControlName(object b) => ((System.Windows.Forms.Control)b).Name;

        internal static int ToPercent(double b)
        {
            return System.Convert.ToInt32(b);
        }

        internal static object GetProgressTemplate()
        {
            return Messages.MessageTemplates.avlwkluqLq();
        }

        internal static object FormatMessage(object b, object c)
        {
            return string.Format((string)b, (object[])c);
        }

        internal static void UpdateMsgManagerProgress(object b, int percent, object c) => ((WeChat.Forms.frmMsgManager)b).UpdateProgress(percent, (string)c);

        internal static void UpdateHistoryProgress(object b, int percent, object c) => ((WeChat.Forms.frmHistoryManager)b).UpdateProgress(percent, (string)c);

        internal static void UpdateReportProgress(object b, int percent, object c) => ((WeChat.Forms.frmReport)b).UpdateProgress(percent, (string)c);

        internal static int GetFormCount(object b) => ((System.Collections.ReadOnlyCollectionBase)b).Count;

    }
}
