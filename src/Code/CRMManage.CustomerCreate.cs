using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// Saves one basic profile in its own transaction, choosing the statement from the scalar
        /// result below. Returns true only after a commit.
        /// </summary>
        public static bool CreateBasicInfoItem(BasicInfoItem bii)
        {
            bool result = false;
            string conStr = null;

            // A null connection string ends the call with false before any database work and
            // without a log entry.
            conStr = SetConStr(true);
            if (conStr == null)
                return result;

            try
            {
                EnterDatabaseLock();
                string msg = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(conStr))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // These parameters stay on the command when CommandText changes, so
                            // the count query and the statement chosen after it both run with the
                            // values bound here.
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.id;
                            cmd.Parameters.Add("", DbType.String).Value = bii.uid;
                            cmd.Parameters.Add("", DbType.String).Value = bii.remarkname;
                            cmd.Parameters.Add("", DbType.String).Value = bii.nickname;
                            cmd.Parameters.Add("", DbType.String).Value = bii.wxnum;
                            cmd.Parameters.Add("", DbType.String).Value = bii.wxowner;
                            cmd.Parameters.Add("", DbType.String).Value = bii.owneruin;
                            cmd.Parameters.Add("", DbType.String).Value = bii.age;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.sex;
                            cmd.Parameters.Add("", DbType.String).Value = bii.married;
                            cmd.Parameters.Add("", DbType.String).Value = bii.address;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.birthday;
                            cmd.Parameters.Add("", DbType.String).Value = bii.job;
                            cmd.Parameters.Add("", DbType.String).Value = bii.education;
                            cmd.Parameters.Add("", DbType.String).Value = bii.income;
                            cmd.Parameters.Add("", DbType.String).Value = bii.mobile;
                            cmd.Parameters.Add("", DbType.String).Value = bii.qq;
                            cmd.Parameters.Add("", DbType.String).Value = bii.tags;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.category;
                            cmd.Parameters.Add("", DbType.String).Value = bii.remark;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.createtime;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.creator;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.lasteditor;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.lastedittime;
                            cmd.Parameters.Add("", DbType.Int64).Value = bii.ticks;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.delflag;
                            cmd.Parameters.Add("", DbType.String).Value = bii.remark;

                            cmd.CommandText = "";
                            // Convert.ToInt32 turns a null scalar into 0, so an empty result takes
                            // the first branch just like a zero count; any other value takes the
                            // second branch.
                            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                            {
                                msg = "";
                            }
                            else
                            {
                                msg = "";
                            }
                            cmd.CommandText = msg;
                            cmd.ExecuteNonQuery();
                        }
                        // Commit is reached only after the statement succeeds; an exception leaves
                        // the using block without it, and disposing an uncommitted transaction
                        // rolls the work back.
                        transaction.Commit();
                        // Set only after Commit returns, so a failed commit still yields false.
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                // The exception is logged and swallowed, so callers see only false and must check
                // the return value.
                LogHelper.Log(string.Format("basicInfo插入数据{0}", ex.ToString()));
            }
            finally
            {
                // Runs in finally so every call that took the lock also releases it, even on
                // failure; the early null return above skips both.
                ExitDatabaseLock();
            }
            return result;
        }

        /// <summary>
        /// Runs a single statement with no prior check, so saving the same item twice runs it
        /// twice. Returns true only after a commit.
        /// </summary>
        public static bool CreateConsumeItem(ConsumeItem ci)
        {
            bool result = false;
            string conStr = null;

            conStr = SetConStr(true);
            if (conStr == null)
                return result;

            try
            {
                EnterDatabaseLock();
                string msg = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(conStr))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.id;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.pid;
                            cmd.Parameters.Add("", DbType.String).Value = ci.uid;
                            cmd.Parameters.Add("", DbType.String).Value = ci.standard;
                            cmd.Parameters.Add("", DbType.String).Value = ci.habit;
                            cmd.Parameters.Add("", DbType.String).Value = ci.hzpppqx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.zjgmhzp;
                            cmd.Parameters.Add("", DbType.String).Value = ci.hfpppqx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.zjgmhfp;
                            cmd.Parameters.Add("", DbType.String).Value = ci.cyppqx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.zjgmyf;
                            cmd.Parameters.Add("", DbType.String).Value = ci.spppqx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.zjgmsp;
                            cmd.Parameters.Add("", DbType.String).Value = ci.zhfx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.custom1;
                            cmd.Parameters.Add("", DbType.String).Value = ci.custom2;
                            cmd.Parameters.Add("", DbType.String).Value = ci.custom3;
                            cmd.Parameters.Add("", DbType.DateTime).Value = ci.createtime;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.creator;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.lasteditor;
                            cmd.Parameters.Add("", DbType.DateTime).Value = ci.lastedittime;
                            cmd.Parameters.Add("", DbType.Int64).Value = ci.ticks;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.delflag;

                            msg = "";
                            cmd.CommandText = msg;
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                // The full exception text goes to the log; the return value carries no detail.
                LogHelper.Log(string.Format("ConsumeInfo插入数据{0}", ex.ToString()));
            }
            finally
            {
                ExitDatabaseLock();
            }
            return result;
        }
    }
}
