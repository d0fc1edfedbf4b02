using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.DS;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls;

public partial class WTabs : UserControl
{
	internal static DialogResult ShowMessage(object text)
	{
		return MessageBox.Show((string)text);
	}

	internal static object DeserializeJson(object json)
	{
		// With no target type the result is a JToken. A JSON object comes back as a JObject, which
		// GetJsonValue can read.
		return JsonConvert.DeserializeObject((string)json);
	}

	/// <summary>
	/// The JObject indexer returns null for a missing key instead of throwing. The cast throws when
	/// the parsed JSON is an array or a plain value.
	/// </summary>
	internal static object GetJsonValue(object obj, object key) => ((JObject)obj)[(string)key];

	internal static object GetReplyType(object data) => ((FastReplyData)data).ReplyType;

	internal static object NewReplyTypeRow(object table) => ((FastReplyData.replytypeDataTable)table).NewReplyTypeRow();

	internal static int CheckInt(object value)
	{
		return CheckData.Check_Int(value);
	}

	internal static void SetRowValue(object row, object column, object value) => ((DataRow)row)[(string)column] = value;

	internal static object CheckString(object value)
	{
		return CheckData.Check_String(value);
	}

	internal static object GetRows(object table) => ((DataTable)table).Rows;

	internal static void AddRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

	/// <summary>
	/// AcceptChanges marks every row Unchanged. Call it only after GetChangedRows has read the
	/// pending edits, or they are lost.
	/// </summary>
	internal static void AcceptTableChanges(object table) => ((DataTable)table).AcceptChanges();

	internal static object GetReply(object data) => ((FastReplyData)data).Reply;

	internal static object NewReplyRow(object table) => ((FastReplyData.replyDataTable)table).NewReplyRow();

	/// <summary>
	/// Each call needs a matching EndTreeUpdate, or the tree stops repainting.
	/// </summary>
	internal static void BeginTreeUpdate(object tree) => ((TreeView)tree).BeginUpdate();

	/// <summary>
	/// The filter uses DataColumn expression syntax and the sort takes "column ASC" or "column
	/// DESC". No match gives an empty array, not null.
	/// </summary>
	internal static object SelectRows(object table, object filter, object sort) => ((DataTable)table).Select((string)filter, (string)sort);

	internal static object GetRowValue(object row, object column) => ((DataRow)row)[(string)column];

	internal static void SetNodeName(object node, object name) => ((TreeNode)node).Name = (string)name;

	internal static void SetNodeText(object node, object text) => ((TreeNode)node).Text = (string)text;

	internal static void SetNodeTag(object node, object tag) => ((TreeNode)node).Tag = tag;

	internal static void SetSelectedImageIndex(object node, int index) => ((TreeNode)node).SelectedImageIndex = index;

	internal static void SetImageIndex(object node, int index) => ((TreeNode)node).ImageIndex = index;

	internal static object GetChildNodes(object node) => ((TreeNode)node).Nodes;

	internal static int GetNodeCount(object nodes) => ((TreeNodeCollection)nodes).Count;

	/// <summary>
	/// Returns the index at which the node was added.
	/// </summary>
	internal static int AddNode(object nodes, object node) => ((TreeNodeCollection)nodes).Add((TreeNode)node);

	internal static void EndTreeUpdate(object tree) => ((TreeView)tree).EndUpdate();

	internal static void ExpandAllNodes(object tree) => ((TreeView)tree).ExpandAll();

	internal static object GetNodeAt(object nodes, int index) => ((TreeNodeCollection)nodes)[index];

	internal static void SetSelectedNode(object tree, object node) => ((TreeView)tree).SelectedNode = (TreeNode)node;

	internal static int IndexOfText(object text, object value, StringComparison comparison) => ((string)text).IndexOf((string)value, comparison);

	internal static void SetNodeToolTip(object node, object text) => ((TreeNode)node).ToolTipText = (string)text;

	internal static object ConvertHtmlToText(object html)
	{
		return CheckData.HtmlToText((string)html);
	}

	internal static object GetProviderValue()
	{
		return Localization.ResourceStrings.Text116();
	}

	internal static int GetStringLength(object text) => ((string)text).Length;

	/// <summary>
	/// Throws when start plus length runs past the end of the string.
	/// </summary>
	internal static object GetSubstring(object text, int start, int length) => ((string)text).Substring(start, length);

	/// <summary>
	/// Throws when start plus count runs past the end of the string.
	/// </summary>
	internal static object RemoveSubstring(object text, int start, int count) => ((string)text).Remove(start, count);

