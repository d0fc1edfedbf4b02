namespace WeChat.Forms
{
    using System;

    using System.Collections.Generic;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;

    public partial class frmKnowledge : Form
    {

        #region 菜单

        /// <summary>
        /// Adds a new entry under the category selected in the tree. The dialog starts empty except
        /// for the type id, which is taken from the node tag.
        /// </summary>
        private void AddItem(object sender, EventArgs args)
        {
            var node = (TreeNode)GetSelectedNode(knowledgeTree);
            if (node == null)
            {
                return;
            }
            var typeId = ToLongValue(GetNodeTag(node));

            frmKnowledgeItem dlg = new frmKnowledgeItem();
            SetItemTypeId(dlg, typeId);
            // Cancelling returns before the status label or save state is touched.
            if (ShowEditDialog(dlg, this) != DialogResult.OK)
            {
                return;
            }

            var context = new NewItemSave();
            context.addOwner = this;
            SetItemText(statusLabel, GetEditSource());
            DisableSave();

            // Unlike the edit path, no id property is written here, and one field is always set to
            // 0.
            context.jObject = new JObject();
            AddJsonProperty(context.jObject, LookupString(54230), ToJsonString(GetItemQuestion(dlg)));
            AddJsonProperty(context.jObject, LookupString(54250), ToJsonString(GetItemAnswer(dlg)));
            AddJsonProperty(context.jObject, LookupString(54266), ToJsonLong(GetItemTypeId(dlg)));
            AddJsonProperty(context.jObject, LookupString(54282), ToJsonString(GetItemKeywords(dlg)));
            AddJsonProperty(context.jObject, LookupString(10894), ToJsonInt(0));
            AddJsonProperty(context.jObject, LookupString(54302), ToJsonInt(GetItemSpan1(dlg)));
            AddJsonProperty(context.jObject, LookupString(54316), ToJsonString(GetItemAnswer1(dlg)));
            AddJsonProperty(context.jObject, LookupString(54334), ToJsonInt(GetItemSpan2(dlg)));
            AddJsonProperty(context.jObject, LookupString(54348), ToJsonString(GetItemAnswer2(dlg)));
            AddJsonProperty(context.jObject, LookupString(54366), ToJsonInt(GetItemSpan3(dlg)));
            AddJsonProperty(context.jObject, LookupString(54380), ToJsonString(GetItemAnswer3(dlg)));

            // The save is posted to run after this handler returns. Save is disabled before that.
            BeginInvokeAction(new Action(context.SaveNewItem), null, null);
        }

        /// <summary>
        /// Edits the selected entry. The dialog is pre-filled from it, and the packed JSON also
        /// carries its id.
        /// </summary>
        private void EditItem(object sender, EventArgs args)
        {
            var state = new EditedItem();
            state.editOwner = this;
            state.current = GetSelectedKnowledge();
            if (state.current == null)
            {
                return;
            }

            frmKnowledgeItem dlg = new frmKnowledgeItem();
            SetItemTypeId(dlg, GetKnowledgeTypeId(state.current));
            SetItemQuestion(dlg, GetKnowledgeQuestion(state.current));
            SetItemAnswer(dlg, GetKnowledgeAnswer(state.current));
            SetItemKeywords(dlg, GetKnowledgeKeywords(state.current));
            SetItemId(dlg, GetKnowledgeId(state.current));
            SetItemSpan1(dlg, GetKnowledgeSpan1(state.current));
            SetItemAnswer1(dlg, GetKnowledgeAnswer1(state.current));
            SetItemSpan2(dlg, GetKnowledgeSpan2(state.current));
            SetItemAnswer2(dlg, GetKnowledgeAnswer2(state.current));
            SetItemSpan3(dlg, GetKnowledgeSpan3(state.current));
            SetItemAnswer3(dlg, GetKnowledgeAnswer3(state.current));
            if (ShowEditDialog(dlg, this) != DialogResult.OK)
            {
                return;
            }

            var json = new EditedItemSave();
            json.editState = state;
            DisableSave();

            json.jObject = new JObject();
            AddJsonProperty(json.jObject, LookupString(54230), ToJsonString(GetItemQuestion(dlg)));
            AddJsonProperty(json.jObject, LookupString(54250), ToJsonString(GetItemAnswer(dlg)));
            AddJsonProperty(json.jObject, LookupString(54282), ToJsonString(GetItemKeywords(dlg)));
            AddJsonProperty(json.jObject, LookupString(54266), ToJsonLong(GetItemTypeId(dlg)));
            AddJsonProperty(json.jObject, LookupString(5968), ToJsonLong(GetItemId(dlg)));
            AddJsonProperty(json.jObject, LookupString(54302), ToJsonInt(GetItemSpan1(dlg)));
            AddJsonProperty(json.jObject, LookupString(54316), ToJsonString(GetItemAnswer1(dlg)));
            AddJsonProperty(json.jObject, LookupString(54334), ToJsonInt(GetItemSpan2(dlg)));
            AddJsonProperty(json.jObject, LookupString(54348), ToJsonString(GetItemAnswer2(dlg)));
            AddJsonProperty(json.jObject, LookupString(54366), ToJsonInt(GetItemSpan3(dlg)));
            AddJsonProperty(json.jObject, LookupString(54380), ToJsonString(GetItemAnswer3(dlg)));

            BeginInvokeAction(new Action(json.SaveEditedItem), null, null);
        }

        /// <summary>
        /// Deletes every row whose first cell reads 1, plus the selected entry, after a Yes/No
        /// prompt.
        /// </summary>
        private void DeleteSelectedItems(object sender, EventArgs args)
        {
            var state = new DeleteState();
            state.deleteOwner = this;
            state.current = GetSelectedKnowledge();
            if (state.current == null)
            {
                return;
            }

            state.ids = new List<long>();
            for (int i = 0; i < GetRowCount(GetGridRows(ItemsGrid)); i++)
            {
                var cells = GetRowCells(GetGridRow(GetGridRows(ItemsGrid), i));
                if (IsValidInt(GetCellValue(GetCell(cells, 0))) == 1)
                {
                    state.ids.Add(ToLongValue(GetCellValue(GetCell(cells, 1))));
                }
            }
            // The selected entry is always deleted, even when its row is unchecked. The Contains
            // check keeps it from being added twice, and the list is never empty from here on.
            if (!state.ids.Contains(GetKnowledgeId(state.current)))
            {
                state.ids.Add(GetKnowledgeId(state.current));
            }

            var caption = GetLocalStore();
            var text = GetKnowledgeCache();
            // With more than one id, the prompt switches to the other text.
            if (GetListCount(state.ids) > 1)
            {
                text = GetFormState();
            }

            // Button2 makes No the default, so pressing Enter does not delete.
            var dlgResult = ShowMessage(
                this,
                text,
                caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2
                );
            if (dlgResult != DialogResult.Yes)
            {
                return;
            }

            SetItemText(statusLabel, GetKnowledgeSource());
            DisableSave();
            BeginInvokeAction(new Action(state.DeleteItems), null, null);
        }

        private void UpdateMenuState(object sender, EventArgs args)
        {
            // With no selected node the id stays 0, which disables both items. Only a positive tag
            // enables them.
            long id = 0L;
            var node = (TreeNode)GetSelectedNode(knowledgeTree);
            if (node != null)
            {
                id = ToLongValue(GetNodeTag(node));
            }

            SetItemEnabled(editTypeMenuItem, id > 0L);
            SetItemEnabled(deleteTypeMenuItem, id > 0L);
        }

        #endregion

    }
}
