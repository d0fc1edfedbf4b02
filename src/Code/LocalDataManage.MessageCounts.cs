namespace WeChat.Code
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;
    using WeChat.DS;

    public partial class LocalDataManage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] GetAllCount()
        {
            // All six slots start at zero. A missing data file, or a query that throws, leaves the
            // remaining slots at zero.
            int[] numArray = new int[6];
            // A null path skips every query and returns the zeroed array.
            string sQLiteDb = OpenDataFile(true);
            if (sQLiteDb != null)
            {
                try
                {
                    dataLock.EnterReadLock();
                    SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(sQLiteDb));
                    try
                    {
                        connection.Open();
                        SQLiteCommand command = new SQLiteCommand(connection);
                        try
                        {
                            // Each slot takes one query's result in turn, so the order of these
                            // statements fixes the meaning of each index.
                            command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE Isconsult=0 AND IsSend=0";
                            numArray[0] = Convert.ToInt32(command.ExecuteScalar());
                            command.CommandText = "select COUNT(1) from chatmsg where Isconsult=0 and (Status=2 or Status=1)";
                            numArray[1] = Convert.ToInt32(command.ExecuteScalar());
                            command.CommandText = "select COUNT(1) from chatmsg where Isconsult=0 and ((Status=1 and IsSend=0) or Status=2)";
                            numArray[2] = Convert.ToInt32(command.ExecuteScalar());
                            command.CommandText = "select COUNT(1) from chatmsg where Isconsult=0 and ((Status=1 and IsSend=0) or Status=4)";
                            numArray[3] = Convert.ToInt32(command.ExecuteScalar());
                            command.CommandText = "select COUNT(1) from chatmsg where Isconsult=0 and Status=3";
                            numArray[4] = Convert.ToInt32(command.ExecuteScalar());
                            command.CommandText = "select count(1) from (select count(Id) ccount from chatmsg where Status=1 GROUP BY CustomerId)";
                            numArray[5] = Convert.ToInt32(command.ExecuteScalar());
                        }
                        finally
                        {
                            if (command != null)
                            {
                                command.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (connection != null)
                        {
                            connection.Dispose();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The error is logged and swallowed. Slots filled before the failure keep
                    // their values.
                    WriteLog("获取各种消息数量出错：" + exception.ToString());
                }
                finally
                {
                    // The read lock is released on every path, including after a failed query.
                    dataLock.ExitReadLock();
                }
            }
            return numArray;
        }

        /// <summary>
        /// Builds per-day rows of Date, ChatType and Count over the inclusive day range. The rows
        /// hold all received, all sent, received per category, off-site sent and off-site received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataCount GetDataCount(DateTime begin, DateTime end)
        {
            DataCount count = new DataCount();
            string sQLiteDb = OpenDataFile(true);
            // The check compares only the calendar dates, as the range is cut to whole days. A
            // begin later in the same day than end therefore still counts that day.
            if (sQLiteDb != null && begin.Date <= end.Date)
            {
                try
                {
                    dataLock.EnterReadLock();
                    SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(sQLiteDb));
                    try
                    {
                        connection.Open();
                        SQLiteCommand command = new SQLiteCommand(connection);
                        try
                        {
                            // The parameters are created once and their values are reset on each
                            // pass, so one command serves every day.
                            SQLiteParameter parameter = new SQLiteParameter("@begin", DbType.Int64);
                            SQLiteParameter parameter2 = new SQLiteParameter("@end", DbType.Int64);
                            SQLiteParameter parameter3 = new SQLiteParameter("@chattype", DbType.String);
                            command.Parameters.Add(parameter);
                            command.Parameters.Add(parameter2);
                            command.Parameters.Add(parameter3);
                            string txt_time = string.Empty;
                            // The end is pushed to 23:59:59 of its day so that day's messages fall
                            // inside the range. Days are then walked backwards from this value,
                            // which makes the newest day's rows come first.
                            end = new DateTime(end.Year, end.Month, end.Day, 0x17, 0x3b, 0x3b);
                            begin = new DateTime(begin.Year, begin.Month, begin.Day, 0, 0, 0);
                            // Categories are read once, so every day gets the same set of category
                            // rows.
                            List<string> categoryList = Config.GetCategoryList();
                            while (begin <= end)
                            {
                                txt_time = end.ToString("yyyy-MM-dd");
                                DataRow row = count.CountList.NewRow();
                                row["Date"] = txt_time;
                                // Each pass counts one calendar day, from midnight to the current
                                // end. For example, 3 days and 2 categories give 3 × (4 + 2) = 18
                                // rows.
                                parameter.Value = new DateTime(end.Year, end.Month, end.Day, 0, 0, 0).Ticks;
                                parameter2.Value = end.Ticks;
                                // The bounds are bound as DateTime.Ticks, so SendTime must hold
                                // tick counts for these comparisons to match.
                                command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE SendTime>=@begin AND SendTime<=@end";
                                row["ChatType"] = "全部接收";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                count.CountList.Rows.Add(row);
                                row = count.CountList.NewRow();
                                row["Date"] = txt_time;
                                command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE SendTime>=@begin AND SendTime<=@end AND IsSend=1";
                                row["ChatType"] = "全部发送";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                count.CountList.Rows.Add(row);
                                if (categoryList.Count > 0)
                                {
                                    foreach (string str2 in categoryList)
                                    {
                                        row = count.CountList.NewRow();
                                        // Only the category query uses @chattype. The later
                                        // queries leave it bound to the last category, but their
                                        // text does not reference it.
                                        parameter3.Value = str2;
                                        command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE SendTime>=@begin AND SendTime<=@end AND IsSend=0 AND Chattype=@chattype";
                                        row["ChatType"] = str2;
                                        row["Date"] = txt_time;
                                        row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                        count.CountList.Rows.Add(row);
                                    }
                                }
                                row = count.CountList.NewRow();
                                command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE SendTime>=@begin AND SendTime<=@end AND IsSend=1 AND Chattype=5";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                row["ChatType"] = "站外发送";
                                row["Date"] = txt_time;
                                count.CountList.Rows.Add(row);
                                row = count.CountList.NewRow();
                                command.CommandText = "SELECT COUNT(1) FROM chatmsg WHERE SendTime>=@begin AND SendTime<=@end AND IsSend=0 AND Chattype=5";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                row["ChatType"] = "站外接收";
                                row["Date"] = txt_time;
                                count.CountList.Rows.Add(row);
                                // Stepping back one day keeps the 23:59:59 time. The loop stops
                                // once this falls before begin's midnight.
                                end = end.AddDays(-1.0);
                            }
                            // Marks the added rows as unchanged, so the result carries no pending
                            // inserts.
                            count.AcceptChanges();
                        }
                        finally
                        {
                            if (command != null)
                            {
                                command.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (connection != null)
                        {
                            connection.Dispose();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // On failure, rows for days already finished stay in the result and the rest
                    // are missing.
                    WriteLog("获取消息接收发送数量出错：" + exception.ToString());
                }
                finally
                {
                    dataLock.ExitReadLock();
                }
            }
            return count;
        }

        /// <summary>
        /// Same day-by-day rows as GetDataCount, read from the per-agent table. Category and
        /// off-site counts are limited to customers whose session belongs to operatorid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataCount GetDataCountByOname(DateTime begin, DateTime end, string oname, string operatorid)
        {
            DataCount count = new DataCount();
            string sQLiteDb = OpenDataFile(true);
            if (sQLiteDb != null && begin.Date <= end.Date)
            {
                try
                {
                    dataLock.EnterReadLock();
                    SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(sQLiteDb));
                    try
                    {
                        connection.Open();
                        SQLiteCommand command = new SQLiteCommand(connection);
                        try
                        {
                            // @operatorid keeps one value for the whole call, while @begin, @end
                            // and @chattype change inside the loop.
                            SQLiteParameter parameter = new SQLiteParameter("@begin", DbType.Int64);
                            SQLiteParameter parameter2 = new SQLiteParameter("@end", DbType.Int64);
                            SQLiteParameter parameter3 = new SQLiteParameter("@operatorid", DbType.String);
                            // A null operatorid is bound as an empty string, so the join then
                            // matches only sessions whose OperatorId is empty.
                            parameter3.Value = operatorid ?? string.Empty;
                            SQLiteParameter parameter4 = new SQLiteParameter("@chattype", DbType.String);
                            command.Parameters.Add(parameter);
                            command.Parameters.Add(parameter2);
                            command.Parameters.Add(parameter3);
                            command.Parameters.Add(parameter4);
                            // Table names cannot be parameters, so the per-agent name is
                            // concatenated and quoted instead. A null oname yields "chatmsg_".
                            string table = QuoteTableName("chatmsg_" + oname);
                            string txt_time = string.Empty;
                            end = new DateTime(end.Year, end.Month, end.Day, 0x17, 0x3b, 0x3b);
                            begin = new DateTime(begin.Year, begin.Month, begin.Day, 0, 0, 0);
                            List<string> categoryList = Config.GetCategoryList();
                            while (begin <= end)
                            {
                                txt_time = end.ToString("yyyy-MM-dd");
                                DataRow row = count.CountList.NewRow();
                                row["Date"] = txt_time;
                                parameter.Value = new DateTime(end.Year, end.Month, end.Day, 0, 0, 0).Ticks;
                                parameter2.Value = end.Ticks;
                                // The two totals are not joined with chatsession, so operatorid
                                // does not narrow them. The category and off-site counts below are
                                // narrowed by it.
                                command.CommandText = "SELECT COUNT(" + table + ".Id) FROM " + table + " WHERE " + table + ".SendTime>=@begin AND " + table + ".SendTime<=@end";
                                row["ChatType"] = "全部接收";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                count.CountList.Rows.Add(row);
                                row = count.CountList.NewRow();
                                row["Date"] = txt_time;
                                command.CommandText = "SELECT COUNT(1) FROM " + table + " WHERE " + table + ".SendTime>=@begin AND " + table + ".SendTime<=@end AND " + table + ".IsSend=1";
                                row["ChatType"] = "全部发送";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                count.CountList.Rows.Add(row);
                                if (categoryList.Count > 0)
                                {
                                    foreach (string str2 in categoryList)
                                    {
                                        row = count.CountList.NewRow();
                                        parameter4.Value = str2;
                                        // Rows are counted once per matching chatsession row. A
                                        // customer with several sessions for this operator is
                                        // counted once for each of them.
                                        command.CommandText = "SELECT COUNT(1) FROM " + table + " INNER JOIN chatsession ON (" + table + ".CustomerId=chatsession.CustomerId AND chatsession.OperatorId=@operatorid) WHERE " + table + ".SendTime>=@begin AND " + table + ".SendTime<=@end AND " + table + ".IsSend=0 AND " + table + ".Chattype=@chattype";
                                        row["ChatType"] = str2;
                                        row["Date"] = txt_time;
                                        row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                        count.CountList.Rows.Add(row);
                                    }
                                }
                                row = count.CountList.NewRow();
                                command.CommandText = "SELECT COUNT(1) FROM " + table + " INNER JOIN chatsession ON (" + table + ".CustomerId=chatsession.CustomerId AND chatsession.OperatorId=@operatorid) WHERE " + table + ".SendTime>=@begin AND " + table + ".SendTime<=@end AND " + table + ".IsSend=1 AND " + table + ".Chattype=5";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                row["ChatType"] = "站外发送";
                                row["Date"] = txt_time;
                                count.CountList.Rows.Add(row);
                                row = count.CountList.NewRow();
                                command.CommandText = "SELECT COUNT(1) FROM " + table + " INNER JOIN chatsession ON (" + table + ".CustomerId=chatsession.CustomerId AND chatsession.OperatorId=@operatorid) WHERE " + table + ".SendTime>=@begin AND " + table + ".SendTime<=@end AND " + table + ".IsSend=0 AND " + table + ".Chattype=5";
                                row["Count"] = Convert.ToInt32(command.ExecuteScalar());
                                row["ChatType"] = "站外接收";
                                row["Date"] = txt_time;
                                count.CountList.Rows.Add(row);
                                end = end.AddDays(-1.0);
                            }
                            count.AcceptChanges();
                        }
                        finally
                        {
                            if (command != null)
                            {
                                command.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (connection != null)
                        {
                            connection.Dispose();
                        }
                    }
                }
                catch (Exception exception)
                {
                    WriteLog("获取消息接收发送数量出错：" + exception.ToString());
                }
                finally
                {
                    dataLock.ExitReadLock();
                }
            }
            return count;
        }

        /// <summary>
        /// Wraps a name as a SQLite double-quoted identifier, so it cannot end the identifier
        /// early.
        /// </summary>
        private static string QuoteTableName(string name)
        {
            // Embedded double quotes are doubled inside the quoted identifier. For example, a"b
            // becomes "a""b".
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
