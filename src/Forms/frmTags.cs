/*
 * Builds the tag window and fills its tree from tag data, with each group as a top-level node and
 * its tags as child nodes. The data is fetched on the calling thread, and only the tree work is
 * passed to the form's thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Function;

namespace WeChat.Forms
{
    public partial class frmTags : Form
    {
        /// <summary>
        /// Hooks toolbar Click handlers, the tree's AfterSelect and the form's Load event, and
        /// gives the tree its two-image list, used as index 0 for groups and index 1 for tags.
        /// </summary>
        private void InitializeComponent()
        {
            this.VhEOOCagYf = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTags));
            this.IbCOPm4bdq = new System.Windows.Forms.ToolStrip();
            this.FjMP1Xka4x = new System.Windows.Forms.ToolStripButton();
            this.jXmPYxnve5 = new System.Windows.Forms.ToolStripButton();
            this.mdbPN3U42L = new System.Windows.Forms.ToolStripButton();
            this.hnAPgcrQg2 = new System.Windows.Forms.ToolStripButton();
            this.fSYPjGIgIl = new System.Windows.Forms.ToolStripButton();
            this.MoUPpn7Nn6 = new System.Windows.Forms.ToolStripButton();
            this.vV1PL3U7ht = new System.Windows.Forms.ToolStripButton();
            this.HIAOztToKZ = new System.Windows.Forms.TreeView();
            this.vsoP0lk77D = new System.Windows.Forms.ImageList(this.VhEOOCagYf);
            this.IbCOPm4bdq.SuspendLayout();
            this.SuspendLayout();
            // 
            // IbCOPm4bdq
            // 
            this.IbCOPm4bdq.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FjMP1Xka4x,
            this.jXmPYxnve5,
            this.mdbPN3U42L,
            this.hnAPgcrQg2,
            this.fSYPjGIgIl,
            this.MoUPpn7Nn6,
            this.vV1PL3U7ht});
            this.IbCOPm4bdq.Location = new System.Drawing.Point(0, 0);
            this.IbCOPm4bdq.Name = "";
            this.IbCOPm4bdq.Size = new System.Drawing.Size(384, 25);
            this.IbCOPm4bdq.TabIndex = 0;
            this.IbCOPm4bdq.Text = "";
            // 
            // FjMP1Xka4x
            // 
            this.FjMP1Xka4x.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.FjMP1Xka4x.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FjMP1Xka4x.Name = "";
            this.FjMP1Xka4x.Size = new System.Drawing.Size(64, 22);
            this.FjMP1Xka4x.Text = "";
            this.FjMP1Xka4x.Click += new System.EventHandler(this.gHLO4NTZ2Q);
            // 
            // jXmPYxnve5
            // 
            this.jXmPYxnve5.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.jXmPYxnve5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jXmPYxnve5.Name = "";
            this.jXmPYxnve5.Size = new System.Drawing.Size(76, 22);
            this.jXmPYxnve5.Text = "";
            this.jXmPYxnve5.Click += new System.EventHandler(this.OvMOyxJ3oG);
            // 
            // mdbPN3U42L
            // 
            this.mdbPN3U42L.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.mdbPN3U42L.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mdbPN3U42L.Name = "";
            this.mdbPN3U42L.Size = new System.Drawing.Size(64, 22);
            this.mdbPN3U42L.Text = "";
            this.mdbPN3U42L.Click += new System.EventHandler(this.gqiOu0YHC4);
            // 
            // hnAPgcrQg2
            // 
            this.hnAPgcrQg2.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.hnAPgcrQg2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hnAPgcrQg2.Name = "";
            this.hnAPgcrQg2.Size = new System.Drawing.Size(76, 22);
            this.hnAPgcrQg2.Text = "";
            this.hnAPgcrQg2.Click += new System.EventHandler(this.HsMOVAqHcA);
            // 
            // fSYPjGIgIl
            // 
            this.fSYPjGIgIl.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.fSYPjGIgIl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fSYPjGIgIl.Name = "";
            this.fSYPjGIgIl.Size = new System.Drawing.Size(64, 22);
            this.fSYPjGIgIl.Text = "";
            this.fSYPjGIgIl.Click += new System.EventHandler(this.IFmOoh9hNX);
            // 
            // MoUPpn7Nn6
            // 
            this.MoUPpn7Nn6.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.MoUPpn7Nn6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoUPpn7Nn6.Name = "";
            this.MoUPpn7Nn6.Size = new System.Drawing.Size(76, 21);
            this.MoUPpn7Nn6.Text = "";
            // 
            // vV1PL3U7ht
            // 
            this.vV1PL3U7ht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.vV1PL3U7ht.Image = ((System.Drawing.Image)(resources.GetObject("")));
            this.vV1PL3U7ht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vV1PL3U7ht.Name = "";
            this.vV1PL3U7ht.Size = new System.Drawing.Size(52, 21);
            this.vV1PL3U7ht.Text = "";
            this.vV1PL3U7ht.Click += new System.EventHandler(this.Bg0OQLpSIO);
            // 
            // HIAOztToKZ
            // 
            this.HIAOztToKZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HIAOztToKZ.FullRowSelect = true;
            this.HIAOztToKZ.HideSelection = false;
            this.HIAOztToKZ.ImageIndex = 0;
            this.HIAOztToKZ.ImageList = this.vsoP0lk77D;
            this.HIAOztToKZ.Location = new System.Drawing.Point(0, 25);
            this.HIAOztToKZ.Name = "";
            this.HIAOztToKZ.SelectedImageIndex = 0;
            this.HIAOztToKZ.Size = new System.Drawing.Size(384, 346);
            this.HIAOztToKZ.TabIndex = 1;
            this.HIAOztToKZ.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.oHHOlr2dBq);
            // 
            // vsoP0lk77D
            // 
            this.vsoP0lk77D.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("")));
            this.vsoP0lk77D.TransparentColor = System.Drawing.Color.Transparent;
            this.vsoP0lk77D.Images.SetKeyName(0, "");
            this.vsoP0lk77D.Images.SetKeyName(1, "");
            // 
            // frmTags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 371);
            this.Controls.Add(this.HIAOztToKZ);
            this.Controls.Add(this.IbCOPm4bdq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.lVVOJaIOyu);
            this.IbCOPm4bdq.ResumeLayout(false);
            this.IbCOPm4bdq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 加载数据
       
        /// <summary>
        /// 加载数据
        /// </summary>
        private void BindData()
        {
            try
            {

                // If this call throws, the tree keeps whatever it showed before.
                _TagsData = BLL.ContactChatroomsBLL.GetTags();

                this.Invoke(new Action(() =>
                {
                    PMeOZ9K7oh();

                    HIAOztToKZ.Nodes.Clear();
                    HIAOztToKZ.BeginUpdate();

                    foreach (DS.TagsData.tbgroupsRow dr in _TagsData.tbgroups.Rows)
                    {
                        var groupid = Convert.ToInt32(dr["id"]);
                        // The filter is built from an integer, so group 3 gives "groupid= 3" and
                        // matches only the tags in that group.
                        DataRow[] rows = _TagsData.tbtags.Select("groupid= " + groupid);

                        //添加节点
                        TreeNode tnode = new TreeNode();
                        tnode.Text = dr["name"].ToString();
                        tnode.ImageIndex = 0;
                        tnode.SelectedImageIndex = 0;
                        tnode.Tag = groupid;
                        // Group nodes are named by bare id and tag nodes by "m_" plus id, so group
                        // 5 ("5") and tag 5 ("m_5") never share a name.
                        tnode.Name = groupid.ToString();

                       
                        //添加子节点
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow drc = rows[i];

                            var tagid = Convert.ToInt32(drc["id"]);

                            //添加节点
                            TreeNode tnodechild = new TreeNode();
                            tnodechild.Text = drc["name"].ToString();
                            tnodechild.ImageIndex = 1;
                            tnodechild.SelectedImageIndex = 1;
                            tnodechild.Tag = tagid;
                            tnodechild.Name = "m_" + tagid;

                            tnode.Nodes.Add(tnodechild);
                        }

                        HIAOztToKZ.Nodes.Add(tnode);
                     
                    }

                    HIAOztToKZ.EndUpdate();

                    // With no groups, nothing is selected or expanded.
                    if (HIAOztToKZ.Nodes.Count > 0)
                    {
                        HIAOztToKZ.SelectedNode = HIAOztToKZ.Nodes[0];
                        HIAOztToKZ.ExpandAll();
                    }

                    GDZOKclJRd();
                }));

            }
            catch (Exception ex)
            {
                // Errors raised inside the Invoke delegate come back through Invoke and are logged
                // here too.
                Log4Net.LogHelper.Error("加载联系人失败！\r\n\t" + ex.ToString());
            }
        }

        #endregion
    }
}
