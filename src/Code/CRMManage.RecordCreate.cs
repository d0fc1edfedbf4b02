using System;
using System.Data;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// CRM产品库类
    /// </summary>
    public partial class CRMManage
    {


        #region 朋友圈素材

        /// <summary>
        /// 创建朋友圈素材
        /// </summary>
        /// <param name="fci"></param>
        /// <returns></returns>
        public static bool CreateFriendCircleItem(FriendCircleItem fci)
        {
            // Inserts one friend circle row and returns true only once the transaction has
            // committed.
            bool bolRlt = false;
            String strDbPath = Config.getDBPath(true);
            // A null path returns false before the try block, so nothing is logged and GC.Collect
            // is skipped on this path.
            if (strDbPath == null)
                return bolRlt;

            // Any exception in here is caught, logged with its full text and turned into false,
            // including a null fci, whose first property read throws. Callers only ever see the
            // bool.
            try
            {
                // This runs before each insert, ahead of opening the connection: GetFile creates
                // the database file with its tables when it is missing.
                GetFile(true);
                string strSQL = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        // The command joins the transaction because it runs on the same
                        // connection.
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // Id is written as supplied, not generated here. If a table constraint
                            // rejects a repeated Id, the insert throws and the call returns false.
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = fci.id;
                            cmd.Parameters.Add("@Pid", DbType.Int32).Value = fci.pid;
                            cmd.Parameters.Add("@Uid", DbType.String).Value = fci.uid;
                            cmd.Parameters.Add("@Pyqxh", DbType.String).Value = fci.pyqxh;
                            cmd.Parameters.Add("@Pyqhysj", DbType.String).Value = fci.pyqhysj;
                            cmd.Parameters.Add("@Grhxfx", DbType.String).Value = fci.grhxfx;
                            cmd.Parameters.Add("@Custom1", DbType.String).Value = fci.custom1;
                            cmd.Parameters.Add("@Custom2", DbType.String).Value = fci.custom2;
                            cmd.Parameters.Add("@Custom3", DbType.String).Value = fci.custom3;
                            cmd.Parameters.Add("@CreateTime", DbType.DateTime).Value = fci.createtime;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = fci.creator;
                            cmd.Parameters.Add("@LastEditor", DbType.Int32).Value = fci.lasteditor;
                            cmd.Parameters.Add("@LastEditTime", DbType.DateTime).Value = fci.lastedittime;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = fci.ticks;
                            cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = fci.delflag;
                            // The column list and VALUES list must stay in the same order and
                            // count as the parameters added above. An unbound name fails at
                            // execute time.
                            strSQL = @"INSERT INTO dbFriendCircle
                                        (Id,Pid,Uid,Pyqxh,Pyqhysj,Grhxfx,Custom1,Custom2,Custom3,CreateTime,Creator,LastEditor,LastEditTime,Ticks,DelFlag)
                                        VALUES (@Id,@Pid,@Uid,@Pyqxh,@Pyqhysj,@Grhxfx,@Custom1,@Custom2,@Custom3,@CreateTime,@Creator,@LastEditor,@LastEditTime,@Ticks,@DelFlag) ";
                            cmd.CommandText = strSQL;
                            cmd.ExecuteNonQuery();
                        }
                        // Commit runs only after the insert succeeds; if ExecuteNonQuery throws,
                        // the using block disposes the transaction uncommitted, so nothing is
                        // written and the method returns false.
                        trans.Commit();
                        bolRlt = true;
                    }
                }
            }
            catch (Exception e)
            {
                bolRlt = false;
                LogHelper.Log("创建朋友圈素材出错:" + e.ToString());
            }
            finally
            {
                // This runs after every attempt that got past the path check, whether the insert
                // succeeded or failed.
                GC.Collect();
            }
            return bolRlt;
        }
        #endregion 朋友圈素材

        #region 采购需求

        /// <summary>
        /// 创建采购需求
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        public static bool CreateDemandItem(DemandItem di)
        {
            // Inserts one demand row, following the same commit, log and return rules as
            // CreateFriendCircleItem.
            bool bolRlt = false;
            String strDbPath = Config.getDBPath(true);
            if (strDbPath == null)
                return bolRlt;

            try
            {
                GetFile(true);
                string strSQL = string.Empty;

                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = di.id;
                            cmd.Parameters.Add("@Pid", DbType.Int32).Value = di.pid;
                            cmd.Parameters.Add("@Uid", DbType.String).Value = di.uid;
                            cmd.Parameters.Add("@Xjdxq", DbType.String).Value = di.xjdxq;
                            cmd.Parameters.Add("@Qzxq", DbType.String).Value = di.qzxq;
                            cmd.Parameters.Add("@Custom1", DbType.String).Value = di.custom1;
                            cmd.Parameters.Add("@Custom2", DbType.String).Value = di.custom2;
                            cmd.Parameters.Add("@Custom3", DbType.String).Value = di.custom3;
                            cmd.Parameters.Add("@CreateTime", DbType.DateTime).Value = di.createtime;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = di.creator;
                            cmd.Parameters.Add("@LastEditor", DbType.Int32).Value = di.lasteditor;
                            cmd.Parameters.Add("@LastEditTime", DbType.DateTime).Value = di.lastedittime;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = di.ticks;
                            cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = di.delflag;
                            {
                                // The fourteen columns must match the fourteen parameters bound
                                // above, name for name.
                                strSQL = @"INSERT INTO dbDemand
                                        (Id,Pid,Uid,Xjdxq,Qzxq,Custom1,Custom2,Custom3,CreateTime,Creator,LastEditor,LastEditTime,Ticks,DelFlag)
                                        VALUES (@Id,@Pid,@Uid,@Xjdxq,@Qzxq,@Custom1,@Custom2,@Custom3,@CreateTime,@Creator,@LastEditor,@LastEditTime,@Ticks,@DelFlag) ";
                                cmd.CommandText = strSQL;
                            }
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                        bolRlt = true;
                    }
                }
            }
            catch (Exception e)
            {
                bolRlt = false;
                LogHelper.Log("创建采购需求出错:" + e.ToString());
            }
            finally
            {
                GC.Collect();
            }
            return bolRlt;
        }


        #endregion 采购需求

        #region 标签

        
        /// <summary>
        /// 创建标签
        /// </summary>
        /// <param name="ti"></param>
        /// <returns></returns>
        public static bool CreateTagItem(TagItem ti)
        {
            // Inserts one tag row in its own transaction and returns true only after the commit.
            bool bolRlt = false;
            String strDbPath = Config.getDBPath(true);
            if (strDbPath == null)
                return bolRlt;

            try
            {
                GetFile(true);
                string strSQL = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = ti.id;
                            cmd.Parameters.Add("@Name", DbType.String).Value = ti.name;
                            cmd.Parameters.Add("@DelFlag", DbType.String).Value = ti.delflag;
                            cmd.Parameters.Add("@GroupId", DbType.Int32).Value = ti.groupid;
                            cmd.Parameters.Add("@Other", DbType.Int32).Value = ti.other;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = ti.creator;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = ti.ticks;
                            {
                                // GroupId is stored as given. Nothing here checks that a matching
                                // tag group row exists.
                                strSQL = @"INSERT INTO dbTag(Id,Name,DelFlag,GroupId,Other,Creator,Ticks)
                                        VALUES (@Id,@Name,@DelFlag,@GroupId,@Other,@Creator,@Ticks) ";
                                cmd.CommandText = strSQL;
                            }
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                        bolRlt = true;
                    }
                }
            }
            catch (Exception e)
            {
                // bolRlt needs no reset here, because it is set to true only after Commit, which
                // an exception would have skipped.
                LogHelper.Log("创建标签出错:" + e.ToString());
            }
            finally
            {
                GC.Collect();
            }
            return bolRlt;
        }


        /// <summary>
        /// 创建标签分类
        /// </summary>
        /// <param name="tgi"></param>
        /// <returns></returns>
        public static bool CreateTagsGroupItem(TagsGroupItem tgi)
        {
            // Inserts one tag group row. It follows the same path check, transaction and logging
            // rules as the other create methods.
            bool bolRlt = false;
            String strDbPath = Config.getDBPath(true);
            if (strDbPath == null)
                return bolRlt;

            try
            {
                GetFile(true);
                string strSQL = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = tgi.id;
                            cmd.Parameters.Add("@Name", DbType.String).Value = tgi.name;
                            cmd.Parameters.Add("@DelFlag", DbType.String).Value = tgi.delflag;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = tgi.creator;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = tgi.ticks;
                            {
                                strSQL = @"INSERT INTO dbTagGroup(Id,Name,DelFlag,Creator,Ticks)
                                    VALUES (@Id,@Name,@DelFlag,@Creator,@Ticks) ";
                                cmd.CommandText = strSQL;
                            }
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                        bolRlt = true;
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is only written to the log file. The caller gets false and no
                // exception.
                LogHelper.Log("创建标签分类出错:" + e.ToString());
            }
            finally
            {
                GC.Collect();
            }

            return bolRlt;
        }

        #endregion 标签分类

    }
}
