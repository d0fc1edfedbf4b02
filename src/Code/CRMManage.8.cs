/*
 * Updates chosen columns of one row in the MT$Store table, keyed by StoreID, from a Hashtable that
 * maps column names to values. Each recognised key adds a "Column=@Column" assignment to the SQL
 * text and also binds a matching named parameter, so the two passes over the same flags must stay
 * in step. The statement runs inside a transaction on a new connection built from
 * Constant.SQLiteConnectionStr. Any exception is logged through CommonLog and returns false
 * instead of propagating.
 */
using System;
using System.Collections;
using System.Data.SQLite;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// Returns true only after the update has executed and been committed. A statement that
        /// matches no row still counts as success, because the affected-row count from
        /// ExecuteNonQuery is not checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UpdateFriendCircleItemColumns(int id, Hashtable ht)
        {
            bool flag;
            string str = Constant.SQLiteConnectionStr;
            // A null connection string, a null table or an empty table returns false before any
            // connection is opened, and nothing is logged.
            if (str == null || ht == null || ht.Count == 0)
            {
                return false;
            }
            try
            {
                flag = false;
                using (SQLiteConnection connection = new SQLiteConnection(str))
                {
                    connection.Open();
                    // If anything throws before Commit, the transaction is disposed without being
                    // committed, so no partial change is kept.
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(connection))
                        {
                            string commandText = "update MT$Store set ";
                            // Only these ten keys are read, and any other key in ht is ignored. If
                            // ht holds none of them, the text becomes "update MT$Store set  where
                            // StoreID=@StoreID", which SQLite rejects, so the catch returns false.
                            bool flag2 = ht.ContainsKey("StoreName");
                            bool flag3 = ht.ContainsKey("Address");
                            bool flag4 = ht.ContainsKey("Province");
                            bool flag5 = ht.ContainsKey("City");
                            bool flag6 = ht.ContainsKey("District");
                            bool flag7 = ht.ContainsKey("Lat");
                            bool flag8 = ht.ContainsKey("StoreTypeID");
                            bool flag9 = ht.ContainsKey("Lng");
                            bool flag10 = ht.ContainsKey("ChannelRankID");
                            bool flag11 = ht.ContainsKey("StoreRankID");
                            // Assignments are appended in this fixed order, whatever order the
                            // Hashtable enumerates in. For example, keys Address and City give
                            // "update MT$Store set Address=@Address,City=@City," before the
                            // trailing comma is removed.
                            if (flag2)
                            {
                                commandText = commandText + "StoreName=@StoreName,";
                            }
                            if (flag3)
                            {
                                commandText = commandText + "Address=@Address,";
                            }
                            if (flag4)
                            {
                                commandText = commandText + "Province=@Province,";
                            }
                            if (flag5)
                            {
                                commandText = commandText + "City=@City,";
                            }
                            if (flag6)
                            {
                                commandText = commandText + "District=@District,";
                            }
                            if (flag7)
                            {
                                commandText = commandText + "Lat=@Lat,";
                            }
                            if (flag8)
                            {
                                commandText = commandText + "StoreTypeID=@StoreTypeID,";
                            }
                            if (flag9)
                            {
                                commandText = commandText + "Lng=@Lng,";
                            }
                            if (flag10)
                            {
                                commandText = commandText + "ChannelRankID=@ChannelRankID,";
                            }
                            if (flag11)
                            {
                                commandText = commandText + "StoreRankID=@StoreRankID,";
                            }
                            // Each assignment ends with a comma, so the last one is stripped here.
                            // When no assignment was added the text ends in "set ", and the trim
                            // is skipped.
                            if (commandText.EndsWith(","))
                            {
                                commandText = commandText.TrimEnd(new char[] { ',' });
                            }
                            commandText = commandText + " where StoreID=@StoreID";
                            // Parameters are added under the same flags as the assignments, so
                            // every placeholder in the text has a value. Binding is by name, so
                            // their order need not match the text.
                            if (flag2)
                            {
                                // A null value in ht makes ToString throw, which ends in the catch
                                // and a false result.
                                command.Parameters.AddWithValue("@StoreName", ht["StoreName"].ToString());
                            }
                            if (flag3)
                            {
                                command.Parameters.AddWithValue("@Address", ht["Address"].ToString());
                            }
                            if (flag4)
                            {
                                command.Parameters.AddWithValue("@Province", ht["Province"].ToString());
                            }
                            if (flag5)
                            {
                                command.Parameters.AddWithValue("@City", ht["City"].ToString());
                            }
                            if (flag6)
                            {
                                command.Parameters.AddWithValue("@District", ht["District"].ToString());
                            }
                            if (flag7)
                            {
                                command.Parameters.AddWithValue("@Lat", ht["Lat"].ToString());
                            }
                            if (flag8)
                            {
                                // Numeric columns are parsed from the value's string form. Text
                                // that is not a valid number throws FormatException, which the
                                // catch handles.
                                command.Parameters.AddWithValue("@StoreTypeID", int.Parse(ht["StoreTypeID"].ToString()));
                            }
                            if (flag9)
                            {
                                command.Parameters.AddWithValue("@Lng", ht["Lng"].ToString());
                            }
                            if (flag10)
                            {
                                // ChannelRankID is parsed as long, so it accepts values beyond int
                                // range, unlike StoreTypeID and StoreRankID.
                                command.Parameters.AddWithValue("@ChannelRankID", long.Parse(ht["ChannelRankID"].ToString()));
                            }
                            if (flag11)
                            {
                                command.Parameters.AddWithValue("@StoreRankID", int.Parse(ht["StoreRankID"].ToString()));
                            }
                            // The id argument fills the where clause as a bound parameter rather
                            // than being concatenated into the text.
                            command.Parameters.AddWithValue("@StoreID", id);
                            command.CommandText = commandText;
                            command.ExecuteNonQuery();
                            // Commit runs only after the statement succeeds, and flag is set
                            // afterwards, so true means the change is stored.
                            transaction.Commit();
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, whether a parse error, null value, SQL error or connection failure,
                // is logged with the full exception text and reported as false.
                flag = false;
                CommonLog.WriteLog("CRMManage.UpdateStore 更新门店信息出错:" + exception.ToString());
            }
            return flag;
        }
    }
}
