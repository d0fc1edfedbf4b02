/*
 * Copies three kinds of records into the local SQLite database: UpdateLocalFriendCircle fills
 * tb_pyqgl, UpdateLocalDemand fills tb_xqgl and UpdateLocalDictionary fills tb_zdgl. All three
 * follow the same path: reject an empty list, resolve the database with GetFile(true), bracket the
 * work with BeginDbAccess and EndDbAccess, open a connection and one transaction, then run an
 * INSERT OR IGNORE followed by an UPDATE by id for each item through a single reused command. Each
 * returns true only after its transaction commits; any exception is logged and the method returns
 * false. The methods keep no state of their own, so they share only what BeginDbAccess and
 * EndDbAccess coordinate.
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
        /// <summary>
        /// Writes moments records into tb_pyqgl keyed on id, so each id ends up holding the item's
        /// values whether or not the row existed before; returns false for a null or empty list, a
        /// missing database or any exception.
        /// </summary>
        public static bool UpdateLocalFriendCircle(List<FriendCircleItem> list)
        {
            // Stays false on every exit except the one after Commit, so true means the whole list
            // was written.
            bool result = false;
            // A null list and an empty list are treated alike, and no error is logged, so false
            // alone does not show that something failed.
            if (list == null || list.Count == 0)
                return result;

            //获取client数据库连接字符串
            string DBPath = GetFile(true);
            //如果数据库不存在，返回
            if (DBPath == null)
            {
                // Returning here, before the try, skips both BeginDbAccess and EndDbAccess, so the
                // pair stays balanced.
                return result;
            }
            try
            {
                // Called inside the try, so the finally reaches EndDbAccess even when opening the
                // connection or running a statement throws, and also if BeginDbAccess itself
                // throws.
                BeginDbAccess();
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(DBPath)))
                {
                    //创建数据库连接对象
                    conn.Open();
                    // One transaction covers the whole list: if any item throws, Commit is never
                    // reached, and disposing the uncommitted transaction rolls back the rows this
                    // call had already written.
                    using (SQLiteTransaction sqlTransaction = conn.BeginTransaction())
                    {
                        //创建SQLite命令对象
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // Placeholder only; the real statement is assigned at the top of each
                            // loop pass.
                            cmd.CommandText = "";
                            // Each parameter is created once and added to cmd, and the loop only
                            // changes its Value. Both the INSERT and the UPDATE bind to these same
                            // objects by name, so switching CommandText needs no new parameters.
                            SQLiteParameter id = new SQLiteParameter("@id", DbType.Int32);
                            cmd.Parameters.Add(id);
                            SQLiteParameter pid = new SQLiteParameter("@pid", DbType.Int32);
                            cmd.Parameters.Add(pid);
                            SQLiteParameter uid = new SQLiteParameter("@uid", DbType.String);
                            cmd.Parameters.Add(uid);
                            SQLiteParameter pyqxh = new SQLiteParameter("@pyqxh", DbType.String);
                            cmd.Parameters.Add(pyqxh);
                            SQLiteParameter pyqhysj = new SQLiteParameter("@pyqhysj", DbType.String);
                            cmd.Parameters.Add(pyqhysj);
                            SQLiteParameter grhxfx = new SQLiteParameter("@grhxfx", DbType.String);
                            cmd.Parameters.Add(grhxfx);
                            SQLiteParameter custom1 = new SQLiteParameter("@custom1", DbType.String);
                            cmd.Parameters.Add(custom1);
                            SQLiteParameter custom2 = new SQLiteParameter("@custom2", DbType.String);
                            cmd.Parameters.Add(custom2);
                            SQLiteParameter custom3 = new SQLiteParameter("@custom3", DbType.String);
                            cmd.Parameters.Add(custom3);
                            SQLiteParameter createtime = new SQLiteParameter("@createtime", DbType.DateTime);
                            cmd.Parameters.Add(createtime);
                            SQLiteParameter creator = new SQLiteParameter("@creator", DbType.Int32);
                            cmd.Parameters.Add(creator);
                            SQLiteParameter lasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                            cmd.Parameters.Add(lasteditor);
                            SQLiteParameter lastedittime = new SQLiteParameter("@lastedittime", DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);
                            SQLiteParameter ticks = new SQLiteParameter("@ticks", DbType.Int64);
                            cmd.Parameters.Add(ticks);
                            SQLiteParameter delflag = new SQLiteParameter("@delflag", DbType.Int32);
                            cmd.Parameters.Add(delflag);
                            // Gives every parameter DBNull as a starting value; each one is
                            // overwritten for every item before any statement runs.
                            id.Value = pid.Value = uid.Value = pyqxh.Value = pyqhysj.Value =
                                grhxfx.Value = custom1.Value = custom2.Value = custom3.Value = createtime.Value =
                                creator.Value = lasteditor.Value = lastedittime.Value =
                                ticks.Value = delflag.Value = DBNull.Value;
                            // Items are written in list order, so if two items share an id, the
                            // later item's UPDATE decides what the row finally holds.
                            foreach (var item in list)
                            {
                                //有则跳过，无则增加
                                cmd.CommandText = "INSERT OR IGNORE INTO tb_pyqgl(id, pid, uid, pyqxh, pyqhysj, grhxfx, custom1, custom2, custom3, createtime, creator, lasteditor, lastedittime, ticks, delflag) " +
                                    "VALUES (@id, @pid, @uid, @pyqxh, @pyqhysj, @grhxfx, @custom1, @custom2, @custom3, @createtime, @creator, @lasteditor, @lastedittime, @ticks, @delflag)";

                                // Example: if a row with id 7 already exists, the INSERT is
                                // skipped and the UPDATE overwrites row 7 with these values; for a
                                // new id 8 the INSERT adds the row and the UPDATE then writes the
                                // same values again.
                                id.Value = item.id;
                                pid.Value = item.pid;
                                uid.Value = item.uid;
                                pyqxh.Value = item.pyqxh;
                                pyqhysj.Value = item.pyqhysj;
                                grhxfx.Value = item.grhxfx;
                                custom1.Value = item.custom1;
                                custom2.Value = item.custom2;
                                custom3.Value = item.custom3;
                                // Only the two time fields pass through CheckData.SqlNull before
                                // binding; every other field is bound as the item holds it.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;
                                // Runs the INSERT; it must run before the UPDATE, because the
                                // UPDATE changes only rows that already exist.
                                cmd.ExecuteNonQuery();
                                // Swaps in the UPDATE text but keeps the values just bound, so it
                                // writes the same item. id appears only in WHERE, so an existing
                                // row keeps its key.
                                cmd.CommandText = "UPDATE tb_pyqgl SET pid=@pid, uid=@uid, pyqxh=@pyqxh,pyqhysj=@pyqhysj,grhxfx=@grhxfx,custom1=@custom1,custom2=@custom2,custom3=@custom3,createtime=@createtime, creator=@creator, lasteditor=@lasteditor, lastedittime=@lastedittime, ticks=@ticks, delflag=@delflag WHERE id=@id";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Reached only when every item has gone through without an exception, so
                        // part of a list is never committed.
                        sqlTransaction.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends up here, including a constraint or lock error on a single item.
                // The full exception text is logged and result stays false.
                LogHelper.Log("UpdateLocalFriendCircle - update local friendcircle content exception + " + ex.ToString());
            }
            finally
            {
                // Runs on every path through the try, whether it committed or failed.
                EndDbAccess();
            }
            // True only when the commit above ran.
            return result;
        }
        /// <summary>
        /// Writes demand records into tb_xqgl by the same insert-then-update-by-id steps and
        /// transaction rules as UpdateLocalFriendCircle; two model properties feed columns with
        /// different names, as set in the loop.
        /// </summary>
        public static bool UpdateLocalDemand(List<DemandItem> list)
        {
            bool result = false;
            // A null or empty list returns false before the database is touched.
            if (list == null || list.Count == 0)
                return result;

            //获取client数据库连接字符串
            string DBPath = GetFile(true);
            //如果数据库不存在，返回
            if (DBPath == null)
            {
                // Exits before BeginDbAccess, so EndDbAccess must not run here either.
                return result;
            }
            try
            {
                // Inside the try, so the finally always pairs it with EndDbAccess.
                BeginDbAccess();
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(DBPath)))
                {
                    //创建数据库连接对象
                    conn.Open();
                    // All items share this transaction; an exception on any item discards the
                    // whole batch.
                    using (SQLiteTransaction sqlTransaction = conn.BeginTransaction())
                    {
                        //创建SQLite命令对象
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = "";
                            // Parameters are added once; both statements in the loop bind to them
                            // by name.
                            SQLiteParameter id = new SQLiteParameter("@id", DbType.Int32);
                            cmd.Parameters.Add(id);
                            SQLiteParameter pid = new SQLiteParameter("@pid", DbType.Int32);
                            cmd.Parameters.Add(pid);
                            SQLiteParameter uid = new SQLiteParameter("@uid", DbType.String);
                            cmd.Parameters.Add(uid);
                            SQLiteParameter gqxyxjxq = new SQLiteParameter("@gqxyxjxq", DbType.String);
                            cmd.Parameters.Add(gqxyxjxq);
                            SQLiteParameter wcgqxq = new SQLiteParameter("@wcgqxq", DbType.String);
                            cmd.Parameters.Add(wcgqxq);
                            SQLiteParameter custom1 = new SQLiteParameter("@custom1", DbType.String);
                            cmd.Parameters.Add(custom1);
                            SQLiteParameter custom2 = new SQLiteParameter("@custom2", DbType.String);
                            cmd.Parameters.Add(custom2);
                            SQLiteParameter custom3 = new SQLiteParameter("@custom3", DbType.String);
                            cmd.Parameters.Add(custom3);
                            SQLiteParameter createtime = new SQLiteParameter("@createtime", DbType.DateTime);
                            cmd.Parameters.Add(createtime);
                            SQLiteParameter creator = new SQLiteParameter("@creator", DbType.Int32);
                            cmd.Parameters.Add(creator);
                            SQLiteParameter lasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                            cmd.Parameters.Add(lasteditor);
                            SQLiteParameter lastedittime = new SQLiteParameter("@lastedittime", DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);
                            SQLiteParameter ticks = new SQLiteParameter("@ticks", DbType.Int64);
                            cmd.Parameters.Add(ticks);
                            SQLiteParameter delflag = new SQLiteParameter("@delflag", DbType.Int32);
                            cmd.Parameters.Add(delflag);
                            // Starting values only; the loop overwrites every one of them before
                            // each statement runs.
                            id.Value = DBNull.Value;
                            pid.Value = DBNull.Value;
                            uid.Value = DBNull.Value;
                            gqxyxjxq.Value = DBNull.Value;
                            wcgqxq.Value = DBNull.Value;
                            custom1.Value = DBNull.Value;
                            custom2.Value = DBNull.Value;
                            custom3.Value = DBNull.Value;
                            createtime.Value = DBNull.Value;
                            creator.Value = DBNull.Value;
                            lasteditor.Value = DBNull.Value;
                            lastedittime.Value = DBNull.Value;
                            ticks.Value = DBNull.Value;
                            delflag.Value = DBNull.Value;
                            // Later items with a repeated id overwrite earlier ones through the
                            // UPDATE.
                            foreach (var item in list)
                            {
                                //有则跳过，无则增加
                                cmd.CommandText = "INSERT OR IGNORE INTO tb_xqgl(id, pid, uid, gqxyxjxq, wcgqxq, custom1, custom2, custom3, " +
                                    "createtime, creator, lasteditor, lastedittime, ticks, delflag) VALUES (@id, @pid, @uid, " +
                                    "@gqxyxjxq, @wcgqxq, @custom1, @custom2, @custom3, @createtime, @creator, @lasteditor, " +
                                    "@lastedittime, @ticks, @delflag)";

                                id.Value = item.id;
                                pid.Value = item.pid;
                                uid.Value = item.uid;
                                // The column gqxyxjxq takes item.xjdxq and wcgqxq takes item.qzxq;
                                // the names differ between model and table, so a change on either
                                // side must be mirrored here.
                                gqxyxjxq.Value = item.xjdxq;
                                wcgqxq.Value = item.qzxq;
                                custom1.Value = item.custom1;
                                custom2.Value = item.custom2;
                                custom3.Value = item.custom3;
                                // The two time values go through CheckData.SqlNull; the rest are
                                // bound directly.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;
                                cmd.ExecuteNonQuery();
                                // Rebinds nothing: the UPDATE reuses the values set for the INSERT
                                // and sets every column except id, which only selects the row.
                                cmd.CommandText = "UPDATE tb_xqgl SET pid=@pid, uid=@uid, gqxyxjxq=@gqxyxjxq, wcgqxq=@wcgqxq, custom1=@custom1, custom2=@custom2, custom3=@custom3, " +
                                    "createtime=@createtime, creator=@creator, lasteditor=@lasteditor, lastedittime=@lastedittime, ticks=@ticks, delflag=@delflag WHERE id=@id";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Committed only after the whole list has been written.
                        sqlTransaction.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with the method name; the method then returns false.
                LogHelper.Log("UpdateLocalDemand - update local demand content exception + " + ex.ToString());
            }
            finally
            {
                // Always runs once the try has been entered.
                EndDbAccess();
            }
            return result;
        }
        /// <summary>
        /// Writes dictionary entries into tb_zdgl by the same insert-then-update-by-id steps and
        /// transaction rules as the other two methods; the column divide takes the model's kind.
        /// </summary>
        public static bool UpdateLocalDictionary(List<DictionaryItem> list)
        {
            bool result = false;
            // Nothing is opened for a null or empty list, and the return is false.
            if (list == null || list.Count == 0)
                return result;

            //获取client数据库连接字符串
            string DBPath = GetFile(true);
            //如果数据库不存在，返回
            if (DBPath == null)
            {
                // Exits before the try, so BeginDbAccess and EndDbAccess are both skipped.
                return result;
            }
            try
            {
                // The finally below pairs this with EndDbAccess on every path out of the try.
                BeginDbAccess();
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(DBPath)))
                {
                    //创建数据库连接对象
                    conn.Open();
                    // A single transaction for the whole list; any exception rolls back everything
                    // this call wrote.
                    using (SQLiteTransaction sqlTransaction = conn.BeginTransaction())
                    {
                        //创建SQLite命令对象
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.CommandText = "";
                            // Each parameter object is added once and reused for every item by
                            // both statements.
                            SQLiteParameter id = new SQLiteParameter("@id", DbType.Int32);
                            cmd.Parameters.Add(id);
                            SQLiteParameter divide = new SQLiteParameter("@divide", DbType.Int32);
                            cmd.Parameters.Add(divide);
                            SQLiteParameter title = new SQLiteParameter("@title", DbType.String);
                            cmd.Parameters.Add(title);
                            SQLiteParameter remark = new SQLiteParameter("@remark", DbType.String);
                            cmd.Parameters.Add(remark);
                            SQLiteParameter note = new SQLiteParameter("@note", DbType.String);
                            cmd.Parameters.Add(note);
                            SQLiteParameter createtime = new SQLiteParameter("@createtime", DbType.DateTime);
                            cmd.Parameters.Add(createtime);
                            SQLiteParameter creator = new SQLiteParameter("@creator", DbType.Int32);
                            cmd.Parameters.Add(creator);
                            SQLiteParameter lasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                            cmd.Parameters.Add(lasteditor);
                            SQLiteParameter lastedittime = new SQLiteParameter("@lastedittime", DbType.DateTime);
                            cmd.Parameters.Add(lastedittime);
                            SQLiteParameter ticks = new SQLiteParameter("@ticks", DbType.Int64);
                            cmd.Parameters.Add(ticks);
                            SQLiteParameter delflag = new SQLiteParameter("@delflag", DbType.Int32);
                            cmd.Parameters.Add(delflag);
                            // Starting values only; the loop assigns each bound parameter per item
                            // before anything executes.
                            id.Value = DBNull.Value;
                            divide.Value = DBNull.Value;
                            title.Value = DBNull.Value;
                            remark.Value = DBNull.Value;
                            createtime.Value = DBNull.Value;
                            creator.Value = DBNull.Value;
                            lasteditor.Value = DBNull.Value;
                            lastedittime.Value = DBNull.Value;
                            ticks.Value = DBNull.Value;
                            delflag.Value = DBNull.Value;
                            // List order matters when ids repeat: the last item with a given id
                            // decides the row.
                            foreach (var item in list)
                            {
                                //有则跳过，无则增加
                                cmd.CommandText = "INSERT OR IGNORE INTO tb_zdgl(id, divide, title, remark, createtime, creator, lasteditor, lastedittime, ticks, delflag) " +
                                    "VALUES (@id, @divide, @title, @remark, @createtime, @creator, @lasteditor, @lastedittime, @ticks, @delflag)";

                                id.Value = item.id;
                                // The column divide takes item.kind; the other names match between
                                // model and table.
                                divide.Value = item.kind;
                                title.Value = item.title;
                                remark.Value = item.remark;
                                // Only createtime and lastedittime pass through CheckData.SqlNull.
                                createtime.Value = CheckData.SqlNull(item.createtime);
                                creator.Value = item.creator;
                                lasteditor.Value = item.lasteditor;
                                lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                ticks.Value = item.ticks;
                                delflag.Value = item.delflag;
                                cmd.ExecuteNonQuery();
                                // Reuses the values bound for the INSERT, so an existing row gets
                                // them as well; id stays as the row's selector.
                                cmd.CommandText = "UPDATE tb_zdgl SET divide=@divide, title=@title, remark=@remark, " +
                                    "createtime=@createtime, creator=@creator, lasteditor=@lasteditor, lastedittime=@lastedittime, ticks=@ticks, delflag=@delflag WHERE id=@id";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Commit runs only if no item threw.
                        sqlTransaction.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure; changes made so far in this call are not committed.
                LogHelper.Log("UpdateLocalDictionary - update local Dictionary content exception + " + ex.ToString());
            }
            finally
            {
                // Balances BeginDbAccess, whether the batch committed or failed.
                EndDbAccess();
            }
            // True only if the transaction committed.
            return result;
        }
    }
}
