using System;
using System.Linq;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        public static UserItem GetUserItemByID(int id)
        {
            UserItem userItem = null;
            string dataFile;
            dataFile = OpenDataFile(true);
            // A null path means the data file could not be opened. Return null here, before the
            // lock is taken, so the finally block below never releases a lock this call did not
            // enter.
            if (dataFile == null)
                return userItem;
            try
            {
                // Readers share this lock. A thread holding the write lock on dataLock keeps this
                // read out until it releases it, and ExitReadLock in the finally block releases
                // this read on every path.
                dataLock.EnterReadLock();
                using (SQLiteConnection cnn = new SQLiteConnection(GetSqliteConnectionString(dataFile)))
                {
                    cnn.Open();
                    using (SQLiteTransaction tran = cnn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            string sql = "select * from user where id=@id";
                            cmd.CommandText = sql;
                            // The id is bound as a parameter, so the value is never spliced into
                            // the SQL text.
                            cmd.Parameters.Add(new SQLiteParameter("@id", System.Data.DbType.Int32) { Value = id });
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // Only the first matching row is read, and any further rows are
                                // ignored.
                                if (reader.Read())
                                {
                                    // Convert.ToString turns a NULL column into an empty string.
                                    // The Int32 and Int64 conversions throw on NULL, and
                                    // Convert.ToInt32 also throws when a stored integer is outside
                                    // the Int32 range. Either way control goes to the catch block,
                                    // where the error is logged.
                                    userItem = new UserItem();
                                    userItem.id = Convert.ToInt32(reader["id"]);
                                    userItem.Uin = Convert.ToString(reader["uin"]);
                                    userItem.UserName = Convert.ToString(reader["userName"]);
                                    userItem.NickName = Convert.ToString(reader["nickName"]);
                                    userItem.HeadImgUrl = Convert.ToString(reader["headImageUrl"]);
                                    userItem.DisplayName = Convert.ToString(reader["displayName"]);
                                    userItem.Alias = Convert.ToString(reader["alias"]);
                                    userItem.RemarkName = Convert.ToString(reader["remarkName"]);
                                    userItem.Sex = Convert.ToString(reader["sex"]);
                                    userItem.Signature = Convert.ToString(reader["signatStr"]);
                                    userItem.City = Convert.ToString(reader["city"]);
                                    userItem.Province = Convert.ToString(reader["province"]);
                                    userItem.PyQuanPin = Convert.ToString(reader["pyQuanPin"]);
                                    userItem.RemarkPyQuanPin = Convert.ToString(reader["remarkPyQuanPin"]);
                                    userItem.Icon = Convert.ToString(reader["icon"]);
                                    userItem.Owner = Convert.ToString(reader["owner"]);
                                    userItem.Category = Convert.ToString(reader["category"]);
                                    userItem.LastChatTime = Convert.ToInt64(reader["lastChatTime"]);
                                    userItem.LastChatUser = Convert.ToString(reader["lastChatUser"]);
                                    userItem.CName = Convert.ToString(reader["cName"]);
                                    userItem.LastEditTick = Convert.ToInt64(reader["lastEditTick"]);
                                    userItem.Remark = Convert.ToString(reader["remark"]);
                                    userItem.Tags = Convert.ToString(reader["tags"]);
                                    userItem.UserTag = Convert.ToInt32(reader["userTag"]);
                                    userItem.JoinTime = Convert.ToInt64(reader["joinTime"]);
                                    userItem.PhoneTag = Convert.ToInt32(reader["phoneTag"]);
                                    userItem.LastOperatorId = Convert.ToString(reader["lastOperatorId"]);
                                    userItem.LastDepartmentId = Convert.ToString(reader["lastDepartmentId"]);
                                    userItem.Seq = Convert.ToInt64(reader["seq"]);
                                }
                            }
                        }
                        // Nothing is written here. Committing only ends the transaction before the
                        // connection is disposed.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged and the error is not rethrown, so callers must
                // treat a null result as "not found or not readable".
                WriteLog("方法GetUserItemByID，" + ex.ToString());
                userItem = null;
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return userItem;
        }
        /// <summary>
        /// 根据UIN获取用户信息
        /// </summary>
        public static UserItem GetUserItemByUin(string uin)
        {
            UserItem userItem = null;
            string dataFile;
            dataFile = OpenDataFile(true);
            if (dataFile == null)
                return userItem;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection cnn = new SQLiteConnection(GetSqliteConnectionString(dataFile)))
                {
                    cnn.Open();
                    using (SQLiteTransaction tran = cnn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            // These are the same steps as GetUserItemByID, keyed on the account
                            // identifier string instead of the record number.
                            string sql = "select * from user where uin=@uin";
                            cmd.CommandText = sql;
                            cmd.Parameters.Add(new SQLiteParameter("@uin", System.Data.DbType.String) { Value = uin });
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // If several rows share a uin, only the first one returned is
                                // used. The query gives no ORDER BY, so which row comes first is
                                // not fixed.
                                if (reader.Read())
                                {
                                    userItem = new UserItem();
                                    userItem.id = Convert.ToInt32(reader["id"]);
                                    userItem.Uin = Convert.ToString(reader["uin"]);
                                    userItem.UserName = Convert.ToString(reader["userName"]);
                                    userItem.NickName = Convert.ToString(reader["nickName"]);
                                    userItem.HeadImgUrl = Convert.ToString(reader["headImageUrl"]);
                                    userItem.DisplayName = Convert.ToString(reader["displayName"]);
                                    userItem.Alias = Convert.ToString(reader["alias"]);
                                    userItem.RemarkName = Convert.ToString(reader["remarkName"]);
                                    userItem.Sex = Convert.ToString(reader["sex"]);
                                    userItem.Signature = Convert.ToString(reader["signatStr"]);
                                    userItem.City = Convert.ToString(reader["city"]);
                                    userItem.Province = Convert.ToString(reader["province"]);
                                    userItem.PyQuanPin = Convert.ToString(reader["pyQuanPin"]);
                                    userItem.RemarkPyQuanPin = Convert.ToString(reader["remarkPyQuanPin"]);
                                    userItem.Icon = Convert.ToString(reader["icon"]);
                                    userItem.Owner = Convert.ToString(reader["owner"]);
                                    userItem.Category = Convert.ToString(reader["category"]);
                                    userItem.LastChatTime = Convert.ToInt64(reader["lastChatTime"]);
                                    userItem.LastChatUser = Convert.ToString(reader["lastChatUser"]);
                                    userItem.CName = Convert.ToString(reader["cName"]);
                                    userItem.LastEditTick = Convert.ToInt64(reader["lastEditTick"]);
                                    userItem.Remark = Convert.ToString(reader["remark"]);
                                    userItem.Tags = Convert.ToString(reader["tags"]);
                                    userItem.UserTag = Convert.ToInt32(reader["userTag"]);
                                    userItem.JoinTime = Convert.ToInt64(reader["joinTime"]);
                                    // Integer columns follow the same rule as in GetUserItemByID:
                                    // a NULL or an out-of-range value throws and ends in the catch
                                    // block.
                                    userItem.PhoneTag = Convert.ToInt32(reader["phoneTag"]);
                                    userItem.LastOperatorId = Convert.ToString(reader["lastOperatorId"]);
                                    userItem.LastDepartmentId = Convert.ToString(reader["lastDepartmentId"]);
                                    userItem.Seq = Convert.ToInt64(reader["seq"]);
                                }
                            }
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged and the error is not rethrown. A null result
                // covers both "no such uin" and a failed read.
                WriteLog("方法GetUserItemByUin，" + ex.ToString());
                userItem = null;
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return userItem;
        }
    }
}
