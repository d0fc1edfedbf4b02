/*
 * Runs a paged query over the message table of the local SQLite data file and copies the rows into
 * a MsgData table, together with the total count of matching rows. The three overloads differ only
 * in which DateTime values they bind as parameters (@ticks, or @beg and @end) so the caller's
 * filter text can refer to them. Each overload takes the shared dataLock as a reader around one
 * connection and one transaction. Inside it, the page query runs first and the count query second,
 * on the same command. Errors are logged and swallowed, so the caller gets whatever rows were read
 * before the failure.
 */
using System.Data.SQLite;
using System.Data;
using System;
using WeChat.DS;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// 本地数据管理
    /// </summary>
    public partial class LocalDataManage
    {
        #region 获取聊天记录

        //搜索指定账号聊天记录
        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order)
        {
            // Created before any checks, so every exit path returns a usable MsgData, and on
            // failure it is empty or partly filled rather than null.
            MsgData data = new MsgData();
            string dbname = OpenDataFile(true);

            // When OpenDataFile yields no database name, the method returns here before any lock
            // is taken, and recordCount keeps the value the caller passed in.
            if (dbname == null) return data;

            try
            {
                // A read lock lets several searches run at once while holding off any code that
                // takes dataLock for writing. The matching ExitReadLock sits in the finally block
                // so the lock is released even when the query throws.
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbname)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())//手动提交事务,提高效率
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            string sqlSearch = @"select msgSvrId,msgSeq,message,isSend,msgCreateTime,talker,type,imgPath,msgSource,mediaDuration,messageType,BufferData from message";
                            string sqlCount = @"select count(*) from message";
                            // The same filter text goes into both queries so recordCount counts
                            // exactly the rows the paged query draws from. The count query takes
                            // no ORDER BY or LIMIT because it must span all pages.
                            if (!string.IsNullOrEmpty(sql))
                            {
                                sqlSearch += @" Where " + sql;
                                sqlCount += @" Where " + sql;
                            }

                            // The order text is appended with no separator, so it must carry its
                            // own leading space and ORDER BY keyword.
                            if (!string.IsNullOrEmpty(order)) sqlSearch += order;
                            // currPage is 1-based: currPage 3 with pageSize 20 gives LIMIT 20
                            // OFFSET 40, which returns matching rows 41 to 60.
                            sqlSearch += string.Format(@" LIMIT {0} OFFSET {1}", pageSize, (currPage - 1) * pageSize);

                            cmd.CommandText = sqlSearch;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var row = data.Msg.NewRow();
                                    for (var i = 0; i < reader.FieldCount; i++)
                                    {
                                        // Columns are matched by name, so only selected columns
                                        // that also exist in data.Msg are copied and the rest are
                                        // skipped. SQL NULLs arrive as DBNull.Value, which passes
                                        // the null check and is stored as DBNull in the row.
                                        if (data.Msg.Columns.IndexOf(reader.GetName(i)) > -1 && reader[i] != null) row[reader.GetName(i)] = reader[i];
                                    }
                                    data.Msg.Rows.Add(row);
                                }
                            }

                            // The reader is disposed by now, which frees the command for a second
                            // query. Any parameters added earlier stay attached and also apply to
                            // the count.
                            cmd.CommandText = sqlCount;
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        // Both queries run inside this one transaction, so the page and the count
                        // see the same state of the database.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. The caller cannot tell a failed search from an
                // empty one, and recordCount may still hold its old value.
                Msg.WriteLine(string.Format("发生错误,异常信息：{0}", ex.ToString()));
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return data;
        }

        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order, DateTime lastmsgtime)
        {
            MsgData data = new MsgData();
            string dbname = OpenDataFile(true);
            if (dbname == null) return data;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbname)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())//手动提交事务,提高效率
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // The parameter is added before the SQL text is built, and the command
                            // keeps it for both queries. Ticks are 100-nanosecond units counted
                            // from 0001-01-01, so msgCreateTime values compared with it must use
                            // the same scale.
                            SQLiteParameter ticks = new SQLiteParameter("@ticks", DbType.Int64);
                            cmd.Parameters.Add(ticks);
                            ticks.Value = lastmsgtime.Ticks;
                            string sqlSearch = @"select msgSvrId,msgSeq,message,isSend,msgCreateTime,talker,type,imgPath,msgSource,mediaDuration,messageType,BufferData from message";
                            string sqlCount = @"select count(*) from message";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                sqlSearch += @" Where " + sql;
                                sqlCount += @" Where " + sql;
                            }

                            if (!string.IsNullOrEmpty(order)) sqlSearch += order;
                            sqlSearch += string.Format(@" LIMIT {0} OFFSET {1}", pageSize, (currPage - 1) * pageSize);
                            cmd.CommandText = sqlSearch;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var row = data.Msg.NewRow();
                                    for (var i = 0; i < reader.FieldCount; i++)
                                    {
                                        if (data.Msg.Columns.IndexOf(reader.GetName(i)) > -1 && reader[i] != null) row[reader.GetName(i)] = reader[i];
                                    }
                                    data.Msg.Rows.Add(row);
                                }
                            }

                            // @ticks is still bound here, so a filter that uses it applies the
                            // same way in the count query.
                            cmd.CommandText = sqlCount;
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.WriteLine(string.Format("发生错误,异常信息：{0}", ex.ToString()));
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return data;
        }

        //搜索指定账号指定日期段聊天记录
        public static MsgData SearchMsgData(int currPage, int pageSize, ref int recordCount, string sql, string order, DateTime begintime, DateTime endtime)
        {
            MsgData data = new MsgData();
            string dbname = OpenDataFile(true);
            if (dbname == null) return data;

            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbname)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())//手动提交事务,提高效率
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // @beg and @end carry begintime.Ticks and endtime.Ticks as Int64.
                            // Whether the range includes its ends depends on the operators in the
                            // caller's filter text, because this method only binds the values.
                            SQLiteParameter ticksbeg = new SQLiteParameter("@beg", DbType.Int64);
                            cmd.Parameters.Add(ticksbeg);
                            SQLiteParameter ticksend = new SQLiteParameter("@end", DbType.Int64);
                            cmd.Parameters.Add(ticksend);
                            ticksbeg.Value = begintime.Ticks;
                            ticksend.Value = endtime.Ticks;
                            string sqlSearch = @"select msgSvrId,msgSeq,message,isSend,msgCreateTime,talker,type,imgPath,msgSource,mediaDuration,messageType,BufferData from message";
                            string sqlCount = @"select count(*) from message";
                            if (!string.IsNullOrEmpty(sql))
                            {
                                sqlSearch += @" Where " + sql;
                                sqlCount += @" Where " + sql;
                            }
                            if (!string.IsNullOrEmpty(order)) sqlSearch += order;
                            sqlSearch += string.Format(@" LIMIT {0} OFFSET {1}", pageSize, (currPage - 1) * pageSize);
                            cmd.CommandText = sqlSearch;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var row = data.Msg.NewRow();
                                    for (var i = 0; i < reader.FieldCount; i++)
                                    {
                                        if (data.Msg.Columns.IndexOf(reader.GetName(i)) > -1 && reader[i] != null) row[reader.GetName(i)] = reader[i];
                                    }
                                    data.Msg.Rows.Add(row);
                                }
                            }

                            // Both range parameters remain bound, so the count covers the same
                            // date range as the page of rows.
                            cmd.CommandText = sqlCount;
                            recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.WriteLine(string.Format("发生错误,异常信息：{0}", ex.ToString()));
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return data;
        }
        #endregion
    }
}
