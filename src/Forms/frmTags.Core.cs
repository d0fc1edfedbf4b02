using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 分组管理: the controls, the load of the tag tree off the window's thread and the toolbar.
    /// "New group", "transfer" and "delete group" send the change to the tag handler, store the
    /// groups and tags it answers with and load the tree again.
    /// </summary>
    public partial class frmTags : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip groupToolStrip;
        private System.Windows.Forms.ToolStripButton newGroupButton;
        private System.Windows.Forms.ToolStripButton refreshGroupsButton;
        private System.Windows.Forms.ToolStripButton refreshSelectedButton;
        private System.Windows.Forms.ToolStripButton moveTagButton;
        private System.Windows.Forms.ToolStripButton deleteGroupButton;
        private System.Windows.Forms.ToolStripButton showTagsButton;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.TreeView tagTree;
        private System.Windows.Forms.ImageList tagImageList;

        private WeChat.DS.TagsData _TagsData;
        private ContextMenuStrip groupMenu;

        public frmTags()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            SetControlEnabled(this.groupToolStrip, false);
        }

        private void EndBusy()
        {
            SetControlCursor(this, Cursors.Default);
            SetControlEnabled(this.groupToolStrip, true);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            frmReplayFolderEdit frm = new frmReplayFolderEdit();
            frm.type = 2;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SendTagChange("action", "AddTagsGroup", "name", frm.name);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            StartLoad();
        }

        /// <summary>
        /// 转移: the selected tag goes to the group chosen from the menu of the other groups.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tagTree.SelectedNode;
            if (node == null || node.Parent == null)
            {
                return;
            }
            groupMenu = new ContextMenuStrip();
            foreach (TreeNode group in this.tagTree.Nodes)
            {
                if (group != node.Parent)
                {
                    string groupid = group.Tag.ToString();
                    groupMenu.Items.Add(group.Text, null, (s, a) => SendTagChange("action", "MoveTags", "id", node.Tag.ToString(), "groupid", groupid));
                }
            }
            groupMenu.Show(this.groupToolStrip, this.moveTagButton.Bounds.Left, this.moveTagButton.Bounds.Bottom);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            StartLoad();
        }

        /// <summary>
        /// 删除分组: the selected group and its tags, after a confirmation (No is the default).
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tagTree.SelectedNode;
            if (node == null || node.Parent != null)
            {
                return;
            }
            if (MessageBox.Show(this, "是否确认删除选中的分组及其标签？", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SendTagChange("action", "DelTagsGroup", "id", node.Tag.ToString());
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// "Transfer" needs a tag and "delete group" a group.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.moveTagButton.Enabled = e.Node != null && e.Node.Parent != null;
            this.deleteGroupButton.Enabled = e.Node != null && e.Node.Parent == null;
        }

        /// <summary>
        /// Posts one change (key, value pairs) to the tag handler off the window's thread, stores the
        /// groups and tags it answers with and loads the tree again.
        /// </summary>
        private void SendTagChange(params string[] keysAndValues)
        {
            BeginBusy();
            Thread thread = new Thread(() =>
            {
                try
                {
                    HttpHelper http = new HttpHelper();
                    http.PostMode = 2;
                    http.HandleCookies = false;
                    http.Timeout = 60;
                    http.AddPostKey("siteid", Config.SiteID);
                    http.AddPostKey("opid", PublicClass.OperatorID);
                    http.AddPostKey("sessionid", PublicClass.SessionID);
                    for (int i = 0; i < keysAndValues.Length; i += 2)
                    {
                        http.AddPostKey(keysAndValues[i], keysAndValues[i + 1]);
                    }
                    string text = http.GetUrl(string.Format("{0}hndlTagsManageData.ashx", Config.ServerURL));
                    if (!http.Error && http.WebResponse != null && !string.IsNullOrEmpty(http.WebResponse.Headers["result"]))
                    {
                        JObject changed = JObject.Parse(text);
                        CRMManage.UpdateLocalTagsGroup(changed["groups"].ToObject<List<TagsGroupItem>>());
                        CRMManage.UpdateLocalTag(changed["tags"].ToObject<List<TagItem>>());
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log("修改标签分组时错误：" + ex.ToString());
                }
                LoadTags();
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
