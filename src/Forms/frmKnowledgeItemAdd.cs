/*
 * Lets the user pick a knowledge-item type from tabbed radio buttons, choose a file that is
 * checked against size limits, and insert faces into the active tab's text box. SaveItem builds an
 * ItemContent linked back to this form and wraps it in an ItemDraft with the chosen file. It hands
 * the draft's zf to BeginInvokeAction only once every size check passes. The face panel is one
 * shared frmFace whose OwnerControl is reset on each show, and InsertFaceText reads it back. Most
 * button and close events go to HandleAction, and the three link labels go to SaveItem.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms {
   public partial class frmKnowledgeItemAdd : Form {
      void SaveItem() {
         ItemContent item;
         OpenFileDialog dlg;
         ItemDraft obj;
         item = new ItemContent();
         item.zd = this;
         // This default stays in place when no tab index from 0 to 3 matches. On each tab only the
         // third radio button changes the type to GetMessageById(19122); every other choice gives
         // the default again.
         item.contenttype = GetMessageById(8402);
         if (GetSelectedTabIndex(typeTabs) == 0) {
            item.contenttype = IsRadioChecked(hyperlinkRadio) ? GetMessageById(8402) : (IsRadioChecked(imageRadio) ? GetMessageById(8402) : (IsRadioChecked(videoRadio) ? GetMessageById(19122) : GetMessageById(8402)));
         } else if (GetSelectedTabIndex(typeTabs) == 1) {
            item.contenttype = IsRadioChecked(textRadio) ? GetMessageById(8402) : (IsRadioChecked(pictureRadio) ? GetMessageById(8402) : (IsRadioChecked(fileRadio) ? GetMessageById(19122) : GetMessageById(8402)));
         } else if (GetSelectedTabIndex(typeTabs) == 2) {
            item.contenttype = IsRadioChecked(noteRadio) ? GetMessageById(8402) : (IsRadioChecked(optionRadio) ? GetMessageById(8402) : (IsRadioChecked(docRadio) ? GetMessageById(19122) : GetMessageById(8402)));
         } else if (GetSelectedTabIndex(typeTabs) == 3) {
            item.contenttype = IsRadioChecked(titleRadio) ? GetMessageById(8402) : (IsRadioChecked(urlRadio) ? GetMessageById(8402) : (IsRadioChecked(articleRadio) ? GetMessageById(19122) : GetMessageById(8402)));
         }
         using (dlg = new OpenFileDialog()) {
         // The default filter is applied first, then replaced when the type matches the 43516 or
         // 19122 lookup.
         SetFileFilter(dlg, GetDefaultContext());
         if (CompareText(item.contenttype, GetMessageById(43516)) == 0) {
            SetFileFilter(dlg, GetStoredValue());
         } else if (CompareText(item.contenttype, GetMessageById(19122)) == 0) {
            SetFileFilter(dlg, GetStoredSetting());
         }
         // A cancelled dialog leaves nothing built beyond the unused item and draft.
         if (ShowDialogResult(dlg) != DialogResult.OK) return;
         obj = new ItemDraft();
         obj.ze = item;
         obj.fi = new FileInfo(GetSelectedFileName(dlg));
         // The checks run in order and the first limit exceeded shows its message and returns, so
         // obj.file is never set and zf is never queued for an oversized file.
         if (CompareText(obj.ze.contenttype, GetMessageById(8402)) == 0 && GetFileSize(obj.fi) > PublicClass.pic_size_max) {
            ShowMessageWithTitle(GetDefaultPath(), GetSharedFlag());
            return;
         }
         if (CompareText(obj.ze.contenttype, GetMessageById(43516)) == 0 && GetFileSize(obj.fi) > GetVideoSizeLimit()) {
            ShowMessageWithTitle(GetSharedName(), GetSharedFlag());
            return;
         }
         if (CompareText(obj.ze.contenttype, GetMessageById(19122)) == 0 && GetFileSize(obj.fi) > GetDocSizeLimit()) {
            ShowMessageWithTitle(GetSharedToken(), GetSharedFlag());
            return;
         }
         // The file name is set only after all limits pass, just before the draft is handed to
         // BeginInvokeAction.
         obj.file = GetSelectedFileName(dlg);
         BeginInvokeAction(new Action(obj.zf), null, null);
         }
      }
      void OnFaceButtonClick(object b, System.EventArgs c) {
         ShowFaceLayer(b);
      }
      void ShowFaceLayer(object b) {
         try {
            // The panel is created once and rebuilt only after disposal. Because of this, the
            // InsertFaceText handler is attached once per instance and never stacks.
            if (faceLayer == null || IsControlDisposed(faceLayer)) {
               faceLayer = new frmFace();
               SetBorderType(faceLayer, BorderStyle.FixedSingle);
               SetBorder3DStyle(faceLayer, Border3DStyle.RaisedInner);
               SetBorderSingleStyle(faceLayer, ButtonBorderStyle.Solid);
               SetBorderColor(faceLayer, GetDarkGrayColor());
               SetControlWidth(faceLayer, 500);
               SetControlHeight(faceLayer, 290);
               AddSelectFaceHandler((frmFace)faceLayer, new SelctChatFaceHandler(InsertFaceText));
            }
            // OwnerControl is set on every show so that InsertFaceText can check which control
            // opened the panel.
            faceLayer.OwnerControl = b;
            // The panel is placed 70 pixels left of the owner and its height plus 8 pixels above
            // it.
            ShowFloatLayer(faceLayer, b as System.Windows.Forms.Control, -70, -GetControlHeight(faceLayer) - 8);
         } catch (Exception ex) {
            LogMessage(ConcatText(GetMessageById(57610), ex.ToString()));
         }
      }
      void InsertFaceText(string b) {
         try {
            Button btn = faceLayer.OwnerControl as Button;
            // Faces are inserted only when the panel was opened from a Button. Any other owner
            // leaves every text box unchanged.
            if (btn == null) return;
            int cursor = 0;
            if (GetSelectedTabIndex(typeTabs) == 0) {
               cursor = GetSelectionStart(titleTextBox);
               SetControlText(titleTextBox, InsertText(GetControlText(titleTextBox), cursor, b));
               // The caret moves past the inserted text. For example, cursor 1 plus a face 3
               // characters long puts it at 4.
               SetSelectionStart(titleTextBox, cursor + GetTextLength(b));
               FocusControl(titleTextBox);
            } else if (GetSelectedTabIndex(typeTabs) == 1) {
               cursor = GetSelectionStart(textTextBox);
               SetControlText(textTextBox, InsertText(GetControlText(textTextBox), cursor, b));
               SetSelectionStart(textTextBox, cursor + GetTextLength(b));
               FocusControl(textTextBox);
            } else if (GetSelectedTabIndex(typeTabs) == 2) {
               cursor = GetSelectionStart(linkTextBox);
               SetControlText(linkTextBox, InsertText(GetControlText(linkTextBox), cursor, b));
               SetSelectionStart(linkTextBox, cursor + GetTextLength(b));
               FocusControl(linkTextBox);
            } else if (GetSelectedTabIndex(typeTabs) == 3) {
               cursor = GetSelectionStart(imageTextBox);
               SetControlText(imageTextBox, InsertText(GetControlText(imageTextBox), cursor, b));
               SetSelectionStart(imageTextBox, cursor + GetTextLength(b));
               FocusControl(imageTextBox);
            }
         } catch (System.Exception ex) {
            LogMessage(ConcatText(GetMessageById(57676), ex.ToString()));
         }
      }
      /// <summary>
      /// Shown, Load and Resize all reopen the face panel with the event sender as owner, so each
      /// of these events repositions it.
      /// </summary>
      void OnFaceLayerShown(object b, System.EventArgs c) {
         OnFaceButtonClick(b, c);
      }
      void OnFaceLayerLoad(object b, System.EventArgs c) {
         OnFaceButtonClick(b, c);
      }
      void OnFaceLayerResize(object b, System.EventArgs c) {
         OnFaceButtonClick(b, c);
      }
      /// <summary>
      /// Cancel, OK, Back, Next, Help and Closed all share HandleAction and do not differ by
      /// sender.
      /// </summary>
      void OnCancelClick(object b, System.EventArgs c) {
         HandleAction();
      }
      void OnOkClick(object b, System.EventArgs c) {
         HandleAction();
      }
      void OnBackClick(object b, System.EventArgs c) {
         HandleAction();
      }
      void OnNextClick(object b, System.EventArgs c) {
         HandleAction();
      }
      void OnHelpClick(object b, System.EventArgs c) {
         HandleAction();
      }
      void OnClosed(object b, System.EventArgs c) {
         HandleAction();
      }
      /// <summary>
      /// All three link labels start the same SaveItem flow, whatever the link.
      /// </summary>
      void OnHelpLinkClicked(object b, System.Windows.Forms.LinkLabelLinkClickedEventArgs c) {
         SaveItem();
      }
      void OnAddLinkClicked(object b, System.Windows.Forms.LinkLabelLinkClickedEventArgs c) {
         SaveItem();
      }
      void OnSourceLinkClicked(object b, System.Windows.Forms.LinkLabelLinkClickedEventArgs c) {
         SaveItem();
      }
      protected override void Dispose(bool disposing) {
         // The designer's components container is disposed only on explicit disposal, not during
         // finalization.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
