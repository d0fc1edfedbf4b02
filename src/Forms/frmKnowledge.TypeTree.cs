using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
	public partial class frmKnowledge : Form
	{
		private void CacheTypeName(KnowledgeType type)
		{
			if (type == null)
			{
				return;
			}
			// Adds the entry or overwrites it, so each type id keeps only its latest name. A null
			// type is ignored.
			if (!cellValues.ContainsKey(GetTypeId(type)))
			{
				cellValues.Add(GetTypeId(type), (string)GetTypeName(type));
			}
			else
			{
				cellValues[GetTypeId(type)] = (string)GetTypeName(type);
			}
		}

		private void SetCachedTypeName(long id, string name)
		{
			if (cellValues.ContainsKey(id))
			{
				cellValues[id] = name;
			}
			else
			{
				cellValues.Add(id, name);
			}
		}

		private void UpdateView()
		{
			reportText = "";
			SetItemText(searchBox, GetLocalizedText());
			SetItemForeColor(searchBox, GetGrayColor());
			// No row is selected after the table is cleared, so edit and delete stay off until the
			// selection changes.
			SetItemEnabled(deleteButton, false);
			SetItemEnabled(editButton, false);
			ClearTable(GetKnowledgeTable(knowledgeData));
			SetCurrentPageIndex(toolStrip, 1);
			SetRecordCount(toolStrip, 0);
			SetItemText(statusLabel, GetPagingSource());
			BeginInvokeAction(new Action(LoadTypeList), null, null);
		}

		private void DisableSave()
		{
			SetItemEnabled(saveButton, false);
		}

		private void EnableSave()
		{
			SetItemText(statusLabel, GetBindingData());
			SetItemEnabled(saveButton, true);
		}

		private void OnPageChanging(object sender, PageChangingEventArgs e)
		{
			try
			{
				LoadKnowledgeAsync();
			}
			catch (Exception ex)
			{
				LogError(ConcatStrings(LookupString(54078), ex.ToString()));
			}
		}

		private void LoadKnowledgeAsync()
		{
			PageLoadContext context = new PageLoadContext();
			context.form = this;
			DisableSave();
			// The page index, page size, category id and both filter strings are copied when the
			// request is queued, so later changes to these fields do not affect a load already
			// started.
			context.parms = new object[] { GetCurrentPageIndex(toolStrip), GetPageSize(toolStrip), selectedNodeId, reportText, filterText };
			BeginInvokeAction(new Action(context.Run), null, null);
		}

		private Knowledge GetSelectedKnowledge()
		{
			object current = GetBindingCurrent(knowledgeBindingSource);
			// Returns null when the binding source has no current row. The buttons rely on this to
			// disable themselves.
			if (current == null)
			{
				return null;
			}
			DataRowView dataRowView = (DataRowView)current;
			return CheckData.ConvertToModel<Knowledge>((DataRow)GetDataRow(dataRowView));
		}

		private void UpdateButtonStates(object sender, EventArgs e)
		{
			try
			{
				Knowledge current = GetSelectedKnowledge();
				SetItemEnabled(deleteButton, current != null);
				SetItemEnabled(editButton, current != null);
			}
			catch (Exception ex)
			{
				LogError(ConcatStrings(LookupString(54154), ex.ToString()));
			}
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			UpdateView();
		}

		private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
		{
			TreeNode node = (TreeNode)GetSelectedNode(knowledgeTree);
			if (node == null)
			{
				return;
			}
			SetNodeForeColor(node, GetWhiteColor());
			SetNodeBackColor(node, GetHighlightColor());
			selectedNodeId = ToLongValue(GetNodeTag(node));
			// A newly chosen category always starts at page 1 with a record count of 0, so the
			// previous category's paging does not carry over.
			SetCurrentPageIndex(toolStrip, 1);
			SetRecordCount(toolStrip, 0);
			filterText = (string)LookupString(37410);
			LoadKnowledgeAsync();
		}

		private void OnAddTypeClick(object sender, EventArgs e)
		{
			TypeNodeContext nodeContext = new TypeNodeContext();
			nodeContext.form = this;
			nodeContext.node = (TreeNode)GetSelectedNode(knowledgeTree);
			if (nodeContext.node == null)
			{
				return;
			}
			// The selected node's id becomes the parent id of the new category.
			long pid = ToLongValue(GetNodeTag(nodeContext.node));
			frmKnowledgeTypeEdit frmKnowledgeTypeEdit = new frmKnowledgeTypeEdit();
			SetTypePid(frmKnowledgeTypeEdit, pid);
			if (ShowEditDialog(frmKnowledgeTypeEdit, this) != DialogResult.OK)
			{
				return;
			}
			AddTypeContext context = new AddTypeContext();
			context.typeNode = nodeContext;
			SetItemText(statusLabel, GetEditSource());
			DisableSave();
			context.jObject = new JObject();
			AddJsonProperty(context.jObject, LookupString(158), ToJsonString(GetEditName(frmKnowledgeTypeEdit)));
			AddJsonProperty(context.jObject, LookupString(54220), ToJsonLong(GetTypePid(frmKnowledgeTypeEdit)));
			AddJsonProperty(context.jObject, LookupString(10894), ToJsonInt(0));
			BeginInvokeAction(new Action(context.Submit), null, null);
		}

		private void OnEditTypeClick(object sender, EventArgs e)
		{
			EditTypeContext typeContext = new EditTypeContext();
			typeContext.form = this;
			typeContext.node = (TreeNode)GetSelectedNode(knowledgeTree);
			// A node whose tag converts to 0 cannot be renamed or deleted. Adding under such a
			// node is still allowed, because add checks only for a missing selection.
			if (typeContext.node == null || ToLongValue(GetNodeTag(typeContext.node)) == 0L)
			{
				return;
			}
			typeContext.currenttypeid = ToLongValue(GetNodeTag(typeContext.node));
			frmKnowledgeTypeEdit frmKnowledgeTypeEdit = new frmKnowledgeTypeEdit();
			SetTypeId(frmKnowledgeTypeEdit, typeContext.currenttypeid);
			SetTypeName(frmKnowledgeTypeEdit, GetNodeText(typeContext.node));
			if (ShowEditDialog(frmKnowledgeTypeEdit, this) != DialogResult.OK)
			{
				return;
			}
			EditRequestContext context = new EditRequestContext();
			context.editType = typeContext;
			// Closing the dialog with OK but an unchanged name returns before any request is sent,
			// so the save button stays as it was.
			if (CompareStrings(GetEditName(frmKnowledgeTypeEdit), GetNodeText(context.editType.node)) == 0)
			{
				return;
			}
			DisableSave();
			context.jObject = new JObject();
			AddJsonProperty(context.jObject, LookupString(158), ToJsonString(GetEditName(frmKnowledgeTypeEdit)));
			AddJsonProperty(context.jObject, LookupString(5968), ToJsonLong(context.editType.currenttypeid));
			BeginInvokeAction(new Action(context.Submit), null, null);
		}

		private void OnDeleteTypeClick(object sender, EventArgs e)
		{
			DeleteTypeContext context = new DeleteTypeContext();
			context.form = this;
			context.node = (TreeNode)GetSelectedNode(knowledgeTree);
			if (context.node == null || ToLongValue(GetNodeTag(context.node)) == 0L)
			{
				return;
			}
			context.currenttypeid = ToLongValue(GetNodeTag(context.node));
			string caption = (string)GetLocalStore();
			string text = (string)GetRemoteStore();
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			// The second button (No) is the default, so pressing Enter on the confirmation does
			// not delete the category.
			DialogResult dialogResult = ShowMessage(this, text, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if (dialogResult != DialogResult.Yes)
			{
				return;
			}
			SetItemText(statusLabel, GetKnowledgeSource());
			DisableSave();
			BeginInvokeAction(new Action(context.Run), null, null);
		}
	}
}
