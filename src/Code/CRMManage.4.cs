/*
 * Inserts one record per call into the local CRM database of the signed-in chat account: a
 * FriendCircleItem, a DemandItem or a TagItem row. Each method first resolves the account
 * directory and returns false when it is null. Otherwise it takes the SQLiteHelper lock, opens a
 * fresh connection from GetCRM_DB and runs one parameterised INSERT inside a transaction. The lock
 * is released in a finally block on every path that enters the try. Failures come back as false
 * with a log entry rather than as exceptions, and callers must fill every field, Id and timestamps
 * included, since nothing here generates them.
 */
namespace WeChat.Code
{
    using System;
    using Microsoft.Win32;
    using System.Data;
    using System.Data.SQLite;
    using System.Web;
    using System.IO.Compression;
    using System.Windows.Forms;
    using System.Security.AccessControl;
    using Newtonsoft.Json.Linq;
    using WeChat.Models;

    /// <summary>
    /// Holds only static methods and no fields; every call opens and disposes its own connection,
    /// so calls share nothing but the lock.
    /// </summary>
    public class CRMManage
    {
        /// <summary>
        /// Returns true only after the insert commits; if the table rejects the row,
        /// ExecuteNonQuery throws and the result is false.
        /// </summary>
        public static bool CreateFriendCircleItem(FriendCircleItem fci)
        {
            bool flag = false;
            // A null result means no account directory is available, so the method returns false
            // without touching the lock or the database.
            string strMyWBDir = MainForm.Instance.mmmanage.GetWeChatPath(true);
            bool flag2 = strMyWBDir == null;
            if (!flag2)
            {
                try
                {
                    // Taken inside the try so that the finally below releases it whether the
                    // insert commits, throws or returns early.
                    SQLiteHelper.EnterLock();
                    string strSql = string.Empty;
                    // A new connection per call; leaving the using block closes it before the
                    // finally releases the lock.
                    using (SQLiteConnection conn = new SQLiteConnection(MainForm.Instance.mmmanage.GetCRM_DB(strMyWBDir)))
                    {
                        conn.Open();
                        // The command runs on this same connection, so it falls under this
                        // transaction; if ExecuteNonQuery throws, Commit is never reached and
                        // disposing the uncommitted transaction rolls it back, leaving no partial
                        // row.
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(conn))
                            {
                                // Values are bound as parameters rather than spliced into the SQL,
                                // so text such as Uid or Custom1 may hold quotes without changing
                                // the statement.
                                cmd.Parameters.Add("@Id", DbType.Int32).Value = fci.Id;
                                cmd.Parameters.Add("@Pid", DbType.Int32).Value = fci.Pid;
                                cmd.Parameters.Add("@Uid", DbType.String).Value = fci.Uid;
                                cmd.Parameters.Add("@Pyqxh", DbType.String).Value = fci.Pyqxh;
                                cmd.Parameters.Add("@Pyqhysj", DbType.String).Value = fci.Pyqhysj;
                                cmd.Parameters.Add("@Grhxfx", DbType.String).Value = fci.Grhxfx;
                                cmd.Parameters.Add("@Custom1", DbType.String).Value = fci.Custom1;
                                cmd.Parameters.Add("@Custom2", DbType.String).Value = fci.Custom2;
                                cmd.Parameters.Add("@Custom3", DbType.String).Value = fci.Custom3;
                                // CreateTime and LastEditTime are bound as DbType.DateTime while
                                // Ticks goes in separately as a 64-bit integer; nothing here
                                // checks that they agree.
                                cmd.Parameters.Add("@CreateTime", DbType.DateTime).Value = fci.CreateTime;
                                cmd.Parameters.Add("@Creator", DbType.Int32).Value = fci.Creator;
                                cmd.Parameters.Add("@LastEditor", DbType.Int32).Value = fci.LastEditor;
                                cmd.Parameters.Add("@LastEditTime", DbType.DateTime).Value = fci.LastEditTime;
                                cmd.Parameters.Add("@Ticks", DbType.Int64).Value = fci.Ticks;
                                cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = fci.DelFlag;
                                // The column list and the VALUES list follow the same order as the
                                // parameters above; a new column needs a parameter and a place in
                                // both lists.
                                strSql = @"INSERT INTO [FriendCircleItem]([Id], [Pid], [Uid], [Pyqxh], [Pyqhysj], [Grhxfx], [Custom1], [Custom2], [Custom3], [CreateTime], [Creator], [LastEditor], [LastEditTime], [Ticks], [DelFlag])Values( @Id , @Pid , @Uid , @Pyqxh , @Pyqhysj , @Grhxfx , @Custom1 , @Custom2 , @Custom3 , @CreateTime , @Creator , @LastEditor , @LastEditTime , @Ticks , @DelFlag )";
                                cmd.CommandText = strSql;
                                cmd.ExecuteNonQuery();
                            }
                            // The return that follows leaves through the using blocks and then the
                            // finally, so the connection is closed before the lock is released.
                            trans.Commit();
                            flag = true;
                            return flag;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from building the connection string or opening
                    // the connection, is logged with its full text and turned into false.
                    flag = false;
                    NLogLog.Error("CreateFriendCircleItem -> " + ex.ToString());
                    return flag;
                }
                finally
                {
                    SQLiteHelper.ExitLock();
                }
            }
            // Reached only when the account directory was null.
            return flag;
        }

