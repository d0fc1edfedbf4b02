/*
 * Handles the quick-reply tab's edit, delete, clear-all, import and export actions. Each handler
 * runs on the UI thread and collects what it needs from the selected folderTree node, the
 * fastReplyData tables or a modal dialog. It packs that into a small carrier object and starts the
 * object's method on a thread-pool thread through Action.BeginInvoke. Nodes whose Name starts with
 * one resource prefix are treated as groups; all others are treated as replies. A cancel, a
 * missing selection or a row that can't be found returns early without starting any work, and
 * setup exceptions are logged with a prefix for each handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 自定义选项卡
    /// </summary>
    public partial class WTabs : UserControl
    {
        /// <summary>
        /// 事件-编辑分组或回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditReply(object sender, EventArgs e)
        {
            NodeContext context;
            bool isnull;
            bool isfolder;
            FolderTarget folder;
            bool notfound;
            string name;
            frmReplayFolderEdit replayfolderedit;
            bool ret;
            FolderDraft folderdraft;
            ReplyTarget reply;
            string content;
            string contenttype;
            string title;
            frmReplayEdit frmreplayedit;
            ReplyDraft replydraft;
            try
            {
                // The context keeps the control and the selected node, so the background save can
                // still reach both after this handler returns.
                context = new NodeContext();
                context.owner = this;
                context.snode = folderTree.SelectedNode;
                // With no selection, nothing is shown or saved.
                isnull = context.snode == null;
                if (isnull == true) return;

                // The node Name prefix decides which table to look in: a group is matched against
                // the reply-type rows, and a reply is matched against the reply rows.
                isfolder = context.snode.Name.StartsWith(GetResourceString(22438));//是否分组
                if (isfolder == true)
                {
                    folder = new FolderTarget();
                    folder.nodeContext = context;
                    // The node's Tag is taken as the row id, converted with CheckInt, and looked
                    // up in the reply-type table of fastReplyData.
                    folder.row = (DataRow)FindReplyTypeById(GetReplyType(fastReplyData), CheckInt(folder.nodeContext.snode.Tag));
                    notfound = folder.row == null;
                    // A node whose id has no matching row is ignored quietly rather than opening
                    // an empty editor.
                    if (notfound == true) return;

                    name = folder.row[GetResourceString(158)].ToString();

                    // The group editor is filled with the current name before it is shown, so
                    // pressing OK without changes saves the same name.
                    replayfolderedit = new frmReplayFolderEdit();
                    SetControlText(replayfolderedit, GetReplayTypes());
                    SetFolderName(replayfolderedit, name);
                    SetFolderPosition(replayfolderedit, 2);
                    // Passing this as the owner keeps the dialog modal to this control's window.
                    ret = replayfolderedit.ShowDialog(this) == DialogResult.OK;
                    if (ret == false) { replayfolderedit.Dispose(); return; }

                    folderdraft = new FolderDraft();
                    folderdraft.target = folder;
                    // The id is read again from the row itself rather than from the node Tag, so
                    // the save uses the stored key.
                    folderdraft.id = CheckInt(folderdraft.target.row[GetResourceString(5968)]);
                    folderdraft.foldername = (string)GetFolderName(replayfolderedit);
                    replayfolderedit.Dispose();
                    // Save runs on a thread-pool thread. Because EndInvoke is never called, an
                    // exception thrown inside Save doesn't reach the catch below. That catch only
                    // covers the work done up to this point on the UI thread.
                    new Action(folderdraft.Save).BeginInvoke(null, null);
                }
                else
                {
                    reply = new ReplyTarget();
                    reply.nodeContext = context;
                    // Replies go through the same steps as groups, but the lookup is in the reply
                    // table.
                    reply.row = (DataRow)FindReplyById(GetReply(fastReplyData), CheckInt(reply.nodeContext.snode.Tag));
                    notfound = reply.row == null;
                    if (notfound == true) return;

                    // Content, content type and title are read from three columns of the row,
                    // converted to strings, and preloaded into the reply editor.
                    content = reply.row[GetResourceString(87588)].ToString();
                    contenttype = reply.row[GetResourceString(153918)].ToString();
                    title = reply.row[GetResourceString(9480)].ToString();

                    frmreplayedit = new frmReplayEdit();
                    SetControlText(frmreplayedit, GetFolderList());
                    SetReplayTitle(frmreplayedit, title);
                    SetReplayContent(frmreplayedit, content);
                    SetContentType(frmreplayedit, contenttype);
                    ret = frmreplayedit.ShowDialog(this) == DialogResult.OK;
                    if (ret == false) { frmreplayedit.Dispose(); return; }

                    // The draft keeps the target row and node context together with the edited
                    // values, so Save has everything it needs off the UI thread.
                    replydraft = new ReplyDraft();
                    replydraft.target = reply;
                    replydraft.id = CheckInt(replydraft.target.row[GetResourceString(5968)]);
                    replydraft.replytitle = (string)GetReplayTitle(frmreplayedit);
                    replydraft.replycontent = (string)GetReplayContent(frmreplayedit);
                    replydraft.replyconenttype = (string)GetContentType(frmreplayedit);
                    frmreplayedit.Dispose();
                    new Action(replydraft.Save).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                // Failures in lookup, casts or dialogs are logged with the exception text instead
                // of being shown to the user.
                LogMessage(GetResourceString(154224) + ex.ToString());
            }
        }
        /// <summary>
        /// 占位事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 事件-删除分组或回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteSelectedReply(object sender, EventArgs e)
        {
            DeleteContext context;
            string title;
            string caption;
            MessageBoxButtons buttonsok;
            DialogResult result;
            bool isnull;
            bool haschild;
            bool ret;
            bool isfolder;
            DeleteBatch batch;
            DataRow row;
            bool notfound;
            DeleteTarget target;
            try
            {
                context = new DeleteContext();
                context.owner = this;
                context.snode = folderTree.SelectedNode;
                isnull = context.snode == null;
                if (isnull == true) return;

                title = (string)GetReplayRoot();
                caption = (string)GetReplyList();
                // A node with child nodes gets a different confirmation text, so deleting a group
                // that still has replies is worded differently from deleting a single item.
                haschild = context.snode.Nodes.Count > 0;
                if (haschild == true)
                    caption = (string)GetReplyFolders();
                buttonsok = MessageBoxButtons.YesNo;
                // Button2 is the default, so pressing Enter answers No and a delete needs an
                // explicit Yes.
                result = MessageBox.Show(this, caption, title, buttonsok,
                     MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                ret = result == DialogResult.Yes;
                if (ret == false) return;

                // The prefix test comes after the confirmation, so the user is asked before the
                // row lookup. A node with no matching row then ends silently even after the user
                // said Yes.
                isfolder = context.snode.Name.StartsWith(GetResourceString(22438));//是否分组
                if (isfolder == true)
                {
                    batch = new DeleteBatch();
                    batch.nodeContext = context;
                    row = (DataRow)FindReplyTypeById(GetReplyType(fastReplyData), CheckInt(batch.nodeContext.snode.Tag));
                    notfound = row == null;
                    if (notfound == true) return;

                    // For a group only the id is passed to DeleteBatch.Run, while a reply's
                    // DeleteTarget also keeps its row.
                    batch.id = CheckInt(row[GetResourceString(5968)]);
                    new Action(batch.Run).BeginInvoke(null, null);
                }
                else
                {
                    target = new DeleteTarget();
                    target.nodeContext = context;
                    target.row = (DataRow)FindReplyById(GetReply(fastReplyData), CheckInt(target.nodeContext.snode.Tag));
                    notfound = target.row == null;
                    if (notfound == true) return;

                    target.id = CheckInt(target.row[GetResourceString(5968)]);
                    // Like the other handlers, the delete starts on a thread-pool thread and this
                    // method returns at once.
                    new Action(target.Run).BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                LogMessage(GetResourceString(154268) + ex.ToString());
            }
        }
        /// <summary>
        /// 事件-确认清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmClearAll(object sender, EventArgs e)
        {
            string title;
            string caption;
            MessageBoxButtons buttonsok;
            DialogResult result;
            bool empty;
            bool ret;

            // The confirmation is skipped only when both the reply-type table and the reply table
            // report zero rows. If either one has rows, the prompt is shown.
            empty = GetReplyTypeCount(GetReplyType(fastReplyData)) == 0 && GetReplyCount(GetReply(fastReplyData)) == 0;
            if (empty == true) return;

            title = (string)GetReplayRoot();
            caption = (string)GetSendQueue();
            buttonsok = MessageBoxButtons.YesNo;
            // As with delete, No is the default button.
            result = MessageBox.Show(this, caption, title, buttonsok,
                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            ret = result == DialogResult.Yes;
            if (ret == false) return;

            // Only the BeginInvoke call is inside the try, so exceptions from the count checks or
            // the message box above propagate out of this handler.
            try
            {
                // After Yes, FetchSessionInfo is started on a thread-pool thread, and no state
                // from this handler is passed to it.
                new Action(FetchSessionInfo).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogMessage(GetResourceString(154322) + ex.ToString());
            }
        }
        /// <summary>
        /// 事件-导入回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportReplies(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog;
            bool ret;
            ImportRequest request;
            frmImportMode frm;
            ImportJob job;
            try
            {
                openfiledialog = new OpenFileDialog();
                openfiledialog.Filter = (string)GetSelectedReplay();
                // This dialog is shown without an owner, unlike the mode dialog below.
                ret = openfiledialog.ShowDialog() == DialogResult.OK;
                if (ret == false) return;

                request = new ImportRequest();
                request.owner = this;
                request.filename = openfiledialog.FileName;
                // importall is only a starting value. After the mode dialog returns OK, it is
                // replaced with frm.mode through job.Source, which is the same request object.
                request.mode = ImportMode.importall;

                frm = new frmImportMode();
                // Cancelling the mode dialog drops the chosen file, and nothing is imported.
                ret = frm.ShowDialog(this) == DialogResult.OK;
                if (ret == false) return;

                job = new ImportJob();
                job.Source = request;
                job.Source.mode = frm.mode;
                // The kind chosen in frmImportMode is carried on the job, separately from the mode
                // stored on the request.
                job.kind = frm.kind;
                new Action(job.RunImport).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogMessage(GetResourceString(154372) + ex.ToString());
            }
        }
        /// <summary>
        /// 事件-导出回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportReplies(object sender, EventArgs e)
        {
            SaveFileDialog savefiledialog;
            bool ret;
            ExportRequest request;
            try
            {
                savefiledialog = new SaveFileDialog();
                savefiledialog.Filter = (string)GetSelectedReplay();
                // The suggested file name is the GetImportFolder result followed directly by a
                // resource string, with no separator added between them.
                savefiledialog.FileName = GetImportFolder() + GetResourceString(30202);
                ret = savefiledialog.ShowDialog() == DialogResult.OK;
                if (ret == false) return;

                request = new ExportRequest();
                request.owner = this;
                request.filename = savefiledialog.FileName;
                // The export writes to the chosen path on a thread-pool thread, and request.owner
                // gives it access back to this control.
                new Action(request.Run).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // Errors are logged with the export-specific prefix so they can be told apart from
                // the import errors above.
                LogMessage(GetResourceString(154422) + ex.ToString());
            }
        }
        /// <summary>
        /// 选项卡绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTabPaint(object sender, PaintEventArgs e)
        {
        }
    }
}
