/*
 * Writes a chosen subset of one T_Basicinfo row's columns, identified by ID, from a Hashtable of
 * key/value pairs. Each recognised key appends a "Column = @Param," fragment to the SQL text and
 * adds a typed parameter to the same command. The trailing comma is then trimmed, a WHERE clause
 * on ID is added, and the single UPDATE runs inside a transaction on a newly opened connection.
 * The method returns true only after the commit succeeds; any exception is logged and turned into
 * false, so callers never see it thrown.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;

namespace WeChat.Code
{
    /// <summary>
    /// Interacts with the SQLite database to provide CRM-related data and operations.
    /// </summary>
    public partial class CRMManage
    {
        /// <summary>
        /// Update the basic information of a fan(Various colums).
        /// </summary>
        /// <param name="id">ID of the fan to update.</param>
        /// <param name="ht">The key/values to update.</param>
        public static bool UpdateBasicInfoColumns(int id, Hashtable ht)
        {
            // An absent or empty table ends the call before any connection is opened, so no SQL is
            // built and nothing is logged.
            if (ht == null || ht.Count == 0) return false;

            bool bRet = false;

            // A null connection string also returns false without logging, unlike failures inside
            // the try block, which are logged.
            string ConnectionString = SetConStr(true);

            if (ConnectionString == null)
            {
                return bRet;
            }

            // The try block covers opening the connection, building the statement, executing it
            // and committing, so a failure at any of these steps gives the same false result.
            try
            {
                // Fragments are appended by the fixed sequence of checks below, not by the
                // Hashtable's enumeration order, so column order in the SQL is always the same for
                // the same set of keys.
                string sql = @"UPDATE T_Basicinfo SET ";

                using (SQLiteConnection connect = new SQLiteConnection(ConnectionString))
                {
                    connect.Open();

                    // If anything throws before Commit, the using block disposes the transaction
                    // without committing, so the partial update is not kept.
                    using (SQLiteTransaction tx = connect.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connect))
                        {
                            // Only keys present in the table are written, and each column is
                            // assigned at most once; columns whose keys are absent keep their
                            // stored values.
                            if (ht.ContainsKey(BasicInfoKeyValue.FanContact))
                            {
                                sql = sql + "FanContact = @FanContact,";

                                cmd.Parameters.Add("FanContact", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.FanContact]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.ClueSource))
                            {
                                sql = sql + "ClueSource = @ClueSource,";

                                cmd.Parameters.Add("ClueSource", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.ClueSource]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.AdNo))
                            {
                                sql = sql + "AdNo = @AdNo,";

                                cmd.Parameters.Add("AdNo", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.AdNo]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.FanSource))
                            {
                                sql = sql + "FanSource = @FanSource,";

                                cmd.Parameters.Add("FanSource", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.FanSource]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.PseudonymRemark))
                            {
                                sql = sql + "PseudonymRemark = @PseudonymRemark,";

                                cmd.Parameters.Add("PseudonymRemark", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.PseudonymRemark]);
                            }

                            // The Name key writes the NickName column, and later the Phone key
                            // writes PhoneNumber, so key names and column names do not always
                            // match.
                            if (ht.ContainsKey(BasicInfoKeyValue.Name))
                            {
                                sql = sql + "NickName = @NickName,";

                                cmd.Parameters.Add("NickName", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Name]);
                            }

                            // RealName also writes NamePath and NameFormat from the same table,
                            // each only when its own key is present, so a call with only RealName
                            // keeps the stored NamePath and NameFormat.
                            if (ht.ContainsKey(BasicInfoKeyValue.RealName))
                            {
                                sql = sql + "RealName = @RealName,";

                                cmd.Parameters.Add("RealName", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.RealName]);

                                if (ht.ContainsKey(BasicInfoKeyValue.NamePath))
                                {
                                    sql = sql + "NamePath = @NamePath,";

                                    cmd.Parameters.Add("NamePath", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.NamePath]);
                                }

                                if (ht.ContainsKey(BasicInfoKeyValue.NameFormat))
                                {
                                    sql = sql + "NameFormat = @NameFormat,";

                                    // Convert.ToInt32 throws on a value that is not a number, such as
                                    // the string "abc", which sends control to the catch block and
                                    // makes the whole update return false.
                                    cmd.Parameters.Add("NameFormat", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.NameFormat]);
                                }
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.PersonalProfile))
                            {
                                sql = sql + "PersonalProfile = @PersonalProfile,";

                                cmd.Parameters.Add("PersonalProfile", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.PersonalProfile]);
                            }

                            // Integer columns go through Convert.ToInt32, so a value such as "1"
                            // or 1L is accepted, while values beyond the Int32 range raise
                            // OverflowException and end in the catch.
                            if (ht.ContainsKey(BasicInfoKeyValue.Sex))
                            {
                                sql = sql + "Sex = @Sex,";

                                cmd.Parameters.Add("Sex", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.Sex]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Involvement))
                            {
                                sql = sql + "Involvement = @Involvement,";

                                cmd.Parameters.Add("Involvement", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.Involvement]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.ServiceStatus))
                            {
                                sql = sql + "ServiceStatus = @ServiceStatus,";

                                cmd.Parameters.Add("ServiceStatus", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.ServiceStatus]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Phone))
                            {
                                sql = sql + "PhoneNumber = @PhoneNumber,";

                                cmd.Parameters.Add("PhoneNumber", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Phone]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.SharedReading))
                            {
                                sql = sql + "SharedReading = @SharedReading,";

                                cmd.Parameters.Add("SharedReading", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.SharedReading]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.FromGroupChat))
                            {
                                sql = sql + "FromGroupChat = @FromGroupChat,";

                                cmd.Parameters.Add("FromGroupChat", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.FromGroupChat]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.FromNativeGroupChat))
                            {
                                sql = sql + "FromNativeGroupChat = @FromNativeGroupChat,";

                                cmd.Parameters.Add("FromNativeGroupChat", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.FromNativeGroupChat]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Black))
                            {
                                sql = sql + "Black = @Black,";

                                cmd.Parameters.Add("Black", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.Black]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.IsE))
                            {
                                sql = sql + "IsE = @IsE,";

                                cmd.Parameters.Add("IsE", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.IsE]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Height))
                            {
                                sql = sql + "Height = @Height,";

                                cmd.Parameters.Add("Height", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Height]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Weight))
                            {
                                sql = sql + "Weight = @Weight,";

                                cmd.Parameters.Add("Weight", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Weight]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Constellation))
                            {
                                sql = sql + "Constellation = @Constellation,";

                                cmd.Parameters.Add("Constellation", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Constellation]);
                            }

                            // Date columns are typed DbType.DateTime and filled through
                            // ReadDateTime; the other text-like columns use ReadString.
                            if (ht.ContainsKey(BasicInfoKeyValue.FirstChatTime))
                            {
                                sql = sql + "FirstChatTime = @FirstChatTime,";

                                cmd.Parameters.Add("FirstChatTime", DbType.DateTime).Value = ReadDateTime(ht[BasicInfoKeyValue.FirstChatTime]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Birthday))
                            {
                                sql = sql + "Birthday = @Birthday,";

                                cmd.Parameters.Add("Birthday", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Birthday]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Wechat))
                            {
                                sql = sql + "Wechat = @Wechat,";

                                cmd.Parameters.Add("Wechat", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Wechat]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.WechatAdded))
                            {
                                sql = sql + "WechatAdded = @WechatAdded,";

                                cmd.Parameters.Add("WechatAdded", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.WechatAdded]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Latitude))
                            {
                                sql = sql + "Latitude = @Latitude,";

                                cmd.Parameters.Add("Latitude", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Latitude]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.Longitude))
                            {
                                sql = sql + "Longitude = @Longitude,";

                                cmd.Parameters.Add("Longitude", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.Longitude]);
                            }

                            // BlockUpdate is the only column bound as a 64-bit integer, so it can
                            // hold values beyond the Int32 range that the other numeric columns
                            // reject.
                            if (ht.ContainsKey(BasicInfoKeyValue.BlockUpdate))
                            {
                                sql = sql + "BlockUpdate = @BlockUpdate,";

                                cmd.Parameters.Add("BlockUpdate", DbType.Int64).Value = Convert.ToInt64(ht[BasicInfoKeyValue.BlockUpdate]);
                            }

                            // OptLock is stored like any other column; the WHERE clause matches on
                            // ID alone and never compares OptLock.
                            if (ht.ContainsKey(BasicInfoKeyValue.OptLock))
                            {
                                sql = sql + "OptLock = @OptLock,";

                                cmd.Parameters.Add("OptLock", DbType.Int32).Value = Convert.ToInt32(ht[BasicInfoKeyValue.OptLock]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.FollowUpTime))
                            {
                                sql = sql + "FollowUpTime = @FollowUpTime,";

                                cmd.Parameters.Add("FollowUpTime", DbType.DateTime).Value = ReadDateTime(ht[BasicInfoKeyValue.FollowUpTime]);
                            }

                            if (ht.ContainsKey(BasicInfoKeyValue.FollowUp))
                            {
                                sql = sql + "FollowUp = @FollowUp,";

                                cmd.Parameters.Add("FollowUp", DbType.String).Value = ReadString(ht[BasicInfoKeyValue.FollowUp]);
                            }

                            // Worked example: with keys Sex and Phone, the text is "UPDATE
                            // T_Basicinfo SET Sex = @Sex,PhoneNumber = @PhoneNumber," and trimming
                            // leaves no trailing comma before the WHERE clause. If the table held
                            // only keys none of the checks recognise, the SET list stays empty,
                            // executing the statement fails and the catch returns false.
                            if (sql.EndsWith(","))
                            {
                                sql = sql.TrimEnd(',');
                            }

                            // The WHERE clause is appended only after trimming, so the comma
                            // removal never touches it.
                            sql = sql + " WHERE ID = @ID";

                            // The id is bound as a parameter like every value, so no caller data
                            // is spliced into the SQL text.
                            cmd.Parameters.Add("ID", DbType.Int32).Value = id;

                            cmd.CommandText = sql;
                            // The affected-row count is discarded, so an id matching no row still
                            // commits and returns true.
                            cmd.ExecuteNonQuery();
                        }

                        // Commit runs after the command block is disposed but still inside the
                        // transaction's using block, so the update becomes durable only here.
                        tx.Commit();

                        // The flag is set only after a successful commit; every earlier exit
                        // leaves it false.
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from opening the connection, from conversion or from SQL
                // execution, lands here and the caller only sees false.
                bRet = false;

                // The log entry is prefixed with the method name and holds the full exception
                // text, stack trace included, which is the only record of why the update failed.
                LogHelper.Log(@"UpdateBasicInfoColumns " + ex.ToString());
            }

            // The single return point reports true only for the path that reached the commit.
            return bRet;
        }
    }
}
