/*
 * Daily customer figures for the reports: table DataDailyCount, one row per day.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DataFriendCount : DataSet
    {
        private DataTable tableDataDailyCount;

        public DataFriendCount()
        {
            DataSetName = "DataFriendCount";
            tableDataDailyCount = new DataTable("DataDailyCount");
            tableDataDailyCount.Columns.Add("上次本期截止时间", typeof(string));
            tableDataDailyCount.Columns.Add("期初未处理", typeof(int));
            tableDataDailyCount.Columns.Add("本期消费人次", typeof(int));
            tableDataDailyCount.Columns.Add("本期餐饮人次", typeof(int));
            tableDataDailyCount.Columns.Add("本期投诉", typeof(int));
            Tables.Add(tableDataDailyCount);
        }

        public DataTable DataDailyCount
        {
            get { return tableDataDailyCount; }
        }
    }
}
