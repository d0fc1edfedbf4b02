/*
 * Handles clicks on the quick-reply tree and its add-folder and add-reply commands. A click reads
 * the reply ID from the node's Tag, looks up the row in fastReplyData.TB_REPLY and branches on its
 * filetype column. Image replies go through a preview dialog and then replayHandler. Voice and
 * file replies need a Yes answer and are sent by an ImageReplayContext on a thread-pool thread.
 * Any other type is passed to replayHandler as text. The add commands show an edit dialog, work
 * out the parent node, parent ID and sequence from the current selection, and start creation
 * through delegate BeginInvoke, so the handler returns before creation finishes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WeChat.BLL;
using WeChat.DS;
using WeChat.Forms;
using WeChat.Models;



namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        private void HandleTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selectedNode = e.Node;
            // Nodes with no Tag carry no reply ID, so clicks on them do nothing.
            if (selectedNode == null || selectedNode.Tag == null)
                return;
            // The Tag must hold a value that Convert.ToInt32 accepts; a non-numeric Tag throws
            // here.
            int numberNodeID = Convert.ToInt32(selectedNode.Tag);
            DataRow dr = fastReplyData.TB_REPLY.FindByID(numberNodeID);
            // An ID with no matching row ends the click silently.
            if (dr == null)
                return;

            ImageReplayContext context = new ImageReplayContext();
            context.owner = this;
            string replaycontent = dr["cotent"].ToString();
            string filetype = Convert.ToString(dr["filetype"]);
            // Only image, voice and file rows resolve their content through LoadReplayFile, and
            // text replies keep an empty filename. The comparisons are case-sensitive, so a
            // filetype such as "Image" falls through to the text branch.
            context.filename = (string.Compare(filetype, "image") == 0 || string.Compare(filetype, "voice") == 0 || string.Compare(filetype, "file") == 0) ? (string)LoadReplayFile(replaycontent) : "";
            context.filepath = string.Empty;
            context.fileurl = string.Empty;

            #region 图片回复
            if (string.Compare(filetype, "image") == 0)
            {
                WeChat.Forms.frmViewReplayImage f1 = new WeChat.Forms.frmViewReplayImage();
                f1.ImageName = (string)LoadReplayFile(replaycontent);
                // The preview opens even when no conversation is active, but sending is enabled
                // only when both contactUser and ownUser are set.
                f1.CanSend = contactUser != null && ownUser != null;
                DialogResult result = f1.ShowDialog();

                if (result != DialogResult.OK)
                    return;
                // An OK result alone does not prove there is a path or an active conversation, so
                // both are checked again before sending.
                if (contactUser != null && ownUser != null && !string.IsNullOrEmpty(f1.imgPath))
                {
                    if (replayHandler != null)
                        replayHandler(GetResourceString(62476), f1.imgPath);
                }
            }
            #endregion

            #region 语音及视频回复
            else if (string.Compare(filetype, "voice") == 0)
            {
                // The voice and file branches check FriendUser rather than contactUser and
                // ownUser.
                if (FriendUser == null)
                    return;
                // The default button is Button2 (No), so pressing Enter cancels the send.
                if (MessageBox.Show(this, (string)GetConfigSection(), (string)GetSharedStateK(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // SendVoice runs on a thread-pool thread and reaches this control through
                // context.owner.
                new Action(context.SendVoice).BeginInvoke(null, null);
            }
            #endregion

            #region 普通文件发送
            else if (string.Compare(filetype, "file") == 0)
            {
                if (FriendUser == null)
                    return;
                if (MessageBox.Show(this, (string)GetConfigSection(), (string)GetSharedStateK(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                new Action(context.SendFile).BeginInvoke(null, null);
            }
            #endregion

            #region 普通文本回复
            else
            {
                if (replayHandler != null)
                    replayHandler(GetResourceString(62456), replaycontent);
            }
            #endregion
        }

        private void RefreshReplayTree(object sender, EventArgs e)
        {
            RebuildTreeNodes();
        }

        private void HandleTreeKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void AddReplayFolder(object sender, EventArgs e)
        {
            try
            {
                FolderSaveContext folder = new FolderSaveContext();
                folder.owner = this;
                TreeNode pnode;

                pnode = folderTree.SelectedNode;
                // These defaults describe a top-level folder with parent ID 0, position 0 and no
                // parent node. walseq 1 and any value other than 0 keep them.
                folder.pid = 0;
                folder.seq = 0;
                folder.pnode = null;
                frmReplayFolderEdit f1 = new frmReplayFolderEdit();
                f1.Text = "创建文件夹";
                // typeid is 2 when nothing is selected and 0 otherwise.
                f1.typeid = pnode == null ? 2 : 0;
                if (f1.ShowDialog(this) != DialogResult.OK)
                    return;
                FolderReplayEntry entry = new FolderReplayEntry();
                entry.folder = folder;
                // With walseq 0, a selected node whose Name starts with the resource prefix
                // becomes the parent. Otherwise the selected node's parent is used. seq is the
                // parent's child count, so a parent with 3 children gives seq 3 and the folder is
                // appended last.
                if (f1.walseq == 0)
                {
                    if (pnode.Name.StartsWith(GetResourceString(22438)))
                    {
                        entry.folder.pnode = pnode;
                        entry.folder.pid = Convert.ToInt32(pnode.Tag);
                        entry.folder.seq = pnode.Nodes.Count;
                    }
                    else
                    {
                        entry.folder.pnode = pnode.Parent;
                        // A top-level node without the prefix has no Parent, so pid and seq stay
                        // 0.
                        if (entry.folder.pnode != null)
                        {
                            entry.folder.pid = Convert.ToInt32(entry.folder.pnode.Tag);
                            entry.folder.seq = entry.folder.pnode.Nodes.Count;
                        }
                    }
                }
                else if (f1.walseq == 1)
                {
                    entry.folder.pnode = null;
                }
                entry.name = f1.name;
                new Action(entry.CreateFolder).BeginInvoke(null, null);
            }
            catch (System.Exception ex)
            {
                // Failures are only logged, and the user sees no message.
                PubConstant.log.Error(string.Format("{0}{1}", IMLang.Rm.GetString("Error_System"), ex.ToString()));
               
            }
        }

        private void AddReplayItem(object sender, EventArgs e)
        {

            try
            {
                ReplaySaveContext replay = new ReplaySaveContext();
                replay.owner = this;
                TreeNode pnode;
                pnode = folderTree.SelectedNode;
                replay.seq = 0;
                replay.typeid = 0;
                replay.pnode = null;
                if (pnode != null)
                {
                    // A selected node with this name prefix sends the reply into its parent
                    // folder. Any other selected node is the target folder itself, and its Tag
                    // gives typeid.
                    if (pnode.Name.StartsWith(GetResourceString(154116)))
                        replay.pnode = pnode.Parent;
                    else
                        replay.pnode = pnode;
                    if (replay.pnode != null)
                    {
                        replay.typeid = Convert.ToInt32(replay.pnode.Tag);
                        replay.seq = replay.pnode.Nodes.Count;
                    }
                }
                else
                {
                    // With nothing selected, typeid stays 0 and seq is the number of root nodes,
                    // for example 4 roots give seq 4.
                    replay.seq = folderTree.Nodes.Count;
                }
                // The form is kept on the context, and its title, content and contenttype are
                // copied into the edit context after OK.
                replay.frm = new frmReplayEdit();
                replay.frm.Text = "快捷回复配置";
                if (replay.frm.ShowDialog(this) != DialogResult.OK)
                    return;
                ReplayEditContext edit = new ReplayEditContext();
                edit.replay = replay;
                edit.title = edit.replay.frm.title;
                edit.content = edit.replay.frm.content;
                edit.contenttype = edit.replay.frm.contenttype;
                // CreateReplay runs on a thread-pool thread, so this handler returns before the
                // reply is saved.
                new Action(edit.CreateReplay).BeginInvoke(null, null);
            }
            catch (System.Exception ex)
            {
                PubConstant.log.Error(string.Format("{0}{1}", IMLang.Rm.GetString("Error_System"), ex.ToString()));
            }
        }
    }
}
