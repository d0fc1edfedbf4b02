/*
 * Drives the quick-reply tree: it paints the selected node, enables toolbar buttons and
 * context-menu items to match the selection, and runs the copy, preview and send actions on the
 * selected entry. Every action follows the same path. It converts the node's Tag to an integer id,
 * finds the DataRow with FindReplyById over GetReply(fastReplyData), then reads that row's content
 * and type columns. Three type values count as files: their content goes through LoadReplayFile,
 * and they are handled apart from plain content, which is passed to replayHandler together with a
 * kind string. Highlighting depends on the before-select handler clearing the old node before the
 * selection handler paints the new one.
 */
using WeChat.DS;
namespace WeChat.Controls
{
    public partial class WTabs : System.Windows.Forms.UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateToolbarState()
        {
            // With no selection only load and export stay usable, and every button that acts on an
            // entry is disabled.
            System.Windows.Forms.TreeNode node = this.folderTree.SelectedNode;
            if (node == null)
            {
                this.loadButton.Enabled = true;
                this.moveUpButton.Enabled = true;
                this.addFolderButton.Enabled = false;
                this.moveDownButton.Enabled = false;
                this.sendSplitButton.Enabled = false;
                this.newButton.Enabled = false;
            }
            else
            {
                this.sendSplitButton.Enabled = true;
                this.newButton.Enabled = true;
                this.moveUpButton.Enabled = true;
                this.loadButton.Enabled = true;
                this.moveDownButton.Enabled = node.PrevNode != null;
                this.addFolderButton.Enabled = node.NextNode != null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode node = this.folderTree.SelectedNode;
            if (node != null)
            {
                // The highlight is white text on GetHighlightColor's background.
                // OnNodeBeforeSelect undoes it on the outgoing node, so at most one node is
                // painted at a time.
                node.ForeColor = System.Drawing.Color.White;
                node.BackColor = GetHighlightColor();
            }
            // The toolbar is refreshed on every selection change, even when SelectedNode is null.
            this.UpdateToolbarState();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNodeBeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // While the selection is changing, SelectedNode is still the outgoing node.
            // Color.Black and Color.Empty return it to the tree's default look.
            System.Windows.Forms.TreeNode lastnode = this.folderTree.SelectedNode;
            if (lastnode != null)
            {
                lastnode.ForeColor = System.Drawing.Color.Black;
                lastnode.BackColor = System.Drawing.Color.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTreeDisplayed(object sender, System.EventArgs e)
        {
            // Repaints the current selection with the same colours as OnNodeSelected, so a node
            // that was selected before the tree was shown still appears highlighted.
            System.Windows.Forms.TreeNode node = this.folderTree.SelectedNode;
            if (node != null)
            {
                node.ForeColor = System.Drawing.Color.White;
                node.BackColor = GetHighlightColor();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDragEnterTree(object sender, System.Windows.Forms.DragEventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDragOverTree(object sender, System.Windows.Forms.DragEventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnItemDragStarted(object sender, System.Windows.Forms.ItemDragEventArgs e) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All three items start disabled, so every early return leaves them off.
            this.copyPathMenuItem.Enabled = false;
            this.chatMenuItem.Enabled = false;
            this.profileMenuItem.Enabled = false;
            System.Windows.Forms.TreeNode selectNode = this.folderTree.SelectedNode;
            // Cancelling the event keeps the menu closed when nothing is selected or when the node
            // name starts with that resource string.
            if (selectNode == null || selectNode.Name.StartsWith(GetResourceString(22438)))
            {
                e.Cancel = true;
                return;
            }
            this.profileMenuItem.Enabled = false;
            this.chatMenuItem.Enabled = false;
            this.copyPathMenuItem.Enabled = true;
            // The Tag holds the reply id. A null Tag converts to 0 rather than throwing.
            int id = System.Convert.ToInt32(selectNode.Tag);
            System.Data.DataRow dr = (System.Data.DataRow)FindReplyById(GetReply(this.fastReplyData), id);
            // When no row matches, delete stays enabled and chat and profile stay disabled.
            if (dr == null)
            {
                return;
            }
            string type = System.Convert.ToString(dr[GetResourceString(153918)]);
            // Any of the three file-type values disables delete.
            if (string.Compare(type, GetResourceString(8402)) == 0
                || string.Compare(type, GetResourceString(43516)) == 0
                || string.Compare(type, GetResourceString(19122)) == 0)
            {
                this.copyPathMenuItem.Enabled = false;
            }
            // Profile needs only a FriendUser. Chat also requires the type to be neither the
            // second nor the third file type, so the first file type still allows chat.
            this.profileMenuItem.Enabled = this.FriendUser != null;
            this.chatMenuItem.Enabled = this.FriendUser != null
                && string.Compare(type, GetResourceString(43516)) != 0
                && string.Compare(type, GetResourceString(19122)) != 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDownloadClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode currentNode = this.folderTree.SelectedNode;
            // Tag is checked for null here, unlike in the menu handler, so an untagged node does
            // nothing.
            if (currentNode == null || currentNode.Tag == null)
            {
                return;
            }
            int id = System.Convert.ToInt32(currentNode.Tag);
            System.Data.DataRow dr = (System.Data.DataRow)FindReplyById(GetReply(this.fastReplyData), id);
            if (dr == null)
            {
                return;
            }
            string content = dr[GetResourceString(87588)].ToString();
            string type = System.Convert.ToString(dr[GetResourceString(153918)]);
            // A missing replayHandler stops the method here, even for file types whose async work
            // below never calls it.
            if (this.replayHandler == null)
            {
                return;
            }
            DownloadInfo info = new DownloadInfo();
            info.apl = this;
            // For the three file types, filename comes from LoadReplayFile. For any other type it
            // stays empty, and filepath and fileurl are always empty.
            bool isFile = string.Compare(type, GetResourceString(8402)) == 0
                || string.Compare(type, GetResourceString(43516)) == 0
                || string.Compare(type, GetResourceString(19122)) == 0;
            info.filename = isFile ? (string)LoadReplayFile(content) : "";
            info.filepath = string.Empty;
            info.fileurl = string.Empty;
            if (string.Compare(type, GetResourceString(8402)) == 0)
            {
                // Each file type runs its own DownloadInfo method through BeginInvoke with no
                // callback. The work runs on a thread-pool thread and the click returns at once;
                // info.apl gives that work a reference back to this control.
                new System.Action(info.apm).BeginInvoke(null, null);
            }
            else if (string.Compare(type, GetResourceString(43516)) == 0)
            {
                new System.Action(info.apo).BeginInvoke(null, null);
            }
            else if (string.Compare(type, GetResourceString(19122)) == 0)
            {
                new System.Action(info.app).BeginInvoke(null, null);
            }
            else
            {
                // Any type other than the three file types sends its stored content straight
                // through replayHandler with this kind string.
                this.replayHandler(GetResourceString(62444), content);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnViewImageClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode currentNode = this.folderTree.SelectedNode;
            if (currentNode == null || currentNode.Tag == null)
            {
                return;
            }
            int id = System.Convert.ToInt32(currentNode.Tag);
            System.Data.DataRow dr = (System.Data.DataRow)FindReplyById(GetReply(this.fastReplyData), id);
            if (dr == null)
            {
                return;
            }
            string content = dr[GetResourceString(87588)].ToString();
            string type = System.Convert.ToString(dr[GetResourceString(153918)]);
            if (this.replayHandler == null)
            {
                return;
            }
            // Only the first file type opens the preview dialog. Every other type, including the
            // other two file types, forwards its content to replayHandler under a kind string
            // different from the one used by the download action.
            if (string.Compare(type, GetResourceString(8402)) == 0)
            {
                using (WeChat.Forms.frmViewReplayImage frmV_Img = new WeChat.Forms.frmViewReplayImage())
                {
                    frmV_Img.ImageName = (string)LoadReplayFile(content);
                    // Sending from the dialog is allowed only when both contactUser and ownUser are
                    // set.
                    SetCanSend(frmV_Img, this.contactUser != null && this.ownUser != null);
                    bool bIsShow = frmV_Img.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                    if (!bIsShow)
                    {
                        return;
                    }
                    // Both users are checked again because they could change while the modal dialog
                    // was open. An empty imgPath or a dialog closed without OK sends nothing.
                    bool b_Has = this.contactUser != null && this.ownUser != null && !string.IsNullOrEmpty(frmV_Img.imgPath);
                    if (b_Has && this.replayHandler != null)
                    {
                        this.replayHandler(GetResourceString(62476), frmV_Img.imgPath);
                    }
                }
            }
            else
            {
                this.replayHandler(GetResourceString(62456), content);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCopyClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode currentNode = this.folderTree.SelectedNode;
            if (currentNode == null || currentNode.Tag == null)
            {
                return;
            }
            int id = System.Convert.ToInt32(currentNode.Tag);
            System.Data.DataRow dr = (System.Data.DataRow)FindReplyById(GetReply(this.fastReplyData), id);
            if (dr == null)
            {
                return;
            }
            string content = dr[GetResourceString(87588)].ToString();
            // The copy ignores the type, so for file types the clipboard gets the raw content
            // string, not the output of LoadReplayFile.
            SetClipboardData(content);
        }
    }
}
