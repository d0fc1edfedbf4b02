using System;
using System.Data;

namespace WeChat.DS
{
    /// <summary>
    /// 报表数据: the chat accounts (WUsers) a report can be built for.
    /// </summary>
    public partial class DataSet_Report0
    {
        private WUsersDataTable tableWUsers;

        public DataSet_Report0()
        {
            DataSetName = "DataSet_Report0";
            tableWUsers = new WUsersDataTable();
            Tables.Add(tableWUsers);
        }

        public WUsersDataTable WUsers
        {
            get { return tableWUsers; }
        }

        public delegate void WUsersRowChangeEventHandler(object sender, WUsersRowChangeEvent e);

        public partial class WUsersDataTable
        {
            public WUsersDataTable()
            {
                TableName = "WUsers";
                InitClass();
            }

            internal void InitClass()
            {
                Columns.Add("id", typeof(int));
                Columns.Add("owner", typeof(string));
                Columns.Add("nickname", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(WUsersRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WUsersRow(builder);
            }
        }

        public partial class WUsersRow : DataRow
        {
            internal WUsersRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class WUsersRowChangeEvent : EventArgs
        {
            public WUsersRowChangeEvent(WUsersRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }

            public WUsersRow Row { get; private set; }

            public DataRowAction Action { get; private set; }
        }
    }
}
