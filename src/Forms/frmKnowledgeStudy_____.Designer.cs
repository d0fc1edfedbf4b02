using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WeChat.Forms
{
    partial class frmKnowledgeStudy
    {
        #region AnonationDefine

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var listViewItemTexts = new String[] { "", "聊天记录", "好友", "时间" };
            var listViewItem1 = new System.Windows.Forms.ListViewItem(listViewItemTexts, -1);
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKnowledgeStudy));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.itemListView = new System.Windows.Forms.ListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
            this.statusColumn = new System.Windows.Forms.ColumnHeader();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.bottomToolStrip = new WeChat.Controls.MyToolStrip();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.startButton = new System.Windows.Forms.ToolStripButton();
            this.studyButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.filterComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel, this.progressBar });
            this.statusStrip.Location = new System.Drawing.Point(0, 804);
            this.statusStrip.Name = "statusStrip1";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip.Size = new System.Drawing.Size(1256, 25);
            this.statusStrip.TabIndex = 14;
            this.statusStrip.Text = "statusStrip1";

            this.statusLabel.Name = "lblTotalCount";
            this.statusLabel.Size = new System.Drawing.Size(1236, 20);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "总数：0  ";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.progressBar.Name = "toolStripProgressBar1";
            this.progressBar.Size = new System.Drawing.Size(133, 20);
            this.progressBar.Visible = false;

            this.contentPanel.Controls.Add(this.itemListView);
            this.contentPanel.Controls.Add(this.bottomToolStrip);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 28);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.contentPanel.Name = "panel1";
            this.contentPanel.Size = new System.Drawing.Size(1256, 776);
            this.contentPanel.TabIndex = 15;

            this.itemListView.CheckBoxes = true;
            this.itemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumn, this.descriptionColumn, this.statusColumn, this.dateColumn });
            this.itemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemListView.FullRowSelect = true;
            this.itemListView.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.itemListView.Items.AddRange(new ListViewItem[] { listViewItem1 });
            this.itemListView.Location = new System.Drawing.Point(0, 0);
            this.itemListView.Margin = new Padding(4);
            this.itemListView.MultiSelect = false;
            this.itemListView.Name = "listView1";
            this.itemListView.Size = new System.Drawing.Size(1256, 745);
            this.itemListView.TabIndex = 0;
            this.itemListView.UseCompatibleStateImageBehavior = false;
            this.itemListView.View = System.Windows.Forms.View.Details;

            this.nameColumn.Text = "勾选";
            this.nameColumn.Width = 42;
            this.descriptionColumn.Text = "聊天记录";
            this.descriptionColumn.Width = 660;
            this.statusColumn.Text = "时间";
            this.statusColumn.Width = 80;
            this.dateColumn.Text = "操作";
            this.dateColumn.Width = 100;

            this.bottomToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.bottomToolStrip.CurrentPageIndex = 1;
            this.bottomToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomToolStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bottomToolStrip.Location = new System.Drawing.Point(0, 745);
            this.bottomToolStrip.Margin = new Padding(0);
            this.bottomToolStrip.Name = "myToolStrip1";
            this.bottomToolStrip.PageSize = 50;
            this.bottomToolStrip.RecordCount = 0;
            this.bottomToolStrip.Size = new System.Drawing.Size(1256, 31);
            this.bottomToolStrip.TabIndex = 7;

            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.startButton, this.studyButton, this.refreshButton, this.firstSeparator, this.filterComboBox, this.searchTextBox, this.exportButton, this.secondSeparator, this.deleteButton });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.Size = new System.Drawing.Size(1256, 28);
            this.toolStrip.TabIndex = 16;
            this.toolStrip.Text = "toolStrip1";

            this.startButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.startButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startButton.Name = "btnSearch";
            this.startButton.Size = new System.Drawing.Size(63, 25);
            this.startButton.Text = "搜索";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);

            this.studyButton.Image = ((System.Drawing.Image)(resources.GetObject("btnKnowledgeStudy.Image")));
            this.studyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.studyButton.Name = "btnKnowledgeStudy";
            this.studyButton.Size = new System.Drawing.Size(123, 25);
            this.studyButton.Text = "选中项拆分成知识";
            this.studyButton.Click += new System.EventHandler(this.studyButton_Click);

            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "btnRefresh";
            this.refreshButton.Size = new System.Drawing.Size(63, 25);
            this.refreshButton.Text = "刷新";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);

            this.firstSeparator.Name = "toolStripSeparator10";
            this.firstSeparator.Size = new System.Drawing.Size(6, 28);

            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.Items.AddRange(new Object[] { "最近的聊天记录", "最远的聊天记录", "智能排序" });
            this.filterComboBox.Name = "toolStripComboBox1";
            this.filterComboBox.Size = new System.Drawing.Size(132, 28);

            this.searchTextBox.Name = "toolStripTextBox1";
            this.searchTextBox.Size = new System.Drawing.Size(159, 28);
            this.searchTextBox.Enter += new System.EventHandler(this.searchTextBox_Enter);
            this.searchTextBox.Leave += new System.EventHandler(this.searchTextBox_Leave);

            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportButton.Name = "btnCancel";
            this.exportButton.Size = new System.Drawing.Size(63, 25);
            this.exportButton.Text = "清除";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);

            this.secondSeparator.Name = "toolStripSeparator10";
            this.secondSeparator.Size = new System.Drawing.Size(6, 28);

            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("btnQunList.Image")));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "btnKnowledgeDisplay";
            this.deleteButton.Size = new System.Drawing.Size(63, 25);
            this.deleteButton.Text = "查看";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1256, 829);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmKnowledgeStudy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "聊天记录学习工具";
            this.Load += new System.EventHandler(this.frmKnowledgeStudy_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
