/*
 * Two static query methods of LocalDataManage read the local SQLite database while holding the
 * read side of databaseLock, and each opens its own connection from the value returned by
 * GetFileOrCreate(true). GetFriendCount first collects one row per distinct contact name from Link
 * rows modified within the range. It then reuses one command, changing only its text and the
 * @wiuid value, to fill nine counters on each row. GetDataFriendCount builds its query text once
 * and steps a day at a time from begin to end, adding a Personnel row for each day with activity.
 * Both return an empty result when no connection string is available, and both log a failure
 * instead of throwing it.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using WeChat.DS;
using System.Data;
using WeChat.Context;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Local.Code;
using WeChat.Core.Code;

namespace WeChat.Code
{
    /// <summary>
    /// 客户端数据库操作类.
    /// </summary>
    public partial class LocalDataManage
    {

        /// <summary>
        /// 好友统计数据查询.
        /// </summary>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns>好友统计数据集合</returns>
        public static FriendCount GetFriendCount(DateTime begin, DateTime end)
        {
            FriendCount ret = new FriendCount();

            // A null here returns the empty FriendCount before the try is entered, so the finally
            // block never runs ExitReadLock for this call.
            string connstr = (string)GetFileOrCreate(true);

            if (connstr == null) return ret;

            try
            {
                databaseLock.EnterReadLock();

                using (SQLiteConnection sqlconn = new SQLiteConnection((string)GetSqliteConnectionString(connstr)))
                {
                    sqlconn.Open();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand(sqlconn))
                    {
                        // The three parameters are bound to the command once, and every later
                        // query reuses them with new values; the first query does not use @wiuid,
                        // which is set per contact in the second loop.
                        SQLiteParameter pbegin = new SQLiteParameter("@begin", DbType.Int64); ;
                        SQLiteParameter pend = new SQLiteParameter("@end", DbType.Int64); ;
                        SQLiteParameter pwiuid = new SQLiteParameter("@wiuid", DbType.String); ;

                        sqlcmd.Parameters.Add(pwiuid);
                        pwiuid.Value = "";
                        sqlcmd.Parameters.Add(pbegin);
                        sqlcmd.Parameters.Add(pend);

                        // Both bounds are bound as Int64 tick counts, and every query compares
                        // with >= and <=, so begin and end are both inclusive.
                        pbegin.Value = begin.Ticks;
                        pend.Value = end.Ticks;

                        // Rows come newest first, and the name falls back to Link.Identify when no
                        // HumenImportant row matches, so each name keeps the AddType and IDs of
                        // its most recent Link row because later duplicates are skipped.
                        string sql = @"SELECT ifnull(H.Name, L.Identify) AS Name,L.ModifyTime,L.AddType,H.ExternalID,H.ProtagonistExternalID FROM [Link] AS L LEFT JOIN HumenImportant AS H 
                          ON L.Identify = H.Identify WHERE L.ModifyTime>=@begin AND L.ModifyTime<=@end ORDER BY L.ModifyTime DESC";

                        sqlcmd.CommandText = sql;

                        string iname = string.Empty;
                        string uname = string.Empty;
                        string huuid = string.Empty;

                        //只查询存储了名称的数据
                        using (SQLiteDataReader reader = (SQLiteDataReader)sqlcmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                iname = Comm.strZero(reader["Name"]);

                                // A row is skipped when Comm.strZero yields null or an empty
                                // string for its name.
                                if (string.IsNullOrEmpty(iname)) continue;

                                // Rows.Find searches through the table's primary key, so finding
                                // the name means an earlier and therefore newer row already holds
                                // it.
                                DataRow dr = ret.FriendNameList.Rows.Find(iname);

                                bool isuuid = dr != null;

                                if (isuuid) continue;

                                dr = ret.FriendNameList.NewRow();

                                dr["AddType"] = Convert.ToInt32(reader["AddType"]);

                                dr["Name"] = iname;

                                uname = Comm.strZero(reader["ExternalID"]);

                                huuid = Comm.strZero(reader["ProtagonistExternalID"]);

                                dr["ExternalID"] = uname;

                                dr["ProtagonistExternalID"] = huuid;

                                // This prefers the protagonist ID and falls back to the contact's
                                // own ID when the protagonist ID is null or empty.
                                dr["HumenExternalID"] = string.IsNullOrEmpty(huuid) ? uname : huuid;

                                ret.FriendNameList.Rows.Add(dr);
                            }
                        }//end using

                        int totalFrd = 0;
                        int oldFrd = 0;
                        int newFrd = 0;

                        // Every count below matches Link.Name case-insensitively through COLLATE
                        // NOCASE and shares the @begin and @end values bound above.
                        foreach (DataRow dr in ret.FriendNameList.Rows)
                        {
                            newFrd++;

                            iname = dr["Name"].ToString();
                            pwiuid.Value = iname;

                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime>=@begin and ModifyTime<=@end and Name=@wiuid COLLATE NOCASE";
                            dr["NewFriendCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            // FriendCount covers every row up to end, so it equals OldFriendCount
                            // (rows strictly before begin) plus NewFriendCount; for example, 7
                            // rows before begin and 3 inside the range give 10.
                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime<=@end and Name=@wiuid COLLATE NOCASE";
                            totalFrd = Convert.ToInt32(sqlcmd.ExecuteScalar());
                            dr["FriendCount"] = totalFrd;

                            // ActiveAddCount, PassiveAddCount and OtherAddCount split the in-range
                            // rows by AddType 1, 2 and anything else; a NULL AddType falls into
                            // none of them, because NOT IN yields NULL for it.
                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime>=@begin and ModifyTime<=@end and AddType=1 and Name=@wiuid COLLATE NOCASE";
                            dr["ActiveAddCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime>=@begin and ModifyTime<=@end and AddType=2 and Name=@wiuid COLLATE NOCASE";
                            dr["PassiveAddCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime<@begin and Name=@wiuid COLLATE NOCASE";
                            oldFrd = Convert.ToInt32(sqlcmd.ExecuteScalar());
                            dr["OldFriendCount"] = oldFrd;

                            // ChatFriendCount and SilentFriendCount split the rows up to end by
                            // Sign>0 and Sign=0, so a negative Sign counts toward neither.
                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where Sign>0 and ModifyTime<=@end and Name=@wiuid COLLATE NOCASE";
                            dr["ChatFriendCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where Sign=0 and ModifyTime<=@end and Name=@wiuid COLLATE NOCASE";
                            dr["SilentFriendCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            // PeriodChatCount applies the same Sign>0 test but only to rows inside
                            // the range.
                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where Sign>0 and ModifyTime>=@begin and ModifyTime<=@end and Name=@wiuid COLLATE NOCASE";
                            dr["PeriodChatCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());

                            sqlcmd.CommandText = @"Select ifnull(count(Identify),0) from [Link] where ModifyTime>=@begin and ModifyTime<=@end and AddType NOT IN (1,2) and Name=@wiuid COLLATE NOCASE";
                            dr["OtherAddCount"] = Convert.ToInt32(sqlcmd.ExecuteScalar());
                        }

                        ret.AcceptChanges();

                    }//end using 

                }// end using    



            }
            catch (Exception ex)
            {
                // The exception is written to the log, and the result is returned with whatever
                // rows were filled before the failure.
                WriteLog("好友统计数据加载失败" + ex.ToString());
            }
            finally
            {
                // The read lock is released on every path once the try has been entered.
                databaseLock.ExitReadLock();
            }

            return ret;
        }

        /// <summary>
        /// 聊天记录的记录数统计数据查询.
        /// </summary>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <param name="uid">指定主体UID</param>
        /// <returns>聊天记录统计数据集合</returns>
        public static DataFriendCount GetDataFriendCount(DateTime begin, DateTime end, int uid)
        {
            DataFriendCount ret = new DataFriendCount();

            string connstr = (string)GetFileOrCreate(true);

            if (connstr == null) return ret;

            try
            {
                databaseLock.EnterReadLock();

                using (SQLiteConnection sqlconn = new SQLiteConnection((string)GetSqliteConnectionString(connstr)))
                {
                    sqlconn.Open();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand(sqlconn))
                    {
                      
                        // These bounds are bound as DateTime values rather than ticks, and @uids
                        // carries the account filter.
                        SQLiteParameter pbegin = new SQLiteParameter("@begin", DbType.DateTime);
                        SQLiteParameter pend = new SQLiteParameter("@end", DbType.DateTime);
                        SQLiteParameter pUidS = new SQLiteParameter("@uids", DbType.Int32);

                        sqlcmd.Parameters.Add(pUidS);
                        pUidS.Value = uid;
                        sqlcmd.Parameters.Add(pbegin);
                        sqlcmd.Parameters.Add(pend);

                        pbegin.Value = begin;
                        pend.Value = end;

                        string sql = "";
                        sql = @"SELECT A.Name,A.UnReadNum,A.ReadNum,A.ReceivedNum,A.FriendCount,@begin AS Dates,B.HumenExternalID FROM (SELECT ifnull(H.Name,L.Identify) AS Name,L.UnReadNum,L.ReadNum,count(L.Identify) AS FriendCount,
                        L.ReceivedNum,IFNULL(H.ProtagonistExternalID,H.ExternalID) AS HumenExternalID  FROM [Link] AS L LEFT JOIN HumenImportant AS H 
                        ON L.Identify = H.Identify WHERE L.Sign > 0 AND L.ModifyTime <= @end GROUP BY Name,HumenExternalID)  AS A ";
                        // The account filter is added to the text only when uid is positive; even
                        // then, its value still goes through @uids rather than into the string.
                        sql = sql + @"LEFT JOIN (SELECT ifnull(HumenName,HumenExternalID) AS Name,HumenExternalID 
                        FROM BassSelect WHERE HumenExternalID NOT NULL " + ((uid > 0) ? " AND HumenExternalID IN (SELECT ProtagonistExternalID FROM FoFriend WHERE Uid=@uids)" : "") +
                        " GROUP BY HumenExternalID) AS B ON A.HumenExternalID = B.HumenExternalID ORDER BY B.Name DESC";

                        sqlcmd.CommandText = sql;

                        int UnReadNum = 0;
                        int ReadNum = 0;
                        int ReceivedNum = 0;
                        int FriendNum = 0;
                        string Dates = string.Empty;
                        using (SQLiteDataReader reader = (SQLiteDataReader)sqlcmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                UnReadNum = Convert.ToInt32(reader["UnReadNum"]);
                                ReadNum = Convert.ToInt32(reader["ReadNum"]);
                                ReceivedNum = Convert.ToInt32(reader["ReceivedNum"]);
                                FriendNum = Convert.ToInt32(reader["FriendCount"]);
                                Dates = Comm.strZero(reader["Dates"]);
                            }
                        }

                        // The inner select is one aggregate row with no GROUP BY, and this outer
                        // WHERE drops that row when all three sums are zero, so a day with no
                        // messages returns nothing.
                        string sqlend= @") AS A WHERE A.UnreadNum>0 OR A.ReadNum>0 OR A.ReceivedNum>0";

                        // @begin is echoed back as Dates so that each returned row carries the
                        // start of its own day.
                        sql = @"SELECT A.Dates,A.UnReadNum,A.ReadNum,A.ReceivedNum,A.FriendCount FROM (SELECT @begin AS Dates,ifnull(sum(L.UnReadNum),0) AS UnReadNum,
                        ifnull(sum(L.ReadNum),0) AS ReadNum,ifnull(sum(L.ReceivedNum),0) AS ReceivedNum,count(L.Identify) AS FriendCount,IFNULL(H.ProtagonistExternalID,H.ExternalID) AS HumenExternalID 
                        FROM [Link] AS L LEFT JOIN HumenImportant AS H ON L.Identify = H.Identify WHERE L.Sign > 0 AND L.ModifyTime >= @begin AND L.ModifyTime <= @end" +
                        ((uid > 0) ? " AND HumenExternalID IN (SELECT ProtagonistExternalID FROM FoFriend WHERE Uid=@uids)" : "") + sqlend;

                        sqlcmd.CommandText = sql;

                        bool disc = false;
                        // The loop moves begin itself forward by whole days, keeping its time of
                        // day, and @end is set to 23:59:59 on the same date. For example, with
                        // begin at 08:30 every day is read from 08:30. If end falls at 00:00 on
                        // the following date, that date is never read, because 08:30 is already
                        // past end.
                        for (; begin <= end; begin = begin.AddDays(1))
                        {

                            pbegin.Value = begin;
                            pend.Value = new DateTime(begin.Year, begin.Month, begin.Day, 23, 59, 59);

                            disc = false;
                            using (SQLiteDataReader reader = (SQLiteDataReader)sqlcmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // disc records whether the query returned a row for the
                                    // current day.
                                    disc = true;

                                    UnReadNum = Convert.ToInt32(reader["UnReadNum"]);
                                    ReadNum = Convert.ToInt32(reader["ReadNum"]);
                                    ReceivedNum = Convert.ToInt32(reader["ReceivedNum"]);
                                    FriendNum = Convert.ToInt32(reader["FriendCount"]);
                                    Dates = Comm.strZero(reader["Dates"]);

                                    DataRow dr = ret.Personnel.NewRow();

                                    dr["Dates"] = Dates;
                                    dr["UnReadNum"] = UnReadNum;
                                    dr["ReadNum"] = ReadNum;
                                    dr["ReceivedNum"] = ReceivedNum;
                                    dr["FriendCount"] = FriendNum;

                                    ret.Personnel.Rows.Add(dr);

                                }
                            }

                            // When the day returned no row, one is still added if the values last
                            // read, whether from an earlier day or from the first query, show
                            // friends or received messages; that row is dated at midnight of the
                            // current day.
                            if (!disc && (FriendNum > 0 || ReceivedNum > 0))
                            {
                                DataRow dr = ret.Personnel.NewRow();
                                dr["Dates"] = begin.ToString("yyyy-MM-dd 00:00:00");
                                dr["UnReadNum"] = UnReadNum;
                                dr["ReadNum"] = ReadNum;
                                dr["ReceivedNum"] = ReceivedNum;
                                dr["FriendCount"] = FriendNum;
                                ret.Personnel.Rows.Add(dr);
                            }
                        }


                    }//end using

                }// end using         

                // A normal run returns here, after the using blocks have closed the command and
                // the connection.
                return ret;
            }
            catch (Exception ex)
            {
                // On failure, the rows already added to Personnel are kept and returned below.
                WriteLog("聊天统计数据加载失败" + ex.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }

            return ret;

        }
    }
}
