/*
 * Reads message records from the local SQLite database for the inclusive time range [begintime,
 * endtime], where the range is compared against CreateTime as DateTime tick counts. Each method
 * asks OpenDataFile for the database path, takes the shared dataLock read lock, opens a connection
 * and a transaction, and copies the rows into the table that GetHistoryMessages returns for a new
 * MsgData. The two paged variants also run a count query over the same filter so callers can
 * compute the number of pages. SearchMsgData returns every matching row without paging or
 * counting. Errors are written with WriteLog rather than thrown, so callers always receive a
 * MsgData object, which may be empty or partly filled.
 */
using System;
using System.Data;
using System.Data.SQLite;


using WeChat.DS;

namespace WeChat.Code
{
    /// <summary>
    /// 本地数据库操作
    /// </summary>
    public partial class LocalDataManage
    {
        /// <summary>
        /// 获取消息记录（根据时间段）
        /// </summary>
        /// <param name="currPage">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="recordCount">总记录数</param>
        /// <param name="begintime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="sql">查询条件</param>
        /// <param name="order">排序</param>
        public static MsgData SearchMsgDataByTime(int currPage, int pageSize, ref int recordCount, DateTime begintime, DateTime endtime, string sql, string order)
        {
            // The result object is created before any database work so that every early return and
            // every caught error still hands back a non-null MsgData.
            MsgData msgData = new MsgData();
            string isDBfilePath = OpenDataFile(true);
            // If no database file is available, the method returns at once without taking the
            // lock, and recordCount keeps whatever value the caller passed in.
            if (isDBfilePath == null) return msgData;
            try
            {
                // The read lock is released in the finally block, so the lock is held for the
                // whole connection lifetime and released even when a query throws.
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(isDBfilePath)))
                {
                    conn.Open();
                    // Both the page query and the count query run inside this one transaction, so
                    // under SQLite they read the same snapshot and the total stays consistent with
                    // the returned page.
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            #region 获取消息记录
                            SQLiteParameter paraBeginTime = new SQLiteParameter("@BeginTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraBeginTime);
                            SQLiteParameter paraEndTime = new SQLiteParameter("@EndTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraEndTime);
                            // CreateTime is compared with DateTime.Ticks (100-nanosecond units),
                            // so the column must hold tick values; BETWEEN includes both ends of
                            // the range.
                            paraBeginTime.Value = begintime.Ticks;
                            paraEndTime.Value = endtime.Ticks;
                            // The filter sits in a subquery so that the caller's extra condition
                            // and the ORDER BY apply before LIMIT/OFFSET, while the count query
                            // reuses exactly the same filtered subquery.
                            string strSql = "SELECT * FROM(Select * from MsgData where CreateTime between @BeginTime and @EndTime";
                            string strSqlCount = "SELECT count(CreateTime) FROM(Select * from MsgData where CreateTime between @BeginTime and @EndTime";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                // The caller's condition is spliced in as raw SQL after " and ",
                                // so it must be a valid boolean expression over MsgData columns
                                // and may use @BeginTime and @EndTime.
                                strSql += " and " + sql;
                                strSqlCount += " and " + sql;
                            }
                            strSql += ")";
                            strSqlCount += ")";
                            if (!string.IsNullOrEmpty(order))
                            {
                                // The order text is appended with no separator, so the caller must
                                // supply its own leading space and the ORDER BY keyword, e.g. "
                                // ORDER BY CreateTime DESC".
                                strSql += order;
                            }
                            // currPage is 1-based: with currPage = 3 and pageSize = 20 this yields
                            // LIMIT 20 OFFSET 40, i.e. rows 41–60 of the ordered result.
                            strSql += " LIMIT " + pageSize + " OFFSET " + ((currPage - 1) * pageSize);
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader sqlitedatareader = cmd.ExecuteReader())
                            {
                                // Rows are added to the table obtained from msgData, which is the
                                // object returned at the end, so the caller receives them through
                                // msgData.
                                DataTable msgTable = (DataTable)GetHistoryMessages(msgData);
                                DataRow row;
                                while (sqlitedatareader.Read())
                                {
                                    row = msgTable.NewRow();
                                    for (int i = 0; i < sqlitedatareader.FieldCount; i++)
                                    {
                                        // Reader columns are matched to the table by name, and any
                                        // result column that the table lacks is skipped instead of
                                        // raising an error.
                                        if (msgTable.Columns.IndexOf(sqlitedatareader.GetName(i)) > -1 && sqlitedatareader.GetValue(i) != null)
                                        {
                                            row[sqlitedatareader.GetName(i)] = sqlitedatareader.GetValue(i);
                                        }
                                    }
                                    msgTable.Rows.Add(row);
                                }
                            }
                            // The reader has already been disposed at this point, so the same
                            // command and its two time parameters can be reused for the count.
                            cmd.CommandText = strSqlCount;
                            // The count ignores LIMIT/OFFSET and order, so it gives the total
                            // number of matching rows, not the size of this page. If an exception
                            // occurs earlier, recordCount keeps the caller's original value.
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                            #endregion
                        }
                        trans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway through returns whatever
                // rows were already copied.
                WriteLog("SQLerror:" + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return msgData;
        }