	internal static object GetSelectedNode(object tree) => ((TreeView)tree).SelectedNode;

	internal static void SetItemEnabled(object item, bool enabled) => ((ToolStripItem)item).Enabled = enabled;

	internal static object GetNodeName(object node) => ((TreeNode)node).Name;

	/// <summary>
	/// Compares using the current culture, unlike IndexOfText, which takes an explicit comparison.
	/// </summary>
	internal static bool StartsWithText(object text, object value) => ((string)text).StartsWith((string)value);

	/// <summary>
	/// Returns null for the first node in its collection. GetNextNode likewise returns null for the
	/// last.
	/// </summary>
	internal static object GetPrevNode(object node) => ((TreeNode)node).PrevNode;

	internal static object GetNextNode(object node) => ((TreeNode)node).NextNode;

	internal static Color GetWhiteColor()
	{
		return Color.White;
	}

	internal static void SetNodeForeColor(object node, Color color) => ((TreeNode)node).ForeColor = color;

	internal static Color GetHighlightColor()
	{
		return SystemColors.Highlight;
	}

	internal static void SetNodeBackColor(object node, Color color) => ((TreeNode)node).BackColor = color;

	internal static object GetNodeTag(object node) => ((TreeNode)node).Tag;

	/// <summary>
	/// FindByid returns null when no row has that key. Check the result before reading columns from
	/// it.
	/// </summary>
	internal static object FindReplyById(object table, int id) => ((FastReplyData.replyDataTable)table).FindByid(id);

	internal static object LoadReplayFile(object path)
	{
		return CheckData.GetReplayFile((string)path);
	}

	/// <summary>
	/// The action and the callback run on a thread-pool thread. Any control access from there has
	/// to marshal back to the UI thread.
	/// </summary>
	internal static object BeginInvokeAction(object action, object callback, object state) => ((Action)action).BeginInvoke((AsyncCallback)callback, state);

	internal static void InvokeFastReplay(object handler, object first, object second) => ((FastReplayEventHandler)handler).Invoke((string)first, (string)second);

	internal static void SetCanSend(object form, bool value) => ((frmViewReplayImage)form).CanSend = value;

	/// <summary>
	/// A modal form is not disposed when it closes. The caller owns it and can still read its
	/// properties after ShowDialog returns.
	/// </summary>
	internal static DialogResult ShowDialogForm(object form) => ((Form)form).ShowDialog();

	internal static void SetClipboardData(object data)
	{
		// Needs an STA thread. The data is not left on the clipboard after the application exits.
		Clipboard.SetDataObject(data);
	}

	internal static object GetClickedNode(object args) => ((TreeNodeMouseClickEventArgs)args).Node;

	internal static object LoadReplyRecords()
	{
		return DataModule.SettingsProvider.BqFqa8tWpQ();
	}

	internal static DialogResult ShowMessageWithOwner(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
	}

	internal static object LoadReplyTypeRecords()
	{
		return DataModule.SettingsProvider.Y8OBTcq6bD();
	}

	internal static void SetFolderPosition(object form, int value) => ((frmReplayFolderEdit)form).type = value;

	internal static DialogResult ShowDialogWithOwner(object form, object owner) => ((Form)form).ShowDialog((IWin32Window)owner);

	internal static int GetFolderPosition(object form) => ((frmReplayFolderEdit)form).type;

	internal static object GetParentNode(object node) => ((TreeNode)node).Parent;

	internal static object GetFolderName(object form) => ((frmReplayFolderEdit)form).name;

	internal static object LoadFolderRecords()
	{
		return DataModule.SettingsProvider.XJEB5rSyiY();
	}

	internal static object GetReplayTitle(object form) => ((frmReplayEdit)form).replytitle;

	internal static object GetReplayContent(object form) => ((frmReplayEdit)form).replycontent;

	internal static object GetContentType(object form) => ((frmReplayEdit)form).replyconenttype;

	/// <summary>
	/// Returns null for an unknown id, like the reply lookup.
	/// </summary>
	internal static object FindReplyTypeById(object table, int id) => ((FastReplyData.replytypeDataTable)table).FindByid(id);

	internal static object LoadReplyItems()
	{
		return DataModule.SettingsProvider.UD6BRm5udf();
	}

	internal static void SetFolderName(object form, object name) => ((frmReplayFolderEdit)form).name = (string)name;

	internal static object LoadReplyDetails()
	{
		return DataModule.SettingsProvider.vlvBUFL7G5();
	}

	internal static void SetReplayTitle(object form, object title) => ((frmReplayEdit)form).replytitle = (string)title;

