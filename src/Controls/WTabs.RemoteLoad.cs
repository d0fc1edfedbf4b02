using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using WeChat.DS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        #region 调取远程数据      
        #region 后台线程执行
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadRemote(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            try
            {
                object[] arguments = (object[])e.Argument;
                HttpHelper http = new HttpHelper();
                SetPostMode(http, 2);
                SetHandleCookies(http, false);
                SetKeepAlive(http, true);
                AddPostKey2(http, GetStringResource(5556), pendingReply);
                AddPostKey2(http, GetStringResource(5594), Config.SiteID);
                AddPostKey2(http, GetStringResource(5610), WeChat.Code.PublicClass.OperatorID);
                AddPostKey2(http, GetStringResource(5634), WeChat.Code.PublicClass.SessionID);
                // Cancellation is checked only here, after the request is built and before it is
                // sent; once the request goes out it runs to completion.
                if ((worker.CancellationPending == true))
                {
                    e.Cancel = true;
                    return;
                }
                // The Cancel flag yields a "-2" result instead of e.Cancel, so the completion
                // handler reaches its result branch and resets Cancel. A cancelled run returns
                // early there and would leave the flag set.
                if (Cancel)
                {
                    e.Result = new object[] { "-2" };
                    return;
                }
                string WebUrl = Config.ServerURL + "FastWord.ashx";//远程url
                string result = (string)GetUrlContent(http, WebUrl);
                if (HasError(http))
                {
                    e.Result = new object[] { "-1", GetErrorMessage(http) };
                    return;
                }
                // The state header decides the outcome: empty gives a generic message, a value
                // ending in "1" other than "11101" is success, and anything else is passed back as
                // the error value. For example, "11102" ends in "2", so it goes to the dialog mapping.
                string state = (string)GetHeaderValue(GetResponseHeaders(GetWebResponse(http)), GetStringResource(10482));
                if (string.IsNullOrEmpty(state))
                {
                    e.Result = new object[] { "-1", GetStringResource(37672) };
                    return;
                }
                if (state.EndsWith("1") && state != "11101")
                {
                    e.Result = new object[] { "1", result };
                }
                else
                {
                    e.Result = new object[] { "-1", state };
                }
            }
            catch (Exception ex)
            {
                e.Result = new object[] { "-1", ex.Message };
                LogMessage("调取远端数据线程异常\r\n" + ex.ToString());
            }
        }
        #region 完成操作
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRequestCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The dialog is stopped before any branch, so it closes on every outcome,
                // including cancellation and exceptions.
                StopDialog();
                if (e.Cancelled == true)
                {
                    return;//运行被取消了

                }
                else if (e.Error != null)
                {
                }
                else
                {//执行正常了，开始处理跳出线程 传递回来的参数
                    object[] arguments = (object[])e.Result;
                    // Result layout: element 0 is "1" (body in element 1), "-1" (message or state
                    // in element 1) or "-2" (no element 1). That is why the error checks test the
                    // length first.
                    if (arguments[0].ToString() == "-1")
                    {//处理出错
                        if (arguments.Length > 1 && arguments[1].ToString() == "11102")
                        {
                            MessageBox.Show(GetAppDataA(), GetAppDataB());
                        }
                        else if (arguments.Length > 1 && arguments[1].ToString() == "11101")
                        {
                            MessageBox.Show(GetAppDataC(), GetAppDataB());
                        }
                        else if (arguments.Length > 1 && arguments[1].ToString() == "11103")
                        {
                            MessageBox.Show(GetAppDataD(), GetAppDataB());
                        }
                        else
                        {
                            MessageBox.Show(GetAppDataE(), GetAppDataB());
                        }
                    }
                    else if (arguments[0].ToString() == "1")
                    {
                        // The JSON is applied only when pendingReply matches this resource string;
                        // other successful replies are dropped.
                        if (string.Compare(pendingReply, GetStringResource(33788)) == 0)
                        {
                            try
                            {
                                ApplyJsonReply(arguments[1].ToString());
                            }
                            catch (Exception ex)
                            {
                                LogMessage("调取远端数据之后操作响应异常！\r\n" + ex.ToString());
                            }
                        }
                    }
                    else
                    {
                        if (arguments[0].ToString() == "-2")
                        {
                            Cancel = false;
                            return;
                        }

                        ShowMessage(arguments[0].ToString());
                    }


                }
            }
            catch (Exception ex)
            {
                LogMessage("调取远端数据之后操作响应异常！\r\n" + ex.ToString());
            }
        }

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyJsonReply(string result)
        {
            DataRow dr = null;
            try
            {
                if (string.IsNullOrEmpty(result)) return;
                JObject AllData = JsonConvert.DeserializeObject(result) as JObject;
                if (AllData == null) return;
                // The data set is emptied before loading. If a row fails to parse, the rows added
                // so far stay, the exception is logged below and the tree is not rebuilt.
                replyData.Clear();
                // A missing "category" or "phrase" array, or a missing field read with a cast,
                // throws and ends the whole load.
                foreach (JObject category in AllData["category"])
                {
                    dr = replyData.ReplyType.NewReplyTypeRow();

                    dr[GetStringResource(5968)] = (int)category[GetStringResource(5968)];

                    dr[GetStringResource(158)] = (string)category[GetStringResource(158)];

                    dr[GetStringResource(40136)] = (string)category[GetStringResource(40136)];

                    dr[GetStringResource(54220)] = (int)category[GetStringResource(54220)];

                    dr[GetStringResource(10894)] = (int)category[GetStringResource(10894)];

                    dr[GetStringResource(152974)] = (int)category[GetStringResource(152974)];

                    dr[GetStringResource(152992)] = 1;
                    replyData.ReplyType.Rows.Add(dr);
                }
                // Accepting changes leaves the loaded rows in the unchanged state rather than as
                // pending inserts.
                replyData.ReplyType.AcceptChanges();
                foreach (JObject phrase in AllData["phrase"])
                {
                    dr = replyData.Reply.NewReplyRow();
                    dr[GetStringResource(5968)] = (int)phrase[GetStringResource(5968)];

                    dr[GetStringResource(54266)] = (int)phrase[GetStringResource(54266)];

                    dr[GetStringResource(9480)] = (string)phrase[GetStringResource(9480)];

                    dr[GetStringResource(87006)] = (string)phrase[GetStringResource(87006)];

                    dr[GetStringResource(153032)] = (string)phrase[GetStringResource(153032)];

                    dr[GetStringResource(54282)] = (string)phrase[GetStringResource(54282)];

                    dr[GetStringResource(153058)] = (string)phrase[GetStringResource(153058)];

                    dr[GetStringResource(152974)] = (int)phrase[GetStringResource(152974)];

                    dr[GetStringResource(10894)] = (int)phrase[GetStringResource(10894)];

                    dr[GetStringResource(152992)] = 1;

                    replyData.Reply.Rows.Add(dr);
                }
                replyData.Reply.AcceptChanges();
                // The tree is rebuilt only after both tables are filled, because folder nodes pull
                // their phrases from the reply table.
                RebuildReplyTree();

            }
            catch (Exception ex)
            {
                LogMessage("调取远端数据之后操作响应插入数据异常！\r\n" + ex.ToString());
            }
        }
        #endregion
        #endregion

        #region 生成Tree的程序
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RebuildReplyTree()
        {
            string currOperatorID;
            DataRow[] drZ;
            bool record = false;
            // The rebuild runs only when isCollapsed is true; otherwise the current tree is left
            // untouched.
            record = isCollapsed != true;
            if (record)
                return;

            folderTree.Nodes.Clear();
            folderTree.BeginUpdate();
            currOperatorID = WeChat.Code.PublicClass.OperatorID;
            string operatorFilter = "OperatorId = '" + currOperatorID + "'";
            // Root entries are filled first, so they come before the operator's folders.
            FillRootNodes(folderTree.Nodes, GetStringResource(8378), operatorFilter);
            // The operator ID is appended to the filter expression, so only that operator's
            // folders are listed, in the given sort order.
            drZ = replyData.ReplyType.Select(GetStringResource(153112) + currOperatorID, GetStringResource(153152));
            if (drZ != null && drZ.Length != 0)
            {
                foreach (DataRow r in drZ)
                {
                    TreeNode mynode = new TreeNode();
                    mynode.Name = GetStringResource(21892) + r[GetStringResource(5968)].ToString();
                    mynode.Text = r[GetStringResource(158)].ToString();
                    mynode.Tag = r[GetStringResource(5968)].ToString();
                    mynode.SelectedImageIndex = 0;
                    mynode.ImageIndex = 0;
                    AddTreeNode(mynode, r[GetStringResource(5968)].ToString(), operatorFilter);
                    AddReplyNodes(mynode, Convert.ToInt32(r[GetStringResource(5968)]), operatorFilter);
                    string keyword = searchBox.Text.Trim();
                    // With search text that differs from the profile value, folders left with no
                    // child nodes are skipped. Children are built first so they can be counted.
                    if (!string.IsNullOrEmpty(keyword) && string.Compare(keyword, GetUserProfile()) != 0 && mynode.Nodes.Count == 0)
                    {
                        continue;
                    }
                    folderTree.Nodes.Add(mynode);
                }
            }
            folderTree.EndUpdate();
            // Expanding happens after EndUpdate so the final node set is shown.
            folderTree.ExpandAll();
            if (folderTree.Nodes.Count > 0)
            {
                // An empty tree leaves the selection unset.
                folderTree.SelectedNode = folderTree.Nodes[0];
            }
        }
        #endregion
    }
}
