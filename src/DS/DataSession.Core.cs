/*
 * The core of DataSession, whose SessionsDataTable helpers are in WeChat.DS.cs: tables Sessions
 * (one row per chat session and day) and Messages (the imported messages, each pointing at its
 * Sessions row by that row's key). The column names are hidden strings, looked up by id like the
 * rest of the data set; the counters start at 0 because the import adds to them.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    public partial class DataSession
    {
        private SessionsDataTable tableSessions;

        private DataTable tableMessages;

        public DataSession()
        {
            DataSetName = "DataSession";
            tableSessions = new SessionsDataTable();
            Tables.Add(tableSessions);
            tableMessages = new DataTable("Messages");
            NewColumn(tableMessages, 272136, typeof(int));
            NewColumn(tableMessages, 10330, typeof(string));
            NewColumn(tableMessages, 76510, typeof(int));
            NewColumn(tableMessages, 9374, typeof(string));
            NewColumn(tableMessages, 76586, typeof(int));
            NewColumn(tableMessages, 76684, typeof(int));
            NewColumn(tableMessages, 184664, typeof(long));
            NewColumn(tableMessages, 9290, typeof(string));
            NewColumn(tableMessages, 76436, typeof(int));
            NewColumn(tableMessages, 9326, typeof(int));
            NewColumn(tableMessages, 76338, typeof(int));
            NewColumn(tableMessages, 76142, typeof(string));
            NewColumn(tableMessages, 76842, typeof(string));
            NewColumn(tableMessages, 73402, typeof(int));
            NewColumn(tableMessages, 76248, typeof(int));
            NewColumn(tableMessages, 272146, typeof(int));
            NewColumn(tableMessages, 272158, typeof(int)).DefaultValue = 0;
            NewColumn(tableMessages, 272174, typeof(int)).DefaultValue = 0;
            Tables.Add(tableMessages);
        }

        public SessionsDataTable Sessions
        {
            get { return tableSessions; }
        }

        public DataTable Messages
        {
            get { return tableMessages; }
        }

        private static DataColumn NewColumn(DataTable table, int nameId, Type type)
        {
            return table.Columns.Add(global::StringResources.StringTable.GetString(nameId), type);
        }

        public delegate void SessionsRowChangeEventHandler(object sender, SessionsRowChangeEvent e);

        public partial class SessionsDataTable
        {
            public SessionsDataTable()
            {
                TableName = "Sessions";
                DataColumn key = NewColumn(this, 5968, typeof(int));
                key.AutoIncrement = true;
                key.AutoIncrementSeed = 1;
                NewColumn(this, 76248, typeof(int));
                NewColumn(this, 75146, typeof(long));
                NewColumn(this, 73402, typeof(int));
                NewColumn(this, 9290, typeof(string));
                NewColumn(this, 270478, typeof(int));
                NewColumn(this, 270362, typeof(long));
                NewColumn(this, 270446, typeof(int)).DefaultValue = 0;
                NewColumn(this, 270462, typeof(int)).DefaultValue = 0;
                NewColumn(this, 270414, typeof(int)).DefaultValue = 0;
                NewColumn(this, 270388, typeof(string));
                PrimaryKey = new DataColumn[] { key };
            }

            /// <summary>
            /// The table keeps no typed column fields, so there is nothing to bind again.
            /// </summary>
            internal void InitVars()
            {
            }

            protected override DataTable CreateInstance()
            {
                return new SessionsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(SessionsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SessionsRow(builder);
            }
        }

        public partial class SessionsRow : DataRow
        {
            internal SessionsRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class SessionsRowChangeEvent : EventArgs
        {
        }
    }
}
