/*
 * Operator sign-in sessions for the reports: table OperatorLog, one row per session, with the
 * time online as text.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DataOperatorLog : DataSet
    {
        private OperatorLogDataTable tableOperatorLog;

        public DataOperatorLog()
        {
            DataSetName = "DataOperatorLog";
            tableOperatorLog = new OperatorLogDataTable();
            Tables.Add(tableOperatorLog);
        }

        public OperatorLogDataTable OperatorLog
        {
            get { return tableOperatorLog; }
        }

        [Serializable]
        public partial class OperatorLogDataTable : TypedTableBase<OperatorLogRow>
        {
            public OperatorLogDataTable()
            {
                TableName = "OperatorLog";
                Columns.Add("operatoraccount", typeof(string));
                Columns.Add("operatorbegintime", typeof(DateTime));
                Columns.Add("operatorendtime", typeof(DateTime));
                Columns.Add("operatorOsType", typeof(string));
                Columns.Add("operatorip", typeof(string));
                Columns.Add("operateoronline", typeof(string));
            }

            protected override DataTable CreateInstance()
            {
                return new OperatorLogDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(OperatorLogRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OperatorLogRow(builder);
            }
        }

        public partial class OperatorLogRow : DataRow
        {
            internal OperatorLogRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
