using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace WeChat.Forms
{
	/// <summary>
	/// frmTags 的摘要说明。
	/// </summary>
	public partial class frmTags : System.Windows.Forms.Form
	{
        #region 重绘 微信用户列表及分组列表
        private void LoadTags()
        {
            try
            {
                this._TagsData = WeChat.Code.CRMManage.GetTagsData();

                // Tree nodes must be built on the UI thread, so the fetched data is handed over
                // through Invoke. Exceptions thrown while rebuilding come back through Invoke and
                // are shown by the message box below.
                this.Invoke(new MethodInvoker(this.LoadTags2));
            }
            catch (Exception Err)
            {
                MessageBox.Show("初始化微信用户列表及分组列表出现错误。\n" + Err.ToString());
            }
        }

        private void LoadTags2()
        {
            this.BeginBusy();
            this.tagTree.Nodes.Clear();
            this.tagTree.BeginUpdate() ;

            foreach (WeChat.DS.TagsData.tbgroupsRow dr in this._TagsData.tbgroups.Rows)
            {
                int groupid = Convert.ToInt32(dr["id"]);
                // The filter is built from an integer, so group 3 gives "groupid= 3" and matches
                // only the tags in that group.
                DataRow[] rows = this._TagsData.tbtags.Select("groupid= " + groupid);

                TreeNode tnode = new TreeNode();
                tnode.Text = dr["name"].ToString();
                // Image index 0 is the group icon and 1 the tag icon, in image list order.
                tnode.ImageIndex = 0;
                tnode.SelectedImageIndex = 0;
                tnode.Tag = groupid;
                // Group nodes are named by bare id and tag nodes by "m_" plus id, so group 5 ("5")
                // and tag 5 ("m_5") never share a name.
                tnode.Name = groupid.ToString();

                for (int i = 0; i < rows.Length; i++)
                {
                    DataRow drc = rows[i];
                    int tagid = Convert.ToInt32(drc["id"]);

                    TreeNode tnodechild = new TreeNode();
                    tnodechild.Text = drc["name"].ToString();
                    tnodechild.ImageIndex = 1;
                    tnodechild.SelectedImageIndex = 1;
                    tnodechild.Tag = tagid;
                    tnodechild.Name = "m_" + tagid;

                    tnode.Nodes.Add(tnodechild);
                }

                this.tagTree.Nodes.Add(tnode);
            }
            this.tagTree.EndUpdate() ;

            // With no groups nothing is selected. Otherwise the first group is selected and every
            // group is expanded.
            if (this.tagTree.Nodes.Count > 0)
            {
                this.tagTree.SelectedNode = this.tagTree.Nodes[0];
                this.tagTree.ExpandAll();
            }

            this.EndBusy();
        }

        #endregion

        internal static object GetWaitCursor()
        {
            return System.Windows.Forms.Cursors.WaitCursor;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        #region Windows Form 设计器生成的代码
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeChat.Forms.frmTags));
			this.components = new System.ComponentModel.Container();
			this.groupToolStrip = new System.Windows.Forms.ToolStrip();
			this.newGroupButton = new System.Windows.Forms.ToolStripButton();
			this.refreshGroupsButton = new System.Windows.Forms.ToolStripButton();
			this.refreshSelectedButton = new System.Windows.Forms.ToolStripButton();
			this.moveTagButton = new System.Windows.Forms.ToolStripButton();
			this.deleteGroupButton = new System.Windows.Forms.ToolStripButton();
			this.showTagsButton = new System.Windows.Forms.ToolStripButton();
			this.closeButton = new System.Windows.Forms.ToolStripButton();
			this.tagTree = new System.Windows.Forms.TreeView();
			this.tagImageList = new System.Windows.Forms.ImageList(this.components);
			this.groupToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.groupToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.newGroupButton,
																						this.refreshGroupsButton,
																						this.refreshSelectedButton,
																						this.moveTagButton,
																						this.deleteGroupButton,
																						this.showTagsButton,
																						this.closeButton});
			this.groupToolStrip.Location = new System.Drawing.Point(0, 0);
			this.groupToolStrip.Name = "toolStrip1";
			this.groupToolStrip.Size = new System.Drawing.Size(384, 25);
			this.groupToolStrip.TabIndex = 0;
			this.groupToolStrip.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.newGroupButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.newGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newGroupButton.Name = "toolStripButton1";
			this.newGroupButton.Size = new System.Drawing.Size(64, 22);
			this.newGroupButton.Text = "新建分组";
			this.newGroupButton.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.refreshGroupsButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.refreshGroupsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshGroupsButton.Name = "toolStripButton2";
			this.refreshGroupsButton.Size = new System.Drawing.Size(76, 22);
			this.refreshGroupsButton.Text = "刷新分组";
			this.refreshGroupsButton.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.moveTagButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.moveTagButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.moveTagButton.Name = "toolStripButton3";
			this.moveTagButton.Size = new System.Drawing.Size(76, 22);
			this.moveTagButton.Text = "转移";
			this.moveTagButton.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton4
			// 
			this.refreshSelectedButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.refreshSelectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshSelectedButton.Name = "toolStripButton4";
			this.refreshSelectedButton.Size = new System.Drawing.Size(64, 22);
			this.refreshSelectedButton.Text = "刷新选定";
			this.refreshSelectedButton.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripButton5
			// 
			this.deleteGroupButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.deleteGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteGroupButton.Name = "toolStripButton5";
			this.deleteGroupButton.Size = new System.Drawing.Size(64, 22);
			this.deleteGroupButton.Text = "删除分组";
			this.deleteGroupButton.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.showTagsButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
			this.showTagsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.showTagsButton.Name = "toolStripButton6";
			this.showTagsButton.Size = new System.Drawing.Size(76, 21);
			this.showTagsButton.Text = "显示标签";
			// 
			// toolStripButton7
			// 
			this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.closeButton.Name = "toolStripButton7";
			this.closeButton.Size = new System.Drawing.Size(52, 21);
			this.closeButton.Text = "关闭";
			this.closeButton.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// tagTree
			// 
			this.tagTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tagTree.FullRowSelect = true;
			this.tagTree.HideSelection = false;
			this.tagTree.ImageIndex = 0;
			this.tagTree.ImageList = this.tagImageList;
			this.tagTree.Location = new System.Drawing.Point(0, 25);
			this.tagTree.Name = "tagTree";
			this.tagTree.SelectedImageIndex = 0;
			this.tagTree.Size = new System.Drawing.Size(384, 346);
			this.tagTree.TabIndex = 1;
			this.tagTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1
			// 
			this.tagImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.tagImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.tagImageList.Images.SetKeyName(0, "");
			this.tagImageList.Images.SetKeyName(1, "");
			// 
			// frmTags
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(384, 371);
			this.Controls.Add(this.tagTree);
			this.Controls.Add(this.groupToolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTags";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "分组管理";
			this.Load += new System.EventHandler(this.frmTags_Load);
			this.groupToolStrip.ResumeLayout(false);
			this.groupToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
