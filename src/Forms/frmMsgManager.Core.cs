using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CefSharp.WinForms;
using ContextMenus;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 消息管理: the chat accounts and their contacts as a tree; a contact's stored messages page by
    /// page as HTML, a search over the stored messages and an export to a text file.
    /// </summary>
    public partial class frmMsgManager : Form
    {
        private IContainer components;
        private UserItem currentUser;
        private UserItem selectedItem;
        private List<UserItem> selectedUsers = new List<UserItem>();
        private string cachedSql = string.Empty;
        private string criteria = string.Empty;
        private string messageHtml = string.Empty;
        private ChromiumWebBrowser htmlView;
        private List<UserItem> accounts = new List<UserItem>();

        public frmMsgManager()
        {
            InitializeComponent();
        }

        private void OnMsgManagerLoad(object sender, EventArgs e)
        {
            InitializeMessageView();
        }

        private void InitializeControls()
        {
            htmlView = new ChromiumWebBrowser("http://127.0.0.1:8888/");
            htmlView.MenuHandler = new DisabledContextMenuHandler();
            htmlView.Dock = DockStyle.Fill;
            this.browserPanel.Controls.Add(htmlView);
            DateTime now = DateTime.Now;
            dtpFrom.Value = new DateTime(now.Year, now.Month, 1);
            dtpTo.Value = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            toolbar.PageSize = 20;
            categoryBox.Items.Add(GetUserList());
            sortBox.Items.Add(GetUserList());
            categoryBox.SelectedIndex = 0;
            sortBox.SelectedIndex = 0;

            userTree.Nodes.Clear();
            accounts = LocalDataManage.GetOwnerListByOperatorID(PublicClass.OperatorID == "admin" ? string.Empty : PublicClass.OperatorID);
            foreach (UserItem account in accounts)
            {
                TreeNode accountNode = userTree.Nodes.Add(string.IsNullOrEmpty(account.CName) ? account.NickName : account.CName);
                foreach (UserItem friend in LocalDataManage.GetFriendListByOwner(account.UserName))
                {
                    TreeNode friendNode = accountNode.Nodes.Add(string.IsNullOrEmpty(friend.RemarkName) ? friend.NickName : friend.RemarkName);
                    friendNode.Tag = friend;
                }
            }
        }

        private void InitializeHandlers()
        {
            userTree.BeforeSelect += new TreeViewCancelEventHandler(OnTreeNodeBeforeSelect);
            userTree.AfterSelect += new TreeViewEventHandler(OnTreeNodeSelected);
            userTree.MouseUp += new MouseEventHandler(OnTreeMouseUp);
            userTree.AfterCheck += (s, e) =>
            {
                UserItem user = e.Node.Tag as UserItem;
                if (user != null)
                {
                    if (e.Node.Checked) selectedUsers.Add(user); else selectedUsers.Remove(user);
                }
            };
            toolbar.PageChanging += new PageChangingEventHandler(OnPageChanging);
            searchButton.Click += new EventHandler(RunSearch);
            exportButton.Click += new EventHandler(ExportMessages);
            historyButton.Click += new EventHandler(ScanHistory);
        }

        public void UpdateProgress(int percent, string text)
        {
            statusLabel.Text = text;
        }

        /// <summary>
        /// The chat account that owns the contact userName.
        /// </summary>
        private UserItem GetUserItem(string userName)
        {
            foreach (TreeNode accountNode in userTree.Nodes)
            {
                foreach (TreeNode friendNode in accountNode.Nodes)
                {
                    UserItem friend = friendNode.Tag as UserItem;
                    if (friend != null && friend.UserName == userName)
                    {
                        return accounts[accountNode.Index];
                    }
                }
            }
            return null;
        }

        public void ClearDocumentText(string html)
        {
            messageHtml = html;
            LoadHtmlContent(htmlView, messageHtml, "http://localhost/");
        }

        private void InsertTextMessage(MsgItem item, bool prepend)
        {
            InsertMessage(item, prepend);
        }

        private void InsertMessage(MsgItem item, bool prepend)
        {
            string name = item.Kind == MessageKind.Text ? item.OperatorName : (!string.IsNullOrEmpty(item.GroupUser) ? item.GroupUser : (selectedItem == null ? string.Empty : (string.IsNullOrEmpty(selectedItem.RemarkName) ? selectedItem.NickName : selectedItem.RemarkName)));
            string block = "<div class=\"msg\"><span>" + WebUtility.HtmlEncode(name) + " " + new DateTime(item.CreateTime).ToString("yyyy-MM-dd HH:mm:ss")
                + "</span><p>" + CheckData.ConvertToHTMLLineBreak(WebUtility.HtmlEncode(item.Content)) + "</p></div>";
            messageHtml = prepend ? block + messageHtml : messageHtml + block;
            LoadHtmlContent(htmlView, messageHtml, "http://localhost/");
        }

        private void PrepareExport()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        private string GetSearchTitleFormat() { return (string)GetCachedUsers(); }

        private string GetUnknownName() { return (string)GetDefaultSettings(); }

        private string GetContactTitleFormat() { return (string)GetAppSetting(); }

        private string GetGroupSuffix() { return (string)GetDefaultSetting(); }

        private string GetExportFilter() { return (string)GetSharedSettings(); }

        private string GetExportFilePrefix() { return (string)GetUserSetting(); }

        private string GetDateFormat() { return "yyyyMMdd"; }

        private string GetExportingText() { return (string)GetDefaultCache(); }

        /// <summary>
        /// One page of messages: parms are page, page size, begin, end, condition, order.
        /// </summary>
        private void LoadPage(object[] parms)
        {
            int page = (int)parms[0];
            int size = (int)parms[1];
            List<MsgItem> items = LocalDataManage.GetChatData((DateTime)parms[2], (DateTime)parms[3], (string)parms[4], (string)parms[5]);
            List<MsgItem> pageItems = items.Skip((page - 1) * size).Take(size).ToList();
            BeginInvoke(new Action(() =>
            {
                toolbar.RecordCount = items.Count;
                Frm_MessageDoneQuery(pageItems);
            }));
        }

        private class SearchState
        {
            public frmMsgManager owner;
            public string txt;
        }

        private class QueryState
        {
            public SearchState search;
            public string category;
            public object[] parms;

            /// <summary>
            /// parms: the checked contacts' names, the text, begin, end, order. The stored messages
            /// of the range whose text contains the search text.
            /// </summary>
            public void Run()
            {
                List<MsgItem> items = LocalDataManage.GetChatData((DateTime)parms[2], (DateTime)parms[3], string.Empty, (string)parms[4])
                    .Where(m => m.Content != null && m.Content.Contains(search.txt)).ToList();
                search.owner.BeginInvoke(new Action(() =>
                {
                    search.owner.toolbar.RecordCount = items.Count;
                    search.owner.Frm_MessageDoneQuery(items);
                }));
            }
        }

        private class NodeState
        {
            public frmMsgManager owner;
            public object[] parms;

            public void Run()
            {
                owner.LoadPage(parms);
            }
        }

        private class PageState
        {
            public frmMsgManager owner;
            public object[] parms;

            public void Run()
            {
                owner.LoadPage(parms);
            }
        }

        private class ExportState
        {
            public frmMsgManager owner;
            public string savefilename;
            public DateTime begin;
            public DateTime end;

            /// <summary>
            /// The selected contact's messages of the range, one line each.
            /// </summary>
            public void Run()
            {
                List<MsgItem> items = LocalDataManage.GetChatData(begin, end, owner.cachedSql, owner.criteria);
                StringBuilder text = new StringBuilder();
                foreach (MsgItem item in items)
                {
                    text.AppendLine(new DateTime(item.CreateTime).ToString("yyyy-MM-dd HH:mm:ss") + " " + item.Content);
                }
                File.WriteAllText(savefilename, text.ToString(), Encoding.UTF8);
                owner.BeginInvoke(new Action(() =>
                {
                    owner.Cursor = Cursors.Default;
                    owner.statusLabel.Text = string.Empty;
                }));
            }
        }
    }
}
