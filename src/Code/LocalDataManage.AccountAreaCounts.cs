/*
 * Builds per-day counts of received messages and per-location contact totals from the local SQLite
 * database. Each method resolves the database path, holds databaseLock for reading, opens its own
 * connection, runs parameterized queries and fills a typed result table, then calls AcceptChanges.
 * A missing path, an inverted date range or any exception still returns a result object, never
 * null, with only the rows built so far. Exception text goes to WriteLog.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using WeChat.DS;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// Returns one row per day per conversation type. Days run from the last back to the first,
        /// so later dates come first. Each row has DATE as yyyy-MM-dd, DATATYPE, and CNT, the count
        /// of received messages (IsSend=0) within that day's tick range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataCount GetDataCountByWAccountID(DateTime begin, DateTime end, int waccountid, string owner)
        {
            var res = new DataCount();
            // GetFileOrCreate returns an object. The as-cast gives null unless it is a string, and
            // the early return then yields an empty DataCount.
            var dbpath = GetFileOrCreate(true);
            if (dbpath == null || begin.Date > end.Date)
                return res;
            try
            {
                // The read lock stays held for every query in the loop, so other readers can run
                // at the same time. It is released in the finally block.
                databaseLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbpath)))
                {
                    conn.Open();
                    using (SQLiteCommand com = new SQLiteCommand(conn))
                    {
                        // Four parameters are built once and reused by every query below; only
                        // their values change per day or per category. @p1 and @p2 carry
                        // DateTime.Ticks, so CreateTime is compared as a tick count.
                        var p1 = new SQLiteParameter("@p1", DbType.Int64);
                        var p2 = new SQLiteParameter("@p2", DbType.Int64);
                        com.Parameters.Add(p1);
                        com.Parameters.Add(p2);
                        var p3 = new SQLiteParameter("@p3", DbType.String);
                        var p4 = new SQLiteParameter("@p4", DbType.String);
                        // A null owner is sent as an empty string, so the category query then
                        // matches only rows whose OWNER is empty.
                        p3.Value = owner ?? string.Empty;
                        com.Parameters.Add(p3);
                        com.Parameters.Add(p4);
                        string date = string.Empty;

                        // Widens the range to whole days. A begin at 14:00 on day one and an end
                        // at 08:00 on day three become day one 00:00:00 and day three 23:59:59, so
                        // the loop makes three passes.
                        end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                        begin = new DateTime(begin.Year, begin.Month, begin.Day, 0, 0, 0);

                        var categories = Config.GetCategoryList();


                        // end is moved back one day per pass and keeps its 23:59:59 time. The loop
                        // stops once end falls before begin's midnight.
                        for (; begin <= end; end = end.AddDays(-1))
                        {
                            date = end.ToString("yyyy-MM-dd");
                            DataRow dr = res.MessageCount.NewRow();
                            dr["DATE"] = date;
                            // The bounds run from midnight to 23:59:59 of the current day, in
                            // ticks. They are shared by every count taken for that day.
                            p1.Value = new DateTime(end.Year, end.Month, end.Day, 0, 0, 0).Ticks;
                            p2.Value = end.Ticks;
                            // The messages table name includes the account id, and waccountid is
                            // an int, so only digits are added to the name. A talker counts as
                            // Personal only if it appears in Users.
                            com.CommandText = $"select count(*) from messages_{waccountid} where StrTalker IN (SELECT [UserName] FROM [Users]) and CreateTime>=@p1 and CreateTime<=@p2 and IsSend=0";
                            dr["DATATYPE"] = "Personal";
                            dr["CNT"] = CheckData.Check_Int(com.ExecuteScalar());
                            res.MessageCount.Rows.Add(dr);

                            dr = res.MessageCount.NewRow();
                            dr["DATE"] = date;
                            // The Group count covers only talkers listed in ChatRoom and leaves
                            // out rows whose TalkerID is 1.
                            com.CommandText = $"select count(*) from messages_{waccountid} where StrTalker IN (SELECT [UserName] FROM [ChatRoom]) and TalkerID!=1 and CreateTime>=@p1 and CreateTime<=@p2 and IsSend=0";
                            dr["DATATYPE"] = "Group";
                            dr["CNT"] = CheckData.Check_Int(com.ExecuteScalar());
                            res.MessageCount.Rows.Add(dr);


                            // Adds one extra row per configured category, with the category itself
                            // as DATATYPE. An empty category list adds nothing here.
                            if (categories.Count > 0)
                            {
                                foreach (var category in categories)
                                {
                                    dr = res.MessageCount.NewRow();
                                    dr["DATE"] = date;
                                    p4.Value = category ?? string.Empty;
                                    // The join links each message talker to its category record,
                                    // filtered by owner (@p3) and category (@p4), and keeps the
                                    // same day bounds.
                                    com.CommandText = $"select count(*) from messages_{waccountid} m left join Categories c on m.StrTalker=c.UserName where c.OWNER=@p3 and c.Category=@p4 and m.CreateTime>=@p1 and m.CreateTime<=@p2 and m.IsSend=0";
                                    dr["DATATYPE"] = category;
                                    dr["CNT"] = CheckData.Check_Int(com.ExecuteScalar());
                                    res.MessageCount.Rows.Add(dr);
                                }
                            }
                            // The Secretary count covers only talkers listed in NickName_<account>.
                            com.CommandText = $"select count(*) from messages_{waccountid} where StrTalker IN (SELECT [UserName] FROM [NickName_{waccountid}]) and CreateTime>=@p1 and CreateTime<=@p2 and IsSend=0";
                            dr = res.MessageCount.NewRow();
                            dr["DATE"] = date;
                            dr["DATATYPE"] = "Secretary";
                            dr["CNT"] = CheckData.Check_Int(com.ExecuteScalar());
                            res.MessageCount.Rows.Add(dr);

                            dr = res.MessageCount.NewRow();
                            dr["DATE"] = date;
                            // The Clerk count covers only talkers listed in KeFu.
                            com.CommandText = $"select count(*) from messages_{waccountid} where StrTalker IN (SELECT [UserName] FROM [KeFu]) and CreateTime>=@p1 and CreateTime<=@p2 and IsSend=0";
                            dr["DATATYPE"] = "Clerk";
                            dr["CNT"] = CheckData.Check_Int(com.ExecuteScalar());
                            res.MessageCount.Rows.Add(dr);
                        }
                        // Reached only when every query succeeds. It marks all added rows
                        // unchanged, so the caller receives no pending edits.
                        res.AcceptChanges();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed. Rows added before the failure stay in res and
                // are returned without AcceptChanges.
                WriteLog("" + e.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return res;
        }

        /// <summary>
        /// Builds one LocationSum row per distinct, non-empty LocationInfo among the owner's
        /// contacts in Users_0. An inverted date range returns an empty result before any query
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AreaCount GetAreaCount(DateTime begin, DateTime end, string owner) {
            var res = new AreaCount();
            var dbpath = GetFileOrCreate(true);
            if (dbpath == null || begin > end)
                return res;
            try
            {
                databaseLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbpath)))
                {
                    conn.Open();
                    using (SQLiteCommand com = new SQLiteCommand(conn))
                    {
                        var p1 = new SQLiteParameter("@p1", DbType.Int64);
                        var p2 = new SQLiteParameter("@p2", DbType.Int64);
                        com.Parameters.Add(p1);
                        com.Parameters.Add(p2);
                        p1.Value = begin.Ticks;
                        p2.Value = end.Ticks;

                        var user = new SQLiteParameter("@p3", DbType.String);
                        user.Value = owner;
                        com.Parameters.Add(user);
                        // The DelFlag=0 filter is added only when owner is non-empty. Grouping by
                        // LocationInfo returns each location value once, with its number of
                        // contacts as sum.
                        var cmd = $"select [LocationInfo],count(*) as [sum] from Users_0 where [OWNER]=@p3{(string.IsNullOrEmpty(owner) ? "" : " and DelFlag=0")} group by [LocationInfo]";
                        com.CommandText = cmd;
                        var value = String.Empty;
                        int sum = 0;
                        using (var dr = com.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                value = dr["LocationInfo"].ToString();
                                // Contacts with an empty location are skipped and produce no row.
                                var isnullorempty = string.IsNullOrEmpty(value);
                                if (isnullorempty)
                                {
                                    continue;
                                }
                                else
                                {
                                    sum = CheckData.Check_Int(dr["sum"]);
                                }
                                // FindCountRowByCategory looks for an existing row with this
                                // location, and a new row is added only when none is found. A
                                // repeated location therefore keeps the first CNT it received.
                                var row = res.LocationSum.FindCountRowByCategory(value);
                                if (row == null)
                                {
                                    row = res.LocationSum.NewRow();
                                    row["Category"] = value;
                                    row["CNT"] = sum;
                                    res.LocationSum.Rows.Add(row);
                                }
                            }
                        }
                        // Marks the collected location rows unchanged before they are returned.
                        res.AcceptChanges();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged, and whatever rows were already added are returned.
                WriteLog("" + e.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return res;
        }

        /// <summary>
        /// Gives the same location totals as the overload above but takes no date arguments. Only a
        /// missing database path returns early.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AreaCount GetAreaCount(string owner)
        {
            var res = new AreaCount();
            var dbpath = GetFileOrCreate(true);
            if (dbpath == null)
                return res;
            try
            {
                databaseLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbpath)))
                {
                    conn.Open();
                    using (SQLiteCommand com = new SQLiteCommand(conn))
                    {

                        var user = new SQLiteParameter("@p3", DbType.String);
                        com.Parameters.Add(user);
                        user.Value = owner;
                        // The query text matches the other overload's: DelFlag=0 is applied only
                        // for a non-empty owner, and results are grouped by LocationInfo.
                        var cmd = $"select [LocationInfo],count(*) as [sum] from Users_0 where [OWNER]=@p3{(string.IsNullOrEmpty(owner) ? "" : " and DelFlag=0")} group by [LocationInfo]";
                        com.CommandText = cmd;
                        var value = String.Empty;
                        int sum = 0;
                        using (var dr = com.ExecuteReader())
                        {
                            DataRow row = null;
                            while (dr.Read())
                            {
                                value = dr["LocationInfo"].ToString();
                                // Empty locations are skipped, so they add nothing to LocationSum.
                                var isnullorempty = string.IsNullOrEmpty(value);
                                if (isnullorempty)
                                {
                                    continue;
                                }
                                else
                                {
                                    sum = CheckData.Check_Int(dr["sum"]);
                                    // The lookup runs only for a non-empty location, before
                                    // deciding whether to add a row.
                                    row = res.LocationSum.FindCountRowByCategory(value);
                                }
                                if (row == null)
                                {
                                    row = res.LocationSum.NewRow();
                                    row["Category"] = value;
                                    row["CNT"] = sum;
                                    res.LocationSum.Rows.Add(row);
                                }
                            }
                        }
                        // Runs only when reading finishes without an exception, leaving the rows
                        // unchanged for the caller.
                        res.AcceptChanges();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, and the partly filled result is still returned.
                WriteLog("" + e.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return res;
        }
    }
}
