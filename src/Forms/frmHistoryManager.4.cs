/*
 * Builds and starts the history manager's background work: a paged history search driven by the
 * filter box and date-range combo, a reload when the grid is re-sorted, a filter-panel layout
 * switch, and two export paths (to a single file or to a folder). Search and export each fill a
 * request object from form state, set its Owner to this form, and hand its Run method to
 * BeginInvokeAction. The search writes ExportPath, DownloadDate, FromDate, SelectedUserName and
 * TitleText on the form before building its parameter array. Index 5 of rangeComboBox means a
 * custom range in both the search and the layout code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Forms
{
  public partial class frmHistoryManager : Form
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void RunHistorySearch(object sender, EventArgs e)
    {
      try
      {
        HistoryQuery2 query = new HistoryQuery2();
        query.Owner = this;

        // ExportPath is cleared on every run so a keyword from an earlier search does not carry
        // over. It is set again only when the box differs from the default setting and the trimmed
        // text passes IsSafeSql.
        this.ExportPath = "";
        if (CompareStrings(GetControlText(this.filterTextBox), GetDefaultSetting()) != 0)
        {
          string keyword = (string)TrimText(GetControlText(this.filterTextBox));
          if (IsSafeSql(keyword))
            this.ExportPath = keyword;
        }

        DateTime now = GetNow();
        // The range runs from midnight of the first day to 23:59:59 today. For example, at 14:30
        // with index 1, the start is midnight seven days back and the end is 23:59:59 tonight.
        DateTime today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
        this.FromDate = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);

        // An index outside 0–5 matches no case, so DownloadDate keeps its value from the previous
        // run. Case 5 also overrides the end date with the custom pickers.
        switch (GetListSelectedIndex(this.rangeComboBox))
        {
          case 0:
            this.DownloadDate = new DateTime(1975, 1, 1);
            break;
          case 1:
            this.DownloadDate = today.AddDays(-7d);
            break;
          case 2:
            this.DownloadDate = today.AddDays(-30d);
            break;
          case 3:
            this.DownloadDate = today.AddDays(-60d);
            break;
          case 4:
            this.DownloadDate = today.AddDays(-90d);
            break;
          case 5:
            this.DownloadDate = GetDatePickerValue(this.StartDatePicker);
            this.FromDate = GetDatePickerValue(this.EndDatePicker);
            break;
        }

        // Each new search starts on page 1 with a record count of 0 before any results arrive.
        SetCurrentPageIndex(this.mainToolStrip, 1);
        SetRecordCount(this.mainToolStrip, 0);

        object current = GetCurrentBindingItem(this.historyBindingSource);
        // With no selected row or no user map, the search clears the info label and the document
        // text and returns without starting a query.
        if (current == null || this.UsersById == null)
        {
          SetControlText(this.infoLabel, "");
          ClearDocumentText("");
          return;
        }

        DataRowView row = (DataRowView)current;
        string userName = (string)CheckString(GetRowValue(row, GetMessageText(10330)));
        query.AccountID = CheckInt(GetRowValue(row, GetMessageText(73984)));
        query.FriendID = CheckInt(GetRowValue(row, GetMessageText(5968)));
        this.TargetUser = null;
        this.SelfUser = null;

        // The condition text begins with the row's user name, account ID and friend ID.
        // Department, operator and keyword parts are appended only when present.
        this.SelectedUserName = (string)ConcatObjects(new object[] { GetMessageText(74006), userName, GetMessageText(74024), query.AccountID, GetMessageText(74060), query.FriendID });

        if (!IsNullOrEmptyText(this.DepartmentId))
          this.SelectedUserName = (string)ConcatFourStrings(this.SelectedUserName, GetMessageText(74092), this.DepartmentId, GetMessageText(74142));

        // An explicit OperatorId takes precedence. The combo's operator is used only when
        // OperatorId is empty and the combo value is positive.
        if (!IsNullOrEmptyText(this.OperatorId))
        {
          this.SelectedUserName = (string)ConcatFourStrings(this.SelectedUserName, GetMessageText(74150), this.OperatorId, GetMessageText(826));
        }
        else
        {
          int operatorId = this.ComboOperator;
          if (operatorId > 0)
            this.SelectedUserName = (string)ConcatObjects(new object[] { this.SelectedUserName, GetMessageText(74150), operatorId, GetMessageText(826) });
        }

        if (!IsNullOrEmptyText(this.ExportPath))
          this.SelectedUserName = (string)ConcatFourStrings(this.SelectedUserName, GetMessageText(74186), this.ExportPath, GetMessageText(74230));

        this.TitleText = (string)GetMessageText(74240);
        SetPageSize(this.mainToolStrip, 10);
        // Order matters to the consumer of parms: page index, page size (just set to 10), start,
        // end, condition text, title.
        query.parms = new object[] { GetCurrentPageIndex(this.mainToolStrip), GetPageSize(this.mainToolStrip), this.DownloadDate, this.FromDate, this.SelectedUserName, this.TitleText };
        BeginInvokeAction(new Action(query.Run), null, null);
      }
      catch (Exception ex)
      {
        // Any failure while building the query is logged rather than shown. In that case no query
        // is started.
        LogMessage(ConcatStrings(GetMessageText(75452), ex.ToString()));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnGridSorted(object sender, EventArgs e)
    {
      // Sorting replaces FilterText with the sorted column's data property plus one of two
      // suffixes chosen by direction, then reloads the history.
      string column = (string)GetDataPropertyName(GetSortedColumn(this.historyGrid));
      if (GetSortOrder(this.historyGrid) == SortOrder.Ascending)
        this.FilterText = (string)ConcatThreeStrings(GetMessageText(75530), column, GetMessageText(75554));
      else
        this.FilterText = (string)ConcatThreeStrings(GetMessageText(75530), column, GetMessageText(75568));
      ReloadHistory();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void UpdateFilterLayout(object sender, EventArgs e)
    {
      try
      {
        // Index 5 is the same custom-range index that RunHistorySearch reads the date pickers for.
        // The pickers and their labels are visible only in that state.
        bool custom = GetListSelectedIndex(this.rangeComboBox) == 5;
        if (custom)
        {
          SetControlVisible(this.ToLabel, true);
          SetControlVisible(this.EndDatePicker, true);
          SetControlVisible(this.StartDatePicker, true);
          SetControlVisible(this.StartLabel, true);
          // The panel widens to 585 to fit the date pickers. In the other branch it shrinks back
          // to 296, and the search label and combo shift slightly.
          SetControlWidth(this.FilterPanel, 585);
          SetControlPosition(this.searchLabel, new Point(3, 4));
          SetControlPosition(this.rangeComboBox, new Point(65, 0));
          SetControlPosition(this.StartLabel, new Point(143, 4));
          SetControlPosition(this.StartDatePicker, new Point(169, 0));
          SetControlPosition(this.ToLabel, new Point(288, 4));
          SetControlPosition(this.EndDatePicker, new Point(314, 0));
        }
        else
        {
          SetControlVisible(this.ToLabel, false);
          SetControlVisible(this.EndDatePicker, false);
          SetControlVisible(this.StartDatePicker, false);
          SetControlVisible(this.StartLabel, false);
          SetControlWidth(this.FilterPanel, 296);
          SetControlPosition(this.searchLabel, new Point(1, 4));
          SetControlPosition(this.rangeComboBox, new Point(62, 0));
        }
      }
      catch (Exception ex)
      {
        LogMessage(ConcatStrings(GetMessageText(75584), ex.ToString()));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnExportHistoryClicked(object sender, EventArgs e)
    {
      this.ExportHistory();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ExportHistory()
    {
      // The begin and end times from the toolbar pickers are kept separately from the begin and
      // end chosen in the time-span dialog below.
      HistoryExportRequest request = new HistoryExportRequest();
      request.Owner = this;
      request.begintime = GetToolStripPickerValue(this.beginTimePicker);
      request.endtime = GetToolStripPickerValue(this.endTimePicker);

      using (frmHistoryExportTimeSpan timeSpanForm = new frmHistoryExportTimeSpan())
      {
        // Cancelling either dialog returns before the status label or PrepareExport is touched. A
        // cancelled export therefore leaves the form unchanged.
        if (ShowFormDialog(timeSpanForm, this) != DialogResult.OK)
          return;
        request.begin = GetExportBeginTime(timeSpanForm);
        request.end = GetExportEndTime(timeSpanForm);
      }

      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        SetFileFilter(dialog, GetStatusMessage());
        // The default file name joins a prefix, a separator, the current time formatted by a
        // message-text pattern, and a suffix.
        SetFileName(dialog, ConcatFourStrings(GetDialogFilterText(), GetMessageText(438), GetNow().ToString((string)GetMessageText(30694)), GetMessageText(75686)));
        if (ShowCommonDialog(dialog) != DialogResult.OK)
          return;
        request.savefilename = (string)GetFileName(dialog);
      }

      SetToolStripItemText(this.statusLabel, GetDialogInitialDir());
      PrepareExport();
      // PrepareExport runs before GetSql, so the SQL captured here reflects whatever state it
      // sets.
      request.sql = GetSql();
      request.selectItem = new List<UserItem>();
      // A positive ComboAccountID exports just that cached user. If that ID is not in UserCache,
      // selectItem stays an empty list. Otherwise every cached user is exported.
      if (this.ComboAccountID > 0)
      {
        int accountId = this.ComboAccountID;
        if (this.UserCache.ContainsKey(accountId))
          request.selectItem.Add(this.UserCache[accountId]);
      }
      else
      {
        request.selectItem = this.UserCache.Values.ToList();
      }
      BeginInvokeAction(new Action(request.Run), null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ExportHistoryToFolder()
    {
      // This mirrors ExportHistory but picks a folder instead of a file name. It also sends a
      // column map instead of SQL and a user list.
      FolderExportRequest request = new FolderExportRequest();
      request.Owner = this;
      request.begintime = GetToolStripPickerValue(this.beginTimePicker);
      request.endtime = GetToolStripPickerValue(this.endTimePicker);

      using (frmHistoryExportTimeSpan timeSpanForm = new frmHistoryExportTimeSpan())
      {
        if (ShowFormDialog(timeSpanForm, this) != DialogResult.OK)
          return;
        request.begin = GetExportBeginTime(timeSpanForm);
        request.end = GetExportEndTime(timeSpanForm);
      }

      using (FolderBrowserDialog dialog = new FolderBrowserDialog())
      {
        if (ShowCommonDialog(dialog) != DialogResult.OK)
          return;
        request.savepath = (string)GetSelectedFolderPath(dialog);
      }

      SetToolStripItemText(this.statusLabel, GetDialogInitialDir());
      PrepareExport();
      // The column map pairs field keys with display headers. Dictionary.Add throws on a repeated
      // key, so all twelve key texts must be distinct or the export never starts.
      request.columns = new Dictionary<string, string>();
      request.columns.Add((string)GetMessageText(5968), (string)GetMessageText(56302));
      request.columns.Add((string)GetMessageText(1968), (string)GetMessageText(35802));
      request.columns.Add((string)GetMessageText(2120), (string)GetMessageText(39694));
      request.columns.Add((string)GetMessageText(2030), (string)GetMessageText(36176));
      request.columns.Add((string)GetMessageText(73984), (string)GetMessageText(36260));
      request.columns.Add((string)GetMessageText(10400), (string)GetMessageText(48304));
      request.columns.Add((string)GetMessageText(2088), (string)GetMessageText(35880));
      request.columns.Add((string)GetMessageText(1988), (string)GetMessageText(36028));
      request.columns.Add((string)GetMessageText(1932), (string)GetMessageText(36106));
      request.columns.Add((string)GetMessageText(42062), (string)GetMessageText(40734));
      request.columns.Add((string)GetMessageText(2098), (string)GetMessageText(75700));
      request.columns.Add((string)GetMessageText(74960), (string)GetMessageText(75712));
      // Run is queued only after the dialogs, PrepareExport and the column map have all finished.
      BeginInvokeAction(new Action(request.Run), null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnExportToFolderClicked(object sender, EventArgs e)
    {
      this.ExportHistoryToFolder();
    }
  }
}
