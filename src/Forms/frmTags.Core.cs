using System;
using System.Threading;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 分组管理: the controls, the load of the tag tree off the window's thread and the toolbar.
    /// The actions "new group", "transfer" and "delete group" have no body in the sources.
    /// </summary>
    public partial class frmTags : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer hI4NoArkjo;
        private System.Windows.Forms.ToolStrip geQNhiIyrG;
        private System.Windows.Forms.ToolStripButton VRjNOc6kRG;
        private System.Windows.Forms.ToolStripButton pTwNNCHKAD;
        private System.Windows.Forms.ToolStripButton q54NAeSjHD;
        private System.Windows.Forms.ToolStripButton dN1Nzrunsy;
        private System.Windows.Forms.ToolStripButton vNuAj7xDZS;
        private System.Windows.Forms.ToolStripButton KPBAcBPFbT;
        private System.Windows.Forms.ToolStripButton f2uAvs3qGI;
        private System.Windows.Forms.TreeView ku1N0viL4p;
        private System.Windows.Forms.ImageList N4MA1Nkyaj;

        private WeChat.DS.TagsData _TagsData;

        public frmTags()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && hI4NoArkjo != null)
            {
                hI4NoArkjo.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmTags_Load(object sender, EventArgs e)
        {
            StartLoad();
        }

        private void StartLoad()
        {
            Thread thread = new Thread(LoadTags);
            thread.IsBackground = true;
            thread.Start();
        }

        private void BeginBusy()
        {
            SetControlCursor(this, GetWaitCursor());
            SetControlEnabled(this.geQNhiIyrG, false);
        }

        private void EndBusy()
        {
            SetControlCursor(this, Cursors.Default);
            SetControlEnabled(this.geQNhiIyrG, true);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            StartLoad();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            StartLoad();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
    }
}
