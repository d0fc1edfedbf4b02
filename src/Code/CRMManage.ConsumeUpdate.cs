/*
 * Applies a partial update to one row of cr_consumeitem_tbl, selected by id, from a Hashtable of
 * column values. Each recognized key adds one SET assignment and one typed parameter, so only
 * supplied columns change. The statement runs on its own connection inside a transaction that is
 * committed only after it executes. Any exception is logged through LogHelper.Log and turns into
 * a false return, while EnterDatabaseLock and ExitDatabaseLock bracket the database work.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        /// <summary>
        /// Returns true only once the transaction has committed. A null connection string, a null
        /// table or an empty table returns false at once, without opening a connection, taking the
        /// database lock, or logging anything.
        /// </summary>
        public static bool UpdateConsumeItemColumns(int id, Hashtable ht)
        {
            bool result = false;
            string connectionString = SetConStr(true);
            if ((connectionString == null) || (ht == null))
            {
                return result;
            }
            if (ht.Count == 0)
            {
                return result;
            }
            try
            {
                EnterDatabaseLock();
                // The SET clause grows by appending "column = @param," pieces. Their order follows
                // the fixed order of the checks below, not the Hashtable's enumeration order.
                string str2 = "update cr_consumeitem_tbl set ";
                SQLiteConnection cnn = new SQLiteConnection(connectionString);
                try
                {
                    cnn.Open();
                    SQLiteTransaction tran = cnn.BeginTransaction();
                    try
                    {
                        SQLiteCommand cmd = new SQLiteCommand(cnn);
                        try
                        {
                            // Keys must match exactly, since a default Hashtable compares them
                            // case-sensitively. Keys outside this list are ignored, and each
                            // parameter carries the same name as its key.
                            if (ht.ContainsKey("_CUSTOMNAME"))
                            {
                                cmd.Parameters.Add("_CUSTOMNAME", DbType.String).Value = ReadString(ht["_CUSTOMNAME"]);
                                str2 = str2 + "customname = @_CUSTOMNAME,";
                            }

                            if (ht.ContainsKey("_INDEXDATE"))
                            {
                                cmd.Parameters.Add("_INDEXDATE", DbType.String).Value = ReadString(ht["_INDEXDATE"]);
                                str2 = str2 + "indexdate = @_INDEXDATE,";
                            }

                            if (ht.ContainsKey("_SPECIALACTIONNO"))
                            {
                                cmd.Parameters.Add("_SPECIALACTIONNO", DbType.String).Value = ReadString(ht["_SPECIALACTIONNO"]);
                                str2 = str2 + "specialactionno = @_SPECIALACTIONNO,";
                            }

                            if (ht.ContainsKey("_SPECIALLOTTMACHNO"))
                            {
                                cmd.Parameters.Add("_SPECIALLOTTMACHNO", DbType.String).Value = ReadString(ht["_SPECIALLOTTMACHNO"]);
                                str2 = str2 + "speciallottmachno = @_SPECIALLOTTMACHNO,";
                            }

                            if (ht.ContainsKey("_SPECIALLOTTMACHCODE"))
                            {
                                cmd.Parameters.Add("_SPECIALLOTTMACHCODE", DbType.String).Value = ReadString(ht["_SPECIALLOTTMACHCODE"]);
                                str2 = str2 + "speciallottmachcode = @_SPECIALLOTTMACHCODE,";
                            }

                            if (ht.ContainsKey("_SPECIALMACHCODE"))
                            {
                                cmd.Parameters.Add("_SPECIALMACHCODE", DbType.String).Value = ReadString(ht["_SPECIALMACHCODE"]);
                                str2 = str2 + "specialmachcode = @_SPECIALMACHCODE,";
                            }

                            if (ht.ContainsKey("_MACHREPLACENO"))
                            {
                                cmd.Parameters.Add("_MACHREPLACENO", DbType.String).Value = ReadString(ht["_MACHREPLACENO"]);
                                str2 = str2 + "machreplaceno = @_MACHREPLACENO,";
                            }

                            if (ht.ContainsKey("_DROPNO"))
                            {
                                cmd.Parameters.Add("_DROPNO", DbType.String).Value = ReadString(ht["_DROPNO"]);
                                str2 = str2 + "dropno = @_DROPNO,";
                            }

                            if (ht.ContainsKey("_DROPGAMENO"))
                            {
                                cmd.Parameters.Add("_DROPGAMENO", DbType.String).Value = ReadString(ht["_DROPGAMENO"]);
                                str2 = str2 + "dropgameno = @_DROPGAMENO,";
                            }

                            if (ht.ContainsKey("_MACHINENO"))
                            {
                                cmd.Parameters.Add("_MACHINENO", DbType.String).Value = ReadString(ht["_MACHINENO"]);
                                str2 = str2 + "machineno = @_MACHINENO,";
                            }

                            if (ht.ContainsKey("_MACHINECODE"))
                            {
                                cmd.Parameters.Add("_MACHINECODE", DbType.String).Value = ReadString(ht["_MACHINECODE"]);
                                str2 = str2 + "machinecode = @_MACHINECODE,";
                            }

                            if (ht.ContainsKey("_EMPLOYEEMACHCODE"))
                            {
                                cmd.Parameters.Add("_EMPLOYEEMACHCODE", DbType.String).Value = ReadString(ht["_EMPLOYEEMACHCODE"]);
                                str2 = str2 + "employeemachcode = @_EMPLOYEEMACHCODE,";
                            }

                            if (ht.ContainsKey("_EMPLOYEECODE"))
                            {
                                cmd.Parameters.Add("_EMPLOYEECODE", DbType.String).Value = ReadString(ht["_EMPLOYEECODE"]);
                                str2 = str2 + "employeecode = @_EMPLOYEECODE,";
                            }

                            // Unlike the text columns above, the values from here on are bound
                            // with numeric or date types: memberlevel and employeeid as Int32,
                            // machine17 as DateTime, and changemsesno as Int64. Each is converted
                            // by the matching Read helper before binding.
                            if (ht.ContainsKey("_MEMBERLEVEL"))
                            {
                                cmd.Parameters.Add("_MEMBERLEVEL", DbType.Int32).Value = ReadInt32(ht["_MEMBERLEVEL"]);
                                str2 = str2 + "memberlevel = @_MEMBERLEVEL,";
                            }

                            if (ht.ContainsKey("_MACHINE17"))
                            {
                                cmd.Parameters.Add("_MACHINE17", DbType.DateTime).Value = ReadDateTime(ht["_MACHINE17"]);
                                str2 = str2 + "machine17 = @_MACHINE17,";
                            }

                            if (ht.ContainsKey("_CHANGEMSESNO"))
                            {
                                cmd.Parameters.Add("_CHANGEMSESNO", DbType.Int64).Value = ReadInt64(ht["_CHANGEMSESNO"]);
                                str2 = str2 + "changemsesno = @_CHANGEMSESNO,";
                            }

                            if (ht.ContainsKey("_EMPLOYEEID"))
                            {
                                cmd.Parameters.Add("_EMPLOYEEID", DbType.Int32).Value = ReadInt32(ht["_EMPLOYEEID"]);
                                str2 = str2 + "employeeid = @_EMPLOYEEID,";
                            }

                            // Every appended piece ends in a comma, so the last one is trimmed
                            // before the WHERE clause. For example, with _CUSTOMNAME and
                            // _MEMBERLEVEL present the text becomes "update cr_consumeitem_tbl set
                            // customname = @_CUSTOMNAME,memberlevel = @_MEMBERLEVEL where id =
                            // @_ID".
                            if (str2.EndsWith(","))
                            {
                                str2 = str2.TrimEnd(new char[] { ',' });
                            }
                            str2 = str2 + " where id = @_ID";
                            // The row key is always bound as a parameter, never concatenated,
                            // whatever else was supplied.
                            cmd.Parameters.Add("_ID", DbType.Int32).Value = id;
                            cmd.CommandText = str2;
                            // The affected-row count is discarded. An id that matches no row still
                            // leads to a commit and a true result.
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            if (cmd != null) cmd.Dispose();
                        }
                        // Commit is reached only if building and executing the command did not
                        // throw. On a failure the transaction is disposed without ever being
                        // committed, and control passes to the outer catch.
                        tran.Commit();
                        result = true;
                    }
                    finally
                    {
                        if (tran != null) tran.Dispose();
                    }
                }
                finally
                {
                    if (cnn != null) cnn.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures from opening the connection, beginning the transaction, converting a
                // value or executing the statement all end here. The message logged combines the
                // method name with the full exception text.
                result = false;
                LogHelper.Log("UpdateConsumeItemColumns:Exception " + ex.ToString());
            }
            finally
            {
                // Runs on both the success and the failure path once the try has been entered, so
                // every call that passed the early checks releases the lock it took.
                ExitDatabaseLock();
            }
            return result;
        }
    }
}
