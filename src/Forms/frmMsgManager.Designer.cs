using System.Drawing;
using System.Windows.Forms;
using WeChat.Controls;

namespace WeChat.Forms
{
    partial class frmMsgManager
    {
        private ToolStrip searchStrip;
        private ToolStripTextBox searchBox;
        private ToolStripComboBox categoryBox;
        private ToolStripComboBox sortBox;
        private ToolStripDateTimePicker dtpFrom;
        private ToolStripDateTimePicker dtpTo;
        private ToolStripButton searchButton;
        private ToolStripButton exportButton;
        private ToolStripButton historyButton;
        private ToolStripLabel infoLabel;
        private TreeView userTree;
        private Panel browserPanel;
        private MyToolStrip toolbar;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.searchStrip = new ToolStrip();
            this.searchBox = new ToolStripTextBox();
            this.categoryBox = new ToolStripComboBox();
            this.sortBox = new ToolStripComboBox();
            this.dtpFrom = new ToolStripDateTimePicker();
            this.dtpTo = new ToolStripDateTimePicker();
            this.searchButton = new ToolStripButton();
            this.exportButton = new ToolStripButton();
            this.historyButton = new ToolStripButton();
            this.infoLabel = new ToolStripLabel();
            this.userTree = new TreeView();
            this.browserPanel = new Panel();
            this.toolbar = new MyToolStrip();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // searchStrip
            // 
            this.categoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sortBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.searchButton.Text = "搜索";
            this.exportButton.Text = "导出";
            this.historyButton.Text = "聊天记录";
            this.searchStrip.Items.AddRange(new ToolStripItem[] { this.searchBox, this.categoryBox, this.sortBox, this.dtpFrom, this.dtpTo, this.searchButton, this.exportButton, this.historyButton, this.infoLabel });
            this.searchStrip.Dock = DockStyle.Top;
            // 
            // userTree
            // 
            this.userTree.CheckBoxes = true;
            this.userTree.HideSelection = false;
            this.userTree.Dock = DockStyle.Left;
            this.userTree.Width = 220;
            // 
            // browserPanel, toolbar
            // 
            this.browserPanel.Dock = DockStyle.Fill;
            this.toolbar.Dock = DockStyle.Bottom;
            this.statusStrip.Items.Add(this.statusLabel);
            // 
            // frmMsgManager
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.browserPanel);
            this.Controls.Add(this.userTree);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.searchStrip);
            this.Controls.Add(this.statusStrip);
            this.Name = (string)BoxInt(62544);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnMsgManagerLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
