using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using System.Windows.Forms;

using WeChat;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// 根据客户id更新信息
        /// </summary>
        /// <param name="id">客户id</param>
        /// <param name="ht">需要更新的字段数据集</param>
        public static bool UpdateFriendCircleItemColumns(int id, Hashtable ht)
        {
            bool result = false;

            string strConn = SetConStr(true);

            // Without a database path, nothing is opened and the call reports failure.
            if (strConn == null)
            {
                return result;
            }

            // A null or empty table has nothing to write, so it counts as failure.
            if (ht == null || ht.Count == 0)
            {
                return result;
            }

            try
            {
                string strSql = "";

                using (SQLiteConnection conn = new SQLiteConnection(strConn))
                {
                    conn.Open();
                    using (SQLiteTransaction sqlTran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmdCustomer = new SQLiteCommand(conn))
                        {
                            // Each supported key found in the table adds one "column = @column,"
                            // clause and its parameter. Keys not checked below are ignored.
                            strSql = "UPDATE customer SET";
                            //声音
                            if (ht.ContainsKey("sex"))
                            {
                                strSql = strSql + " sex = @sex,";
                                cmdCustomer.Parameters.Add("@sex", DbType.String).Value = ReadCheckedString(ht["sex"]);
                            }
                            if (ht.ContainsKey("voice"))
                            {
                                strSql = strSql + " voice = @voice,";
                                cmdCustomer.Parameters.Add("@voice", DbType.String).Value = ReadCheckedString(ht["voice"]);
                            }

                            if (ht.ContainsKey("datetime_0"))
                            {
                                strSql = strSql + " datetime_0 = @datetime_0,";
                                cmdCustomer.Parameters.Add("@datetime_0", DbType.String).Value = ReadCheckedString(ht["datetime_0"]);
                            }
                            if (ht.ContainsKey("datetime_1"))
                            {
                                strSql = strSql + " datetime_1 = @datetime_1,";
                                cmdCustomer.Parameters.Add("@datetime_1", DbType.String).Value = ReadCheckedString(ht["datetime_1"]);
                            }

                            if (ht.ContainsKey("datedb"))
                            {
                                strSql = strSql + " datedb = @datedb,";
                                cmdCustomer.Parameters.Add("@datedb", DbType.String).Value = ReadCheckedString(ht["datedb"]);
                            }
                            if (ht.ContainsKey("timedb"))
                            {
                                strSql = strSql + " timedb = @timedb,";
                                cmdCustomer.Parameters.Add("@timedb", DbType.String).Value = ReadCheckedString(ht["timedb"]);
                            }

                            //年龄、积分
                            if (ht.ContainsKey("age"))
                            {
                                strSql = strSql + " age = @age,";
                                // Convert.ToInt32 and Convert.ToInt64 throw on values that are not
                                // numeric. The catch below turns that into a false result.
                                cmdCustomer.Parameters.Add("@age", DbType.Int32).Value = Convert.ToInt32(ht["age"]);
                            }
                            if (ht.ContainsKey("birthday"))
                            {
                                strSql = strSql + " birthday = @birthday,";
                                cmdCustomer.Parameters.Add("@birthday", DbType.DateTime).Value = ReadCheckedDateTime(ht["birthday"]);
                            }
                            if (ht.ContainsKey("integration"))
                            {
                                strSql = strSql + " integration = @integration,";
                                cmdCustomer.Parameters.Add("@integration", DbType.Int64).Value = Convert.ToInt64(ht["integration"]);
                            }
                            if (ht.ContainsKey("id"))
                            {
                                strSql = strSql + " id = @new_id,";
                                cmdCustomer.Parameters.Add("@new_id", DbType.Int32).Value = Convert.ToInt32(ht["id"]);
                            }

                            // Drops the comma left by the last SET clause. For example, a table
                            // holding only "sex" and "age" gives "UPDATE customer SET sex = @sex,
                            // age = @age WHERE id = @id AND company_id = 0". Only rows with
                            // company_id 0 can change.
                            strSql = strSql.TrimEnd(',') + " WHERE id = @id AND company_id = 0";
                            cmdCustomer.Parameters.Add("@id", DbType.Int32).Value = id;

                            cmdCustomer.CommandText = strSql;
                            cmdCustomer.ExecuteNonQuery();

                            // Commit runs only after the update has executed. If any step throws,
                            // the transaction is disposed uncommitted and SQLite rolls it back.
                            sqlTran.Commit();
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                // Every failure, including connection, conversion and SQL errors, is shown to the
                // user and reported as false rather than rethrown.
                MessageBox.Show("更新信息时连接数据库出错：" + ex.ToString());
            }
            finally
            {
            }

            return result;
        }
    }
}
