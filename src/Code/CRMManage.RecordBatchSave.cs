/*
 * Saves batches of synced records into the local SQLite database, with one static method each for
 * the friend_circle, Demand and dictionary tables. Each method rejects a null or empty list and
 * asks CRMManage.GetFile(true) for the database path. It then takes the database lock, opens a
 * connection and writes every item through one reused parameterized command inside a single
 * transaction. Rows go in with INSERT OR REPLACE, so a record that collides with an existing row
 * on a unique or primary key replaces that row. A method returns true only after its commit, and
 * once the lock is entered it is always released.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        #region 朋友动态
        /// <summary>
        /// 更新本地朋友动态
        /// </summary>
        public static bool UpdateLocalFriendCircle(List<FriendCircleItem> list)
        {
            // Stays false on every path except the one that reaches a successful commit, so
            // callers can tell that a false batch was not saved as a whole.
            bool status = false;

            // An empty batch returns false, the same result as a failure, and it never touches the
            // lock or the database file.
            if (list == null || list.Count == 0)
                return status; //如果集合为空

            // A null path ends the call before the lock is taken, which is why this check sits
            // outside the try and its finally.
            string file = CRMManage.GetFile(true);
            if (file == null)
            {
                return status;
            }
            try
            {
                // The lock is entered inside the try so that the finally releases it even when
                // opening the connection or writing a row throws. It is held until after the
                // connection is disposed, so the whole batch runs under it.
                EnterDatabaseLock();

                // A fresh connection is opened for each batch and disposed by the using block, so
                // nothing stays open between calls.
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(file)))
                {
                    conn.Open();
                    // All rows of the batch share this transaction. If any insert throws, control
                    // leaves the using block before Commit, and disposing the uncommitted
                    // transaction rolls back the rows already written, so the table keeps its
                    // earlier contents.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        // One command and one set of parameter objects serve every row. Only the
                        // parameter values change inside the loop, which avoids building a new
                        // command per item.
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = "";

                            // The DbType on each parameter sets how its value is bound:
                            // identifiers and flags as Int32, ticks as Int64 and the two
                            // timestamps as DateTime. A model value outside the Int32 range would
                            // fail when the row is bound.
                            SQLiteParameter id = new SQLiteParameter(("@id"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(id);

                            SQLiteParameter pid = new SQLiteParameter(("@pid"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(pid);

                            SQLiteParameter uid = new SQLiteParameter(("@uid"), System.Data.DbType.String);
                            cmd.Parameters.Add(uid);

                            SQLiteParameter pyqxh = new SQLiteParameter(("@pyqxh"), System.Data.DbType.String);
                            cmd.Parameters.Add(pyqxh);

                            SQLiteParameter pyqhysj = new SQLiteParameter(("@pyqhysj"), System.Data.DbType.String);
                            cmd.Parameters.Add(pyqhysj);

                            SQLiteParameter grhxfx = new SQLiteParameter(("@grhxfx"), System.Data.DbType.String);
                            cmd.Parameters.Add(grhxfx);

                            SQLiteParameter custom1 = new SQLiteParameter(("@custom1"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom1);

                            SQLiteParameter custom2 = new SQLiteParameter(("@custom2"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom2);

                            SQLiteParameter custom3 = new SQLiteParameter(("@custom3"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom3);

                            SQLiteParameter createtime = new SQLiteParameter(("@createtime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(createtime);

                            SQLiteParameter creator = new SQLiteParameter(("@creator"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(creator);

                            SQLiteParameter lasteditor = new SQLiteParameter(("@lasteditor"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(lasteditor);

                            SQLiteParameter lastedittime = new SQLiteParameter(("@lastedittime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);

                            SQLiteParameter ticks = new SQLiteParameter(("@ticks"), System.Data.DbType.Int64);
                            cmd.Parameters.Add(ticks);

                            SQLiteParameter delflag = new SQLiteParameter(("@delflag"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(delflag);

                            id.Value =
                            pid.Value =
                            pyqxh.Value =
                            pyqhysj.Value =
                            grhxfx.Value =
                            custom1.Value =
                            custom2.Value =
                            custom3.Value =
                            creator.Value =
                            lasteditor.Value =
                            lastedittime.Value =
                            createtime.Value =
                            uid.Value =
                            ticks.Value =
                            delflag.Value =
                            DBNull.Value;

                            // Items are written in list order. If two items share a key, the later
                            // one is the row left in the table; for example, two items with id 7
                            // give one row holding the second item's fields.
                            foreach (var item in list)
                            {
                                cmd.CommandText = @"insert into friend_circle (id,pid,uid,pyqxh,pyqhysj,grhxfx,custom1,custom2,custom3,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@pid,@uid,@pyqxh,@pyqhysj,@grhxfx,@custom1,@custom2,@custom3,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";

                                id.Value = item.id;
                                pid.Value = item.pid;
                                uid.Value = item.uid;
                                pyqxh.Value = item.pyqxh;
                                pyqhysj.Value = item.pyqhysj;
                                grhxfx.Value = item.grhxfx;
                                custom1.Value = item.custom1;
                                custom2.Value = item.custom2;
                                custom3.Value = item.custom3;
                                // Only the two timestamps pass through CheckData.SqlNull before
                                // binding, while every other field is bound as the model holds it.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;

                                // INSERT OR REPLACE deletes any row that conflicts on a unique or
                                // primary key and then inserts the new one. Columns not listed
                                // here therefore do not keep their old values; they take the
                                // table's defaults.
                                cmd.CommandText = @" INSERT OR REPLACE INTO friend_circle (id,pid,uid,pyqxh,pyqhysj,grhxfx,custom1,custom2,custom3,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@pid,@uid,@pyqxh,@pyqhysj,@grhxfx,@custom1,@custom2,@custom3,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";
                                // Executes once per item, so a batch of 50 items runs 50
                                // statements, all inside the one transaction.
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Commit is the only point where the batch becomes visible to other
                        // connections, and status turns true only after it succeeds.
                        transaction.Commit();
                        status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the full exception text and swallowed, so callers see
                // only the false return and never an exception.
                LogHelper.Log("批量更新本地朋友动态时错误：" + ex.ToString());
            }
            finally {
                // Runs after the using blocks have disposed the connection, so the lock is
                // released only once the database file is no longer in use by this call.
                ExitDatabaseLock();
            }
            // True means every item in the list was written and committed, and false means none of
            // them were.
            return status;
        }
        #endregion
        
        #region 需求
        /// <summary>
        /// 更新本地需求
        /// </summary>
        public static bool UpdateLocalDemand(List<DemandItem> list)
        {
            // Follows the same flow as the friend-activity save, but writes DemandItem records
            // into the Demand table.
            bool status = false;

            if (list == null || list.Count == 0)
                return status; //如果集合为空

            // The same database file is used for every table, so the three update methods all go
            // through GetFile(true) and the same lock.
            string file = CRMManage.GetFile(true);
            if (file == null)
            {
                return status;
            }
            try
            {
                // Taken inside the try so that the finally always releases it, even when opening
                // the connection fails.
                EnterDatabaseLock();

                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(file)))
                {
                    conn.Open();
                    // A throw on any row leaves the block without a commit, and disposing the
                    // transaction rolls back the rows already inserted for this batch.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = "";

                            // The parameters are created and added once and then rebound for each
                            // item, so the parameter names must match the placeholders in the
                            // statement below.
                            SQLiteParameter id = new SQLiteParameter(("@id"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(id);

                            SQLiteParameter pid = new SQLiteParameter(("@pid"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(pid);

                            SQLiteParameter uid = new SQLiteParameter(("@uid"), System.Data.DbType.String);
                            cmd.Parameters.Add(uid);

                            SQLiteParameter xjdxq = new SQLiteParameter(("@xjdxq"), System.Data.DbType.String);
                            cmd.Parameters.Add(xjdxq);

                            SQLiteParameter qzxq = new SQLiteParameter(("@qzxq"), System.Data.DbType.String);
                            cmd.Parameters.Add(qzxq);

                            SQLiteParameter custom1 = new SQLiteParameter(("@custom1"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom1);

                            SQLiteParameter custom2 = new SQLiteParameter(("@custom2"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom2);

                            SQLiteParameter custom3 = new SQLiteParameter(("@custom3"), System.Data.DbType.String);
                            cmd.Parameters.Add(custom3);

                            SQLiteParameter createtime = new SQLiteParameter(("@createtime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(createtime);

                            SQLiteParameter creator = new SQLiteParameter(("@creator"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(creator);

                            SQLiteParameter lasteditor = new SQLiteParameter(("@lasteditor"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(lasteditor);

                            SQLiteParameter lastedittime = new SQLiteParameter(("@lastedittime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);

                            SQLiteParameter ticks = new SQLiteParameter(("@ticks"), System.Data.DbType.Int64);
                            cmd.Parameters.Add(ticks);

                            SQLiteParameter delflag = new SQLiteParameter(("@delflag"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(delflag);

                            id.Value =
                            pid.Value =
                            xjdxq.Value =
                            qzxq.Value =
                            custom1.Value =
                            custom2.Value =
                            custom3.Value =
                            creator.Value =
                            lasteditor.Value =
                            lastedittime.Value =
                            createtime.Value =
                            uid.Value =
                            ticks.Value =
                            delflag.Value =
                            DBNull.Value;

                            // Later items overwrite earlier ones that share a key, so the list
                            // order decides which version of a demand is stored.
                            foreach (var item in list)
                            {
                                cmd.CommandText = @"insert into Demand (id,pid,uid,xjdxq,qzxq,custom1,custom2,custom3,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@pid,@uid,@xjdxq,@qzxq,@custom1,@custom2,@custom3,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";

                                id.Value = item.id;
                                pid.Value = item.pid;
                                uid.Value = item.uid;
                                xjdxq.Value = item.xjdxq;
                                qzxq.Value = item.qzxq;
                                custom1.Value = item.custom1;
                                custom2.Value = item.custom2;
                                custom3.Value = item.custom3;
                                // The two time fields go through CheckData.SqlNull, while the
                                // demand text fields are bound directly from the item.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;

                                // Replaces any existing Demand row that conflicts on a key, with
                                // all fourteen listed columns taken from the incoming item.
                                cmd.CommandText = @" INSERT OR REPLACE INTO Demand (id,pid,uid,xjdxq,qzxq,custom1,custom2,custom3,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@pid,@uid,@xjdxq,@qzxq,@custom1,@custom2,@custom3,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Reached only if every item was written without an exception; the commit
                        // makes the whole batch visible at once.
                        transaction.Commit();
                        status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and false is returned, so a failed demand batch leaves the
                // table as it was before the call.
                LogHelper.Log("批量更新本地需求时错误：" + ex.ToString());
            }
            finally {
                // Releases the lock on both the success path and the failure path, after the
                // connection has been disposed.
                ExitDatabaseLock();
            }
            return status;
        }
        #endregion
        
        #region 数据字典
        /// <summary>
        /// 更新本地数据字典
        /// </summary>
        public static bool UpdateLocalDictionary(List<DictionaryItem> list)
        {
            // Same transaction and lock pattern as the two methods above, here writing
            // DictionaryItem rows into the dictionary table.
            bool status = false;

            if (list == null || list.Count == 0)
                return status; //如果集合为空

            // A null path returns false before the lock is taken, so nothing needs releasing on
            // this exit.
            string file = CRMManage.GetFile(true);
            if (file == null)
            {
                return status;
            }
            try
            {
                // Entered inside the try so the finally below releases it whatever happens
                // afterwards.
                EnterDatabaseLock();

                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(file)))
                {
                    conn.Open();
                    // Wraps every dictionary row in a single transaction, so a failure partway
                    // through stores none of the batch.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = "";

                            SQLiteParameter id = new SQLiteParameter(("@id"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(id);

                            // kind is bound as Int32 alongside id, and each dictionary row is
                            // written with these two values together.
                            SQLiteParameter kind = new SQLiteParameter(("@kind"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(kind);

                            SQLiteParameter title = new SQLiteParameter(("@title"), System.Data.DbType.String);
                            cmd.Parameters.Add(title);

                            SQLiteParameter remark = new SQLiteParameter(("@remark"), System.Data.DbType.String);
                            cmd.Parameters.Add(remark);

                            SQLiteParameter extra = new SQLiteParameter(("@extra"), System.Data.DbType.String);
                            cmd.Parameters.Add(extra);

                            SQLiteParameter createtime = new SQLiteParameter(("@createtime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(createtime);

                            SQLiteParameter creator = new SQLiteParameter(("@creator"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(creator);

                            SQLiteParameter lasteditor = new SQLiteParameter(("@lasteditor"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(lasteditor);

                            SQLiteParameter lastedittime = new SQLiteParameter(("@lastedittime"), System.Data.DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);

                            SQLiteParameter ticks = new SQLiteParameter(("@ticks"), System.Data.DbType.Int64);
                            cmd.Parameters.Add(ticks);

                            SQLiteParameter delflag = new SQLiteParameter(("@delflag"), System.Data.DbType.Int32);
                            cmd.Parameters.Add(delflag);

                            id.Value =
                            title.Value =
                            remark.Value =
                            creator.Value =
                            lasteditor.Value =
                            lastedittime.Value =
                            createtime.Value =
                            kind.Value =
                            ticks.Value =
                            delflag.Value =
                            DBNull.Value;

                            // Each item rebinds the shared parameters and then executes, so the
                            // values from one item never carry over, because every bound parameter
                            // is reassigned on each pass.
                            foreach (var item in list)
                            {
                                cmd.CommandText = @"insert into dictionary (id,kind,title,remark,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@kind,@title,@remark,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";

                                id.Value = item.id;
                                kind.Value = item.kind;
                                title.Value = item.title;
                                remark.Value = item.remark;
                                // As in the other tables, only the creation and last-edit times go
                                // through CheckData.SqlNull.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;

                                // Writes ten columns. A dictionary row that conflicts on a key is
                                // deleted and reinserted from the item, and any column outside
                                // this list falls back to its default.
                                cmd.CommandText = @" INSERT OR REPLACE INTO dictionary (id,kind,title,remark,createtime,creator,lasteditor,lastedittime,ticks,delflag) 
                                  values (@id,@kind,@title,@remark,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Commits the whole dictionary batch, and status becomes true only after
                        // this succeeds.
                        transaction.Commit();
                        status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure with its full exception text and returns false with no rows
                // stored, since the transaction was never committed.
                LogHelper.Log("批量更新本地数据字典时错误：" + ex.ToString());
            }
            finally {
                // Releases the database lock on every path that entered the try.
                ExitDatabaseLock();
            }
            // The caller gets true only when the whole list was committed, and false for an empty
            // list, a missing file or any error.
            return status;
        }
        #endregion
    }
}
