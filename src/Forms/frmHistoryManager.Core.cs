using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 聊天记录: the fields, filters, loaders and export of the history window.
    /// </summary>
    public partial class frmHistoryManager : Form
    {
        private bool Downloading;
        private bool Cancel;
        private int LoadState;
        private int PageIndex;
        private int SortOrder;
        private int PageSize;
        private string SearchText;
        private DummyProgressbar ProgressBar;
        private string ContactFilter;
        private string GroupFilter;
        private string KeywordFilter;
        private string ExportPath;
        private string TitleText;
        private string operatorId;
        private string departmentId;
        private DateTime PickerStartDate;
        private DateTime PickerEndDate;
        private DateTime FilterStartTime;
        private DateTime FilterEndTime;
        private DateTime CreatedTime;
        private List<UserItem> UserList;
        private Hashtable ItemCache;
        private Dictionary<int, UserItem> UserItemsById;
        private Dictionary<int, UserItem> ContactsById;
        private Dictionary<int, string> NamesById;
        private ChromiumWebBrowser HtmlView;
        private UserItem SelectedUser;
        private UserItem PeerUser;
        private string ImageHtml;
        private string DocumentHtml;
        private string TemplateHtml;
        private IContainer Components;

        private ToolStripDateTimePicker rangeStartPicker;
        private ToolStripDateTimePicker rangeEndPicker;

        public int ComboAccountID
        {
            get { return CheckInt(this.userComboBox.ComboBox.SelectedValue); }
        }

        public int ComboDepartmentID
        {
            get { return CheckInt(this.DepartmentComboBox.ComboBox.SelectedValue); }
        }

        public int ComboOperator
        {
            get { return CheckInt(this.AccountComboBox.ComboBox.SelectedValue); }
        }

        /// <summary>
        /// 分类: empty for the leading "all" entry.
        /// </summary>
        public string ComboCategory
        {
            get { return this.pageComboBox.SelectedIndex > 0 ? this.pageComboBox.Text : string.Empty; }
        }

        /// <summary>
        /// 联系人类型: -1 for any.
        /// </summary>
        public int ComboContctKind
        {
            get { return this.timeComboBox.SelectedIndex - 1; }
        }

        /// <summary>
        /// 会话关键字: the conversation search box, unless it shows its placeholder.
        /// </summary>
        public string SearchKeyWord
        {
            get { return string.Compare(this.searchTextBox.Text, (string)GetSharedObjectFour()) == 0 ? string.Empty : this.searchTextBox.Text.Trim(); }
        }

        public void UpdateProgress(int percent, string text)
        {
            this.statusProgressBar.Value = Math.Max(0, Math.Min(100, percent));
            this.statusLabel.Text = text;
            if (percent >= 100)
            {
                Downloading = false;
                this.Cursor = Cursors.Default;
                this.statusProgressBar.Visible = false;
                this.downloadButton.Enabled = true;
                LoadHistoryData();
            }
        }

        private void OnSearchTextLostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.searchTextBox.Text.Trim()))
            {
                this.searchTextBox.Text = (string)GetSharedValueFour();
                this.searchTextBox.ForeColor = GetGrayColor();
            }
        }

        private void ShowLoading()
        {
            ClearDocumentText("");
        }

        /// <summary>
        /// 加载会话消息: the account and contact of the selected conversation, then one page of its
        /// messages.
        /// </summary>
        private void LoadHistory(int accountId, int friendId, object[] parms)
        {
            SelectedUser = LocalDataManage.GetUserItemByID(accountId);
            PeerUser = LocalDataManage.GetUserItemByID(friendId);
            LoadMessagePage(parms);
        }

        /// <summary>
        /// parms: page, page size, begin, end, condition, order.
        /// </summary>
        private void LoadMessagePage(object[] parms)
        {
            int page = (int)parms[0];
            int size = (int)parms[1];
            List<MsgItem> messages = LocalDataManage.GetChatData((DateTime)parms[2], (DateTime)parms[3], (string)parms[4], (string)parms[5]);
            List<MsgItem> pageItems = messages.Skip((page - 1) * size).Take(size).ToList();
            this.BeginInvoke(new Action(() =>
            {
                SetRecordCount(toolStrip, messages.Count);
                ResultLabel.Text = messages.Count.ToString();
                ClearDocumentText("");
                foreach (MsgItem message in pageItems)
                {
                    AppendMessageHtml(message, true);
                }
            }));
        }

        private void LoadMessageUser(MsgItem message)
        {
            UserItem user = LocalDataManage.GetUserItemByID(message.FromUserID);
            if (user != null)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (!UserItemsById.ContainsKey(message.FromUserID))
                    {
                        UserItemsById.Add(message.FromUserID, user);
                    }
                }));
            }
        }

        /// <summary>
        /// 会话列表: one page of conversations into HistoryBindingSource.
        /// </summary>
        private void LoadConversationPage(int page, int size, DateTime begin, DateTime end, string where, string order)
        {
            int count = 0;
            MsgData data = LocalDataManage.SearchHistoryList(page, size, ref count, begin, end, where, order);
            this.BeginInvoke(new Action(() =>
            {
                HistoryBindingSource.DataSource = data.HistoryMsg;
                SetRecordCount(MainToolStrip, count);
            }));
        }

        #region 导出

        private void OnExportClick(object sender, EventArgs e)
        {
            using (frmHistoryExportTimeSpan timeSpanForm = new frmHistoryExportTimeSpan())
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (timeSpanForm.ShowDialog(this) != DialogResult.OK)
                    return;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                DateTime begin = timeSpanForm.ExportBegin;
                DateTime end = timeSpanForm.ExportEnd;
                string folder = dialog.SelectedPath;
                new Action(() => ExportHistory(folder, begin, end)).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// 导出聊天记录: the conversations of the span into one HTML file in folder.
        /// </summary>
        public void ExportHistory(string folder, DateTime begin, DateTime end)
        {
            try
            {
                int count = 0;
                MsgData data = LocalDataManage.SearchHistoryList(1, int.MaxValue, ref count, begin, end, string.Empty, string.Empty);
                Dictionary<string, string> columns = new Dictionary<string, string>();
                columns.Add("FriendId", "FriendId");
                columns.Add("AccountId", "AccountId");
                columns.Add("OperatorId", "OperatorId");
                columns.Add("UserName", "UserName");
                GenerateHtml(folder, columns, count, 0, 0, 0, data, begin, end);
                this.BeginInvoke(new Action(() => this.pbLoading.Visible = false));
            }
            catch (Exception ex)
            {
                LogMessage("导出数据失败！" + ex.ToString());
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private class TitleChangeState
        {
            public object sender;

            public void Run()
            {
            }
        }

        private class SelectionContext
        {
            public frmHistoryManager Owner2;
            public int DepartmentId;

            public void LoadDepartmentOperators()
            {
                Owner2.NamesById = GlobalHelper.GetChatOperatorsByDepartmentid(DepartmentId > 0 ? DepartmentId.ToString() : string.Empty);
                Owner2.BeginInvoke(new Action(() => Owner2.BuildUserList(true)));
            }
        }

        private class HistoryQueryContext
        {
            public frmHistoryManager Owner2;
            public object[] parms;

            public void QueryConversations()
            {
                Owner2.LoadConversationPage((int)parms[0], (int)parms[1], Owner2.PickerStartDate, Owner2.PickerEndDate, (string)parms[2], (string)parms[3]);
            }
        }

        private class PageChangeContext
        {
            public frmHistoryManager Owner2;
            public object[] parms;

            public void LoadRequestedPage()
            {
                Owner2.LoadConversationPage((int)parms[0], (int)parms[1], (DateTime)parms[2], (DateTime)parms[3], (string)parms[4], (string)parms[5]);
            }
        }

        private class SearchContext
        {
            public frmHistoryManager Owner2;
            public int AccountID;
            public int FriendID;
            public object[] parms;

            public void LoadSelectedHistory()
            {
                Owner2.LoadHistory(AccountID, FriendID, parms);
            }
        }

        private class MessagePageLoad
        {
            public frmHistoryManager Owner2;
            public object[] parms;

            public void LoadPagedMessages()
            {
                Owner2.LoadMessagePage(parms);
            }
        }
    }
}