        /// <summary>
        /// Same flow as CreateFriendCircleItem, writing to tbDemand with Xjdxq and Qzxq in place of
        /// Pyqxh, Pyqhysj and Grhxfx.
        /// </summary>
        public static bool CreateDemandItem(DemandItem di)
        {
            bool flag = false;
            string strMyWBDir = MainForm.Instance.mmmanage.GetWeChatPath(true);
            bool flag2 = strMyWBDir == null;
            if (!flag2)
            {
                try
                {
                    SQLiteHelper.EnterLock();
                    string strSql = string.Empty;
                    using (SQLiteConnection conn = new SQLiteConnection(MainForm.Instance.mmmanage.GetCRM_DB(strMyWBDir)))
                    {
                        conn.Open();
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(conn))
                            {
                                // Fourteen parameters, one per column of the statement below; Id
                                // comes from the caller.
                                cmd.Parameters.Add("@Id", DbType.Int32).Value = di.Id;
                                cmd.Parameters.Add("@Pid", DbType.Int32).Value = di.Pid;
                                cmd.Parameters.Add("@Uid", DbType.String).Value = di.Uid;
                                cmd.Parameters.Add("@Xjdxq", DbType.String).Value = di.Xjdxq;
                                cmd.Parameters.Add("@Qzxq", DbType.String).Value = di.Qzxq;
                                cmd.Parameters.Add("@Custom1", DbType.String).Value = di.Custom1;
                                cmd.Parameters.Add("@Custom2", DbType.String).Value = di.Custom2;
                                cmd.Parameters.Add("@Custom3", DbType.String).Value = di.Custom3;
                                cmd.Parameters.Add("@CreateTime", DbType.DateTime).Value = di.CreateTime;
                                cmd.Parameters.Add("@Creator", DbType.Int32).Value = di.Creator;
                                cmd.Parameters.Add("@LastEditor", DbType.Int32).Value = di.LastEditor;
                                cmd.Parameters.Add("@LastEditTime", DbType.DateTime).Value = di.LastEditTime;
                                cmd.Parameters.Add("@Ticks", DbType.Int64).Value = di.Ticks;
                                cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = di.DelFlag;
                                strSql = @"INSERT INTO [tbDemand]([Id], [Pid], [Uid], [Xjdxq], [Qzxq], [Custom1], [Custom2], [Custom3], [CreateTime], [Creator], [LastEditor], [LastEditTime], [Ticks], [DelFlag])Values(@Id , @Pid , @Uid , @Xjdxq , @Qzxq , @Custom1 , @Custom2 , @Custom3 , @CreateTime , @Creator , @LastEditor , @LastEditTime , @Ticks , @DelFlag)";
                                cmd.CommandText = strSql;
                                cmd.ExecuteNonQuery();
                            }
                            // The flag is set only after Commit succeeds, so true always means the
                            // row is stored.
                            trans.Commit();
                            flag = true;
                            return flag;
                        }
                    }
                }
                catch (Exception ex)
                {
                    flag = false;
                    // The log prefix names the method, which tells these otherwise identical error
                    // entries apart.
                    NLogLog.Error("CreateDemandItem -> " + ex.ToString());
                    return flag;
                }
                finally
                {
                    SQLiteHelper.ExitLock();
                }
            }
            return flag;
        }

        /// <summary>
        /// Same flow as the other two, but it sets the flag inside the try and returns only after
        /// the finally, so success and failure leave at one point with the same true or false
        /// result.
        /// </summary>
        public static bool CreateTagItem(TagItem ti)
        {
            bool flag = false;
            string strMyWBDir = MainForm.Instance.mmmanage.GetWeChatPath(true);
            bool flag2 = strMyWBDir == null;
            if (!flag2)
            {
                try
                {
                    SQLiteHelper.EnterLock();
                    string strSql = string.Empty;
                    using (SQLiteConnection conn = new SQLiteConnection(MainForm.Instance.mmmanage.GetCRM_DB(strMyWBDir)))
                    {
                        conn.Open();
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(conn))
                            {
                                cmd.Parameters.Add("@Id", DbType.Int32).Value = ti.Id;
                                cmd.Parameters.Add("@Name", DbType.String).Value = ti.Name;
                                cmd.Parameters.Add("@DelFlag", DbType.String).Value = ti.DelFlag;
                                cmd.Parameters.Add("@GroupId", DbType.Int32).Value = ti.GroupId;
                                cmd.Parameters.Add("@Other", DbType.Int32).Value = ti.Other;
                                cmd.Parameters.Add("@Creator", DbType.Int32).Value = ti.Creator;
                                cmd.Parameters.Add("@Ticks", DbType.Int64).Value = ti.Ticks;
                                // Seven columns only; tbTags rows carry no edit times or custom
                                // fields, unlike the other two tables.
                                strSql = @"INSERT INTO [tbTags]([Id], [Name], [DelFlag], [GroupId], [Other], [Creator], [Ticks])Values( @Id , @Name , @DelFlag , @GroupId , @Other , @Creator , @Ticks )";
                                cmd.CommandText = strSql;
                                cmd.ExecuteNonQuery();
                            }
                            trans.Commit();
                            // If anything throws before this line, flag stays false, because the
                            // catch below only logs.
                            flag = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    NLogLog.Error("CreateTagItem -> " + ex.ToString());
                }
                finally
                {
                    SQLiteHelper.ExitLock();
                }
                // Runs after the finally has released the lock.
                return flag;
            }
            // Reached only when the account directory was null.
            return flag;
        }
    }

}
