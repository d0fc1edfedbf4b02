/*
 * Per-talker message figures for the reports: table DataFriendCount, keyed by Talker. The columns
 * LocalDataManage fills by hidden name are named through the string table.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class FriendCount : DataSet
    {
        private DataTable tableDataFriendCount;

        public FriendCount()
        {
            DataSetName = "FriendCount";
            tableDataFriendCount = new DataTable("DataFriendCount");
            tableDataFriendCount.Columns.Add("MessageCount", typeof(int));
            DataColumn talker = tableDataFriendCount.Columns.Add("Talker", typeof(string));
            tableDataFriendCount.Columns.Add("NickName", typeof(string));
            tableDataFriendCount.Columns.Add("Remark", typeof(string));
            tableDataFriendCount.Columns.Add("Alias", typeof(string));
            tableDataFriendCount.Columns.Add("本期投诉", typeof(int));
            foreach (int id in new int[] { 281022, 281586, 281876, 282128, 282476, 270414, 105880, 283150 })
            {
                tableDataFriendCount.Columns.Add(global::StringResources.StringTable.GetString(id), typeof(int));
            }
            tableDataFriendCount.PrimaryKey = new DataColumn[] { talker };
            Tables.Add(tableDataFriendCount);
        }

        public DataTable DataFriendCount
        {
            get { return tableDataFriendCount; }
        }
    }
}
