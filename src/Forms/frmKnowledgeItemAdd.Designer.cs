using System;
using System.IO;
using System.Windows.Forms;

namespace WeChat.Forms
{
    public partial class frmKnowledgeItemAdd : Form
    {
        private void ChooseFileToAdd()
        {
            ItemDraft draft = new ItemDraft();
            draft.ownerForm = this;
            draft.contenttype = "text";
            if (sourceTabs.SelectedIndex == 0)
                draft.contenttype = imageRadio.Checked ? "text" : gifRadio.Checked ? "text" : videoRadio.Checked ? "mixed" : "text";
            else if (sourceTabs.SelectedIndex == 1)
                draft.contenttype = linkRadio.Checked ? "text" : mailRadio.Checked ? "text" : noteRadio.Checked ? "mixed" : "text";
            else if (sourceTabs.SelectedIndex == 2)
                draft.contenttype = wordRadio.Checked ? "text" : excelRadio.Checked ? "text" : textRadio.Checked ? "mixed" : "text";
            else if (sourceTabs.SelectedIndex == 3)
                draft.contenttype = docRadio.Checked ? "text" : pdfRadio.Checked ? "text" : otherRadio.Checked ? "mixed" : "text";

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                SetFileFilter(openFileDialog, GetDefaultValue());
                if (draft.contenttype == "text")
                    SetFileFilter(openFileDialog, GetDefaultValue());
                else if (draft.contenttype == "multimedia")
                    SetFileFilter(openFileDialog, GetSystemSetting());
                else if (draft.contenttype == "mixed")
                    SetFileFilter(openFileDialog, GetPathSetting());

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                ItemUpload upload = new ItemUpload();
                upload.itemDraft = draft;
                upload.fi = new FileInfo(openFileDialog.FileName);
                if (upload.itemDraft.contenttype == "text" && upload.fi.Length > WeChat.Code.PublicClass.pic_size_max)
                {
                    ShowMessageWithCaption(GetImageExtensions(), GetDocumentExtensions());
                    return;
                }
                if (upload.itemDraft.contenttype == "multimedia" && upload.fi.Length > GetVideoSizeMax())
                {
                    ShowMessageWithCaption(GetFileTypeList(), GetDocumentExtensions());
                    return;
                }
                if (upload.itemDraft.contenttype == "mixed" && upload.fi.Length > GetDocSizeMax())
                {
                    ShowMessageWithCaption(GetMaxLengthLimit(), GetDocumentExtensions());
                    return;
                }
                upload.file = openFileDialog.FileName;
                new Action(upload.PutFileInAnswerBox).BeginInvoke(null, null);
            }
        }

        private void OnShowFaceClick(object sender, System.EventArgs e)
        {
            ShowFaceLayer(sender);
        }

        private void ShowFaceLayer(object sender)
        {
            try
            {
                if (this.faceLayer == null || this.faceLayer.IsDisposed)
                {
                    this.faceLayer = new frmFace();
                    SetBorderType(this.faceLayer, System.Windows.Forms.BorderStyle.FixedSingle);
                    SetBorder3DStyle(this.faceLayer, System.Windows.Forms.Border3DStyle.RaisedInner);
                    SetBorderSingleStyle(this.faceLayer, System.Windows.Forms.ButtonBorderStyle.Solid);
                    SetBorderColor(this.faceLayer, GetDarkGrayColor());
                    this.faceLayer.Width = 500;
                    this.faceLayer.Height = 290;
                    AddSelectFaceHandler((frmFace)this.faceLayer, new SelctChatFaceHandler(this.OnFaceSelected));
                }
                this.faceLayer.OwnerControl = sender;
                ShowFloatLayer(this.faceLayer, sender as System.Windows.Forms.Control, -70, -(this.faceLayer.Height) - 8);
            }
            catch (System.Exception ex)
            {
                LogMessage("打开保存的特殊用语发生错误。" + ex);
            }
        }

        private void OnFaceSelected(string face)
        {
            try
            {
                var ownerButton = this.faceLayer.OwnerControl as System.Windows.Forms.Button;
                if (ownerButton == null)
                    return;
                int start = 0;
                if (sourceTabs.SelectedIndex == 0)
                {
                    start = titleTextBox.SelectionStart;
                    titleTextBox.Text = titleTextBox.Text.Insert(start, face);
                    titleTextBox.SelectionStart = start + face.Length;
                    titleTextBox.Focus();
                }
                else if (sourceTabs.SelectedIndex == 1)
                {
                    start = nameTextBox.SelectionStart;
                    nameTextBox.Text = nameTextBox.Text.Insert(start, face);
                    nameTextBox.SelectionStart = start + face.Length;
                    nameTextBox.Focus();
                }
                else if (sourceTabs.SelectedIndex == 2)
                {
                    start = urlTextBox.SelectionStart;
                    urlTextBox.Text = urlTextBox.Text.Insert(start, face);
                    urlTextBox.SelectionStart = start + face.Length;
                    urlTextBox.Focus();
                }
                else if (sourceTabs.SelectedIndex == 3)
                {
                    start = pathTextBox.SelectionStart;
                    pathTextBox.Text = pathTextBox.Text.Insert(start, face);
                    pathTextBox.SelectionStart = start + face.Length;
                    pathTextBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                LogMessage("插入特殊用语发生错误。" + ex);
            }
        }

        private void OnFaceButtonClick(object sender, System.EventArgs e)
        {
            ShowFaceLayer(sender);
        }

        private void OnFaceMenuClick(object sender, System.EventArgs e)
        {
            ShowFaceLayer(sender);
        }

        private void OnFaceIconClick(object sender, System.EventArgs e)
        {
            ShowFaceLayer(sender);
        }

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            SetDialogResult(this, DialogResult.Cancel);
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            HandleAction();
        }

        private void OnResetClick(object sender, System.EventArgs e)
        {
            HandleAction();
        }

        private void OnBrowseClick(object sender, System.EventArgs e)
        {
            HandleAction();
        }

        private void OnPreviewClick(object sender, System.EventArgs e)
        {
            HandleAction();
        }

        private void OnHelpClick(object sender, System.EventArgs e)
        {
            HandleAction();
        }

        private void OnAddLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChooseFileToAdd();
        }

        private void OnUploadLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChooseFileToAdd();
        }

        private void OnSourceLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ChooseFileToAdd();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
