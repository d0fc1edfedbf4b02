using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using WeChat.DS;


namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// 保存会话和对应的消息
        /// </summary>
        /// <param name="stream">消息文件的文件流</param>
        /// <param name="beginline">从第几行开始获取消息</param>
        /// <param name="readline">读取了多少记录</param>
        /// <returns>是否导入成功</returns>
        public static bool SaveChatSession(Stream stream, Int32 beginline, out Int32 readline)
        {
            // readline starts at 0 so that an early return reports no lines read.
            readline = 0;
            string path = OpenDataFile(true);

            // With no data file the method reports failure before the lock is taken, and readline
            // stays 0.
            if (path == null)
            {
                return false;
            }

            bool returnvalue = true;
            try
            {
                AcquireWriteLock(dataLock);
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(path)))
                {
                    conn.Open();
                    using (SQLiteCommand comm = new SQLiteCommand(conn))
                    {
                        comm.CommandText = (string)ResolveByIndex(203500);
                        // This runs before the transaction begins, so its effect is not undone if
                        // the import later fails.
                        comm.ExecuteScalar();
                    }
                    DataSession sess = new DataSession();
                    DataTable sessions = (DataTable)GetSessions(sess);
                    DataTable messages = (DataTable)GetMessages(sess);
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand comm = new SQLiteCommand(conn))
                        {
                            SQLiteParameter pMsgKey = new SQLiteParameter((string)ResolveByIndex(257200), DbType.String);
                            comm.Parameters.Add(pMsgKey);

                            SQLiteParameter pSendFlag = new SQLiteParameter((string)ResolveByIndex(269140), DbType.Int32);
                            comm.Parameters.Add(pSendFlag);

                            SQLiteParameter pSender = new SQLiteParameter((string)ResolveByIndex(269154), DbType.String);
                            comm.Parameters.Add(pSender);

                            SQLiteParameter pValue3 = new SQLiteParameter((string)ResolveByIndex(269170), DbType.Int32);
                            comm.Parameters.Add(pValue3);

                            SQLiteParameter pValue4 = new SQLiteParameter((string)ResolveByIndex(269196), DbType.Int32);
                            comm.Parameters.Add(pValue4);

                            SQLiteParameter pCreateTime = new SQLiteParameter((string)ResolveByIndex(269218), DbType.Int64);
                            comm.Parameters.Add(pCreateTime);

                            SQLiteParameter pContent = new SQLiteParameter((string)ResolveByIndex(260230), DbType.String);
                            comm.Parameters.Add(pContent);

                            SQLiteParameter pMsgType = new SQLiteParameter((string)ResolveByIndex(269244), DbType.Int32);
                            comm.Parameters.Add(pMsgType);

                            SQLiteParameter pValue8 = new SQLiteParameter((string)ResolveByIndex(269258), DbType.Int32);
                            comm.Parameters.Add(pValue8);

                            SQLiteParameter pValue9 = new SQLiteParameter((string)ResolveByIndex(269284), DbType.String);
                            comm.Parameters.Add(pValue9);

                            SQLiteParameter pValue10 = new SQLiteParameter((string)ResolveByIndex(269314), DbType.String);
                            comm.Parameters.Add(pValue10);

                            SQLiteParameter pUserId = new SQLiteParameter((string)ResolveByIndex(269338), DbType.Int32);
                            comm.Parameters.Add(pUserId);

                            SQLiteParameter pSessionId = new SQLiteParameter((string)ResolveByIndex(259856), DbType.Int32);
                            comm.Parameters.Add(pSessionId);

                            SQLiteParameter pFlagA = new SQLiteParameter((string)ResolveByIndex(269362), DbType.Int32);
                            comm.Parameters.Add(pFlagA);

                            SQLiteParameter pFlagB = new SQLiteParameter((string)ResolveByIndex(269380), DbType.Int32);
                            comm.Parameters.Add(pFlagB);

                            SQLiteParameter pRecordId = new SQLiteParameter((string)ResolveByIndex(271370), DbType.Int32);
                            comm.Parameters.Add(pRecordId);

                            SQLiteParameter pExtra = new SQLiteParameter((string)ResolveByIndex(271384), DbType.Int32);
                            comm.Parameters.Add(pExtra);

                            comm.CommandText = (string)ResolveByIndex(271410);

                            using (SQLiteCommand sessionComm = new SQLiteCommand(conn))
                            {
                                SQLiteParameter sRecordId = new SQLiteParameter((string)ResolveByIndex(272104), DbType.Int32);
                                sessionComm.Parameters.Add(sRecordId);

                                SQLiteParameter sSessionId = new SQLiteParameter((string)ResolveByIndex(203554), DbType.Int32);
                                sessionComm.Parameters.Add(sSessionId);

                                SQLiteParameter sUserId = new SQLiteParameter((string)ResolveByIndex(269338), DbType.Int32);
                                sessionComm.Parameters.Add(sUserId);

                                SQLiteParameter sDay = new SQLiteParameter((string)ResolveByIndex(261236), DbType.Int64);
                                sessionComm.Parameters.Add(sDay);

                                SQLiteParameter sContent = new SQLiteParameter((string)ResolveByIndex(260230), DbType.String);
                                sessionComm.Parameters.Add(sContent);

                                SQLiteParameter sTotal = new SQLiteParameter((string)ResolveByIndex(270140), DbType.Int32);
                                sessionComm.Parameters.Add(sTotal);

                                SQLiteParameter sCount0 = new SQLiteParameter((string)ResolveByIndex(270174), DbType.Int32);
                                sessionComm.Parameters.Add(sCount0);

                                SQLiteParameter sCount1 = new SQLiteParameter((string)ResolveByIndex(270192), DbType.Int32);
                                sessionComm.Parameters.Add(sCount1);

                                SQLiteParameter sIdList = new SQLiteParameter((string)ResolveByIndex(270210), DbType.String);
                                sessionComm.Parameters.Add(sIdList);

                                SQLiteParameter sFlag = new SQLiteParameter((string)ResolveByIndex(270238), DbType.Int32);
                                sessionComm.Parameters.Add(sFlag);

                                SQLiteParameter sLastTime = new SQLiteParameter((string)ResolveByIndex(270262), DbType.DateTime);
                                sessionComm.Parameters.Add(sLastTime);

                                pExtra.Value = DBNull.Value;
                                pRecordId.Value = DBNull.Value;
                                sLastTime.Value = DBNull.Value;
                                sFlag.Value = DBNull.Value;
                                sIdList.Value = DBNull.Value;
                                sCount1.Value = DBNull.Value;
                                sCount0.Value = DBNull.Value;
                                sTotal.Value = DBNull.Value;
                                sContent.Value = DBNull.Value;
                                sDay.Value = DBNull.Value;
                                sUserId.Value = DBNull.Value;
                                sSessionId.Value = DBNull.Value;
                                sRecordId.Value = DBNull.Value;

                                int extraFlag = 0;

                                // Disposing the reader also closes the caller's stream, so the
                                // stream cannot be read again after this call.
                                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                                {
                                    char comma = ' ';
                                    string line;
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        // Every line read is counted, including skipped, short and
                                        // rejected ones. So readline ends as the number of lines
                                        // consumed from the stream, or the number read up to the
                                        // point of failure.
                                        readline++;
                                        // The first beginline lines are skipped. Zero or a
                                        // negative value skips none.
                                        if (beginline > 0)
                                        {
                                            beginline--;
                                            continue;
                                        }

                                        // Fields are separated by a single space, not a comma.
                                        // Fields 6, 9 and 10 go through DecodeUrl only after the
                                        // split, so a raw space in any field would shift every
                                        // column after it.
                                        string[] xs = line.Split(comma);
                                        // Lines with fewer than 13 fields are skipped without
                                        // logging.
                                        if (xs.Length < 13)
                                        {
                                            continue;
                                        }

                                        pFlagB.Value = DBNull.Value;
                                        pFlagA.Value = DBNull.Value;
                                        pSessionId.Value = DBNull.Value;
                                        pUserId.Value = DBNull.Value;
                                        pValue10.Value = DBNull.Value;
                                        pValue9.Value = DBNull.Value;
                                        pValue8.Value = DBNull.Value;
                                        pMsgType.Value = DBNull.Value;
                                        pContent.Value = DBNull.Value;
                                        pCreateTime.Value = DBNull.Value;
                                        pValue4.Value = DBNull.Value;
                                        pValue3.Value = DBNull.Value;
                                        pSender.Value = DBNull.Value;
                                        pSendFlag.Value = DBNull.Value;
                                        pMsgKey.Value = DBNull.Value;

                                        int msgType = Convert.ToInt32(xs[7]);
                                        int sendFlag = Convert.ToInt32(xs[1]);
                                        string content = (string)DecodeUrl(xs[6]);
                                        long createTicks = Convert.ToInt64(xs[5]);
                                        int userId = Convert.ToInt32(xs[11]);
                                        int sessionId = Convert.ToInt32(xs[12]);
                                        extraFlag = 0;
                                        if (xs.Length > 13)
                                        {
                                            // extraFlag is reset for every line, so a line with
                                            // exactly 13 fields stores 0.
                                            extraFlag = Convert.ToInt32(xs[13]);
                                        }

                                        // Lines without a positive session id and a positive user
                                        // id are dropped.
                                        if (sessionId <= 0 || userId <= 0)
                                        {
                                            continue;
                                        }

                                        // A tick count of 0 gives DateTime.MinValue and the line
                                        // is skipped. A negative or too-large count throws, which
                                        // aborts the whole import, as does any Convert call on a
                                        // non-numeric field.
                                        DateTime createTime = new DateTime(createTicks);
                                        if (createTime == DateTime.MinValue)
                                        {
                                            continue;
                                        }

                                        // Truncating to midnight lets one summary row collect a
                                        // session's messages for a whole day. With 864,000,000,000
                                        // ticks per day, createTicks 4,356,000,000,000 (five days
                                        // and one hour) gives dayTicks 4,320,000,000,000.
                                        DateTime day = new DateTime(createTime.Year, createTime.Month, createTime.Day, 0, 0, 0);
                                        long dayTicks = day.Ticks;

                                        DataRow sessionRow = null;
                                        // There is one summary per day and session id. Only the
                                        // first match is used, and each later message that day
                                        // appends its content after a separator.
                                        DataRow[] found = sessions.Select(string.Concat(new object[] { ResolveByIndex(272116), dayTicks, ResolveByIndex(73478), sessionId }));
                                        if (found.Length != 0)
                                        {
                                            sessionRow = found[0];
                                            sessionRow[(string)ResolveByIndex(9290)] = sessionRow[(string)ResolveByIndex(9290)].ToString() + (string)ResolveByIndex(826) + content;
                                        }
                                        else
                                        {
                                            sessionRow = sessions.NewRow();
                                            sessionRow[(string)ResolveByIndex(76248)] = sessionId;
                                            sessionRow[(string)ResolveByIndex(75146)] = dayTicks;
                                            sessionRow[(string)ResolveByIndex(73402)] = userId;
                                            sessionRow[(string)ResolveByIndex(9290)] = content;
                                            sessions.Rows.Add(sessionRow);
                                        }

                                        sessionRow[(string)ResolveByIndex(270478)] = 0;
                                        // This is overwritten on every message, so it ends as the
                                        // time of the day's last line in file order, not
                                        // necessarily the latest time.
                                        sessionRow[(string)ResolveByIndex(270362)] = createTicks;

                                        DataRow msgRow = messages.NewRow();
                                        // This in-memory key of the summary row ties the message
                                        // to it, and the write loop later selects the day's
                                        // messages by the same key. It is read only after a new
                                        // summary row has been added to its table.
                                        msgRow[(string)ResolveByIndex(272136)] = sessionRow[(string)ResolveByIndex(5968)];
                                        msgRow[(string)ResolveByIndex(10330)] = Convert.ToString(xs[0]);
                                        msgRow[(string)ResolveByIndex(76510)] = sendFlag;
                                        msgRow[(string)ResolveByIndex(9374)] = Convert.ToString(xs[2]);
                                        msgRow[(string)ResolveByIndex(76586)] = Convert.ToInt32(xs[3]);
                                        msgRow[(string)ResolveByIndex(76684)] = Convert.ToInt32(xs[4]);
                                        msgRow[(string)ResolveByIndex(184664)] = createTicks;
                                        msgRow[(string)ResolveByIndex(9290)] = content;
                                        msgRow[(string)ResolveByIndex(76436)] = msgType;
                                        msgRow[(string)ResolveByIndex(9326)] = extraFlag;
                                        msgRow[(string)ResolveByIndex(76338)] = Convert.ToInt32(xs[8]);
                                        msgRow[(string)ResolveByIndex(76142)] = DecodeUrl(Convert.ToString(xs[9]));
                                        msgRow[(string)ResolveByIndex(76842)] = DecodeUrl(Convert.ToString(xs[10]));
                                        msgRow[(string)ResolveByIndex(73402)] = userId;
                                        msgRow[(string)ResolveByIndex(76248)] = sessionId;
                                        msgRow[(string)ResolveByIndex(272146)] = 0;

                                        if (msgType == 10000 && !string.IsNullOrEmpty(content))
                                        {
                                            if (content.IndexOf((string)ResolveByIndex(270036)) > -1)
                                            {
                                                msgRow[(string)ResolveByIndex(272158)] = 1;
                                            }
                                            if (content.IndexOf((string)ResolveByIndex(270044)) > -1)
                                            {
                                                msgRow[(string)ResolveByIndex(272174)] = 1;
                                            }
                                        }

                                        if (msgType == 1 && sendFlag == 1 && !string.IsNullOrEmpty(content)
                                            && content.IndexOf((string)ResolveByIndex(270058)) > -1)
                                        {
                                            msgRow[(string)ResolveByIndex(272174)] = 1;
                                        }

                                        // Only these message types count toward the sent and
                                        // received totals. Type 10000 and all other types are
                                        // stored but not counted, and a sendFlag other than 0 or 1
                                        // counts in neither.
                                        if (msgType == 1 || msgType == 3 || msgType == 34 || msgType == 42 || msgType == 43
                                            || msgType == 47 || msgType == 48 || msgType == 49 || msgType == 62)
                                        {
                                            if (sendFlag == 0)
                                            {
                                                sessionRow[(string)ResolveByIndex(270446)] = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270446)]) + 1;
                                            }
                                            else if (sendFlag == 1)
                                            {
                                                sessionRow[(string)ResolveByIndex(270462)] = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270462)]) + 1;
                                            }
                                        }

                                        messages.Rows.Add(msgRow);
                                        // This adds up the flag set by the type 10000 check above.
                                        // The total is the number of the day's messages that set
                                        // it, not the number of messages.
                                        sessionRow[(string)ResolveByIndex(270414)] = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270414)])
                                            + Convert.ToInt32(msgRow[(string)ResolveByIndex(272158)]);
                                        string idList = sessionRow[(string)ResolveByIndex(270388)].ToString() + (string)ResolveByIndex(29870)
                                            + msgRow[(string)ResolveByIndex(76338)].ToString();
                                        // The list is rebuilt on every message from the previous
                                        // list plus this message's field 8. It is split on '|'
                                        // with empty pieces dropped before DistinctStrings.
                                        sessionRow[(string)ResolveByIndex(270388)] = DistinctStrings(idList.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                                    }
                                }

                                for (int i = 0; i < sessions.Rows.Count; i++)
                                {
                                    DataRow sessionRow = sessions.Rows[i];
                                    int rowKey = Convert.ToInt32(sessionRow[(string)ResolveByIndex(5968)]);
                                    int sessionKey = Convert.ToInt32(sessionRow[(string)ResolveByIndex(76248)]);

                                    // CommandText is reassigned here and again below, because the
                                    // same command runs the lookup and then the update or insert.
                                    sessionComm.CommandText = string.Concat(new object[] { ResolveByIndex(272202), sessionKey, ResolveByIndex(272288), sessionRow[(string)ResolveByIndex(75146)].ToString() });
                                    // ExecuteScalar returns null when no stored summary matches,
                                    // and Convert.ToInt32 turns null into 0, which selects the
                                    // insert branch.
                                    int recordId = Convert.ToInt32(sessionComm.ExecuteScalar());

                                    sSessionId.Value = sessionKey;
                                    sUserId.Value = Convert.ToInt32(sessionRow[(string)ResolveByIndex(73402)]);
                                    sDay.Value = Convert.ToInt64(sessionRow[(string)ResolveByIndex(75146)]);
                                    sLastTime.Value = new DateTime(Convert.ToInt64(sessionRow[(string)ResolveByIndex(270362)]));
                                    sContent.Value = sessionRow[(string)ResolveByIndex(9290)].ToString();
                                    sTotal.Value = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270414)]);
                                    sCount0.Value = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270446)]);
                                    sCount1.Value = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270462)]);
                                    sIdList.Value = sessionRow[(string)ResolveByIndex(270388)].ToString();
                                    sFlag.Value = Convert.ToInt32(sessionRow[(string)ResolveByIndex(270478)]);

                                    if (recordId > 0)
                                    {
                                        sRecordId.Value = recordId;
                                        sessionComm.CommandText = (string)ResolveByIndex(272318);
                                        sessionComm.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        sessionComm.CommandText = (string)ResolveByIndex(272726);
                                        // The insert returns the new record id, which is then
                                        // stored with each of this summary's messages.
                                        recordId = Convert.ToInt32(sessionComm.ExecuteScalar());
                                    }

                                    // Messages are written only under a nonzero record id. If the
                                    // insert yields 0, that day's messages are left out of the
                                    // database.
                                    if (recordId != 0)
                                    {
                                        DataRow[] sessionMessages = messages.Select(string.Concat(ResolveByIndex(273234), rowKey));
                                        foreach (DataRow msgRow in sessionMessages)
                                        {
                                            pMsgKey.Value = msgRow[(string)ResolveByIndex(10330)].ToString();
                                            pSendFlag.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76510)]);
                                            pSender.Value = msgRow[(string)ResolveByIndex(9374)].ToString();
                                            pValue3.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76586)]);
                                            pValue4.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76684)]);
                                            pCreateTime.Value = Convert.ToInt64(msgRow[(string)ResolveByIndex(184664)]);
                                            pContent.Value = msgRow[(string)ResolveByIndex(9290)].ToString();
                                            pMsgType.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76436)]);
                                            pValue8.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76338)]);
                                            pValue9.Value = msgRow[(string)ResolveByIndex(76142)].ToString();
                                            pValue10.Value = msgRow[(string)ResolveByIndex(76842)].ToString();
                                            pUserId.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(73402)]);
                                            pSessionId.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(76248)]);
                                            pFlagA.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(272158)]);
                                            pFlagB.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(272174)]);
                                            pRecordId.Value = recordId;
                                            pExtra.Value = Convert.ToInt32(msgRow[(string)ResolveByIndex(9326)]);
                                            comm.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                        // Nothing is committed until every summary and message is written. An
                        // exception skips Commit, and disposing the transaction rolls back the
                        // whole batch.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged. The caller sees false, with readline holding the
                // lines read so far.
                returnvalue = false;
                WriteLog(string.Concat(ResolveByIndex(270086), ex.ToString()));
            }
            finally
            {
                // The lock is released on every exit, including failures.
                ReleaseWriteLock(dataLock);
            }
            return returnvalue;
        }
    }
}
