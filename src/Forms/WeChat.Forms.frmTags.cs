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
            this.ku1N0viL4p.Nodes.Clear();
            this.ku1N0viL4p.BeginUpdate() ;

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

                this.ku1N0viL4p.Nodes.Add(tnode);
            }
            this.ku1N0viL4p.EndUpdate() ;

            // With no groups nothing is selected. Otherwise the first group is selected and every
            // group is expanded.
            if (this.ku1N0viL4p.Nodes.Count > 0)
            {
                this.ku1N0viL4p.SelectedNode = this.ku1N0viL4p.Nodes[0];
                this.ku1N0viL4p.ExpandAll();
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
			this.hI4NoArkjo = new System.ComponentModel.Container();
			this.geQNhiIyrG = new System.Windows.Forms.ToolStrip();
			this.VRjNOc6kRG = new System.Windows.Forms.ToolStripButton();
			this.pTwNNCHKAD = new System.Windows.Forms.ToolStripButton();
			this.q54NAeSjHD = new System.Windows.Forms.ToolStripButton();
			this.dN1Nzrunsy = new System.Windows.Forms.ToolStripButton();
			this.vNuAj7xDZS = new System.Windows.Forms.ToolStripButton();
			this.KPBAcBPFbT = new System.Windows.Forms.ToolStripButton();
			this.f2uAvs3qGI = new System.Windows.Forms.ToolStripButton();
			this.ku1N0viL4p = new System.Windows.Forms.TreeView();
			this.N4MA1Nkyaj = new System.Windows.Forms.ImageList(this.hI4NoArkjo);
			this.geQNhiIyrG.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.geQNhiIyrG.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.VRjNOc6kRG,
																						this.pTwNNCHKAD,
																						this.q54NAeSjHD,
																						this.dN1Nzrunsy,
																						this.vNuAj7xDZS,
																						this.KPBAcBPFbT,
																						this.f2uAvs3qGI});
			this.geQNhiIyrG.Location = new System.Drawing.Point(0, 0);
			this.geQNhiIyrG.Name = "toolStrip1";
			this.geQNhiIyrG.Size = new System.Drawing.Size(384, 25);
			this.geQNhiIyrG.TabIndex = 0;
			this.geQNhiIyrG.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.VRjNOc6kRG.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.VRjNOc6kRG.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.VRjNOc6kRG.Name = "toolStripButton1";
			this.VRjNOc6kRG.Size = new System.Drawing.Size(64, 22);
			this.VRjNOc6kRG.Text = "新建分组";
			this.VRjNOc6kRG.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.pTwNNCHKAD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.pTwNNCHKAD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pTwNNCHKAD.Name = "toolStripButton2";
			this.pTwNNCHKAD.Size = new System.Drawing.Size(76, 22);
			this.pTwNNCHKAD.Text = "刷新分组";
			this.pTwNNCHKAD.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.dN1Nzrunsy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.dN1Nzrunsy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.dN1Nzrunsy.Name = "toolStripButton3";
			this.dN1Nzrunsy.Size = new System.Drawing.Size(76, 22);
			this.dN1Nzrunsy.Text = "转移";
			this.dN1Nzrunsy.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton4
			// 
			this.q54NAeSjHD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.q54NAeSjHD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.q54NAeSjHD.Name = "toolStripButton4";
			this.q54NAeSjHD.Size = new System.Drawing.Size(64, 22);
			this.q54NAeSjHD.Text = "刷新选定";
			this.q54NAeSjHD.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripButton5
			// 
			this.vNuAj7xDZS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.vNuAj7xDZS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.vNuAj7xDZS.Name = "toolStripButton5";
			this.vNuAj7xDZS.Size = new System.Drawing.Size(64, 22);
			this.vNuAj7xDZS.Text = "删除分组";
			this.vNuAj7xDZS.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.KPBAcBPFbT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
			this.KPBAcBPFbT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.KPBAcBPFbT.Name = "toolStripButton6";
			this.KPBAcBPFbT.Size = new System.Drawing.Size(76, 21);
			this.KPBAcBPFbT.Text = "显示标签";
			// 
			// toolStripButton7
			// 
			this.f2uAvs3qGI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.f2uAvs3qGI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			this.f2uAvs3qGI.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.f2uAvs3qGI.Name = "toolStripButton7";
			this.f2uAvs3qGI.Size = new System.Drawing.Size(52, 21);
			this.f2uAvs3qGI.Text = "关闭";
			this.f2uAvs3qGI.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// ku1N0viL4p
			// 
			this.ku1N0viL4p.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ku1N0viL4p.FullRowSelect = true;
			this.ku1N0viL4p.HideSelection = false;
			this.ku1N0viL4p.ImageIndex = 0;
			this.ku1N0viL4p.ImageList = this.N4MA1Nkyaj;
			this.ku1N0viL4p.Location = new System.Drawing.Point(0, 25);
			this.ku1N0viL4p.Name = "ku1N0viL4p";
			this.ku1N0viL4p.SelectedImageIndex = 0;
			this.ku1N0viL4p.Size = new System.Drawing.Size(384, 346);
			this.ku1N0viL4p.TabIndex = 1;
			this.ku1N0viL4p.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1
			// 
			this.N4MA1Nkyaj.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.N4MA1Nkyaj.TransparentColor = System.Drawing.Color.Transparent;
			this.N4MA1Nkyaj.Images.SetKeyName(0, "");
			this.N4MA1Nkyaj.Images.SetKeyName(1, "");
			// 
			// frmTags
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(384, 371);
			this.Controls.Add(this.ku1N0viL4p);
			this.Controls.Add(this.geQNhiIyrG);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTags";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "分组管理";
			this.Load += new System.EventHandler(this.frmTags_Load);
			this.geQNhiIyrG.ResumeLayout(false);
			this.geQNhiIyrG.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
