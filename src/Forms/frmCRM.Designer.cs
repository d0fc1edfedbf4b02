/*
 * Lays out the client screen and wires its events: toolbars, a read-only grid bound through a
 * binding source, a pager, and a details panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Controls;
using WeChat.Controls.CRM;
namespace WeChat.Forms
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Layout stays suspended while the controls are configured, then resumes at the end so
        /// everything is sized in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRM));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.addClientButton = new System.Windows.Forms.ToolStripButton();
            this.deleteClientButton = new System.Windows.Forms.ToolStripButton();
            this.extraButton = new System.Windows.Forms.ToolStripButton();
            this.sideToggleButton = new System.Windows.Forms.ToolStripButton();
            this.secondaryActionButton = new System.Windows.Forms.ToolStripButton();
            this.processSelectedButton = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resetFiltersButton = new System.Windows.Forms.ToolStripButton();
            this.searchToolStrip = new System.Windows.Forms.ToolStrip();
            this.filterLabel = new System.Windows.Forms.ToolStripLabel();
            this.filterComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.searchLabel = new System.Windows.Forms.ToolStripLabel();
            this.searchBox = new System.Windows.Forms.ToolStripTextBox();
            this.searchButton = new System.Windows.Forms.ToolStripButton();
            this.editClientButton = new System.Windows.Forms.ToolStripButton();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.sideSplitContainer = new System.Windows.Forms.SplitContainer();
            this.clientGrid = new System.Windows.Forms.DataGridView();
            this.clientColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.basicInfoSource = new System.Windows.Forms.BindingSource(this.components);
            this.basicInfoTable = new WeChat.DS.CRMBasicInfo();
            this.toolStrip = new WeChat.Controls.MyToolStrip();
            this.tabInfo = new WeChat.Controls.CRM.CRMTabInfo();
            this.statusStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.searchToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideSplitContainer)).BeginInit();
            this.sideSplitContainer.Panel2.SuspendLayout();
            this.sideSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicInfoSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicInfoTable)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 859);
            this.statusStrip.Name = (string)LookupItem(35472);
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip.Size = new System.Drawing.Size(1339, 25);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = (string)LookupItem(35472);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = (string)LookupItem(35500);
            this.statusLabel.Size = new System.Drawing.Size(1319, 20);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = (string)LookupItem(35524);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = (string)LookupItem(35532);
            this.progressBar.Size = new System.Drawing.Size(133, 20);
            this.progressBar.Visible = false;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addClientButton,
            this.deleteClientButton,
            this.extraButton,
            this.sideToggleButton,
            this.secondaryActionButton,
            this.processSelectedButton,
            this.toolSeparator,
            this.resetFiltersButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = (string)LookupItem(38808);
            this.mainToolStrip.Padding = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.mainToolStrip.Size = new System.Drawing.Size(1339, 31);
            this.mainToolStrip.TabIndex = 14;
            // 
            // addClientButton
            // 
            this.addClientButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(38828))));
            this.addClientButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addClientButton.Name = (string)LookupItem(38856);
            this.addClientButton.Size = new System.Drawing.Size(67, 28);
            this.addClientButton.Text = (string)LookupItem(38872);
            this.addClientButton.Click += new System.EventHandler(this.OnAddClientClick);
            // 
            // deleteClientButton
            // 
            this.deleteClientButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(35310))));
            this.deleteClientButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteClientButton.Name = (string)LookupItem(35338);
            this.deleteClientButton.Size = new System.Drawing.Size(67, 28);
            this.deleteClientButton.Text = (string)LookupItem(35354);
            this.deleteClientButton.Click += new System.EventHandler(this.OnDeleteClientClick);
            // 
            // extraButton
            // 
            this.extraButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(38880))));
            this.extraButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraButton.Name = (string)LookupItem(38914);
            this.extraButton.Size = new System.Drawing.Size(67, 28);
            this.extraButton.Text = (string)LookupItem(38936);
            // 
            // sideToggleButton
            // 
            this.sideToggleButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(38944))));
            this.sideToggleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sideToggleButton.Name = (string)LookupItem(38980);
            this.sideToggleButton.Size = new System.Drawing.Size(97, 28);
            this.sideToggleButton.Text = (string)LookupItem(39004);
            this.sideToggleButton.Click += new System.EventHandler(this.OnSideSplitToggleClick);
            // 
            // secondaryActionButton
            // 
            this.secondaryActionButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(39016))));
            this.secondaryActionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.secondaryActionButton.Name = (string)LookupItem(39054);
            this.secondaryActionButton.Size = new System.Drawing.Size(97, 28);
            this.secondaryActionButton.Text = (string)LookupItem(39080);
            this.secondaryActionButton.Click += new System.EventHandler(this.OnClientCategoryClick);
            // 
            // processSelectedButton
            // 
            this.processSelectedButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(39092))));
            this.processSelectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.processSelectedButton.Name = (string)LookupItem(39122);
            this.processSelectedButton.Size = new System.Drawing.Size(97, 28);
            this.processSelectedButton.Text = (string)LookupItem(39140);
            this.processSelectedButton.Click += new System.EventHandler(this.OnProcessSelectedRows);
            // 
            // toolSeparator
            // 
            this.toolSeparator.Name = (string)LookupItem(39152);
            this.toolSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // resetFiltersButton
            // 
            this.resetFiltersButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(39194))));
            this.resetFiltersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetFiltersButton.Name = (string)LookupItem(39230);
            this.resetFiltersButton.Size = new System.Drawing.Size(67, 28);
            this.resetFiltersButton.Text = (string)LookupItem(35464);
            this.resetFiltersButton.Click += new System.EventHandler(this.OnResetFiltersClick);
            // 
            // searchToolStrip
            // 
            this.searchToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.searchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterLabel,
            this.filterComboBox,
            this.searchLabel,
            this.searchBox,
            this.searchButton,
            this.editClientButton});
            this.searchToolStrip.Location = new System.Drawing.Point(0, 31);
            this.searchToolStrip.Name = (string)LookupItem(39254);
            this.searchToolStrip.Size = new System.Drawing.Size(1339, 28);
            this.searchToolStrip.TabIndex = 15;
            this.searchToolStrip.Text = (string)LookupItem(35190);
            // 
            // filterLabel
            // 
            this.filterLabel.Name = (string)LookupItem(35214);
            this.filterLabel.Size = new System.Drawing.Size(73, 25);
            this.filterLabel.Text = (string)LookupItem(39272);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.Name = (string)LookupItem(39286);
            this.filterComboBox.Size = new System.Drawing.Size(169, 28);
            // 
            // searchLabel
            // 
            this.searchLabel.Name = (string)LookupItem(35262);
            this.searchLabel.Size = new System.Drawing.Size(58, 25);
            this.searchLabel.Text = (string)LookupItem(39314);
            // 
            // searchBox
            // 
            this.searchBox.Name = (string)LookupItem(39326);
            this.searchBox.Size = new System.Drawing.Size(239, 28);
            this.searchBox.Enter += new System.EventHandler(this.OnSearchTextChanged);
            this.searchBox.Leave += new System.EventHandler(this.OnSearchBoxLeave);
            // 
            // searchButton
            // 
            this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject((string)LookupItem(39354))));
            this.searchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchButton.Name = (string)LookupItem(39388);
            this.searchButton.Size = new System.Drawing.Size(63, 25);
            this.searchButton.Text = (string)LookupItem(39410);
            this.searchButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // editClientButton
            // 
            this.editClientButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.editClientButton.Image = (System.Drawing.Image)GetDefaultIconResource();
            this.editClientButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editClientButton.Name = (string)LookupItem(39418);
            this.editClientButton.Size = new System.Drawing.Size(93, 25);
            this.editClientButton.Text = (string)LookupItem(39442);
            this.editClientButton.Click += new System.EventHandler(this.OnToggleDetailClick);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 59);
            this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mainSplitContainer.Name = (string)LookupItem(37070);
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.sideSplitContainer);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.mainSplitContainer.Panel2.Controls.Add(this.tabInfo);
            this.mainSplitContainer.Size = new System.Drawing.Size(1339, 800);
            this.mainSplitContainer.SplitterDistance = 963;
            this.mainSplitContainer.SplitterWidth = 5;
            this.mainSplitContainer.TabIndex = 16;
            // 
            // sideSplitContainer
            // 
            this.sideSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sideSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.sideSplitContainer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sideSplitContainer.Name = (string)LookupItem(39454);
            // 
            // sideSplitContainer.Panel2
            // 
            this.sideSplitContainer.Panel2.Controls.Add(this.clientGrid);
            this.sideSplitContainer.Panel2.Controls.Add(this.toolStrip);
            this.sideSplitContainer.Size = new System.Drawing.Size(963, 800);
            this.sideSplitContainer.SplitterDistance = 342;
            this.sideSplitContainer.SplitterWidth = 5;
            this.sideSplitContainer.TabIndex = 5;
            // 
            // clientGrid
            // 
            this.clientGrid.AllowUserToAddRows = false;
            this.clientGrid.AllowUserToDeleteRows = false;
            this.clientGrid.AllowUserToResizeRows = false;
            this.clientGrid.AutoGenerateColumns = false;
            this.clientGrid.BackgroundColor = System.Drawing.Color.White;
            this.clientGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clientGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.clientGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clientColumn1,
            this.clientColumn2,
            this.clientColumn3,
            this.clientColumn4,
            this.clientColumn5,
            this.clientColumn6,
            this.clientColumn7,
            this.clientColumn8,
            this.clientColumn9,
            this.clientColumn10,
            this.clientColumn11,
            this.clientColumn12,
            this.clientColumn13,
            this.clientColumn14,
            this.clientColumn15,
            this.clientColumn16,
            this.clientColumn17,
            this.clientColumn18,
            this.clientColumn19,
            this.clientColumn20,
            this.clientColumn21,
            this.clientColumn22,
            this.clientColumn23,
            this.clientColumn24,
            this.clientColumn25});
            this.clientGrid.DataSource = this.basicInfoSource;
            this.clientGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientGrid.Location = new System.Drawing.Point(0, 0);
            this.clientGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.clientGrid.MultiSelect = false;
            this.clientGrid.Name = (string)LookupItem(35566);
            this.clientGrid.ReadOnly = true;
            this.clientGrid.RowHeadersVisible = false;
            this.clientGrid.RowTemplate.Height = 23;
            this.clientGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.clientGrid.Size = new System.Drawing.Size(616, 769);
            this.clientGrid.TabIndex = 0;
            this.clientGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnClientGridCellFormatting);
            this.clientGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            // 
            // clientColumn1
            // 
            this.clientColumn1.DataPropertyName = (string)LookupItem(5968);
            this.clientColumn1.HeaderText = (string)LookupItem(5968);
            this.clientColumn1.Name = (string)LookupItem(39470);
            this.clientColumn1.ReadOnly = true;
            this.clientColumn1.Visible = false;
            // 
            // clientColumn2
            // 
            this.clientColumn2.DataPropertyName = (string)LookupItem(39528);
            this.clientColumn2.HeaderText = (string)LookupItem(39528);
            this.clientColumn2.Name = (string)LookupItem(39538);
            this.clientColumn2.ReadOnly = true;
            this.clientColumn2.Visible = false;
            // 
            // clientColumn3
            // 
            this.clientColumn3.DataPropertyName = (string)LookupItem(34684);
            this.clientColumn3.HeaderText = (string)LookupItem(36176);
            this.clientColumn3.Name = (string)LookupItem(36186);
            this.clientColumn3.ReadOnly = true;
            // 
            // clientColumn4
            // 
            this.clientColumn4.DataPropertyName = (string)LookupItem(29672);
            this.clientColumn4.HeaderText = (string)LookupItem(35802);
            this.clientColumn4.Name = (string)LookupItem(35810);
            this.clientColumn4.ReadOnly = true;
            // 
            // clientColumn5
            // 
            this.clientColumn5.DataPropertyName = (string)LookupItem(38686);
            this.clientColumn5.HeaderText = (string)LookupItem(39598);
            this.clientColumn5.Name = (string)LookupItem(39610);
            this.clientColumn5.ReadOnly = true;
            // 
            // clientColumn6
            // 
            this.clientColumn6.DataPropertyName = (string)LookupItem(39680);
            this.clientColumn6.HeaderText = (string)LookupItem(39694);
            this.clientColumn6.Name = (string)LookupItem(39704);
            this.clientColumn6.ReadOnly = true;
            // 
            // clientColumn7
            // 
            this.clientColumn7.DataPropertyName = (string)LookupItem(39768);
            this.clientColumn7.HeaderText = (string)LookupItem(36260);
            this.clientColumn7.Name = (string)LookupItem(39786);
            this.clientColumn7.ReadOnly = true;
            // 
            // clientColumn8
            // 
            this.clientColumn8.DataPropertyName = (string)LookupItem(39854);
            this.clientColumn8.HeaderText = (string)LookupItem(39854);
            this.clientColumn8.Name = (string)LookupItem(39874);
            this.clientColumn8.ReadOnly = true;
            this.clientColumn8.Visible = false;
            // 
            // clientColumn9
            // 
            this.clientColumn9.DataPropertyName = (string)LookupItem(39944);
            this.clientColumn9.HeaderText = (string)LookupItem(39962);
            this.clientColumn9.Name = (string)LookupItem(39970);
            this.clientColumn9.ReadOnly = true;
            // 
            // clientColumn10
            // 
            this.clientColumn10.DataPropertyName = (string)LookupItem(34620);
            this.clientColumn10.HeaderText = (string)LookupItem(35880);
            this.clientColumn10.Name = (string)LookupItem(35888);
            this.clientColumn10.ReadOnly = true;
            // 
            // clientColumn11
            // 
            this.clientColumn11.DataPropertyName = (string)LookupItem(40038);
            this.clientColumn11.HeaderText = (string)LookupItem(40048);
            this.clientColumn11.Name = (string)LookupItem(40058);
            this.clientColumn11.ReadOnly = true;
            // 
            // clientColumn12
            // 
            this.clientColumn12.DataPropertyName = (string)LookupItem(38706);
            this.clientColumn12.HeaderText = (string)LookupItem(40118);
            this.clientColumn12.Name = (string)LookupItem(40130);
            this.clientColumn12.ReadOnly = true;
            // 
            // clientColumn13
            // 
            this.clientColumn13.DataPropertyName = (string)LookupItem(40200);
            this.clientColumn13.HeaderText = (string)LookupItem(40210);
            this.clientColumn13.Name = (string)LookupItem(40218);
            this.clientColumn13.ReadOnly = true;
            // 
            // clientColumn14
            // 
            this.clientColumn14.DataPropertyName = (string)LookupItem(40278);
            this.clientColumn14.HeaderText = (string)LookupItem(40300);
            this.clientColumn14.Name = (string)LookupItem(40312);
            this.clientColumn14.ReadOnly = true;
            // 
            // clientColumn15
            // 
            this.clientColumn15.DataPropertyName = (string)LookupItem(40384);
            this.clientColumn15.HeaderText = (string)LookupItem(40400);
            this.clientColumn15.Name = (string)LookupItem(40412);
            this.clientColumn15.ReadOnly = true;
            // 
            // clientColumn16
            // 
            this.clientColumn16.DataPropertyName = (string)LookupItem(40478);
            this.clientColumn16.HeaderText = (string)LookupItem(40494);
            this.clientColumn16.Name = (string)LookupItem(40504);
            this.clientColumn16.ReadOnly = true;
            // 
            // clientColumn17
            // 
            this.clientColumn17.DataPropertyName = (string)LookupItem(40570);
            this.clientColumn17.HeaderText = (string)LookupItem(40578);
            this.clientColumn17.Name = (string)LookupItem(40586);
            this.clientColumn17.ReadOnly = true;
            // 
            // clientColumn18
            // 
            this.clientColumn18.DataPropertyName = (string)LookupItem(40644);
            this.clientColumn18.HeaderText = (string)LookupItem(34034);
            this.clientColumn18.Name = (string)LookupItem(40656);
            this.clientColumn18.ReadOnly = true;
            this.clientColumn18.Visible = false;
            // 
            // clientColumn19
            // 
            this.clientColumn19.DataPropertyName = (string)LookupItem(40718);
            this.clientColumn19.HeaderText = (string)LookupItem(40734);
            this.clientColumn19.Name = (string)LookupItem(40742);
            this.clientColumn19.ReadOnly = true;
            // 
            // clientColumn20
            // 
            this.clientColumn20.DataPropertyName = (string)LookupItem(34708);
            this.clientColumn20.HeaderText = (string)LookupItem(40808);
            this.clientColumn20.Name = (string)LookupItem(36356);
            this.clientColumn20.ReadOnly = true;
            // 
            // clientColumn21
            // 
            this.clientColumn21.DataPropertyName = (string)LookupItem(40820);
            this.clientColumn21.HeaderText = (string)LookupItem(40838);
            this.clientColumn21.Name = (string)LookupItem(40848);
            this.clientColumn21.ReadOnly = true;
            // 
            // clientColumn22
            // 
            this.clientColumn22.DataPropertyName = (string)LookupItem(40916);
            this.clientColumn22.HeaderText = (string)LookupItem(40940);
            this.clientColumn22.Name = (string)LookupItem(40954);
            this.clientColumn22.ReadOnly = true;
            // 
            // clientColumn23
            // 
            this.clientColumn23.DataPropertyName = (string)LookupItem(41028);
            this.clientColumn23.HeaderText = (string)LookupItem(41056);
            this.clientColumn23.Name = (string)LookupItem(41072);
            this.clientColumn23.ReadOnly = true;
            // 
            // clientColumn24
            // 
            this.clientColumn24.DataPropertyName = (string)LookupItem(41150);
            this.clientColumn24.HeaderText = (string)LookupItem(41150);
            this.clientColumn24.Name = (string)LookupItem(41164);
            this.clientColumn24.ReadOnly = true;
            this.clientColumn24.Visible = false;
            // 
            // clientColumn25
            // 
            this.clientColumn25.DataPropertyName = (string)LookupItem(41228);
            this.clientColumn25.HeaderText = (string)LookupItem(41228);
            this.clientColumn25.Name = (string)LookupItem(41246);
            this.clientColumn25.ReadOnly = true;
            this.clientColumn25.Visible = false;
            // 
            // basicInfoSource
            // 
            this.basicInfoSource.DataMember = (string)LookupItem(41314);
            this.basicInfoSource.DataSource = this.basicInfoTable;
            this.basicInfoSource.CurrentChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // basicInfoTable
            // 
            this.basicInfoTable.DataSetName = (string)LookupItem(41336);
            this.basicInfoTable.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            SetCurrentPageIndex(this.toolStrip, 1);
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Font = new System.Drawing.Font((string)LookupItem(31138), 9F);
            this.toolStrip.Location = new System.Drawing.Point(0, 769);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Name = (string)LookupItem(36758);
            SetMyToolStripPageSize(this.toolStrip, 50);
            SetRecordCount(this.toolStrip, 0);
            this.toolStrip.Size = new System.Drawing.Size(616, 31);
            this.toolStrip.TabIndex = 4;
            AddMyToolStripPageChangingHandler(this.toolStrip, new WeChat.Controls.PageChangingEventHandler(this.OnPageChanging));
            // 
            // tabInfo
            // 
            this.tabInfo.BackColor = System.Drawing.Color.White;
            SetBasicInfo(this.tabInfo, null);
            this.tabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInfo.Location = new System.Drawing.Point(0, 0);
            this.tabInfo.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tabInfo.Name = (string)LookupItem(41364);
            this.tabInfo.Size = new System.Drawing.Size(371, 800);
            this.tabInfo.TabIndex = 0;
            // 
            // frmCRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1339, 884);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.searchToolStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = (string)LookupItem(41388);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (string)LookupItem(41404);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.searchToolStrip.ResumeLayout(false);
            this.searchToolStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.sideSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideSplitContainer)).EndInit();
            this.sideSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clientGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicInfoSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicInfoTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
