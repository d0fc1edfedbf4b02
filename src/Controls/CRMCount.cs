using System;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 客户概况: the selected customer's owner account, creation and last-edit times beside the
    /// list; empty when no customer is selected.
    /// </summary>
    public class CRMCount : UserControl
    {
        private readonly Label infoLabel = new Label();

        public CRMCount()
        {
            BackColor = Color.White;
            infoLabel.Dock = DockStyle.Fill;
            infoLabel.Padding = new Padding(6);
            Controls.Add(infoLabel);
        }

        public void UpdateControl(BasicInfoItem item)
        {
            if (item == null)
            {
                infoLabel.Text = string.Empty;
                return;
            }
            infoLabel.Text = string.Join(Environment.NewLine, new string[]
            {
                item.remarkname,
                item.wxowner,
                item.createtime == DateTime.MinValue ? string.Empty : item.createtime.ToString("yyyy-MM-dd HH:mm"),
                item.lastedittime == DateTime.MinValue ? string.Empty : item.lastedittime.ToString("yyyy-MM-dd HH:mm")
            });
        }
    }
}
