/*
 * Drives a simulated sync progress display: a 200 ms timer raises Progress in shrinking steps, and
 * each tick sends the rounded percent and a formatted status string to the one open form whose
 * Name matches SynchHistoryData.Instance.CallForm. GetInstance creates the shared instance lazily.
 * Start resets Progress to 0 and runs the timer; Stop pins it at 100, which makes later ticks do
 * nothing.
 */
using System;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;

namespace ChatHistorySync
{
	internal class HistorySyncMonitor
	{
		public static HistorySyncMonitor GetInstance()
		{
			if (HistorySyncMonitor.instance == null)
			{
				HistorySyncMonitor.instance = new HistorySyncMonitor();
			}
			// SetInstance accepts any object, so this cast throws InvalidCastException if
			// something other than a HistorySyncMonitor was stored.
			return (HistorySyncMonitor)HistorySyncMonitor.instance;
		}

		public static void SetInstance(object b)
		{
			HistorySyncMonitor.instance = b;
		}

		public HistorySyncMonitor()
		{
			this.timer = new Timer();
			// This is a Windows Forms timer, so OnTick runs on the UI thread and can touch forms
			// directly.
			this.timer.Interval = 200;
			this.timer.Tick += new EventHandler(this.OnTick);
		}

		public void Start()
		{
			this.timer.Enabled = true;
			this.Progress = 0.0;
		}

		public void Stop()
		{
			this.timer.Enabled = false;
			this.Progress = 100.0;
		}

		public void OnTick(object b, EventArgs c)
		{
			this.AdvanceProgress();
		}

		private void AdvanceProgress()
		{
			// Steps shrink as Progress grows. From 0 the ticks give 16.2 and 32.4, then 42.6 up to
			// 73.2, then 81.8 and 90.4. After that, 0.2 and 0.04 steps take about 150 more ticks
			// to reach 100.
			if (this.Progress < 30.0)
			{
				this.Progress += 16.2;
			}
			else if (this.Progress < 65.0)
			{
				this.Progress += 10.2;
			}
			else if (this.Progress < 85.0)
			{
				this.Progress += 8.6;
			}
			else if (this.Progress < 95.0)
			{
				this.Progress += 0.2;
			}
			else if (this.Progress < 100.0)
			{
				this.Progress += 0.04;
			}
			// Once Progress reaches 100, no branch above adds more and no form is updated.
			if (this.Progress >= 100.0)
			{
				return;
			}
			FormCollection openForms = Application.OpenForms;
			// Only the first open form whose Name equals both CallForm and one of the three
			// looked-up names is updated, and the method returns right after.
			for (int i = 0; i < openForms.Count; i++)
			{
				string msgManagerName = StringTable.StringLookup.HmSYV5FcJ9g(63126);
				if (SynchHistoryData.Instance.CallForm == msgManagerName && openForms[i].Name == msgManagerName)
				{
					frmMsgManager msgManager = openForms[i] as frmMsgManager;
					int percent = Convert.ToInt32(this.Progress);
					// The format arguments are the month string, the server file count plus 2, the
					// current file number and the percent, which Convert.ToInt32 rounds half to
					// even.
					string text = string.Format(AppStateStore.SettingsProvider.VnU9RdlRB0(), new object[]
					{
						SynchHistoryData.Instance.DataMonthStr,
						(SynchHistoryData.Instance.ServerMaxFileNumber + 2).ToString(),
						SynchHistoryData.Instance.CurrentFileNumber.ToString(),
						Convert.ToInt32(this.Progress)
					});
					msgManager.UpdateProgress(percent, text);
					return;
				}
				string historyManagerName = StringTable.StringLookup.HmSYV5FcJ9g(63156);
				if (SynchHistoryData.Instance.CallForm == historyManagerName && openForms[i].Name == historyManagerName)
				{
					frmHistoryManager historyManager = openForms[i] as frmHistoryManager;
					int percent = Convert.ToInt32(this.Progress);
					string text = string.Format(AppStateStore.SettingsProvider.VnU9RdlRB0(), new object[]
					{
						SynchHistoryData.Instance.DataMonthStr,
						(SynchHistoryData.Instance.ServerMaxFileNumber + 2).ToString(),
						SynchHistoryData.Instance.CurrentFileNumber.ToString(),
						Convert.ToInt32(this.Progress)
					});
					historyManager.UpdateProgress(percent, text);
					return;
				}
				string reportName = StringTable.StringLookup.HmSYV5FcJ9g(63194);
				if (SynchHistoryData.Instance.CallForm == reportName && openForms[i].Name == reportName)
				{
					frmReport report = openForms[i] as frmReport;
					int percent = Convert.ToInt32(this.Progress);
					string text = string.Format(AppStateStore.SettingsProvider.VnU9RdlRB0(), new object[]
					{
						SynchHistoryData.Instance.DataMonthStr,
						(SynchHistoryData.Instance.ServerMaxFileNumber + 2).ToString(),
						SynchHistoryData.Instance.CurrentFileNumber.ToString(),
						Convert.ToInt32(this.Progress)
					});
					report.UpdateProgress(percent, text);
					return;
				}
			}
		}

		private static object instance;

		public double Progress = 0.0;

		private Timer timer;
	}
}
