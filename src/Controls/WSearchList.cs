using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 搜索结果列表: the contacts found for a keyword, under their group headings.
    /// </summary>
    public class WSearchList : ListBox
    {
        /// <summary>
        /// 搜索的关键字
        /// </summary>
        public string SearhKeyWord = string.Empty;

        public WSearchList()
        {
            this.BorderStyle = BorderStyle.None;
            this.IntegralHeight = false;
            this.ItemHeight = 24;
            this.FormattingEnabled = true;
        }

        /// <summary>
        /// 载入搜索结果
        /// </summary>
        public void LoadRead(List<object> list)
        {
            this.BeginUpdate();
            this.Items.AddRange(list.ToArray());
            this.EndUpdate();
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            WXUser user = e.ListItem as WXUser;
            if (user != null)
                e.Value = user.ShowName;
        }
    }
}
