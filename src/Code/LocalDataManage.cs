/*
 * Reads one page of rows from the message table of a local SQLite file into the HistoryMsg table
 * of a MsgData, and reports how many rows match the filter in total. All three overloads follow
 * one path: find the file through GetFileOrCreate, take the shared databaseLock in read mode, open
 * a connection, run the page query and then the count query in one transaction, and copy each
 * row's matching columns. The caller passes the where fragment and the order clause as raw text.
 * The two time overloads only bind named Int64 parameters holding DateTime ticks, which that text
 * may refer to. Errors are logged and whatever was read is still returned.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using WeChat.DS;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// The basic overload: sql is the body of a where clause without the keyword, and
        /// recordCount receives the total number of matches, not the page length. For example, 53
        /// matches with pageSize 20 and currPage 3 return 13 rows and set recordCount to 53.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order)
        {
            MsgData tbRet = new DS.MsgData();
            string dbfilepath = GetFileOrCreate(true);
            // With no database path the empty MsgData comes back at once, before the lock is
            // taken, and recordCount keeps the value the caller passed in.
            if (dbfilepath == null)
                return tbRet;
            try
            {
                // Readers may run here at the same time; the read lock only keeps them apart from
                // code that takes databaseLock for writing.
                databaseLock.EnterReadLock(); //加读锁

                using (SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(dbfilepath)))
                {
                    connection.Open();
                    // Both queries run in one transaction so that the page and the count read the
                    // same state of the file, and recordCount agrees with the rows returned.
                    using (SQLiteTransaction tx = connection.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            string strSql = @"select sender,type,content, sendtime,isread,expend,thumb,extra, ROWID from message ";
                            string sqlCount = @"select count(ROWID) as recordcount from message ";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                strSql = strSql + " where " + sql;
                                // The count query gets the same filter but no order, limit or
                                // offset, so it counts every matching row.
                                sqlCount = sqlCount + " where " + sql;
                            }
                            // order is joined with no separator, so it needs its own leading
                            // space, as in " order by sendtime desc", whenever sql is not empty.
                            if (!string.IsNullOrEmpty(order))
                                strSql = strSql + order;
                            // Pages are numbered from 1: currPage 3 with pageSize 20 gives limit
                            // 20 offset 40, which is rows 41 to 60 in the chosen order.
                            strSql = strSql + " limit " + pageSize + " offset " + (currPage - 1) * (pageSize);
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DataRow dr = tbRet.HistoryMsg.NewHistoryMsgRow();
                                    for (int i = 0; i < reader.FieldCount; i++)		
                                    {
                                        // Only columns whose result name exists in HistoryMsg are
                                        // copied, and any other column in the select list is
                                        // skipped. Columns the query does not fill keep the
                                        // defaults of the new row.
                                        if (tbRet.HistoryMsg.Columns.IndexOf(reader.GetName(i)) > -1 && reader.GetValue(i) != null)
                                        {
                                            dr[reader.GetName(i)] = reader.GetValue(i);
                                        }
                                    }
                                    tbRet.HistoryMsg.Rows.Add(dr);
                                }
                            }
                            cmd.CommandText = sqlCount;
                            // ExecuteScalar returns the single count value, which is converted to
                            // int for the caller.
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        // Commit only ends the read transaction; nothing is written.
                        tx.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, even one partway through reading, lands here. Rows already added
                // stay in tbRet, and recordCount is left unchanged if the count query had not run.
                WriteLog("LocalDataManage:SearchMsgData SQLiteException:" + e.ToString());
            }
            finally
            {
                // Runs on every path after the try block is entered, including the error path, so
                // the read lock taken at its top is released.
                databaseLock.ExitReadLock();
            }
            return tbRet;
        }

        /// <summary>
        /// 分页查找支持最后一次时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order, DateTime lastmsgtime)
        {
            MsgData tbRet = new DS.MsgData();
            string dbfilepath = GetFileOrCreate(true);
            if (dbfilepath == null)
                return tbRet;
            try
            {
                databaseLock.EnterReadLock(); //加读锁

                using (SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(dbfilepath)))
                {
                    connection.Open();
                    using (SQLiteTransaction tx = connection.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            // @lastmsg holds the tick count of lastmsgtime, in 100-nanosecond
                            // intervals since 0001-01-01. It has effect only if the caller's sql
                            // or order text names @lastmsg, and both queries see it because they
                            // share this command.
                            SQLiteParameter pap_int64 = new SQLiteParameter("@lastmsg", System.Data.DbType.Int64);
                            cmd.Parameters.Add(pap_int64);
                            pap_int64.Value = lastmsgtime.Ticks;

                            // This base has no trailing space, unlike the first overload, so with
                            // an empty sql the order text must start with a space.
                            string strSql = @"select sender,type,content,sendtime,isread,expend,thumb,extra, ROWID from message";
                            string sqlCount = @"select count(ROWID) as recordcount from message ";

                            if (!string.IsNullOrEmpty(sql))
                            {
                                strSql = strSql + " where " + sql;
                                sqlCount = sqlCount + " where " + sql;
                            }
                            if (!string.IsNullOrEmpty(order))
                                strSql = strSql + order;
                            strSql = strSql + " limit " + pageSize + " offset " + (currPage - 1) * (pageSize);
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DataRow dr = tbRet.HistoryMsg.NewHistoryMsgRow();
                                    int i = 0;

                                    for (i = 0; i < reader.FieldCount; i++)
                                    {
                                        if (tbRet.HistoryMsg.Columns.IndexOf(reader.GetName(i)) > -1 && reader.GetValue(i) != null)
                                        {
                                            dr[reader.GetName(i)] = reader.GetValue(i);
                                        }
                                    }

                                    tbRet.HistoryMsg.Rows.Add(dr);
                                }
                            }
                            // The count reuses the command, and with it the @lastmsg parameter,
                            // after the reader's using block has closed.
                            cmd.CommandText = sqlCount;
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        tx.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog("LocalDataManage:SearchMsgData SQLiteException:" + e.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return tbRet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order, DateTime begintime,DateTime endtime)
        {
            MsgData tbRet = new DS.MsgData();
            string dbfilepath = GetFileOrCreate(true);
            if (dbfilepath == null)
                return tbRet;
            try
            {
                databaseLock.EnterReadLock(); //加读锁

                using (SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(dbfilepath)))
                {
                    connection.Open();
                    using (SQLiteTransaction tx = connection.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            SQLiteParameter pap_beginint64 = new SQLiteParameter("@begintime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(pap_beginint64);
                            SQLiteParameter pap_endint64 = new SQLiteParameter("@endtime", System.Data.DbType.Int64);
                            cmd.Parameters.Add(pap_endint64);
                            pap_beginint64.Value = begintime.Ticks;
                            // Both values are set before either query runs and stay on the command
                            // for the count query as well.
                            pap_endint64.Value   = endtime.Ticks;

                            string strSql = @"select sender,type,content, sendtime,isread,expend,thumb,extra, ROWID from message";
                            string sqlCount = @"select count(ROWID) as recordcount from message ";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                strSql = strSql + " where " + sql;
                                sqlCount = sqlCount + " where " + sql;
                            }
                            if (!string.IsNullOrEmpty(order))
                                strSql = strSql + order;
                            // An example: currPage 1 and pageSize 50 give offset 0, which is the
                            // first 50 rows in the range.
                            strSql = strSql + " limit " + pageSize + " offset " + (currPage - 1) * (pageSize);
                            cmd.CommandText = strSql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DataRow dr = tbRet.HistoryMsg.NewHistoryMsgRow();
                                    int i = 0;
                                    for ( ; i < reader.FieldCount; i++)
                                    {
                                        if (tbRet.HistoryMsg.Columns.IndexOf(reader.GetName(i)) > -1 && reader.GetValue(i) != null)
                                        {
                                            dr[reader.GetName(i)] = reader.GetValue(i);
                                        }
                                    }
                                    tbRet.HistoryMsg.Rows.Add(dr);
                                }
                            }

                            cmd.CommandText = sqlCount;
                            // recordCount counts every row in the filtered range, so a caller can
                            // work out the page count from it, such as 120 matches over pages of
                            // 50 giving 3 pages.
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        tx.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog("LocalDataManage:SearchMsgData SQLiteException:" + e.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            // Returned even after a logged error, so the result alone does not tell an empty page
            // from a failure.
            return tbRet;
        }
    }
}
