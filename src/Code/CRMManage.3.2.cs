using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web;
using WeChat.Controls;
using WeChat.Models;
using WeChat.SQL;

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
                SQLiteHelper.RegSQLite();
                string msg = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(conStr))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = (SQLiteTransaction)conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            // These parameters stay on the command when CommandText changes, so
                            // the count query and the statement chosen after it both run with the
                            // values bound here.
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.ItemCode;
                            cmd.Parameters.Add("", DbType.String).Value = bii.CreateUser;
                            cmd.Parameters.Add("", DbType.String).Value = bii.LinkMan;
                            cmd.Parameters.Add("", DbType.String).Value = bii.RadioPicUrl;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ComeChannel;
                            cmd.Parameters.Add("", DbType.String).Value = bii.KeyMan;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientCompany;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientLevel;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.ClientManager;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientPhone;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientFullName;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.ExpirationDate;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClickURL;
                            cmd.Parameters.Add("", DbType.String).Value = bii.DistributorNickname;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientName;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientAddress;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientEmail;
                            cmd.Parameters.Add("", DbType.String).Value = bii.ClientQQ;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.Radio;
                            cmd.Parameters.Add("", DbType.String).Value = bii.WxNo;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.CreateTime;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.Creator;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.LastEditor;
                            cmd.Parameters.Add("", DbType.DateTime).Value = bii.LastEditTime;
                            cmd.Parameters.Add("", DbType.Int64).Value = bii.Ticks;
                            cmd.Parameters.Add("", DbType.Int32).Value = bii.DelFlag;
                            cmd.Parameters.Add("", DbType.String).Value = bii.Remark;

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
                Common.WxLogTxt(string.Format("basicInfo插入数据{0}", ex.ToString()));
            }
            finally
            {
                // Runs in finally so every call that reached RegSQLite also unregisters, even on
                // failure; the early null return above skips both.
                SQLiteHelper.UnRegSQLite();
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
                SQLiteHelper.RegSQLite();
                string msg = string.Empty;
                using (SQLiteConnection conn = new SQLiteConnection(conStr))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = (SQLiteTransaction)conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.ItemCode;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.ValidData;
                            cmd.Parameters.Add("", DbType.String).Value = ci.ConsumeSource;
                            cmd.Parameters.Add("", DbType.String).Value = ci.ConsumeType;
                            cmd.Parameters.Add("", DbType.String).Value = ci.KeyWord;
                            cmd.Parameters.Add("", DbType.String).Value = ci.RadioPhotoUrl;
                            cmd.Parameters.Add("", DbType.String).Value = ci.RemarkUrl;
                            cmd.Parameters.Add("", DbType.String).Value = ci.ClientInfoUrl;
                            cmd.Parameters.Add("", DbType.String).Value = ci.OrderNo;
                            cmd.Parameters.Add("", DbType.String).Value = ci.ClickURL;
                            cmd.Parameters.Add("", DbType.String).Value = ci.Description;
                            cmd.Parameters.Add("", DbType.String).Value = ci.BalancePrice;
                            cmd.Parameters.Add("", DbType.String).Value = ci.OrderInfoUrl;
                            cmd.Parameters.Add("", DbType.String).Value = ci.Zhfx;
                            cmd.Parameters.Add("", DbType.String).Value = ci.Custom1;
                            cmd.Parameters.Add("", DbType.String).Value = ci.Custom2;
                            cmd.Parameters.Add("", DbType.String).Value = ci.Custom3;
                            cmd.Parameters.Add("", DbType.DateTime).Value = ci.CreateTime;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.Creator;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.LastEditor;
                            cmd.Parameters.Add("", DbType.DateTime).Value = ci.LastEditTime;
                            cmd.Parameters.Add("", DbType.Int64).Value = ci.Ticks;
                            cmd.Parameters.Add("", DbType.Int32).Value = ci.DelFlag;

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
                Common.WxLogTxt(string.Format("ConsumeInfo插入数据{0}", ex.ToString()));
            }
            finally
            {
                SQLiteHelper.UnRegSQLite();
            }
            return result;
        }
    }
}
