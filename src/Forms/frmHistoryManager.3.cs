/*
 * Writes an export file of stored chat history and keeps placeholder text in a filter box.
 * ExportHistory goes through each row of the history table and writes one cell for each chosen
 * column, resolving owner and operator ids to names. It then reads that row's messages for the
 * given time range and writes each one with its sender, time and type label. UsersById is filled
 * as senders are loaded, so later messages from a known sender need no reload. The two click
 * handlers work as a pair: one puts gray default text into a blank box, and the other removes that
 * exact text and turns the color back to black.
 */
namespace WeChat.Forms
{
    public partial class frmHistoryManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the file name, writes a header with the counts and column titles, then writes one
        /// block per history row. Everything goes through one writer, which is flushed and then
        /// disposed at the end; count3 appears in both the file name and the header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportHistory(string outputDir, System.Collections.Generic.Dictionary<string, string> columns, int count1, int count2, int count3, int count4, WeChat.DS.MsgData data, System.DateTime startTime, System.DateTime endTime)
        {
            // The name is joined from a provider value, a separator, the current local time in a
            // looked-up format, another separator, count3 and a suffix. Two exports with the same
            // count3 inside the same formatted time unit get the same name.
            string fileName = SessionProvider.ResourceProvider.zkBaTMCd7Q()
                + StringTable.StringLookup.HmSYV5FcJ9g(1926)
                + System.DateTime.Now.ToString(StringTable.StringLookup.HmSYV5FcJ9g(30694))
                + StringTable.StringLookup.HmSYV5FcJ9g(1926)
                + count3
                + StringTable.StringLookup.HmSYV5FcJ9g(74370);

            fileName = System.IO.Path.Combine(outputDir, fileName);

            // AppendText creates the file if it is missing and otherwise appends to it, so a name
            // clash adds this export to the end of the earlier one instead of overwriting it.
            using (System.IO.StreamWriter writer = System.IO.File.AppendText(fileName))
            {
                writer.WriteLine(AppStateStore.SettingsProvider.oP49z9K7jX());
                writer.WriteLine(StringTable.StringLookup.HmSYV5FcJ9g(74384));
                // The header line carries the number of chosen columns and all four counts, joined
                // by looked-up fragments.
                writer.WriteLine(StringTable.StringLookup.HmSYV5FcJ9g(74438) + columns.Count + StringTable.StringLookup.HmSYV5FcJ9g(74476) + SessionProvider.ResourceProvider.zkBaTMCd7Q() + StringTable.StringLookup.HmSYV5FcJ9g(74582) + count1 + StringTable.StringLookup.HmSYV5FcJ9g(74594) + count2 + StringTable.StringLookup.HmSYV5FcJ9g(74600) + count3 + StringTable.StringLookup.HmSYV5FcJ9g(74618) + count4 + StringTable.StringLookup.HmSYV5FcJ9g(74630));
                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74658));

