/*
 * Dispatches a clicked report name to the matching report request, gathers its parameters and
 * launches it while a waiting window is shown. OnPanelLayout reads the clicked label's item name
 * and hands it to ProcessReport. ProcessReport compares that name against a fixed list of
 * looked-up texts, and the first match decides whether an operator or account selector is shown
 * and which request type is filled. Every request keeps the shared ReportTarget, and most also
 * take the range from dtpBegin and dtpEnd plus a time text from BuildReportTime. RunReport resets
 * and shows the single ribeGnQXI4 window before starting the request's Execute, and the label
 * highlight moves only when ProcessReport returns true.
 */
#pragma warning disable 1591

namespace WeChat.Forms
{
    using System;
    using System.Windows.Forms;

    public partial class frmReport : Form
    {
        /// <summary>
        /// Returns false only for an empty name or a cancelled selector, which leaves the current
        /// highlight unchanged. An unmatched name, or a caught and logged exception, still returns
        /// true, so the label is highlighted anyway.
        /// </summary>
        private bool ProcessReport(string name)
        {
            // The target carries this form and the name into every request, so Execute can reach
            // them after this method has returned.
            frmReport.ReportTarget target = new frmReport.ReportTarget();
            target.form = this;
            target.name = name;

            if (IsNullOrEmptyString(target.name)) return false;

            try
            {
                // Created on first use and reused by every later report.
                if (ribeGnQXI4 == null) ribeGnQXI4 = new frmWaiting();

                // Names are checked in this order and the first equal text wins; a name matching
                // none of them launches nothing.
                if (CompareStrings(GetText(99156), target.name) == 0)
                {
                    RunReport(new Action(target.Run));
                }
                else if (CompareStrings(GetText(99174), target.name) == 0)
                {
                    frmReport.ReportRequest request = new frmReport.ReportRequest();
                    request.target = target;

                    frmReportSelectOperator selector = new frmReportSelectOperator();
                    // Cancelling the selector returns before any request is filled or started.
                    if (ShowSelector(selector, this) == DialogResult.Cancel) return false;

                    request.oname = (string)GetOperatorName(selector);
                    request.operatorid = (string)GetOperatorId(selector);
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99192), target.name) == 0)
                {
                    frmReport.AccountReportRequest request = new frmReport.AccountReportRequest();
                    request.target = target;

                    frmReportSelectWuser selector = new frmReportSelectWuser();
                    if (ShowSelector(selector, this) == DialogResult.Cancel) return false;

                    request.accountid = GetAccountId(selector);
                    request.owner = (string)GetAccountOwner(selector);
                    request.ownername = (string)GetOwnerName(selector);
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99210), target.name) == 0)
                {
                    frmReport.OwnerReportRequest request = new frmReport.OwnerReportRequest();
                    request.target = target;

                    frmReportSelectWuser selector = new frmReportSelectWuser();
                    // Only an owner is wanted here, so account selection is turned off and no date
                    // range is taken.
                    selector.SelectAccount = false;
                    if (ShowSelector(selector, this) == DialogResult.Cancel) return false;

                    request.owner = (string)GetUserOwner(selector);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99264), target.name) == 0)
                {
                    // Detail, event and export reports need no selector and use only the picked
                    // range.
                    frmReport.DetailReportRequest request = new frmReport.DetailReportRequest();
                    request.target = target;
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99228), target.name) == 0)
                {
                    frmReport.SummaryReportRequest request = new frmReport.SummaryReportRequest();
                    request.target = target;

                    frmReportSelectWuser selector = new frmReportSelectWuser();
                    selector.SelectAccount = true;
                    selector.CanSelectAllAccount = true;
                    if (ShowSelector(selector, this) == DialogResult.Cancel) return false;

                    request.uid = GetAccountId(selector);
                    request.begin = GetPickerValue(dtpBegin);
                    // Begin is moved to midnight and end to 23:59:59, so a begin of 14:30 on one
                    // day becomes 00:00 that day and an end of 09:15 becomes 23:59:59 that day.
                    // Only this branch trims the times; the others pass the picker values as they
                    // are.
                    request.begin = new DateTime(request.begin.Year, request.begin.Month, request.begin.Day, 0, 0, 0, 0);
                    request.end = GetPickerValue(dtpEnd);
                    request.end = new DateTime(request.end.Year, request.end.Month, request.end.Day, 23, 59, 59);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99246), target.name) == 0)
                {
                    frmReport.OperatorReportRequest request = new frmReport.OperatorReportRequest();
                    request.target = target;

                    frmReportSelectWuser selector = new frmReportSelectWuser();
                    selector.SelectAccount = true;
                    selector.CanSelectAllAccount = true;
                    if (ShowSelector(selector, this) == DialogResult.Cancel) return false;

                    int accountId = GetAccountId(selector);
                    request.owner = (string)GetAccountOwner(selector);
                    // An account id below 1, for example 0, uses a fixed text for the operator
                    // name instead of the selected owner's name.
                    request.oname = accountId < 1 ? (string)GetText(59302) : (string)GetOwnerName(selector);
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99282), target.name) == 0)
                {
                    frmReport.EventReportRequest request = new frmReport.EventReportRequest();
                    request.target = target;
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
                else if (CompareStrings(GetText(99300), target.name) == 0)
                {
                    frmReport.ExportReportRequest request = new frmReport.ExportReportRequest();
                    request.target = target;
                    request.begin = GetPickerValue(dtpBegin);
                    request.end = GetPickerValue(dtpEnd);
                    request.reporttime = BuildReportTime(request.begin, request.end);

                    RunReport(new Action(request.Execute));
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the method still returns true below.
                LogMessage(ConcatStrings(GetText(99372), ex.ToString()));
            }

            return true;
        }

        /// <summary>
        /// Joins five pieces in order: a leading text, begin, a separator text, end and a trailing
        /// text, with both dates in the same format.
        /// </summary>
        private string BuildReportTime(DateTime begin, DateTime end)
        {
            return (string)ConcatArray(new string[]
            {
                (string)GetText(438),
                begin.ToString((string)GetText(2924)),
                (string)GetText(99362),
                end.ToString((string)GetText(2924)),
                (string)GetText(1888)
            });
        }

        /// <summary>
        /// The waiting window is reset and shown before the action starts, so it is already on
        /// screen while the report builds; no callback or state is passed.
        /// </summary>
        private void RunReport(Action action)
        {
            ResetWaiting();
            ShowWaiting(ribeGnQXI4, this);
            BeginInvokeAction(action, null, null);
        }

        private void OnPanelLayout(object sender, System.EventArgs e)
        {
            Label item = sender as Label;

            // Tag 1 marks the active item, so clicking it again does nothing.
            if (ToInt(GetTag(item)) == 1) return;

            // Highlighting waits on ProcessReport, so an empty name or a cancelled selector keeps
            // the previous item active.
            if (!ProcessReport((string)GetItemName(item))) return;

            foreach (Label mi in LabelPanel.Controls)
            {
                // Labels with the same item name as the clicked one are skipped, not reset.
                if (CompareStrings(GetItemName(mi), GetItemName(item)) == 0) continue;

                SetItemColor(mi, GetNormalColor());
                SetTag(mi, 0);
            }

            // Set after the loop so the clicked label ends active even though the loop skipped it.
            SetTag(item, 1);
            SetItemColor(item, GetActiveColor());
        }
    }
}
