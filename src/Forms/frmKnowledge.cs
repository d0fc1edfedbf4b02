/*
 * Drives a category tree and a paged grid of knowledge entries. Selecting a node stores its
 * numeric tag in selectedTypeId, resets the pager and calls SaveKnowledge, which captures page
 * index, page size, type id, i7bcffup2d and selectedKey and queues the request through
 * BeginInvokeAction. The category and entry handlers follow a common path: show a modal dialog,
 * stop on anything but OK, build a JObject payload, disable the save button and queue the request.
 * The fields that SaveKnowledge reads are shared by every page request, so handlers must set them
 * before calling it.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
        /// <summary>
        /// Returns the screen to its starting state: it clears i7bcffup2d, shows gray text in the
        /// search box and disables edit and delete because the table is about to be emptied. It
        /// then puts the pager back at page 1 with zero records. LoadKnowledgeTypes is queued with
        /// BeginInvokeAction, so it runs after the current event returns, and this method requests
        /// no entries itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadKnowledge()
        {
            this.i7bcffup2d = "";
            SetToolStripItemText(this.searchBox, GetControlTextSource());
            SetToolStripItemForeColor(this.searchBox, GetGrayColor());
            this.editButton.Enabled = this.deleteButton.Enabled = false;
            ClearDataTable(GetKnowledgeTable(this.knowledgeData));
            SetCurrentPageIndex(this.toolStrip, 1);
            SetRecordCount(this.toolStrip, 0);
            SetToolStripItemText(this.b3HcovIur2, GetKnowledgeBindingSource());
            BeginInvokeAction(new Action(this.LoadKnowledgeTypes), null, null);
        }

        /// <summary>
        /// Every handler in this form calls this before queuing a request, so the save button
        /// cannot start a second request while one is pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableSaveButton()
        {
            this.saveButton.Enabled = false;
        }

        /// <summary>
        /// Undoes DisableSaveButton and puts a status text on b3HcovIur2 at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableSaveWithStatus()
        {
            SetToolStripItemText(this.b3HcovIur2, GetSelectedKnowledgeSource());
            this.saveButton.Enabled = true;
        }

        /// <summary>
        /// Any page change requests a page again, and SaveKnowledge reads the pager's current index
        /// and size at that moment. Only exceptions thrown while the request is being built are
        /// caught and logged here. Work that BeginInvokeAction queues runs later, outside this try
        /// block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageChanging(object sender, WeChat.Controls.PageChangingEventArgs e)
        {
            try
            {
                this.SaveKnowledge();
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(LookupString(54660), ex.ToString()));
            }
        }

        /// <summary>
        /// Despite its name, this builds a page request. The five values go into an object array in
        /// a fixed order: page index, page size, type id, i7bcffup2d and selectedKey. The array is
        /// filled now, so changing these fields after the call does not alter the queued request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveKnowledge()
        {
            SaveContext context = new SaveContext();
            context.xe = this;
            this.DisableSaveButton();
            context.parms = new object[] { GetCurrentPageIndex(this.toolStrip), GetPageSize(this.toolStrip), this.selectedTypeId, this.i7bcffup2d, this.selectedKey };
            BeginInvokeAction(new Action(context.xf), null, null);
        }

        /// <summary>
        /// Returns null when the binding source has no current row, for example when the table is
        /// empty. Otherwise it converts the row behind the current item into a Knowledge. The cast
        /// to DataRowView requires the binding source to be bound to DataTable or DataView data,
        /// and any other item type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Knowledge GetSelectedKnowledge()
        {
            object current = this.knowledgeBindingSource.Current;
            if (current == null)
            {
                return null;
            }
            DataRowView view = (DataRowView)current;
            Knowledge knowledge = WeChat.Code.CheckData.ConvertToModel<Knowledge>((DataRow)view.Row);
            return knowledge;
        }

        /// <summary>
        /// Edit and delete are enabled exactly when a row is current. If the conversion throws,
        /// both assignments are skipped, the buttons keep their previous state and the error is
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateButtonStates(object sender, EventArgs e)
        {
            try
            {
                Knowledge knowledge = this.GetSelectedKnowledge();
                this.deleteButton.Enabled = knowledge != null;
                this.editButton.Enabled = knowledge != null;
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(LookupString(54736), ex.ToString()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReloadClicked(object sender, EventArgs e)
        {
            this.ReloadKnowledge();
        }

        /// <summary>
        /// Highlights the node and stores its tag as the type id. It then resets the pager to page
        /// 1 with zero records so the new category starts at its first page. selectedTypeId and
        /// selectedKey must be assigned before SaveKnowledge, because that method captures them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            TreeNode currentNode = (TreeNode)GetSelectedNode(this.categoryTree);
            if (currentNode == null)
            {
                return;
            }
            SetTreeNodeForeColor(currentNode, GetWhiteColor());
            SetTreeNodeBackColor(currentNode, GetHighlightColor());
            this.selectedTypeId = ParseLongValue(GetTreeNodeTag(currentNode));
            SetCurrentPageIndex(this.toolStrip, 1);
            SetRecordCount(this.toolStrip, 0);
            this.selectedKey = (string)LookupString(37992);
            this.SaveKnowledge();
        }

        /// <summary>
        /// Does nothing when no node is selected or the node's tag parses to 0. The dialog starts
        /// with the node's id and text. Cancelling, or keeping the same name (CompareStrings
        /// returns 0), sends no request. For example, renaming the node with tag 12 from "Salary"
        /// to "Pay" sends a payload holding "Pay" and 12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditTypeClicked(object sender, EventArgs e)
        {
            TypeEditContext context = new TypeEditContext();
            context.xr = this;
            context.node = (TreeNode)GetSelectedNode(this.categoryTree);
            if (context.node == null || ParseLongValue(GetTreeNodeTag(context.node)) == 0L)
            {
                return;
            }
            context.currenttypeid = ParseLongValue(GetTreeNodeTag(context.node));

            frmKnowledgeTypeEdit frmKnowledgeTypeEdit1 = new frmKnowledgeTypeEdit();
            SetEditId(frmKnowledgeTypeEdit1, context.currenttypeid);
            SetEditName(frmKnowledgeTypeEdit1, GetTreeNodeText(context.node));
            bool result = ShowDialogWithOwner(frmKnowledgeTypeEdit1, this) == DialogResult.OK;
            if (!result)
            {
                return;
            }

            // The request keeps the context so that the queued work can still reach the tree node
            // and its id after this handler returns.
            TypeEditRequest request = new TypeEditRequest();
            request.xn = context;
            bool unchanged = CompareStrings(GetEditName(frmKnowledgeTypeEdit1), GetTreeNodeText(request.xn.node)) == 0;
            if (unchanged)
            {
                return;
            }
            this.DisableSaveButton();
            request.jObject = new JObject();
            AddJsonProperty(request.jObject, LookupString(158), ToJsonToken(GetEditName(frmKnowledgeTypeEdit1)));
            AddJsonProperty(request.jObject, LookupString(5968), LongToJsonToken(request.xn.currenttypeid));
            BeginInvokeAction(new Action(request.xo), null, null);
        }

        /// <summary>
        /// Unlike rename and delete, this accepts a node whose tag is 0, and that id becomes the
        /// parent id passed to the dialog. The payload holds the entered name, the parent id read
        /// back from the dialog and a constant integer 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddTypeClicked(object sender, EventArgs e)
        {
            TypeAddContext context = new TypeAddContext();
            context.xm = this;
            context.node = (TreeNode)GetSelectedNode(this.categoryTree);
            if (context.node == null)
            {
                return;
            }
            long id1 = ParseLongValue(GetTreeNodeTag(context.node));

            frmKnowledgeTypeEdit frmKnowledgeTypeEdit1 = new frmKnowledgeTypeEdit();
            SetEditPid(frmKnowledgeTypeEdit1, id1);
            bool result = ShowDialogWithOwner(frmKnowledgeTypeEdit1, this) == DialogResult.OK;
            if (!result)
            {
                return;
            }

            TypeAddRequest request = new TypeAddRequest();
            request.xi = context;
            SetToolStripItemText(this.b3HcovIur2, GetCachedKnowledgeTypes());
            this.DisableSaveButton();
            request.jObject = new JObject();
            AddJsonProperty(request.jObject, LookupString(158), ToJsonToken(GetEditName(frmKnowledgeTypeEdit1)));
            AddJsonProperty(request.jObject, LookupString(54802), LongToJsonToken(GetEditPid(frmKnowledgeTypeEdit1)));
            AddJsonProperty(request.jObject, LookupString(10894), IntToJsonToken(0));
            BeginInvokeAction(new Action(request.xj), null, null);
        }

        /// <summary>
        /// Acts on the selected tree node, not on the grid row, and skips nodes whose tag is 0. The
        /// confirmation uses Yes/No with Button2, which is No, as the default, so pressing Enter
        /// does not delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            TypeDeleteContext context = new TypeDeleteContext();
            context.xt = this;
            context.node = (TreeNode)GetSelectedNode(this.categoryTree);
            if (context.node == null || ParseLongValue(GetTreeNodeTag(context.node)) == 0L)
            {
                return;
            }
            context.currenttypeid = ParseLongValue(GetTreeNodeTag(context.node));

            string caption = (string)GetNavigationState();
            string text = (string)GetCurrentSession();
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = ShowMessage(this, text, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
            {
                return;
            }
            SetToolStripItemText(this.b3HcovIur2, GetOperators());
            this.DisableSaveButton();
            BeginInvokeAction(new Action(context.xu), null, null);
        }

        /// <summary>
        /// Any selected node, including one with tag 0, supplies the starting type id. After OK,
        /// the type id is read back from the dialog, so the value sent is the dialog's value, not
        /// the node's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddItemClicked(object sender, EventArgs e)
        {
            TreeNode node1 = (TreeNode)GetSelectedNode(this.categoryTree);
            if (node1 == null)
            {
                return;
            }
            long id1 = ParseLongValue(GetTreeNodeTag(node1));

            frmKnowledgeItem frmKnowledgeItem1 = new frmKnowledgeItem();
            SetItemTypeId(frmKnowledgeItem1, id1);
            bool result = ShowDialogWithOwner(frmKnowledgeItem1, this) == DialogResult.OK;
            if (!result)
            {
                return;
            }

            ItemSaveRequest request = new ItemSaveRequest();
            request.xx = this;
            SetToolStripItemText(this.b3HcovIur2, GetCachedKnowledgeTypes());
            this.DisableSaveButton();
            // Payload order: question, answer, type id, keywords and a constant 0, followed by
            // three pairs of an integer span and an answer text, each pair read from its own
            // dialog getter.
            request.jObject = new JObject();
            AddJsonProperty(request.jObject, LookupString(54812), ToJsonToken(GetItemQuestion(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54832), ToJsonToken(GetItemAnswer(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54848), LongToJsonToken(GetItemTypeId(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54864), ToJsonToken(GetItemKeywords(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(10894), IntToJsonToken(0));
            AddJsonProperty(request.jObject, LookupString(54884), IntToJsonToken(GetItemSpan1(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54898), ToJsonToken(GetItemAnswer1(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54916), IntToJsonToken(GetItemSpan2(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54930), ToJsonToken(GetItemAnswer2(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54948), IntToJsonToken(GetItemSpan3(frmKnowledgeItem1)));
            AddJsonProperty(request.jObject, LookupString(54962), ToJsonToken(GetItemAnswer3(frmKnowledgeItem1)));
            BeginInvokeAction(new Action(request.xy), null, null);
        }
    }
}
