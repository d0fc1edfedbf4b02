using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeChat.DS;
using WeChat.Models;
using System.IO;
using System.Drawing;
using WeChat.Forms;

namespace WeChat.Controls
{
	public partial class WTabs : UserControl
	{
		/// <summary>
		/// 根据选中节点设置工具栏按钮状态
		/// </summary>
		private void UpdateToolbarState()
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null)
			{
				addReplyButton.Enabled = true;
				addFolderButton.Enabled = true;
				// With nothing selected, send and copy stay enabled while the node-dependent
				// buttons are disabled.
				editButton.Enabled = deleteSplitButton.Enabled = moveUpButton.Enabled = moveDownButton.Enabled = false;
				return;
			}
			deleteSplitButton.Enabled = true;
			editButton.Enabled = true;
			addFolderButton.Enabled = true;
			addReplyButton.Enabled = true;
			// Export needs a previous sibling and preview needs a next sibling; a first or last
			// node under its parent loses one of them.
			moveUpButton.Enabled = node.PrevNode != null;
			moveDownButton.Enabled = node.NextNode != null;
		}

		/// <summary>
		/// 选择节点后 高亮显示
		/// </summary>
		private void HandleTreeAfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node != null)
			{
				node.ForeColor = Color.White;
				node.BackColor = SystemColors.Highlight;
			}
			UpdateToolbarState();
		}

		/// <summary>
		/// 选择节点前 取消高亮
		/// </summary>
		private void HandleTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null)
			{
				return;
			}
			// Restore the default colors before the selection moves, so only one node stays
			// highlighted.
			node.ForeColor = Color.Black;
			node.BackColor = Color.Empty;
		}

		private void RefreshTreeNodeState(object sender, EventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null)
			{
				return;
			}
			node.ForeColor = Color.White;
			node.BackColor = SystemColors.Highlight;
		}

		private void HandleTreeDragEnter(object sender, DragEventArgs e)
		{
		}

		private void HandleTreeDragDrop(object sender, DragEventArgs e)
		{
		}

		private void HandleTreeItemDrag(object sender, ItemDragEventArgs e)
		{
		}

		private void HandleContextMenuOpening(object sender, CancelEventArgs e)
		{
			// Reset all three items before the early return, so a cancelled opening never leaves
			// them enabled from an earlier selection.
			openFileMenuItem.Enabled = viewImageMenuItem.Enabled = copyPathMenuItem.Enabled = false;
			TreeNode node = folderTree.SelectedNode;
			// No menu opens for an empty selection or for nodes whose name starts with this
			// resource prefix.
			if (node == null || node.Name.StartsWith(GetStringResource(21892)))
			{
				e.Cancel = true;
				return;
			}
			openFileMenuItem.Enabled = false;
			viewImageMenuItem.Enabled = false;
			copyPathMenuItem.Enabled = true;
			int dataRowId = Convert.ToInt32(node.Tag);
			DataRow dr = replyData.Reply.FindByid(dataRowId);
			if (dr == null)
			{
				return;
			}
			string type = Convert.ToString(dr[ConstantVarableHelper.SystemFastReplayField1]);
			// Image, file and voice replies cannot be deleted from the menu.
			if (type == ConstantVarableHelper.SystemFastReplayType.Image.ToString() || type == GetStringResource(42934) || type == GetStringResource(19030))
			{
				copyPathMenuItem.Enabled = false;
			}
			openFileMenuItem.Enabled = FriendUser != null;
			// Opening a chat also needs a friend and is disabled for file and voice replies.
			viewImageMenuItem.Enabled = FriendUser != null && type != GetStringResource(42934) && type != GetStringResource(19030);
		}

		private void OpenReplayFile(object sender, EventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null || node.Tag == null)
			{
				return;
			}
			int dataRowId = Convert.ToInt32(node.Tag);
			DataRow dr = replyData.Reply.FindByid(dataRowId);
			if (dr == null)
			{
				return;
			}
			string img = dr[ConstantVarableHelper.SystemFastReplayField2].ToString();
			string type = Convert.ToString(dr[ConstantVarableHelper.SystemFastReplayField1]);
			if (replayHandler == null)
			{
				return;
			}
			bool isImage = type == ConstantVarableHelper.SystemFastReplayType.Image.ToString();
			bool isFile = type == GetStringResource(42934);
			bool isVoice = type == GetStringResource(19030);
			ReplayFileState state = new ReplayFileState();
			state.owner = this;
			// Only image, file and voice replies carry a file name; other types keep an empty one.
			state.filename = (isImage || isFile || isVoice) ? Path.GetFileName(img) : "";
			state.filepath = string.Empty;
			state.fileurl = string.Empty;
			if (isImage)
			{
				// BeginInvoke runs the transfer on a pool thread, so the click handler returns
				// without waiting.
				new Action(state.ReplayImage).BeginInvoke(null, null);
			}
			else if (isFile)
			{
				new Action(state.ReplayFile).BeginInvoke(null, null);
			}
			else if (isVoice)
			{
				new Action(state.ReplayVoice).BeginInvoke(null, null);
			}
			else
			{
				replayHandler(GetStringResource(61862), img);
			}
		}

		/// <summary>
		/// 显示 图片消息
		/// </summary>
		private void ShowReplayImage(object sender, EventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null || node.Tag == null)
			{
				return;
			}
			int dataRowId = Convert.ToInt32(node.Tag);
			DataRow dr = replyData.Reply.FindByid(dataRowId);
			if (dr == null)
			{
				return;
			}
			string img = dr[ConstantVarableHelper.SystemFastReplayField2].ToString();
			string type = Convert.ToString(dr[ConstantVarableHelper.SystemFastReplayField1]);
			if (replayHandler == null)
			{
				return;
			}
			if (type == ConstantVarableHelper.SystemFastReplayType.Image.ToString())
			{
				frmViewReplayImage frm = new frmViewReplayImage();
				frm.ImageName = Path.GetFileName(img);
				frm.CanSend = remoteUser != null && localUser != null;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// The users are checked again after the dialog closes, so their state at close
					// decides whether the image is sent.
					if (remoteUser != null && localUser != null && !string.IsNullOrEmpty(frm.imgPath) && replayHandler != null)
					{
						replayHandler(GetStringResource(61894), frm.imgPath);
					}
				}
				frm.Dispose();
			}
			else
			{
				replayHandler(GetStringResource(61874), img);
			}
		}

		private void CopyReplayFilePath(object sender, EventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null || node.Tag == null)
			{
				return;
			}
			int dataRowId = Convert.ToInt32(node.Tag);
			DataRow dr = replyData.Reply.FindByid(dataRowId);
			if (dr == null)
			{
				return;
			}
			string img = dr[ConstantVarableHelper.SystemFastReplayField2].ToString();
			Clipboard.SetDataObject(img);
		}
	}
}
