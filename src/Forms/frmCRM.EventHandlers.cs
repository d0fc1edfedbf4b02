/*
 * Backs the customer-management window. Grid formatting swaps stored status codes, category ids
 * and dates for readable text as each cell is painted. Button handlers collapse or expand the
 * split panels and open the add-client, category and tag dialogs. Saving and deleting a client run
 * on a thread-pool thread after BeginBusy, so the window stays responsive while the work runs. The
 * search box shows a gray hint text, taken from GetCurrentView, while the user has typed nothing.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    public partial class frmCRM : Form
    {
        private void OnClientGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                #region 格式化

                // Header cells have a negative RowIndex and carry no data, so they are left alone.
                if (e.RowIndex < 0)
                {
                    return;
                }
                string propertyName = this.clientGrid.Columns[e.ColumnIndex].DataPropertyName;
                // The column is matched by its DataPropertyName rather than its position, so
                // reordering the columns does not change the formatting.
                if (string.Compare(propertyName, (string)LookupItem(34620)) == 0)
                {
                    // Status code 1 maps to ReadThirdValue and 2 to ReadSecondValue; any other
                    // code, including an unparsed value, falls back to ReadFirstValue.
                    switch (CheckInt(e.Value))
                    {
                        case 1:
                            e.Value = ReadThirdValue();
                            break;
                        case 2:
                            e.Value = ReadSecondValue();
                            break;
                        default:
                            e.Value = ReadFirstValue();
                            break;
                    }
                }
                else if (string.Compare(propertyName, (string)LookupItem(38686)) == 0)
                {
                    string title = (string)GetCategoryTitleById(CheckInt(e.Value));
                    // A category id with no title, such as a deleted category, shows the same
                    // fallback text as an unknown status.
                    e.Value = string.IsNullOrEmpty(title) ? ReadFirstValue() : title;
                }
                else if (string.Compare(propertyName, (string)LookupItem(38706)) == 0)
                {
                    DateTime dt = CheckDateTime(e.Value);
                    // A MinValue result shows the fallback text instead of the year-one date.
                    e.Value = dt == DateTime.MinValue ? ReadFirstValue() : dt.ToString((string)LookupItem(30694));
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Formatting errors are only logged, so one bad value cannot break painting of the
                // whole grid; the cell keeps whatever Value it had when the error happened.
                LogMessage((string)LookupItem(38726) + ex.ToString());
            }
        }

        private void OnToggleDetailClick(object sender, EventArgs e)
        {
            // The label and arrow are chosen from the state before the flip, so they describe the
            // action the next click will take.
            editClientButton.Text = this.mainSplitContainer.Panel2Collapsed ? "收起" : "展开";
            editClientButton.Image = this.mainSplitContainer.Panel2Collapsed ? WeChat.Properties.Resources.arrow_small_down16 : WeChat.Properties.Resources.arrow_small_up16;
            this.mainSplitContainer.Panel2Collapsed = !this.mainSplitContainer.Panel2Collapsed;
        }

        private void OnSideSplitToggleClick(object sender, EventArgs e)
        {
            this.sideSplitContainer.Panel1Collapsed = !this.sideSplitContainer.Panel1Collapsed;
            // The check state mirrors whether the side panel is visible, so it is set after the
            // collapse flag changes.
            sideToggleButton.Checked = !this.sideSplitContainer.Panel1Collapsed;
        }

        private void OnAddClientClick(object sender, EventArgs e)
        {
            frmAddClient frm = new frmAddClient();
            var result = frm.ShowDialog(this);
            // A cancelled dialog saves nothing and leaves the busy state untouched.
            if (DialogResult.OK != result)
            {
                frm.Dispose();
                return;
            }
            ClientDraft draft = new ClientDraft();
            // The draft keeps a reference to this form so the background save can report back to
            // it.
            draft.Owner = this;
            draft.BasicInfo = frm.BasicInfo;
            draft.Consume = frm.Consume;
            draft.FriendCircle = frm.FriendCircle;
            draft.Demand = frm.Demand;
            frm.Dispose();
            this.statusLabel.Text = "客户保存中...";
            BeginBusy();
            // BeginInvoke runs Save on a thread-pool thread, so BeginBusy must come first to mark
            // the window busy before the work starts.
            new Action(draft.Save).BeginInvoke(null, null);
        }

        private void OnClientCategoryClick(object sender, EventArgs e)
        {
            frmClientCategory frm = new frmClientCategory();
            var result = frm.ShowDialog(this);
            frm.Dispose();
            if (DialogResult.OK != result)
            {
                return;
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshClients();
        }

        private void OnResetFiltersClick(object sender, EventArgs e)
        {
            ResetFilters();
        }

        private void OnDeleteClientClick(object sender, EventArgs e)
        {
            DeleteContext context = new DeleteContext();
            context.Owner = this;
            context.item = GetSelectedCRM();
            // With no row selected there is nothing to confirm, so no dialog is shown.
            if (context.item == null)
            {
                return;
            }
            string aa = "点击【是】确认删除";
            string text = "确定删除该客户吗？";
            MessageBoxButtons bb = MessageBoxButtons.YesNo;
            // The default button is No (Button2), so pressing Enter in the prompt does not delete
            // the client.
            if (DialogResult.Yes != MessageBox.Show(this, text, aa, bb, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            this.statusLabel.Text = "客户删除中...";
            BeginBusy();
            new Action(context.Delete).BeginInvoke(null, null);
        }

        private void OnProcessSelectedRows(object sender, EventArgs e)
        {
            for (int i = 0; i < this.OwnedForms.Length; i++)
            {
                // An owned window whose Name matches the looked-up string is brought forward
                // instead of opening a second one.
                if (this.OwnedForms[i].Name == (string)LookupItem(38790))
                {
                    this.OwnedForms[i].BringToFront();
                    this.OwnedForms[i].Focus();
                    this.OwnedForms[i].Activate();
                    return;
                }
            }
            frmTags frm = new frmTags();
            // The tag window is opened modeless and owned by this form, which is what lets the
            // loop above find it later.
            frm.Show(this);
        }

        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            // The box is cleared only when its text equals the hint exactly, so real input that
            // differs is never erased.
            bool show = string.Compare(this.searchBox.Text, GetCurrentView()) == 0;
            if (!show)
            {
                return;
            }
            this.searchBox.ForeColor = Color.Black;
            this.searchBox.Text = "";
        }

        private void OnSearchBoxLeave(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty, so the hint replaces it.
            bool empty = string.IsNullOrEmpty(this.searchBox.Text.Trim());
            if (!empty)
            {
                return;
            }
            this.searchBox.Text = GetCurrentView();
            this.searchBox.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
