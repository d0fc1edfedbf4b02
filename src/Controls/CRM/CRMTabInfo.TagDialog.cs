/*
 * Seeds a modal tag dialog from getClientTags and passes its result to setClientTags only when the
 * user confirms with OK.
 */
using System;
using System.Windows.Forms;
using WeChat.Forms;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        private void HandleManageTagsClick(object sender, EventArgs e)
        {
            using (WeChat.Forms.frmSetClientTags frm = new WeChat.Forms.frmSetClientTags())
            {
                frm.LoadTag(getClientTags());
                // Cancelling or closing the dialog any other way leaves the stored tags unchanged.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.setClientTags((string)frm.getTagInfo());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
