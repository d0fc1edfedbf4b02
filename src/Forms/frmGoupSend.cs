/*
 * Lists saved group messages from the server one page at a time and drives the detail view and
 * send button from the grid's current row. FetchGroupMessages posts the paging and filter fields
 * to the server handler and turns the returned rows into a GroupMsgsData table. SendGroupMessages
 * starts the background work with the tool strip's page values; form activation and page changes
 * both call it. When the binding source's current row changes, OnCurrentChanged rebuilds a
 * GroupMsgItem from that row and shows or hides the detail view to match. Every handler catches
 * its own exceptions and logs them instead of letting them reach the UI thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Models;
using WeChat.Controls;
using System.Web;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WeChat.Forms
{
    public partial class frmGoupSend : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupMsgsData FetchGroupMessages(int PageIndex, int pageSize, ref int pageTotal, string ID, Int64 pid, Int64 SendTime)
        {
            GroupMsgsData listData = null;
            {
                {
                    try
                    {
                        HttpHelper http = new HttpHelper();
                        http.TimeOut = 2;
                        http.KeepAlive = false;
                        http.AutoRedirect = true;
                        http.AddPostdata("action", "GetData");
                        http.AddPostdata("SiteID", Config.SiteID);
                        http.AddPostdata("OperatorID", PublicClass.OperatorID);
                        http.AddPostdata("SessionID", PublicClass.SessionID);
                        // The server receives the form's sendToAll flag as the text "1" or "0".
                        http.AddPostdata("IsteamSend", this.sendToAll ? "1" : "0");
                        http.AddPostdata("PageIndex", PageIndex.ToString());
                        http.AddPostdata("PageSize", pageSize.ToString());
                        http.AddPostdata("ID", ID);
                        http.AddPostdata("pid", pid.ToString());
                        http.AddPostdata("SendTime", SendTime.ToString());
                        string url = Config.ServerURL + @"/Hander/WeChat/WeixinHandler.ashx";
                        string strResult = http.PostResponseText(url);
                        string json = http.GetResponseResult(strResult, "content");
                        // For example, a "content" value of "error" fails the "{" test, so it is
                        // logged and the method returns null.
                        if (string.IsNullOrEmpty(json) || !json.Contains("{"))
                        {
                            LogMessage(@"查询错误:" + json);
                        }
                        else
                        {
                            JObject obj = JsonConvert.DeserializeObject(json) as JObject;
                            if (obj != null)
                            {
                                // The table is created before the rows are read, so a response
                                // without "Rows" returns an empty table rather than null.
                                listData = new GroupMsgsData();
                                pageTotal = CheckInt(obj["total"]);
                                if (obj["Rows"] != null)
                                {
                                    // Each element is cast to JObject, so a non-object element
                                    // throws and ends the loop through the catch.
                                    foreach (JObject x in obj["Rows"])
                                    {
                                        DataRow row = null;
                                        // The column names must match the MsgsData schema and the
                                        // names BuildCurrentItem reads back. A misspelled name
                                        // throws, and the row is lost.
                                        row = listData.MsgsData.NewMsgsDataRow();
                                        row["id"] = CheckInt(x["id"]);
                                        row["createtime"] = CheckDateTime(x["createtime"]);
                                        row["owner"] = CheckString(x["owner"]);
                                        row["userid"] = CheckInt(x["userid"]);
                                        row["OperatorID"] = CheckString(x["OperatorID"]);
                                        row["operatorname"] = CheckString(x["operatorname"]);
                                        row["msgtype"] = CheckInt(x["msgtype"]);
                                        row["msg"] = CheckString(x["msg"]);
                                        row["receiver"] = CheckString(x["receiver"]);
                                        row["delflag"] = CheckInt(x["delflag"]);
                                        row["lasteditorname"] = CheckString(x["lasteditorname"]);
                                        row["wxname"] = CheckString(x["wxname"]);
                                        row["isteamsend"] = CheckInt(x["isteamsend"]);
                                        row["teamstate"] = CheckInt(x["teamstate"]);
                                        row["msgtype1"] = CheckInt(x["msgtype1"]);
                                        row["msg1"] = CheckString(x["msg1"]);
                                        row["msgtype2"] = CheckInt(x["msgtype2"]);
                                        row["msg2"] = CheckString(x["msg2"]);
                                        row["msgtype3"] = CheckInt(x["msgtype3"]);
                                        row["msg3"] = CheckString(x["msg3"]);
                                        row["msgtype4"] = CheckInt(x["msgtype4"]);
                                        row["msg4"] = CheckString(x["msg4"]);
                                        row["sendresult"] = CheckString(x["sendresult"]);
                                        listData.MsgsData.Rows.Add(row);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage(@"资料查询失败:" + ex.ToString());
                    }
                    return listData;
                }
            }
        }
        /// <summary>
        /// Returns at once. The send button stays disabled, and the status text stays set, until
        /// other code changes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendGroupMessages()
        {
            {
                {
                    SendState state = new SendState();
                    state.wq = this;
                    this.sendButton.Enabled = false;
                    this.statusLabel.Text = GetSharedHelper();
                    // The request uses the current page index and page size, an empty string and
                    // two zeros.
                    state.parms = new object[] { this.toolStrip.CurrentPageIndex, this.toolStrip.PageSize, "", 0, 0 };
                    lI57OYOyfI();
                    // The delegate runs on a thread-pool thread through BeginInvoke with no
                    // callback, so this method returns before the work finishes.
                    new Action(state.wr).BeginInvoke(null, null);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupMsgItem BuildCurrentItem()
        {
            object obj = null;
            DataRowView row = default(DataRowView);
            GroupMsgItem item = default(GroupMsgItem);
            Boolean isnull = default(Boolean);
            {
                obj = this.messageBindingSource.Current;
                if (obj == null)
                {
                    isnull = true;
                }
                if (!isnull)
                {
                    GroupMsgItem resultItem = null;
                    {
                        {
                            // This cast assumes the binding source lists DataRowView items. Any
                            // other item type throws here, and OnCurrentChanged's catch logs it.
                            row = (DataRowView)obj;
                            item = new GroupMsgItem();
                            item.Id = CheckInt(row["id"]);
                            item.CreateTime = CheckDateTime(row["createtime"]);
                            item.Owner = CheckString(row["owner"]);
                            item.UserId = CheckInt(row["userid"]);
                            item.OperatorId = CheckString(row["OperatorID"]);
                            item.OperatorName = CheckString(row["operatorname"]);
                            item.Receiver = CheckString(row["receiver"]);
                            item.DelFlag = CheckInt(row["delflag"]);
                            item.LastEditorName = CheckString(row["lasteditorname"]);
                            item.WxName = CheckString(row["wxname"]);
                            item.MsgType = CheckInt(row["msgtype"]);
                            item.Msg = CheckString(row["msg"]);
                            item.MsgType1 = CheckInt(row["msgtype1"]);
                            item.Msg1 = CheckString(row["msg1"]);
                            item.MsgType2 = CheckInt(row["msgtype2"]);
                            item.Msg2 = CheckString(row["msg2"]);
                            item.MsgType3 = CheckInt(row["msgtype3"]);
                            item.Msg3 = CheckString(row["msg3"]);
                            item.MsgType4 = CheckInt(row["msgtype4"]);
                            item.Msg4 = CheckString(row["msg4"]);
                            item.SendResult = CheckString(row["sendresult"]);
                            resultItem = item;
                        }
                    }
                    return resultItem;
                }
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageChanging(object sender, WeChat.Controls.PageChangingEventArgs args)
        {
            {
                {
                    try
                    {
                        this.SendGroupMessages();
                    }
                    catch (Exception ex)
                    {
                        LogMessage(@"资料查询失败:" + ex.ToString());
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps DataGridView from showing its default error dialog when a
            // cell value is bad.
            e.Cancel = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCurrentChanged(object sender, EventArgs e)
        {
            {
                {
                    try
                    {
                        GroupMsgItem item = null;
                        Boolean noNull = default(Boolean);
                        {
                            // The null check is repeated before calling BuildCurrentItem, so item
                            // stays null whenever nothing is selected.
                            object obj = this.messageBindingSource.Current;
                            if (obj != null)
                            {
                                noNull = true;
                            }
                            if (noNull)
                            {
                                item = this.BuildCurrentItem();
                            }
                            else
                            {
                                item = null;
                            }
                        }
                        // When nothing is selected, this hides the detail view, clears its content
                        // and disables sending.
                        this.groupMessageView.Visible = item != null;
                        this.groupMessageView.Content = item;
                        sendButton.Enabled = item != null;
                        // The && short-circuits, so IsRun is never called with a null item. The
                        // control also needs IsRun to return true for the item's Id.
                        OV227iArif.Enabled = item != null && IsRun(item.Id);
                    }
                    catch (Exception ex)
                    {
                        LogMessage(@"资料查询失败:" + ex.ToString());
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormActivated(object sender, EventArgs e)
        {
            {
                {
                    // Every activation, including a return to the window, resets to page 1 with a
                    // zero record count and reloads.
                    this.toolStrip.CurrentPageIndex = 1;
                    this.toolStrip.RecordCount = 0;
                    SendGroupMessages();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowSelector(object sender, EventArgs e)
        {
            // The result of GetInstance is passed straight to SendGroupMsg2.
            SendGroupMsg2(GetInstance());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            {
                {
                    try
                    {
                        // Only the check box column at index 0 responds. A row index of -1 is the
                        // header row and is skipped.
                        if (e.ColumnIndex == 0 && e.RowIndex != -1)
                        {
                            // EditedFormattedValue includes an edit that has not been committed,
                            // so the toggle is based on what the user sees. If the cell value is
                            // not a bool, the cast throws and the error is logged.
                            if (!(bool)messageGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue)
                            {
                                messageGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            }
                            else
                            {
                                messageGrid.Rows[e.RowIndex].Cells[0].Value = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage(@"操作失败:" + ex.ToString());
                    }
                }
            }
        }
    }
}
