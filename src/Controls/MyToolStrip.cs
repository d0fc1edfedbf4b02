using System;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 分页工具栏: first/previous/next/last buttons, the page and record counts; PageChanging is
    /// raised after the current page changes.
    /// </summary>
    public class MyToolStrip : ToolStrip
    {
        private ToolStripButton firstButton = new ToolStripButton("|<");
        private ToolStripButton prevButton = new ToolStripButton("<");
        private ToolStripLabel pageLabel = new ToolStripLabel();
        private ToolStripButton nextButton = new ToolStripButton(">");
        private ToolStripButton lastButton = new ToolStripButton(">|");
        private ToolStripLabel countLabel = new ToolStripLabel();

        private int currentPageIndex = 1;
        private int pageSize = 20;
        private int recordCount;

        public event PageChangingEventHandler PageChanging;

        public string PageSizeTip = string.Empty;

        public string RecordCountTip = string.Empty;

        public MyToolStrip()
        {
            this.Items.AddRange(new ToolStripItem[] { firstButton, prevButton, pageLabel, nextButton, lastButton, countLabel });
            firstButton.Click += (s, e) => GoTo(1);
            prevButton.Click += (s, e) => GoTo(currentPageIndex - 1);
            nextButton.Click += (s, e) => GoTo(currentPageIndex + 1);
            lastButton.Click += (s, e) => GoTo(PageCount);
            ShowState();
        }

        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set { currentPageIndex = value; ShowState(); }
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; ShowState(); }
        }

        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; ShowState(); }
        }

        public int PageCount
        {
            get { return pageSize > 0 ? Math.Max(1, (recordCount + pageSize - 1) / pageSize) : 1; }
        }

        private void GoTo(int page)
        {
            if (page < 1 || page > PageCount || page == currentPageIndex)
            {
                return;
            }
            CurrentPageIndex = page;
            if (PageChanging != null)
            {
                PageChanging(this, new PageChangingEventArgs());
            }
        }

        private void ShowState()
        {
            pageLabel.Text = currentPageIndex + "/" + PageCount;
            countLabel.Text = RecordCountTip + recordCount;
            firstButton.Enabled = prevButton.Enabled = currentPageIndex > 1;
            nextButton.Enabled = lastButton.Enabled = currentPageIndex < PageCount;
        }
    }
}
