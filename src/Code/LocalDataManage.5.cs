/*
 * Imports chat lines from a UTF-16 text stream into the local SQLite database in two phases. The
 * first phase parses each space-separated line after the first beginline lines into a ChatMessage
 * row, and groups the messages into one ChatSession row per day and category, keeping running
 * counts. The second phase writes each session row to the database, as an update of a matching
 * stored session or as an insert, and then inserts that session's messages tagged with its
 * database id. Both phases run inside one lock and one transaction, so a failure anywhere leaves
 * nothing written.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using WeChat.DS;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// Returns true only when every selected line was parsed and written and the transaction
        /// committed. readline counts every line pulled from the stream, skipped ones included, so
        /// a caller can pass it back as beginline to resume after the lines already imported.
        /// </summary>
        public static bool SaveChatSession(Stream stream, int beginline, out int readline)
        {
            // An out parameter must be assigned on every path, including the early return when no
            // database path is available.
            readline = 0;
            // GetFileOrCreate yields null when no database file can be found or made; the method
            // then stops before touching the stream, leaving readline at 0.
            string path = (string)GetFileOrCreate(true);

            if (path == null)
            {
                return false;
            }
            // Every database step runs while holding databaseLock, so other code in this process
            // that takes the same lock cannot interleave its writes with this import.
            lock (databaseLock)
            {
                try
                {
                    // The connection, transaction and commands are all disposed on exit, including
                    // when an exception jumps to the catch block below.
                    using (SQLiteConnection dbConnection = new SQLiteConnection((string)GetSqliteConnectionString(path)))
                    {
                        dbConnection.Open();
                        using (SQLiteCommand dbCommand = new SQLiteCommand(dbConnection))
                        {
                            // Runs the resource-held statement once on its own, outside the
                            // transaction; its scalar result is discarded.
                            dbCommand.CommandText = (string)GetStringResource(204742);
                            dbCommand.ExecuteScalar();
                        }

                        // DataSession holds the ChatSession and ChatMessage tables in memory; both
                        // phases read and write them, and nothing reaches the database until the
                        // second phase.
                        DataSession dataSession = new DataSession();
                        // Every write below joins this transaction; if Commit is never reached,
                        // disposing the transaction rolls the whole import back.
                        using (SQLiteTransaction transaction = (SQLiteTransaction)dbConnection.BeginTransaction())
                        {
                            using (SQLiteCommand command = new SQLiteCommand(dbConnection))
                            {
                                // These parameters belong to command, the message insert
                                // statement. They are created once and only their values change
                                // for each message row written in the second phase.
                                SQLiteParameter parameterkey = new SQLiteParameter((string)GetStringResource(259394), DbType.String);
                                command.Parameters.Add(parameterkey);

                                SQLiteParameter parameterRole_Id = new SQLiteParameter((string)GetStringResource(271334), DbType.Int32);
                                command.Parameters.Add(parameterRole_Id);

                                SQLiteParameter parameterRole_Name = new SQLiteParameter((string)GetStringResource(271348), DbType.String);
                                command.Parameters.Add(parameterRole_Name);

                                SQLiteParameter parameterPay = new SQLiteParameter((string)GetStringResource(271364), DbType.Int32);
                                command.Parameters.Add(parameterPay);

                                SQLiteParameter parameterAllPay = new SQLiteParameter((string)GetStringResource(271390), DbType.Int32);
                                command.Parameters.Add(parameterAllPay);

                                SQLiteParameter parameterLast_Time = new SQLiteParameter((string)GetStringResource(271412), DbType.Int64);
                                command.Parameters.Add(parameterLast_Time);

                                SQLiteParameter parametermsg = new SQLiteParameter((string)GetStringResource(262424), DbType.String);
                                command.Parameters.Add(parametermsg);

                                SQLiteParameter parameterUnRead = new SQLiteParameter((string)GetStringResource(271438), DbType.Int32);
                                command.Parameters.Add(parameterUnRead);

                                SQLiteParameter parameterMy_Index = new SQLiteParameter((string)GetStringResource(271452), DbType.Int32);
                                command.Parameters.Add(parameterMy_Index);

                                SQLiteParameter parameterMu = new SQLiteParameter((string)GetStringResource(271478), DbType.String);
                                command.Parameters.Add(parameterMu);

                                SQLiteParameter parameterSay_Id = new SQLiteParameter((string)GetStringResource(271508), DbType.String);
                                command.Parameters.Add(parameterSay_Id);

                                SQLiteParameter parameterWeek_Index = new SQLiteParameter((string)GetStringResource(271532), DbType.Int32);
                                command.Parameters.Add(parameterWeek_Index);

                                SQLiteParameter parameterMonth_Index = new SQLiteParameter((string)GetStringResource(262050), DbType.Int32);
                                command.Parameters.Add(parameterMonth_Index);

                                SQLiteParameter parameterNotFriend = new SQLiteParameter((string)GetStringResource(271556), DbType.Int32);
                                command.Parameters.Add(parameterNotFriend);

                                SQLiteParameter parameterBlack = new SQLiteParameter((string)GetStringResource(271574), DbType.Int32);
                                command.Parameters.Add(parameterBlack);

                                SQLiteParameter parameterTop1 = new SQLiteParameter((string)GetStringResource(273564), DbType.Int32);
                                command.Parameters.Add(parameterTop1);

                                SQLiteParameter parameterUpdate_Id = new SQLiteParameter((string)GetStringResource(273578), DbType.Int32);
                                command.Parameters.Add(parameterUpdate_Id);

                                // The message insert text is set once here; command is executed
                                // only in the second phase, once per message row.
                                command.CommandText = (string)GetStringResource(273604);

                                // dbCommandOld serves as three statements in turn: a lookup of an
                                // existing session id, an update, or an insert that returns a new
                                // id. Its CommandText is swapped before each use while the
                                // parameters below stay attached.
                                using (SQLiteCommand dbCommandOld = new SQLiteCommand(dbConnection))
                                {
                                    SQLiteParameter parameterIdsearch = new SQLiteParameter((string)GetStringResource(274298), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterIdsearch);

                                    SQLiteParameter parameterTypesearch = new SQLiteParameter((string)GetStringResource(204796), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterTypesearch);

                                    SQLiteParameter parameterSubTypesearch = new SQLiteParameter((string)GetStringResource(271532), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterSubTypesearch);

                                    SQLiteParameter parameterDaysearch = new SQLiteParameter((string)GetStringResource(263430), DbType.Int64);
                                    dbCommandOld.Parameters.Add(parameterDaysearch);

                                    SQLiteParameter parameterTextsearch = new SQLiteParameter((string)GetStringResource(262424), DbType.String);
                                    dbCommandOld.Parameters.Add(parameterTextsearch);

                                    SQLiteParameter parameterFlagCountsearch = new SQLiteParameter((string)GetStringResource(272334), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterFlagCountsearch);

                                    SQLiteParameter parameterReceiveCountsearch = new SQLiteParameter((string)GetStringResource(272368), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterReceiveCountsearch);

                                    SQLiteParameter parameterSendCountsearch = new SQLiteParameter((string)GetStringResource(272386), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterSendCountsearch);

                                    SQLiteParameter parameterListsearch = new SQLiteParameter((string)GetStringResource(272404), DbType.String);
                                    dbCommandOld.Parameters.Add(parameterListsearch);

                                    SQLiteParameter parameterStatesearch = new SQLiteParameter((string)GetStringResource(272432), DbType.Int32);
                                    dbCommandOld.Parameters.Add(parameterStatesearch);

                                    SQLiteParameter parameterLastTimesearch = new SQLiteParameter((string)GetStringResource(272456), DbType.DateTime);
                                    dbCommandOld.Parameters.Add(parameterLastTimesearch);

                                    // Starts the session parameters and the two extra message
                                    // parameters at DBNull, so none carries a value before the
                                    // second phase assigns it.
                                    foreach (SQLiteParameter parameter in new SQLiteParameter[] { parameterUpdate_Id, parameterTop1, parameterLastTimesearch, parameterStatesearch, parameterListsearch, parameterSendCountsearch, parameterReceiveCountsearch, parameterFlagCountsearch, parameterTextsearch, parameterDaysearch, parameterSubTypesearch, parameterTypesearch, parameterIdsearch })
                                        parameter.Value = DBNull.Value;

                                    // These working variables are declared outside the read loop
                                    // and reused for every line; the first few are reset at the
                                    // top of each pass.
                                    long createTime = 0L;
                                    string joined = string.Empty;
                                    int category = 0;
                                    int subCategory = 0;
                                    string content = string.Empty;
                                    long dayTicks = 0L;
                                    int sessionId = 0;
                                    int type = 0;
                                    int extra = 0;
                                    DateTime createDate = DateTime.MinValue;
                                    DataRow session;
                                    DataRow[] sessionlist;

                                    // The stream is decoded as UTF-16 little-endian. Disposing the
                                    // reader also closes the caller's stream, so it cannot be read
                                    // again after this call.
                                    using (StreamReader ReceiveMess = new StreamReader(stream, Encoding.Unicode))
                                    {
                                        string chatLine;
                                        char splitChar = ' ';
                                        string[] chatDatas;
                                        // ReadLine returns null at end of stream, which ends the
                                        // first phase. An empty stream produces no sessions, and
                                        // the method still commits and returns true.
                                        while ((chatLine = ReceiveMess.ReadLine()) != null)
                                        {
                                            createTime = 0L;
                                            content = joined = string.Empty;
                                            category = subCategory = extra = 0;
                                            readline++;
                                            if (beginline > 0)
                                            {
                                                beginline--;
                                                continue;
                                            }
                                            // Splits on single spaces, so two spaces in a row
                                            // create an empty field. A line with fewer than 13
                                            // fields (indexes 0 to 12) is counted in readline but
                                            // otherwise ignored.
                                            chatDatas = chatLine.Split(new char[] { splitChar });
                                            if (chatDatas.Length < 13)
                                                continue;

                                            // Clears every message parameter on each line, so no
                                            // value from an earlier line can remain in a slot.
                                            foreach (SQLiteParameter parameter in new SQLiteParameter[] { parameterBlack, parameterNotFriend, parameterMonth_Index, parameterWeek_Index, parameterSay_Id, parameterMu, parameterMy_Index, parameterUnRead, parametermsg, parameterLast_Time, parameterAllPay, parameterPay, parameterRole_Name, parameterRole_Id, parameterkey })
                                                parameter.Value = DBNull.Value;

                                            // Each Convert throws on a non-numeric field. The
                                            // catch block then logs the error and returns false,
                                            // and the whole transaction is discarded, not just
                                            // this line.
                                            int msgType = Convert.ToInt32(chatDatas[7]);
                                            int direction = Convert.ToInt32(chatDatas[1]);
                                            content = (string)DecodeText(chatDatas[6]);
                                            createTime = Convert.ToInt64(chatDatas[5]);
                                            subCategory = Convert.ToInt32(chatDatas[11]);
                                            category = Convert.ToInt32(chatDatas[12]);
                                            // The fourteenth field is optional; only lines with
                                            // more than 13 fields read it.
                                            if (chatDatas.Length > 13)
                                                extra = Convert.ToInt32(chatDatas[13]);
                                            // Lines whose category or subcategory is zero or
                                            // negative are dropped. Fields already converted above
                                            // have still been checked, so a malformed field
                                            // earlier in such a line still aborts the import.
                                            if (category <= 0 || subCategory <= 0)
                                                continue;
                                            // Field 5 is taken as raw DateTime ticks. A time of 0
                                            // gives DateTime.MinValue and the line is skipped,
                                            // while a negative or too-large value throws and fails
                                            // the import.
                                            createDate = new DateTime(createTime);
                                            if (createDate == DateTime.MinValue)
                                                continue;
                                            // Truncates to midnight, so every line of the same
                                            // calendar day shares one dayTicks value; messages at
                                            // 09:10 and 22:45 on one day get the same key.
                                            DateTime day = new DateTime(createDate.Year, createDate.Month, createDate.Day, 0, 0, 0);
                                            dayTicks = day.Ticks;

                                            session = null;
                                            // Looks for an in-memory session with this day and
                                            // category through a DataTable filter expression built
                                            // from resource strings and the two values; at most
                                            // one match is expected, and only the first is used.
                                            sessionlist = dataSession.ChatSession.Select(string.Concat(GetStringResource(274310), dayTicks, GetStringResource(74060), category));
                                            if (sessionlist.Length != 0)
                                            {
                                                session = sessionlist[0];
                                                // An existing session's text grows by appending the
                                                // new content after a resource-held separator, once
                                                // for every message on that day and category.
                                                session[(string)GetStringResource(9290)] = string.Concat(session[(string)GetStringResource(9290)].ToString(), GetStringResource(826), content);
                                            }
                                            else
                                            {
                                                // A new session row takes its category, day and
                                                // subcategory from the first line that creates it;
                                                // later lines for the same day and category leave
                                                // the subcategory unchanged.
                                                session = dataSession.ChatSession.NewRow();
                                                session[(string)GetStringResource(76830)] = category;
                                                session[(string)GetStringResource(75728)] = dayTicks;
                                                session[(string)GetStringResource(73984)] = subCategory;
                                                session[(string)GetStringResource(9290)] = content;
                                                dataSession.ChatSession.Rows.Add(session);
                                            }
                                            // Runs for new and existing sessions alike. The state
                                            // is reset to 0 each time, and the session time
                                            // becomes the createTime of the most recent line,
                                            // which need not be the latest time in the stream.
                                            session[(string)GetStringResource(272672)] = 0;
                                            session[(string)GetStringResource(272556)] = createTime;

                                            // Each accepted line becomes exactly one ChatMessage
                                            // row, linked to its session through the session row's
                                            // key column rather than through a database id, which
                                            // does not exist yet.
                                            DataRow message = dataSession.ChatMessage.NewRow();
                                            // The session row's key is read after it has been
                                            // added to or found in the table; the second phase
                                            // selects messages by this same key.
                                            message[(string)GetStringResource(274330)] = session[(string)GetStringResource(5968)];
                                            message[(string)GetStringResource(10330)] = chatDatas[0];
                                            message[(string)GetStringResource(77092)] = direction;
                                            message[(string)GetStringResource(9374)] = chatDatas[2];
                                            message[(string)GetStringResource(77168)] = Convert.ToInt32(chatDatas[3]);
                                            message[(string)GetStringResource(77266)] = Convert.ToInt32(chatDatas[4]);
                                            message[(string)GetStringResource(185550)] = createTime;
                                            message[(string)GetStringResource(9290)] = content;
                                            message[(string)GetStringResource(77018)] = msgType;
                                            message[(string)GetStringResource(9326)] = extra;
                                            message[(string)GetStringResource(76920)] = Convert.ToInt32(chatDatas[8]);
                                            message[(string)GetStringResource(76724)] = DecodeText(chatDatas[9]);
                                            message[(string)GetStringResource(77424)] = DecodeText(chatDatas[10]);
                                            message[(string)GetStringResource(73984)] = subCategory;
                                            message[(string)GetStringResource(76830)] = category;
                                            // Both flag columns are set per message from its
                                            // content; one starts at 0 here and may be set to 1 by
                                            // the checks below.
                                            message[(string)GetStringResource(274340)] = 0;

                                            // For type 10000 with non-empty content, each of two
                                            // resource-held substrings sets its own flag column;
                                            // the content can set both.
                                            if (msgType == 10000 && !string.IsNullOrEmpty(content))
                                            {
                                                if (content.IndexOf((string)GetStringResource(272230)) > -1)
                                                    message[(string)GetStringResource(274352)] = 1;
                                                if (content.IndexOf((string)GetStringResource(272238)) > -1)
                                                    message[(string)GetStringResource(274368)] = 1;
                                            }
                                            // A type 1 message with direction 1 whose content
                                            // contains a third resource-held substring also sets
                                            // the second flag.
                                            if (msgType == 1 && direction == 1 && !string.IsNullOrEmpty(content) && content.IndexOf((string)GetStringResource(272252)) > -1)
                                                message[(string)GetStringResource(274368)] = 1;

                                            // Only the nine listed message types add to the
                                            // per-direction counters: direction 0 increments one
                                            // column, direction 1 the other, and any other
                                            // direction value counts in neither.
                                            if (msgType == 1 || msgType == 3 || msgType == 34 || msgType == 42 || msgType == 43 || msgType == 47 || msgType == 48 || msgType == 49 || msgType == 62)
                                            {
                                                if (direction == 0)
                                                    session[(string)GetStringResource(272640)] = Convert.ToInt32(session[(string)GetStringResource(272640)]) + 1;
                                                else if (direction == 1)
                                                    session[(string)GetStringResource(272656)] = Convert.ToInt32(session[(string)GetStringResource(272656)]) + 1;
                                            }

                                            // The message row is added before its flag is read
                                            // back into the session total on the next line.
                                            dataSession.ChatMessage.Rows.Add(message);
                                            // The session's flag total rises by this message's
                                            // first flag value, so it ends as the sum of that flag
                                            // over all of the session's messages.
                                            session[(string)GetStringResource(272608)] = Convert.ToInt32(session[(string)GetStringResource(272608)]) + Convert.ToInt32(message[(string)GetStringResource(274352)]);
                                            // Appends this message's field 8 value to the
                                            // session's list text, then splits the list on '|'
                                            // with empty entries dropped, and stores what
                                            // JoinDistinct returns from those pieces.
                                            joined = string.Concat(session[(string)GetStringResource(272582)].ToString(), GetStringResource(30452), message[(string)GetStringResource(76920)].ToString());
                                            session[(string)GetStringResource(272582)] = JoinDistinct(joined.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                                        }
                                    }

                                    // Second phase: each in-memory session is written first, so
                                    // that its database id is known before its messages are
                                    // inserted with that id.
                                    for (int index = 0; index < dataSession.ChatSession.Rows.Count; index++)
                                    {
                                        DataRow sessionRow = dataSession.ChatSession.Rows[index];
                                        // category now holds the session row's in-memory key,
                                        // which is used below to pick out its messages; type holds
                                        // the category value stored in the row.
                                        category = Convert.ToInt32(sessionRow[(string)GetStringResource(5968)]);
                                        type = Convert.ToInt32(sessionRow[(string)GetStringResource(76830)]);
                                        // The lookup is built by string concatenation from the
                                        // type and the day ticks, both taken from the row, not
                                        // from parameters.
                                        dbCommandOld.CommandText = string.Concat(new object[] { GetStringResource(274396), type, GetStringResource(274482), sessionRow[(string)GetStringResource(75728)].ToString() });
                                        // A lookup that finds no row yields null, which
                                        // Convert.ToInt32 turns into 0 and sends the session down
                                        // the insert branch.
                                        sessionId = Convert.ToInt32(dbCommandOld.ExecuteScalar());
                                        parameterTypesearch.Value = type;
                                        parameterSubTypesearch.Value = Convert.ToInt32(sessionRow[(string)GetStringResource(73984)]);
                                        parameterDaysearch.Value = Convert.ToInt64(sessionRow[(string)GetStringResource(75728)]);
                                        parameterLastTimesearch.Value = new DateTime(Convert.ToInt64(sessionRow[(string)GetStringResource(272556)]));
                                        parameterTextsearch.Value = sessionRow[(string)GetStringResource(9290)].ToString();
                                        parameterFlagCountsearch.Value = Convert.ToInt32(sessionRow[(string)GetStringResource(272608)]);
                                        parameterReceiveCountsearch.Value = Convert.ToInt32(sessionRow[(string)GetStringResource(272640)]);
                                        parameterSendCountsearch.Value = Convert.ToInt32(sessionRow[(string)GetStringResource(272656)]);
                                        parameterListsearch.Value = sessionRow[(string)GetStringResource(272582)].ToString();
                                        parameterStatesearch.Value = Convert.ToInt32(sessionRow[(string)GetStringResource(272672)]);
                                        // A positive id means a stored session already covers this
                                        // type and day. The update overwrites its text, counts,
                                        // list and state with the in-memory values of this import,
                                        // and does not add them to what was stored.
                                        if (sessionId > 0)
                                        {
                                            parameterIdsearch.Value = sessionId;
                                            dbCommandOld.CommandText = (string)GetStringResource(274512);
                                            dbCommandOld.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            // The insert statement returns the new session's id as
                                            // its scalar result, and that id tags the messages
                                            // below.
                                            dbCommandOld.CommandText = (string)GetStringResource(274920);
                                            sessionId = Convert.ToInt32(dbCommandOld.ExecuteScalar());
                                        }
                                        // Messages are written only when a usable id came back;
                                        // with an id of 0 they stay only in memory and are dropped
                                        // when the method returns.
                                        if (sessionId != 0)
                                        {
                                            // Selects the messages whose link column equals this
                                            // session's in-memory key, so each message is written
                                            // once, under the session row it was grouped into.
                                            DataRow[] messages = dataSession.ChatMessage.Select(string.Concat(GetStringResource(275428), category));
                                            foreach (DataRow data in messages)
                                            {
                                                parameterkey.Value = data[(string)GetStringResource(10330)].ToString();
                                                parameterRole_Id.Value = Convert.ToInt32(data[(string)GetStringResource(77092)]);
                                                parameterRole_Name.Value = data[(string)GetStringResource(9374)].ToString();
                                                parameterPay.Value = Convert.ToInt32(data[(string)GetStringResource(77168)]);
                                                parameterAllPay.Value = Convert.ToInt32(data[(string)GetStringResource(77266)]);
                                                parameterLast_Time.Value = Convert.ToInt64(data[(string)GetStringResource(185550)]);
                                                parametermsg.Value = data[(string)GetStringResource(9290)].ToString();
                                                parameterUnRead.Value = Convert.ToInt32(data[(string)GetStringResource(77018)]);
                                                parameterMy_Index.Value = Convert.ToInt32(data[(string)GetStringResource(76920)]);
                                                parameterMu.Value = data[(string)GetStringResource(76724)].ToString();
                                                parameterSay_Id.Value = data[(string)GetStringResource(77424)].ToString();
                                                parameterWeek_Index.Value = Convert.ToInt32(data[(string)GetStringResource(73984)]);
                                                parameterMonth_Index.Value = Convert.ToInt32(data[(string)GetStringResource(76830)]);
                                                parameterNotFriend.Value = Convert.ToInt32(data[(string)GetStringResource(274352)]);
                                                parameterBlack.Value = Convert.ToInt32(data[(string)GetStringResource(274368)]);
                                                // Every message in this session is written with the
                                                // database id from the lookup or the insert.
                                                parameterTop1.Value = sessionId;
                                                parameterUpdate_Id.Value = Convert.ToInt32(data[(string)GetStringResource(9326)]);
                                                // One insert per message; a duplicate key or other
                                                // constraint failure raises an exception and rolls
                                                // back the entire import.
                                                command.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }
                            }

                            // Commit happens only after all sessions and all messages have been
                            // written; any exception before this point means nothing from this
                            // call persists.
                            transaction.Commit();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure is logged with the full exception text and reported as false;
                    // readline then holds the number of lines read before the failure.
                    WriteLog(string.Concat(GetStringResource(272280), e.ToString()));
                    return false;
                }
            }
            // Reached only after a successful commit.
            return true;
        }
    }
}
