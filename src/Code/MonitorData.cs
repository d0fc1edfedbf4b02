using System;
using System.Data;

namespace WeChat.Code
{
    /// <summary>
    /// 监控数据: the operators, chats and customers the monitor window shows, kept between its
    /// refreshes. Operators are keyed by their id, chats by their key, customers by their id, so
    /// that a later poll finds and updates the rows of an earlier one.
    /// </summary>
    public class MonitorData
    {
        public static DataSet CacheData = CreateData();

        private static DataSet CreateData()
        {
            DataSet data = new DataSet();
            DataTable operators = data.Tables.Add(StringResources.StringTable.GetString(88380));
            operators.PrimaryKey = new DataColumn[] { operators.Columns.Add(StringResources.StringTable.GetString(5610), typeof(string)) };
            operators.Columns.Add(StringResources.StringTable.GetString(87704), typeof(int));
            operators.Columns.Add(StringResources.StringTable.GetString(40568), typeof(long));
            DataTable chats = data.Tables.Add(StringResources.StringTable.GetString(88394));
            chats.PrimaryKey = new DataColumn[] { chats.Columns.Add(StringResources.StringTable.GetString(19226), typeof(string)) };
            chats.Columns.Add(StringResources.StringTable.GetString(87748), typeof(string));
            chats.Columns.Add(StringResources.StringTable.GetString(87704), typeof(int));
            chats.Columns.Add(StringResources.StringTable.GetString(40568), typeof(long));
            chats.Columns.Add(StringResources.StringTable.GetString(5610), typeof(string));
            chats.Columns.Add(StringResources.StringTable.GetString(88422), typeof(string));
            DataTable customers = data.Tables.Add(StringResources.StringTable.GetString(88408));
            customers.PrimaryKey = new DataColumn[] { customers.Columns.Add(StringResources.StringTable.GetString(5968), typeof(long)) };
            customers.Columns.Add(StringResources.StringTable.GetString(5610), typeof(string));
            customers.Columns.Add(StringResources.StringTable.GetString(29090), typeof(string));
            customers.Columns.Add(StringResources.StringTable.GetString(19226), typeof(string));
            return data;
        }

        public static DataTable Operators
        {
            get { return CacheData.Tables[0]; }
        }

        public static DataTable Chats
        {
            get { return CacheData.Tables[1]; }
        }

        public static DataTable Customers
        {
            get { return CacheData.Tables[2]; }
        }

        public static void ClearData()
        {
            CacheData.Clear();
        }

        /// <summary>
        /// Keeps the merged rows as the cache's current state.
        /// </summary>
        public static void SaveData()
        {
            CacheData.AcceptChanges();
        }
    }
}
