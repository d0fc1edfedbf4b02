/*
 * Plain mutable container whose public fields callers fill with a page of messages and a total
 * count.
 */
using System.Collections.Generic;

namespace WeChat.Models
{
    public class GroupMsgsPageData
    {
        public List<GroupMsgItem> GroupMsgList;
        public int RecordCount;

        /// <summary>
        /// Starts with zero records and an empty, non-null list, so an unfilled page can be
        /// iterated without null checks.
        /// </summary>
        public GroupMsgsPageData()
        {
            RecordCount = 0;
            GroupMsgList = new List<GroupMsgItem>();
        }
    }
}
