/*
 * Handles the dialogs of an auto-reply settings panel. Both link labels share one path that picks
 * a file, refuses it if it exceeds PublicClass.pic_size_max, and otherwise hands ApplyImageFile to
 * BeginInvokeAction. The add, image and clear handlers each enable actionButton after a change.
 */
namespace WeChat.Controls.Settings
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using WeChat.Code;
    using WeChat.Forms;

    public partial class AutoReply : UserControl
    {
        /// <summary>
        /// Both link-click handlers route here. If the sender is not a LinkLabel, nothing happens.
        /// </summary>
        private void ProcessLinkClick(object sender)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            if (linkLabel == null)
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                SetFileFilter(dialog, GetSharedValue());
                if (ShowCommonDialog(dialog) != DialogResult.OK)
                    return;
                FileInfo fileInfo = new FileInfo((string)GetFileName(dialog));
                // The check is strictly greater, so a file exactly at the limit is accepted.
                if (GetFileLength(fileInfo) > PublicClass.pic_size_max)
                {
                    ShowMessage(GetStoredItems(), GetStoredName());
                    return;
                }
                string file = (string)GetFileName(dialog);
                // The lambda captures linkLabel, fileInfo and file. It is passed to BeginInvokeAction
                // rather than calling ApplyImageFile directly.
                BeginInvokeAction(new Action(() => this.ApplyImageFile(linkLabel, fileInfo, file)), null, null);
            }
        }

        private void OnReplyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ProcessLinkClick(sender);
        }

        private void OnImageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ProcessLinkClick(sender);
        }

        private void OnAddReplyClicked(object sender, EventArgs e)
        {
            // Caps the list at 15 entries. With 14 items an add proceeds, and with 15 the click is
            // ignored.
            if (GetItemCount(GetListItems(this.replyListView)) >= 15)
                return;
            using (frmAddAutoReply addAutoReply = new frmAddAutoReply())
            {
                if (ShowFormDialog(addAutoReply) != DialogResult.OK)
                    return;
                ListViewItem listViewItem = new ListViewItem();
                SetItemText(listViewItem, GetReplyText(addAutoReply));
                // The second column stores the reply mode as its ToString text.
                AddSubItem(GetSubItems(listViewItem), GetTimeSpan(addAutoReply).ToString());
                AddListItem(GetListItems(this.replyListView), listViewItem);
                SetControlEnabled(this.actionButton, true);
            }
        }

        /// <summary>
        /// 选择图片: picks an image file as the reply content.
        /// </summary>
        private void OnReplySelectionChanged(object sender, EventArgs e)
        {
            SetRadioChecked(this.autoImageRadio, true);
            this.ProcessLinkClick(this.autoHistoryLink);
        }

        /// <summary>
        /// 清空: empties the reply content.
        /// </summary>
        private void OnEditReplyClicked(object sender, EventArgs e)
        {
            SetControlText(this.autoReplyTextBox, string.Empty);
            SetControlEnabled(this.actionButton, true);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
