using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Data.SQLite;
using System.Data;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// Writes only the DemandItem columns whose keys appear in ht, and returns true once the
        /// transaction commits. Keys other than the nine handled here are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateDemandItemColumns(int id, Hashtable ht)
        {
            bool exingt = false;
            string AA = Code.CommonString.GetSQLExCon(true);
            if (AA == null) return exingt;
            // With no fields to set there is nothing to run, so no connection is opened.
            if (ht == null || ht.Count == 0) return false;

            try
            {
                Code.UserLogger.LogInformation();
                string sql = "UPDATE DemandItem SET ";
                using (SQLiteConnection conn = new SQLiteConnection(AA))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            bool col = ht.ContainsKey("DemandContent");
                            if (col)
                            {
                                sql += " DemandContent=?DemandContent,";
                                // Values are passed as typed parameters, so only the fixed column
                                // names become part of the SQL text.
                                cmd.Parameters.Add("?DemandContent", DbType.String).Value = Convert.ToString(ht["DemandContent"]);
                            }
                            col = ht.ContainsKey("ChargeUserName");
                            if (col)
                            {
                                sql += " ChargeUserName=?ChargeUserName,";
                                cmd.Parameters.Add("?ChargeUserName", DbType.String).Value = Convert.ToString(ht["ChargeUserName"]);
                            }
                            col = ht.ContainsKey("CustomerName");
                            if (col)
                            {
                                sql += " CustomerName=?CustomerName,";
                                cmd.Parameters.Add("?CustomerName", DbType.String).Value = Convert.ToString(ht["CustomerName"]);
                            }
                            col = ht.ContainsKey("CreateUserName");
                            if (col)
                            {
                                sql += " CreateUserName=?CreateUserName,";
                                cmd.Parameters.Add("?CreateUserName", DbType.String).Value = Convert.ToString(ht["CreateUserName"]);
                            }
                            col = ht.ContainsKey("Tags");
                            if (col)
                            {
                                sql += " Tags=?Tags,";
                                cmd.Parameters.Add("?Tags", DbType.String).Value = Convert.ToString(ht["Tags"]);
                            }
                            col = ht.ContainsKey("ChargeUserId");
                            if (col)
                            {
                                sql += " ChargeUserId=?ChargeUserId,";
                                // A value that cannot be converted throws here, before the
                                // statement runs, so the record is left as it was and false is
                                // returned. A null value converts to 0.
                                cmd.Parameters.Add("?ChargeUserId", DbType.Int32).Value = Convert.ToInt32(ht["ChargeUserId"]);
                            }
                            col = ht.ContainsKey("ETime");
                            if (col)
                            {
                                sql += " ETime=?ETime,";
                                cmd.Parameters.Add("?ETime", DbType.DateTime).Value = Convert.ToDateTime(ht["ETime"]);
                            }
                            col = ht.ContainsKey("UpdateToken");
                            if (col)
                            {
                                sql += " UpdateToken=?UpdateToken,";
                                cmd.Parameters.Add("?UpdateToken", DbType.Int64).Value = Convert.ToInt64(ht["UpdateToken"]);
                            }
                            col = ht.ContainsKey("SingleCount");
                            if (col)
                            {
                                sql += " SingleCount=?SingleCount,";
                                cmd.Parameters.Add("?SingleCount", DbType.Int32).Value = Convert.ToInt32(ht["SingleCount"]);
                            }

                            // Every fragment ends with a comma, so only the last one needs
                            // trimming. For example, " Tags=?Tags, SingleCount=?SingleCount,"
                            // becomes " Tags=?Tags, SingleCount=?SingleCount".
                            if (sql.EndsWith(","))
                            {
                                sql = sql.TrimEnd(',');
                            }
                            sql += " WHERE Id = ?ID;";
                            cmd.Parameters.Add("?ID", DbType.Int32).Value = id;
                            cmd.CommandText = sql;
                            // The affected row count is not checked, so an id with no matching row
                            // still yields true.
                            if (cmd.Parameters.Count > 1) cmd.ExecuteNonQuery();
                        }
                        // If anything throws before this point, disposing the uncommitted
                        // transaction rolls it back.
                        tran.Commit();
                        exingt = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and shows up only as the false result. Nothing is
                // rethrown to the caller.
                exingt = false;
                Code.MessageLog.WriteLog("修改数据错误：" + ex.ToString());
            }
            finally
            {
                Code.UserLogger.LogInformation();
            }
            return exingt;
        }

        #region 标签
        /// <summary>
        /// Same pattern as UpdateDemandItemColumns, applied to TagItem for TagName, UpdateToken,
        /// CreateTime and SingleCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateTagItemColumns(int id, Hashtable ht)
        {
            bool exingt = false;
            string AA = Code.CommonString.GetSQLExCon(true);
            if (AA == null) return exingt;
            if (ht == null || ht.Count == 0) return false;

            try
            {
                Code.UserLogger.LogInformation();
                string sql = "UPDATE TagItem SET ";
                using (SQLiteConnection conn = new SQLiteConnection(AA))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            var cl = ht.ContainsKey("TagName");
                            if (cl)
                            {
                                sql += " TagName=?TagName,";
                                cmd.Parameters.Add("?TagName", DbType.String).Value = Convert.ToString(ht["TagName"]);
                            }

                            cl = ht.ContainsKey("UpdateToken");
                            if (cl)
                            {
                                sql += " UpdateToken=?UpdateToken,";
                                cmd.Parameters.Add("?UpdateToken", DbType.Int64).Value = Convert.ToInt64(ht["UpdateToken"]);
                            }

                            cl = ht.ContainsKey("CreateTime");
                            if (cl)
                            {
                                sql += " CreateTime=?CreateTime,";
                                // CreateTime is written as a 32-bit integer, not as a DateTime
                                // like ETime on DemandItem.
                                cmd.Parameters.Add("?CreateTime", DbType.Int32).Value = Convert.ToInt32(ht["CreateTime"]);
                            }

                            cl = ht.ContainsKey("SingleCount");
                            if (cl)
                            {
                                sql += " SingleCount=?SingleCount,";
                                cmd.Parameters.Add("?SingleCount", DbType.Int32).Value = Convert.ToInt32(ht["SingleCount"]);
                            }

                            if (sql.EndsWith(","))
                            {
                                sql = sql.TrimEnd(',');
                            }
                            sql += " WHERE Id = ?ID;";
                            cmd.Parameters.Add("?ID", DbType.Int32).Value = id;
                            cmd.CommandText = sql;

                            if (cmd.Parameters.Count > 1) cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        exingt = true;
                    }
                }
            }
            catch (Exception e)
            {
                exingt = false;
                Code.MessageLog.WriteLog("更新标签资料错误:" + e.ToString());
            }
            finally
            {
                Code.UserLogger.LogInformation();
            }
            return exingt;
        }
        #endregion
    }
}
