/*
 * Saves batches of customer records into the local SQLite database: profile rows go to t_basicinfo
 * and buying-habit rows go to t_consume. Both methods follow the same path. They reject a null or
 * empty list, resolve the database file through GetFile and take the shared database lock. Then
 * they open one connection, bind one reusable parameter set, run one statement per item inside a
 * single transaction and commit once. Profiles are matched on uid and then inserted or updated,
 * while habit rows are inserted or replaced by id. Any exception is logged, nothing from that
 * batch is kept, the method returns false, and ExitDbLock runs in a finally block.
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
        /// 更新 本地数据库 客户资料
        /// </summary>
        public static bool UpdateLocalBasicInfo(List<BasicInfoItem> list)
        {
            // Stays false unless the transaction commits, so a false return covers both an empty
            // batch and a failed save; the caller cannot tell them apart from the result alone.
            bool flag = false;
            // A null or empty list returns false at once, before any file lookup, lock or
            // connection is touched.
            if (list == null || list.Count == 0)
                return flag;

            // GetFile(true) supplies the path that the connection string is built from; a null
            // path means there is no file to write to.
            string dbFileName = GetFile(true);
            if (dbFileName == null)
            {
                // Returning here skips the try/finally below, so ExitDbLock is not called for a
                // lock that was never entered.
                return flag;
            }

            // The outer try/finally pairs the lock with its release. The inner try/catch handles
            // database errors, so the failure is logged before the lock is let go.
            try
            {
                try
                {
                    EnterDbLock();

                    string sql = null;

                    // The connection string comes from PublicClass.GetSQLiteConnectionString for
                    // this file. The using block closes the connection on every exit, including
                    // when an exception is thrown.
                    using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(dbFileName)))
                    {
                        conn.Open();

                        using (SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            // TRUNCATE makes SQLite cut the rollback journal to zero length at
                            // commit instead of deleting the file. It runs on its own command
                            // before BeginTransaction because SQLite does not allow the journal
                            // mode to change while a transaction is open. The mode name it returns
                            // is discarded.
                            sql = "PRAGMA journal_mode=TRUNCATE;";
                            command.CommandText = sql;
                            command.ExecuteScalar();
                        }

                        // One transaction covers the whole list. If every item runs, they are all
                        // written at Commit. If any statement throws, the transaction is disposed
                        // without Commit and every row written so far in this batch is rolled
                        // back.
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            // A single command carries every statement of the batch. SQLite
                            // transactions belong to the connection, so these statements run
                            // inside trans even though command.Transaction is never set.
                            using (SQLiteCommand command = new SQLiteCommand(conn))
                            {
                                sql = @"insert or replace into [t_basicinfo] (
                                              [id],
                                              [uid],
                                              [remarkname],
                                              [nickname],
                                              [wxnum],
                                              [wxowner],
                                              [owneruin],
                                              [sex],
                                              [age],
                                              [birthday],
                                              [married],
                                              [address],
                                              [job],
                                              [education],
                                              [income],
                                              [mobile],
                                              [qq],
                                              [tags],
                                              [category],
                                              [remark],
                                              [createtime],
                                              [creator],
                                              [lasteditor],
                                              [lastedittime],
                                              [ticks],
                                              [delflag]
                                              ) values (
                                              @id,
                                              @uid,
                                              @remarkname,
                                              @nickname,
                                              @wxnum,
                                              @wxowner,
                                              @owneruin,
                                              @sex,
                                              @age,
                                              @birthday,
                                              @married,
                                              @address,
                                              @job,
                                              @education,
                                              @income,
                                              @mobile,
                                              @qq,
                                              @tags,
                                              @category,
                                              @remark,
                                              @createtime,
                                              @creator,
                                              @lasteditor,
                                              @lastedittime,
                                              @ticks,
                                              @delflag
                                              )";

                                command.CommandText = sql;

                                // Each parameter is created once and added to the command's
                                // collection. The loop only changes the values, so the same
                                // collection serves the uid lookup, the INSERT and the UPDATE. id,
                                // sex, category, creator, lasteditor and delflag are bound as
                                // Int32 and ticks as Int64. age is bound as a string, and
                                // birthday, createtime and lastedittime as DateTime.
                                SQLiteParameter pr_id = new SQLiteParameter("@id", DbType.Int32);
                                command.Parameters.Add(pr_id);

                                SQLiteParameter pr_uid = new SQLiteParameter("@uid", DbType.String);
                                command.Parameters.Add(pr_uid);

                                SQLiteParameter pr_remarkname = new SQLiteParameter("@remarkname", DbType.String);
                                command.Parameters.Add(pr_remarkname);

                                SQLiteParameter pr_nickname = new SQLiteParameter("@nickname", DbType.String);
                                command.Parameters.Add(pr_nickname);

                                SQLiteParameter pr_wxnum = new SQLiteParameter("@wxnum", DbType.String);
                                command.Parameters.Add(pr_wxnum);

                                SQLiteParameter pr_wxowner = new SQLiteParameter("@wxowner", DbType.String);
                                command.Parameters.Add(pr_wxowner);

                                SQLiteParameter pr_owneruin = new SQLiteParameter("@owneruin", DbType.String);
                                command.Parameters.Add(pr_owneruin);

                                SQLiteParameter pr_sex = new SQLiteParameter("@sex", DbType.Int32);
                                command.Parameters.Add(pr_sex);

                                SQLiteParameter pr_age = new SQLiteParameter("@age", DbType.String);
                                command.Parameters.Add(pr_age);

                                SQLiteParameter pr_birthday = new SQLiteParameter("@birthday", DbType.DateTime);
                                command.Parameters.Add(pr_birthday);

                                SQLiteParameter pr_married = new SQLiteParameter("@married", DbType.String);
                                command.Parameters.Add(pr_married);

                                SQLiteParameter pr_address = new SQLiteParameter("@address", DbType.String);
                                command.Parameters.Add(pr_address);

                                SQLiteParameter pr_job = new SQLiteParameter("@job", DbType.String);
                                command.Parameters.Add(pr_job);


                                SQLiteParameter pr_education = new SQLiteParameter("@education", DbType.String);
                                command.Parameters.Add(pr_education);

                                SQLiteParameter pr_income = new SQLiteParameter("@income", DbType.String);
                                command.Parameters.Add(pr_income);

                                SQLiteParameter pr_mobile = new SQLiteParameter("@mobile", DbType.String);
                                command.Parameters.Add(pr_mobile);

                                SQLiteParameter pr_qq = new SQLiteParameter("@qq", DbType.String);
                                command.Parameters.Add(pr_qq);

                                SQLiteParameter pr_tags = new SQLiteParameter("@tags", DbType.String);
                                command.Parameters.Add(pr_tags);

                                SQLiteParameter pr_category = new SQLiteParameter("@category", DbType.Int32);
                                command.Parameters.Add(pr_category);

                                SQLiteParameter pr_remark = new SQLiteParameter("@remark", DbType.String);
                                command.Parameters.Add(pr_remark);

                                SQLiteParameter pr_createtime = new SQLiteParameter("@createtime", DbType.DateTime);
                                command.Parameters.Add(pr_createtime);

                                SQLiteParameter pr_creator = new SQLiteParameter("@creator", DbType.Int32);
                                command.Parameters.Add(pr_creator);

                                SQLiteParameter pr_lasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                                command.Parameters.Add(pr_lasteditor);

                                SQLiteParameter pr_lastedittime = new SQLiteParameter("@lastedittime", DbType.DateTime);
                                command.Parameters.Add(pr_lastedittime);

                                SQLiteParameter pr_ticks = new SQLiteParameter("@ticks", DbType.Int64);
                                command.Parameters.Add(pr_ticks);

                                SQLiteParameter pr_delflag = new SQLiteParameter("@delflag", DbType.Int32);
                                command.Parameters.Add(pr_delflag);


                                // Every parameter starts as DBNull. The loop then gives each one
                                // the current item's value before any statement runs.
                                pr_id.Value = DBNull.Value;
                                pr_uid.Value = DBNull.Value;
                                pr_remarkname.Value = DBNull.Value;
                                pr_nickname.Value = DBNull.Value;
                                pr_wxnum.Value = DBNull.Value;
                                pr_wxowner.Value = DBNull.Value;
                                pr_owneruin.Value = DBNull.Value;
                                pr_sex.Value = DBNull.Value;
                                pr_age.Value = DBNull.Value;
                                pr_birthday.Value = DBNull.Value;
                                pr_married.Value = DBNull.Value;
                                pr_address.Value = DBNull.Value;
                                pr_job.Value = DBNull.Value;
                                pr_education.Value = DBNull.Value;
                                pr_income.Value = DBNull.Value;
                                pr_mobile.Value = DBNull.Value;
                                pr_qq.Value = DBNull.Value;
                                pr_tags.Value = DBNull.Value;
                                pr_category.Value = DBNull.Value;
                                pr_remark.Value = DBNull.Value;
                                pr_createtime.Value = DBNull.Value;
                                pr_creator.Value = DBNull.Value;
                                pr_lasteditor.Value = DBNull.Value;
                                pr_lastedittime.Value = DBNull.Value;
                                pr_ticks.Value = DBNull.Value;
                                pr_delflag.Value = DBNull.Value;

                                // For each item, in list order, the code binds all values, counts
                                // rows with the item's uid and then picks INSERT or UPDATE. Two
                                // items with the same uid therefore end as one row with the later
                                // item's values. For example, if uid "a" appears twice, the first
                                // pass counts 0 and inserts. The second pass counts 1, because it
                                // sees the first insert inside the same transaction, and updates
                                // that row.
                                foreach (BasicInfoItem item in list)
                                {
                                    // Values are bound before the lookup because the SELECT below
                                    // reads @uid from this same parameter collection.
                                    pr_id.Value = item.id;
                                    pr_uid.Value = item.uid;
                                    pr_remarkname.Value = item.remarkname;
                                    pr_nickname.Value = item.nickname;
                                    pr_wxnum.Value = item.wxnum;
                                    pr_wxowner.Value = item.wxowner;
                                    pr_owneruin.Value = item.owneruin;
                                    pr_sex.Value = item.sex;
                                    pr_age.Value = item.age;
                                    pr_birthday.Value = item.birthday;
                                    pr_married.Value = item.married;
                                    pr_address.Value = item.address;
                                    pr_job.Value = item.job;
                                    pr_education.Value = item.education;
                                    pr_income.Value = item.income;
                                    pr_mobile.Value = item.mobile;
                                    pr_qq.Value = item.qq;
                                    pr_tags.Value = item.tags;
                                    pr_category.Value = item.category;
                                    pr_remark.Value = item.remark;
                                    // Only createtime and lastedittime pass through
                                    // CheckData.SqlNull before binding; birthday and every other
                                    // field are bound exactly as the item holds them.
                                    pr_createtime.Value = CheckData.SqlNull(item.createtime) ;
                                    pr_creator.Value = item.creator;
                                    pr_lasteditor.Value = item.lasteditor;
                                    pr_lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                    pr_ticks.Value = item.ticks;
                                    pr_delflag.Value = item.delflag;

                                    // uid is the match key: the number of rows already holding
                                    // this uid decides which statement runs. CheckData.Check_Int
                                    // turns the scalar result into an int for the comparison with
                                    // zero.
                                    command.CommandText = "SELECT count(1) FROM t_basicinfo WHERE uid=@uid";
                                    if (CheckData.Check_Int(command.ExecuteScalar()) == 0)
                                    {
                                        // No row has this uid yet, so a new row is inserted with
                                        // all 26 columns, including the item's own id.
                                        command.CommandText = "INSERT INTO t_basicinfo"
                                    + "(id,uid,remarkname,nickname,wxnum,wxowner,owneruin,sex,age,birthday,married,address,job,education,income,mobile,qq,tags,"
                                    + "category,remark,createtime,creator,lasteditor,lastedittime,ticks,delflag) VALUES "
                                    + "(@id,@uid,@remarkname,@nickname,@wxnum,@wxowner,@owneruin,@sex,@age,@birthday,@married,@address,@job,@education,@income,@mobile,@qq,@tags,"
                                    + "@category,@remark,@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";
                                    }
                                    else
                                    {
                                        // This uid already exists. Every other column, id and
                                        // createtime included, is overwritten on every row with
                                        // that uid, so the stored row takes the incoming values
                                        // and keeps none of its own.
                                        command.CommandText = "UPDATE t_basicinfo"
                                        + " SET id=@id,remarkname=@remarkname,nickname=@nickname,wxnum=@wxnum,wxowner=@wxowner,owneruin=@owneruin,sex=@sex,age=@age,"
                                        + "birthday=@birthday,married=@married,address=@address,job=@job,education=@education,income=@income,mobile=@mobile,qq=@qq,tags=@tags,"
                                        + "category=@category,remark=@remark,createtime=@createtime,creator=@creator,lasteditor=@lasteditor,"
                                        + "lastedittime=@lastedittime,ticks=@ticks,delflag=@delflag WHERE uid=@uid";
                                    }
                                    // Runs whichever statement was just chosen. An exception here
                                    // leaves the loop and skips Commit, and control moves to the
                                    // catch below.
                                    command.ExecuteNonQuery();
                                }
                            }

                            // Reached only after every item has run without throwing. Commit makes
                            // the whole batch visible at once.
                            trans.Commit();

                            // Set only after Commit returns, so true means the entire list is
                            // stored.
                            flag = true;
                        }// use (trans)
                    }// use (conn)
                }
                catch (Exception ex)
                {
                    // The full exception text, including its stack trace, goes to the log and the
                    // flag stays false. By this point the using blocks have already disposed the
                    // transaction, rolling it back, and closed the connection.
                    LogHelper.Log("UpdateLocalBasicInfo failed: " + ex.ToString() );
                }
            }
            finally
            {
                // Runs after the catch, on success and on failure alike, so every path that got
                // past the null checks reaches ExitDbLock exactly once.
                ExitDbLock();
            }

            // True only when Commit completed; false for an empty or null list, a null file path
            // or any logged error.
            return flag;
        }


        /// <summary>
        /// 更新 本地数据库 客户消费资料
        /// </summary>
        public static bool UpdateLocalConsume(List<ConsumeItem> list)
        {
            // Same result rule as UpdateLocalBasicInfo: the flag stays false unless the whole
            // batch commits.
            bool flag = false;
            // A null or empty list returns false before any file lookup or lock.
            if (list == null || list.Count == 0)
                return flag;

            // The database path comes from GetFile(true), as in the profile save; a null path ends
            // the call with false.
            string dbFileName = GetFile(true);
            if (dbFileName == null)
            {
                // Returning here skips the try/finally, so ExitDbLock is never reached for a lock
                // that was not taken.
                return flag;
            }

            try
            {
                try
                {
                    // Taken before the connection opens and left only in the outer finally, so all
                    // inserts of this batch run between the two lock calls.
                    EnterDbLock();

                    using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(dbFileName)))
                    {
                        conn.Open();

                        // Every row of the list shares one transaction. An exception in any insert
                        // leaves Commit unreached, and disposing the transaction undoes the rows
                        // already inserted in this batch.
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            // One command runs every insert. Because the transaction belongs to
                            // the connection, these statements are part of trans without
                            // command.Transaction being set.
                            using (SQLiteCommand command = new SQLiteCommand(conn))
                            {
                                command.CommandText = @"insert or replace into [t_consume](
                                                                  [id],
                                                                  [pid],
                                                                  [uid],
                                                                  [standard],
                                                                  [habit],
                                                                  [hzpppqx],
                                                                  [zjgmhzp],
                                                                  [hfpppqx],
                                                                  [zjgmhfp],
                                                                  [cyppqx],
                                                                  [zjgmyf],
                                                                  [spppqx],
                                                                  [zjgmsp],
                                                                  [zhfx],
                                                                  [custom1],
                                                                  [custom2],
                                                                  [custom3],
                                                                  [createtime],
                                                                  [creator],
                                                                  [lasteditor],
                                                                  [lastedittime],
                                                                  [ticks],
                                                                  [delflag]
                                                                 ) values (
                                                                  @id,
                                                                  @pid,
                                                                  @uid,
                                                                  @standard,
                                                                  @habit,
                                                                  @hzpppqx,
                                                                  @zjgmhzp,
                                                                  @hfpppqx,
                                                                  @zjgmhfp,
                                                                  @cyppqx,
                                                                  @zjgmyf,
                                                                  @spppqx,
                                                                  @zjgmsp,
                                                                  @zhfx,
                                                                  @custom1,
                                                                  @custom2,
                                                                  @custom3,
                                                                  @createtime,
                                                                  @creator,
                                                                  @lasteditor,
                                                                  @lastedittime,
                                                                  @ticks,
                                                                  @delflag
                                                                  )";

                                // Parameters are built once and reused for every item. id, pid,
                                // creator, lasteditor and delflag are Int32 and ticks is Int64.
                                // uid, the habit columns and custom1 to custom3 are strings, and
                                // the two time columns are DateTime.
                                SQLiteParameter pr_id = new SQLiteParameter("@id", DbType.Int32);
                                command.Parameters.Add(pr_id);

                                SQLiteParameter pr_pid = new SQLiteParameter("@pid", DbType.Int32);
                                command.Parameters.Add(pr_pid);

                                SQLiteParameter pr_uid = new SQLiteParameter("@uid", DbType.String);
                                command.Parameters.Add(pr_uid);

                                SQLiteParameter pr_standard = new SQLiteParameter("@standard", DbType.String);
                                command.Parameters.Add(pr_standard);

                                SQLiteParameter pr_habit = new SQLiteParameter("@habit", DbType.String);
                                command.Parameters.Add(pr_habit);

                                SQLiteParameter pr_hzpppqx = new SQLiteParameter("@hzpppqx", DbType.String);
                                command.Parameters.Add(pr_hzpppqx);

                                SQLiteParameter pr_zjgmhzp = new SQLiteParameter("@zjgmhzp", DbType.String);
                                command.Parameters.Add(pr_zjgmhzp);

                                SQLiteParameter pr_hfpppqx = new SQLiteParameter("@hfpppqx", DbType.String);
                                command.Parameters.Add(pr_hfpppqx);

                                SQLiteParameter pr_zjgmhfp = new SQLiteParameter("@zjgmhfp", DbType.String);
                                command.Parameters.Add(pr_zjgmhfp);

                                SQLiteParameter pr_cyppqx = new SQLiteParameter("@cyppqx", DbType.String);
                                command.Parameters.Add(pr_cyppqx);

                                SQLiteParameter pr_zjgmyf = new SQLiteParameter("@zjgmyf", DbType.String);
                                command.Parameters.Add(pr_zjgmyf);


                                SQLiteParameter pr_spppqx = new SQLiteParameter("@spppqx", DbType.String);
                                command.Parameters.Add(pr_spppqx);

                                SQLiteParameter pr_zjgmsp = new SQLiteParameter("@zjgmsp", DbType.String);
                                command.Parameters.Add(pr_zjgmsp);

                                SQLiteParameter pr_zhfx = new SQLiteParameter("@zhfx", DbType.String);
                                command.Parameters.Add(pr_zhfx);

                                SQLiteParameter pr_custom1 = new SQLiteParameter("@custom1", DbType.String);
                                command.Parameters.Add(pr_custom1);

                                SQLiteParameter pr_custom2 = new SQLiteParameter("@custom2", DbType.String);
                                command.Parameters.Add(pr_custom2);

                                SQLiteParameter pr_custom3 = new SQLiteParameter("@custom3", DbType.String);
                                command.Parameters.Add(pr_custom3);

                                SQLiteParameter pr_createtime = new SQLiteParameter("@createtime", DbType.DateTime);
                                command.Parameters.Add(pr_createtime);

                                SQLiteParameter pr_creator = new SQLiteParameter("@creator", DbType.Int32);
                                command.Parameters.Add(pr_creator);

                                SQLiteParameter pr_lasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                                command.Parameters.Add(pr_lasteditor);

                                SQLiteParameter pr_lastedittime = new SQLiteParameter("@lastedittime", DbType.DateTime);
                                command.Parameters.Add(pr_lastedittime);

                                SQLiteParameter pr_ticks = new SQLiteParameter("@ticks", DbType.Int64);
                                command.Parameters.Add(pr_ticks);

                                SQLiteParameter pr_delflag = new SQLiteParameter("@delflag", DbType.Int32);
                                command.Parameters.Add(pr_delflag);

                                // Every parameter starts as DBNull; each one receives the item's
                                // value in the loop before the insert runs.
                                pr_id.Value = DBNull.Value;
                                pr_pid.Value = DBNull.Value;
                                pr_uid.Value = DBNull.Value;
                                pr_standard.Value = DBNull.Value;
                                pr_habit.Value = DBNull.Value;
                                pr_hzpppqx.Value = DBNull.Value;
                                pr_zjgmhzp.Value = DBNull.Value;
                                pr_hfpppqx.Value = DBNull.Value;
                                pr_zjgmhfp.Value = DBNull.Value;
                                pr_cyppqx.Value = DBNull.Value;
                                pr_zjgmyf.Value = DBNull.Value;
                                pr_spppqx.Value = DBNull.Value;
                                pr_zjgmsp.Value = DBNull.Value;
                                pr_zhfx.Value = DBNull.Value;
                                pr_custom1.Value = DBNull.Value;
                                pr_custom2.Value = DBNull.Value;
                                pr_custom3.Value = DBNull.Value;
                                pr_createtime.Value = DBNull.Value;
                                pr_creator.Value = DBNull.Value;
                                pr_lasteditor.Value = DBNull.Value;
                                pr_lastedittime.Value = DBNull.Value;
                                pr_ticks.Value = DBNull.Value;
                                pr_delflag.Value = DBNull.Value;

                                // Each item becomes one INSERT OR REPLACE keyed on id, so an order
                                // the server sends again (after an edit) replaces the stored row;
                                // a list that holds the same item twice leaves the later one.
                                foreach (ConsumeItem item in list)
                                {
                                    // The column list and the VALUES list must keep the same order
                                    // and count, 23 each, so that each value lands in its matching
                                    // column.
                                    command.CommandText = "INSERT OR REPLACE INTO t_consume"
                                    + "(id,pid,uid,standard,habit,hzpppqx,zjgmhzp,hfpppqx,zjgmhfp,cyppqx,zjgmyf,spppqx,zjgmsp,zhfx,custom1,custom2,custom3,"
                                    + "createtime,creator,lasteditor,lastedittime,ticks,delflag) VALUES "
                                    + "(@id,@pid,@uid,@standard,@habit,@hzpppqx,@zjgmhzp,@hfpppqx,@zjgmhfp,@cyppqx,@zjgmyf,@spppqx,@zjgmsp,@zhfx,@custom1,@custom2,@custom3,"
                                    + "@createtime,@creator,@lasteditor,@lastedittime,@ticks,@delflag)";
                                    
                                    // All values for this item are bound before ExecuteNonQuery,
                                    // replacing those left from the previous item.
                                    pr_id.Value = item.id;
                                    pr_pid.Value = item.pid;
                                    pr_uid.Value = item.uid;
                                    pr_standard.Value = item.standard;
                                    pr_habit.Value = item.habit;
                                    pr_hzpppqx.Value = item.hzpppqx;
                                    pr_zjgmhzp.Value = item.zjgmhzp;
                                    pr_hfpppqx.Value = item.hfpppqx;
                                    pr_zjgmhfp.Value = item.zjgmhfp;
                                    pr_cyppqx.Value = item.cyppqx;
                                    pr_zjgmyf.Value = item.zjgmyf;
                                    pr_spppqx.Value = item.spppqx;
                                    pr_zjgmsp.Value = item.zjgmsp;
                                    pr_zhfx.Value = item.zhfx;
                                    pr_custom1.Value = item.custom1;
                                    pr_custom2.Value = item.custom2;
                                    pr_custom3.Value = item.custom3;
                                    // As in the profile save, only the two time stamps go through
                                    // CheckData.SqlNull; every other field is bound as the item
                                    // holds it.
                                    pr_createtime.Value = CheckData.SqlNull(item.createtime);
                                    pr_creator.Value = item.creator;
                                    pr_lasteditor.Value = item.lasteditor;
                                    pr_lastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                    pr_ticks.Value = item.ticks;
                                    pr_delflag.Value = item.delflag;

                                    // Executes inside trans. A failure here goes straight to the
                                    // catch, and nothing from this batch is committed.
                                    command.ExecuteNonQuery();
                                }
                            }

                            // Reached only when every item was inserted without an exception; the
                            // whole list becomes visible at once.
                            trans.Commit();

                            // Set only after Commit returns, so true means every row of the list
                            // is stored.
                            flag = true;
                        }// use (trans)
                    }// use (conn)
                }
                catch (Exception ex)
                {
                    // Logs the full exception text and leaves the flag false. By now the
                    // transaction has been disposed and rolled back, and the connection closed.
                    LogHelper.Log("UpdateLocalConsume failed: " + ex.ToString() );
                }
            }
            finally
            {
                // Runs on success and on a caught failure alike, so the lock taken above is
                // released before the method returns.
                ExitDbLock();
            }

            // True only after a completed Commit; false for an empty or null list, a null file
            // path or any logged error.
            return flag;
        }


    }
}
