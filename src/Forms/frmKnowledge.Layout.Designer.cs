using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
        /// <summary>
        /// Every SuspendLayout and BeginInit must stay paired with its closing call at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKnowledge));
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.progressBar = new ToolStripProgressBar();
            this.mainToolStrip = new ToolStrip();
            this.addButton = new ToolStripButton();
            this.dataDropDownButton = new ToolStripDropDownButton();
            this.importMenuItem = new ToolStripMenuItem();
            this.exportDataMenuItem = new ToolStripMenuItem();
            this.studyButton = new ToolStripButton();
            this.typeDropDownButton = new ToolStripDropDownButton();
            this.addTypeMenuItem = new ToolStripMenuItem();
            this.editTypeMenuItem = new ToolStripMenuItem();
            this.deleteTypeMenuItem = new ToolStripMenuItem();
            this.separator1 = new ToolStripSeparator();
            this.addItemButton = new ToolStripButton();
            this.editButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.separator2 = new ToolStripSeparator();
            this.hiddenButton1 = new ToolStripButton();
            this.hiddenButton2 = new ToolStripButton();
            this.separator3 = new ToolStripSeparator();
            this.saveButton = new ToolStripButton();
            this.separator4 = new ToolStripSeparator();
            this.searchBox = new ToolStripTextBox();
            this.searchButton = new ToolStripButton();
            this.splitContainer = new SplitContainer();
            this.knowledgeTree = new TreeView();
            this.treeImageList = new ImageList(this.components);
            this.ItemsGrid = new DataGridView();
            this.selectColumn = new DataGridViewCheckBoxColumn();
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.column3 = new DataGridViewTextBoxColumn();
            this.column4 = new DataGridViewTextBoxColumn();
            this.column5 = new DataGridViewTextBoxColumn();
            this.column6 = new DataGridViewTextBoxColumn();
            this.column7 = new DataGridViewTextBoxColumn();
            this.column8 = new DataGridViewTextBoxColumn();
            this.column9 = new DataGridViewTextBoxColumn();
            this.column10 = new DataGridViewTextBoxColumn();
            this.column11 = new DataGridViewTextBoxColumn();
            this.column12 = new DataGridViewTextBoxColumn();
            this.column13 = new DataGridViewTextBoxColumn();
            this.column14 = new DataGridViewTextBoxColumn();
            this.column15 = new DataGridViewTextBoxColumn();
            this.column16 = new DataGridViewTextBoxColumn();
            this.column17 = new DataGridViewTextBoxColumn();
            this.knowledgeBindingSource = new BindingSource(this.components);
            this.knowledgeData = new WeChat.DS.KnowledgeData();
            this.toolStrip = new MyToolStrip();
            this.statusStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.ItemsGrid)).BeginInit();
            ((ISupportInitialize)(this.knowledgeBindingSource)).BeginInit();
            ((ISupportInitialize)(this.knowledgeData)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = SystemColors.Control;
            this.statusStrip.ImageScalingSize = new Size(20, 20);
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusLabel,
                this.progressBar});
            this.statusStrip.Location = new Point(0, 657);
            this.statusStrip.Name = (string)LookupString(34890);
            this.statusStrip.Padding = new Padding(1, 0, 19, 0);
            this.statusStrip.Size = new Size(1144, 25);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = (string)LookupString(34890);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = (string)LookupString(34918);
            this.statusLabel.Size = new Size(1124, 20);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = (string)LookupString(34942);
            this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = (string)LookupString(34950);
            this.progressBar.Size = new Size(133, 20);
            this.progressBar.Visible = false;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.ImageScalingSize = new Size(20, 20);
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
                this.addButton,
                this.dataDropDownButton,
                this.studyButton,
                this.typeDropDownButton,
                this.separator1,
                this.addItemButton,
                this.editButton,
                this.deleteButton,
                this.separator2,
                this.hiddenButton1,
                this.hiddenButton2,
                this.separator3,
                this.saveButton,
                this.separator4,
                this.searchBox,
                this.searchButton});
            this.mainToolStrip.Location = new Point(0, 0);
            this.mainToolStrip.Name = (string)LookupString(34586);
            this.mainToolStrip.Size = new Size(1144, 27);
            this.mainToolStrip.TabIndex = 15;
            this.mainToolStrip.Text = (string)LookupString(34608);
            // 
            // addButton
            // 
            this.addButton.Image = (Image)resources.GetObject((string)LookupString(54836));
            this.addButton.ImageTransparentColor = Color.Magenta;
            this.addButton.Name = (string)LookupString(54874);
            this.addButton.Size = new Size(108, 24);
            this.addButton.Text = (string)LookupString(54900);
            this.addButton.Click += new EventHandler(this.OnAddClick);
            // 
            // dataDropDownButton
            // 
            this.dataDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dataDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
                this.importMenuItem,
                this.exportDataMenuItem});
            this.dataDropDownButton.Image = (Image)resources.GetObject((string)LookupString(54914));
            this.dataDropDownButton.ImageTransparentColor = Color.Magenta;
            this.dataDropDownButton.Name = (string)LookupString(54964);
            this.dataDropDownButton.Size = new Size(98, 24);
            this.dataDropDownButton.Text = (string)LookupString(55002);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = (string)LookupString(55016);
            this.importMenuItem.Size = new Size(174, 26);
            this.importMenuItem.Text = (string)LookupString(55040);
            this.importMenuItem.Click += new EventHandler(this.OnImportClick);
            // 
            // exportDataMenuItem
            // 
            this.exportDataMenuItem.Name = (string)LookupString(55054);
            this.exportDataMenuItem.Size = new Size(174, 26);
            this.exportDataMenuItem.Text = (string)LookupString(55078);
            this.exportDataMenuItem.Click += new EventHandler(this.OnExportClick);
            // 
            // studyButton
            // 
            this.studyButton.Image = (Image)resources.GetObject((string)LookupString(55094));
            this.studyButton.ImageTransparentColor = Color.Magenta;
            this.studyButton.Name = (string)LookupString(55126);
            this.studyButton.Size = new Size(93, 24);
            this.studyButton.Text = (string)LookupString(55146);
            this.studyButton.Click += new EventHandler(this.OnStudyClick);
            // 
            // typeDropDownButton
            // 
            this.typeDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
                this.addTypeMenuItem,
                this.editTypeMenuItem,
                this.deleteTypeMenuItem});
            this.typeDropDownButton.Image = (Image)resources.GetObject((string)LookupString(55158));
            this.typeDropDownButton.ImageTransparentColor = Color.Magenta;
            this.typeDropDownButton.Name = (string)LookupString(55216);
            this.typeDropDownButton.Size = new Size(103, 24);
            this.typeDropDownButton.Text = (string)LookupString(38498);
            this.typeDropDownButton.DropDownOpening += new EventHandler(this.UpdateMenuState);
            // 
            // addTypeMenuItem
            // 
            this.addTypeMenuItem.Name = (string)LookupString(55262);
            this.addTypeMenuItem.Size = new Size(114, 26);
            this.addTypeMenuItem.Text = (string)LookupString(38290);
            this.addTypeMenuItem.Click += new EventHandler(this.OnAddTypeClick);
            // 
            // editTypeMenuItem
            // 
            this.editTypeMenuItem.Name = (string)LookupString(55288);
            this.editTypeMenuItem.Size = new Size(114, 26);
            this.editTypeMenuItem.Text = (string)LookupString(41010);
            this.editTypeMenuItem.Click += new EventHandler(this.OnEditTypeClick);
            // 
            // deleteTypeMenuItem
            // 
            this.deleteTypeMenuItem.Name = (string)LookupString(55316);
            this.deleteTypeMenuItem.Size = new Size(114, 26);
            this.deleteTypeMenuItem.Text = (string)LookupString(34772);
            this.deleteTypeMenuItem.Click += new EventHandler(this.OnDeleteTypeClick);
            // 
            // separator1
            // 
            this.separator1.Name = (string)LookupString(38570);
            this.separator1.Size = new Size(6, 27);
            // 
            // addItemButton
            // 
            this.addItemButton.Image = (Image)resources.GetObject((string)LookupString(55342));
            this.addItemButton.ImageTransparentColor = Color.Magenta;
            this.addItemButton.Name = (string)LookupString(55370);
            this.addItemButton.Size = new Size(108, 24);
            this.addItemButton.Text = (string)LookupString(55386);
            this.addItemButton.Click += new EventHandler(this.AddItem);
            // 
            // editButton
            // 
            this.editButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.editButton.Image = (Image)resources.GetObject((string)LookupString(55400));
            this.editButton.ImageTransparentColor = Color.Magenta;
            this.editButton.Name = (string)LookupString(55430);
            this.editButton.Size = new Size(43, 24);
            this.editButton.Text = (string)LookupString(41010);
            this.editButton.Click += new EventHandler(this.EditItem);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.deleteButton.Image = (Image)resources.GetObject((string)LookupString(34728));
            this.deleteButton.ImageTransparentColor = Color.Magenta;
            this.deleteButton.Name = (string)LookupString(34756);
            this.deleteButton.Size = new Size(43, 24);
            this.deleteButton.Text = (string)LookupString(34772);
            this.deleteButton.Click += new EventHandler(this.DeleteSelectedItems);
            // 
            // separator2
            // 
            this.separator2.Name = (string)LookupString(34780);
            this.separator2.Size = new Size(6, 27);
            // 
            // hiddenButton1
            // 
            this.hiddenButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.hiddenButton1.Image = (Image)resources.GetObject((string)LookupString(55448));
            this.hiddenButton1.ImageTransparentColor = Color.Magenta;
            this.hiddenButton1.Name = (string)LookupString(55474);
            this.hiddenButton1.Size = new Size(43, 24);
            this.hiddenButton1.Text = (string)LookupString(44272);
            this.hiddenButton1.Visible = false;
            // 
            // hiddenButton2
            // 
            this.hiddenButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.hiddenButton2.Image = (Image)resources.GetObject((string)LookupString(55488));
            this.hiddenButton2.ImageTransparentColor = Color.Magenta;
            this.hiddenButton2.Name = (string)LookupString(55518);
            this.hiddenButton2.Size = new Size(43, 24);
            this.hiddenButton2.Text = (string)LookupString(44250);
            this.hiddenButton2.Visible = false;
            // 
            // separator3
            // 
            this.separator3.Name = (string)LookupString(55536);
            this.separator3.Size = new Size(6, 27);
            this.separator3.Visible = false;
            // 
            // saveButton
            // 
            this.saveButton.Image = (Image)resources.GetObject((string)LookupString(34822));
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = (string)LookupString(34858);
            this.saveButton.Size = new Size(63, 24);
            this.saveButton.Text = (string)LookupString(34882);
            this.saveButton.Click += new EventHandler(this.OnRefreshClick);
            // 
            // separator4
            // 
            this.separator4.Name = (string)LookupString(55578);
            this.separator4.Size = new Size(6, 27);
            // 
            // searchBox
            // 
            this.searchBox.Name = (string)LookupString(38744);
            this.searchBox.Size = new Size(120, 27);
            this.searchBox.Enter += new EventHandler(this.OnSearchTextReset);
            this.searchBox.Leave += new EventHandler(this.OnFormLoad);
            // 
            // searchButton
            // 
            this.searchButton.Image = (Image)resources.GetObject((string)LookupString(38772));
            this.searchButton.ImageTransparentColor = Color.Magenta;
            this.searchButton.Name = (string)LookupString(38806);
            this.searchButton.Size = new Size(93, 24);
            this.searchButton.Text = (string)LookupString(55620);
            this.searchButton.Click += new EventHandler(this.OnTreeNodeClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Location = new Point(0, 27);
            this.splitContainer.Margin = new Padding(3, 2, 3, 2);
            this.splitContainer.Name = (string)LookupString(36488);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.knowledgeTree);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ItemsGrid);
            this.splitContainer.Panel2.Controls.Add(this.toolStrip);
            this.splitContainer.Size = new Size(1144, 630);
            this.splitContainer.SplitterDistance = 202;
            this.splitContainer.TabIndex = 16;
            // 
            // knowledgeTree
            // 
            this.knowledgeTree.Dock = DockStyle.Fill;
            this.knowledgeTree.FullRowSelect = true;
            this.knowledgeTree.ImageIndex = 0;
            this.knowledgeTree.ImageList = this.treeImageList;
            this.knowledgeTree.Location = new Point(0, 0);
            this.knowledgeTree.Margin = new Padding(3, 2, 3, 2);
            this.knowledgeTree.Name = (string)LookupString(55632);
            this.knowledgeTree.SelectedImageIndex = 0;
            this.knowledgeTree.Size = new Size(202, 630);
            this.knowledgeTree.TabIndex = 0;
            this.knowledgeTree.BeforeSelect += new TreeViewCancelEventHandler(this.OnTreeBeforeSelect);
            this.knowledgeTree.AfterSelect += new TreeViewEventHandler(this.OnTreeNodeSelected);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = (ImageListStreamer)resources.GetObject((string)LookupString(55648));
            this.treeImageList.TransparentColor = Color.Transparent;
            // The tree's image stream is a missing resource: a blank placeholder stands in for it.
            if (this.treeImageList.Images.Count == 0) this.treeImageList.Images.Add(new Bitmap(16, 16));
            this.treeImageList.Images.SetKeyName(0, (string)LookupString(55688));
            // 
            // ItemsGrid
            // 
            this.ItemsGrid.AllowUserToAddRows = false;
            this.ItemsGrid.AllowUserToDeleteRows = false;
            this.ItemsGrid.AllowUserToResizeColumns = false;
            this.ItemsGrid.AllowUserToResizeRows = false;
            this.ItemsGrid.BackgroundColor = Color.White;
            this.ItemsGrid.BorderStyle = BorderStyle.None;
            this.ItemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemsGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.selectColumn,
                this.column1,
                this.column2,
                this.column3,
                this.column4,
                this.column5,
                this.column6,
                this.column7,
                this.column8,
                this.column9,
                this.column10,
                this.column11,
                this.column12,
                this.column13,
                this.column14,
                this.column15,
                this.column16,
                this.column17});
            this.ItemsGrid.DataSource = this.knowledgeBindingSource;
            this.ItemsGrid.Dock = DockStyle.Fill;
            this.ItemsGrid.Location = new Point(0, 0);
            this.ItemsGrid.Margin = new Padding(4);
            this.ItemsGrid.MultiSelect = false;
            this.ItemsGrid.Name = (string)LookupString(34984);
            this.ItemsGrid.ReadOnly = true;
            this.ItemsGrid.RowHeadersVisible = false;
            this.ItemsGrid.RowTemplate.Height = 23;
            this.ItemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ItemsGrid.Size = new Size(938, 599);
            this.ItemsGrid.TabIndex = 5;
            this.ItemsGrid.CellClick += new DataGridViewCellEventHandler(this.OnCellClick);
            this.ItemsGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnCellFormatting);
            // 
            // selectColumn
            // 
            this.selectColumn.DataPropertyName = (string)LookupString(35002);
            this.selectColumn.HeaderText = (string)LookupString(55712);
            this.selectColumn.Name = (string)LookupString(35028);
            this.selectColumn.ReadOnly = true;
            this.selectColumn.Width = 40;
            // 
            // column1
            // 
            this.column1.DataPropertyName = (string)LookupString(5968);
            this.column1.HeaderText = (string)LookupString(55720);
            this.column1.Name = (string)LookupString(38888);
            this.column1.ReadOnly = true;
            this.column1.Width = 80;
            // 
            // column2
            // 
            this.column2.DataPropertyName = (string)LookupString(54230);
            this.column2.HeaderText = (string)LookupString(55728);
            this.column2.Name = (string)LookupString(55736);
            this.column2.ReadOnly = true;
            this.column2.Width = 160;
            // 
            // column3
            // 
            this.column3.DataPropertyName = (string)LookupString(54266);
            this.column3.HeaderText = (string)LookupString(55806);
            this.column3.Name = (string)LookupString(55814);
            this.column3.ReadOnly = true;
            this.column3.Width = 120;
            // 
            // column4
            // 
            this.column4.DataPropertyName = (string)LookupString(54282);
            this.column4.HeaderText = (string)LookupString(55880);
            this.column4.Name = (string)LookupString(55890);
            this.column4.ReadOnly = true;
            this.column4.Width = 160;
            // 
            // column5
            // 
            this.column5.DataPropertyName = (string)LookupString(54250);
            this.column5.HeaderText = (string)LookupString(55960);
            this.column5.Name = (string)LookupString(55968);
            this.column5.ReadOnly = true;
            this.column5.Width = 240;
            // 
            // column6
            // 
            this.column6.DataPropertyName = (string)LookupString(54302);
            this.column6.HeaderText = (string)LookupString(56034);
            this.column6.Name = (string)LookupString(56050);
            this.column6.ReadOnly = true;
            this.column6.Width = 90;
            // 
            // column7
            // 
            this.column7.DataPropertyName = (string)LookupString(54316);
            this.column7.HeaderText = (string)LookupString(56114);
            this.column7.Name = (string)LookupString(56124);
            this.column7.ReadOnly = true;
            this.column7.Width = 240;
            // 
            // column8
            // 
            this.column8.DataPropertyName = (string)LookupString(54334);
            this.column8.HeaderText = (string)LookupString(56192);
            this.column8.Name = (string)LookupString(56208);
            this.column8.ReadOnly = true;
            this.column8.Width = 90;
            // 
            // column9
            // 
            this.column9.DataPropertyName = (string)LookupString(54348);
            this.column9.HeaderText = (string)LookupString(56272);
            this.column9.Name = (string)LookupString(56282);
            this.column9.ReadOnly = true;
            this.column9.Width = 240;
            // 
            // column10
            // 
            this.column10.DataPropertyName = (string)LookupString(54366);
            this.column10.HeaderText = (string)LookupString(56350);
            this.column10.Name = (string)LookupString(56366);
            this.column10.ReadOnly = true;
            this.column10.Width = 90;
            // 
            // column11
            // 
            this.column11.DataPropertyName = (string)LookupString(54380);
            this.column11.HeaderText = (string)LookupString(56430);
            this.column11.Name = (string)LookupString(56440);
            this.column11.ReadOnly = true;
            this.column11.Width = 240;
            // 
            // column12
            // 
            this.column12.DataPropertyName = (string)LookupString(10894);
            this.column12.HeaderText = (string)LookupString(56508);
            this.column12.Name = (string)LookupString(56516);
            this.column12.ReadOnly = true;
            this.column12.Visible = false;
            this.column12.Width = 80;
            // 
            // column13
            // 
            this.column13.DataPropertyName = (string)LookupString(34126);
            this.column13.HeaderText = (string)LookupString(40226);
            this.column13.Name = (string)LookupString(35774);
            this.column13.ReadOnly = true;
            this.column13.Width = 130;
            // 
            // column14
            // 
            this.column14.DataPropertyName = (string)LookupString(40446);
            this.column14.HeaderText = (string)LookupString(56576);
            this.column14.Name = (string)LookupString(40446);
            this.column14.ReadOnly = true;
            this.column14.Width = 130;
            // 
            // column15
            // 
            this.column15.DataPropertyName = (string)LookupString(40334);
            this.column15.HeaderText = (string)LookupString(56592);
            this.column15.Name = (string)LookupString(40372);
            this.column15.ReadOnly = true;
            this.column15.Width = 130;
            // 
            // column16
            // 
            this.column16.DataPropertyName = (string)LookupString(40646);
            this.column16.HeaderText = (string)LookupString(56608);
            this.column16.Name = (string)LookupString(40664);
            this.column16.ReadOnly = true;
            this.column16.Visible = false;
            this.column16.Width = 130;
            // 
            // column17
            // 
            this.column17.DataPropertyName = (string)LookupString(56620);
            this.column17.HeaderText = (string)LookupString(56650);
            this.column17.Name = (string)LookupString(56666);
            this.column17.ReadOnly = true;
            this.column17.Visible = false;
            this.column17.Width = 130;
            // 
            // knowledgeBindingSource
            // 
            this.knowledgeBindingSource.DataMember = (string)LookupString(56746);
            this.knowledgeBindingSource.DataSource = this.knowledgeData;
            this.knowledgeBindingSource.CurrentChanged += new EventHandler(this.UpdateButtonStates);
            // 
            // knowledgeData
            // 
            this.knowledgeData.DataSetName = (string)LookupString(56768);
            this.knowledgeData.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.White;
            this.toolStrip.CurrentPageIndex = 1;
            this.toolStrip.Dock = DockStyle.Bottom;
            this.toolStrip.Font = new Font((string)LookupString(30556), 9f);
            this.toolStrip.Location = new Point(0, 599);
            this.toolStrip.Margin = new Padding(0);
            this.toolStrip.Name = (string)LookupString(36176);
            this.toolStrip.PageSize = 50;
            this.toolStrip.RecordCount = 0;
            this.toolStrip.Size = new Size(938, 31);
            this.toolStrip.TabIndex = 6;
            // 
            // frmKnowledge
            // 
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1144, 682);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = (string)LookupString(56798);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = (string)LookupString(56826);
            this.Load += new EventHandler(this.frmKnowledge_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.ItemsGrid)).EndInit();
            ((ISupportInitialize)(this.knowledgeBindingSource)).EndInit();
            ((ISupportInitialize)(this.knowledgeData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
