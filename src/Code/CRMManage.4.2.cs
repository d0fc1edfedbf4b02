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
            // A null path returns false before the try block, so nothing is logged and CallGC is
            // skipped on this path.
            if (strDbPath == null)
                return bolRlt;

            // Any exception in here is caught, logged with its full text and turned into false,
            // including a null fci, whose first property read throws. Callers only ever see the
            // bool.
            try
            {
                // This runs before each insert, ahead of opening the connection.
                SQLiteHelper.CreateDB();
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
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = fci.Id;
                            cmd.Parameters.Add("@Pid", DbType.Int32).Value = fci.Pid;
                            cmd.Parameters.Add("@Uid", DbType.String).Value = fci.Uid;
                            cmd.Parameters.Add("@Pyqxh", DbType.String).Value = fci.Pyqxh;
                            cmd.Parameters.Add("@Pyqhysj", DbType.String).Value = fci.Pyqhysj;
                            cmd.Parameters.Add("@Grhxfx", DbType.String).Value = fci.Grhxfx;
                            cmd.Parameters.Add("@Custom1", DbType.String).Value = fci.Custom1;
                            cmd.Parameters.Add("@Custom2", DbType.String).Value = fci.Custom2;
                            cmd.Parameters.Add("@Custom3", DbType.String).Value = fci.Custom3;
                            cmd.Parameters.Add("@CreateTime", DbType.DateTime).Value = fci.CreateTime;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = fci.Creator;
                            cmd.Parameters.Add("@LastEditor", DbType.Int32).Value = fci.LastEditor;
                            cmd.Parameters.Add("@LastEditTime", DbType.DateTime).Value = fci.LastEditTime;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = fci.Ticks;
                            cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = fci.DelFlag;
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
                MessageHelper.WriteLogToFile("创建朋友圈素材出错:" + e.ToString());
            }
            finally
            {
                // This runs after every attempt that got past the path check, whether the insert
                // succeeded or failed.
                DbHelper.CallGC();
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
                SQLiteHelper.CreateDB();
                string strSQL = string.Empty;

                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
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
                MessageHelper.WriteLogToFile("创建采购需求出错:" + e.ToString());
            }
            finally
            {
                DbHelper.CallGC();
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
                SQLiteHelper.CreateDB();
                string strSQL = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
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
                MessageHelper.WriteLogToFile("创建标签出错:" + e.ToString());
            }
            finally
            {
                DbHelper.CallGC();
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
                SQLiteHelper.CreateDB();
                string strSQL = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDbPath))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@Id", DbType.Int32).Value = tgi.Id;
                            cmd.Parameters.Add("@Name", DbType.String).Value = tgi.Name;
                            cmd.Parameters.Add("@DelFlag", DbType.String).Value = tgi.DelFlag;
                            cmd.Parameters.Add("@Creator", DbType.Int32).Value = tgi.Creator;
                            cmd.Parameters.Add("@Ticks", DbType.Int64).Value = tgi.Ticks;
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
                MessageHelper.WriteLogToFile("创建标签分类出错:" + e.ToString());
            }
            finally
            {
                DbHelper.CallGC();
            }

            return bolRlt;
        }

        #endregion 标签分类

    }
}