        /// <summary>
        /// 获取消息记录（sql语句）
        /// </summary>
        /// <param name="currPage">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="recordCount">总记录数</param>
        /// <param name="begintime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="sql">查询条件</param>
        /// <param name="order">排序</param>
        public static MsgData SearchMsgData1(int currPage, int pageSize, ref int recordCount, DateTime begintime, DateTime endtime, string sql, string order)
        {
            // Builds the same paged data query and count query as SearchMsgDataByTime, with the
            // same 1-based paging, raw condition and order rules.
            MsgData msgData = new MsgData();
            string isDBfilePath = OpenDataFile(true);
            if (isDBfilePath == null) return msgData;
            try
            {
                // The lock is held from here until the finally block, covering both queries and
                // the commit.
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(isDBfilePath)))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            SQLiteParameter paraBeginTime = new SQLiteParameter("@BeginTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraBeginTime);
                            SQLiteParameter paraEndTime = new SQLiteParameter("@EndTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraEndTime);
                            paraBeginTime.Value = begintime.Ticks;
                            paraEndTime.Value = endtime.Ticks;
                            //用年度月周分别表查询数据
                            string strSql = "SELECT * FROM(Select * from MsgData where CreateTime between @BeginTime and @EndTime";
                            string strSqlCount = "SELECT count(CreateTime) FROM(Select * from MsgData where CreateTime between @BeginTime and @EndTime";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                // As in the time-range variant, this condition is inserted
                                // verbatim into both the page query and the count query, so the
                                // two always filter identically.
                                strSql += " and " + sql;
                                strSqlCount += " and " + sql;
                            }
                            strSql += ")";
                            strSqlCount += ")";
                            if (!string.IsNullOrEmpty(order))
                            {
                                strSql += order;
                            }
                            strSqlCount = "" + strSqlCount + "";
                            // The offset is (currPage - 1) * pageSize, so page 1 starts at offset
                            // 0.
                            strSql += " LIMIT " + pageSize + " OFFSET " + ((currPage - 1) * pageSize);
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader sqlitedatareader = cmd.ExecuteReader())
                            {
                                DataTable msgTable = (DataTable)GetHistoryMessages(msgData);
                                DataRow row;
                                while (sqlitedatareader.Read())
                                {
                                    row = msgTable.NewRow();
                                    for (int i = 0; i < sqlitedatareader.FieldCount; i++)
                                    {
                                        // Only columns that the target table already defines are
                                        // copied; any other fields in the result row are dropped.
                                        if (msgTable.Columns.IndexOf(sqlitedatareader.GetName(i)) > -1 && sqlitedatareader.GetValue(i) != null)
                                        {
                                            row[sqlitedatareader.GetName(i)] = sqlitedatareader.GetValue(i);
                                        }
                                    }
                                    msgTable.Rows.Add(row);
                                }
                            }
                            cmd.CommandText = strSqlCount;
                            // The total is taken after the page has been read, inside the same
                            // transaction, so it matches the filter used for the page.
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        trans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("SQLerror:" + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return msgData;
        }

        /// <summary>
        /// 获取消息记录（sql语句）
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="order"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        public static MsgData SearchMsgData(string sql, string order, DateTime begintime, DateTime endtime)
        {
            // This variant has no paging and no count, so it loads every message in the time range
            // that matches the filter into one table.
            MsgData msgData = new MsgData();
            string isDBfilePath = OpenDataFile(true);
            if (isDBfilePath == null) return msgData;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(isDBfilePath)))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            SQLiteParameter paraBeginTime = new SQLiteParameter("@BeginTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraBeginTime);
                            paraBeginTime.Value = begintime.Ticks;
                            SQLiteParameter paraEndTime = new SQLiteParameter("@EndTime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(paraEndTime);
                            paraEndTime.Value = endtime.Ticks;
                            // Without a subquery, the extra condition and order are appended
                            // directly to the base SELECT; the order text still needs its own
                            // leading space.
                            string strSql = "Select * from MsgData where CreateTime between @BeginTime and @EndTime";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                // The condition is joined with " and " to the time-range test, so
                                // both must hold for a row to be returned.
                                strSql += " and " + sql;
                            }
                            if (!string.IsNullOrEmpty(order))
                            {
                                strSql += order;
                            }
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader sqlitedatareader = cmd.ExecuteReader())
                            {
                                // The same by-name column copy as the paged methods fills the
                                // table obtained from msgData, and unknown columns are ignored.
                                DataTable msgTable = (DataTable)GetHistoryMessages(msgData);
                                DataRow row;
                                while (sqlitedatareader.Read())
                                {
                                    row = msgTable.NewRow();
                                    for (int i = 0; i < sqlitedatareader.FieldCount; i++)
                                    {
                                        if (msgTable.Columns.IndexOf(sqlitedatareader.GetName(i)) > -1 && sqlitedatareader.GetValue(i) != null)
                                        {
                                            row[sqlitedatareader.GetName(i)] = sqlitedatareader.GetValue(i);
                                        }
                                    }
                                    msgTable.Rows.Add(row);
                                }
                            }
                        }
                        // The commit ends the read-only transaction before the connection is
                        // disposed.
                        trans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so an empty MsgData can mean either no matching rows
                // or an error.
                WriteLog("SQLerror:" + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return msgData;
        }
    }
}
