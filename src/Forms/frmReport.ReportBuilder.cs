using System;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Properties;
namespace WeChat.Forms
{
	public partial class frmReport : Form
	{
		#region Member functions

		/// <summary>
		/// Returns false only for an empty name or a cancelled picker, so the caller leaves the
		/// highlight where it was; every other path returns true.
		/// </summary>
		private bool BuildReport(string name)
		{
			ReportContext2 context = new ReportContext2();
			context.form = this;
			context.name = name;
			if (string.IsNullOrEmpty(context.name))
			{
				return false;
			}
			try
			{
				// One waiting form is created once and reused for every later report.
				if (waitingForm == null)
				{
					waitingForm = new frmWaiting();
				}
				if (context.name == "historyreport")
				{
					ClearReport();
					waitingForm.CallFrom(this);
					// ShowReport is posted to the message queue rather than called, so this click
					// handler returns before the report is built.
					BeginInvoke(new Action(context.ShowReport));
					return true;
				}
				if (context.name == "msgconstatistics")
				{
					OperatorReportArgs opargs = new OperatorReportArgs();
					opargs.context = context;
					frmReportSelectOperator frmrso = new frmReportSelectOperator();
					bool cancelrso = frmrso.ShowDialog(this) == DialogResult.Cancel;
					if (cancelrso)
					{
						return false;
					}
					opargs.oname = frmrso.oname;
					opargs.operatorid = frmrso.operatorid;
					opargs.begin = dtpBegin.Value;
					opargs.end = dtpEnd.Value;
					// The label shows the chosen range with 24-hour times to the second.
					opargs.reporttime = $"报表范围 {opargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{opargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					// The current report is cleared only after the picker is confirmed, so
					// cancelling keeps it on screen.
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(opargs.ShowReport));
					return true;
				}
				if (context.name == "gitconstatistics")
				{
					AccountReportArgs accargs = new AccountReportArgs();
					accargs.context = context;
					frmReportSelectWuser frmrsu = new frmReportSelectWuser();
					bool cancelrsu = frmrsu.ShowDialog(this) == DialogResult.Cancel;
					if (cancelrsu)
					{
						return false;
					}
					accargs.accountid = frmrsu.accountid;
					accargs.owner = frmrsu.owner;
					accargs.ownername = frmrsu.ownername;
					accargs.begin = dtpBegin.Value;
					accargs.end = dtpEnd.Value;
					accargs.reporttime = $"报表范围 {accargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{accargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(accargs.ShowReport));
					return true;
				}
				if (context.name == "msgcontimeline")
				{
					OwnerReportArgs ownerargs = new OwnerReportArgs();
					ownerargs.context = context;
					frmReportSelectWuser frmrsu = new frmReportSelectWuser();
					frmrsu.SelectAccount = false;
					bool cancelrsu = frmrsu.ShowDialog(this) == DialogResult.Cancel;
					if (cancelrsu)
					{
						return false;
					}
					// Only the nickname is taken from the picker, and no date range is passed to
					// this report.
					ownerargs.owner = frmrsu.nickname;
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(ownerargs.ShowReport));
					return true;
				}
				if (context.name == "holidaystatictics")
				{
					ReportRangeArgs rangeargs = new ReportRangeArgs();
					rangeargs.context = context;
					rangeargs.begin = dtpBegin.Value;
					rangeargs.end = dtpEnd.Value;
					rangeargs.reporttime = $"报表范围 {rangeargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{rangeargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(rangeargs.ShowReport));
					return true;
				}
				if (context.name == "dailyactivestatictics")
				{
					UserReportArgs userargs = new UserReportArgs();
					userargs.context = context;
					frmReportSelectWuser frmrsu = new frmReportSelectWuser();
					frmrsu.SelectAccount = true;
					frmrsu.CanSelectAllAccount = true;
					bool cancelrsu = frmrsu.ShowDialog(this) == DialogResult.Cancel;
					if (cancelrsu)
					{
						return false;
					}
					userargs.uid = frmrsu.accountid;
					userargs.begin = dtpBegin.Value;
					// The start snaps to midnight of its day, so a start on the
					// 15th at 10:20 becomes the 15th at 00:00:00.
					userargs.begin = new DateTime(userargs.begin.Year, userargs.begin.Month, userargs.begin.Day, 0, 0, 0, 0);
					userargs.end = dtpEnd.Value;
					// The end is pushed to the last second of its day, so an end at 08:00 becomes
					// 23:59:59 on that day.
					userargs.end = new DateTime(userargs.end.Year, userargs.end.Month, userargs.end.Day, 23, 59, 59);
					userargs.reporttime = $"报表范围 {userargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{userargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(userargs.ShowReport));
					return true;
				}
				if (context.name == "wdailyactivestatictics")
				{
					PeriodReportArgs periodargs = new PeriodReportArgs();
					periodargs.context = context;
					periodargs.begin = dtpBegin.Value;
					periodargs.end = dtpEnd.Value;
					periodargs.reporttime = $"报表范围 {periodargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{periodargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(periodargs.ShowReport));
					return true;
				}
				if (context.name == "monthlyoperator")
				{
					DetailReportArgs detailargs = new DetailReportArgs();
					detailargs.context = context;
					detailargs.begin = dtpBegin.Value;
					detailargs.end = dtpEnd.Value;
					detailargs.reporttime = $"报表范围 {detailargs.begin.ToString("yyyy-MM-dd HH:mm:ss")}-{detailargs.end.ToString("yyyy-MM-dd HH:mm:ss")}";
					ClearReport();
					waitingForm.CallFrom(this);
					BeginInvoke(new Action(detailargs.ShowReport));
					return true;
				}
			}
			catch (Exception ex)
			{
				LogMessage("Exception " + ex.ToString());
			}
			return true;
		}

		private void UpdateLabelStates(object sender, EventArgs e)
		{
			Label lb = sender as Label;
			// Tag holds 1 for the selected label and 0 otherwise; a null Tag converts to 0 and
			// counts as unselected.
			bool selected = Convert.ToInt32(lb.Tag) == 1;
			if (selected)
			{
				return;
			}
			bool failed = !BuildReport(lb.Name);
			if (failed)
			{
				return;
			}
			// Every child of flowPanel must be a Label, or this cast throws.
			foreach (Label l in flowPanel.Controls)
			{
				if (l.Name != lb.Name)
				{
					l.BackColor = Color.White;
					l.Tag = 0;
				}
			}
			lb.Tag = 1;
			lb.BackColor = Color.Yellow;
		}

		private void OnLabelMouseLeave(object sender, EventArgs e)
		{
			Label l = sender as Label;
			// The selected label keeps its yellow highlight when the pointer leaves.
			bool selected = Convert.ToInt32(l.Tag) == 1;
			if (selected)
			{
				return;
			}
			l.BackColor = Color.White;
		}

		private void OnLabelMouseDown(object sender, MouseEventArgs e)
		{
			Label l = sender as Label;
			bool selected = Convert.ToInt32(l.Tag) == 1;
			if (selected)
			{
				return;
			}
			l.BackColor = ColorTranslator.FromHtml("green");
		}
		#endregion

	}
}
