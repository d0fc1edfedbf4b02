using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 统计报表: the report list, the date range and the report each list entry builds from the
    /// local statistics.
    /// </summary>
    public partial class frmReport : Form
    {
        private frmWaiting waitingForm;

        public frmReport()
        {
            InitializeComponent();
        }

        private void OnReportLoad(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            dtpBegin.Value = new DateTime(now.Year, now.Month, 1);
            dtpEnd.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            RenderReport();
        }

        public void UpdateProgress(int percent, string text)
        {
            this.reportTimeLabel.Text = text;
        }

        private void ClearReport()
        {
            ReportHelpers.ResetReportViewer(this.reportViewer);
            this.reportTimeLabel.Text = string.Empty;
        }

        private void OnLabelMouseEnter(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (Convert.ToInt32(l.Tag) == 1)
            {
                return;
            }
            l.BackColor = Color.LightYellow;
        }

        private Font GetNormalFont()
        {
            return new Font(this.Font, FontStyle.Regular);
        }

        private Font GetSelectedFont()
        {
            return new Font(this.Font, FontStyle.Bold);
        }

        // The entries' captions are hidden texts. No piece names their ids, so each reads an unused id
        // of its own.
        private string GetTableAlpha() { return (string)ReportHelpers.ResolveValue(99400); }

        private string GetTableBeta() { return (string)ReportHelpers.ResolveValue(99401); }

        private string GetTableGamma() { return (string)ReportHelpers.ResolveValue(99402); }

        private string GetTableDelta() { return (string)ReportHelpers.ResolveValue(99403); }

        private string GetTableEpsilon() { return (string)ReportHelpers.ResolveValue(99404); }

        private string GetTableZeta() { return (string)ReportHelpers.ResolveValue(99405); }

        private string GetTableEta() { return (string)ReportHelpers.ResolveValue(99406); }

        private string GetTableTheta() { return (string)ReportHelpers.ResolveValue(99407); }

        private void LogMessage(string message)
        {
            LogHelper.Log(message);
        }

        /// <summary>
        /// Puts one table into the viewer as the report's data source and shows it.
        /// </summary>
        private void ShowTable(string name, DataTable table, string reporttime)
        {
            ReportHelpers.ResetReportViewer(this.reportViewer);
            object report = ReportHelpers.GetLocalReport(this.reportViewer);
            ReportHelpers.SetReportDisplayName(report, name);
            ReportHelpers.SetEmbeddedResource(report, name);
            ((ReportDataSourceCollection)ReportHelpers.GetDataSources(report)).Add(new ReportDataSource((string)ReportHelpers.GetDataSourceObject(), table));
            ReportHelpers.RefreshReportViewer(this.reportViewer);
            this.reportTimeLabel.Text = reporttime;
            waitingForm.Hide();
        }

        private class ReportContext2
        {
            public frmReport form;
            public string name;

            /// <summary>
            /// historyreport: the six counters of all stored chats.
            /// </summary>
            public void ShowReport()
            {
                int[] counts = LocalDataManage.GetAllCount();
                DataTable table = new DataTable("AllCount");
                table.Columns.Add("Index", typeof(int));
                table.Columns.Add("Count", typeof(int));
                for (int i = 0; i < counts.Length; i++)
                {
                    table.Rows.Add(i, counts[i]);
                }
                form.ShowTable(name, table, string.Empty);
            }
        }

        private class OperatorReportArgs
        {
            public ReportContext2 context;
            public string oname;
            public string operatorid;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetDataCountByOname(begin, end, oname, operatorid).CountList, reporttime);
            }
        }

        private class AccountReportArgs
        {
            public ReportContext2 context;
            public int accountid;
            public string owner;
            public string ownername;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetDataCountByWAccountID(begin, end, accountid, owner).MessageCount, reporttime);
            }
        }

        private class OwnerReportArgs
        {
            public ReportContext2 context;
            public string owner;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetAreaCount(owner).LocationSum, string.Empty);
            }
        }

        private class ReportRangeArgs
        {
            public ReportContext2 context;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetDataCount(begin, end).CountList, reporttime);
            }
        }

        private class UserReportArgs
        {
            public ReportContext2 context;
            public int uid;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetDataFriendCount(begin, end, uid).DataDailyCount, reporttime);
            }
        }

        private class PeriodReportArgs
        {
            public ReportContext2 context;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, (DataTable)ReportHelpers.GetWeiXinLog(LocalDataManage.GetWeiXinLog(begin, end)), reporttime);
            }
        }

        private class DetailReportArgs
        {
            public ReportContext2 context;
            public DateTime begin;
            public DateTime end;
            public string reporttime;

            public void ShowReport()
            {
                context.form.ShowTable(context.name, LocalDataManage.GetOperatorLog(begin, end).OperatorLog, reporttime);
            }
        }
    }
}
