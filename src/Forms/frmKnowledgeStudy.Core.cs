using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Controls;

namespace WeChat.Forms
{
    /// <summary>
    /// The study window's fields, constructor and handlers: a paged list of chat records fetched
    /// from the back-end (a virtual, owner-drawn list whose first column is a check box), searched
    /// and ordered from the toolbar; the study button opens the entry dialog for each checked
    /// record with the record's text as the question and saves the entry.
    /// </summary>
    public partial class frmKnowledgeStudy : Form
    {
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar progressBar;
        private Panel contentPanel;
        private ListView itemListView;
        private ColumnHeader nameColumn;
        private ColumnHeader descriptionColumn;
        private ColumnHeader statusColumn;
        private ColumnHeader dateColumn;
        private MyToolStrip bottomToolStrip;
        private ToolStrip toolStrip;
        private ToolStripButton startButton;
        private ToolStripButton studyButton;
        private ToolStripButton refreshButton;
        private ToolStripSeparator firstSeparator;
        private ToolStripComboBox filterComboBox;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton exportButton;
        private ToolStripSeparator secondSeparator;
        private ToolStripButton deleteButton;

        private List<ListViewItem> itemList = new List<ListViewItem>();

        public frmKnowledgeStudy()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmKnowledgeStudy_Load(object sender, EventArgs e)
        {
            SetFormIcon(this, GetSessionValue());
            SetSelectedIndex(GetComboBox(filterComboBox), 0);
            SetPageSizeTip(bottomToolStrip, GetPagerSettings());
            SetRecordCountTip(bottomToolStrip, GetPagerTip());
            AddPageChangingHandler(bottomToolStrip, new PageChangingEventHandler(this.OnPageChanging));
            SetToolStripItemText(searchTextBox, GetNavigationItems());
            SetToolStripItemForeColor(searchTextBox, GetGrayColor());
            // 虚拟列表不能带设计器里的静态行
            ClearListViewItems(GetListViewItems(itemListView));
            itemListView.VirtualMode = true;
            itemListView.OwnerDraw = true;
            itemListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.OnRetrieveVirtualItem);
            itemListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.OnDrawColumnHeader);
            itemListView.DrawItem += new DrawListViewItemEventHandler(this.OnDrawItem);
            itemListView.DrawSubItem += new DrawListViewSubItemEventHandler(this.OnDrawSubItem);
            itemListView.MouseClick += new MouseEventHandler(this.OnListMouseClick);
            LoadRecords();
        }

        private void OnPageChanging(object src, PageChangingEventArgs e)
        {
            LoadRecords();
        }

        /// <summary>
        /// Queues one page of records: page, size, order (the combo) and the search text unless it
        /// is the placeholder.
        /// </summary>
        private void LoadRecords()
        {
            SetControlCursor(this, GetWaitCursor());
            SetToolStripItemText(statusLabel, GetUserProfile());
            ClearItemList(itemList);
            SetVirtualListSize(itemListView, 0);
            RecordPageContext ctx = new RecordPageContext();
            ctx.form = this;
            ctx.page = GetCurrentPageIndex(bottomToolStrip);
            ctx.size = GetPageSize(bottomToolStrip);
            ctx.order = filterComboBox.SelectedIndex;
            ctx.keyword = (string)TrimString(GetToolStripItemText(searchTextBox));
            if (CompareStrings(ctx.keyword, GetNavigationItems()) == 0)
            {
                ctx.keyword = string.Empty;
            }
            BeginInvokeAction(new Action(ctx.Run), null, null);
        }

        /// <summary>
        /// Puts the fetched page into the list (UI thread).
        /// </summary>
        private void ShowRecords(List<ListViewItem> items, int recordCount)
        {
            ClearItemList(itemList);
            itemList.AddRange(items);
            SetVirtualListSize(itemListView, GetItemListCount(itemList));
            SetRecordCount(bottomToolStrip, recordCount);
            SetToolStripItemText(statusLabel, string.Empty);
            SetControlCursor(this, GetDefaultCursor());
            itemListView.Invalidate();
        }

        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            SetVirtualItem(e, itemList[GetVirtualItemIndex(e)]);
        }

        private void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            SetHeaderDrawDefault(e, true);
        }

        private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            SetItemDrawDefault(e, true);
        }

        private void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// A click in a row toggles its check (a virtual list keeps no checks of its own).
        /// </summary>
        private void OnListMouseClick(object sender, MouseEventArgs e)
        {
            object item = GetListViewItemAt(itemListView, GetMouseX(e), GetMouseY(e));
            if (item == null)
            {
                return;
            }
            SetItemChecked(item, !IsItemChecked(item));
            InvalidateRegion(itemListView, GetItemBounds(item));
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            SetCurrentPageIndex(bottomToolStrip, 1);
            LoadRecords();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            LoadRecords();
        }

        /// <summary>
        /// Clears the search and loads the first page again.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            SetToolStripItemText(searchTextBox, GetNavigationItems());
            SetToolStripItemForeColor(searchTextBox, GetGrayColor());
            SetCurrentPageIndex(bottomToolStrip, 1);
            LoadRecords();
        }

        /// <summary>
        /// Shows the selected record's text.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (itemListView.SelectedIndices.Count == 0)
            {
                return;
            }
            object item = itemList[itemListView.SelectedIndices[0]];
            ShowMessageBox(this, GetSubItemText(GetSubItemAt(GetSubItems(item), 1)), GetSubItemText(GetSubItemAt(GetSubItems(item), 2)), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void searchTextBox_Enter(object sender, EventArgs e)
        {
            if (CompareStrings(GetToolStripItemText(searchTextBox), GetNavigationItems()) == 0)
            {
                SetToolStripItemText(searchTextBox, string.Empty);
            }
            SetToolStripItemForeColor(searchTextBox, GetBlackColor());
        }

        private void searchTextBox_Leave(object sender, EventArgs e)
        {
            if (IsNullOrEmptyString(TrimString(GetToolStripItemText(searchTextBox))))
            {
                SetToolStripItemText(searchTextBox, GetNavigationItems());
                SetToolStripItemForeColor(searchTextBox, GetGrayColor());
            }
        }

        /// <summary>
        /// Each checked record becomes an entry: the dialog opens with the record's text as the
        /// question, and an entry confirmed there is saved to the knowledge base.
        /// </summary>
        private void studyButton_Click(object sender, EventArgs e)
        {
            List<ListViewItem> checkedItems = new List<ListViewItem>();
            foreach (ListViewItem item in itemList)
            {
                if (IsItemChecked(item))
                {
                    checkedItems.Add(item);
                }
            }
            if (checkedItems.Count == 0)
            {
                ShowMessageBox(this, GetQuestionList(), GetAnswerList(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            int saved = 0;
            foreach (ListViewItem item in checkedItems)
            {
                frmKnowledgeItemAdd frm = new frmKnowledgeItemAdd();
                try
                {
                    SetQuestionText(frm, GetSubItemText(GetSubItemAt(GetSubItems(item), 1)));
                    if (ShowDialogForm(frm, this) != DialogResult.OK)
                    {
                        continue;
                    }
                    JObject jObject = new JObject();
                    AddJsonProperty(jObject, GetItemById(54812), StringToJsonToken(GetQuestionText(frm)));
                    AddJsonProperty(jObject, GetItemById(54832), StringToJsonToken(GetAnswerText(frm)));
                    AddJsonProperty(jObject, GetItemById(54848), LongToJsonToken(GetTypeId(frm)));
                    AddJsonProperty(jObject, GetItemById(54864), StringToJsonToken(GetKeywords(frm)));
                    AddJsonProperty(jObject, GetItemById(54884), IntToJsonToken(GetFirstSpan(frm)));
                    AddJsonProperty(jObject, GetItemById(54898), StringToJsonToken(GetAnswer1Text(frm)));
                    AddJsonProperty(jObject, GetItemById(54916), IntToJsonToken(GetSecondSpan(frm)));
                    AddJsonProperty(jObject, GetItemById(54930), StringToJsonToken(GetAnswer2Text(frm)));
                    AddJsonProperty(jObject, GetItemById(54948), IntToJsonToken(GetThirdSpan(frm)));
                    AddJsonProperty(jObject, GetItemById(54962), StringToJsonToken(GetAnswer3Text(frm)));
                    KnowledgeManage.SaveKnowledge(frmKnowledge.ToKnowledge(jObject));
                    SetItemChecked(item, false);
                    saved++;
                }
                catch (Exception ex)
                {
                    LogMessage(ConcatStrings(GetStudyStatistics(), ex.ToString()));
                }
                finally
                {
                    DisposeResource(frm);
                }
            }
            SetToolStripItemText(statusLabel, ConcatStrings(GetStudyProgress(), saved.ToString()));
            itemListView.Invalidate();
        }

        /// <summary>
        /// One page of records from the back-end: accepted when the reply header ends with the
        /// success mark; the body is a JSON object with the record count and the records, each
        /// shown as [check, text] and kept as the row's Tag.
        /// </summary>
        private sealed class RecordPageContext
        {
            public frmKnowledgeStudy form;
            public int page;
            public int size;
            public int order;
            public string keyword;

            public void Run()
            {
                List<ListViewItem> items = new List<ListViewItem>();
                int recordCount = 0;
                try
                {
                    HttpHelper httpHelper = new HttpHelper();
                    SetHttpPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    AddPostField(httpHelper, GetCachedItems(), page.ToString());
                    AddPostField(httpHelper, GetPendingItems(), size.ToString());
                    AddPostField(httpHelper, GetKnowledgeItems(), order.ToString());
                    AddPostField(httpHelper, GetCategories(), keyword);
                    string body = (string)FetchUrl(httpHelper, ConcatStrings(ConcatStrings(Config.ServerURL, GetPageData()), Config.SiteID));
                    object header = httpHelper.Error || httpHelper.WebResponse == null ? null : GetHeaderValue(GetResponseHeaders(GetWebResponse(httpHelper)), GetItemById(10482));
                    if (!IsNullOrEmptyString(header) && StringEndsWith(header, GetItemById(5846)))
                    {
                        JObject json = (JObject)DeserializeJson(body);
                        recordCount = ValidateInt(GetJsonValue(json, GetKnowledgeTree()));
                        JArray records = GetJsonValue(json, GetFavoriteList()) as JArray;
                        if (records != null)
                        {
                            foreach (JObject record in records)
                            {
                                ListViewItem item = new ListViewItem(new string[] { string.Empty, (string)GetJsonValue(record, GetNotifications()), string.Empty, string.Empty });
                                item.Tag = record;
                                items.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogMessage(ConcatStrings(GetStudyStatistics(), ex.ToString()));
                }
                form.Invoke(new Action(() => form.ShowRecords(items, recordCount)));
            }
        }
    }
}
