/*
 * Builds the filter strings and account list for the history manager, then starts loads of
 * conversations and messages in the background. Handlers read the combo selections, date pickers,
 * search text and current grid row. They build filter strings and parameter arrays and hand them
 * to small context objects, whose load methods run on the thread pool through Action.BeginInvoke,
 * so each handler returns at once. GetSql fills ContactFilter, which RefreshHistory and
 * OnPageChanging send. OnSearch builds KeywordFilter and ExportPath, which OnMessagePageChanging
 * reuses, so the paging handlers rely on a prior refresh or search having set these fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmHistoryManager : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildUserList(bool isAdd)
        {
            // The data source is released first because Items cannot be cleared while a DataSource
            // is bound; the new list is bound again at the end.
            AccountComboBox.ComboBox.DataSource = null;
            AccountComboBox.ComboBox.Items.Clear();

            List<KeyValuePair<int, string>> comboitem_source = new List<KeyValuePair<int, string>>();
            KeyValuePair<int, string> all, extra_keys;

            // The first entry has key 0 and is selected at the end, so after a rebuild the combo
            // shows this entry with SelectedValue 0.
            all = new KeyValuePair<int, string>(0, (string)GetSharedObjectFour());
            comboitem_source.Add(all);

            // Outside add mode the current operator is placed second under Config.UserName, and
            // the loop below skips that id so it is listed only once.
            if (!isAdd)
            {
                extra_keys = new KeyValuePair<int, string>(CheckInt(PublicClass.OperatorID), WeChat.Code.Config.UserName);
                comboitem_source.Add(extra_keys);
            }

            if (NamesById != null)
            {
                foreach (var kvPair in NamesById)
                {
                    var friendid = kvPair.Key;
                    // The key is compared as text, so key 15 matches OperatorID "15" and is
                    // skipped; in add mode nothing is skipped.
                    if (!isAdd && string.Compare(friendid.ToString(), WeChat.Code.PublicClass.OperatorID) == 0)
                    {
                        continue;
                    }
                    extra_keys = new KeyValuePair<int, string>(kvPair.Key, kvPair.Value);
                    comboitem_source.Add(extra_keys);
                }
            }

            // Binding Value as display text and Key as value makes SelectedValue return the int id
            // rather than the pair.
            AccountComboBox.ComboBox.DisplayMember = "Value";
            AccountComboBox.ComboBox.ValueMember = "Key";
            AccountComboBox.ComboBox.DataSource = comboitem_source;
            AccountComboBox.ComboBox.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDepartmentChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is loaded while the department combo has no selected value.
                if (this.DepartmentComboBox.ComboBox.SelectedValue != null)
                {
                    SelectionContext context = new SelectionContext();
                    context.Owner2 = this;
                    context.DepartmentId = CheckInt(this.DepartmentComboBox.ComboBox.SelectedValue);
                    // Only the setup is inside this try; an exception thrown by
                    // LoadDepartmentOperators on the pool thread is not caught here.
                    new Action(context.LoadDepartmentOperators).BeginInvoke(null, null);
                }
            }
            catch (Exception exception)
            {
                LogMessage(BoxInt32(72838) + exception.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSql()
        {
            string all = string.Empty;
            // The account part uses a different fragment when the id is above 0 than when it is 0
            // or less, such as the key 0 first entry.
            int cmbWeChtVal = this.ComboAccountID;
            all = all
                + BoxInt32(72938)
                + (cmbWeChtVal > 0 ? string.Concat(BoxInt32(22662), cmbWeChtVal) : string.Concat(BoxInt32(72962), cmbWeChtVal))
                + BoxInt32(72968);

            // A set departmentId field takes precedence over the department combo; the combo id is
            // used only when it is above 0.
            if (!string.IsNullOrEmpty(departmentId))
            {
                all = all + BoxInt32(72980) + departmentId + BoxInt32(73022);
            }
            else
            {
                int cmbDept = this.ComboDepartmentID;
                if (cmbDept > 0)
                {
                    all = all + BoxInt32(72980) + cmbDept + BoxInt32(73022);
                }
            }

            // The operator filter follows the same rule: the operatorId field first, otherwise the
            // combo value if it is above 0.
            if (!string.IsNullOrEmpty(operatorId))
            {
                all = all + BoxInt32(73036) + operatorId + BoxInt32(73080);
            }
            else
            {
                int cmbLogUser = this.ComboOperator;
                if (cmbLogUser > 0)
                {
                    all = all + BoxInt32(73036) + cmbLogUser + BoxInt32(73080);
                }
            }

            string cmbUser = this.ComboCategory;
            if (!string.IsNullOrEmpty(cmbUser))
            {
                all = all + BoxInt32(73096) + cmbUser + BoxInt32(73022);
            }

            int cmbType = this.ComboContctKind;
            // A contact kind of -1 adds no clause; 0 and above are appended.
            if (cmbType > -1)
            {
                all = all + string.Concat(BoxInt32(73122), cmbType) + BoxInt32(72968);
            }

            // The keyword is used only when it is non-empty and IsSafeSql accepts it; doubling
            // single quotes keeps the text inside the like literals, so O'Neil becomes O''Neil,
            // and a match in any of the four columns qualifies.
            if (!string.IsNullOrEmpty(SearchKeyWord) && IsSafeSql(SearchKeyWord))
            {
                string keyWord = SearchKeyWord.Replace("'", "''");
                all =
                    all
                    + " and (AM.content like '%"
                    + keyWord
                    + "%' or AM.filename like '%"
                    + keyWord
                    + "%' or AM.description like '%"
                    + keyWord
                    + "%' or AM.guid like '%"
                    + keyWord
                    + "%')";
            }

            // When the string ends with the fragment from BoxInt32(73342), its last three
            // characters are removed.
            if (all.EndsWith((string)BoxInt32(73342)))
            {
                all = all.Substring(0, all.Length - 3);
            }
            return all;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshHistory()
        {
            HistoryQueryContext context = new HistoryQueryContext();
            context.Owner2 = this;

            DateTime now = DateTime.Now;
            // Midnight today is the base. At 14:30, index 0 starts at today 00:00, index 1 seven
            // days earlier, index 2 thirty days earlier, and any other index uses the fixed early
            // date.
            DateTime dtr = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            if (ContactKindComboBox.SelectedIndex == 0)
            {
                CreatedTime = dtr;
            }
            else if (ContactKindComboBox.SelectedIndex == 1)
            {
                CreatedTime = dtr.AddDays(-7);
            }
            else if (ContactKindComboBox.SelectedIndex == 2)
            {
                CreatedTime = dtr.AddDays(-30);
            }
            else
            {
                CreatedTime = new DateTime(1975, 1, 1);
            }

            PickerStartDate = GetPickerValue(rangeStartPicker);
            PickerEndDate = GetPickerValue(rangeEndPicker);

            ContactFilter = this.GetSql();
            // A default group filter is set only when none exists, so a group filter set earlier
            // is kept across refreshes.
            if (string.IsNullOrEmpty(GroupFilter))
            {
                GroupFilter = (string)BoxInt32(73352);
            }

            // The page index is reset before it is read below, so a fresh query always asks for
            // page 1.
            SetCurrentPageIndex(MainToolStrip, 1);
            SetRecordCount(MainToolStrip, 0);

            // The order is page index, page size, contact filter, group filter; the load method
            // reads it by position.
            object[] parms = new object[]
            {
                GetCurrentPageIndex(MainToolStrip),
                GetPageSize(MainToolStrip),
                ContactFilter,
                GroupFilter
            };
            context.parms = parms;
            new Action(context.QueryConversations).BeginInvoke(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageChanging(object sender, PageChangingEventArgs e)
        {
            PageChangeContext context = new PageChangeContext();
            context.Owner2 = this;
            // Paging reuses ContactFilter and GroupFilter from the last refresh, adds
            // FilterStartTime and FilterEndTime, and sends the page index that the strip now
            // shows.
            object[] parms = new object[]
            {
                GetCurrentPageIndex(MainToolStrip),
                GetPageSize(MainToolStrip),
                FilterStartTime,
                FilterEndTime,
                ContactFilter,
                GroupFilter
            };
            context.parms = parms;
            ShowLoading();
            new Action(context.LoadRequestedPage).BeginInvoke(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSearch(object sender, EventArgs e)
        {
            try
            {
                SearchContext context = new SearchContext();
                context.Owner2 = this;

                // The title, operator selection, gray placeholder text and time range are reset
                // before the new filter is built from the selected row.
                TitleText = string.Empty;
                OperatorComboBox.SelectedIndex = 0;
                SearchTextBox.Text = (string)GetSharedValueFive();
                SearchTextBox.ForeColor = GetGrayColor();
                FilterStartTime = new DateTime(1975, 1, 1);
                DateTime now = DateTime.Now;
                // The end time is the last second of today, so messages from earlier today are
                // included.
                FilterEndTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
                SetCurrentPageIndex(toolStrip, 1);
                SetRecordCount(toolStrip, 0);

                object currentRow = HistoryBindingSource.Current;
                // With no current row or no user map, the result label and document are cleared
                // and no query starts.
                if (currentRow == null || UserItemsById == null)
                {
                    ResultLabel.Text = "";
                    ClearDocumentText("");
                    return;
                }

                // The current row is a DataRowView; CheckString and CheckInt convert its three
                // column values.
                DataRowView r = (DataRowView)currentRow;
                string rowText = (string)CheckString(r[(string)BoxInt32(10330)]);
                context.AccountID = CheckInt(r[(string)BoxInt32(73402)]);
                context.FriendID = CheckInt(r[(string)BoxInt32(5968)]);
                // Both users are cleared before the load, so the previous selection is not shown
                // alongside the new conversation.
                this.PeerUser = null;
                this.SelectedUser = null;

                // The base filter combines the row text, account id and friend id, each between
                // fixed fragments.
                KeywordFilter = string.Concat(new object[]
                {
                    BoxInt32(73424),
                    rowText,
                    BoxInt32(73442),
                    context.AccountID,
                    BoxInt32(73478),
                    context.FriendID
                });

                // Unlike the operator, the department has no combo fallback here; only the
                // departmentId field adds it.
                if (!string.IsNullOrEmpty(departmentId))
                {
                    KeywordFilter = KeywordFilter + BoxInt32(73510) + departmentId + BoxInt32(73560);
                }

                if (!string.IsNullOrEmpty(operatorId))
                {
                    KeywordFilter = KeywordFilter + BoxInt32(73568) + operatorId + BoxInt32(826);
                }
                else
                {
                    int operatorValue = this.ComboOperator;
                    if (operatorValue > 0)
                    {
                        KeywordFilter = KeywordFilter + BoxInt32(73568) + operatorValue + BoxInt32(826);
                    }
                }

                if (!string.IsNullOrEmpty(TitleText) && IsSafeSql(TitleText))
                {
                    KeywordFilter = KeywordFilter + BoxInt32(73604) + TitleText + BoxInt32(73648);
                }

                ExportPath = (string)BoxInt32(73658);
                // The message strip uses pages of 10 from this search on.
                SetPageStripPageSize(toolStrip, 10);

                // Six values in order: page index, page size, start time, end time, keyword
                // filter, export path.
                object[] parms = new object[]
                {
                    GetCurrentPageIndex(toolStrip),
                    GetPageSize(toolStrip),
                    FilterStartTime,
                    FilterEndTime,
                    KeywordFilter,
                    ExportPath
                };
                context.parms = parms;
                new Action(context.LoadSelectedHistory).BeginInvoke(null, null);
            }
            catch (Exception ex4)
            {
                LogMessage(BoxInt32(73704) + ex4.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMessagePageChanging(object sender, PageChangingEventArgs e)
        {
            MessagePageLoad context = new MessagePageLoad();
            context.Owner2 = this;
            // Later message pages reuse KeywordFilter, the time range and ExportPath from the last
            // OnSearch with the strip's new page index.
            object[] parms = new object[]
            {
                GetCurrentPageIndex(toolStrip),
                GetPageSize(toolStrip),
                FilterStartTime,
                FilterEndTime,
                KeywordFilter,
                ExportPath
            };
            context.parms = parms;
            new Action(context.LoadPagedMessages).BeginInvoke(null, null);
        }
    }
}
