using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SQLite;
using WeChat.Code;
using System.Runtime.CompilerServices;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        //更新客户基础信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean UpdateBasicInfoColumns(int id, Hashtable ht)
        {
            // Updates only the [BasicInfo] columns whose names appear as keys in ht, for the row
            // whose Id equals id. Returns false, and logs, on any exception. The two early returns
            // give false without logging.
            Boolean statu = false;
            string text = GetDatabasePath(true);

            if (text == null)
            {
                return statu;
            }
            // A null or empty table returns before any connection is opened.
            if (ht == null || ht.Count == 0)
            {
                return false;
            }
            try
            {
                ClsGlobalVariables.GTimingRecord();
                string accessStrSql = "update [BasicInfo] set ";

                using (SQLiteConnection cnn = new SQLiteConnection(AppCommonManage.GetConnectionStr(text)))
                {
                    SQLiteHelper.OpenDatabase(cnn);

                    // If anything throws before the commit, disposing the transaction without
                    // committing rolls it back, so the row never gets a partial update.
                    using (SQLiteTransaction transaction = (SQLiteTransaction)cnn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            // Only these fixed column names ever enter the SQL text, and each
                            // value goes in as a parameter. Keys not listed here are silently
                            // ignored. A non-empty table therefore does not guarantee that any
                            // column is written.
                            if (ht.ContainsKey("Name"))
                            {
                                accessStrSql = accessStrSql + "Name=@Name,";
                                cmd.Parameters.Add("@Name", System.Data.DbType.String).Value = ht["Name"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("State"))
                            {
                                accessStrSql = accessStrSql + "State=@State,";
                                cmd.Parameters.Add("@State", System.Data.DbType.String).Value = ht["State"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Website"))
                            {
                                accessStrSql = accessStrSql + "Website=@Website,";
                                cmd.Parameters.Add("@Website", System.Data.DbType.String).Value = ht["Website"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Tag"))
                            {
                                accessStrSql = accessStrSql + "Tag=@Tag,";
                                cmd.Parameters.Add("@Tag", System.Data.DbType.String).Value = ht["Tag"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Mobile"))
                            {
                                accessStrSql = accessStrSql + "Mobile=@Mobile,";
                                cmd.Parameters.Add("@Mobile", System.Data.DbType.String).Value = ht["Mobile"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Weixin"))
                            {
                                accessStrSql = accessStrSql + "Weixin=@Weixin,";
                                cmd.Parameters.Add("@Weixin", System.Data.DbType.String).Value = ht["Weixin"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Phone"))
                            {
                                accessStrSql = accessStrSql + "Phone=@Phone,";
                                cmd.Parameters.Add("@Phone", System.Data.DbType.String).Value = ht["Phone"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Source"))
                            {
                                accessStrSql = accessStrSql + "Source=@Source,";
                                // Source, Level, Age, OwnerId, Manage and UserId are bound as
                                // integers and Birthday and NextTime as dates. All other columns
                                // are strings.
                                cmd.Parameters.Add("@Source", System.Data.DbType.Int32).Value = ht["Source"].ChangeVarIntDecrypt();
                            }
                            if (ht.ContainsKey("QQ"))
                            {
                                accessStrSql = accessStrSql + "QQ=@QQ,";
                                cmd.Parameters.Add("@QQ", System.Data.DbType.String).Value = ht["QQ"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Industry"))
                            {
                                accessStrSql = accessStrSql + "Industry=@Industry,";
                                cmd.Parameters.Add("@Industry", System.Data.DbType.String).Value = ht["Industry"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Birthday"))
                            {
                                accessStrSql = accessStrSql + "Birthday=@Birthday,";
                                cmd.Parameters.Add("@Birthday", System.Data.DbType.DateTime).Value = ht["Birthday"].ChangeVarTimeDecrypt();
                            }
                            if (ht.ContainsKey("Position"))
                            {
                                accessStrSql = accessStrSql + "Position=@Position,";
                                cmd.Parameters.Add("@Position", System.Data.DbType.String).Value = ht["Position"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Label"))
                            {
                                accessStrSql = accessStrSql + "Label=@Label,";
                                cmd.Parameters.Add("@Label", System.Data.DbType.String).Value = ht["Label"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Remark"))
                            {
                                accessStrSql = accessStrSql + "Remark=@Remark,";
                                cmd.Parameters.Add("@Remark", System.Data.DbType.String).Value = ht["Remark"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Address"))
                            {
                                accessStrSql = accessStrSql + "Address=@Address,";
                                cmd.Parameters.Add("@Address", System.Data.DbType.String).Value = ht["Address"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Email"))
                            {
                                accessStrSql = accessStrSql + "Email=@Email,";
                                cmd.Parameters.Add("@Email", System.Data.DbType.String).Value = ht["Email"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Level"))
                            {
                                accessStrSql = accessStrSql + "Level=@Level,";
                                cmd.Parameters.Add("@Level", System.Data.DbType.Int32).Value = ht["Level"].ChangeVarIntDecrypt();
                            }
                            if (ht.ContainsKey("Sex"))
                            {
                                accessStrSql = accessStrSql + "Sex=@Sex,";
                                cmd.Parameters.Add("@Sex", System.Data.DbType.String).Value = ht["Sex"].ChangeVarStrDecrypt();
                            }
                            if (ht.ContainsKey("Age"))
                            {
                                accessStrSql = accessStrSql + "Age=@Age,";
                                cmd.Parameters.Add("@Age", System.Data.DbType.Int32).Value = ht["Age"].ChangeVarIntDecrypt();
                            }
                            if (ht.ContainsKey("OwnerId"))
                            {
                                accessStrSql = accessStrSql + "OwnerId=@OwnerId,";
                                cmd.Parameters.Add("@OwnerId", System.Data.DbType.Int32).Value = ht["OwnerId"].ChangeVarIntDecrypt();
                            }
                            if (ht.ContainsKey("NextTime"))
                            {
                                accessStrSql = accessStrSql + "NextTime=@NextTime,";
                                cmd.Parameters.Add("@NextTime", System.Data.DbType.DateTime).Value = ht["NextTime"].ChangeVarTimeDecrypt();
                            }
                            if (ht.ContainsKey("UserId"))
                            {
                                accessStrSql = accessStrSql + "UserId=@UserId,";
                                cmd.Parameters.Add("@UserId", System.Data.DbType.Int64).Value = ht["UserId"].ChangeVarIntDecrypt();
                            }
                            if (ht.ContainsKey("Manage"))
                            {
                                accessStrSql = accessStrSql + "Manage=@Manage,";
                                cmd.Parameters.Add("@Manage", System.Data.DbType.Int32).Value = ht["Manage"].ChangeVarIntDecrypt();
                            }
                            // Every fragment above ends in a comma, so only the last one is
                            // trimmed. For example, "set Name=@Name,Tag=@Tag," becomes "set
                            // Name=@Name,Tag=@Tag" before the where clause is added. If no key
                            // matched a known column, the text stays "update [BasicInfo] set",
                            // execution throws, and the catch returns false.
                            if (accessStrSql.EndsWith(","))
                            {
                                accessStrSql = accessStrSql.TrimEnd(new char[] { ',' });
                            }
                            // The @Id parameter is added after the loop of columns. Since
                            // parameters are matched by name, their order in the collection does
                            // not matter.
                            accessStrSql = accessStrSql + " where Id=@Id";
                            cmd.Parameters.Add("@Id", System.Data.DbType.Int32).Value = id;
                            cmd.CommandText = accessStrSql;
                            // The affected-row count is not examined. An id with no matching row
                            // still commits and returns true.
                            cmd.ExecuteNonQuery();
                            SQLiteHelper.CommitTransaction(transaction);
                            // This is set only after the commit, so true means the statement ran
                            // and was committed.
                            statu = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error text and the full exception are written to the customer-info log. The
                // caller only sees false.
                statu = false;
                LogManage.LogHandlerAddOrUpdateCustomerInfo("拼接更新客户信息统一Sql错误" + e.ToString());
            }
            finally
            {
                // This pairs with the call at the start of the try and runs on both success and
                // failure. The early returns above happen before that first call, so they make
                // neither call.
                ClsGlobalVariables.GTimingRecord();
            }

            return statu;
        }
    }
}
