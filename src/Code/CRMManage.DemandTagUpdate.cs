/*
 * Writes partial edits to one row of the demanditem or demandtag table in the SQLite database
 * whose connection string getPath returns. Each method checks which known keys its Hashtable
 * holds, appends one SET clause and one typed parameter per key present, then adds a WHERE on the
 * row id and runs the single UPDATE inside a transaction. Values pass through the Read* converters
 * before binding. ClearLog is called before the work and again in finally, and any exception is
 * written through LogHelper.Log and turns the result into false.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using WeChat.Code;
using Newtonsoft.Json.Linq;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        #region 扩展修改需求条目列
        //扩展修改需求条目
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool UpdateDemandItemColumns(int id, Hashtable ht)
        {
            bool b = false;
            string path = getPath();
            // A null connection string returns false at once, before the try, so nothing is logged
            // and ClearLog is not called.
            if (path == null) return b;
            // A null or empty table also returns false without touching the database, but a table
            // holding only keys not tested below still passes this check.
            if (ht == null || ht.Count == 0) return b;

            try
            {
                ClearLog();
                // The statement grows one clause at a time, and every clause ends in a comma that
                // is stripped before the WHERE is appended.
                string sql = "update demanditem set ";

                //标题
                bool title = ht.ContainsKey("title");

                //内容
                bool contents = ht.ContainsKey("contents");

                //修改人
                bool modifier = ht.ContainsKey("modifier");

                //部门
                bool depart = ht.ContainsKey("depart");

                //类别
                bool type = ht.ContainsKey("type");

                //负责人
                bool charger = ht.ContainsKey("charger");

                //时间段
                bool dttype = ht.ContainsKey("dttype");

                //预计开始时间
                bool startime = ht.ContainsKey("startime");

                //修改时间
                bool modifiertime = ht.ContainsKey("modifiertime");

                // Keys are matched by exact string equality, so only the nine names tested above
                // can reach the SQL and any other key is silently ignored.
                using (SQLiteConnection conn = new SQLiteConnection(path))
                {
                    conn.Open();
                    // If any step throws before Commit, disposing the uncommitted transaction
                    // rolls it back, so the row is left unchanged.
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // Clauses are appended in this fixed order, not in the Hashtable's
                            // order, and each parameter is added in the same step so every name in
                            // the SQL has a bound value.
                            if (title)//标题
                            {
                                sql += " title=@title,";

                                cmd.Parameters.Add("@title", DbType.String).Value = ReadString(ht["title"]);
                            }

                            if (contents)//内容
                            {
                                sql += " contents=@contents,";

                                cmd.Parameters.Add("@contents", DbType.String).Value = ReadString(ht["contents"]);

                            }

                            if (depart)//部门
                            {
                                sql += " depart=@depart,";

                                cmd.Parameters.Add("@depart", DbType.String).Value = ReadString(ht["depart"]);

                            }

                            if (type)//类型
                            {
                                sql += " type=@type,";

                                cmd.Parameters.Add("@type", DbType.String).Value = ReadString(ht["type"]);

                            }

                            if (charger)//负责人
                            {
                                sql += " charger=@charger,";

                                cmd.Parameters.Add("@charger", DbType.String).Value = ReadString(ht["charger"]);

                            }

                            if (dttype)//时间段
                            {
                                sql += " dttype=@dttype,";

                                // dttype and modifier are bound as Int32 after ConvertStringToInt,
                                // while the text fields go through ConvertObjectToString.
                                cmd.Parameters.Add("@dttype", DbType.Int32).Value = ReadInt32(ht["dttype"]);

                            }

                            if (startime)//预计开始时间
                            {
                                sql += " startime=@startime,";

                                cmd.Parameters.Add("@startime", DbType.DateTime).Value = ReadDateTime(ht["startime"]);

                            }

                            if (modifier)//修改人
                            {
                                sql += " modifier=@modifier,";

                                cmd.Parameters.Add("@modifier", DbType.Int32).Value = ReadInt32(ht["modifier"]);

                            }

                            if (modifiertime)//修改时间
                            {
                                sql += " modifiertime=@modifiertime,";
                                // modifiertime is stored as the Int64 that GetTimeStamp returns
                                // for the supplied value, not as a DateTime like startime.
                                cmd.Parameters.Add("@modifiertime", DbType.Int64).Value = ReadInt64(ht["modifiertime"]);
                            }

                            // Example: with only title and modifier present the text is "update
                            // demanditem set  title=@title, modifier=@modifier," and trimming
                            // leaves a valid list. If no known key matched, only the id is bound,
                            // so the statement is skipped and true is returned.
                            if (sql.EndsWith(","))
                            {
                                sql = sql.TrimEnd(',');
                            }

                            sql += " where id=@id";
                            // The id is always bound, so a call can update at most the rows
                            // carrying that id.
                            cmd.Parameters.Add("@id", DbType.Int32).Value = id;

                            cmd.CommandText = sql;
                            // The affected-row count is not checked, so an id that matches no row
                            // still commits and returns true.
                            if (cmd.Parameters.Count > 1) cmd.ExecuteNonQuery();
                            tran.Commit();
                            b = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                b = false;
                // The log line carries a fixed prefix plus the full exception text, including its
                // stack trace.
                LogHelper.Log("扩展修改需求条目 " + e.ToString());
            }
            finally
            {
                ClearLog();
            }
            return b;
        }
        #endregion

        #region 扩展修改需求标签列
        //扩展修改需求标签
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool UpdateTagItemColumns(int id, Hashtable ht)
        {
            // Same flow as UpdateDemandItemColumns, applied to demandtag with four recognized
            // keys: tagname, sort, modifier and modifiertime.
            bool b = false;
            string path = getPath();
            if (path == null) return b;
            if (ht == null || ht.Count == 0) return b;

            try
            {
                ClearLog();
                string sql = "update demandtag set ";

                //标签名称
                bool tagname = ht.ContainsKey("tagname");
                //修改时间
                bool modifiertime = ht.ContainsKey("modifiertime");

                bool sort = ht.ContainsKey("sort");

                //修改人
                bool modifier = ht.ContainsKey("modifier");

                using (SQLiteConnection conn = new SQLiteConnection(path))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            if (tagname)
                            {
                                sql += " tagname=@tagname,";
                                cmd.Parameters.Add("@tagname", DbType.String).Value = ReadString(ht["tagname"]);
                            }

                            if (sort)
                            {
                                sql += " sort=@sort,";
                                // sort is bound as an Int32 after ConvertStringToInt, like
                                // modifier below.
                                cmd.Parameters.Add("@sort", DbType.Int32).Value = ReadInt32(ht["sort"]);
                            }

                            if (modifier)
                            {
                                sql += " modifier=@modifier,";
                                cmd.Parameters.Add("@modifier", DbType.Int32).Value = ReadInt32(ht["modifier"]);

                            }
                            //修改时间
                            if (modifiertime)
                            {
                                sql += " modifiertime=@modifiertime,";
                                cmd.Parameters.Add("@modifiertime", DbType.Int64).Value = ReadInt64(ht["modifiertime"]);
                            }

                            // Example: with tagname and sort present the text becomes "update
                            // demandtag set  tagname=@tagname, sort=@sort" once the trailing comma
                            // is removed.
                            if (sql.EndsWith(","))
                            {
                                sql = sql.TrimEnd(',');
                            }

                            sql += " where id=@id";
                            cmd.Parameters.Add("@id", DbType.Int32).Value = id;

                            cmd.CommandText = sql;
                            if (cmd.Parameters.Count > 1) cmd.ExecuteNonQuery();
                            tran.Commit();
                            // b is set only after Commit returns, so true means the statement ran,
                            // or had no known key to run, and was committed.
                            b = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                b = false;
                // Uses its own prefix, distinct from the demand-item method's, so the two failures
                // can be told apart in the log file.
                LogHelper.Log("扩展修改标签条目 " + e.ToString());
            }
            finally
            {
                ClearLog();
            }
            return b;
        }
        #endregion
    }
}
