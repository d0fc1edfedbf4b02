namespace WeChat.Forms
{
    partial class frmGoupSend
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.openSenderButton = new System.Windows.Forms.ToolStripButton();
            this.sendButton = new System.Windows.Forms.ToolStripButton();
            this.cancelButton = new System.Windows.Forms.ToolStripButton();
            this.badFansButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.msgGrid = new System.Windows.Forms.DataGridView();
            this.checkColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.msgIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wxNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendResultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagingToolStrip = new WeChat.Controls.MyToolStrip();
            this.groupMsgView = new WeChat.Controls.GroupMsg();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupMsgsData = new WeChat.DS.GroupMsgsData();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSenderButton,
            this.sendButton,
            this.cancelButton,
            this.badFansButton});
            this.toolStrip.Name = "toolStrip";
            this.openSenderButton.Name = "openSenderButton";
            this.openSenderButton.Size = new System.Drawing.Size(60, 22);
            this.openSenderButton.Click += new System.EventHandler(this.OnRefreshClick);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(60, 22);
            this.sendButton.Click += new System.EventHandler(this.SendGroupMessages);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(60, 22);
            this.cancelButton.Click += new System.EventHandler(this.RefreshSendState);
            this.badFansButton.Name = "badFansButton";
            this.badFansButton.Size = new System.Drawing.Size(60, 22);
            this.badFansButton.Click += new System.EventHandler(this.ShowBadFans);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Name = "statusStrip";
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.msgGrid);
            this.splitContainer.Panel1.Controls.Add(this.pagingToolStrip);
            this.splitContainer.Panel2.Controls.Add(this.groupMsgView);
            this.splitContainer.Size = new System.Drawing.Size(900, 500);
            this.splitContainer.SplitterDistance = 600;
            // 
            // msgGrid
            // 
            this.msgGrid.AllowUserToAddRows = false;
            this.msgGrid.AllowUserToDeleteRows = false;
            this.msgGrid.AllowUserToResizeRows = false;
            this.msgGrid.AutoGenerateColumns = false;
            this.msgGrid.BackgroundColor = System.Drawing.Color.White;
            this.msgGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkColumn,
            this.msgIdColumn,
            this.wxNameColumn,
            this.msgColumn,
            this.createTimeColumn,
            this.sendResultColumn});
            this.msgGrid.DataSource = this.bindingSource;
            this.msgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msgGrid.MultiSelect = false;
            this.msgGrid.Name = "msgGrid";
            this.msgGrid.RowHeadersVisible = false;
            this.msgGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.msgGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridCellClick);
            this.msgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
            this.msgGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.checkColumn.Name = "checkColumn";
            this.checkColumn.ReadOnly = true;
            this.checkColumn.Width = 30;
            this.msgIdColumn.DataPropertyName = "MsgID";
            this.msgIdColumn.Name = "msgIdColumn";
            this.msgIdColumn.ReadOnly = true;
            this.msgIdColumn.Width = 60;
            this.wxNameColumn.DataPropertyName = "WXName";
            this.wxNameColumn.Name = "wxNameColumn";
            this.wxNameColumn.ReadOnly = true;
            this.msgColumn.DataPropertyName = "Msg";
            this.msgColumn.Name = "msgColumn";
            this.msgColumn.ReadOnly = true;
            this.msgColumn.Width = 200;
            this.createTimeColumn.DataPropertyName = "CreateTime";
            this.createTimeColumn.Name = "createTimeColumn";
            this.createTimeColumn.ReadOnly = true;
            this.sendResultColumn.DataPropertyName = "SendResult";
            this.sendResultColumn.Name = "sendResultColumn";
            this.sendResultColumn.ReadOnly = true;
            this.sendResultColumn.Width = 200;
            // 
            // pagingToolStrip
            // 
            this.pagingToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagingToolStrip.Name = "pagingToolStrip";
            this.pagingToolStrip.PageChanging += new WeChat.Controls.PageChangingEventHandler(this.OnPageChanging);
            // 
            // groupMsgView
            // 
            this.groupMsgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMsgView.Name = "groupMsgView";
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "MsgsData";
            this.bindingSource.DataSource = this.groupMsgsData;
            this.bindingSource.CurrentChanged += new System.EventHandler(this.OnCurrentChanged);
            // 
            // frmGoupSend
            // 
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = (string)GetEntryById(51582);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.msgGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton openSenderButton;
        private System.Windows.Forms.ToolStripButton sendButton;
        private System.Windows.Forms.ToolStripButton cancelButton;
        private System.Windows.Forms.ToolStripButton badFansButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView msgGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wxNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendResultColumn;
        private WeChat.Controls.MyToolStrip pagingToolStrip;
        private WeChat.Controls.GroupMsg groupMsgView;
        private System.Windows.Forms.BindingSource bindingSource;
        private WeChat.DS.GroupMsgsData groupMsgsData;
    }
}
