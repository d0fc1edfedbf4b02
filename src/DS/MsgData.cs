/*
 * Chat history for the history window: table HistoryMsg, filled by LocalDataManage's message
 * searches, which copy each selected column into the column of the same name.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class MsgData : DataSet
    {
        private HistoryMsgDataTable tableHistoryMsg;

        public MsgData()
        {
            DataSetName = "MsgData";
            tableHistoryMsg = new HistoryMsgDataTable();
            Tables.Add(tableHistoryMsg);
        }

        public HistoryMsgDataTable HistoryMsg
        {
            get { return tableHistoryMsg; }
        }

        [Serializable]
        public partial class HistoryMsgDataTable : TypedTableBase<HistoryMsgRow>
        {
            public HistoryMsgDataTable()
            {
                TableName = "HistoryMsg";
                Columns.Add("sender", typeof(string));
                Columns.Add("type", typeof(int));
                Columns.Add("content", typeof(string));
                Columns.Add("sendtime", typeof(long));
                Columns.Add("isread", typeof(int));
                Columns.Add("expend", typeof(string));
                Columns.Add("thumb", typeof(string));
                Columns.Add("extra", typeof(string));
                Columns.Add("UserName", typeof(string));
                Columns.Add("AccountId", typeof(int));
                Columns.Add("FriendId", typeof(int));
                Columns.Add("FriendName", typeof(string));
                Columns.Add("OperatorId", typeof(string));
                Columns.Add("DepartmentId", typeof(string));
                Columns.Add("MsgCount", typeof(int));
            }

            public HistoryMsgRow NewHistoryMsgRow()
            {
                return (HistoryMsgRow)NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new HistoryMsgDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(HistoryMsgRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HistoryMsgRow(builder);
            }
        }

        public partial class HistoryMsgRow : DataRow
        {
            internal HistoryMsgRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
