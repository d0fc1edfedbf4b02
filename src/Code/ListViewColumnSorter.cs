using System.Collections;
using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 列表排序: 按列文本比较
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn;

        public SortOrder Order = SortOrder.None;

        public int Num
        {
            get { return SortColumn; }
            set { SortColumn = value; }
        }

        public int Compare(object x, object y)
        {
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;
            string ta = SortColumn < a.SubItems.Count ? a.SubItems[SortColumn].Text : string.Empty;
            string tb = SortColumn < b.SubItems.Count ? b.SubItems[SortColumn].Text : string.Empty;
            int result = string.Compare(ta, tb);
            if (Order == SortOrder.Ascending)
                return result;
            if (Order == SortOrder.Descending)
                return -result;
            return 0;
        }
    }
}
