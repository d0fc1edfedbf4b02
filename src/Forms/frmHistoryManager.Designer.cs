using System.Drawing;
using System.Windows.Forms;
using WeChat.Controls;

namespace WeChat.Forms
{
    partial class frmHistoryManager
    {
        private ToolStrip Toolbar;
        private ToolStripButton downloadButton;
        private ToolStripLabel rangeLabel;
        private ToolStripLabel rangeToLabel;
        private ToolStripButton exportButton;
        private ToolStripDropDownButton optionsDropDown;
        private Panel FilterPanel;
        private ToolStrip filterToolStrip;
        private ToolStripLabel selectionLabel;
        private ToolStripComboBox AccountComboBox;
        private ToolStripLabel departmentLabel;
        private ToolStripComboBox DepartmentComboBox;
        private ToolStripComboBox userComboBox;
        private ToolStripComboBox pageComboBox;
        private ToolStripComboBox timeComboBox;
        private ToolStripComboBox ContactKindComboBox;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton refreshButton;
        private DataGridView historyGrid;
        private BindingSource HistoryBindingSource;
        private MyToolStrip MainToolStrip;
        private Panel messagePanel;
        private ToolStrip messageToolStrip;
        private ToolStripComboBox OperatorComboBox;
        private ToolStripLabel StartLabel;
        private ToolStripDateTimePicker startDatePicker;
        private ToolStripLabel EndLabel;
        private ToolStripDateTimePicker endDatePicker;
        private ToolStripTextBox SearchTextBox;
        private ToolStripButton queryButton;
        private Panel browserPanel;
        private MyToolStrip toolStrip;
        private ToolStripLabel ResultLabel;
        private System.Windows.Forms.ProgressBar pbLoading;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar statusProgressBar;

        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            this.Toolbar = new ToolStrip();
            this.downloadButton = new ToolStripButton();
            this.rangeLabel = new ToolStripLabel();
            this.rangeToLabel = new ToolStripLabel();
            this.exportButton = new ToolStripButton();
            this.optionsDropDown = new ToolStripDropDownButton();
            this.FilterPanel = new Panel();
            this.filterToolStrip = new ToolStrip();
            this.selectionLabel = new ToolStripLabel();
            this.AccountComboBox = new ToolStripComboBox();
            this.departmentLabel = new ToolStripLabel();
            this.DepartmentComboBox = new ToolStripComboBox();
            this.userComboBox = new ToolStripComboBox();
            this.pageComboBox = new ToolStripComboBox();
            this.timeComboBox = new ToolStripComboBox();
            this.ContactKindComboBox = new ToolStripComboBox();
            this.searchTextBox = new ToolStripTextBox();
            this.refreshButton = new ToolStripButton();
            this.historyGrid = new DataGridView();
            this.HistoryBindingSource = new BindingSource(this.Components);
            this.MainToolStrip = new MyToolStrip();
            this.messagePanel = new Panel();
            this.messageToolStrip = new ToolStrip();
            this.OperatorComboBox = new ToolStripComboBox();
            this.StartLabel = new ToolStripLabel();
            this.startDatePicker = new ToolStripDateTimePicker();
            this.EndLabel = new ToolStripLabel();
            this.endDatePicker = new ToolStripDateTimePicker();
            this.SearchTextBox = new ToolStripTextBox();
            this.queryButton = new ToolStripButton();
            this.browserPanel = new Panel();
            this.toolStrip = new MyToolStrip();
            this.ResultLabel = new ToolStripLabel();
            this.pbLoading = new System.Windows.Forms.ProgressBar();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.statusProgressBar = new ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.downloadButton.Text = "下载";
            this.downloadButton.Click += (s, e) => BeginDownload();
            this.rangeLabel.Text = "时间";
            this.rangeToLabel.Text = "-";
            this.exportButton.Text = "导出";
            this.exportButton.Click += new System.EventHandler(this.OnExportClick);
            this.Toolbar.Items.AddRange(new ToolStripItem[] { this.downloadButton, new ToolStripSeparator(), this.rangeLabel, this.rangeToLabel, this.exportButton, this.optionsDropDown });
            this.Toolbar.Dock = DockStyle.Top;
            // 
            // FilterPanel
            // 
            this.selectionLabel.Text = "客服";
            this.departmentLabel.Text = "部门";
            this.AccountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DepartmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeComboBox.Items.AddRange(new object[] { "全部", "好友", "群" });
            this.ContactKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ContactKindComboBox.Items.AddRange(new object[] { "今天", "7天", "30天", "全部" });
            this.refreshButton.Text = "刷新";
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
            this.filterToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.filterToolStrip.Dock = DockStyle.Top;
            this.filterToolStrip.Items.AddRange(new ToolStripItem[] { this.userComboBox, this.selectionLabel, this.AccountComboBox, this.departmentLabel, this.DepartmentComboBox, this.pageComboBox, this.timeComboBox, this.ContactKindComboBox, this.searchTextBox, this.refreshButton });
            this.historyGrid.DataSource = this.HistoryBindingSource;
            this.historyGrid.Dock = DockStyle.Fill;
            this.historyGrid.ReadOnly = true;
            this.historyGrid.AllowUserToAddRows = false;
            this.historyGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.HistoryBindingSource.CurrentChanged += new System.EventHandler(this.OnSearch);
            this.MainToolStrip.Dock = DockStyle.Bottom;
            this.FilterPanel.Controls.Add(this.historyGrid);
            this.FilterPanel.Controls.Add(this.filterToolStrip);
            this.FilterPanel.Controls.Add(this.MainToolStrip);
            this.FilterPanel.Dock = DockStyle.Left;
            // 
            // messagePanel
            // 
            this.OperatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.OperatorComboBox.Items.AddRange(new object[] { "全部", "7天", "30天", "60天", "90天", "自定义" });
            this.StartLabel.Text = "从";
            this.EndLabel.Text = "到";
            this.SearchTextBox.TextChanged += new System.EventHandler(this.OnSearchTextChanged);
            this.SearchTextBox.Validated += new System.EventHandler(this.OnSearchTextValidated);
            this.queryButton.Text = "查询";
            this.queryButton.Click += new System.EventHandler(this.OnQueryClick);
            this.messageToolStrip.Dock = DockStyle.Top;
            this.messageToolStrip.Items.AddRange(new ToolStripItem[] { this.OperatorComboBox, this.StartLabel, this.startDatePicker, this.EndLabel, this.endDatePicker, this.SearchTextBox, this.queryButton });
            this.browserPanel.Dock = DockStyle.Fill;
            this.toolStrip.Dock = DockStyle.Bottom;
            this.toolStrip.Items.Add(this.ResultLabel);
            this.toolStrip.PageChanging += new PageChangingEventHandler(this.OnMessagePageChanging);
            this.pbLoading.Dock = DockStyle.Bottom;
            this.pbLoading.Visible = false;
            this.messagePanel.Controls.Add(this.browserPanel);
            this.messagePanel.Controls.Add(this.messageToolStrip);
            this.messagePanel.Controls.Add(this.pbLoading);
            this.messagePanel.Controls.Add(this.toolStrip);
            this.messagePanel.Dock = DockStyle.Fill;
            // 
            // statusStrip
            // 
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel, this.statusProgressBar });
            // 
            // frmHistoryManager
            // 
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.messagePanel);
            this.Controls.Add(this.FilterPanel);
            this.Controls.Add(this.Toolbar);
            this.Controls.Add(this.statusStrip);
            this.Name = (string)BoxInt32(62574);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.LoadHistoryView);
            ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
