using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WeChat.Forms
{
    partial class frmReport
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer;
        private FlowLayoutPanel flowPanel;
        private Panel rangePanel;
        private DateTimePicker dtpBegin;
        private DateTimePicker dtpEnd;
        private Label reportTimeLabel;
        private ReportViewer reportViewer;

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
            this.splitContainer = new SplitContainer();
            this.flowPanel = new FlowLayoutPanel();
            this.rangePanel = new Panel();
            this.dtpBegin = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.reportTimeLabel = new Label();
            this.reportViewer = new ReportViewer();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpBegin, dtpEnd
            // 
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegin.Location = new Point(5, 5);
            this.dtpBegin.Width = 180;
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Location = new Point(5, 32);
            this.dtpEnd.Width = 180;
            this.rangePanel.Controls.Add(this.dtpBegin);
            this.rangePanel.Controls.Add(this.dtpEnd);
            this.rangePanel.Dock = DockStyle.Top;
            this.rangePanel.Height = 60;
            // 
            // flowPanel
            // 
            this.flowPanel.Dock = DockStyle.Top;
            this.flowPanel.FlowDirection = FlowDirection.TopDown;
            this.flowPanel.WrapContents = false;
            this.flowPanel.BackColor = Color.White;
            // 
            // reportTimeLabel, reportViewer
            // 
            this.reportTimeLabel.Dock = DockStyle.Top;
            this.reportTimeLabel.Height = 24;
            this.reportViewer.Dock = DockStyle.Fill;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Panel1MinSize = 200;
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.Panel1.Controls.Add(this.flowPanel);
            this.splitContainer.Panel1.Controls.Add(this.rangePanel);
            this.splitContainer.Panel2.Controls.Add(this.reportViewer);
            this.splitContainer.Panel2.Controls.Add(this.reportTimeLabel);
            // 
            // frmReport
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.splitContainer);
            this.Name = (string)ReportHelpers.ResolveValue(62612);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnReportLoad);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