	internal static void SetReplayContent(object form, object content) => ((frmReplayEdit)form).replycontent = (string)content;

	internal static void SetContentType(object form, object type) => ((frmReplayEdit)form).replyconenttype = (string)type;

	internal static object LoadFolderNames()
	{
		return DataModule.SettingsProvider.oaXqfGrhdn();
	}

	internal static object LoadFolderTree()
	{
		return DataModule.SettingsProvider.bToB4g3W22();
	}

	internal static object LoadReplyTitles()
	{
		return DataModule.SettingsProvider.lvlBWnjypm();
	}

	internal static int GetReplyTypeCount(object table) => ((FastReplyData.replytypeDataTable)table).Count;

	internal static int GetReplyCount(object table) => ((FastReplyData.replyDataTable)table).Count;

	internal static object LoadReplyContents()
	{
		return DataModule.SettingsProvider.CiYQd1R5wW();
	}

	internal static object LoadContentTypes()
	{
		return DataModule.SettingsProvider.xFkQD4nsTF();
	}

	internal static void SetFileFilter(object dialog, object filter) => ((FileDialog)dialog).Filter = (string)filter;

	internal static DialogResult ShowCommonDialog(object dialog) => ((CommonDialog)dialog).ShowDialog();

	internal static object GetFileName(object dialog) => ((FileDialog)dialog).FileName;

	internal static object LoadFileRecords()
	{
		return DataModule.SettingsProvider.fcxQKUD6FW();
	}

	internal static void SetFileName(object dialog, object fileName) => ((FileDialog)dialog).FileName = (string)fileName;

	internal static object GetNodeEnumerator(object nodes) => ((TreeNodeCollection)nodes).GetEnumerator();

	internal static int GetNodeIndex(object node) => ((TreeNode)node).Index;

	/// <summary>
	/// Returns null, not an empty table, when no row is in the given state.
	/// </summary>
	internal static object GetChangedRows(object table, DataRowState state) => ((DataTable)table).GetChanges(state);

	internal static int GetCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;

	internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

	internal static void SetOrderItemId(object item, int value) => ((OrderItem)item).id = value;

	internal static void SetOrderItemSeq(object item, int value) => ((OrderItem)item).seq = value;

	internal static bool HasDataSetChanges(object dataSet) => ((DataSet)dataSet).HasChanges();

	/// <summary>
	/// After this, HasDataSetChanges returns false until the next edit.
	/// </summary>
	internal static void AcceptDataSetChanges(object dataSet) => ((DataSet)dataSet).AcceptChanges();

	internal static int GetOrderItemCount(object items) => ((List<OrderItem>)items).Count;

	/// <summary>
	/// The clone includes the child nodes and shares the same Tag object. It belongs to no tree
	/// until it is inserted.
	/// </summary>
	internal static object CloneNode(object node) => ((TreeNode)node).Clone();

	/// <summary>
	/// TreeNodeCollection rejects a node that already belongs to a tree. To move a node, clone it,
	/// insert the clone, then remove the original.
	/// </summary>
	internal static void InsertNode(object nodes, int index, object node) => ((TreeNodeCollection)nodes).Insert(index, (TreeNode)node);

	internal static void RemoveNode(object node) => ((TreeNode)node).Remove();

	/// <summary>
	/// Returns false when the control cannot take focus, for example when it is hidden or disabled.
	/// </summary>
	internal static bool FocusControl(object control) => ((Control)control).Focus();

	internal static void DisposeContainer(object container, bool disposing) => ((WTabs)container).Dispose(disposing);

	internal static RuntimeTypeHandle ResolveTypeHandle(int token)
	{
		return Metadata.TokenResolver.GetTypeHandle(token);
	}

	internal static Type GetTypeFromRuntimeHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	/// <summary>
	/// Needs a later ResumeLayout call. Until then, layout of child controls is deferred.
	/// </summary>
	internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

	/// <summary>
	/// Must be matched by EndInit before the component is used.
	/// </summary>
	internal static void BeginInitialize(object component) => ((ISupportInitialize)component).BeginInit();

	internal static void SuspendLayoutBatch(object control) => ((Control)control).SuspendLayout();

	internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

	internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

	internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

	internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

	internal static void AddPaintHandler(object control, object handler) => ((Control)control).Paint += (PaintEventHandler)handler;

	internal static void SetControlPadding(object control, Padding padding) => ((Control)control).Padding = padding;

	internal static void SetControlAnchor(object control, AnchorStyles anchor) => ((Control)control).Anchor = anchor;
}
