using System;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 分页工具栏: first/previous/next/last page buttons and the page and record count; a page
    /// button sets CurrentPageIndex and raises PageChanging. ShowSelectAll adds a select-all button
    /// that raises SelectAllClicked.
    /// </summary>
    public class MyToolStrip : ToolStrip
    {
        private readonly ToolStripButton firstButton = new ToolStripButton("|<");
        private readonly ToolStripButton prevButton = new ToolStripButton("<");
        private readonly ToolStripButton nextButton = new ToolStripButton(">");
        private readonly ToolStripButton lastButton = new ToolStripButton(">|");
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private readonly ToolStripButton selectAllButton = new ToolStripButton();
        private int currentPageIndex = 1;
        private int pageSize = 20;
        private int recordCount;
        private string pageSizeTip = string.Empty;
        private string recordCountTip = string.Empty;

        public event PageChangingEventHandler PageChanging;

        public event EventHandler SelectAllClicked;

        public MyToolStrip()
        {
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.selectAllButton.Visible = false;
            this.Items.AddRange(new ToolStripItem[] { this.selectAllButton, this.firstButton, this.prevButton, this.pageLabel, this.nextButton, this.lastButton });
            this.firstButton.Click += (s, e) => GoTo(1);
            this.prevButton.Click += (s, e) => GoTo(this.currentPageIndex - 1);
            this.nextButton.Click += (s, e) => GoTo(this.currentPageIndex + 1);
            this.lastButton.Click += (s, e) => GoTo(this.PageCount);
            this.selectAllButton.Click += (s, e) => { if (SelectAllClicked != null) SelectAllClicked(this, EventArgs.Empty); };
            UpdateLabel();
        }

        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set { currentPageIndex = value; UpdateLabel(); }
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; UpdateLabel(); }
        }

        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; UpdateLabel(); }
        }

        public string PageSizeTip
        {
            get { return pageSizeTip; }
            set { pageSizeTip = value; UpdateLabel(); }
        }

        public string RecordCountTip
        {
            get { return recordCountTip; }
            set { recordCountTip = value; UpdateLabel(); }
        }

        public int PageCount
        {
            get { return pageSize <= 0 || recordCount <= 0 ? 1 : (recordCount + pageSize - 1) / pageSize; }
        }

        public void ShowSelectAll()
        {
            this.selectAllButton.Visible = true;
        }

        private void GoTo(int page)
        {
            page = Math.Max(1, Math.Min(page, this.PageCount));
            if (page == this.currentPageIndex)
            {
                return;
            }
            this.CurrentPageIndex = page;
            if (PageChanging != null)
            {
                PageChanging(this, new PageChangingEventArgs());
            }
        }

        private void UpdateLabel()
        {
            this.pageLabel.Text = currentPageIndex + "/" + PageCount + " " + pageSizeTip + pageSize + " " + recordCountTip + recordCount;
        }
    }
}
