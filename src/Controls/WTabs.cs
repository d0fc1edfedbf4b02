/*
 * Fetches quick-reply categories and replies from the server on a background worker, loads them
 * into a local data set and rebuilds the category tree. FetchFastReplies runs off the UI thread
 * and reports back only through an object array whose first element is "success", "error" or
 * "cancel". OnFetchCompleted reads that tag on the UI thread, shows messages for errors and passes
 * a success body to ParseReplyJson. ParseReplyJson refills both tables, categories before replies,
 * then calls RebuildTreeNodes, which builds one node per category for the current operator and
 * selects the first. The Cancel field is shared by the worker and the completion handler, which
 * resets it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WeChat.Code;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WeChat.DS;
using System.Data;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        #region
        /// <summary>
        /// Builds a POST with the user, site, operator and session keys, sends it and sets
        /// e.Result. Every failure, including an exception, becomes an {"error", message} result,
        /// so this method never leaves e.Error set for the completion handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private void FetchFastReplies(object sender, DoWorkEventArgs e)

        {
            BackgroundWorker worker = sender as BackgroundWorker;

            try
            {
                object[] args = (object[])e.Argument;
                HttpHelper http = new HttpHelper();
                http.Method = "POST";
                http.HandleCookies = false;
                http.KeepAlive = true;
                http.AddPostKey("Guid", currentUserName);
                http.AddPostKey("Site", Config.SiteID);
                http.AddPostKey("Operator", PublicClass.OperatorID);
                http.AddPostKey("RandomID", PublicClass.SessionID);

                // Cancellation is checked only once, after the request is built and before it is
                // sent. Setting e.Cancel makes e.Cancelled true in OnFetchCompleted, which then
                // returns without showing anything.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The Cancel field is a second stop path. It produces a "cancel" result rather
                // than a cancelled worker, and OnFetchCompleted clears the flag when it sees that
                // tag.
                if (Cancel)
                {
                    e.Result = new object[] { "cancel" };
                    return;
                }

                string url = Config.ServerURL + "/Client/GetClientData.aspx?random=";
                string html = http.GetUrl(url);

                if (http.HasError)
                {
                    e.Result = new object[] { "error", http.ErrorMsg };
                    return;
                }

                // A missing or empty header becomes error ERROR-000. Otherwise the header must end
                // with "success"; a header such as "xsuccess" passes, and any other value is
                // returned as the error text.
                string status = http.Response.Headers[GetResourceString(10482)];
                if (String.IsNullOrEmpty(status))
                {
                    e.Result = new object[] { "error", "ERROR-000" };
                    return;
                }

                if (status.EndsWith("success"))
                {
                    e.Result = new object[] { "success", html };
                }
                else
                {
                    e.Result = new object[] { "error", status };
                }
            }
            catch (Exception ex)
            {
                // Only the message goes into the result, while the full trace is logged.
                e.Result = new object[] { "error", ex.Message };
                LogMessage("获取自动应答" + ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends. finish() is called first, so it runs on
        /// every path, including cancellation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private void OnFetchCompleted(object sender, RunWorkerCompletedEventArgs e)

        {
            try
            {
                finish();
                string error = string.Empty;

                if (e.Cancelled)
                {
                    return;
                }

                if (e.Error == null)
                {
                    object[] result = (object[])e.Result;

                    if (result[0].ToString() == "error")
                    {
                        // Error texts "1", "63" and "64" each map to their own message. Any other
                        // error, including one with no text, gets the message from
                        // GetCurrentUser().
                        if (result.Length > 1 && result[1].ToString() == "1")
                        {
                            ShowMessageBox(GetSharedStateJ(), GetSharedStateK());

                        }
                        else if (result.Length > 1 && result[1].ToString() == "63")

                        {
                            ShowMessageBox(GetSharedStateL(), GetSharedStateK());
                        }
                        else if (result.Length > 1 && result[1].ToString() == "64")
                        {
                            ShowMessageBox(GetSessionState(), GetSharedStateK());
                        }
                        else
                        {
                            ShowMessageBox(GetCurrentUser(), GetSharedStateK());
                        }
                    }
                    else if (result[0].ToString() == "success")
                    {
                        // Every success body is parsed into the stored replies and the tree.
                        try
                        {
                            ParseReplyJson(result[1].ToString());
                        }
                        catch (Exception ex)
                        {
                            LogMessage("ERR-003" + ex.ToString());
                        }
                    }
                    else if (result[0].ToString() == "cancel")
                    {
                        this.Cancel = false;
                        return;
                    }
                    else
                    {
                        // An unrecognised tag is shown to the user as it stands.
                        ShowMessage(result[0].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("ERR-003" + ex.ToString());
            }

        }
        #region 加载快速应答
        /// <summary>
        /// An empty string or a body that is not a JSON object returns before anything is cleared,
        /// so the old data stays. If either array key is missing, the foreach runs over null and
        /// the exception is logged with ERR-500.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private void ParseReplyJson(string data)

        {
            try
            {
                if (String.IsNullOrEmpty(data)) return;

                JObject obj = JsonConvert.DeserializeObject(data) as JObject;

                if (obj == null) return;

                DataRow row;

                // Both tables are emptied before refilling. A parse that fails partway therefore
                // leaves only the rows added so far.
                fastReplyData.Clear();
                foreach (JObject fb in obj[GetResourceString(153830)])
                {
                    row = fastReplyData.FastReplySort.NewRow();

                    row["Id"] = CheckInt(fb["Id"]);
                    row["Title"] = CheckString(fb["Title"]);
                    row[GetResourceString(40718)] = CheckString(fb[GetResourceString(40718)]);
                    row[GetResourceString(54802)] = CheckInt(fb[GetResourceString(54802)]);
                    row[GetResourceString(10894)] = CheckInt(fb[GetResourceString(10894)]);
                    row[GetResourceString(153860)] = CheckInt(fb[GetResourceString(153860)]);
                    // Every loaded category gets the constant 1 in this column, as every reply
                    // does below.
                    row[GetResourceString(153878)] = 1;
                    fastReplyData.FastReplySort.Rows.Add(row);
                }
                // AcceptChanges marks the new rows as unchanged, so the table holds no pending
                // additions after a load.
                fastReplyData.FastReplySort.AcceptChanges();

                foreach (JObject item in obj[GetResourceString(153888)])
                {
                    row = fastReplyData.FastReply.NewRow();

                    row["Id"] = CheckInt(item["Id"]);
                    row[GetResourceString(54848)] = CheckInt(item[GetResourceString(54848)]);
                    row[GetResourceString(9480)] = CheckString(item[GetResourceString(9480)]);
                    row[GetResourceString(87588)] = CheckString(item[GetResourceString(87588)]);
                    row[GetResourceString(153918)] = CheckString(item[GetResourceString(153918)]);
                    row[GetResourceString(54864)] = CheckString(item[GetResourceString(54864)]);
                    row[GetResourceString(153944)] = CheckString(item[GetResourceString(153944)]);
                    row[GetResourceString(153860)] = CheckInt(item[GetResourceString(153860)]);
                    row[GetResourceString(10894)] = CheckInt(item[GetResourceString(10894)]);
                    row[GetResourceString(153878)] = 1;
                    fastReplyData.FastReply.Rows.Add(row);
                }
                fastReplyData.FastReply.AcceptChanges();
                // The tree is rebuilt only after both tables are filled, because each category
                // node is filled from the reply data.
                RebuildTreeNodes();
            }
            catch (Exception ex)
            {
                LogMessage("ERR-500" + ex.ToString());

            }
        }

        /// <summary>
        /// Returns at once unless hideEmptyGroups is true. Otherwise it clears the tree, adds the
        /// nodes from PopulateNodes, then adds one node per category of the current operator,
        /// ordered by ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void RebuildTreeNodes()
        {
            if (!hideEmptyGroups)
            {
                return;
            }

            folderTree.Nodes.Clear();
            folderTree.BeginUpdate();

            string customerServiceID = WeChat.Code.PublicClass.OperatorID;
            PopulateNodes(folderTree.Nodes, GetResourceString(8378), customerServiceID);

            // Single quotes in the operator ID are doubled for the DataTable filter expression, so
            // an ID of ab'c becomes 'ab''c'. A null ID is treated as an empty string.
            DataRow[] sorts = fastReplyData.FastReplySort.Select("CustomerServiceID='" + (customerServiceID ?? "").Replace("'", "''") + "'", "ID");
            bool hasSorts = sorts != null && sorts.Length != 0;

            if (hasSorts)
            {
                DataRow[] fb = sorts;
                for (int i = 0; i < fb.Length; i++)
                {
                    DataRow sort = fb[i];
                    TreeNode node = new TreeNode();
                    node.Name = GetResourceString(22438) + sort["Id"].ToString();
                    node.Text = sort["Title"].ToString();
                    // Tag holds the bare category Id as a string, while Name puts a resource
                    // string before the Id.
                    node.Tag = sort["Id"].ToString();
                    node.ImageIndex = node.SelectedImageIndex = 0;

                    // Child nodes come from two calls, both keyed by the category Id and the
                    // operator.
                    AppendFilteredNodes(node, sort["Id"].ToString(), customerServiceID);
                    AddRowNodes(node, CheckInt(sort["Id"]), customerServiceID);

                    string keyword = searchBox.Text.Trim();
                    // A category with no child nodes is left out only when the search keyword is
                    // not empty and differs from GetSharedStateA(). With no keyword, every
                    // category is shown, empty or not.
                    if (!String.IsNullOrEmpty(keyword) && String.Compare(keyword, GetSharedStateA()) != 0 && node.Nodes.Count == 0)
                    {
                        continue;
                    }

                    folderTree.Nodes.Add(node);
                }
            }

            // Closes the BeginUpdate above. Skipping a category with continue still reaches this
            // line, because continue skips only that one category.
            folderTree.EndUpdate();
            folderTree.ExpandAll();

            // Selecting the first node is skipped when the tree is empty.
            if (folderTree.Nodes.Count > 0)
            {
                folderTree.SelectedNode = folderTree.Nodes[0];
            }
        }
        #endregion

        #endregion
    }
}
