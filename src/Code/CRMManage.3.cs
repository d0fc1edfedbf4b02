/*
 * Saves contact data to a local SQLite database whose location comes from a configuration value
 * read through SysConfigHelper. CreateBasicInfoItem adds or updates one contact profile, keyed by
 * the pair of contact wxID and owner wxID. A count query decides between an insert and an update,
 * and both run on one connection inside one transaction. CreateConsumeItem always inserts one
 * purchase row with its order fields. Both methods are static and share no state; each opens and
 * disposes its own connection, shows any exception in a message box and returns true only after
 * its transaction commits.
 */
using System;
using System.Linq;
using WeChat.Helpers;
using WeChat.Models;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

namespace WeChat.Code
{
    /// <summary>
    /// Has no fields, so separate calls share nothing but the database behind the connection
    /// string.
    /// </summary>
    public class CRMManage
    {
        /// <summary>
        /// Returns false silently when the configuration value is null, because nothing is touched
        /// in that case. Returns false after a message box when any step inside the try throws.
        /// Every field of bii is read while binding parameters, so a null bii throws inside the try
        /// and is reported like a database error.
        /// </summary>
        public static bool CreateBasicInfoItem(BasicInfoItem bii)
        {
            bool bResult = false;
            // The value is cast, not converted, to string, so the helper must hand back a string
            // or null here.
            string s_CRM = (string)SysConfigHelper.GetValueByKey(true);
            // A null value skips the whole body and leaves bResult false.
            if (s_CRM != null)
            {
                try
                {
                    // Filled later with either the insert text or the update text, depending on
                    // the count result.
                    string strValue = string.Empty;
                    // The using block closes the connection on every path, including when a later
                    // step throws.
                    using (var con = new SQLiteConnection(SQLiteHelper.GetConnectionForSQLite(s_CRM)))
                    {
                        con.Open();
                        // The count and the write both happen inside this transaction. If anything
                        // throws before Commit, disposing the uncommitted transaction discards the
                        // write.
                        using (var trans = con.BeginTransaction())
                        {
                            using (var cmd = new SQLiteCommand(con))
                            {
                                // Every field is bound once, and the same parameter collection
                                // serves both the count query and the later insert or update. Each
                                // name constant must therefore match the placeholder text used in
                                // the SQL strings exactly. The DbType chosen must fit the field:
                                // Int32 for type, sex, flags and user IDs, Int64 for ticks,
                                // DateTime for the timestamps.
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_TYPE, DbType.Int32).Value = bii.m_type;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_WXID, DbType.String).Value = bii.m_wxID;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_NAME, DbType.String).Value = bii.m_name;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_REMARKNAME, DbType.String).Value = bii.m_remarkName;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_WXNUM, DbType.String).Value = bii.m_wxNum;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_IDENTITYID, DbType.String).Value = bii.m_identityID;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_MOBILE, DbType.String).Value = bii.m_mobile;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_EMAIL, DbType.String).Value = bii.m_email;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_SEX, DbType.Int32).Value = bii.m_sex;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CITY, DbType.String).Value = bii.m_city;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_SEX_TEXT, DbType.String).Value = bii.m_sexText;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_BIRTHDAY, DbType.DateTime).Value = bii.m_birthday;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_INDUSTRY, DbType.String).Value = bii.m_industry;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ZONE, DbType.String).Value = bii.m_zone;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_COMMUNITY, DbType.String).Value = bii.m_community;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ADDRESS, DbType.String).Value = bii.m_address;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_SIGNATURE, DbType.String).Value = bii.m_signature;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_TAGS, DbType.String).Value = bii.m_tags;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_IS_CRM, DbType.Int32).Value = bii.m_isCRM;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_MEM_REMARK, DbType.String).Value = bii.m_memRemark;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CREATED_ON, DbType.DateTime).Value = bii.m_createdOn;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CREATOR, DbType.Int32).Value = bii.m_creator;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_LAST_EDITOR, DbType.Int32).Value = bii.m_lastEditor;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_LAST_MODIFIED_ON, DbType.DateTime).Value = bii.m_lastModifiedOn;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_TICKS, DbType.Int64).Value = bii.m_ticks;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_STATUS, DbType.Int32).Value = bii.m_status;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_OWNER_WXID, DbType.String).Value = bii.m_ownerWxID;
                                // Only table and column names are concatenated into the SQL; all
                                // values travel as parameters. The count looks only at rows whose
                                // wxID and owner wxID both equal the incoming ones. The same
                                // contact saved under two different owners therefore gives two
                                // separate rows.
                                cmd.CommandText = "Select Count(*) From [" + Globals.CONSTANT_TABLE_BASICINFO + "] Where "
                                    + Globals.CONSTANT_COLUMN_WXID + "=" + Globals.CONSTANT_PARA_WXID + " And "
                                    + Globals.CONSTANT_COLUMN_OWNER_WXID + "=" + Globals.CONSTANT_PARA_OWNER_WXID;
                                // ExecuteScalar returns the matching row count. For example, 0
                                // matches make bnFlag true and lead to the insert. A count of 1 or
                                // more makes it false and leads to the update.
                                bool bnFlag = Convert.ToInt32(cmd.ExecuteScalar()) == 0;
                                if (bnFlag)
                                {
                                    // The column list and the values list must stay in the same
                                    // order, with 27 entries each. Adding a field means adding a
                                    // parameter above, a column here and a placeholder in the
                                    // matching position.
                                    strValue = "Insert Into ["
                                   + Globals.CONSTANT_TABLE_BASICINFO + "] (" + Globals.CONSTANT_COLUMN_TYPE + "," + Globals.CONSTANT_COLUMN_WXID + ","
                                      + Globals.CONSTANT_COLUMN_NAME + "," + Globals.CONSTANT_COLUMN_REMARKNAME + "," + Globals.CONSTANT_COLUMN_WXNUM + "," + Globals.CONSTANT_COLUMN_IDENTITYID + "," + Globals.CONSTANT_COLUMN_MOBILE + "," + Globals.CONSTANT_COLUMN_EMAIL + ","
                                      + Globals.CONSTANT_COLUMN_SEX + "," + Globals.CONSTANT_COLUMN_CITY + "," + Globals.CONSTANT_COLUMN_SEX_TEXT + "," + Globals.CONSTANT_COLUMN_BIRTHDAY + "," + Globals.CONSTANT_COLUMN_INDUSTRY + ","
                                      + Globals.CONSTANT_COLUMN_ZONE + "," + Globals.CONSTANT_COLUMN_COMMUNITY + "," + Globals.CONSTANT_COLUMN_ADDRESS + "," + Globals.CONSTANT_COLUMN_SIGNATURE + "," + Globals.CONSTANT_COLUMN_TAGS + ","
                                      + Globals.CONSTANT_COLUMN_IS_CRM + "," + Globals.CONSTANT_COLUMN_MEM_REMARK + "," + Globals.CONSTANT_COLUMN_CREATED_ON + "," + Globals.CONSTANT_COLUMN_CREATOR + ","
                                      + Globals.CONSTANT_COLUMN_LAST_EDITOR + "," + Globals.CONSTANT_COLUMN_LAST_MODIFIED_ON + "," + Globals.CONSTANT_COLUMN_TICKS + "," + Globals.CONSTANT_COLUMN_STATUS + ","
                                      + Globals.CONSTANT_COLUMN_OWNER_WXID
                                      + ") " + " values (" + Globals.CONSTANT_PARA_TYPE + "," + Globals.CONSTANT_PARA_WXID + ","
                                      + Globals.CONSTANT_PARA_NAME + "," + Globals.CONSTANT_PARA_REMARKNAME + "," + Globals.CONSTANT_PARA_WXNUM + "," + Globals.CONSTANT_PARA_IDENTITYID + ","
                                      + Globals.CONSTANT_PARA_MOBILE + "," + Globals.CONSTANT_PARA_EMAIL + "," + Globals.CONSTANT_PARA_SEX + "," + Globals.CONSTANT_PARA_CITY + "," + Globals.CONSTANT_PARA_SEX_TEXT + ","
                                      + Globals.CONSTANT_PARA_BIRTHDAY + "," + Globals.CONSTANT_PARA_INDUSTRY + "," + Globals.CONSTANT_PARA_ZONE + "," + Globals.CONSTANT_PARA_COMMUNITY + ","
                                      + Globals.CONSTANT_PARA_ADDRESS + "," + Globals.CONSTANT_PARA_SIGNATURE + "," + Globals.CONSTANT_PARA_TAGS + ","
                                      + Globals.CONSTANT_PARA_IS_CRM + "," + Globals.CONSTANT_PARA_MEM_REMARK + "," + Globals.CONSTANT_PARA_CREATED_ON + "," + Globals.CONSTANT_PARA_CREATOR + ","
                                      + Globals.CONSTANT_PARA_LAST_EDITOR + "," + Globals.CONSTANT_PARA_LAST_MODIFIED_ON + "," + Globals.CONSTANT_PARA_TICKS + "," + Globals.CONSTANT_PARA_STATUS + ","
                                      + Globals.CONSTANT_PARA_OWNER_WXID
                                      + ")";
                                }
                                else
                                {
                                    // The update leaves type, created-on and creator as already
                                    // stored; their bound parameters are simply not referenced. It
                                    // matches on the same wxID and owner wxID pair as the count,
                                    // so if several rows share that pair, all of them are
                                    // overwritten with the same values.
                                    strValue = "Update [" + Globals.CONSTANT_TABLE_BASICINFO + "] Set "
                                      + Globals.CONSTANT_COLUMN_NAME + "=" + Globals.CONSTANT_PARA_NAME + "," + Globals.CONSTANT_COLUMN_REMARKNAME + "=" + Globals.CONSTANT_PARA_REMARKNAME + ","
                                      + Globals.CONSTANT_COLUMN_WXNUM + "=" + Globals.CONSTANT_PARA_WXNUM + "," + Globals.CONSTANT_COLUMN_IDENTITYID + "=" + Globals.CONSTANT_PARA_IDENTITYID + ","
                                      + Globals.CONSTANT_COLUMN_MOBILE + "=" + Globals.CONSTANT_PARA_MOBILE + "," + Globals.CONSTANT_COLUMN_EMAIL + "=" + Globals.CONSTANT_PARA_EMAIL + ","
                                      + Globals.CONSTANT_COLUMN_SEX + "=" + Globals.CONSTANT_PARA_SEX + "," + Globals.CONSTANT_COLUMN_CITY + "=" + Globals.CONSTANT_PARA_CITY + ","
                                      + Globals.CONSTANT_COLUMN_SEX_TEXT + "=" + Globals.CONSTANT_PARA_SEX_TEXT + "," + Globals.CONSTANT_COLUMN_BIRTHDAY + "=" + Globals.CONSTANT_PARA_BIRTHDAY + ","
                                      + Globals.CONSTANT_COLUMN_INDUSTRY + "=" + Globals.CONSTANT_PARA_INDUSTRY + "," + Globals.CONSTANT_COLUMN_ZONE + "=" + Globals.CONSTANT_PARA_ZONE + ","
                                      + Globals.CONSTANT_COLUMN_COMMUNITY + "=" + Globals.CONSTANT_PARA_COMMUNITY + "," + Globals.CONSTANT_COLUMN_ADDRESS + "=" + Globals.CONSTANT_PARA_ADDRESS + ","
                                      + Globals.CONSTANT_COLUMN_SIGNATURE + "=" + Globals.CONSTANT_PARA_SIGNATURE + "," + Globals.CONSTANT_COLUMN_TAGS + "=" + Globals.CONSTANT_PARA_TAGS + ","
                                      + Globals.CONSTANT_COLUMN_IS_CRM + "=" + Globals.CONSTANT_PARA_IS_CRM + "," + Globals.CONSTANT_COLUMN_MEM_REMARK + "=" + Globals.CONSTANT_PARA_MEM_REMARK + ","
                                      + Globals.CONSTANT_COLUMN_LAST_EDITOR + "=" + Globals.CONSTANT_PARA_LAST_EDITOR + "," + Globals.CONSTANT_COLUMN_LAST_MODIFIED_ON + "=" + Globals.CONSTANT_PARA_LAST_MODIFIED_ON + ","
                                      + Globals.CONSTANT_COLUMN_TICKS + "=" + Globals.CONSTANT_PARA_TICKS + "," + Globals.CONSTANT_COLUMN_STATUS + "=" + Globals.CONSTANT_PARA_STATUS
                                      + " Where " + Globals.CONSTANT_COLUMN_WXID + "=" + Globals.CONSTANT_PARA_WXID + " And "
                                      + Globals.CONSTANT_COLUMN_OWNER_WXID + "=" + Globals.CONSTANT_PARA_OWNER_WXID;
                                }
                                // Reuses the command and its parameters, so the write uses exactly
                                // the values the count was checked against.
                                cmd.CommandText = strValue;
                                // The returned row count is not checked; success is judged only by
                                // the absence of an exception.
                                cmd.ExecuteNonQuery();
                            }
                            // Commit runs after the command has been disposed, and bResult turns
                            // true only once Commit returns without throwing.
                            trans.Commit();
                            bResult = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached for any exception from opening, counting, writing or committing, and
                    // also for a null bii.
                    bResult = false;
                    // The user sees a fixed prefix followed by ex.ToString(), which includes the
                    // stack trace. The method then returns false instead of rethrowing, so callers
                    // must check the result.
                    MessageBox.Show(string.Concat("创建联系人基本信息执行错误，错误信息:", ex.ToString()));
                }
                finally
                {
                    // Runs on success and on failure alike, forcing a full garbage collection
                    // after every call.
                    GC.Collect();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Records one purchase row and returns true only after its commit. Like
        /// CreateBasicInfoItem, it returns false silently when the configuration value is null, and
        /// false with a message box on any exception, including a null ci. No existing-row check is
        /// made, so two calls with the same order details try to store two rows.
        /// </summary>
        public static bool CreateConsumeItem(ConsumeItem ci)
        {
            bool bResult = false;
            // Reads the same configuration value as CreateBasicInfoItem, so both methods write to
            // the same database.
            string s_CRM = (string)SysConfigHelper.GetValueByKey(true);
            if (s_CRM != null)
            {
                try
                {
                    string strValue = string.Empty;
                    // The connection is closed by the using block whether the insert succeeds or
                    // throws.
                    using (var con = new SQLiteConnection(SQLiteHelper.GetConnectionForSQLite(s_CRM)))
                    {
                        con.Open();
                        // A single insert inside a transaction: either the row is kept on Commit,
                        // or disposal discards it.
                        using (var trans = con.BeginTransaction())
                        {
                            using (var cmd = new SQLiteCommand(con))
                            {
                                // Each parameter name here must match its placeholder in the
                                // insert text below.
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_TYPE, DbType.Int32).Value = ci.m_type;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CUID, DbType.Int32).Value = ci.m_cuid;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_WXID, DbType.String).Value = ci.m_wxID;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_PID, DbType.String).Value = ci.m_pid;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_PNAME, DbType.String).Value = ci.m_pname;
                                // Order amount, and below it order date, are bound as
                                // DbType.String, so this method does no numeric or date conversion
                                // of them; they go in as the text the ConsumeItem fields hold.
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_AMOUNT, DbType.String).Value = ci.m_orderAmount;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_AID, DbType.String).Value = ci.m_orderAid;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_FEEDBACK, DbType.String).Value = ci.m_orderFeedback;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_DATE, DbType.String).Value = ci.m_orderDate;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_ID, DbType.String).Value = ci.m_orderId;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_AUTHORITY, DbType.String).Value = ci.m_orderAuthority;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_PAYER, DbType.String).Value = ci.m_orderPayer;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_ORDER_RECEIVER, DbType.String).Value = ci.m_orderReceiver;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_MEM_REMARK, DbType.String).Value = ci.m_memRemark;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CUSTOM1, DbType.String).Value = ci.m_custom1;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CUSTOM2, DbType.String).Value = ci.m_custom2;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CUSTOM3, DbType.String).Value = ci.m_custom3;
                                // Unlike the order date above, the audit timestamps are bound as
                                // DateTime, the same way the profile method binds them.
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CREATED_ON, DbType.DateTime).Value = ci.m_createdOn;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_CREATOR, DbType.Int32).Value = ci.m_creator;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_LAST_EDITOR, DbType.Int32).Value = ci.m_lastEditor;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_LAST_MODIFIED_ON, DbType.DateTime).Value = ci.m_lastModifiedOn;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_TICKS, DbType.Int64).Value = ci.m_ticks;
                                cmd.Parameters.Add(Globals.CONSTANT_PARA_STATUS, DbType.Int32).Value = ci.m_status;
                                // Columns and placeholders line up one to one in the same order,
                                // 23 each. This row carries no owner wxID, so it links to a
                                // contact only through wxID and cuid.
                                strValue = "Insert Into ["
                                  + Globals.CONSTANT_TABLE_CONSUME + "] (" + Globals.CONSTANT_COLUMN_TYPE + ","
                                     + Globals.CONSTANT_COLUMN_CUID + "," + Globals.CONSTANT_COLUMN_WXID + "," + Globals.CONSTANT_COLUMN_PID + "," + Globals.CONSTANT_COLUMN_PNAME + ","
                                     + Globals.CONSTANT_COLUMN_ORDER_AMOUNT + "," + Globals.CONSTANT_COLUMN_ORDER_AID + ","
                                     + Globals.CONSTANT_COLUMN_ORDER_FEEDBACK + "," + Globals.CONSTANT_COLUMN_ORDER_DATE + "," + Globals.CONSTANT_COLUMN_ORDER_ID + ","
                                     + Globals.CONSTANT_COLUMN_ORDER_AUTHORITY + "," + Globals.CONSTANT_COLUMN_ORDER_PAYER + ","
                                      + Globals.CONSTANT_COLUMN_ORDER_RECEIVER + "," + Globals.CONSTANT_COLUMN_MEM_REMARK + ","
                                      + Globals.CONSTANT_COLUMN_CUSTOM1 + "," + Globals.CONSTANT_COLUMN_CUSTOM2 + "," + Globals.CONSTANT_COLUMN_CUSTOM3 + ","
                                      + Globals.CONSTANT_COLUMN_CREATED_ON + "," + Globals.CONSTANT_COLUMN_CREATOR + "," + Globals.CONSTANT_COLUMN_LAST_EDITOR + ","
                                      + Globals.CONSTANT_COLUMN_LAST_MODIFIED_ON + "," + Globals.CONSTANT_COLUMN_TICKS + "," + Globals.CONSTANT_COLUMN_STATUS + ")"
                                      + " values (" + Globals.CONSTANT_PARA_TYPE + "," + Globals.CONSTANT_PARA_CUID + "," + Globals.CONSTANT_PARA_WXID + "," + Globals.CONSTANT_PARA_PID + "," + Globals.CONSTANT_PARA_PNAME + ","
                                      + Globals.CONSTANT_PARA_ORDER_AMOUNT + "," + Globals.CONSTANT_PARA_ORDER_AID + "," + Globals.CONSTANT_PARA_ORDER_FEEDBACK + ","
                                      + Globals.CONSTANT_PARA_ORDER_DATE + "," + Globals.CONSTANT_PARA_ORDER_ID + "," + Globals.CONSTANT_PARA_ORDER_AUTHORITY + ","
                                      + Globals.CONSTANT_PARA_ORDER_PAYER + "," + Globals.CONSTANT_PARA_ORDER_RECEIVER + "," + Globals.CONSTANT_PARA_MEM_REMARK + ","
                                      + Globals.CONSTANT_PARA_CUSTOM1 + "," + Globals.CONSTANT_PARA_CUSTOM2 + "," + Globals.CONSTANT_PARA_CUSTOM3 + ","
                                      + Globals.CONSTANT_PARA_CREATED_ON + "," + Globals.CONSTANT_PARA_CREATOR + "," + Globals.CONSTANT_PARA_LAST_EDITOR + ","
                                      + Globals.CONSTANT_PARA_LAST_MODIFIED_ON + "," + Globals.CONSTANT_PARA_TICKS + "," + Globals.CONSTANT_PARA_STATUS + ")";
                                // The command text is set after all parameters are bound; the
                                // order does not matter until ExecuteNonQuery runs.
                                cmd.CommandText = strValue;
                                // The result is ignored; an exception is the only failure signal.
                                cmd.ExecuteNonQuery();
                            }
                            // Only reached if the insert did not throw.
                            trans.Commit();
                            // Set only after Commit returns, so a true result always means the row
                            // was committed.
                            bResult = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    bResult = false;
                    // Same reporting pattern as the profile method: a fixed prefix plus the full
                    // exception text, then false.
                    MessageBox.Show(string.Concat("创建商品消费执行错误，错误信息:", ex.ToString()));
                }
                finally
                {
                    // Forced collection after every call, on both paths.
                    GC.Collect();
                }
            }
            // Still false when the configuration value was null or an exception was caught.
            return bResult;
        }
    }
}
