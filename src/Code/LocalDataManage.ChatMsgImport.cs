using System;
using System.Text;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace WeChat.Code
{
     public partial class LocalDataManage
    {
        /// <summary>
        /// Records how far the log of type oo[0] has been imported, oo[1] being the last line.
        /// Updates the existing row for that type and inserts one only if none exists. Returns true
        /// only when exactly one row was written.
        /// </summary>
        public static bool UpdateWeiXinLogLineMarks(DateTime ctime, object[] oo)
        {
            bool ret = false;
            // A null path means no data file is available. The method returns false without taking
            // the lock.
            string sqlitepath = OpenDataFile(true);
            if (sqlitepath == null)
            {
                return ret;
            }
            try
            {
                dataLock.EnterWriteLock();
                using (var con = new System.Data.SQLite.SQLiteConnection(GetSqliteConnectionString(sqlitepath)))
                {
                    con.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        var ptime = new System.Data.SQLite.SQLiteParameter(ParameterName.ctime, System.Data.DbType.DateTime);
                        var ptype = new System.Data.SQLite.SQLiteParameter(ParameterName.type, System.Data.DbType.Int32);
                        var pline = new System.Data.SQLite.SQLiteParameter(ParameterName.lastline, System.Data.DbType.Int64);
                        cmd.Parameters.Add(ptime);
                        cmd.Parameters.Add(ptype);
                        cmd.Parameters.Add(pline);
                        ptime.Value = ctime;
                        // oo[0] must be the type and oo[1] the line count. Wrong order or a short
                        // array throws here and is logged as a failure.
                        ptype.Value = oo[0];
                        pline.Value = oo[1];

                        cmd.CommandText = "update Log set ctime =@ctime,lastline=@lastline where type=@type";
                        var reline = cmd.ExecuteNonQuery();
                        // A zero row count means no row has this type yet. If several rows share
                        // the type, all are updated, reline exceeds 1, nothing is inserted, and
                        // the result is false.
                        bool bInsert = reline == 0;

                        if (bInsert)
                        {
                            // The same parameters are still attached, so the insert reuses the
                            // values set above.
                            cmd.CommandText = "insert into Log(ctime,type,lastline) values( @ctime,@type,@lastline)";
                            reline = cmd.ExecuteNonQuery();
                        }
                        ret = reline == 1;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(TagName.LocalDataManageDbException + ex.ToString());
                ret = false;
            }
            finally
            {
                dataLock.ExitWriteLock();
            }
            return ret;
        }

        /// <summary>
        /// Imports space-separated message lines from stream, skipping the first beginline lines.
        /// readline counts every line read, including skipped and short ones. With beginline 3 and
        /// a 10-line stream, lines 4 to 10 are parsed and readline ends at 10.
        /// </summary>
        public static bool SaveChatMsg(System.IO.Stream stream, int beginline, out int readline)
        {
            bool ret = false;
            readline = 0;
            string sqlitepath = OpenDataFile(true);

            if (sqlitepath == null)
            {
                return ret;
            }
            try
            {
                dataLock.EnterWriteLock();

                using (var con = new System.Data.SQLite.SQLiteConnection(GetSqliteConnectionString(sqlitepath)))
                {
                    con.Open();

                    #region create chat table if not exists

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        // Runs before the transaction starts, so the table exists even when the
                        // import later rolls back.
                        cmd.CommandText = "CREATE TABLE  if not exists " + TableName.ChatText + "(talker, isSend, createtime, type, "
                            + "saveid, msgId, talkerId, status, imgStatus, bytesExtra, bytesXml, clientCheckFlag, "
                            + "preMsgSvrID, [autoIncrement], isHidden );";
                        cmd.ExecuteScalar();
                    }
                    #endregion
                    // All inserts share one transaction. Any parse or database error skips Commit,
                    // and disposing the transaction discards every row from this call.
                    using (var tran = con.BeginTransaction())
                    {
                        using (var cmd = new System.Data.SQLite.SQLiteCommand(con))
                        {
                            System.Data.SQLite.SQLiteParameter talker = new System.Data.SQLite.SQLiteParameter(ParameterName.talker, DbType.String);
                            cmd.Parameters.Add(talker);

                            System.Data.SQLite.SQLiteParameter isSend = new System.Data.SQLite.SQLiteParameter(ParameterName.isSend, DbType.Int32);
                            cmd.Parameters.Add(isSend);

                            System.Data.SQLite.SQLiteParameter createtime = new System.Data.SQLite.SQLiteParameter(ParameterName.createtime, DbType.String);
                            cmd.Parameters.Add(createtime);

                            System.Data.SQLite.SQLiteParameter type = new System.Data.SQLite.SQLiteParameter(ParameterName.type, DbType.Int32);
                            cmd.Parameters.Add(type);

                            System.Data.SQLite.SQLiteParameter saveid = new System.Data.SQLite.SQLiteParameter(ParameterName.saveid, DbType.Int32);
                            cmd.Parameters.Add(saveid);

                            System.Data.SQLite.SQLiteParameter msgId = new System.Data.SQLite.SQLiteParameter(ParameterName.msgId, DbType.Int64);
                            cmd.Parameters.Add(msgId);

                            System.Data.SQLite.SQLiteParameter talkerId = new System.Data.SQLite.SQLiteParameter(ParameterName.talkerId, DbType.String);
                            cmd.Parameters.Add(talkerId);

                            System.Data.SQLite.SQLiteParameter status = new System.Data.SQLite.SQLiteParameter(ParameterName.status, DbType.Int32);
                            cmd.Parameters.Add(status);

                            System.Data.SQLite.SQLiteParameter imgStatus = new System.Data.SQLite.SQLiteParameter(ParameterName.imgStatus, DbType.Int32);
                            cmd.Parameters.Add(imgStatus);

                            System.Data.SQLite.SQLiteParameter bytesExtra = new System.Data.SQLite.SQLiteParameter(ParameterName.bytesExtra, DbType.String);
                            cmd.Parameters.Add(bytesExtra);

                            System.Data.SQLite.SQLiteParameter bytesXml = new System.Data.SQLite.SQLiteParameter(ParameterName.bytesXml, DbType.String);
                            cmd.Parameters.Add(bytesXml);

                            System.Data.SQLite.SQLiteParameter clientCheckFlag = new System.Data.SQLite.SQLiteParameter(ParameterName.clientCheckFlag, DbType.Int32);
                            cmd.Parameters.Add(clientCheckFlag);

                            System.Data.SQLite.SQLiteParameter preMsgSvrID = new System.Data.SQLite.SQLiteParameter(ParameterName.preMsgSvrID, DbType.Int32);
                            cmd.Parameters.Add(preMsgSvrID);

                            System.Data.SQLite.SQLiteParameter autoIncrement = new System.Data.SQLite.SQLiteParameter(ParameterName.autoIncrement, DbType.Int32);
                            cmd.Parameters.Add(autoIncrement);

                            System.Data.SQLite.SQLiteParameter isHidden = new System.Data.SQLite.SQLiteParameter(ParameterName.isHidden, DbType.Int32);
                            cmd.Parameters.Add(isHidden);

                            // OR REPLACE means a row that collides with a unique key in the table
                            // replaces the older row instead of failing.
                            cmd.CommandText = "Insert OR REPLACE into " + TableName.ChatText
                                + " (talker, isSend, createtime, type, " +
                                   " saveid, msgId, talkerId, status, " +
                                   " imgStatus, bytesExtra, bytesXml, clientCheckFlag, " +
                                   " preMsgSvrID, [autoIncrement], isHidden) " +
                                   "values(@talker, @isSend,@createtime, @type, " +
                                   "@saveid, @msgId, @talkerId, @status, " +
                                   "@imgStatus, @bytesExtra, @bytesXml, @clientCheckFlag, " +
                                   "@preMsgSvrID, @autoIncrement, @isHidden" +
                                   ");";

                            // Closing this reader in the finally block also closes the caller's
                            // stream.
                            System.IO.StreamReader text = new System.IO.StreamReader(stream, Encoding.UTF8);
                            try
                            {
                                char j = ' ';
                                string linetext = null;
                                while ((linetext = text.ReadLine()) != null)
                                {
                                    readline = readline + 1;
                                    // Skipped lines are counted but never parsed.
                                    if (beginline > 0)
                                    {
                                        beginline--;
                                        continue;
                                    }
                                    string[] lineFields = linetext.Split(j);
                                    // Fields 0 to 7 are required. Shorter lines are dropped
                                    // without error.
                                    bool isShortLine = lineFields.Length < 8;
                                    if (isShortLine)
                                    {
                                        continue;
                                    }

                                    foreach (System.Data.SQLite.SQLiteParameter item in cmd.Parameters)
                                    {
                                        // Reset every value so optional fields from the previous
                                        // line do not carry over into this row.
                                        item.Value = System.DBNull.Value;
                                    }

                                    // int.Parse throws on a non-numeric field. The throw aborts
                                    // the whole import, and ret becomes false.
                                    int msgStatus = int.Parse(lineFields[7]);
                                    int issend = int.Parse(lineFields[1]);           //标记发言方向
                                    string content = (string)DecodeUrl(lineFields[6]);   //消息内容

                                    talker.Value = lineFields[0];     //发言人
                                    isSend.Value = issend;
                                    createtime.Value = lineFields[2];              //发言时间
                                    type.Value = int.Parse(lineFields[3]);       //消息类别
                                    saveid.Value = int.Parse(lineFields[4]);
                                    msgId.Value = long.Parse(lineFields[5]);
                                    // The talkerId column receives the decoded field 6, the same
                                    // text as content.
                                    talkerId.Value = content;
                                    status.Value = msgStatus;

                                    // For status 10000 with content, the HeadImgFlag markers set
                                    // autoIncrement and isHidden. Without a marker, both stay
                                    // null.
                                    bool isSystemMsg = msgStatus == 10000 && !string.IsNullOrEmpty(content);
                                    if (isSystemMsg)
                                    {
                                        if (content.IndexOf(HeadImgFlag.Blob) > -1)
                                        {
                                            autoIncrement.Value = 1;
                                        }
                                        if (content.IndexOf(HeadImgFlag.Mask) > -1)
                                        {
                                            isHidden.Value = 1;
                                        }
                                    }

                                    // Status 1, isSend 1, and content containing the resolved text
                                    // also mark the row hidden.
                                    bool isMarked = msgStatus == 1 && issend == 1 && !string.IsNullOrEmpty(content)
                                        && content.IndexOf((string)ResolveByIndex(270058)) > -1;
                                    if (isMarked)
                                    {
                                        isHidden.Value = 1;
                                    }

                                    // Fields 8 to 12 are optional and set only when present. A
                                    // 10-field line sets imgStatus and bytesExtra, and bytesXml,
                                    // clientCheckFlag and preMsgSvrID stay null.
                                    if (lineFields.Length > 8)
                                    {
                                        imgStatus.Value = int.Parse(lineFields[8]);
                                    }
                                    if (lineFields.Length > 9)
                                    {
                                        bytesExtra.Value = DecodeUrl(lineFields[9]);
                                    }
                                    if (lineFields.Length > 10)
                                    {
                                        bytesXml.Value = DecodeUrl(lineFields[10]);
                                    }
                                    if (lineFields.Length > 11)
                                    {
                                        clientCheckFlag.Value = int.Parse(lineFields[11]);
                                    }
                                    if (lineFields.Length > 12)
                                    {
                                        preMsgSvrID.Value = int.Parse(lineFields[12]);
                                    }
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            finally
                            {
                                text.Close();
                            }
                        }
                        // Set before Commit. If Commit throws, the catch block resets ret to
                        // false.
                        ret = true;
                        tran.Commit();
                    }

                }
            }
            catch (Exception ex)
            {
                WriteLog(TagName.LocalDataManageDbException + ex.ToString());
                ret = false;
            }
            finally
            {
                // The write lock blocks other readers and writers for the whole import.
                dataLock.ExitWriteLock();
            }

            return ret;
        }
    }
}
