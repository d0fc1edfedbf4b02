using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataModule;
using Localization;
using WeChat.Code;
using WeChat.Controls;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 历史
    /// </summary>
    public partial class frmHistoryManager : Form
    {
        #region GenerateHtml 生成文档数据

        /// <summary>
        /// 生成数据
        /// </summary>
        /// <param name="ShowTimeSpan"></param>
        /// <param name="DicParms"></param>
        /// <param name="totalsize"></param>
        /// <param name="voicesize"></param>
        /// <param name="imagesize"></param>
        /// <param name="filessize"></param>
        /// <param name="DT"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        private void GenerateHtml(string ShowTimeSpan, Dictionary<string,string> DicParms, int totalsize, int voicesize, int imagesize, int filessize, MsgData DT, 
            DateTime StartTime, DateTime EndTime)
        {
            string fileName = ResourceStrings.Text159() + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + "_" + imagesize + ".html";
            fileName = Path.Combine(ShowTimeSpan, fileName);

            // AppendText creates the file or appends to an existing one. The millisecond timestamp
            // in the name keeps separate reports from landing in one file.
            using (StreamWriter output = System.IO.File.AppendText(fileName))
            {
                output.WriteLine(SettingsProvider.GetHtmlHeadInfo());
                //Begin body document
                output.WriteLine("    <body>");

                //Table top info with the totals
                output.WriteLine(string.Concat("        <table class=\"gridtable\" width=\"100%\"><tr><th colspan=\"2\">聊天历史记录</th></tr><tr><td align=\"right\" style=\"width:200px;\">张数：", DicParms.Count, ",备注：", ResourceStrings.Text159(), ",大小：", totalsize, ",语音：", voicesize, ",图片：", imagesize, ",文件：", filessize, "</td>"));
                //Iterate the dictionary that holds the different parameters used to generate the report
                output.Write("<td></td>");

                foreach (KeyValuePair<string, string> parm in DicParms)
                {
                    output.Write(string.Concat("<td>", string.Compare(parm.Key, "FriendId") == 0 ? "<b>" : "", ":", System.Net.WebUtility.HtmlEncode(parm.Value), "</td>"));
                }
                output.Write("</table>");
                //end of table top

                foreach (DataRow d in DT.HistoryMsg.Rows)
                {                    
                    //fields with report header
                    output.Write(string.Concat("<table class=\"gridtable\" border=\"1\"><tr><th>FriendId ", System.Net.WebUtility.HtmlEncode(d["FriendId"].ToString()), "</th></tr>"));
                    foreach (KeyValuePair<string, string> di in DicParms)
                    {
                        if (string.Compare(di.Key, "FriendId") == 0)
                        {
                            output.Write(string.Concat("<tr><th>FriendName ", System.Net.WebUtility.HtmlEncode(d["FriendName"].ToString()), "</th></tr>"));
                        }
                        else if (string.Compare(di.Key, "AccountId") == 0)
                        {                            
                            // The AccountId column is resolved through ContactsById. Ids not found
                            // there are shown as the Text175 placeholder.
                            int friendId = CheckData.Check_Int(d[di.Key]);
                            string displayName = string.Empty;
                            //Search the UserID in the User dictionary and return a friendly name
                            if (ContactsById.ContainsKey(friendId))
                            {
                                UserItem ui = ContactsById[friendId];
                                displayName = string.IsNullOrEmpty(ui.CName) ? ui.NickName : ui.CName;
                            }
                            else
                            {
                                displayName = ResourceStrings.Text175();
                            }
                            output.Write(string.Concat("<tr><th>", System.Net.WebUtility.HtmlEncode(displayName), "</th></tr>"));                            
                        }
                        else if (string.Compare(di.Key, "OperatorId") == 0)
                        {
                            OperatorItem operatorItem = GlobalHelper.GetOperator(CheckData.Check_Int(d[di.Key]));
                            // An unknown operator id prints the placeholder rather than failing.
                            if (operatorItem == null)
                            {                               
                                output.Write(string.Concat("<tr><th>", ResourceStrings.Text175(), "</th></tr>"));
                            }
                            else
                            {
                                output.Write(string.Concat("<tr><th>", System.Net.WebUtility.HtmlEncode(operatorItem.name), "</th></tr>"));
                            }

                        }
                        else
                        {
                            //Print and work with rest of columns
                            output.Write(string.Concat("<tr><th>", System.Net.WebUtility.HtmlEncode(CheckData.Check_String(d[di.Key])), "</th></tr>"));                            
                        }
                    }
                    output.Write("</table>");
                    output.Write(string.Concat("<table class=\"gridtable\" border=\"1\"><tr><th style=\"width:110px;\">FriendId</th><th style=\"width:300px;\">", System.Net.WebUtility.HtmlEncode(d["FriendId"].ToString()), "</th><th>内容</th></tr>"));
                    output.Write(string.Concat("<tr><td align=\"left\">Count ", DicParms.Count, "</td></tr>"));

                    string searchID = CheckData.Check_String(d["UserName"]);
                    int accountID = CheckData.Check_Int(d["AccountId"]);
                    int friendID = CheckData.Check_Int(d["FriendId"]);
                    // Same escaping as the query filter. The ids come from Check_Int, so they go
                    // in unquoted.
                    string whereSql = string.Concat(" AND UserName='", searchID.Replace("'", "''"), "' AND AccountId=", accountID, " AND FriendId=", friendID);
                    // BeginInvoke queues the progress-bar reset on the UI thread without waiting.
                    // The query below may start before it runs.
                    this.BeginInvoke(new Action(() =>
                    {
                        this.pbLoading.Value = 0;
                        this.pbLoading.Visible = true;
                    }));
                    List<MsgItem> inMem = LocalDataManage.GetChatData(StartTime, EndTime, whereSql, "ORDER BY CreateTime");
                    if (inMem != null && inMem.Count > 0)
                    {
                        // Every branch below assigns this, so no text carries over from the
                        // previous message.
                        string msgConent = string.Empty;
                        foreach (MsgItem pros in inMem)
                        {
                            if (pros.Type == 1)
                            {
                                msgConent = pros.Content;
                            }
                            else if (pros.Type == 3)
                            {
                                msgConent = "[image message:]";                                
                            }
                            else if (pros.Type == 34)
                            {
                                msgConent = "[sound message:]";
                            }
                            else if (pros.Type == 49)
                            {
                                msgConent = "[application message:]";                                
                            }
                            else if (pros.Type == 62 || pros.Type == 43)
                            {
                                msgConent = "[News message:]";
                            }
                            else if (pros.Type == 10000 || pros.Type == 10002)
                            {
                                // Removes every <...> span, non-greedy and across newlines,
                                // leaving only the text between tags; "<b>Hi</b>\nthere" becomes
                                // "Hi\nthere".
                                msgConent = Regex.Replace(pros.Content, @"<((.|\n)+?)>", "", RegexOptions.IgnoreCase);                                
                            }
                            else
                            {
                                // Message types not matched above get the generic Text107 label
                                // instead of their content.
                                msgConent = ResourceStrings.Text107();                                
                            }                            
                            
                            string displayname = string.Empty;
                            // Kind 0 rows use the contact's CName or NickName and are aligned
                            // left. Other rows are aligned right.
                            if (pros.Kind == 0)
                            {
                                if (UserItemsById.ContainsKey(pros.FromUserID))
                                {
                                    UserItem ui = UserItemsById[pros.FromUserID];
                                    displayname = string.IsNullOrEmpty(ui.CName) ? ui.NickName : ui.CName;
                                }
                                else
                                {
                                    // The Text155 placeholder stays when the sender is in neither
                                    // the cache nor local storage. A user fetched from storage is
                                    // cached, so later messages from the same sender skip the
                                    // lookup. Dictionary.Add throws on a duplicate key, hence the
                                    // check.
                                    displayname = ResourceStrings.Text155();
                                    UserItem ui = LocalDataManage.GetUserItemByID(pros.FromUserID);
                                    if (ui != null)
                                    {
                                        displayname = string.IsNullOrEmpty(ui.CName) ? ui.NickName : ui.CName;
                                        if (!UserItemsById.ContainsKey(pros.FromUserID))
                                        {
                                            UserItemsById.Add(pros.FromUserID, ui);
                                        }
                                    }
                                }

                                if (!string.IsNullOrEmpty(pros.OperatorName))
                                {
                                    displayname = string.Concat(displayname, "(Processor ", pros.OperatorName, ":)");
                                }
                                // CreateTime is taken as a tick count for the DateTime
                                // constructor.
                                output.Write(string.Concat("<tr><td>", System.Net.WebUtility.HtmlEncode(displayname), "[", new DateTime(pros.CreateTime).ToString("yyyy-MM-dd HH:mm:ss"), "]</td><td align=\"left\">", System.Net.WebUtility.HtmlEncode(msgConent), "</td></tr>"));
                            }
                            else
                            {
                                //If not my own msg, get from target user's msg
                                if (UserItemsById.ContainsKey(pros.FromUserID))
                                {
                                    UserItem ui = UserItemsById[pros.FromUserID];
                                    displayname = !string.IsNullOrEmpty(pros.GroupUser) ? pros.GroupUser : (string.IsNullOrEmpty(ui.RemarkName) ? ui.NickName : ui.RemarkName);
                                }
                                else
                                {
                                    // Same fallback and caching as the Kind 0 branch. Here the
                                    // group member name wins over the remark or nick name.
                                    displayname = ResourceStrings.Text155();
                                    UserItem ui = LocalDataManage.GetUserItemByID(pros.FromUserID);
                                    if (ui != null)
                                    {
                                        displayname = !string.IsNullOrEmpty(pros.GroupUser) ? pros.GroupUser : (string.IsNullOrEmpty(ui.RemarkName) ? ui.NickName : ui.RemarkName);
                                        if (!UserItemsById.ContainsKey(pros.FromUserID))
                                        {
                                            UserItemsById.Add(pros.FromUserID, ui);
                                        }
                                    }
                                }

                                output.Write(string.Concat("<tr><td>", System.Net.WebUtility.HtmlEncode(displayname), "[", new DateTime(pros.CreateTime).ToString("yyyy-MM-dd HH:mm:ss"), "]</td><td align=\"right\">", System.Net.WebUtility.HtmlEncode(msgConent), "</td></tr>"));
                            }
                        }
                    }
                    else
                    {
                        //Write no message                        
                        output.Write("         <tr><td><b>No data</b></td></tr>");
                    }
                    output.Write("</th></tr>");

                    output.Write("</table>");
                }

                output.WriteLine("        <br />\r\n    </body>\r\n</html>");
                output.Flush();
            }
        }

        #endregion

        // refresh
        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshHistory();
        }

        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            // An empty box is refilled with the placeholder text in gray. The refill fires this
            // handler again, but the text is no longer empty then.
            if (string.IsNullOrEmpty(SearchTextBox.Text.Trim()))
            {
                SearchTextBox.Text = (string)GetSharedValueFive();
                SearchTextBox.ForeColor = Color.Gray;
            }
        }

        private void OnSearchTextValidated(object sender, EventArgs e)
        {
            // Leaving the box with the placeholder still in it clears it, so the placeholder is
            // never kept as input.
            if (string.Compare(SearchTextBox.Text, (string)GetSharedValueFive()) == 0)
            {
                SearchTextBox.ForeColor = Color.Black;
                SearchTextBox.Text = "";
            }
        }

        // query
        private void OnQueryClick(object sender, EventArgs e)
        {
            try
            {
                // The placeholder text never becomes the keyword filter.
                TitleText = string.Empty;
                if (string.Compare(SearchTextBox.Text, (string)GetSharedValueFive()) != 0 && IsSafeSql(SearchTextBox.Text.Trim()))
                {
                    TitleText = SearchTextBox.Text.Trim();
                }

                DateTime dtNow = DateTime.Now;
                // Presets count back from today's midnight, not from now. Option 1 starts at 00:00
                // seven days before today, so it spans today plus the previous seven whole days.
                DateTime today = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 0, 0, 0);

                int index = OperatorComboBox.SelectedIndex;
                switch (index)
                {
                    // Index 0 uses a fixed early date as the lower bound, so no date filter
                    // applies in practice.
                    case 0: FilterStartTime = new DateTime(1975, 1, 1); break;
                    case 1: FilterStartTime = today.AddDays(-7); break;
                    case 2: FilterStartTime = today.AddDays(-30); break;
                    case 3: FilterStartTime = today.AddDays(-60); break;
                    case 4: FilterStartTime = today.AddDays(-90); break;
                }
                // End is the last second of today for every preset. Only the custom range below
                // replaces it.
                FilterEndTime = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 23, 59, 59);
                // Index 5 takes both bounds from the date pickers as they stand. Any index outside
                // 0-5 leaves FilterStartTime at its previous value.
                if (index == 5)
                {
                    FilterStartTime = startDatePicker.Value;
                    FilterEndTime = endDatePicker.Value;
                }

                // A new query always starts on the first page with the count reset, whatever page
                // was shown before.
                toolStrip.CurrentPageIndex = 1;
                toolStrip.RecordCount = 0;
                object current = HistoryBindingSource.Current;
                // With no row selected, or before the user cache exists, the results are cleared
                // and nothing is loaded.
                if (current == null || UserItemsById == null)
                {
                    ResultLabel.Text = "";
                    ClearDocumentText("");
                    return;
                }

                DataRowView row = (DataRowView)current;
                string userName = CheckData.Check_String(row["UserName"]);
                int accountID = CheckData.Check_Int(row["AccountId"]);
                int friendID = CheckData.Check_Int(row["FriendId"]);
                // Cleared so that the users for the new selection are looked up again.
                PeerUser = null;
                SelectedUser = null;

                // Doubling single quotes keeps a quote in the user name from ending the SQL
                // literal. The ids are ints and are appended as they are.
                KeywordFilter = string.Concat(" AND UserName='", userName.Replace("'", "''"), "' AND AccountId=", accountID, " AND FriendId=", friendID);
                if (!string.IsNullOrEmpty(departmentId))
                {
                    KeywordFilter = string.Concat(KeywordFilter, " AND DepartmentId='", departmentId.Replace("'", "''"), "'");
                }
                if (!string.IsNullOrEmpty(operatorId))
                {
                    KeywordFilter = string.Concat(KeywordFilter, " AND OperatorId='", operatorId.Replace("'", "''"), "'");
                }
                else if (ComboOperator > 0)
                {
                    KeywordFilter = string.Concat(KeywordFilter, " AND OperatorId='", ComboOperator, "'");
                }
                if (!string.IsNullOrEmpty(TitleText))
                {
                    // Only single quotes are doubled here, so % and _ typed by the user still act
                    // as LIKE wildcards.
                    KeywordFilter = string.Concat(KeywordFilter, " AND Content LIKE '%", TitleText.Replace("'", "''"), "%'");
                }

                ExportPath = "ORDER BY CreateTime";
                // Page size is fixed at 10 on every query.
                toolStrip.PageSize = 10;
                object[] parms = new object[] { toolStrip.CurrentPageIndex, toolStrip.PageSize, FilterStartTime, FilterEndTime, KeywordFilter, ExportPath };
                // Action.BeginInvoke runs LoadHistory on a thread-pool thread, so the click
                // handler returns at once. Exceptions thrown inside LoadHistory do not reach the
                // catch below. The parms array holds the page, size, dates and filter as they were
                // at click time.
                new Action(() => LoadHistory(accountID, friendID, parms)).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogMessage(string.Concat("导出数据失败！", ex.ToString()));
            }
        }
    }
}
