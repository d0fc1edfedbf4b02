/*
 * Writes batches of server-synced customer rows into the local SQLite database file that
 * GetFile(isWxDate: true) locates. One method upserts profile rows into basicinfo and the other
 * replaces rows in consume. Both follow the same path. They resolve the file, then call
 * SetReadWriteFlag inside a try. They open a connection and run every item through one reused
 * parameterised command inside a single transaction, then commit. Any exception is logged and
 * reported as false, and RelReadWriteFlag in the finally block always pairs with the earlier
 * SetReadWriteFlag. The two methods share no state beyond that flag and the database file, so they
 * can be called in either order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// 更新本地客户
        /// </summary>
        public static bool UpdateLocalBasicInfo(List<BasicInfoItem> list)
        {
            // Stays false unless the transaction commits, so the caller gets false for an empty
            // list, a missing file or any exception.
            bool result = false;
            // A null or empty list returns before the file lookup and before the busy flag is set,
            // so nothing needs releasing.
            if (list == null || list.Count == 0) return result;
            // The database path comes from GetFile. A null path ends the call with false, again
            // before the flag is set.
            string mdbFile = GetFile(isWxDate: true);
            if (mdbFile == null)
            {
                return result;
            }

            // The flag is set inside the try so that the finally block releases it on every exit
            // after this point, including a failed open or a failing statement.
            try
            {
                //设置繁忙标志
                SetReadWriteFlag();

                // The connection string is built from the resolved path, and the using block
                // closes the connection however the block is left.
                using (SQLiteConnection connection = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(mdbFile)))
                {
                    connection.Open();

                    // Every insert and update in the batch belongs to this transaction. If
                    // anything throws before Commit, disposing the uncommitted transaction rolls
                    // it back. For example, with ids 3 and 9, a failure on 9 also undoes the
                    // change already made to 3.
                    using (SQLiteTransaction tran = connection.BeginTransaction())
                    {
                        // A single command serves the whole batch. Its parameters are created
                        // once, and only CommandText changes between the existence check and the
                        // write.
                        using (SQLiteCommand command = new SQLiteCommand(connection))
                        {
                            command.CommandText = "";
                            // Parameter names must match the placeholders used in both the insert
                            // and update statements below. DbType follows each column's stored
                            // form, so @age and @income are strings while @ticks is Int64.
                            SQLiteParameter pid = new SQLiteParameter("@id", DbType.Int32);
                            command.Parameters.Add(pid);
                            SQLiteParameter fuid = new SQLiteParameter("@uid", DbType.String);
                            command.Parameters.Add(fuid);
                            SQLiteParameter fremarkname = new SQLiteParameter("@remarkname", DbType.String);
                            command.Parameters.Add(fremarkname);
                            SQLiteParameter fnickname = new SQLiteParameter("@nickname", DbType.String);
                            command.Parameters.Add(fnickname);
                            SQLiteParameter fwxnum = new SQLiteParameter("@wxnum", DbType.String);
                            command.Parameters.Add(fwxnum);
                            SQLiteParameter fwxowner = new SQLiteParameter("@wxowner", DbType.String);
                            command.Parameters.Add(fwxowner);
                            SQLiteParameter fowneruin = new SQLiteParameter("@owneruin", DbType.String);
                            command.Parameters.Add(fowneruin);
                            SQLiteParameter fsex = new SQLiteParameter("@sex", DbType.Int32);
                            command.Parameters.Add(fsex);
                            SQLiteParameter fage = new SQLiteParameter("@age", DbType.String);
                            command.Parameters.Add(fage);
                            SQLiteParameter fbirthday = new SQLiteParameter("@birthday", DbType.DateTime);
                            command.Parameters.Add(fbirthday);
                            SQLiteParameter fmarried = new SQLiteParameter("@married", DbType.String);
                            command.Parameters.Add(fmarried);
                            SQLiteParameter faddress = new SQLiteParameter("@address", DbType.String);
                            command.Parameters.Add(faddress);
                            SQLiteParameter fjob = new SQLiteParameter("@job", DbType.String);
                            command.Parameters.Add(fjob);
                            SQLiteParameter feducation = new SQLiteParameter("@education", DbType.String);
                            command.Parameters.Add(feducation);
                            SQLiteParameter fincome = new SQLiteParameter("@income", DbType.String);
                            command.Parameters.Add(fincome);
                            SQLiteParameter fmobile = new SQLiteParameter("@mobile", DbType.String);
                            command.Parameters.Add(fmobile);
                            SQLiteParameter fqq = new SQLiteParameter("@qq", DbType.String);
                            command.Parameters.Add(fqq);
                            SQLiteParameter ftags = new SQLiteParameter("@tags", DbType.String);
                            command.Parameters.Add(ftags);
                            SQLiteParameter fcategory = new SQLiteParameter("@category", DbType.Int32);
                            command.Parameters.Add(fcategory);
                            SQLiteParameter fremark = new SQLiteParameter("@remark", DbType.String);
                            command.Parameters.Add(fremark);
                            SQLiteParameter fcreatetime = new SQLiteParameter("@createtime", DbType.DateTime);
                            command.Parameters.Add(fcreatetime);
                            SQLiteParameter fcreator = new SQLiteParameter("@creator", DbType.Int32);
                            command.Parameters.Add(fcreator);
                            SQLiteParameter flasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                            command.Parameters.Add(flasteditor);
                            SQLiteParameter flastedittime = new SQLiteParameter("@lasteditortime", DbType.DateTime);
                            command.Parameters.Add(flastedittime);
                            SQLiteParameter fticks = new SQLiteParameter("@ticks", DbType.Int64);
                            command.Parameters.Add(fticks);
                            SQLiteParameter fdelflag = new SQLiteParameter("@delflag", DbType.Int32);
                            command.Parameters.Add(fdelflag);
                            // Every parameter starts as DBNull.Value before the loop, which then
                            // assigns each one again for every item.
                            foreach (SQLiteParameter parameter in command.Parameters)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            // All values are bound before the existence check, so whichever insert
                            // or update is chosen next runs with the same bound values and no
                            // rebinding.
                            foreach (BasicInfoItem item in list)
                            {
                                pid.Value = item.id;
                                fuid.Value = item.uid;
                                fremarkname.Value = item.remarkname;
                                fnickname.Value = item.nickname;
                                fwxnum.Value = item.wxnum;
                                fwxowner.Value = item.wxowner;
                                fowneruin.Value = item.owneruin;
                                fsex.Value = item.sex;
                                fage.Value = item.age;
                                fbirthday.Value = item.birthday;
                                fmarried.Value = item.married;
                                faddress.Value = item.address;
                                fjob.Value = item.job;
                                feducation.Value = item.education;
                                fincome.Value = item.income;
                                fmobile.Value = item.mobile;
                                fqq.Value = item.qq;
                                ftags.Value = item.tags;
                                fcategory.Value = item.category;
                                fremark.Value = item.remark;
                                // Only createtime and lasteditortime pass through
                                // CheckData.SqlNull; the other fields, birthday included, are
                                // assigned as they are.
                                fcreatetime.Value = CheckData.SqlNull(item.createtime);
                                fcreator.Value = item.creator;
                                flasteditor.Value = item.lasteditor;
                                flastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                fticks.Value = item.ticks;
                                fdelflag.Value = item.delflag;
                                // Existence is decided by id alone. The scalar count is converted
                                // by CheckData.Check_Int, and zero selects the insert. For
                                // example, if id 3 already has a row and id 9 does not, 3 is
                                // updated and 9 is inserted.
                                command.CommandText = "select count(1) from basicinfo where id = @id";
                                if (CheckData.Check_Int(command.ExecuteScalar()) == 0)
                                {
                                    //插入数据
                                    command.CommandText = "insert into basicinfo (id,uid,remarkname,nickname,wxnum,wxowner,owneruin,sex,age,birthday,married,address,job,education,income,mobile,qq,tags,category,remark,createtime,creator,lasteditor,lasteditortime,ticks,delflag) values (@id,@uid,@remarkname,@nickname,@wxnum,@wxowner,@owneruin,@sex,@age,@birthday,@married,@address,@job,@education,@income,@mobile,@qq,@tags,@category,@remark,@createtime,@creator,@lasteditor,@lasteditortime,@ticks,@delflag)";
                                }
                                else
                                {

                                    //存在，则更新数据
                                    command.CommandText = "update basicinfo set uid=@uid,remarkname=@remarkname,nickname=@nickname,wxnum=@wxnum,wxowner=@wxowner,owneruin=@owneruin,sex=@sex,age=@age,birthday=@birthday,married=@married,address=@address,job=@job,education=@education,income=@income,mobile=@mobile,qq=@qq,tags=@tags,category=@category,remark=@remark,createtime=@createtime,creator=@creator,lasteditor=@lasteditor,lasteditortime=@lasteditortime,ticks=@ticks,delflag=@delflag where id = @id";
                                }
                                // Runs the chosen statement. A constraint or type error here jumps
                                // to the catch block, so Commit is skipped for the whole batch.
                                command.ExecuteNonQuery();
                            }
                        }
                        // Reached only after every item has been written. It is the single place
                        // where result becomes true.
                        tran.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged and not rethrown,
                // so callers learn of the failure only through the false return value.
                LogHelper.Log("本地客户更新异常：" + ex.ToString());
            }
            finally
            {
                //解除繁忙标志
                RelReadWriteFlag();
            }
            // Returned after the finally block has released the busy flag.
            return result;
        }



        /// <summary>
        /// 更新本地客户订单
        /// </summary>
        public static bool UpdateLocalConsume(List<ConsumeItem> list)
        {
            // Starts false. The same early exits as the profile update apply: an empty list or a
            // missing file returns false before the flag is touched.
            bool result = false;
            if (list == null || list.Count == 0) return result;
            string mdbFile = GetFile(isWxDate: true);
            if (mdbFile == null)
            {
                return result;
            }
            // As in the profile update, the flag is set inside the try so that the finally block
            // always releases it once it is set.
            try
            {
                //设置繁忙标志
                SetReadWriteFlag();

                using (SQLiteConnection connection = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(mdbFile)))
                {
                    connection.Open();

                    // This transaction is opened through BeginTransaction alone, with no separate
                    // BEGIN IMMEDIATE. As above, an exception before Commit leaves the whole batch
                    // unapplied.
                    using (SQLiteTransaction tran = connection.BeginTransaction())
                    {
                        // One command and one parameter set are reused for every item in the list.
                        using (SQLiteCommand command = new SQLiteCommand(connection))
                        {
                            command.CommandText = "";
                            // @id and @pid are both Int32. The short column names are used exactly
                            // as they appear in the consume table.
                            SQLiteParameter fid = new SQLiteParameter("@id", DbType.Int32);
                            command.Parameters.Add(fid);
                            SQLiteParameter fpid = new SQLiteParameter("@pid", DbType.Int32);
                            command.Parameters.Add(fpid);
                            SQLiteParameter fuid = new SQLiteParameter("@uid", DbType.String);
                            command.Parameters.Add(fuid);
                            SQLiteParameter fstandard = new SQLiteParameter("@standard", DbType.String);
                            command.Parameters.Add(fstandard);
                            SQLiteParameter fhabit = new SQLiteParameter("@habit", DbType.String);
                            command.Parameters.Add(fhabit);
                            SQLiteParameter fhzpppqx = new SQLiteParameter("@hzpppqx", DbType.String);
                            command.Parameters.Add(fhzpppqx);
                            SQLiteParameter fzjgmhzp = new SQLiteParameter("@zjgmhzp", DbType.String);
                            command.Parameters.Add(fzjgmhzp);
                            SQLiteParameter fhfpppqx = new SQLiteParameter("@hfpppqx", DbType.String);
                            command.Parameters.Add(fhfpppqx);
                            SQLiteParameter fzjgmhfp = new SQLiteParameter("@zjgmhfp", DbType.String);
                            command.Parameters.Add(fzjgmhfp);
                            SQLiteParameter fcyppqx = new SQLiteParameter("@cyppqx", DbType.String);
                            command.Parameters.Add(fcyppqx);
                            SQLiteParameter fzjgmyf = new SQLiteParameter("@zjgmyf", DbType.String);
                            command.Parameters.Add(fzjgmyf);
                            SQLiteParameter fspppqx = new SQLiteParameter("@spppqx", DbType.String);
                            command.Parameters.Add(fspppqx);
                            SQLiteParameter fzjgmsp = new SQLiteParameter("@zjgmsp", DbType.String);
                            command.Parameters.Add(fzjgmsp);
                            SQLiteParameter fzhfx = new SQLiteParameter("@zhfx", DbType.String);
                            command.Parameters.Add(fzhfx);
                            SQLiteParameter fcustom1 = new SQLiteParameter("@custom1", DbType.String);
                            command.Parameters.Add(fcustom1);
                            SQLiteParameter fcustom2 = new SQLiteParameter("@custom2", DbType.String);
                            command.Parameters.Add(fcustom2);
                            SQLiteParameter fcustom3 = new SQLiteParameter("@custom3", DbType.String);
                            command.Parameters.Add(fcustom3);
                            SQLiteParameter fcreatetime = new SQLiteParameter("@createtime", DbType.DateTime);
                            command.Parameters.Add(fcreatetime);
                            SQLiteParameter fcreator = new SQLiteParameter("@creator", DbType.Int32);
                            command.Parameters.Add(fcreator);
                            SQLiteParameter flasteditor = new SQLiteParameter("@lasteditor", DbType.Int32);
                            command.Parameters.Add(flasteditor);
                            SQLiteParameter flastedittime = new SQLiteParameter("@lasteditortime", DbType.DateTime);
                            command.Parameters.Add(flastedittime);
                            SQLiteParameter fticks = new SQLiteParameter("@ticks", DbType.Int64);
                            command.Parameters.Add(fticks);
                            SQLiteParameter fdelflag = new SQLiteParameter("@delflag", DbType.Int32);
                            command.Parameters.Add(fdelflag);
                            // Every parameter starts as NULL. Each one is then assigned again for
                            // every item, so no value carries over from a previous item.
                            foreach (SQLiteParameter parameter in command.Parameters)
                            {
                                parameter.Value = DBNull.Value;
                            }

                            foreach (ConsumeItem item in list)
                            {
                                // In SQLite, REPLACE INTO deletes any existing row that conflicts
                                // on the primary key or a unique constraint, then inserts the new
                                // row, so no existence check is needed. For example, if id 7
                                // exists, its row is removed and rebuilt entirely from this item,
                                // and nothing from the old row is merged.
                                command.CommandText = "replace into consume (id,pid,uid,standard,habit,hzpppqx,zjgmhzp,hfpppqx,zjgmhfp,cyppqx,zjgmyf,spppqx,zjgmsp,zhfx,custom1,custom2,custom3,createtime,creator,lasteditor,lasteditortime,ticks,delflag) values (@id,@pid,@uid,@standard,@habit,@hzpppqx,@zjgmhzp,@hfpppqx,@zjgmhfp,@cyppqx,@zjgmyf,@spppqx,@zjgmsp,@zhfx,@custom1,@custom2,@custom3,@createtime,@creator,@lasteditor,@lasteditortime,@ticks,@delflag)";
                                fid.Value = item.id;
                                fpid.Value = item.pid;
                                fuid.Value = item.uid;
                                fstandard.Value = item.standard;
                                fhabit.Value = item.habit;
                                fhzpppqx.Value = item.hzpppqx;
                                fzjgmhzp.Value = item.zjgmhzp;
                                fhfpppqx.Value = item.hfpppqx;
                                fzjgmhfp.Value = item.zjgmhfp;
                                fcyppqx.Value = item.cyppqx;
                                fzjgmyf.Value = item.zjgmyf;
                                fspppqx.Value = item.spppqx;
                                fzjgmsp.Value = item.zjgmsp;
                                fzhfx.Value = item.zhfx;
                                fcustom1.Value = item.custom1;
                                fcustom2.Value = item.custom2;
                                fcustom3.Value = item.custom3;
                                // The two timestamp fields pass through CheckData.SqlNull, and
                                // every other field is bound directly from the item.
                                fcreatetime.Value = CheckData.SqlNull(item.createtime);
                                fcreator.Value = item.creator;
                                flasteditor.Value = item.lasteditor;
                                flastedittime.Value = CheckData.SqlNull(item.lastedittime);
                                fticks.Value = item.ticks;
                                fdelflag.Value = item.delflag;
                                // Each item runs one replace statement. A failure on any item goes
                                // to the catch block and leaves the transaction uncommitted.
                                command.ExecuteNonQuery();

                            }
                        }
                        // Committing here makes all replaced rows visible together, and only after
                        // this does result become true.
                        tran.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The whole exception is logged and swallowed, and the method returns false.
                LogHelper.Log("本地客户购买记录更新异常：" + ex.ToString());
            }
            finally
            {
                //解除繁忙标志
                RelReadWriteFlag();
            }
            // Returned after the finally block has released the busy flag.
            return result;
        }
    }
}
