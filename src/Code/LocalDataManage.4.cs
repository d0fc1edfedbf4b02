/*
 * Writes imported chat log data into the local SQLite database while holding the write side of
 * databaseLock. UpdateWeiXinLogLineMarks keeps an index_time1 row for a time value, updating its
 * index_line or inserting a row when none matched. SaveChatMsg reads space-separated lines from a
 * stream and skips a given number of them. It inserts each remaining line with at least eight
 * fields into huhu_data in one transaction and reports through readline how many lines it
 * consumed. Both methods return false instead of throwing when no database path comes back or any
 * step fails, and both release the lock in finally.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;

namespace WeChat.Code
{
    /// <summary>
    /// 本地数据库操作类
    /// </summary>
    public partial class LocalDataManage
    {
        /// <summary>
        /// 更新聊天记录的行号标记
        /// </summary>
        /// <param name="ctime">标记时间</param>
        /// <param name="oo">标记数据</param>
        /// <returns>更新或写入成功返回true</returns>
        public static bool UpdateWeiXinLogLineMarks(DateTime ctime, object[] oo)
        {
            // With no path the method returns false before the try block, so the lock is neither
            // taken nor released.
            String ss = DBManages.GetDBPath(true);
            if (ss == null)
                return false;
            try
            {
                // The write lock stays held for the whole connection, so the update and any
                // follow-up insert cannot interleave with other holders of databaseLock.
                databaseLock.EnterWriteLock();
                //创建数据库连接
                using (SQLiteConnection conn = new SQLiteConnection(LogEncode.SQLiteStr(ss)))
                {
                    //打开连接
                    conn.Open();
                    //创建SQL命令
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        SQLiteParameter ppara = new SQLiteParameter("@ts", DbType.DateTime);
                        SQLiteParameter npara = new SQLiteParameter("@line", DbType.Int32);
                        SQLiteParameter lpara = new SQLiteParameter("@ind", DbType.Int64);
                        cmd.Parameters.Add(ppara);
                        cmd.Parameters.Add(npara);
                        cmd.Parameters.Add(lpara);
                        ppara.Value = ctime;
                        // oo must hold at least two elements; a shorter array throws
                        // IndexOutOfRangeException, which the catch logs before returning false.
                        // Only @ts and @ind appear in the SQL text, so oo[1] is the value that
                        // gets stored.
                        npara.Value = oo[0];
                        lpara.Value = oo[1];
                        // Upsert in two steps: a time that is already present has its index_line
                        // replaced and ii is 1; a new time makes the update affect 0 rows, so the
                        // insert runs and returns 1.
                        cmd.CommandText = "update index_time1 set index_line=@ind where time=@ts";
                        int ii = cmd.ExecuteNonQuery();
                        if (ii == 0)
                        {
                            cmd.CommandText = "insert into index_time1 (time,index_line) values (@ts,@ind)";
                            ii = cmd.ExecuteNonQuery();
                        }
                        // Success means exactly one row changed; if several rows share the same
                        // time, the update reports more than one and the method returns false even
                        // though those rows were updated.
                        bool doud = ii == 1;
                        if (doud == true) return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so control falls through to return false.
                DebugHelper.WriteLine("[数据库线程]错误更新日志:" + ex.ToString());
            }
            finally
            {
                databaseLock.ExitWriteLock();
            }
            return false;
        }


        /// <summary> 
        /// 保存聊天记录流水 
        /// </summary>
        /// <param name="stream">日志数据流</param>
        /// <param name="beginline">开始行数</param>
        /// <param name="readline">读取行数</param>
        /// <returns></returns>
        public static bool SaveChatMsg(Stream stream, int beginline, out int readline)
        {
            // readline is set before any early return so callers always get a defined count; it
            // counts every line read, including skipped and short ones.
            readline = 0;
            String ss = DBManages.GetDBPath(true);
            if (ss == null)
            {
                return false;
            }
            try
            {
                databaseLock.EnterWriteLock();
                //创建数据库连接
                using (SQLiteConnection conn = new SQLiteConnection(LogEncode.SQLiteStr(ss)))
                {
                    //打开连接
                    conn.Open();
                    //创建SQL命令
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        // Tells SQLite on this connection not to wait for data to reach disk,
                        // which speeds the many inserts that follow.
                        cmd.CommandText = "PRAGMA synchronous = OFF;";
                        cmd.ExecuteScalar();
                    }
                    //打开事务（Transaction）
                    using (SQLiteTransaction st = (SQLiteTransaction)conn.BeginTransaction())
                    {
                        // One insert command is built once and reused for every line; only the
                        // parameter values change per line.
                        using (SQLiteCommand cmde = new SQLiteCommand(conn))
                        {
                            SQLiteParameter cp1 = new SQLiteParameter("@talker", System.Data.DbType.String);
                            cmde.Parameters.Add(cp1);
                            SQLiteParameter cp2 = new SQLiteParameter("@create", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp2);
                            SQLiteParameter cp3 = new SQLiteParameter("@first", System.Data.DbType.String);
                            cmde.Parameters.Add(cp3);
                            SQLiteParameter cp4 = new SQLiteParameter("@postype", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp4);
                            SQLiteParameter cp5 = new SQLiteParameter("@typeid", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp5);
                            SQLiteParameter cp6 = new SQLiteParameter("@ctime", System.Data.DbType.Int64);
                            cmde.Parameters.Add(cp6);
                            SQLiteParameter cp7 = new SQLiteParameter("@thumbd", System.Data.DbType.String);
                            cmde.Parameters.Add(cp7);
                            SQLiteParameter cp8 = new SQLiteParameter("@fline", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp8);
                            SQLiteParameter cp9 = new SQLiteParameter("@sn", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp9);
                            SQLiteParameter cp10 = new SQLiteParameter("@flagd", System.Data.DbType.String);
                            cmde.Parameters.Add(cp10);
                            SQLiteParameter cp11 = new SQLiteParameter("@contd", System.Data.DbType.String);
                            cmde.Parameters.Add(cp11);
                            SQLiteParameter cp12 = new SQLiteParameter("@status", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp12);
                            SQLiteParameter cp13 = new SQLiteParameter("@content1", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp13);
                            SQLiteParameter cp14 = new SQLiteParameter("@content2", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp14);
                            SQLiteParameter cp15 = new SQLiteParameter("@room", System.Data.DbType.Int32);
                            cmde.Parameters.Add(cp15);
                            cmde.CommandText = "insert into huhu_data (dlistid,dcreateid, dfirstchar,dposttype, dctype,dtime,dthumbdata, dnflow,dsn,dflag,dcontent,dstatus,dcontent1,dsource,dchangeroom)"
                                + " values " +
                                "(@talker, @create,@first,@postype,@typeid,@ctime,@thumbd,@fline,@sn,@flagd,@contd,@status,@content1,@content2,@room)";
                            // Disposing the reader at the end of this block also disposes the
                            // caller's stream.
                            using (StreamReader reader = new StreamReader(stream, LogEncode.GetEncoding()))
                            {
                                char shfchr = ' ';
                                string ci = string.Empty;
                                while (true)
                                {
                                    string strline = reader.ReadLine();
                                    if (strline == null)
                                        break;
                                    readline++;
                                    bool ces = beginline > 0;
                                    if (ces)
                                    {
                                        beginline--;
                                        continue;
                                    }

                                    //上面会换行，所以不会包括\n
                                    string[] strword = strline.Split(shfchr);
                                    // Lines with fewer than eight fields are counted but not
                                    // stored; fields 0 to 7 are required and fields 8 to 12 are
                                    // optional.
                                    bool is_1 = strword.Length < 8;
                                    if (is_1)
                                        continue;

                                    // Every parameter is reset to NULL first so that optional
                                    // columns from the previous line do not carry over into a
                                    // shorter line.
                                    cp1.Value = cp2.Value = cp3.Value = cp4.Value = cp5.Value = cp6.Value = cp7.Value = cp8.Value
                                        = cp9.Value = cp10.Value = cp11.Value = cp12.Value = cp13.Value = cp14.Value = cp15.Value = DBNull.Value;
                                    int ex = LogDataShf.TypeInt(strword[7]);
                                    int ch = LogDataShf.TypeInt(strword[1]);
                                    // Field 6 is Base64 text decoded with the log encoding;
                                    // invalid Base64 throws, which aborts the whole import before
                                    // the commit.
                                    ci = LogEncode.GetEncoding().GetString(Convert.FromBase64String(strword[6]));
                                    cp1.Value = strword[0];
                                    cp2.Value = ch;
                                    cp3.Value = strword[2];
                                    cp4.Value = LogDataShf.TypeInt(strword[3]);
                                    cp5.Value = LogDataShf.TypeInt(strword[4]);
                                    // A non-numeric field 5 throws here and, like any failure in
                                    // the loop, ends the import through the catch below.
                                    cp6.Value = Convert.ToInt64(strword[5]);
                                    cp7.Value = ci;
                                    cp8.Value = ex;
                                    // When field 7 is 10000 and the decoded text is non-empty,
                                    // markers found in the text set dsource (@content2) and
                                    // dchangeroom (@room) to 1; otherwise those columns stay NULL.
                                    bool cs = ex == 10000 && !String.IsNullOrEmpty(ci);
                                    if (cs)
                                    {
                                        bool doo = ci.IndexOf("\"roomtoolstips\">") > -1;
                                        //修改类型
                                        if (doo) cp14.Value = 1;
                                        bool mc = ci.IndexOf("\"functionmsg\">") > -1;
                                        //修改类型
                                        if (mc) cp15.Value = 1;
                                    }
                                    // Second route to dchangeroom = 1: fields 7 and 1 both parse
                                    // to 1 and the decoded text contains @chatroom.
                                    bool iv = ex == 1 && ch == 1 && !String.IsNullOrEmpty(ci) && ci.IndexOf("@chatroom") > -1;
                                    if (iv) cp15.Value = 1;
                                    // Optional trailing fields are filled only when present; a
                                    // line with 10 fields sets dsn and dflag but leaves dcontent,
                                    // dstatus and dcontent1 NULL.
                                    bool on = strword.Length > 8;
                                    if (on)
                                    {
                                        cp9.Value = LogDataShf.TypeInt(strword[8]);
                                    }
                                    bool oo = strword.Length > 9;
                                    if (oo)
                                    {
                                        cp10.Value = LogEncode.GetEncoding().GetString(Convert.FromBase64String(strword[9]));
                                    }
                                    bool op = strword.Length > 10;
                                    if (op)
                                    {
                                        cp11.Value = LogEncode.GetEncoding().GetString(Convert.FromBase64String(strword[10]));
                                    }
                                    bool or = strword.Length > 11;
                                    if (or)
                                    {
                                        cp12.Value = LogDataShf.TypeInt(strword[11]);
                                    }
                                    bool pt = strword.Length > 12;
                                    if (pt)
                                    {
                                        cp13.Value = LogDataShf.TypeInt(strword[12]);
                                    }
                                    cmde.ExecuteNonQuery();
                                }
                            }
                        }
                        // The commit happens only after the whole stream is read; an exception
                        // before this point leaves st uncommitted and its disposal rolls it back,
                        // so a failed call stores none of the lines.
                        st.Commit();
                    }
                }
                // Also true when nothing was inserted, for example an empty stream or one where
                // every line was skipped or too short.
                return true;
            }
            catch (Exception ex)
            {
                // On failure readline still holds the number of lines read so far, although none
                // of them were committed.
                DebugHelper.WriteLine("[数据库线程]错误写入:" + ex.ToString());
                return false;
            }
            finally
            {
                // Runs on both the success and the failure paths, so the lock is always released
                // after it was entered in the try block.
                databaseLock.ExitWriteLock();
            }
        }
    }

}
