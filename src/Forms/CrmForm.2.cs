using System;
using System.Web;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Properties;

namespace WeChat.Forms
{
    /// <summary>
    /// 客户关系管理
    /// </summary>
    public partial class CrmForm : Form
    {
        /// <summary>
        /// Formatting failures are logged instead of propagating out of the grid's formatting
        /// event.
        /// </summary>
        private void OnClientGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells arrive with RowIndex -1 and keep their own text.
                if (e.RowIndex < 0) return;

                string columnName = XovrGefiDg.Columns[e.ColumnIndex].Name;

                if (string.Compare(columnName, (string)GetItemByIndex(38034)) == 0)
                {
                    // Only codes 1 and 2 get text; any other code, including 0 from a null value,
                    // shows blank.
                    switch (Convert.ToInt32(e.Value))
                    {
                        case 1:
                            e.Value = Resources.sex_b;
                            break;
                        case 2:
                            e.Value = Resources.sex;
                            break;
                        default:
                            e.Value = string.Empty;
                            break;
                    }
                    return;
                }

                if (string.Compare(columnName, (string)GetItemByIndex(38104)) == 0)
                {
                    string sValue = (string)GetCategoryName(Convert.ToInt32(e.Value));
                    e.Value = string.IsNullOrEmpty(sValue) ? string.Empty : sValue;
                    return;
                }

                if (string.Compare(columnName, (string)GetItemByIndex(38124)) == 0)
                {
                    // Convert.ToDateTime(null) gives DateTime.MinValue, so a missing date shows
                    // blank instead of the year 0001.
                    DateTime dtValue = Convert.ToDateTime(e.Value);
                    e.Value = (dtValue == DateTime.MinValue) ? string.Empty : dtValue.ToString((string)GetItemByIndex(30112));
                }
            }
            catch (Exception ex)
            {
                LogMessage(string.Concat(@"客户列表取值发生冲突。", ex.ToString()));
            }
        }

        private void OnMainToggleClick(object sender, EventArgs e)
        {
            // The labels are picked from the state before the flip below; flipping first would
            // swap them.
            mainToggleButton.Text = (mainSplit.Panel1Collapsed) ? Resources.ta : Resources.tb;
            mainToggleButton.ToolTipText = (mainSplit.Panel1Collapsed) ? Resources.c : Resources.d;
            mainSplit.Panel1Collapsed = !mainSplit.Panel1Collapsed;
        }

        private void OnSideToggleClick(object sender, EventArgs e)
        {
            sideSplit.Panel1Collapsed = !sideSplit.Panel1Collapsed;
            // The button stays checked exactly while the side panel is visible.
            sideToggleButton.Checked = !sideSplit.Panel1Collapsed;
        }

        // 添加客户
        private void OnAddClientClick(object sender, EventArgs e)
        {
            var frmAddClient = new frmAddClient();
            if (frmAddClient.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's values are copied into the state so the queued add still has them
                // after the dialog is gone.
                var state = new ClientAddState();
                state.Owner = this;
                state.BasicInfo = frmAddClient.BasicInfo;
                state.Consume = frmAddClient.Consume;
                state.FriendCircle = frmAddClient.FriendCircle;
                state.Demand = frmAddClient.Demand;

                statusLabel.Text = @"添加成功！";
                ShowWaiting();
                BeginInvokeAction(new Action(state.Apply), null, null);
            }
            frmAddClient.Dispose();
        }

        //  客户分类
        private void OnClientCategoryClick(object sender, EventArgs e)
        {
            var frmClientCategory = new frmClientCategory();
            frmClientCategory.ShowDialog(this);
        }

        private void OnLoadDataClick(object sender, EventArgs e)
        {
            RemarkTags();
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            CproTags();
        }

        //  删除客户
        private void OnDeleteClientClick(object sender, EventArgs e)
        {
            var state = new ClientDeleteState();
            state.Owner = this;
            state.Item = GetCurrentBasicInfo();
            // With no current client, return before asking for confirmation.
            if (state.Item == null) return;

            var sCaption = "点击【是】确认删除";
            var sInfo = @"确定删除该客户吗？";
            // Button2 (No) is the default, so pressing Enter does not delete.
            var result = MessageBox.Show(this, sInfo, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (!(result == DialogResult.Yes)) return;
            statusLabel.Text = @"开始删除客户...";
            ShowWaiting();
            BeginInvokeAction(new Action(state.Apply), null, null);
        }

        private void OnTagsClick(object sender, EventArgs e)
        {
            // Only one tag window is kept: an owned window with the matching name is shown and
            // focused instead of opening another.
            Form[] ownedForms = this.OwnedForms;
            for (int i = 0; i < ownedForms.Length; i++)
            {
                if (ownedForms[i].Name == (string)GetItemByIndex(38208))
                {
                    ownedForms[i].Show();
                    ownedForms[i].BringToFront();
                    ownedForms[i].Activate();
                    return;
                }
            }
            frmTags frmTags = new frmTags();
            // Showing with this form as owner puts the window in OwnedForms, so the loop above
            // finds it next time.
            frmTags.Show(this);
        }

        private bool settingSearchPlaceholder;

        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            if (settingSearchPlaceholder || searchBox.Text != "关键词搜索...") return;
            searchBox.ForeColor = Color.Black;
            searchBox.Text = "";
        }

        private void OnSearchTextValidated(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty.
            if (searchBox.Text.Trim().Length == 0)
            {
                settingSearchPlaceholder = true;
                searchBox.Text = "关键词搜索...";
                settingSearchPlaceholder = false;
                searchBox.ForeColor = Color.Gray;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the form holds no designer components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
