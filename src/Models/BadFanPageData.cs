/*
 * Holds one page of flagged followers and a record count.
 */
using System.Collections.Generic;

namespace WeChat.Models
{
    /// <summary>
    /// 列表分页数据
    /// </summary>
    public class BadFanPageData
    {
        public List<BadFanItem> BadFanList;
        public int RecordCount;
        /// <summary>
        /// Starts with an empty list and zero count, so callers can add items without a null check.
        /// </summary>
        public BadFanPageData()
        {
            BadFanList = new List<BadFanItem>();
            RecordCount = 0;
        }
    }
}
