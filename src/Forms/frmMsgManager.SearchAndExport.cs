/*
 * Drives the message browser's searching, tree-based contact browsing, paging, export and history
 * window. Each action reads the form's controls on the UI thread, packs them into a state object
 * and runs that object's Run method on a thread-pool thread through delegate BeginInvoke. Tree
 * selection builds a query with GetSql and stores it in cachedSql, and paging then reuses
 * cachedSql and criteria. Frm_MessageDoneQuery renders a returned batch of messages, or clears the
 * view when the batch is empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CefSharp;
using CefSharp.WinForms;

using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmMsgManager : Form
    {
        #region Methods
        private void RunSearch(object sender, EventArgs e)
        {
            SearchState search = new SearchState();
            search.owner = this;
            search.txt = searchBox.Text.Trim();
            // 检测
            if (string.IsNullOrEmpty(search.txt) || string.Compare(search.txt, (string)GetLoginUser()) == 0)
            {
                return;
            }
            try
            {
                QueryState f = new QueryState();
                f.search = search;
                // The selected contact is cleared, so a search is not tied to any tree selection.
                currentUser = null;
                selectedItem = null;

                string uNames = string.Empty;
                // Each selected user is wrapped in commas and the results are joined. For users a
                // and b this gives ",a,,b,".
                foreach (UserItem ui in selectedUsers)
                {
                    uNames += "," + ui.UserName + ",";
                }
                if (!string.IsNullOrEmpty(uNames))
                {
                    //去掉最后一个逗号
                    uNames = uNames.TrimEnd(',');
                    // With the trailing comma trimmed, the example becomes "(,a,,b)". No selected
                    // users gives "()".
                    uNames = "(" + uNames + ")";
                }
                else
                {
                    uNames = "()";
                }
                infoLabel.Text = string.Format(GetSearchTitleFormat(), f.search.txt);
                // A new search starts again at page 1 with the record count reset.
                toolbar.CurrentPageIndex = 1;
                toolbar.RecordCount = 0;

                // Clearing cachedSql drops the query that tree selection stored for paging.
                cachedSql = "";
                criteria = (string)BoxInt(73658);
                // A selected index of 0 or -1 means no category filter, which is passed as an
                // empty string.
                f.category = categoryBox.SelectedIndex <= 0 ? "" : categoryBox.Text;
                f.parms = new object[] { uNames, f.search.txt, dtpFrom.Value, dtpTo.Value, criteria };
                // The query runs on a thread-pool thread, so the form stays responsive while it
                // runs.
                new Action(f.Run).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                WriteLog(BoxInt(95832) + ex.ToString());
            }
        }

        /// <summary>
        /// 取得搜索条件
        /// </summary>
        /// <returns></returns>
        public string GetSql()
        {
            string sqlStr = "";
            // The query text is built from currentUser and selectedItem. Both must be non-null,
            // and OnTreeNodeSelected checks this before calling here.
            sqlStr = string.Concat(new object[] { BoxInt(95896), currentUser.Uin, BoxInt(95912), currentUser.UserName, BoxInt(95952), selectedItem.UserName, BoxInt(95984), selectedItem.UserName, BoxInt(95952), currentUser.UserName, BoxInt(96022) });
            bool isSorted = sortBox.SelectedIndex > 0;
            if (isSorted)
            {
                sqlStr += BoxInt(96030) + sortBox.Text + BoxInt(96074);
            }
            // When the text ends with the string that BoxInt(73342) returns, its last three
            // characters are cut off.
            if (sqlStr.EndsWith((string)BoxInt(73342)))
            {
                sqlStr = sqlStr.Substring(0, sqlStr.Length - 3);
            }
            return sqlStr;
        }
        #endregion

        private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            try
            {
                NodeState state = new NodeState();
                state.owner = this;
                // Both fields are reset first, so any early return below leaves them null instead
                // of pointing at the previous contact.
                currentUser = null;
                selectedItem = null;
                TreeNode node = userTree.SelectedNode;
                if (node == null)
                {
                    infoLabel.Text = "";
                    this.ClearDocumentText("");
                    return;
                }
                // The new node is highlighted here. OnTreeNodeBeforeSelect has already restored
                // the previous node's colors.
                node.ForeColor = Color.White;
                node.BackColor = SystemColors.Highlight;
                selectedItem = node.Tag as UserItem;
                if (selectedItem == null)
                {
                    infoLabel.Text = "";
                    this.ClearDocumentText("");
                    return;
                }
                currentUser = GetUserItem(selectedItem.UserName);
                if (currentUser == null)
                {
                    this.ClearDocumentText("");
                    return;
                }
                // The remark name is preferred, then the nickname, then a fallback text when both
                // are empty.
                string name = string.IsNullOrEmpty(selectedItem.RemarkName) ? selectedItem.NickName : selectedItem.RemarkName;
                if (string.IsNullOrEmpty(name))
                {
                    name = GetUnknownName();
                }
                // The suffix from GetGroupSuffix is added only when UserType is not 0.
                infoLabel.Text = string.Format(GetContactTitleFormat(), selectedItem.UserType == 0 ? name : name + GetGroupSuffix());
                toolbar.CurrentPageIndex = 1;
                toolbar.RecordCount = 0;
                string sql = GetSql();
                // The query is stored so that OnPageChanging can run it again for other pages.
                cachedSql = sql;
                criteria = (string)BoxInt(73658);
                // The page is passed first as 1, along with the page size, the date range, the
                // query and the criteria.
                state.parms = new object[] { toolbar.CurrentPageIndex, toolbar.PageSize, dtpFrom.Value, dtpTo.Value, cachedSql, criteria };
                new Action(state.Run).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                WriteLog(BoxInt(96082) + ex.ToString());
            }
        }

        #region Methods
        private void Frm_MessageDoneQuery(List<MsgItem> items)
        {
            // The HTML buffer is emptied before the new batch is appended, so each page replaces
            // the last one.
            messageHtml = "";
            if (items != null && items.Count > 0)
            {
                foreach (MsgItem item in items)
                {
                    // Text messages take their own rendering path, and every other kind goes
                    // through InsertMessage.
                    if (item.Kind == MessageKind.Text)
                    {
                        InsertTextMessage(item, false);
                    }
                    else
                    {
                        InsertMessage(item, false);
                    }

                }


            }
            else
            {
                // A null or empty result clears the displayed document.
                this.ClearDocumentText("");
            }
        }
        #endregion
        #region 导航
        private void OnPageChanging(object sender, PageChangingEventArgs e)
        {
            PageState f = new PageState();
            f.owner = this;
            // The page and size come from the toolbar, and the query and criteria are the ones
            // last stored by a search or a tree selection.
            f.parms = new object[] { toolbar.CurrentPageIndex, toolbar.PageSize, dtpFrom.Value, dtpTo.Value, cachedSql, criteria };
            new Action(f.Run).BeginInvoke(null, null);
        }
        #endregion

        #region treeview
        private void OnTreeNodeBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The node that is about to lose the selection gets its default colors back, before
            // OnTreeNodeSelected highlights the new one.
            TreeNode node = userTree.SelectedNode;

            if (node != null)
            {
                node.ForeColor = Color.Black;
                node.BackColor = Color.Empty;
            }
        }

        private void HighlightMatches(object sender, EventArgs e)
        {
            // The selected node gets the same highlight colors that OnTreeNodeSelected applies.
            TreeNode node = userTree.SelectedNode;

            if (node != null)
            {
                node.ForeColor = Color.White;
                node.BackColor = SystemColors.Highlight;
            }
        }

        private void OnTreeMouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion
        #region 保存数据
        private void ExportMessages(object sender, EventArgs e)
        {
            ExportState f = new ExportState();
            f.owner = this;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = GetExportFilter();
            // The file name is the prefix, "From", the start date, "to", the end date and a
            // suffix. All dates use the format from GetDateFormat.
            dialog.FileName = string.Concat(new string[] { GetExportFilePrefix(), "From", dtpFrom.Value.ToString(GetDateFormat()), "to", dtpTo.Value.ToString(GetDateFormat()), (string)BoxInt(29620) });
            // Cancelling the dialog returns before the status text or the export state changes.
            if (dialog.ShowDialog() != DialogResult.OK) return;
            f.savefilename = dialog.FileName;
            statusLabel.Text = GetExportingText();
            // PrepareExport runs on the UI thread before the background export starts.
            PrepareExport();
            f.begin = dtpFrom.Value;
            f.end = dtpTo.Value;
            new Action(f.Run).BeginInvoke(null, null);
        }

        private void ScanHistory(object sender, EventArgs e)
        {
            // Open forms are matched by their Name. The first match is brought forward and
            // activated instead of opening a second window.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == (string)BoxInt(62574))
                {
                    Application.OpenForms[i].BringToFront();
                    Application.OpenForms[i].Show();
                    Application.OpenForms[i].Activate();
                    return;
                }
            }
            // A new history window is created only when no open form matched.
            frmHistoryManager f = new frmHistoryManager();
            f.Show();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only during explicit disposal, not
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
