using System;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 分页工具栏: first / previous / page box / next / last, the page and record counts, and an
    /// optional "select all" button. PageChanging is raised after CurrentPageIndex has changed.
    /// </summary>
    public class MyToolStrip : ToolStrip
    {
        private readonly ToolStripButton selectAllButton = new ToolStripButton();
        private readonly ToolStripButton firstButton = new ToolStripButton("|<");
        private readonly ToolStripButton previousButton = new ToolStripButton("<");
        private readonly ToolStripTextBox pageBox = new ToolStripTextBox();
        private readonly ToolStripLabel pageCountLabel = new ToolStripLabel();
        private readonly ToolStripButton nextButton = new ToolStripButton(">");
        private readonly ToolStripButton lastButton = new ToolStripButton(">|");
        private readonly ToolStripLabel recordCountLabel = new ToolStripLabel();

        private int currentPageIndex = 1;
        private int pageSize = 20;
        private int recordCount;

        public event PageChangingEventHandler PageChanging;

        public event EventHandler SelectAllClicked;

        public MyToolStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            selectAllButton.Visible = false;
            pageBox.Width = 40;
            selectAllButton.Click += (s, e) => SelectAllClicked?.Invoke(this, e);
            firstButton.Click += (s, e) => GoTo(1);
            previousButton.Click += (s, e) => GoTo(currentPageIndex - 1);
            nextButton.Click += (s, e) => GoTo(currentPageIndex + 1);
            lastButton.Click += (s, e) => GoTo(PageCount);
            pageBox.KeyDown += OnPageBoxKeyDown;
            Items.AddRange(new ToolStripItem[] { selectAllButton, firstButton, previousButton, pageBox, pageCountLabel, nextButton, lastButton, recordCountLabel });
            UpdateItems();
        }

        public string PageSizeTip { get; set; } = string.Empty;

        public string RecordCountTip { get; set; } = string.Empty;

        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set
            {
                currentPageIndex = Math.Max(1, value);
                UpdateItems();
            }
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = Math.Max(1, value);
                UpdateItems();
            }
        }

        public int RecordCount
        {
            get { return recordCount; }
            set
            {
                recordCount = Math.Max(0, value);
                UpdateItems();
            }
        }

        public int PageCount
        {
            get { return Math.Max(1, (recordCount + pageSize - 1) / pageSize); }
        }

        public void ShowSelectAll()
        {
            selectAllButton.Visible = true;
        }

        private void OnPageBoxKeyDown(object sender, KeyEventArgs e)
        {
            int page;
            if (e.KeyCode == Keys.Enter && int.TryParse(pageBox.Text, out page))
                GoTo(page);
        }

        private void GoTo(int page)
        {
            page = Math.Min(Math.Max(1, page), PageCount);
            if (page == currentPageIndex)
            {
                UpdateItems();
                return;
            }
            CurrentPageIndex = page;
            PageChanging?.Invoke(this, new PageChangingEventArgs());
        }

        private void UpdateItems()
        {
            pageBox.Text = currentPageIndex.ToString();
            pageCountLabel.Text = "/ " + PageCount;
            recordCountLabel.Text = RecordCountTip + recordCount;
            firstButton.Enabled = previousButton.Enabled = currentPageIndex > 1;
            nextButton.Enabled = lastButton.Enabled = currentPageIndex < PageCount;
        }
    }
}
