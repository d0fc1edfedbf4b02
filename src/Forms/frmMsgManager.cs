using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;


using WeChat.Models;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmMsgManager : Form
    {
        private void OnSearchClick(object sender, EventArgs e)
        {
            SearchState state = new SearchState();
            state.Owner2 = this;
            state.Keyword = searchBox.Text.Trim();

            if (string.IsNullOrEmpty(state.Keyword) || string.Compare(state.Keyword, GetRecentContacts()) == 0)
                return;

            try
            {
                SearchJob job = new SearchJob();
                job.State = state;

                selectedUser = null;
                contactUser = null;
                string usernames = string.Empty;

                foreach (UserItem useritem in userItems)
                {
                    usernames = string.Concat(usernames, LookupByIndex(382), GetUserOwner(useritem), LookupByIndex(96394));
                }

                if (!string.IsNullOrEmpty(usernames))
                {
                    usernames = usernames.TrimEnd(new char[] { ',' });
                    usernames = string.Concat(LookupByIndex(438), usernames, LookupByIndex(1888));
                }
                else
                {
                    usernames = (string)LookupByIndex(96402);
                }

                titleLabel.Text = string.Format((string)ReadResourceA(), job.State.Keyword);

                SetCurrentPageIndex(toolStrip, 1);
                SetRecordCount(toolStrip, 0);

                sqlText = "";
                pageFilter = (string)LookupByIndex(74240);

                job.category = (Cw5uJevi6L.SelectedIndex <= 0) ? "" : Cw5uJevi6L.Text;

                job.parms = new object[] { usernames, job.State.Keyword, Cpgu0UkucA.Value, CBquIIdy8b.Value, pageFilter };

                new Action(job.ady).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogMessage(string.Concat(LookupByIndex(96414), ex.ToString()));
            }
        }

        public string GetSql()
        {
            string strSql = string.Concat(new object[]
            {
                LookupByIndex(96478), GetUserUin(selectedUser),
                LookupByIndex(96494), GetUserId(selectedUser),
                LookupByIndex(96534), GetUserId(contactUser),
                LookupByIndex(96566), GetUserId(contactUser),
                LookupByIndex(96534), GetUserId(selectedUser),
                LookupByIndex(96604)
            });

            if (typeBox.SelectedIndex > 0)
            {
                strSql = string.Concat(strSql, LookupByIndex(96612), typeBox.Text, LookupByIndex(96656));
            }

            if (strSql.EndsWith((string)LookupByIndex(73924)))
            {
                strSql = strSql.Substring(0, strSql.Length - 3);
            }

            return strSql;
        }

        private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeSelectJob job = new TreeSelectJob();
                job.Owner2 = this;

                selectedUser = null;
                contactUser = null;

                TreeNode objNode = contactTree.SelectedNode;

                if (objNode == null)
                {
                    titleLabel.Text = "";
                    ClearDocumentText("");
                    return;
                }

                objNode.ForeColor = Color.White;
                objNode.BackColor = GetHighlightColor();

                contactUser = objNode.Tag as UserItem;

                if (contactUser == null)
                {
                    titleLabel.Text = "";
                    ClearDocumentText("");
                    return;
                }

                selectedUser = GetUserItem((string)GetUserOwner(contactUser));

                if (selectedUser == null)
                {
                    ClearDocumentText("");
                    return;
                }

                string displayName = (string)GetUserRemarkName(contactUser);
                if (string.IsNullOrEmpty(displayName))
                    displayName = (string)GetUserNickName(contactUser);
                if (string.IsNullOrEmpty(displayName))
                    displayName = (string)ReadResourceB();

                titleLabel.Text = string.Format((string)ReadProviderValueD(), GetUserTag(contactUser) == 0 ? displayName : string.Concat(displayName, ReadResourceC()));

                SetCurrentPageIndex(toolStrip, 1);
                SetRecordCount(toolStrip, 0);

                string strSql = GetSql();

                sqlText = strSql;
                pageFilter = (string)LookupByIndex(74240);

                job.parms = new object[] { GetCurrentPageIndex(toolStrip), GetPageSize(toolStrip), Cpgu0UkucA.Value, CBquIIdy8b.Value, sqlText, pageFilter };

                new Action(job.aed).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogMessage(string.Concat(LookupByIndex(96664), ex.ToString()));
            }
        }

        private void RenderMessages(List<MsgItem> recordset)
        {
            qiNuabB0cQ = "";

            if (recordset != null && recordset.Count > 0)
            {
                foreach (MsgItem obj in recordset)
                {
                    if (obj.Kind == 0)
                        eDMokmdfoR(obj, false);
                    else
                        LtjorKg0hF(obj, false);
                }
            }
            else
            {
                ClearDocumentText("");
            }
        }

        private void OnPageChanging(object sender, PageChangingEventArgs e)
        {
            PageJob job = new PageJob();
            job.Owner2 = this;

            job.parms = new object[] { GetCurrentPageIndex(toolStrip), GetPageSize(toolStrip), Cpgu0UkucA.Value, CBquIIdy8b.Value, sqlText, pageFilter };

            new Action(job.aeh).BeginInvoke(null, null);
        }

        private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode objNode = contactTree.SelectedNode;

            if (objNode == null)
                return;

            objNode.ForeColor = Color.Black;
            objNode.BackColor = Color.Empty;
        }

        private void OnTreeRefresh(object sender, EventArgs e)
        {
            TreeNode objNode = contactTree.SelectedNode;

            if (objNode == null)
                return;

            objNode.ForeColor = Color.White;
            objNode.BackColor = GetHighlightColor();
        }

        private void OnTreeMouseUp(object sender, MouseEventArgs e)
        {
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            ExportState state = new ExportState();
            state.Owner2 = this;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ReadProviderValueE();
            dialog.FileName = string.Concat(new string[]
            {
                (string)ReadResourceD(),
                (string)LookupByIndex(826),
                Cpgu0UkucA.Value.ToString((string)ReadResourceE()),
                (string)LookupByIndex(96736),
                CBquIIdy8b.Value.ToString((string)ReadResourceE()),
                (string)LookupByIndex(30202)
            });

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            state.savefilename = dialog.FileName;

            statusLabel.Text = ReadResourceF();

            joToZ84Iv4();

            state.begin = Cpgu0UkucA.Value;
            state.EndDate = CBquIIdy8b.Value;

            new Action(state.ael).BeginInvoke(null, null);
        }

        private void OnHistoryClick(object sender, EventArgs e)
        {
            frmHistoryManager form;

            for (int index = 0; index < Application.OpenForms.Count; index++)
            {
                if (Application.OpenForms[index].Name == (string)LookupByIndex(63156))
                {
                    Application.OpenForms[index].BringToFront();
                    Application.OpenForms[index].Focus();
                    Application.OpenForms[index].Activate();
                    return;
                }
            }

            form = new frmHistoryManager();
            ietc4ypyigGDugNgyxTh(form);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (Eu1uEwouPY != null))
            {
                Eu1uEwouPY.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
