/*
 * Message counts for the reports: CountList (per day and chat type) and MessageCount (per day and
 * kind of talker), one count per row.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DataCount : DataSet
    {
        private DataTable tableCountList;

        private DataTable tableMessageCount;

        public DataCount()
        {
            DataSetName = "DataCount";
            tableCountList = new DataTable("CountList");
            tableCountList.Columns.Add("Date", typeof(string));
            tableCountList.Columns.Add("ChatType", typeof(string));
            tableCountList.Columns.Add("Count", typeof(int));
            Tables.Add(tableCountList);
            tableMessageCount = new DataTable("MessageCount");
            tableMessageCount.Columns.Add("DATE", typeof(string));
            tableMessageCount.Columns.Add("DATATYPE", typeof(string));
            tableMessageCount.Columns.Add("CNT", typeof(int));
            Tables.Add(tableMessageCount);
        }

        public DataTable CountList
        {
            get { return tableCountList; }
        }

        public DataTable MessageCount
        {
            get { return tableMessageCount; }
        }
    }
}
