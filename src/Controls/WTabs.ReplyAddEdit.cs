using System;
using System.Data;
using System.Windows.Forms;
using WeChat.Forms;
using WeChat.DS;
using WeChat.Tools;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        private void HandleFolderNodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selnode = e.Node;
            // Nodes without a Tag carry no row id and are ignored, and so are folder nodes, whose
            // Tag holds their folder id as a string; a reply node's Tag is its int row id.
            if (selnode == null || selnode.Tag == null || selnode.Tag is string)
            {
                return;
            }
            int id = ToolMisc.String2Int(selnode.Tag.ToString());
            // A missing row leaves the click without effect, with nothing previewed or sent.
            DataRow dr = replyData.Reply.FindByid(id);
            if (dr == null)
            {
                return;
            }
            WTabs.ImageItem di = new ImageItem();
            di.owner = this;
            string content = dr[WeChat.DS.FastReplyData.Fldcontent].ToString();
            string contenttype = dr[WeChat.DS.FastReplyData.Fldcontenttype].ToString();
            // Only the file-like types 5, 6 and 7 get a file name from the content. Other types
            // keep it empty.
            di.filename = (contenttype == "5" || contenttype == "6" || contenttype == "7") ? ToolMisc.GetFileName(content) : "";
            di.filepath = String.Empty;
            di.fileurl = String.Empty;

            if (contenttype == "5")
            {
                frmViewReplayImage frm = new frmViewReplayImage();
                frm.ImageName = ToolMisc.GetFileName(content);
                // Sending from the preview needs both users. The check is repeated after the
                // dialog closes because either user may have changed meanwhile.
                frm.CanSend = remoteUser != null && localUser != null;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (remoteUser != null && localUser != null && !string.IsNullOrEmpty(frm.imgPath))
                    {
                        if (replayHandler != null)
                        {
                            replayHandler("FileLoadWithPath", frm.imgPath);
                        }
                    }
                }
                frm.Dispose();
                return;
            }

            if (contenttype == "6")
            {
                // File and image sends need a current contact. Without one, the click does nothing
                // and no prompt is shown.
                if (FriendUser == null)
                {
                    return;
                }
                string caption = GetAppDataB();
                string text = (string)LoadReplyRecords();
                // Button2 (No) is the default, so pressing Enter does not send the file by
                // accident.
                if (MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // BeginInvoke runs the send on a thread-pool thread, so the panel stays
                    // responsive while the file goes out; it is started only after the user
                    // confirms.
                    new Action(di.SendImage).BeginInvoke(null, null);
                }
                return;
            }

            if (contenttype == "7")
            {
                if (FriendUser == null)
                {
                    return;
                }
                string caption = GetAppDataB();
                string text = (string)LoadReplyRecords();
                if (MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    new Action(di.SendFile).BeginInvoke(null, null);
                }
                return;
            }

            // All remaining content types are passed to the handler as plain text.
            if (replayHandler != null)
            {
                replayHandler(GetStringResource(61874), content);
            }
        }

        private void OnReplyTabsLoad(object sender, EventArgs e)
        {
            RebuildReplyTree();
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void AddReplyFolder(object sender, EventArgs e)
        {
            try
            {
                WTabs.FolderRecord dt = new WTabs.FolderRecord();
                dt.owner = this;
                TreeNode treenode = folderTree.SelectedNode;
                dt.pid = 0;
                dt.seq = 0;
                dt.pnode = null;

                frmReplayFolderEdit frm = new frmReplayFolderEdit();
                frm.Text = (string)LoadReplyTypeRecords();
                // 树节点为空
                frm.type = treenode == null ? 2 : 0;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    WTabs.FolderNodeState ds = new WTabs.FolderNodeState();
                    ds.record = dt;
                    if (frm.type == 0)
                    {
                        // This branch is reached only when a node was selected, because type 0 was
                        // offered only in that case. A folder node gets the new folder as its last
                        // child: with 3 children, seq becomes 3.
                        if (treenode.Name.StartsWith(GetStringResource(21892)))
                        {
                            dt.pnode = treenode;
                            dt.pid = ToolMisc.String2Int(treenode.Tag.ToString());
                            dt.seq = treenode.Nodes.Count;
                        }
                        else
                        {
                            // A reply node was selected, so the new folder goes beside it under
                            // its parent folder. With no parent, pid and seq stay 0.
                            dt.pnode = treenode.Parent;
                            if (dt.pnode != null)
                            {
                                dt.pid = ToolMisc.String2Int(dt.pnode.Tag.ToString());
                                dt.seq = dt.pnode.Nodes.Count;
                            }
                        }
                    }
                    else if (frm.type == 1)
                    {
                        dt.pnode = null;
                    }

                    ds.name = frm.name;
                    // The captured state is applied off the UI thread once the dialog has
                    // returned.
                    new Action(ds.Apply).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the user sees no message.
                Log.Ex(GetStringResource(153242) + ex.ToString());
            }
        }

        private void AddReplyItem(object sender, EventArgs e)
        {
            try
            {
                WTabs.ReplyRecord da = new WTabs.ReplyRecord();
                da.owner = this;
                TreeNode treenode = folderTree.SelectedNode;
                da.seq = 0;
                da.typeid = 0;
                da.pnode = null;

                if (treenode != null)
                {
                    // Reply nodes are not containers, so a new reply goes into the folder that
                    // holds the selected reply.
                    if (treenode.Name.StartsWith(GetStringResource(153230)))
                    {
                        da.pnode = treenode.Parent;
                    }
                    else
                    {
                        da.pnode = treenode;
                    }
                    if (da.pnode != null)
                    {
                        da.typeid = ToolMisc.String2Int(da.pnode.Tag.ToString());
                        da.seq = da.pnode.Nodes.Count;
                    }
                }
                else
                {
                    // With nothing selected, the reply has typeid 0 and is placed after the
                    // existing top-level nodes.
                    da.seq = folderTree.Nodes.Count;
                }

                da.frm = new frmReplayEdit();
                da.frm.Text = (string)LoadFolderRecords();
                if (da.frm.ShowDialog(this) == DialogResult.OK)
                {
                    WTabs.ReplyEditState state = new WTabs.ReplyEditState();
                    state.record = da;
                    state.title = state.record.frm.replytitle;
                    state.content = state.record.frm.replycontent;
                    state.contenttype = state.record.frm.replyconenttype;
                    new Action(state.Apply).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                Log.Ex(GetStringResource(153296) + ex.ToString());
            }
        }

        private void EditReplyItem(object sender, EventArgs e)
        {
            try
            {
                WTabs.NodeRecord selected = new WTabs.NodeRecord();
                selected.owner = this;
                selected.snode = folderTree.SelectedNode;
                if (selected.snode == null)
                {
                    return;
                }

                // Folder nodes are recognised by the name prefix, and replies by everything else.
                // Their Tag holds the row id in either case.
                if (selected.snode.Name.StartsWith(GetStringResource(21892)))
                {
                    WTabs.FolderRowState folder = new WTabs.FolderRowState();
                    folder.node = selected;
                    folder.row = replyData.ReplyType.FindByid(ToolMisc.String2Int(folder.node.snode.Tag.ToString()));
                    if (folder.row == null)
                    {
                        return;
                    }
                    string foldername = folder.row[GetStringResource(158)].ToString();

                    frmReplayFolderEdit frm = new frmReplayFolderEdit();
                    frm.Text = (string)LoadReplyItems();
                    frm.name = foldername;
                    frm.type = 2;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        WTabs.FolderEditState fs = new WTabs.FolderEditState();
                        fs.folder = folder;
                        // The id is re-read from the found row rather than reused from the node
                        // tag.
                        fs.id = ToolMisc.String2Int(fs.folder.row[FastReplyData.Fldid].ToString());
                        fs.foldername = frm.name;
                        new Action(fs.Apply).BeginInvoke(null, null);
                    }
                    frm.Dispose();
                    return;
                }

                WTabs.ReplyItemState item = new WTabs.ReplyItemState();
                item.node = selected;
                item.row = replyData.Reply.FindByid(ToolMisc.String2Int(item.node.snode.Tag.ToString()));
                if (item.row == null)
                {
                    return;
                }
                string content = item.row[FastReplyData.Fldcontent].ToString();
                string contenttype = item.row[FastReplyData.Fldcontenttype].ToString();
                string title = item.row[FastReplyData.Fldname].ToString();

                frmReplayEdit replyForm = new frmReplayEdit();
                replyForm.Text = (string)LoadReplyDetails();
                replyForm.replytitle = title;
                replyForm.replycontent = content;
                replyForm.replyconenttype = contenttype;
                if (replyForm.ShowDialog(this) == DialogResult.OK)
                {
                    WTabs.ReplySaveState save = new WTabs.ReplySaveState();
                    save.item = item;
                    // The values are copied from the dialog before the background save starts.
                    save.id = ToolMisc.String2Int(save.item.row[FastReplyData.Fldid].ToString());
                    save.replytitle = replyForm.replytitle;
                    save.replycontent = replyForm.replycontent;
                    save.replyconenttype = replyForm.replyconenttype;
                    new Action(save.Apply).BeginInvoke(null, null);
                }
                replyForm.Dispose();
            }
            catch (Exception ex)
            {
                Log.Ex(GetStringResource(153338) + ex.ToString());
            }
        }
    }
}
