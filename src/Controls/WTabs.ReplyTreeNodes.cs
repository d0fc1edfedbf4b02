/*
 * Builds the quick-reply tree from the replyData tables. AddReplyNodes walks ReplyType rows
 * downward from a parent id, and for each category AddTreeNode attaches its Reply rows,
 * while FillRootNodes does the same reply step into any node collection. Both reply methods
 * recompute the search test from searchBox on every row, so the tree follows the box's current
 * text. Categories and replies are told apart by the "type_" or "reply_" Name prefix and by a
 * string versus an int Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeChat.DS;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        /// <summary>
        /// 递归查询分类结点树
        /// </summary>
        /// <param name="rootNode">根节点</param>
        /// <param name="pagerId">页id</param>
        /// <param name="filter">附加筛选条件</param>
        private void AddReplyNodes(TreeNode rootNode, int pagerId, string filter)
        {
            //通过根节点pagerId查找节点
            DataRow[] foundRows;
            // The filter is joined after AND, so it must be a non-empty, valid DataTable
            // expression, because an empty one leaves a dangling AND and Select throws while
            // parsing it. Rows come back ordered by seq.
            foundRows = replyData.ReplyType.Select("PaperId = '" + pagerId + "' AND " + filter, "seq");

            foreach (DataRow dr in foundRows)
            {
                //为新节点赋值
                TreeNode treeNode = new TreeNode();
                treeNode.Name = "type_" + dr["Id"].ToString();
                treeNode.Text = dr["Name"].ToString();
                treeNode.Tag = dr["Id"].ToString();
                treeNode.ImageIndex = 0;
                treeNode.SelectedImageIndex = 0;

                // Replies are added before subcategories, so under each category its own replies
                // are listed first.
                AddTreeNode(treeNode, dr["Id"].ToString(), filter);

                //递归查询子节点
                AddReplyNodes(treeNode, Convert.ToInt32(dr["Id"]), filter);

                // A search is active only when the trimmed box text is non-empty and differs from
                // GetUserProfile(). Both reply methods repeat the same test.
                bool searching = !string.IsNullOrEmpty(searchBox.Text.Trim()) && !searchBox.Text.Trim().Equals(GetUserProfile());
                // During a search, a category with no matching replies and no surviving
                // subcategories is dropped. Because pruning runs bottom-up, a branch whose leaves
                // all fail the match disappears whole. Without a search, empty categories stay.
                if (searching && treeNode.Nodes.Count == 0)
                {
                    continue;
                }

                rootNode.Nodes.Add(treeNode);
            }
        }

        /// <summary>
        /// 向分类结点添加符合搜索条件的回复
        /// </summary>
        /// <param name="rootNode">分类节点</param>
        /// <param name="typeId">分类id</param>
        /// <param name="filter">附加筛选条件</param>
        private void AddTreeNode(TreeNode rootNode, string typeId, string filter)
        {
            // The same expression rule as the category query applies here: the filter must be a
            // non-empty, valid expression.
            string expression = "TypeId = '" + typeId;
            expression = expression + "' AND " + filter;
            DataRow[] foundRows;
            foundRows = replyData.Reply.Select(expression, "seq");

            foreach (DataRow dr in foundRows)
            {
                bool matched = true;
                if (!string.IsNullOrEmpty(searchBox.Text.Trim()) && !searchBox.Text.Trim().Equals(GetUserProfile()))
                {
                    string searchKey = searchBox.Text.Trim();
                    // This is a case-insensitive substring match on Title or Content. For example,
                    // the key "abc" keeps a row whose Content is "xABCy".
                    matched = dr["Title"].ToString().IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) > -1
                        || dr["Content"].ToString().IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) > -1;
                }

                if (!matched)
                {
                    continue;
                }

                //为新节点赋值属性
                TreeNode treeNode = new TreeNode();
                treeNode.Name = "reply_" + dr["Id"].ToString();
                treeNode.Text = dr["Title"].ToString();
                treeNode.Tag = Convert.ToInt32(dr["Id"]);
                // The tooltip is derived from the Remark, Content and MessageType columns.
                treeNode.ToolTipText = BuildLabel(dr["Remark"].ToString(), dr["Content"].ToString(), dr["MessageType"].ToString());

                string messageType = Convert.ToString(dr["MessageType"]);
                // The icon is chosen by type: "1" gives image 4, "2" gives 5, "3" gives 6, and any
                // other value, including empty, gives 1. Image 0 is used only for categories.
                if (messageType == "1")
                {
                    treeNode.ImageIndex = 4;
                    treeNode.SelectedImageIndex = 4;
                }
                else if (messageType == "2")
                {
                    treeNode.ImageIndex = 5;
                    treeNode.SelectedImageIndex = 5;
                }
                else if (messageType == "3")
                {
                    treeNode.ImageIndex = 6;
                    treeNode.SelectedImageIndex = 6;
                }
                else
                {
                    treeNode.ImageIndex = 1;
                    treeNode.SelectedImageIndex = 1;
                }

                rootNode.Nodes.Add(treeNode);
            }
        }

        /// <summary>
        /// 向结点集合添加符合搜索条件的回复
        /// </summary>
        /// <param name="treeNodeCollection">结点集合</param>
        /// <param name="typeId">分类id</param>
        /// <param name="filter">附加筛选条件</param>
        private void FillRootNodes(TreeNodeCollection treeNodeCollection, string typeId, string filter)
        {
            // This works the same as AddTreeNode, except the nodes go into the given
            // collection rather than under a category node, so it can fill a level that has no
            // parent node.
            string expression = "TypeId = '" + typeId;
            expression = expression + "' AND " + filter;
            DataRow[] foundRows;
            foundRows = replyData.Reply.Select(expression, "seq");

            foreach (DataRow dr in foundRows)
            {
                bool matched = true;
                if (!string.IsNullOrEmpty(searchBox.Text.Trim()) && !searchBox.Text.Trim().Equals(GetUserProfile()))
                {
                    string searchKey = searchBox.Text.Trim();
                    matched = dr["Title"].ToString().IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) > -1
                        || dr["Content"].ToString().IndexOf(searchKey, StringComparison.OrdinalIgnoreCase) > -1;
                }

                if (!matched)
                {
                    continue;
                }

                //为新节点赋值属性
                TreeNode treeNode = new TreeNode();
                treeNode.Name = "reply_" + dr["Id"].ToString();
                treeNode.Text = dr["Title"].ToString();
                treeNode.Tag = Convert.ToInt32(dr["Id"]);
                treeNode.ToolTipText = BuildLabel(dr["Remark"].ToString(), dr["Content"].ToString(), dr["MessageType"].ToString());

                string messageType = Convert.ToString(dr["MessageType"]);
                if (messageType == "1")
                {
                    treeNode.ImageIndex = 4;
                    treeNode.SelectedImageIndex = 4;
                }
                else if (messageType == "2")
                {
                    treeNode.ImageIndex = 5;
                    treeNode.SelectedImageIndex = 5;
                }
                else if (messageType == "3")
                {
                    treeNode.ImageIndex = 6;
                    treeNode.SelectedImageIndex = 6;
                }
                else
                {
                    treeNode.ImageIndex = 1;
                    treeNode.SelectedImageIndex = 1;
                }

                treeNodeCollection.Add(treeNode);
            }
        }

        /// <summary>
        /// 生成回复的提示文本
        /// </summary>
        private string BuildLabel(string title, string content, string messageType)
        {
            string label = string.Empty;
            // When the converted text is empty, the label stays empty and the node gets no tooltip
            // text.
            string text = (string)ConvertHtmlToText(content);
            if (!string.IsNullOrEmpty(text))
            {
                // The first line of every non-empty tooltip is the result of (string)GetProviderValue().
                label = label + (string)GetProviderValue() + "\r\n";
                // Types "1", "2" and "3" get a prefix followed by the text unbroken, and other
                // types are wrapped.
                if (messageType == "1")
                {
                    label = label + "图片：";
                    label = label + text;
                }
                else if (messageType == "2")
                {
                    label = label + "文件：";
                    label = label + text;
                }
                else if (messageType == "3")
                {
                    label = label + "链接：";
                    label = label + text;
                }
                else
                {
                    //每30个字符换行
                    while (text.Length > 30)
                    {
                        // As a wrapping example, a 65-character text yields lines of 30, 30 and 5
                        // characters, and a text of exactly 30 characters stays one line with no
                        // trailing break.
                        label = label + text.Substring(0, 30) + "\r\n";
                        text = text.Remove(0, 30);
                    }
                    label = label + text;
                }
            }
            return label;
        }
    }
}
