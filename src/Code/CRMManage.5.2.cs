using System;
using System.Data;
using System.Data.SQLite;

using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// GetConsumeItem
        /// </summary>
        public static ConsumeItem GetConsumeItem(int pid)
        {
            // Returns null when there is no profile path or no wx_order row for this pid.
            // Otherwise it returns one row mapped field by field.
            ConsumeItem model = null;
            string path = AccountManage.GetProfilePath(true);
            // This return comes before the try. It leaves BeginDbAccess and EndDbAccess balanced,
            // because the finally runs only once the try is entered.
            if (path is null) return null;
            try
            {
                BeginDbAccess();
                string strsql = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(sqLitePath(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@pid", DbType.Int32).Value = pid;
                            // There is limit 1 but no order by, so when several rows share this
                            // pid, SQLite decides which one is returned.
                            strsql = @"select Id,pid,uid,standard,habit,hzpppqx,zjgmhzp,hfpppqx,zjgmhfp,cyppqx,zjgmyf,spppqx,zjgmsp,zhfx,
                                              custom1,custom2,custom3,createtime,creator,lasteditor,lastedittime,ticks,delflag
                                         from wx_order where pid=@pid limit 1";
                            cmd.CommandText = strsql;
                            using (SQLiteDataReader rd = cmd.ExecuteReader())
                            {
                                // At most one row is read. When no row matches, the model stays
                                // null.
                                if (rd.Read())
                                {
                                    model = new ConsumeItem();
                                    // The model is assigned before any field is set. If a
                                    // conversion below throws, the catch logs it and resets the
                                    // model, so this partly filled object is never returned.
                                    SetConsumeId(model, Convert.ToInt32(ReadColumnValue(rd, "Id")));
                                    SetConsumePid(model, Convert.ToInt32(ReadColumnValue(rd, "pid")));
                                    SetConsumeUid(model, ReadCheckedString(ReadColumnValue(rd, "uid")));
                                    SetConsumeStandard(model, ReadCheckedString(ReadColumnValue(rd, "standard")));
                                    SetConsumeHabit(model, ReadCheckedString(ReadColumnValue(rd, "habit")));
                                    SetConsumeHzpppqx(model, ReadCheckedString(ReadColumnValue(rd, "hzpppqx")));
                                    SetConsumeZjgmhzp(model, ReadCheckedString(ReadColumnValue(rd, "zjgmhzp")));
                                    SetConsumeHfpppqx(model, ReadCheckedString(ReadColumnValue(rd, "hfpppqx")));
                                    SetConsumeZjgmhfp(model, ReadCheckedString(ReadColumnValue(rd, "zjgmhfp")));
                                    SetConsumeCyppqx(model, ReadCheckedString(ReadColumnValue(rd, "cyppqx")));
                                    SetConsumeZjgmyf(model, ReadCheckedString(ReadColumnValue(rd, "zjgmyf")));
                                    SetConsumeSpppqx(model, ReadCheckedString(ReadColumnValue(rd, "spppqx")));
                                    SetConsumeZjgmsp(model, ReadCheckedString(ReadColumnValue(rd, "zjgmsp")));
                                    SetConsumeZhfx(model, ReadCheckedString(ReadColumnValue(rd, "zhfx")));
                                    SetConsumeCustom1(model, ReadCheckedString(ReadColumnValue(rd, "custom1")));
                                    SetConsumeCustom2(model, ReadCheckedString(ReadColumnValue(rd, "custom2")));
                                    SetConsumeCustom3(model, ReadCheckedString(ReadColumnValue(rd, "custom3")));
                                    SetConsumeCreateTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "createtime")));
                                    SetConsumeCreator(model, Convert.ToInt32(ReadColumnValue(rd, "creator")));
                                    SetConsumeLastEditor(model, Convert.ToInt32(ReadColumnValue(rd, "lasteditor")));
                                    SetConsumeLastEditTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "lastedittime")));
                                    // ticks is read as a 64-bit value. An Int32 conversion would
                                    // overflow once the stored value exceeds 2,147,483,647.
                                    SetConsumeTicks(model, Convert.ToInt64(ReadColumnValue(rd, "ticks")));
                                    SetConsumeDelFlag(model, Convert.ToInt32(ReadColumnValue(rd, "delflag")));
                                }
                            }
                        }
                        // Nothing is written, so this commit only ends the transaction. It runs
                        // after the reader and command are disposed. If an exception skips it,
                        // disposing the transaction rolls it back with nothing to undo.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name and the model reset. A null result
                // therefore means either no matching row or an error.
                WriteLog("GetConsumeItem:" + ex.ToString());
                model = null;
            }
            finally
            {
                // Runs after success, after a logged error and after a missing row, so every path
                // through the try ends the access begun above.
                EndDbAccess();
            }
            return model;
        }
        /// <summary>
        /// 获取朋友圈信息
        /// </summary>
        public static FriendCircleItem GetFriendCircleItem(int pid)
        {
            // Returns null when there is no profile path or no wx_timeline row for this pid.
            // Otherwise it returns one row mapped field by field.
            FriendCircleItem model = null;
            string path = AccountManage.GetProfilePath(true);
            if (path is null) return null;
            try
            {
                BeginDbAccess();
                string strsql = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(sqLitePath(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@pid", DbType.Int32).Value = pid;
                            // With no order by, duplicate pids yield whichever row SQLite returns
                            // first.
                            strsql = @"select Id,pid,uid,pyqxh,pyqhysj,grhxfx,custom1,custom2,custom3,
                                              createtime,creator,lasteditor,lastedittime,ticks,delflag
                                         from wx_timeline where pid=@pid limit 1";
                            cmd.CommandText = strsql;
                            using (SQLiteDataReader rd = cmd.ExecuteReader())
                            {
                                if (rd.Read())
                                {
                                    model = new FriendCircleItem();
                                    // As in GetConsumeItem, a conversion failure here is logged
                                    // and the model reset, so the partly filled object is not returned.
                                    SetFriendCircleId(model, Convert.ToInt32(ReadColumnValue(rd, "Id")));
                                    SetFriendCirclePid(model, Convert.ToInt32(ReadColumnValue(rd, "pid")));
                                    SetFriendCircleUid(model, ReadCheckedString(ReadColumnValue(rd, "uid")));
                                    SetFriendCirclePyqxh(model, ReadCheckedString(ReadColumnValue(rd, "pyqxh")));
                                    SetFriendCirclePyqhysj(model, ReadCheckedString(ReadColumnValue(rd, "pyqhysj")));
                                    SetFriendCircleGrhxfx(model, ReadCheckedString(ReadColumnValue(rd, "grhxfx")));
                                    SetFriendCircleCustom1(model, ReadCheckedString(ReadColumnValue(rd, "custom1")));
                                    SetFriendCircleCustom2(model, ReadCheckedString(ReadColumnValue(rd, "custom2")));
                                    SetFriendCircleCustom3(model, ReadCheckedString(ReadColumnValue(rd, "custom3")));
                                    SetFriendCircleCreateTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "createtime")));
                                    SetFriendCircleCreator(model, Convert.ToInt32(ReadColumnValue(rd, "creator")));
                                    SetFriendCircleLastEditor(model, Convert.ToInt32(ReadColumnValue(rd, "lasteditor")));
                                    SetFriendCircleLastEditTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "lastedittime")));
                                    SetFriendCircleTicks(model, Convert.ToInt64(ReadColumnValue(rd, "ticks")));
                                    SetCircleDelFlag(model, Convert.ToInt32(ReadColumnValue(rd, "delflag")));
                                }
                            }
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The model is reset, so null covers both a missing row and an error.
                WriteLog("GetFriendCircleItem:" + ex.ToString());
                model = null;
            }
            finally
            {
                EndDbAccess();
            }
            return model;
        }
        /// <summary>
        /// 获取需求信息
        /// </summary>
        public static DemandItem GetDemandItem(int pid)
        {
            // Returns null when there is no profile path or no wx_demand row for this pid.
            // Otherwise it returns one row mapped field by field.
            DemandItem model = null;
            var path = AccountManage.GetProfilePath(true);
            if (path is null) return null;
            try
            {
                BeginDbAccess();
                var strsql = string.Empty;
                using (var conn = new SQLiteConnection(sqLitePath(path)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (var cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("@pid", DbType.Int32).Value = pid;
                            // With no order by, duplicate pids yield whichever row SQLite returns
                            // first.
                            strsql = @"select Id,pid,uid,xjdxq,qzxq,custom1,custom2,custom3,
                                              createtime,creator,lasteditor,lastedittime,ticks,delflag
                                         from wx_demand where pid=@pid limit 1";
                            cmd.CommandText = strsql;
                            using (var rd = cmd.ExecuteReader())
                            {
                                if (rd.Read())
                                {
                                    model = new DemandItem();
                                    // As in GetConsumeItem, a conversion failure here is logged
                                    // and the model reset, so the partly filled object is not returned.
                                    SetDemandId(model, Convert.ToInt32(ReadColumnValue(rd, "Id")));
                                    SetDemandParentId(model, Convert.ToInt32(ReadColumnValue(rd, "pid")));
                                    SetDemandUid(model, ReadCheckedString(ReadColumnValue(rd, "uid")));
                                    SetDemandXjdxq(model, ReadCheckedString(ReadColumnValue(rd, "xjdxq")));
                                    SetDemandQzxq(model, ReadCheckedString(ReadColumnValue(rd, "qzxq")));
                                    SetDemandCustom1(model, ReadCheckedString(ReadColumnValue(rd, "custom1")));
                                    SetDemandCustom2(model, ReadCheckedString(ReadColumnValue(rd, "custom2")));
                                    SetDemandCustom3(model, ReadCheckedString(ReadColumnValue(rd, "custom3")));
                                    SetDemandCreateTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "createtime")));
                                    SetDemandCreator(model, Convert.ToInt32(ReadColumnValue(rd, "creator")));
                                    SetDemandLastEditor(model, Convert.ToInt32(ReadColumnValue(rd, "lasteditor")));
                                    SetDemandLastEditTime(model, ReadCheckedDateTime(ReadColumnValue(rd, "lastedittime")));
                                    SetDemandTicks(model, Convert.ToInt64(ReadColumnValue(rd, "ticks")));
                                    SetDemandDelFlag(model, Convert.ToInt32(ReadColumnValue(rd, "delflag")));
                                }
                            }
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The model is reset, so null covers both a missing row and an error.
                WriteLog("GetDemandItem:" + ex.ToString());
                model = null;
            }
            finally
            {
                EndDbAccess();
            }
            return model;
        }
    }
}
