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
        /// 获取微信好友统计
        /// </summary>
        public static FriendCount GetFriendCount(DateTime begin, DateTime end)
        {
            FriendCount friendCount = new FriendCount();

            string dbpath = OpenDataFile(true);
            if (dbpath == null)
            {
                return friendCount;
            }

            try
            {
                // The read lock is held for every query below and released in finally, so a
                // failure anywhere still releases it.
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbpath)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        // CreateTime is compared as DateTime ticks (100 ns units), so one day
                        // spans 864,000,000,000. Both bounds are exclusive.
                        SQLiteParameter b1 = new SQLiteParameter("@b", DbType.Int64);
                        SQLiteParameter e1 = new SQLiteParameter("@e", DbType.Int64);

                        SQLiteParameter strTaklkerUsername = new SQLiteParameter("@Talker", DbType.String);

                        // All later commands on cmd reuse these three parameters. Only @Talker
                        // changes, once per row in the loop below.
                        cmd.Parameters.Add(strTaklkerUsername);
                        strTaklkerUsername.Value = "";
                        cmd.Parameters.Add(b1);
                        cmd.Parameters.Add(e1);
                        b1.Value = begin.Ticks;
                        e1.Value = end.Ticks;

                        string sql = @"
select b.*,TalkerName.NickName,TalkerName.Remark from (
select strTalker Talker,count(*) MsgCount,sum(case when IsSender=1 THEN 1  else 0 end) OutMsgCount,sum(case when IsSender=0 THEN 1  else 0 end) InMsgCount 
from MSG  where strTalker=@Talker and CreateTime>@b and CreateTime<@e group by strTalker) b left join TalkerName on b.Talker=TalkerName.Talker
                                ";
                        cmd.CommandText = sql;

                        string name = string.Empty;
                        string NickName = string.Empty;
                        string remark = string.Empty;

                        using (SQLiteDataReader sqliteDataReader = cmd.ExecuteReader())
                        {
                            while (sqliteDataReader.Read())
                            {
                                name = sqliteDataReader["Talker"].ToString();
                                bool f = string.IsNullOrEmpty(name);
                                if (!f)
                                {
                                    DataRow row = null;
                                    // Find looks up the table's primary key and throws if the
                                    // table has none. A talker that is already present is skipped,
                                    // so each talker gets one row.
                                    row = friendCount.DataFriendCount.Rows.Find(name);
                                    if (row == null)
                                    {
                                        row = friendCount.DataFriendCount.NewRow();
                                        row["MessageCount"] = Convert.ToInt32(sqliteDataReader["MsgCount"]);
                                        row["Talker"] = name;
                                        NickName = sqliteDataReader["NickName"].ToString();
                                        remark = sqliteDataReader["Remark"].ToString();
                                        row["NickName"] = NickName;
                                        row["Remark"] = remark;
                                        // The remark is preferred over the nickname. A null or
                                        // empty remark falls back to the nickname.
                                        row["Alias"] = string.IsNullOrEmpty(remark) ? NickName : remark;
                                        friendCount.DataFriendCount.Rows.Add(row);
                                    }
                                }
                            }
                        }

                        int sb = 0;
                        int r = 0;
                        // Each row runs nine scalar queries for its own talker. Only field values
                        // change here; no rows are added.
                        foreach (DataRow dr in friendCount.DataFriendCount.Rows)
                        {
                            name = dr["Talker"].ToString();
                            strTaklkerUsername.Value = name;

                            cmd.CommandText = (string)ResolveByIndex(280772);
                            // A query that returns no row gives 0. A NULL result makes Convert
                            // throw, which skips every remaining row and is logged below.
                            dr[(string)ResolveByIndex(281022)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(281046);
                            sb = Convert.ToInt32(cmd.ExecuteScalar());
                            dr["本期投诉"] = sb;

                            cmd.CommandText = (string)ResolveByIndex(281316);
                            dr[(string)ResolveByIndex(281586)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(281606);
                            dr[(string)ResolveByIndex(281876)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(281900);
                            r = Convert.ToInt32(cmd.ExecuteScalar());
                            dr[(string)ResolveByIndex(282128)] = r;

                            cmd.CommandText = (string)ResolveByIndex(282148);
                            dr[(string)ResolveByIndex(282476)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(282500);
                            dr[(string)ResolveByIndex(270414)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(282714);
                            dr[(string)ResolveByIndex(105880)] = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd.CommandText = (string)ResolveByIndex(282906);
                            dr[(string)ResolveByIndex(283150)] = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        // The filled rows are marked unchanged, so callers receive no pending
                        // edits.
                        friendCount.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than thrown, so the caller gets whatever was filled
                // before the failure.
                WriteLog((string)ResolveByIndex(283182) + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return friendCount;
        }

        /// <summary>
        /// 获取数据统计
        /// </summary>
        public static DataFriendCount GetDataFriendCount(DateTime begin, DateTime end, int uid)
        {
            DataFriendCount dataFriendCount = new DataFriendCount();

            string dbpath = OpenDataFile(true);
            if (dbpath == null)
            {
                return dataFriendCount;
            }


            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(dbpath)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        // Unlike GetFriendCount, the bounds here are passed as DateTime values,
                        // not ticks.
                        SQLiteParameter bdate = new SQLiteParameter("@b", DbType.DateTime);
                        SQLiteParameter edata = new SQLiteParameter("@e", DbType.DateTime);
                        SQLiteParameter cuid = new SQLiteParameter("@uid", DbType.Int32);
                        cmd.Parameters.Add(cuid);
                        cuid.Value = uid;
                        cmd.Parameters.Add(bdate);
                        cmd.Parameters.Add(edata);
                        bdate.Value = begin;
                        edata.Value = end;
                        string aa = "";

                        aa = (string)ResolveByIndex(283248);
                        // A uid of zero or less omits the extra fragment, so all users are
                        // counted.
                        aa = aa + (string)ResolveByIndex(283486) + (uid > 0 ? (string)ResolveByIndex(283524) : "") + (string)ResolveByIndex(283556);
                        cmd.CommandText = aa;
                        int 期初未处理 = 0;
                        int 本期消费人次 = 0;
                        int 本期餐饮人次 = 0;
                        int 本期投诉 = 0;
                        string remark = string.Empty;
                        using (SQLiteDataReader sqliteDataReader = cmd.ExecuteReader())
                        {
                            // Only the first row is used. With no rows, every figure stays 0 and
                            // the remark stays empty. These values then carry into the daily loop.
                            bool b = sqliteDataReader.Read();
                            if (b)
                            {
                                期初未处理 = Convert.ToInt32(sqliteDataReader["期初未处理"]);
                                本期消费人次 = Convert.ToInt32(sqliteDataReader["本期消费人次"]);
                                本期餐饮人次 = Convert.ToInt32(sqliteDataReader["本期餐饮人次"]);
                                本期投诉 = Convert.ToInt32(sqliteDataReader["本期投诉"]);
                                remark = sqliteDataReader["上次本期截止时间"].ToString();
                            }
                        }

                        aa = (string)ResolveByIndex(283742) + (uid > 0 ? (string)ResolveByIndex(283524) : "") + (string)ResolveByIndex(284058);
                        cmd.CommandText = aa;

                        bool found = false;
                        // The end date is included, and begin itself is advanced. AddDays keeps
                        // begin's time of day. With begin at 08:00 and end at 00:00 three days
                        // later, there are three passes, not four.
                        for (; begin <= end; begin = begin.AddDays(1))
                        {
                            bdate.Value = begin;
                            // Each day's window runs from begin's time of day to 23:59:59 of the
                            // same day.
                            edata.Value = new DateTime(begin.Year, begin.Month, begin.Day, 23, 59, 59);
                            found = false;
                            using (SQLiteDataReader sqliteDataReader = cmd.ExecuteReader())
                            {
                                while (sqliteDataReader.Read())
                                {
                                    found = true;
                                    期初未处理 = Convert.ToInt32(sqliteDataReader["期初未处理"]);
                                    本期消费人次 = Convert.ToInt32(sqliteDataReader["本期消费人次"]);
                                    本期餐饮人次 = Convert.ToInt32(sqliteDataReader["本期餐饮人次"]);
                                    本期投诉 = Convert.ToInt32(sqliteDataReader["本期投诉"]);
                                    remark = sqliteDataReader["上次本期截止时间"].ToString();
                                    DataRow dr = dataFriendCount.DataDailyCount.NewRow();
                                    dr["上次本期截止时间"] = remark;
                                    dr["期初未处理"] = 期初未处理;
                                    dr["本期消费人次"] = 本期消费人次;
                                    dr["本期餐饮人次"] = 本期餐饮人次;
                                    dr["本期投诉"] = 本期投诉;
                                    dataFriendCount.DataDailyCount.Rows.Add(dr);
                                }
                            }

                            // On a day with no rows, the figures last read are repeated, either
                            // from the previous day or from the opening query. This happens only
                            // when complaints or dining counts are above zero.
                            if (!found && (本期投诉 > 0 || 本期餐饮人次 > 0))
                            {
                                DataRow dr = dataFriendCount.DataDailyCount.NewRow();
                                dr["上次本期截止时间"] = begin.ToString((string)ResolveByIndex(30112));
                                dr["期初未处理"] = 期初未处理;
                                dr["本期消费人次"] = 本期消费人次;
                                dr["本期餐饮人次"] = 本期餐饮人次;
                                dr["本期投诉"] = 本期投诉;
                                dataFriendCount.DataDailyCount.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog((string)ResolveByIndex(284152) + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }


            return dataFriendCount;
        }
    }
}
