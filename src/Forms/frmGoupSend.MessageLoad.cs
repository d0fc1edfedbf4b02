using System;
using System.Data;
using System.Windows.Forms;
using WeChat.Controls;
using WeChat.Code;
using Newtonsoft.Json.Linq;
using WeChat.Models;
using WeChat.DS;

namespace WeChat.Forms
{
    public partial class frmGoupSend : Form
    {
        /// <summary>
        /// Returns null on a header failure, an unparsed body or an exception before parsing.
        /// totalRecord is updated only once the body parses, and a missing or empty MsgItems still
        /// gives an empty, non-null table.
        /// </summary>
        private GroupMsgsData FetchGroupMessages(int pageIndex, int pageSize, ref int totalRecord, string remark, long birthday1, long birthday2)
        {
            GroupMsgsData data = null;
            try
            {
                HttpHelper helper = new HttpHelper();
                helper.PostMode = 2;
                helper.HandleCookies = false;
                helper.KeepAlive = true;

                helper.AddPostKey("a::a", "GetGroupMsgs");
                helper.AddPostKey("siteid", Config.SiteID);
                helper.AddPostKey("OperatorID", PublicClass.OperatorID);
                helper.AddPostKey("sessionid", PublicClass.SessionID);
                // The flag is sent as "1" or "0".
                helper.AddPostKey("ischeck", this.reviewedOnly ? "1" : "0");
                helper.AddPostKey("pageIndex", pageIndex.ToString());
                helper.AddPostKey("pageSize", pageSize.ToString());
                helper.AddPostKey("remark", remark);
                helper.AddPostKey("birthday1", birthday1.ToString());
                helper.AddPostKey("birthday2", birthday2.ToString());

                string url = Config.ServerURL + "ajax/ajaxHandler.aspx";
                string res = helper.GetUrl(url);

                string content = helper.WebResponse.Headers.Get("ResponseMsg");
                // The body is parsed only when the ResponseMsg header ends with "GroupMsgsData";
                // otherwise the header text is shown and null is returned.
                if (string.IsNullOrEmpty(content) || !content.EndsWith("GroupMsgsData"))
                {
                    MessageBox.Show("获取用户列表出错，错误信息：" + content);
                    return null;
                }

                JObject json = JsonHelper.GetJObject(res);
                if (json != null)
                {
                    data = new GroupMsgsData();
                    totalRecord = JsonHelper.GetInt(json["TotalRecord"]);
                    if (json["MsgItems"] != null)
                    {
                        foreach (var token in json["MsgItems"])
                        {
                            // A token that is not a JSON object throws here; the outer catch then
                            // returns the rows added so far rather than null.
                            JObject jUser = (JObject)token;
                            var row = data.GroupMsgs.NewRow();
                            row["MsgID"] = JsonHelper.GetInt(jUser["MsgID"]);
                            row["CreateTime"] = JsonHelper.GetDateTime(jUser["CreateTime"]);
                            row["Owner"] = JsonHelper.GetStrings(jUser["Owner"]);
                            row["UserID"] = JsonHelper.GetInt(jUser["UserID"]);
                            row["OperatorID"] = JsonHelper.GetStrings(jUser["OperatorID"]);
                            row["OperatorName"] = JsonHelper.GetStrings(jUser["OperatorName"]);

                            row["MsgType"] = JsonHelper.GetInt(jUser["MsgType"]);
                            row["Msg"] = JsonHelper.GetStrings(jUser["Msg"]);
                            row["Receiver"] = JsonHelper.GetStrings(jUser["Receiver"]);
                            row["DelFlag"] = JsonHelper.GetInt(jUser["DelFlag"]);
                            row["LastEditorName"] = JsonHelper.GetStrings(jUser["LastEditorName"]);
                            row["WXName"] = JsonHelper.GetStrings(jUser["WXName"]);
                            row["SendStatus"] = JsonHelper.GetInt(jUser["SendStatus"]);
                            row["SendCount"] = JsonHelper.GetInt(jUser["SendCount"]);

                            row["MsgType1"] = JsonHelper.GetInt(jUser["MsgType1"]);
                            row["Msg1"] = JsonHelper.GetStrings(jUser["Msg1"]);
                            row["MsgType2"] = JsonHelper.GetInt(jUser["MsgType2"]);
                            row["Msg2"] = JsonHelper.GetStrings(jUser["Msg2"]);
                            row["MsgType3"] = JsonHelper.GetInt(jUser["MsgType3"]);
                            row["Msg3"] = JsonHelper.GetStrings(jUser["Msg3"]);
                            row["MsgType4"] = JsonHelper.GetInt(jUser["MsgType4"]);
                            row["Msg4"] = JsonHelper.GetStrings(jUser["Msg4"]);
                            row["SendResult"] = JsonHelper.GetStrings(jUser["SendResult"]);

                            data.GroupMsgs.Rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取群发消息出错：" + ex.ToString());
            }
            return data;
        }

        private void InitializePage()
        {
            // Send stays disabled until a row becomes current again and OnCurrentChanged
            // re-enables it.
            this.sendButton.Enabled = false;
            this.statusLabel.Text = (string)GetAccountState();
            object[] parms = new object[] { this.pagingToolStrip.CurrentPageIndex, this.pagingToolStrip.PageSize, "", 0, 0 };
            ShowLoadingCursor();
            // Delegate.BeginInvoke runs LoadUserList on a thread-pool thread, so this method
            // returns before the page is loaded, and exceptions thrown there are not caught by the
            // caller's try block.
            new Action(() => this.LoadUserList(parms)).BeginInvoke(null, null);
        }

        private GroupMsgItem BuildMessageItem()
        {
            object current = this.bindingSource.Current;
            // No current row, for example on an empty page, yields null, which hides the message
            // view and disables both buttons.
            if (current == null) return null;
            // The cast requires the binding source to list DataRowView items.
            DataRowView row = (DataRowView)current;
            var node = new GroupMsgItem();
            node.id = JsonHelper.GetInt(row["MsgID"]);
            node.createtime = JsonHelper.GetDateTime(row["CreateTime"]);
            node.owner = JsonHelper.GetStrings(row["Owner"]);
            node.userid = JsonHelper.GetInt(row["UserID"]);
            node.operatorid = JsonHelper.GetStrings(row["OperatorID"]);
            node.operatorname = JsonHelper.GetStrings(row["OperatorName"]);
            node.receiver = JsonHelper.GetStrings(row["Receiver"]);
            node.delflag = JsonHelper.GetInt(row["DelFlag"]);
            node.lasteditoname = JsonHelper.GetStrings(row["LastEditorName"]);
            node.wxname = JsonHelper.GetStrings(row["WXName"]);

            node.msgtype = JsonHelper.GetInt(row["MsgType"]);
            node.msg = JsonHelper.GetStrings(row["Msg"]);
            node.msgtype1 = JsonHelper.GetInt(row["MsgType1"]);
            node.msg1 = JsonHelper.GetStrings(row["Msg1"]);
            node.msgtype2 = JsonHelper.GetInt(row["MsgType2"]);
            node.msg2 = JsonHelper.GetStrings(row["Msg2"]);
            node.msgtype3 = JsonHelper.GetInt(row["MsgType3"]);
            node.msg3 = JsonHelper.GetStrings(row["Msg3"]);
            node.msgtype4 = JsonHelper.GetInt(row["MsgType4"]);
            node.msg4 = JsonHelper.GetStrings(row["Msg4"]);
            node.sendresult = JsonHelper.GetStrings(row["SendResult"]);
            return node;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Start from the first page with a record count of zero before the first fetch.
            this.pagingToolStrip.CurrentPageIndex = 1;
            this.pagingToolStrip.RecordCount = 0;
            this.InitializePage();
        }

        void OnPageChanging(object sender, PageChangingEventArgs e)
        {
            try
            {
                this.InitializePage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("翻页出错：" + ex.ToString());
            }
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps the grid from showing its default error dialog for a cell
            // value it cannot format or parse.
            e.Cancel = true;
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            try
            {
                object current = this.bindingSource.Current;
                GroupMsgItem item = null;
                if (current != null)
                {
                    item = BuildMessageItem();
                }
                this.groupMsgView.Visible = item != null;
                this.groupMsgView.Item = item;
                this.sendButton.Enabled = item != null;
                // The null check short-circuits, so item.MsgID is read only when a message is
                // selected.
                this.cancelButton.Enabled = item != null && IsSendRunning(item.id);
            }
            catch (Exception ex)
            {
                MessageBox.Show("切换消息出错：" + ex.ToString());
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            InvokeSendGroupMsg(GetSendGroupMsgInstance());
        }
    }
}
