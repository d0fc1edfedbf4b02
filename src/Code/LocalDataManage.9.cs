/*
 * Two static report builders read the local SQLite message store under the shared read lock and
 * return typed tables. The friend-request report first selects candidate messages in a tick range.
 * For each new talker and added-name pair, it reuses a second command to count matching messages
 * and look up a contact label. Pairs without a label are dropped, and the kept rows are copied
 * into the table after the lock is released. The operator report walks log entries in id order,
 * pairing each event-0 entry with the following event-4 entry for the same account into one row,
 * then fills in a formatted duration. Both reports log query errors instead of throwing and return
 * whatever rows were gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Data;
using System.Data.SQLite;

using WeChat.Models;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        //创建好友数量报表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DS.DataFriendRequestCount GetDataFriendRequestCount(DateTime begintime, DateTime endtime, string owner)
        {
            // Created before the early return, so callers always receive a non-null table, empty
            // when no database path is available.
            DS.DataFriendRequestCount dataTable = new DS.DataFriendRequestCount();
            string dbFile = (string)GetFileOrCreate(true);
            if (dbFile == null)
                return dataTable;
            // Messages are collected here first so the DataTable is filled only after the read
            // lock has been released.
            List<MsgItem> items = new List<MsgItem>();
            try
            {
                try
                {
                    // The read lock covers the whole query phase, including every per-message
                    // count and contact lookup, and is released in the outer finally.
                    databaseLock.EnterReadLock();
                    using ( SQLiteConnection conn = new SQLiteConnection((string)GetSqliteConnectionString(dbFile)) )
                    {
                        conn.Open();
                        using (SQLiteCommand comment = new SQLiteCommand(conn))
                        {
                            // Both bounds are compared against createTime as DateTime.Ticks values
                            // and are exclusive, so a message stamped exactly at begintime or
                            // endtime is left out.
                            SQLiteParameter begintick = new SQLiteParameter("@begintick", DbType.Int64);
                            comment.Parameters.Add(begintick);
                            SQLiteParameter endtick = new SQLiteParameter("@endtick", DbType.Int64);
                            comment.Parameters.Add(endtick);
                            begintick.Value = begintime.Ticks;
                            endtick.Value = endtime.Ticks;
                            // @talker is always bound but is referenced only when owner is
                            // non-empty; a null or empty owner reports every talker.
                            SQLiteParameter talker = new SQLiteParameter("@talker", DbType.String);
                            comment.Parameters.Add(talker);
                            talker.Value = owner;
                            // Ordering by createTime means that when a talker and name pair
                            // repeats, the earliest message is the one kept by the duplicate check
                            // below.
                            string strSql = "select distinct t_msg.id,t_msg.talker,t_msg.createTime,t_msg.content,t_msg.type from t_msg where "
                                + " t_msg.type in (37,10000)"
                                + "and t_msg.createTime>@begintick and t_msg.createTime<@endtick ";
                            if (!string.IsNullOrEmpty(owner))
                                strSql += "and t_msg.talker=@talker ";
                            strSql += "order by t_msg.createTime";
                            comment.CommandText = strSql;
                            // A second command on the same connection serves both the count and
                            // the contact lookup while the first reader is still open; its
                            // parameters are created once and re-bound for each row.
                            using (SQLiteCommand cmd = new SQLiteCommand(conn))
                            {
                                SQLiteParameter begintick2 = new SQLiteParameter("@begintick", DbType.Int64);
                                cmd.Parameters.Add(begintick2);
                                SQLiteParameter endtick2 = new SQLiteParameter("@endtick", DbType.Int64);
                                cmd.Parameters.Add(endtick2);
                                SQLiteParameter msgTalker = new SQLiteParameter("@msgtalker", DbType.String);
                                cmd.Parameters.Add(msgTalker);
                                SQLiteParameter addTalker = new SQLiteParameter("@addtalker", DbType.String);
                                cmd.Parameters.Add(addTalker);
                                using (SQLiteDataReader dr = (SQLiteDataReader)( comment.ExecuteReader() ))
                                {
                                    List<string> atTalkers = new List<string>();
                                    string[] content = null;
                                    while ( dr.Read() )
                                    {
                                        MsgItem msgItem = new MsgItem();
                                        msgItem.MsgId = Convert.ToInt32( dr[ "id" ] );
                                        msgItem.Talker = Convert.ToString( dr[ "talker" ] );
                                        msgItem.CreateTime = Convert.ToInt64( dr[ "createTime" ] );
                                        msgItem.MsgContent = Convert.ToString(dr["content"]);
                                        msgItem.MsgType = Convert.ToInt32( dr[ "type" ] );

                                        // The added name is taken from the second comma-separated
                                        // field, e.g. content "x, alice ,y" gives " alice ", which
                                        // is later trimmed to "alice"; content with fewer than two
                                        // fields is skipped.
                                        content = msgItem.MsgContent.Split(new char[] { ',' });
                                        if (content == null || content.Length < 2)
                                            continue;

                                        // The key is the talker joined to the untrimmed second
                                        // field, so " alice" and "alice" from the same talker
                                        // count as different pairs.
                                        if (atTalkers.Contains(msgItem.Talker + content[1]))
                                            continue;
                                        else
                                            atTalkers.Add(msgItem.Talker + content[1]);

                                        msgItem.AddTalker = content[1].Trim();
                                        // Single quotes are stripped from the name before it is
                                        // used as the match text in the count query.
                                        if (!string.IsNullOrEmpty(msgItem.AddTalker) && msgItem.AddTalker.IndexOf("'") > -1)
                                        {
                                            msgItem.AddTalker = msgItem.AddTalker.Replace("'", "");
                                        }
                                        begintick2.Value = begintime.Ticks;
                                        endtick2.Value = endtime.Ticks;
                                        msgTalker.Value = msgItem.Talker;
                                        addTalker.Value = msgItem.AddTalker;
                                        // Counts messages from the same talker in the same
                                        // exclusive range whose content or reserved0 contains the
                                        // name anywhere; because the name is spliced into the LIKE
                                        // pattern, any % or _ in it acts as a wildcard.
                                        cmd.CommandText = "select count(*) from t_msg where t_msg.createTime>@begintick and t_msg.createTime<@endtick "
                                            + "and t_msg.talker=@msgtalker and (t_msg.content like '%'||@addtalker||'%' or t_msg.reserved0 like '%'||@addtalker||'%')";
                                        msgItem.MsgCount = Convert.ToInt32(cmd.ExecuteScalar());
                                        cmd.CommandText = "select t_contact.reserved0,t_contact.nickname from t_contact "
                                            + "where t_contact.username=@msgtalker";
                                        using (SQLiteDataReader dr2 = (SQLiteDataReader)(cmd.ExecuteReader()))
                                        {
                                            string reserved0 = string.Empty;
                                            string nickname = string.Empty;
                                            // Only the first matching contact row is read;
                                            // reserved0 is used as the label, with nickname as the
                                            // fallback when reserved0 is null or empty.
                                            if (dr2.Read())
                                            {
                                                reserved0 = Convert.ToString(dr2["reserved0"]);
                                                nickname = Convert.ToString(dr2["nickname"]);
                                                msgItem.TypeDes = string.IsNullOrEmpty(reserved0) ? nickname : reserved0;
                                            }
                                        }
                                        // Messages whose talker has no contact row, or only empty
                                        // labels, are left out of the report, but their pair key
                                        // stays in atTalkers, so later messages with the same pair
                                        // are skipped as well.
                                        if (string.IsNullOrEmpty(msgItem.TypeDes))
                                            continue;
                                        items.Add(msgItem);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // A failure part way through is logged, and the items gathered before it are
                    // still written to the table below.
                    WriteLog("Error:" + ex1.ToString());
                }
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            try
            {
                foreach (MsgItem msgItem in items)
                {
                    DataRow item = dataTable.FriendRequestCount.NewRow();
                    // The stored ticks are turned back into a DateTime and written as text in the
                    // year-month-day hour:minute:second form.
                    item["CreateTime"] = new DateTime(msgItem.CreateTime).ToString("yyyy-MM-dd HH:mm:ss");
                    item["Talker"] = msgItem.Talker;
                    item["TypeDes"] = msgItem.TypeDes;
                    item["AddTalker"] = msgItem.AddTalker;
                    item["MsgCount"] = msgItem.MsgCount;
                    dataTable.FriendRequestCount.Rows.Add(item);
                }
            }
            catch (Exception ex2)
            {
                // A failure while filling rows is logged, and the rows already added stay in the
                // returned table.
                WriteLog("Error:" + ex2.ToString());
            }
            return dataTable;
        }

        //创建操作记录报表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DS.DataOperatorLog GetOperatorLog(DateTime begin, DateTime end)
        {
            DS.DataOperatorLog dataTable = new DS.DataOperatorLog();
            string dbFile = (string)GetFileOrCreate(true);
            // If begin is later than end, the empty table is returned without opening the
            // database; equal bounds pass this check, but the exclusive comparisons then select
            // nothing.
            if (dbFile == null || begin > end)
            {
                return dataTable;
            }
            try
            {
                try
                {
                    databaseLock.EnterReadLock();
                    using (SQLiteConnection conn = new SQLiteConnection((string)GetSqliteConnectionString(dbFile)))
                    {
                        conn.Open();
                        using (SQLiteCommand comment = new SQLiteCommand(conn))
                        {
                            SQLiteParameter begintick = new SQLiteParameter("@begintick", DbType.DateTime);
                            SQLiteParameter endtick = new SQLiteParameter("@endtick", DbType.DateTime);
                            comment.Parameters.Add(begintick);
                            comment.Parameters.Add(endtick);
                            begintick.Value = begin;
                            endtick.Value = end;
                            String sql =    "select t_operator_log.m_nsUsrName,t_operator_log.m_nsIp,t_operator_log.m_nsOperation,t_operator_log.m_uiEvent,t_operator_log.m_n64Time"
                                            + " from t_operator_log"
                                            + " where t_operator_log.m_n64Time>@begintick and t_operator_log.m_n64Time<@endtick"
                                            + " order by t_operator_log.id";
                            comment.CommandText = sql;
                            // These hold the current entry's values; they are overwritten on every
                            // read.
                            string account = string.Empty;
                            string ip = "";
                            string operation = "";
                            int action = 0;
                            DateTime time = DateTime.MinValue;
                            using (SQLiteDataReader dr = (SQLiteDataReader)(comment.ExecuteReader()))
                            {
                                while (dr.Read())
                                {
                                    account = Convert.ToString(dr["m_nsUsrName"]);
                                    ip = Convert.ToString(dr["m_nsIp"]);
                                    operation = Convert.ToString(dr["m_nsOperation"]);
                                    action = Convert.ToInt32(dr["m_uiEvent"]);
                                    time = Convert.ToDateTime(dr["m_n64Time"]);
                                    // Event 0 opens a session row, event 4 closes one, and all
                                    // other event values are ignored.
                                    if (action == 0)
                                    {
                                        // The account is quoted for the DataTable.Select filter by
                                        // doubling single quotes, e.g. O'Neil becomes 'O''Neil'.
                                        DataRow[] dataRows = dataTable.OperatorLog.Select("Account='" + account.Replace("'", "''") + "'");
                                        // If this account's latest row still has no LogoutTime,
                                        // the repeated event 0 is ignored, so back-to-back logins
                                        // keep the earliest login time.
                                        if (dataRows.Length != 0 && dataRows[dataRows.Length - 1]["LogoutTime"].Equals(DBNull.Value))
                                            continue;
                                        DataRow row = dataTable.OperatorLog.NewRow();
                                        row["Account"] = account;
                                        row["LoginTime"] = time;
                                        row["Ip"] = ip;
                                        // Trailing pipe characters are trimmed from the operation
                                        // text.
                                        row["Operation"] = operation.TrimEnd(new char[] { '|' });
                                        dataTable.OperatorLog.Rows.Add(row);
                                    }
                                    else if (action == 4)
                                    {
                                        // Event 4 writes its time to the account's latest row and
                                        // overwrites any LogoutTime already there; an event 4 for
                                        // an account with no row yet is dropped.
                                        DataRow[] dataRows = dataTable.OperatorLog.Select("Account='" + account.Replace("'", "''") + "'");
                                        if (dataRows.Length != 0)
                                            dataRows[dataRows.Length - 1]["LogoutTime"] = time;
                                    }
                                }
                            }
                            // Periods are filled in only after every entry has been paired,
                            // because a row's LogoutTime can be set by any later entry.
                            foreach (DS.DataOperatorLog.OperatorLogRow row in dataTable.OperatorLog)
                            {
                                bool isNull = row["LogoutTime"].Equals(DBNull.Value);
                                if (isNull)
                                {
                                    // Rows that never received a logout get a fixed text marker
                                    // instead of a duration.
                                    row["Period"] = "ภ็ฯ฿";
                                    continue;
                                }
                                DateTime tmL = Convert.ToDateTime(row["LoginTime"]);
                                DateTime tmL2 = Convert.ToDateTime(row["LogoutTime"]);

                                // Example: a login at 08:00:00 and a logout at 09:05:07 the next
                                // day give a span of 1 day, 1 hour, 5 minutes and 7 seconds, which
                                // is written as "1d 01:05:07"; hours, minutes and seconds are
                                // padded to two digits, and days are not padded.
                                TimeSpan timeSan = tmL2 - tmL;
                                row["Period"] = string.Format("{0}d {1}:{2}:{3}", timeSan.Days, timeSan.Hours.ToString().PadLeft(2, '0'), timeSan.Minutes.ToString().PadLeft(2, '0'), timeSan.Seconds.ToString().PadLeft(2, '0'));
                            }
                            // Marks every added and edited row as unchanged before the table is
                            // handed to the caller.
                            dataTable.AcceptChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged, and any rows built before it remain in the returned
                    // table.
                    WriteLog("GetOperatorLog Error:" + ex.ToString());
                }
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return dataTable;
        }
    }
}
