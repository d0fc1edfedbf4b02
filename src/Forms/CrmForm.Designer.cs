using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    partial class CrmForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CrmForm));
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripProgressBar1 = new ToolStripProgressBar();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            toolMain = new ToolStrip();
            toolStripButton6 = new ToolStripButton();
            toolStripButton7 = new ToolStripButton();
            toolStripButton12 = new ToolStripButton();
            toolStripButton13 = new ToolStripButton();
            separator5 = new ToolStripSeparator();
            toolStripButton1 = new ToolStripButton();
            toolStripComboBoxCategory = new ToolStripComboBox();
            toolStripButton3 = new ToolStripButton();
            sC0 = new Controls.BorderSplitContainer();
            sC1 = new Controls.BorderSplitContainer();
            dg1 = new DataGridView();
            titleDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            categoryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            milestoneDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            priorityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            truthDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            truthDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            contentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            Script = new DataGridViewTextBoxColumn();
            PR_EndTime = new DataGridViewTextBoxColumn();
            CreateUser = new DataGridViewTextBoxColumn();
            contactCtrl1 = new Controls.ContactCtrl();
            quickEditCtrl1 = new Controls.QuickEditCtrl();
            bindingSource1 = new BindingSource(components);
            PageLink = new DataGridViewLinkColumn();
            dataSet1 = new DataSet();
            raLogTableAdapter = new Forms.RaLogTableAdapters.RaLogTableAdapter();
            myToolStrip1 = new Controls.MyToolStrip();
            statusStrip1.SuspendLayout();
            toolMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sC0).BeginInit();
            sC0.Panel2.SuspendLayout();
            sC0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sC1).BeginInit();
            sC1.Panel1.SuspendLayout();
            sC1.Panel2.SuspendLayout();
            sC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dg1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet1).BeginInit();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripProgressBar1, toolStripStatusLabel3 });
            statusStrip1.Location = new Point(0, 0);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new Padding(1, 0, 10, 0);
            statusStrip1.Size = new Size(1448, 22);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(12, 17);
            toolStripStatusLabel1.Text = " ";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(12, 17);
            toolStripStatusLabel2.Text = " ";
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new Size(200, 16);
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new Size(81, 17);
            toolStripStatusLabel3.Spring = true;
            toolStripStatusLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolMain
            // 
            toolMain.BackColor = SystemColors.Control;
            toolMain.ImageScalingSize = new Size(24, 24);
            toolMain.Items.AddRange(new ToolStripItem[] { toolStripButton6, toolStripButton7, toolStripButton12, toolStripButton13, separator5, toolStripButton1, toolStripComboBoxCategory, toolStripButton3 });
            toolMain.Location = new Point(0, 0);
            toolMain.Name = "toolMain";
            toolMain.Padding = new Padding(0);
            toolMain.Size = new Size(1448, 27);
            toolMain.TabIndex = 3;
            toolMain.Text = "toolStrip1";
            // 
            // toolStripButton6
            // 
            toolStripButton6.Image = Properties.Resources.chat;
            toolStripButton6.ImageTransparentColor = Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new Size(65, 24);
            toolStripButton6.Text = "微信群";
            toolStripButton6.Click += toolStripButton6_Click;
            // 
            // toolStripButton7
            // 
            toolStripButton7.Image = Properties.Resources.user;
            toolStripButton7.ImageTransparentColor = Color.Magenta;
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Size = new Size(64, 24);
            toolStripButton7.Text = "个人号";
            toolStripButton7.Click += toolStripButton7_Click;
            // 
            // toolStripButton12
            // 
            toolStripButton12.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton12.Image = Properties.Resources.refresh;
            toolStripButton12.ImageTransparentColor = Color.Magenta;
            toolStripButton12.Name = "toolStripButton12";
            toolStripButton12.Size = new Size(24, 24);
            toolStripButton12.Text = "刷新";
            toolStripButton12.Click += toolStripButton12_Click;
            // 
            // toolStripButton13
            // 
            toolStripButton13.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton13.Image = Properties.Resources.close;
            toolStripButton13.ImageTransparentColor = Color.Magenta;
            toolStripButton13.Name = "toolStripButton13";
            toolStripButton13.Size = new Size(24, 24);
            toolStripButton13.Text = "删除";
            toolStripButton13.Click += toolStripButton13_Click;
            // 
            // separator5
            // 
            separator5.Name = "separator5";
            separator5.Size = new Size(6, 27);
            // 
            // toolStripButton1
            // 
            toolStripButton1.Image = Properties.Resources.user;
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(76, 24);
            toolStripButton1.Text = "我的录音";
            toolStripButton1.Click += toolStripButton1_Click;
            // 
            // toolStripComboBoxCategory
            // 
            toolStripComboBoxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxCategory.Name = "toolStripComboBoxCategory";
            toolStripComboBoxCategory.Size = new Size(68, 27);
            toolStripComboBoxCategory.SelectedIndexChanged += toolStripComboBoxGroup_SelectedIndexChanged;
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = Properties.Resources.plugin_22x22;
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(24, 24);
            toolStripButton3.Text = "从插件采集";
            toolStripButton3.Click += toolStripButton3_Click;
            // 
            // sC0
            // 
            sC0.Dock = DockStyle.Fill;
            sC0.FixedPanel = FixedPanel.Panel2;
            sC0.Location = new Point(0, 27);
            sC0.Name = "sC0";
            // 
            // sC0.Panel2
            // 
            sC0.Panel2.Controls.Add(sC1);
            sC0.Size = new Size(1448, 540);
            sC0.SplitterDistance = 397;
            sC0.SplitterWidth = 5;
            sC0.TabIndex = 4;
            // 
            // sC1
            // 
            sC1.Dock = DockStyle.Fill;
            sC1.FixedPanel = FixedPanel.Panel2;
            sC1.Location = new Point(0, 0);
            sC1.Name = "sC1";
            // 
            // sC1.Panel1
            // 
            sC1.Panel1.Controls.Add(dg1);
            // 
            // sC1.Panel2
            // 
            sC1.Panel2.Controls.Add(contactCtrl1);
            sC1.Size = new Size(1046, 540);
            sC1.SplitterDistance = 744;
            sC1.SplitterWidth = 5;
            sC1.TabIndex = 4;
            // 
            // dg1
            // 
            dg1.AllowUserToAddRows = false;
            dg1.AllowUserToDeleteRows = false;
            dg1.AllowUserToResizeRows = false;
            dg1.AutoGenerateColumns = false;
            dg1.BackgroundColor = Color.White;
            dg1.BorderStyle = BorderStyle.None;
            dg1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dg1.Columns.AddRange(new DataGridViewColumn[] { titleDataGridViewTextBoxColumn, dateDataGridViewTextBoxColumn, categoryDataGridViewTextBoxColumn, milestoneDataGridViewTextBoxColumn, priorityDataGridViewTextBoxColumn, truthDataGridViewCheckBoxColumn, truthDataGridViewTextBoxColumn, contentDataGridViewTextBoxColumn, Script, PR_EndTime, CreateUser, PageLink });
            dg1.DataSource = bindingSource1;
            dg1.Dock = DockStyle.Fill;
            dg1.MultiSelect = false;
            dg1.Name = "dg1";
            dg1.ReadOnly = true;
            dg1.RowHeadersVisible = false;
            dg1.RowTemplate.Height = new DataGridViewRow().Height;
            dg1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg1.CellFormatting += dg1_CellFormatting;
            dg1.DataError += dg1_DataError;
            // 
            // titleDataGridViewTextBoxColumn
            // 
            titleDataGridViewTextBoxColumn.DataPropertyName = "ra_title";
            titleDataGridViewTextBoxColumn.HeaderText = "View_test";
            titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            titleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            dateDataGridViewTextBoxColumn.DataPropertyName = "ra_date";
            dateDataGridViewTextBoxColumn.HeaderText = "日期";
            dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            dateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            categoryDataGridViewTextBoxColumn.DataPropertyName = "RA_Type";
            categoryDataGridViewTextBoxColumn.HeaderText = "类型";
            categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            categoryDataGridViewTextBoxColumn.ReadOnly = true;
            categoryDataGridViewTextBoxColumn.Visible = false;
            // 
            // milestoneDataGridViewTextBoxColumn
            // 
            milestoneDataGridViewTextBoxColumn.DataPropertyName = "RA_Category";
            milestoneDataGridViewTextBoxColumn.HeaderText = "分类";
            milestoneDataGridViewTextBoxColumn.Name = "milestoneDataGridViewTextBoxColumn";
            milestoneDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // priorityDataGridViewTextBoxColumn
            // 
            priorityDataGridViewTextBoxColumn.DataPropertyName = "RA_Status";
            priorityDataGridViewTextBoxColumn.HeaderText = "状态";
            priorityDataGridViewTextBoxColumn.Name = "priorityDataGridViewTextBoxColumn";
            priorityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // truthDataGridViewCheckBoxColumn
            // 
            truthDataGridViewCheckBoxColumn.DataPropertyName = "FinishFlag";
            truthDataGridViewCheckBoxColumn.HeaderText = "完成";
            truthDataGridViewCheckBoxColumn.Name = "truthDataGridViewCheckBoxColumn";
            truthDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // truthDataGridViewTextBoxColumn
            // 
            truthDataGridViewTextBoxColumn.DataPropertyName = "ra_truth";
            truthDataGridViewTextBoxColumn.HeaderText = "真实性";
            truthDataGridViewTextBoxColumn.Name = "truthDataGridViewTextBoxColumn";
            truthDataGridViewTextBoxColumn.ReadOnly = true;
            truthDataGridViewTextBoxColumn.Visible = false;
            // 
            // contentDataGridViewTextBoxColumn
            // 
            contentDataGridViewTextBoxColumn.DataPropertyName = "ra_content";
            contentDataGridViewTextBoxColumn.HeaderText = "Column1";
            contentDataGridViewTextBoxColumn.Name = "contentDataGridViewTextBoxColumn";
            contentDataGridViewTextBoxColumn.ReadOnly = true;
            contentDataGridViewTextBoxColumn.Visible = false;
            // 
            // Script
            // 
            Script.DataPropertyName = "PR_Script";
            Script.HeaderText = "模板";
            Script.Name = "Script";
            Script.ReadOnly = true;
            Script.Visible = false;
            // 
            // PR_EndTime
            // 
            PR_EndTime.DataPropertyName = "PR_EndTime";
            PR_EndTime.HeaderText = "采集时间";
            PR_EndTime.Name = "PR_EndTime";
            PR_EndTime.ReadOnly = true;
            PR_EndTime.Visible = false;
            // 
            // CreateUser
            // 
            CreateUser.DataPropertyName = "ra_createuser";
            CreateUser.HeaderText = "创建人";
            CreateUser.Name = "CreateUser";
            CreateUser.ReadOnly = true;
            CreateUser.Visible = false;
            // 
            // contactCtrl1
            // 
            contactCtrl1.Dock = DockStyle.Fill;
            contactCtrl1.Location = new Point(0, 0);
            contactCtrl1.Margin = new Padding(0, 1, 0, 1);
            contactCtrl1.Name = "contactCtrl1";
            contactCtrl1.Size = new Size(297, 540);
            contactCtrl1.TabIndex = 2;
            // 
            // quickEditCtrl1
            // 
            quickEditCtrl1.Script = null;
            // 
            // bindingSource1
            // 
            bindingSource1.DataMember = "RaLog";
            bindingSource1.DataSource = dataSet1;
            bindingSource1.CurrentChanged += bindingSource1_CurrentChanged;
            // 
            // PageLink
            // 
            PageLink.DataPropertyName = "PageOriginUrl";
            PageLink.HeaderText = "Column1";
            PageLink.LinkColor = Color.BlueViolet;
            PageLink.Name = "PageLink";
            PageLink.ReadOnly = true;
            // 
            // dataSet1
            // 
            dataSet1.DataSetName = "RaDataSet";
            dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // raLogTableAdapter
            // 
            raLogTableAdapter.ClearBeforeFill = true;
            // 
            // myToolStrip1
            // 
            myToolStrip1.Dock = DockStyle.Bottom;
            myToolStrip1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point);
            myToolStrip1.Location = new Point(0, 567);
            myToolStrip1.Margin = new Padding(0, 1, 0, 1);
            myToolStrip1.Name = "myToolStrip1";
            myToolStrip1.PageSize = 100;
            myToolStrip1.Size = new Size(1448, 25);
            myToolStrip1.TabIndex = 5;
            myToolStrip1.PageChanging += myToolStrip1_PageChanging;
            // 
            // CrmForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1448, 592);
            Controls.Add(sC0);
            Controls.Add(myToolStrip1);
            Controls.Add(toolMain);
            Controls.Add(statusStrip1);
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmCRM";
            Text = "Form1";
            Load += new System.EventHandler(frmCRM_Load);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            toolMain.ResumeLayout(false);
            toolMain.PerformLayout();
            sC0.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sC0).EndInit();
            sC0.ResumeLayout(false);
            sC1.Panel1.ResumeLayout(false);
            sC1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sC1).EndInit();
            sC1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dg1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCategory;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Controls.BorderSplitContainer sC0;
        private Controls.BorderSplitContainer sC1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private Controls.MyToolStrip myToolStrip1;
        private Controls.QuickEditCtrl quickEditCtrl1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator separator5;
        private Controls.ContactCtrl contactCtrl1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Data.DataSet dataSet1;
        private Forms.RaLogTableAdapters.RaLogTableAdapter raLogTableAdapter;
        private System.Windows.Forms.DataGridView dg1;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn milestoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn truthDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn truthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Script;
        private System.Windows.Forms.DataGridViewTextBoxColumn PR_EndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateUser;
        private System.Windows.Forms.DataGridViewLinkColumn PageLink;
    }
}
