using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Code;
using CefSharp;
using System.Runtime.CompilerServices;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// Returns the first row whose nickname matches, or whose alias matches when an alias is
        /// given, among the rows of that owner. Returns null when the data file path is null, when
        /// nothing matches, or when the lookup throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserItem GetUserItemByNickName(string nickname, string alias, string owner)
        {
            UserItem usri = null;

            // A null path skips the lookup entirely, so no lock is taken.
            string path = OpenDataFile(true);
            if (path != null)
            {
                // The lock is entered outside the try. If entering throws, the finally does not
                // run and no unmatched ExitReadLock is called.
                dataLock.EnterReadLock();
                try
                {
                    using (SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(path)))
                    {
                        connection.Open();

                        // The transaction only wraps reads. Committing it writes nothing.
                        using (SQLiteTransaction trans = connection.BeginTransaction())
                        {
                            using (var cmd = new SQLiteCommand(connection))
                            {
                                string select = "SELECT * FROM X_COMMON WHERE ";

                                // An empty or null alias narrows the match to the nickname alone.
                                if(!string.IsNullOrEmpty(alias))
                                    select += " ( NICKNAME = @NICKNAME OR ALIAS = @ALIAS ) ";
                                else
                                    select += " NICKNAME = @NICKNAME ";
                                select += " AND OWNER = @OWNER ";


                                cmd.CommandText = select;
                                // Values go in as parameters, not into the SQL text, so quotes in
                                // a nickname cannot change the statement.
                                cmd.Parameters.Add("@NICKNAME", System.Data.DbType.String).Value = nickname;
                                cmd.Parameters.Add("@ALIAS", System.Data.DbType.String).Value = alias;
                                cmd.Parameters.Add("@OWNER", System.Data.DbType.String).Value = owner;


                                using (var reader = cmd.ExecuteReader())
                                {
                                    // Only the first matching row is used. Any further rows are
                                    // ignored, and their order is whatever SQLite returns.
                                    if (reader.Read())
                                    {
                                        usri = new UserItem();

                                        // Convert.ToInt32 and Convert.ToInt64 throw on NULL
                                        // columns. That exception lands in the catch below, which
                                        // logs it and returns null.
                                        usri.id = Convert.ToInt32(reader["USER_ID"]);
                                        // NULL text columns come back as empty strings through
                                        // ToString, not as null.
                                        usri.Uin = reader["USER_UIN"].ToString();
                                        usri.UserName = reader["USERNAME"].ToString();
                                        usri.NickName = reader["NICKNAME"].ToString();
                                        usri.HeadImgUrl = reader["HEAD_IMG_URL"].ToString();
                                        usri.DisplayName = reader["DISPLAY_NAME"].ToString();
                                        usri.Alias = reader["ALIAS"].ToString();
                                        usri.RemarkName = reader["REMARK_NAME"].ToString();
                                        usri.Sex = reader["SEX"].ToString();
                                        usri.Signature = reader["SIGNATURE"].ToString();
                                        usri.City = reader["CITY"].ToString();
                                        usri.Province = reader["PROVINCE"].ToString();
                                        usri.PyQuanPin = reader["PY_QUAN_PIN"].ToString();
                                        usri.RemarkPyQuanPin = reader["REMARK_PY_QUAN_PIN"].ToString();
                                        usri.Icon = reader["ICON"].ToString();
                                        usri.Owner = reader["OWNER"].ToString();
                                        usri.Category = reader["CATEGORY"].ToString();
                                        usri.LastChatTime = Convert.ToInt64(reader["LAST_CHAT_TIME"]);
                                        usri.LastChatUser = reader["LAST_CHAT_USER"].ToString();
                                        usri.CName = reader["CNAME"].ToString();
                                        usri.LastEditTick = Convert.ToInt64(reader["LAST_EDIT_TICK"]);
                                        usri.Remark = reader["REMARK"].ToString();
                                        usri.Tags = reader["TAGS"].ToString();
                                        usri.UserTag = Convert.ToInt32(reader["USER_TAG"]);
                                        usri.JoinTime = Convert.ToInt64(reader["JOIN_TIME"]);
                                        usri.PhoneTag = Convert.ToInt32(reader["PHONE_TAG"]);
                                        usri.LastOperatorId = reader["LAST_OPERATOR_ID"].ToString();
                                        usri.LastDepartmentId = reader["LAST_DEPARTMENT_ID"].ToString();
                                        usri.Seq = Convert.ToInt64(reader["SEQ_ID"]);
                                    }
                                }
                            }

                            trans.Commit();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure is swallowed here, so callers see only the returned value and
                    // must check it for null.
                    usri = null;
                    WriteLog("GetUserDataFromDB: " + ex.ToString());
                }
                finally
                {
                    // This runs on every path after the lock was entered, including after a
                    // failure, so writers are not blocked forever.
                    dataLock.ExitReadLock();
                }
            }


            return usri;
        }


        /// <summary>
        /// Works like GetUserItemByNickName, with an optional sequence-number filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserItem GetUserItemByNickNameSeq(string nickname, string alias, long seq, string owner)
        {
            UserItem usri = null;

            string path = OpenDataFile(true);
            if (path != null)
            {
                dataLock.EnterReadLock();
                try
                {
                    using (SQLiteConnection connection = new SQLiteConnection(GetSqliteConnectionString(path)))
                    {
                        connection.Open();

                        using (SQLiteTransaction trans = connection.BeginTransaction())
                        {
                            using (var cmd = new SQLiteCommand(connection))
                            {
                                string select = "SELECT * FROM X_COMMON WHERE OWNER = @OWNER ";

                                // A seq of zero or less adds no SEQ_ID condition.
                                if (seq > 0)
                                    select += " AND ( SEQ_ID = @SEQ_ID ) ";

                                // The name condition is added only when a nickname or an alias is
                                // given. An alias widens it to match either column.
                                if (!string.IsNullOrEmpty(nickname) || !string.IsNullOrEmpty(alias))
                                {
                                    select += " AND ";
                                    if (!string.IsNullOrEmpty(alias))
                                        select += " ( NICKNAME = @NICKNAME OR ALIAS = @ALIAS ) ";
                                    else
                                        select += " NICKNAME = @NICKNAME ";
                                }

                                cmd.CommandText = select;
                                cmd.Parameters.Add("@NICKNAME", System.Data.DbType.String).Value = nickname;
                                cmd.Parameters.Add("@ALIAS", System.Data.DbType.String).Value = alias;
                                cmd.Parameters.Add("@OWNER", System.Data.DbType.String).Value = owner;
                                // SEQ_ID is bound as a 64-bit integer to match the long seq
                                // argument.
                                cmd.Parameters.Add("@SEQ_ID", System.Data.DbType.Int64).Value = seq;


                                using (var reader = cmd.ExecuteReader())
                                {
                                    // As above, only the first returned row fills the item.
                                    if (reader.Read())
                                    {
                                        usri = new UserItem();

                                        usri.id = Convert.ToInt32(reader["USER_ID"]);
                                        usri.Uin = reader["USER_UIN"].ToString();
                                        usri.UserName = reader["USERNAME"].ToString();
                                        usri.NickName = reader["NICKNAME"].ToString();
                                        usri.HeadImgUrl = reader["HEAD_IMG_URL"].ToString();
                                        usri.DisplayName = reader["DISPLAY_NAME"].ToString();
                                        usri.Alias = reader["ALIAS"].ToString();
                                        usri.RemarkName = reader["REMARK_NAME"].ToString();
                                        usri.Sex = reader["SEX"].ToString();
                                        usri.Signature = reader["SIGNATURE"].ToString();
                                        usri.City = reader["CITY"].ToString();
                                        usri.Province = reader["PROVINCE"].ToString();
                                        usri.PyQuanPin = reader["PY_QUAN_PIN"].ToString();
                                        usri.RemarkPyQuanPin = reader["REMARK_PY_QUAN_PIN"].ToString();
                                        usri.Icon = reader["ICON"].ToString();
                                        usri.Owner = reader["OWNER"].ToString();
                                        usri.Category = reader["CATEGORY"].ToString();
                                        usri.LastChatTime = Convert.ToInt64(reader["LAST_CHAT_TIME"]);
                                        usri.LastChatUser = reader["LAST_CHAT_USER"].ToString();
                                        usri.CName = reader["CNAME"].ToString();
                                        usri.LastEditTick = Convert.ToInt64(reader["LAST_EDIT_TICK"]);
                                        usri.Remark = reader["REMARK"].ToString();
                                        usri.Tags = reader["TAGS"].ToString();
                                        usri.UserTag = Convert.ToInt32(reader["USER_TAG"]);
                                        usri.JoinTime = Convert.ToInt64(reader["JOIN_TIME"]);
                                        usri.PhoneTag = Convert.ToInt32(reader["PHONE_TAG"]);
                                        usri.LastOperatorId = reader["LAST_OPERATOR_ID"].ToString();
                                        usri.LastDepartmentId = reader["LAST_DEPARTMENT_ID"].ToString();
                                        usri.Seq = Convert.ToInt64(reader["SEQ_ID"]);
                                    }
                                }



                            }

                            trans.Commit();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so a null return can mean either no match or an
                    // error.
                    usri = null;
                    WriteLog("GetUserDataFromDB: " + ex.ToString());
                }
                finally
                {
                    // Releases the read lock on every path once it was entered.
                    dataLock.ExitReadLock();
                }
            }


            return usri;
        }

    }
}
