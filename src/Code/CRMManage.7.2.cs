using System;
using System.Data;
using System.Collections;
using WeChat.Code.DB;
using System.Data.SQLite;
using System.Windows.Forms;
using WeChat;

namespace WeChat.Code
{
    /// <summary>
    /// 管理操作
    /// </summary>
    public partial class CRMManage
    {
        /// <summary>
        /// Writes only the columns whose keys appear in ht, and only those listed below, to the
        /// T_Consume row with C_Id = id. Returns true only after the commit. Returns false,
        /// touching nothing, when ht is null or empty or no database is found.
        /// </summary>
        public static bool UpdateConsumeItemColumns(int id, Hashtable ht)
        {
            string strDbPath = OpenFile.FindDBPath(true);

            bool b = false;

            if (ht == null || ht.Count == 0 || strDbPath == null)
            {
                return b;
            }

            try
            {
                //操作数据库
                CacheManage.getInstance().setSaveData();
                string strSql = "";
                // The value from FindDBPath is used as the whole connection string, not only as a
                // file path.
                using (SQLiteConnection conn = new SQLiteConnection(strDbPath))
                {
                    conn.Open();

                    using (SQLiteTransaction sqlTran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {

                            //C_Address,C_UserName,C_Phone,C_WxNumber,C_Remark
                            bool bAddress = ht.ContainsKey("C_Address");
                            bool bUserName = ht.ContainsKey("C_UserName");
                            bool bUserNameEn = ht.ContainsKey("C_UserNameEn");
                            bool bPhone = ht.ContainsKey("C_Phone");
                            bool bWxNumber = ht.ContainsKey("C_WxNumber");
                            bool bRemark = ht.ContainsKey("C_Remark");

                            bool bOrderTime = ht.ContainsKey("C_OrderTime");
                            bool bConsumeGold = ht.ContainsKey("C_ConsumeGold");
                            bool bGoodRateFlag = ht.ContainsKey("C_GoodRateFlag");
                            bool bSendPlatform = ht.ContainsKey("C_SendPlatform");
                            bool bSendRemindFlag = ht.ContainsKey("C_SendRemind");
                            bool bBadRateFlag = ht.ContainsKey("C_BadRateFlag");

                            bool bBirthday = ht.ContainsKey("C_Birthday");
                            bool bAlias = ht.ContainsKey("C_Alias");
                            bool bArea = ht.ContainsKey("C_Area");
                            bool bNickName = ht.ContainsKey("C_NickName");
                            bool bIsSex = ht.ContainsKey("C_IsSex");
                            bool bPwd = ht.ContainsKey("C_Pwd");
                            bool bContactTime = ht.ContainsKey("C_ContactTime");
                            bool bContactCount = ht.ContainsKey("C_ContactCount");

                            // Every fragment starts with a space so the joined clauses never run
                            // together.
                            strSql += " update T_Consume set ";

                            if (bAddress)
                            {
                                // Convert.ToString turns a null value into an empty string, so a
                                // null entry blanks the column instead of skipping it.
                                cmd.Parameters.Add("@C_Address", DbType.String).Value = Convert.ToString(ht["C_Address"]);
                                strSql += " C_Address = @C_Address ,";
                            }
                            if (bUserName)
                            {
                                cmd.Parameters.Add("@C_UserName", DbType.String).Value = Convert.ToString(ht["C_UserName"]);
                                strSql += " C_UserName = @C_UserName ,";
                            }
                            if (bUserNameEn)
                            {
                                cmd.Parameters.Add("@C_UserNameEn", DbType.String).Value = Convert.ToString(ht["C_UserNameEn"]);
                                strSql += " C_UserNameEn = @C_UserNameEn ,";
                            }
                            if (bPhone)
                            {
                                cmd.Parameters.Add("@C_Phone", DbType.String).Value = Convert.ToString(ht["C_Phone"]);
                                strSql += " C_Phone = @C_Phone ,";
                            }
                            if (bWxNumber)
                            {
                                cmd.Parameters.Add("@C_WxNumber", DbType.String).Value = Convert.ToString(ht["C_WxNumber"]);
                                strSql += " C_WxNumber = @C_WxNumber ,";
                            }
                            if (bRemark)
                            {
                                cmd.Parameters.Add("@C_Remark", DbType.String).Value = Convert.ToString(ht["C_Remark"]);
                                strSql += " C_Remark = @C_Remark ,";
                            }
                            if (bOrderTime)
                            {
                                // Convert.ToDateTime and Convert.ToInt32/ToInt64 throw on values
                                // they cannot parse. That lands in the catch and returns false. A
                                // null value becomes DateTime.MinValue or 0 rather than failing.
                                cmd.Parameters.Add("@C_OrderTime", DbType.DateTime).Value = Convert.ToDateTime(ht["C_OrderTime"]);
                                strSql += " C_OrderTime = @C_OrderTime ,";
                            }
                            if (bConsumeGold)
                            {
                                cmd.Parameters.Add("@C_ConsumeGold", DbType.Int64).Value = Convert.ToInt64(ht["C_ConsumeGold"]);
                                strSql += " C_ConsumeGold = @C_ConsumeGold ,";
                            }
                            if (bGoodRateFlag)
                            {
                                cmd.Parameters.Add("@C_GoodRateFlag", DbType.Int32).Value = Convert.ToInt32(ht["C_GoodRateFlag"]);
                                strSql += " C_GoodRateFlag = @C_GoodRateFlag ,";
                            }
                            if (bSendPlatform)
                            {
                                cmd.Parameters.Add("@C_SendPlatform", DbType.Int32).Value = Convert.ToInt32(ht["C_SendPlatform"]);
                                strSql += " C_SendPlatform = @C_SendPlatform ,";
                            }
                            if (bSendRemindFlag)
                            {
                                cmd.Parameters.Add("@C_SendRemind", DbType.Int32).Value = Convert.ToInt32(ht["C_SendRemind"]);
                                strSql += " C_SendRemind = @C_SendRemind ,";
                            }
                            if (bBadRateFlag)
                            {
                                cmd.Parameters.Add("@C_BadRateFlag", DbType.Int32).Value = Convert.ToInt32(ht["C_BadRateFlag"]);
                                strSql += " C_BadRateFlag = @C_BadRateFlag ,";
                            }
                            if (bBirthday)
                            {
                                cmd.Parameters.Add("@C_Birthday", DbType.DateTime).Value = Convert.ToDateTime(ht["C_Birthday"]);
                                strSql += " C_Birthday = @C_Birthday,";
                            }
                            if (bAlias)
                            {
                                cmd.Parameters.Add("@C_Alias", DbType.String).Value = Convert.ToString(ht["C_Alias"]);
                                strSql += " C_Alias = @C_Alias,";
                            }
                            if (bArea)
                            {
                                cmd.Parameters.Add("@C_Area", DbType.String).Value = Convert.ToString(ht["C_Area"]);
                                strSql += " C_Area = @C_Area,";
                            }
                            if (bNickName)
                            {
                                cmd.Parameters.Add("@C_NickName", DbType.String).Value = Convert.ToString(ht["C_NickName"]);
                                strSql += " C_NickName = @C_NickName,";
                            }
                            if (bIsSex)
                            {
                                cmd.Parameters.Add("@C_IsSex", DbType.Int32).Value = Convert.ToInt32(ht["C_IsSex"]);
                                strSql += " C_IsSex = @C_IsSex,";
                            }
                            if (bPwd)
                            {
                                cmd.Parameters.Add("@C_Pwd", DbType.String).Value = Convert.ToString(ht["C_Pwd"]);
                                strSql += " C_Pwd = @C_Pwd,";
                            }
                            if (bContactTime)
                            {
                                cmd.Parameters.Add("@C_ContactTime", DbType.DateTime).Value = Convert.ToDateTime(ht["C_ContactTime"]);
                                strSql += " C_ContactTime = @C_ContactTime,";
                            }
                            if (bContactCount)
                            {
                                cmd.Parameters.Add("@C_ContactCount", DbType.Int32).Value = Convert.ToInt32(ht["C_ContactCount"]);
                                strSql += " C_ContactCount = @C_ContactCount,";
                            }

                            // Each clause ends in exactly one comma, so only the last one has to
                            // go. For example, " update T_Consume set  C_Phone = @C_Phone ,"
                            // becomes "... C_Phone = @C_Phone " before the where clause is added.
                            if (strSql.EndsWith(","))
                            {
                                strSql = strSql.TrimEnd(',');
                            }
                            strSql += " where C_Id = @C_Id";

                            // Parameters are bound by name, so adding @C_Id last does not matter.
                            cmd.Parameters.Add("@C_Id", DbType.Int32).Value = id;

                            cmd.CommandText = strSql;
                            cmd.ExecuteNonQuery();

                        }
                        // Reached only if ExecuteNonQuery returned. If anything above throws, the
                        // transaction is disposed uncommitted and SQLite rolls it back, so no
                        // partial update is kept.
                        sqlTran.Commit();
                        b = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                b = false;
                // Shows the full exception text, then the method returns false.
                MessageBox.Show("数据更新失败!" + ex.ToString());
            }
            finally
            {
                // Runs on success and on failure, so the busy flag set inside the try is always
                // cleared, even if opening the connection throws.
                CacheManage.getInstance().setAllNoSaveData();
            }
            return b;
        }
    }
}