                foreach (System.Collections.Generic.KeyValuePair<string, string> header in columns)
                {
                    // A title whose key equals the row-id key gets an extra looked-up fragment.
                    // Every other title is written the same way from the column's display value.
                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74670) + (string.Compare(header.Key, StringTable.StringLookup.HmSYV5FcJ9g(5968)) == 0 ? StringTable.StringLookup.HmSYV5FcJ9g(74682) : "") + StringTable.StringLookup.HmSYV5FcJ9g(73544) + header.Value + StringTable.StringLookup.HmSYV5FcJ9g(74708));
                }

                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74722));

                //聊天数据
                foreach (System.Data.DataRow row in data.HistoryMsg.Rows)
                {
                    // A fresh HistoryQuery is made for each row and linked to this form through
                    // acj. Each queued callback therefore keeps its own wherSql instead of seeing
                    // a later row's filter.
                    frmHistoryManager.HistoryQuery query = new frmHistoryManager.HistoryQuery();
                    query.acj = this;

                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74736) + row[StringTable.StringLookup.HmSYV5FcJ9g(5968)].ToString() + StringTable.StringLookup.HmSYV5FcJ9g(74852));

                    foreach (System.Collections.Generic.KeyValuePair<string, string> column in columns)
                    {
                        if (string.Compare(column.Key, StringTable.StringLookup.HmSYV5FcJ9g(5968)) == 0)
                        {
                            // Under the row-id key, the cell shows a different field of the row,
                            // not the id. Every cell value is HTML-encoded before it is written.
                            writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74866) + System.Net.WebUtility.HtmlEncode(row[StringTable.StringLookup.HmSYV5FcJ9g(74902)].ToString()) + StringTable.StringLookup.HmSYV5FcJ9g(74912));
                        }
                        else if (string.Compare(column.Key, StringTable.StringLookup.HmSYV5FcJ9g(73984)) == 0)
                        {
                            int ownerId = WeChat.Code.CheckData.Check_Int(row[column.Key]);
                            string ownerName = string.Empty;

                            // Owner names come only from UserCache, and nothing is loaded here. An
                            // unknown id writes the provider fallback text. CName wins, and
                            // NickName is used when CName is null or empty, even if NickName is
                            // empty too.
                            if (UserCache.ContainsKey(ownerId))
                            {
                                WeChat.Models.UserItem owner = UserCache[ownerId];
                                ownerName = string.IsNullOrEmpty(owner.CName) ? owner.NickName : owner.CName;
                            }
                            else
                            {
                                ownerName = SessionProvider.ResourceProvider.L6ValhlbtS();
                            }

                            writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74934) + System.Net.WebUtility.HtmlEncode(ownerName) + StringTable.StringLookup.HmSYV5FcJ9g(74946));
                        }
                        else if (string.Compare(column.Key, StringTable.StringLookup.HmSYV5FcJ9g(74960)) == 0)
                        {
                            WeChat.Models.OperatorItem operatorItem = WeChat.Code.GlobalHelper.GetOperator(WeChat.Code.CheckData.Check_Int(row[column.Key]));
                            // When GetOperator finds nothing, the fallback text is written without
                            // encoding; a found operator's name is encoded.
                            if (operatorItem == null)
                            {
                                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74934) + SessionProvider.ResourceProvider.L6ValhlbtS() + StringTable.StringLookup.HmSYV5FcJ9g(74946));
                            }
                            else
                            {
                                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74934) + System.Net.WebUtility.HtmlEncode(operatorItem.name) + StringTable.StringLookup.HmSYV5FcJ9g(74946));
                            }
                        }
                        else
                        {
                            // Any other key writes the field as returned by Check_String, encoded.
                            writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74934) + System.Net.WebUtility.HtmlEncode(WeChat.Code.CheckData.Check_String(row[column.Key])) + StringTable.StringLookup.HmSYV5FcJ9g(74946));
                        }
                    }

                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74722));
                    // After the cells close, a second block opens, tagged with the same row id.
                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74992) + row[StringTable.StringLookup.HmSYV5FcJ9g(5968)].ToString() + StringTable.StringLookup.HmSYV5FcJ9g(75046));
                    // That block carries columns.Count, the same number written in the header.
                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(75102) + columns.Count + StringTable.StringLookup.HmSYV5FcJ9g(75132));

                    string account = WeChat.Code.CheckData.Check_String(row[StringTable.StringLookup.HmSYV5FcJ9g(10330)]);
                    int userId = WeChat.Code.CheckData.Check_Int(row[StringTable.StringLookup.HmSYV5FcJ9g(73984)]);
                    int rowId = WeChat.Code.CheckData.Check_Int(row[StringTable.StringLookup.HmSYV5FcJ9g(5968)]);
                    // The filter combines the account, the owner id and the row id. A null account
                    // becomes empty. Single quotes are doubled, so an account such as O'Brien
                    // stays inside one SQL string literal. The two ids are ints and need no
                    // quoting.
                    query.wherSql = StringTable.StringLookup.HmSYV5FcJ9g(74006) + (account ?? string.Empty).Replace("'", "''") + StringTable.StringLookup.HmSYV5FcJ9g(74024) + userId + StringTable.StringLookup.HmSYV5FcJ9g(74060) + rowId;
                    // BeginInvoke queues query.ack on the form's thread and returns without
                    // waiting. When ack runs compared with the lines below depends on which thread
                    // runs this method.
                    this.BeginInvoke(new System.Action(query.ack));

                    // The messages for this row are read for startTime to endTime with the filter
                    // above. A null or empty result writes one fallback fragment instead.
                    System.Collections.Generic.List<WeChat.Models.MsgItem> messages = WeChat.Code.LocalDataManage.GetChatData(startTime, endTime, query.wherSql, StringTable.StringLookup.HmSYV5FcJ9g(74240));
                    if (messages != null && messages.Count > 0)
                    {
                        string content = string.Empty;
                        foreach (WeChat.Models.MsgItem msg in messages)
                        {
                            // Every branch assigns content, so no text carries over from the
                            // previous message. Type 1 keeps the raw text, listed types get fixed
                            // labels, and any other type gets the provider default.
                            if (msg.Type == 1)
                            {
                                content = msg.Content;
                            }
                            else if (msg.Type == 3)
                            {
                                content = StringTable.StringLookup.HmSYV5FcJ9g(5234);
                            }
                            else if (msg.Type == 34)
                            {
                                content = StringTable.StringLookup.HmSYV5FcJ9g(65006);
                            }
                            else if (msg.Type == 49)
                            {
                                content = StringTable.StringLookup.HmSYV5FcJ9g(30354);
                            }
                            else if (msg.Type == 62 || msg.Type == 43)
                            {
                                content = StringTable.StringLookup.HmSYV5FcJ9g(65154);
                            }
                            else if (msg.Type == 10000 || msg.Type == 10002)
                            {
                                // Regex.Replace throws ArgumentNullException when Content is null.
                                // That would end the export with a partly written file, though
                                // using still disposes the writer.
                                content = System.Text.RegularExpressions.Regex.Replace(msg.Content, StringTable.StringLookup.HmSYV5FcJ9g(29794), "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            }
                            else
                            {
                                content = SessionProvider.ResourceProvider.nTEWSOEh3Q();
                            }

                            string senderName = string.Empty;
                            // Kind 0 and other kinds use different fragments and different name
                            // rules.
                            if (msg.Kind == 0)
                            {
                                if (UsersById.ContainsKey(msg.FromUserID))
                                {
                                    WeChat.Models.UserItem cachedUser = UsersById[msg.FromUserID];
                                    senderName = string.IsNullOrEmpty(cachedUser.CName) ? cachedUser.NickName : cachedUser.CName;
                                }
                                else
                                {
                                    // The fallback name is set first and kept unless the load
                                    // succeeds.
                                    senderName = SessionProvider.ResourceProvider.cFKavxEoNh();
                                    WeChat.Models.UserItem loadedUser = WeChat.Code.LocalDataManage.GetUserItemByID(msg.FromUserID);
                                    if (loadedUser != null)
                                    {
                                        senderName = string.IsNullOrEmpty(loadedUser.CName) ? loadedUser.NickName : loadedUser.CName;

                                        // A loaded user is cached so later messages reuse it, and
                                        // the ContainsKey check keeps Add from throwing on a
                                        // duplicate key. A sender that is not found is never
                                        // cached and is looked up again for every message.
                                        if (!UsersById.ContainsKey(msg.FromUserID)) { UsersById.Add(msg.FromUserID, loadedUser); }
                                    }
                                }

                                if (!string.IsNullOrEmpty(msg.OperatorName))
                                {
                                    // Only Kind 0 appends the operator name, wrapped in looked-up
                                    // fragments.
                                    senderName += (StringTable.StringLookup.HmSYV5FcJ9g(438) + msg.OperatorName + StringTable.StringLookup.HmSYV5FcJ9g(1888));
                                }

                                // new DateTime(long) reads CreateTime as ticks, so a value of 0
                                // would show as midnight on 1 January of year 1.
                                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(75140) + System.Net.WebUtility.HtmlEncode(senderName) + StringTable.StringLookup.HmSYV5FcJ9g(75190) + new System.DateTime(msg.CreateTime).ToString(StringTable.StringLookup.HmSYV5FcJ9g(65698)) + StringTable.StringLookup.HmSYV5FcJ9g(75204) + System.Net.WebUtility.HtmlEncode(content) + StringTable.StringLookup.HmSYV5FcJ9g(75258));
                            }
                            else
                            {
                                if (UsersById.ContainsKey(msg.FromUserID))
                                {
                                    WeChat.Models.UserItem cachedContact = UsersById[msg.FromUserID];
                                    // The name order is GroupUser first, then RemarkName, then
                                    // NickName.
                                    senderName = !string.IsNullOrEmpty(msg.GroupUser) ? msg.GroupUser : string.IsNullOrEmpty(cachedContact.RemarkName) ? cachedContact.NickName : cachedContact.RemarkName;
                                }
                                else
                                {
                                    senderName = SessionProvider.ResourceProvider.cFKavxEoNh();
                                    WeChat.Models.UserItem loadedContact = WeChat.Code.LocalDataManage.GetUserItemByID(msg.FromUserID);
                                    if (loadedContact != null)
                                    {
                                        // The same order is used for a freshly loaded contact,
                                        // which is cached like a Kind 0 sender.
                                        senderName = !string.IsNullOrEmpty(msg.GroupUser) ? msg.GroupUser : string.IsNullOrEmpty(loadedContact.RemarkName) ? loadedContact.NickName : loadedContact.RemarkName;

                                        if (!UsersById.ContainsKey(msg.FromUserID)) { UsersById.Add(msg.FromUserID, loadedContact); }
                                    }
                                }

                                writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(75274) + System.Net.WebUtility.HtmlEncode(senderName) + StringTable.StringLookup.HmSYV5FcJ9g(75190) + new System.DateTime(msg.CreateTime).ToString(StringTable.StringLookup.HmSYV5FcJ9g(65698)) + StringTable.StringLookup.HmSYV5FcJ9g(75328) + System.Net.WebUtility.HtmlEncode(content) + StringTable.StringLookup.HmSYV5FcJ9g(75258));
                            }
                        }
                    }
                    else
                    {
                        writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(75388));
                    }

                    // These two writes close the message block and then the row.
                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74946));
                    writer.Write(StringTable.StringLookup.HmSYV5FcJ9g(74722));
                }

                // The closing line ends the file content, and Flush pushes any buffered text
                // before the writer is disposed.
                writer.WriteLine(StringTable.StringLookup.HmSYV5FcJ9g(75404));
                writer.Flush();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object sender, System.EventArgs e)
        {
            // Refresh only calls Ro1lbm2id3, with no arguments.
            Ro1lbm2id3();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSearchClick(object sender, System.EventArgs e)
        {
            // The text is trimmed first, so a box holding only whitespace counts as empty.
            bool isEmpty = IsNullOrEmptyText(TrimText(GetControlText(this.filterTextBox)));

            // Only a blank box gets the default text in gray; typed text is left alone.
            if (!isEmpty) { return; }

            SetControlText(this.filterTextBox, GetDefaultSetting());
            SetControlForeColor(this.filterTextBox, GetGrayColor());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClearFilterClick(object sender, System.EventArgs e)
        {
            // The box must match the default setting exactly, so text a user typed that equals it
            // is also treated as the placeholder.
            bool isPlaceholder = CompareStrings(GetControlText(this.filterTextBox), GetDefaultSetting()) == 0;

            if (!isPlaceholder) { return; }

            // The color goes back to black before the text is cleared, so whatever the user types
            // next is not gray.
            SetControlForeColor(this.filterTextBox, GetBlackColor());
            SetControlText(this.filterTextBox, "");
        }
    }
}
