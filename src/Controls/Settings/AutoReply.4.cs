using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls.Motion;
using WeChat.Forms;

namespace WeChat.Controls.Settings
{
	public partial class AutoReply : UserControl
	{
		private void SelectImageFile(object sender)
		{
			LinkLabelState linkLabelState = new LinkLabelState();
			linkLabelState.avo = this;
			linkLabelState.lbt = sender as LinkLabel;
			// A sender that is not a LinkLabel returns before any dialog is shown.
			if (linkLabelState.lbt == null)
			{
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Image files|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
			DialogResult dialogResult = openFileDialog.ShowDialog();
			string fileName = openFileDialog.FileName;
			openFileDialog.Dispose();
			if (dialogResult != DialogResult.OK)
			{
				return;
			}
			PictureState pictureState = new PictureState();
			pictureState.avk = linkLabelState;
			pictureState.fi = new FileInfo(fileName);
			// Files over the limit stop here, before file is set and before any background work
			// starts.
			if (pictureState.fi.Length > PublicClass.pic_size_max)
			{
				MessageBox.Show("The selected file is too large.", "Tip");
				return;
			}
			pictureState.file = fileName;
			// Runs avl on a thread-pool thread, so the click handler returns at once and the work
			// continues off the UI thread.
			new Action(pictureState.avl).BeginInvoke(null, null);
		}

		private void OnPictureLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SelectImageFile(sender);
		}

		/// <summary>
		/// Uses the same image-only picker as the picture label.
		/// </summary>
		private void OnFileLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SelectImageFile(sender);
		}

		private void OnAddReplyClicked(object sender, EventArgs e)
		{
			// At fifteen rules the click is ignored without telling the user.
			if (this.replyListView.Items.Count >= 15)
			{
				return;
			}
			frmAddAutoReply frmAddAutoReply = new frmAddAutoReply();
			if (frmAddAutoReply.ShowDialog() == DialogResult.OK)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = frmAddAutoReply.KeyWord;
				listViewItem.SubItems.Add(frmAddAutoReply.xJson.ToString());
				this.replyListView.Items.Add(listViewItem);
				this.actionButton.Enabled = true;
			}
			frmAddAutoReply.Dispose();
		}

		private void OnRemoveReplyClicked(object sender, EventArgs e)
		{
			if (this.replyListView.SelectedItems.Count == 0)
			{
				return;
			}
			// Only the first selected rule is removed.
			ListViewItem listViewItem = this.replyListView.SelectedItems[0];
			listViewItem.Remove();
			this.actionButton.Enabled = true;
		}

		private void OnCustomReplyClicked(object sender, EventArgs e)
		{
			frmCustomReply frmCustomReply = new frmCustomReply();
			frmCustomReply.CustomReplyContent = this.customReplyContent;
			if (frmCustomReply.ShowDialog() != DialogResult.OK)
			{
				frmCustomReply.Dispose();
				return;
			}
			// Only a changed text enables the action button; an unchanged one leaves it as it was.
			if (string.Compare(this.customReplyContent, frmCustomReply.CustomReplyContent) != 0)
			{
				this.customReplyContent = frmCustomReply.CustomReplyContent;
				this.actionButton.Enabled = true;
			}
			frmCustomReply.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
