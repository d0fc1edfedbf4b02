/*
 * Phone sign-in sessions of the chat accounts for the reports: table WeiXinLog, one row per
 * session, with the time online as text.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DataWeiXinLog : DataSet
    {
        private WeiXinLogDataTable tableWeiXinLog;

        public DataWeiXinLog()
        {
            DataSetName = "DataWeiXinLog";
            tableWeiXinLog = new WeiXinLogDataTable();
            Tables.Add(tableWeiXinLog);
        }

        public WeiXinLogDataTable WeiXinLog
        {
            get { return tableWeiXinLog; }
        }

        [Serializable]
        public partial class WeiXinLogDataTable : TypedTableBase<WeiXinLogRow>
        {
            public WeiXinLogDataTable()
            {
                TableName = "WeiXinLog";
                Columns.Add("wxphoneimei", typeof(string));
                Columns.Add("wxlogintime", typeof(DateTime));
                Columns.Add("wxlogoutime", typeof(DateTime));
                Columns.Add("wxphonemodel", typeof(string));
                Columns.Add("wxloginip", typeof(string));
                Columns.Add("wxonlinetime", typeof(string));
            }

            protected override DataTable CreateInstance()
            {
                return new WeiXinLogDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(WeiXinLogRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WeiXinLogRow(builder);
            }
        }

        public partial class WeiXinLogRow : DataRow
        {
            internal WeiXinLogRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
