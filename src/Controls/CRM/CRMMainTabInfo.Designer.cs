using System;
using System.Windows.Forms;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : UserControl
    {
        private void ShowClientTagsDialog(object sender, EventArgs e)
        {
            WeChat.Forms.frmSetClientTags form = new WeChat.Forms.frmSetClientTags();
            form.Tags = this.GetClientTags();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.SetClientTags((string)form.Tags);
            }
            form.Dispose();
        }
    }
}
