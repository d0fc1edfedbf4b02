/*
 * Handles the knowledge window's context-menu, grid and tree events. Saving copies the selected
 * entry into a frmKnowledgeItem dialog. After OK it builds a JObject from the edited values and
 * runs an ExportContext in the background. Deleting collects the checked row ids plus the selected
 * entry's id, asks for confirmation, then runs a DeleteContext in the same way. Both paths disable
 * the save button only once the user has committed, so cancelling leaves the window as it was. The
 * remaining handlers swap raw cell values for readable text, reset tree-node colours, show or hide
 * menu items and clear the search placeholder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;
using Newtonsoft.Json.Linq;

namespace WeChat.Forms
{
    public partial class frmKnowledge
    {

        #region "右键菜单"


        private void SaveItems(object sender, EventArgs e)
        {
            // The cursor carries the form and the chosen entry, so the background Run can reach
            // both after this handler returns.
            ItemCursor cursor = new ItemCursor();
            cursor.owner = this;
            cursor.current = GetSelectedKnowledge();
            if (cursor.current == null)
            {
                return;
            }

            frmKnowledgeItem item = new frmKnowledgeItem();
            SetItemTypeId(item, GetKnowledgeTypeId2(cursor.current));
            SetItemQuestion(item, GetKnowledgeQuestion(cursor.current));
            SetItemAnswer(item, GetKnowledgeAnswer(cursor.current));
            SetItemKeywords(item, GetKnowledgeKeywords(cursor.current));
            SetItemId(item, GetKnowledgeId(cursor.current));
            SetItemSpan1(item, GetKnowledgeSpan1(cursor.current));
            SetItemAnswer1(item, GetKnowledgeAnswer1(cursor.current));
            SetItemSpan2(item, GetKnowledgeSpan2(cursor.current));
            SetItemAnswer2(item, GetKnowledgeAnswer2(cursor.current));
            SetItemSpan3(item, GetKnowledgeSpan3(cursor.current));
            SetItemAnswer3(item, GetKnowledgeAnswer3(cursor.current));

            // On Cancel nothing is sent and the save button stays enabled, because
            // DisableSaveButton is reached only after OK.
            if (item.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            ExportContext context = new ExportContext();
            context.cursor = cursor;
            DisableSaveButton();

            // Type and id are stored as long tokens, the three span values as int tokens and the
            // text fields as ordinary tokens. The type and answer keys use the same lookups that
            // FormatItemCell compares against column names.
            context.jObject = new JObject();
            context.jObject.Add(LookupString(54812), ToJsonToken(GetItemQuestion(item)));
            context.jObject.Add(LookupString(54832), ToJsonToken(GetItemAnswer(item)));
            context.jObject.Add(LookupString(54864), ToJsonToken(GetItemKeywords(item)));
            context.jObject.Add(LookupString(54848), LongToJsonToken(GetItemTypeId(item)));
            context.jObject.Add(LookupString(5968), LongToJsonToken(GetItemId(item)));
            context.jObject.Add(LookupString(54884), IntToJsonToken(GetItemSpan1(item)));
            context.jObject.Add(LookupString(54898), ToJsonToken(GetItemAnswer1(item)));
            context.jObject.Add(LookupString(54916), IntToJsonToken(GetItemSpan2(item)));
            context.jObject.Add(LookupString(54930), ToJsonToken(GetItemAnswer2(item)));
            context.jObject.Add(LookupString(54948), IntToJsonToken(GetItemSpan3(item)));
            context.jObject.Add(LookupString(54962), ToJsonToken(GetItemAnswer3(item)));

            // BeginInvoke runs Run on a thread-pool thread without waiting and without a callback,
            // so the handler returns at once.
            new Action(context.Run).BeginInvoke(null, null);
        }

        private void DeleteSelectedItems(object sender, EventArgs e)
        {
            DeleteContext context = new DeleteContext();
            context.owner = this;
            context.current = GetSelectedKnowledge();
            if (context.current == null)
            {
                return;
            }

            // A row counts as checked when column 0 validates to 1, and its id is then read from
            // column 1. For example, with checked rows holding ids 7 and 9 and selected entry 12,
            // ids becomes {7, 9, 12}.
            context.ids = new List<Int64>();
            for (int i = 0; i < this.itemsGrid.Rows.Count; i++)
            {
                var cells = this.itemsGrid.Rows[i].Cells;
                if (ValidateInt(cells[0].Value) == 1)
                {
                    context.ids.Add(ParseLongValue(cells[1].Value));
                }
            }
            // The selected entry is always deleted, but it is added only if it was not already
            // checked, so no id appears twice.
            if (!context.ids.Contains(GetKnowledgeId(context.current)))
            {
                context.ids.Add(GetKnowledgeId(context.current));
            }

            var caption = (string)GetNavigationState();
            var confirmText = (string)GetDataSource2();
            // With more than one id, as in the example above with three, the plural prompt
            // replaces the single-item text.
            if (context.ids.Count > 1)
            {
                confirmText = (string)GetMultipleDeletePrompt();
            }
            var confirmButtons = MessageBoxButtons.YesNo;
            // Button2 makes No the default, so pressing Enter does not delete.
            var confirmResult = MessageBox.Show(this, confirmText, caption, confirmButtons,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (confirmResult != DialogResult.Yes)
            {
                return;
            }

            SetToolStripItemText(this.statusLabel, GetOperators());
            DisableSaveButton();

            new Action(context.Run).BeginInvoke(null, null);
        }

        private void FormatItemCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A RowIndex of -1 means the header row, which has no value to format.
                if (e.RowIndex < 0)
                {
                    return;
                }

                var columnName = this.itemsGrid.Columns[e.ColumnIndex].DataPropertyName;
                if (CompareStrings(columnName, LookupString(40916)) == 0)
                {
                    // Operator ids that have no match show GetActiveData instead of a name.
                    var operatorItem = (OperatorItem)GetOperatorById(ValidateInt(e.Value));
                    if (operatorItem == null)
                        e.Value = GetActiveData();
                    else
                        e.Value = GetOperatorName(operatorItem);
                }
                else if (CompareStrings(columnName, LookupString(54848)) == 0)
                {
                    // The itemLabels dictionary maps type ids to labels. An unknown id shows
                    // GetOperatorData.
                    var typeId = ParseLongValue(e.Value);
                    if (itemLabels.ContainsKey(typeId))
                        e.Value = itemLabels[typeId];
                    else
                        e.Value = GetOperatorData();
                }
                else if (CompareStrings(columnName, LookupString(54832)) == 0
                    || CompareStrings(columnName, LookupString(54898)) == 0
                    || CompareStrings(columnName, LookupString(54930)) == 0
                    || CompareStrings(columnName, LookupString(54962)) == 0)
                {
                    // Picture content is tested before file content. Text that matches neither
                    // keeps its original value.
                    var content = e.Value.ToString();
                    if (IsPictureContent(content))
                        e.Value = LookupString(5234);
                    else if (IsFileContentValid(content))
                        e.Value = LookupString(30354);
                }
            }
            catch (Exception errkB) { LogMessage(LookupString(54980) + errkB.ToString()); }
        }

        private void HighlightTreeNode(object sender, TreeViewCancelEventArgs e)
        {
            // This runs before the selection moves, so it resets the node that is about to lose
            // selection to the default colours.
            var node = this.categoryTree.SelectedNode;
            if (node != null)
            {
                node.ForeColor = GetDefaultTextColor();
                node.BackColor = Color.Empty;
            }
        }

        private void UpdateMenuState(object sender, EventArgs e)
        {
            long pId = 0;
            var node = this.categoryTree.SelectedNode;

            var b1 = node != null;
            if (b1)
            {
                // The Tag is read as the category id. With no selection or an id of 0 or less, the
                // delete and export items are hidden.
                pId = Convert.ToInt64(node.Tag);
            }
            this.deleteMenuItem.Visible = (pId > 0);
            this.exportMenuItem.Visible = (pId > 0);
        }

        void ApplySearchFilter(object sender, EventArgs e)
        {
            // The box is cleared only while it shows the GetControlTextSource placeholder, so text
            // the user typed is kept.
            if (CompareStrings(this.searchBox.Text, GetControlTextSource()) != 0)
            {
                return;
            }
            this.searchBox.ForeColor = GetDefaultTextColor();
            this.searchBox.Text = "";
        }

        #endregion
    }
}
