/*
 * Loads one CRM record from the local SQLite database and copies its columns onto a model object:
 * a consumption item, a friend-circle item or a demand item. Each lookup resolves the database
 * path and wraps its work between BeginDbAccess and EndDbAccess. It then opens its own connection
 * and transaction, runs a parameterised select and maps only the first row. A missing path, no
 * matching row or a logged exception all give the caller null. The consumption lookup matches its
 * key against fk_t101, while the other two match it against id.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Web;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// 获取消费项目
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static ConsumeItem GetConsumeItem(int pid)
        {
            // Stays null unless a row is read and mapped, so null covers three cases: no path, no
            // row, or an error caught during the lookup.
            ConsumeItem m = null;
            string path = GetDataSource(true);
            // A null path returns before BeginDbAccess, so EndDbAccess is not called on this route
            // either.
            if (path == null)
                return m;
            try
            {
                // BeginDbAccess sits inside the try, so the finally calls EndDbAccess whether the
                // query succeeds, fails, or BeginDbAccess itself throws.
                BeginDbAccess();
                string sql = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(GetConnectionString(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // The key is bound as an Int32 parameter and is never spliced into the
                            // SQL text.
                            cmd.Parameters.Add("@id", DbType.Int32).Value = pid;
                            // Filters on fk_t101, not id: GetConsumeItem(7) returns the t1021 row
                            // whose fk_t101 is 7, whatever that row's own id is.
                            sql = "select * from t1021 where fk_t101=@id";
                            cmd.CommandText = sql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // Only the first row is read; if several rows share the same
                                // fk_t101, the rest are ignored, and with no ORDER BY the choice
                                // of first row is left to SQLite.
                                if (reader.Read())
                                {
                                    // m is assigned before its fields are filled, so if a
                                    // conversion below throws, the catch logs it and resets m,
                                    // and the method returns null.
                                    m = new ConsumeItem();
                                    m.Id = Convert.ToInt32(reader["id"]);
                                    m.Pid = Convert.ToInt32(reader["pid"]);
                                    m.Uid = Convert.ToString(reader["uid"]);
                                    // Convert.ToString turns a database NULL into an empty string,
                                    // so these text fields never come back null.
                                    m.Standard = Convert.ToString(reader["standard"]);
                                    m.Habit = Convert.ToString(reader["habit"]);
                                    m.Hzpppqx = Convert.ToString(reader["hzpppqx"]);
                                    m.Zjgmhzp = Convert.ToString(reader["zjgmhzp"]);
                                    m.Hfpppqx = Convert.ToString(reader["hfpppqx"]);
                                    m.Zjgmhfp = Convert.ToString(reader["zjgmhfp"]);
                                    m.Cyppqx = Convert.ToString(reader["cyppqx"]);
                                    m.Zjgmyf = Convert.ToString(reader["zjgmyf"]);
                                    m.Spppqx = Convert.ToString(reader["spppqx"]);
                                    m.Zjgmsp = Convert.ToString(reader["zjgmsp"]);
                                    m.Zhfx = Convert.ToString(reader["zhfx"]);
                                    m.Custom1 = Convert.ToString(reader["custom1"]);
                                    m.Custom2 = Convert.ToString(reader["custom2"]);
                                    m.Custom3 = Convert.ToString(reader["custom3"]);
                                    // Unlike the text fields, Convert.ToDateTime, ToInt32 and
                                    // ToInt64 throw on a database NULL, so these columns must hold
                                    // values for the row to map fully.
                                    m.CreateTime = Convert.ToDateTime(reader["createtime"]);
                                    m.Creator = Convert.ToInt32(reader["creator"]);
                                    m.LastEditor = Convert.ToInt32(reader["lasteditor"]);
                                    m.LastEditTime = Convert.ToDateTime(reader["lastedittime"]);
                                    m.Ticks = Convert.ToInt64(reader["ticks"]);
                                    m.DelFlag = Convert.ToInt32(reader["delflag"]);
                                }
                            }
                        }
                        // Reached only after the reader and command are disposed; an exception
                        // thrown earlier skips the commit and goes straight to the catch.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged with its full text under a CRM prefix and then
                // swallowed, so callers see the same result for a failure as for a missing row.
                LogHelper.WriteError("CRM：" + ex.ToString());
                m = null;
            }
            finally { EndDbAccess(); }
            return m;
        }
        /// <summary>
        /// 朋友圈消息
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static FriendCircleItem GetFriendCircleItem(int pid)
        {
            // Follows the same steps as GetConsumeItem: null on a missing path, on no row, or on
            // an error caught during the lookup.
            FriendCircleItem m = null;
            string path = GetDataSource(true);
            if (path == null)
                return m;
            try
            {
                BeginDbAccess();
                string sql = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(GetConnectionString(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@id", DbType.Int32).Value = pid;
                            // Matches id directly: GetFriendCircleItem(7) returns the t5101 row
                            // whose id is 7.
                            sql = "SELECT * FROM t5101 WHERE id=@id ";
                            cmd.CommandText = sql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // Only the first matching row is mapped, as in GetConsumeItem.
                                if (reader.Read())
                                {
                                    m = new FriendCircleItem();
                                    m.Id = Convert.ToInt32(reader["id"]);
                                    m.Pid = Convert.ToInt32(reader["pid"]);
                                    m.Uid = Convert.ToString(reader["uid"]);
                                    // Text columns go through Convert.ToString, so NULLs become
                                    // empty strings, while the date and number columns below throw
                                    // on NULL.
                                    m.Pyqxh = Convert.ToString(reader["pyqxh"]);
                                    m.Pyqhysj = Convert.ToString(reader["pyqhysj"]);
                                    m.Grhxfx = Convert.ToString(reader["grhxfx"]);
                                    m.Custom1 = Convert.ToString(reader["custom1"]);
                                    m.Custom2 = Convert.ToString(reader["custom2"]);
                                    m.Custom3 = Convert.ToString(reader["custom3"]);
                                    m.CreateTime = Convert.ToDateTime(reader["createtime"]);
                                    m.Creator = Convert.ToInt32(reader["creator"]);
                                    m.LastEditor = Convert.ToInt32(reader["lasteditor"]);
                                    m.LastEditTime = Convert.ToDateTime(reader["lastedittime"]);
                                    m.Ticks = Convert.ToInt64(reader["ticks"]);
                                    m.DelFlag = Convert.ToInt32(reader["delflag"]);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("CRM：" + ex.ToString());
                m = null;
            }
            finally { EndDbAccess(); }
            return m;
        }
        /// <summary>
        /// 需求提醒
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static DemandItem GetDemandItem(int pid)
        {
            // Same steps again for t5108: path check, access bracket, transaction, single-row
            // read.
            DemandItem m = null;
            string path = GetDataSource(true);
            if (path == null)
                return m;
            try
            {
                BeginDbAccess();
                string sql = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(GetConnectionString(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@id", DbType.Int32).Value = pid;
                            // Matches id, so GetDemandItem(7) returns the t5108 row whose id is 7.
                            sql = "SELECT * FROM  t5108 WHERE id=@id ";
                            cmd.CommandText = sql;
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    m = new DemandItem();
                                    m.Id = Convert.ToInt32(reader["id"]);
                                    m.Pid = Convert.ToInt32(reader["pid"]);
                                    m.Uid = Convert.ToString(reader["uid"]);
                                    m.Xjdxq = Convert.ToString(reader["xjdxq"]);
                                    m.Qzxq = Convert.ToString(reader["qzxq"]);
                                    m.Custom1 = Convert.ToString(reader["custom1"]);
                                    m.Custom2 = Convert.ToString(reader["custom2"]);
                                    m.Custom3 = Convert.ToString(reader["custom3"]);
                                    m.CreateTime = Convert.ToDateTime(reader["createtime"]);
                                    m.Creator = Convert.ToInt32(reader["creator"]);
                                    m.LastEditor = Convert.ToInt32(reader["lasteditor"]);
                                    m.LastEditTime = Convert.ToDateTime(reader["lastedittime"]);
                                    m.Ticks = Convert.ToInt64(reader["ticks"]);
                                    m.DelFlag = Convert.ToInt32(reader["delflag"]);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other lookups, the error is logged and swallowed; a DemandItem created
                // before the failure is discarded and null is returned.
                LogHelper.WriteError("CRM：" + ex.ToString());
                m = null;
            }
            finally { EndDbAccess(); }
            // Returns null when no row was mapped, otherwise the filled DemandItem.
            return m;
        }
    }
}
