using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeChat.Code;
using WeChat.DS;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 右侧标签页: 快捷回复, 联系人详情, CRM, 网页
    /// </summary>
    public partial class WTabs : UserControl
    {
        private IContainer components = null;
        private System.ComponentModel.BackgroundWorker requestWorker;
        private System.Drawing.Size Size;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Windows.Forms.ContextMenuStrip treeContextMenu;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.Label headerLineLabel;
        private System.Windows.Forms.Label infoLabel1;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Label infoLabel3;
        private System.Windows.Forms.Label infoLabel4;
        private System.Windows.Forms.Label infoLabel5;
        private System.Windows.Forms.Label infoLabel6;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Panel crmPanel;
        private System.Windows.Forms.Panel detailPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel placeholderPanel;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.PictureBox avatarPictureBox;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private System.Windows.Forms.TextBox infoTextBox1;
        private System.Windows.Forms.TextBox infoTextBox2;
        private System.Windows.Forms.TextBox infoTextBox3;
        private System.Windows.Forms.TextBox infoTextBox4;
        private System.Windows.Forms.TextBox infoTextBox5;
        private System.Windows.Forms.TextBox infoTextBox6;
        private System.Windows.Forms.ToolStrip treeToolStrip;
        private System.Windows.Forms.ToolStripButton addFolderButton;
        private System.Windows.Forms.ToolStripButton moveUpButton;
        private System.Windows.Forms.ToolStripButton moveDownButton;
        private System.Windows.Forms.ToolStripButton editButton;
        private System.Windows.Forms.ToolStripButton addReplyButton;
        private System.Windows.Forms.ToolStripDropDownButton moreDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem copyPathMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripSplitButton deleteSplitButton;
        private System.Windows.Forms.ToolStripTextBox searchBox;
        private System.Windows.Forms.TreeView folderTree;
        private WeChat.Controls.CRM.CRMMainTabInfo crmMainTabInfo;
        private WeChat.Controls.WTabButton firstTabButton;
        private WeChat.Controls.WTabButton fourthTabButton;
        private WeChat.Controls.WTabButton secondTabButton;
        private WeChat.Controls.WTabButton thirdTabButton;
        private CefSharp.WinForms.ChromiumWebBrowser browser;
        private string pageUrl;
        private FastReplyData replyData = new FastReplyData();
        private WXUser localUser;
        private WXUser remoteUser;
        private FastReplayEventHandler replayHandler;
        private string pendingReply;
        private bool isCollapsed = true;
        private bool Cancel;

        /// <summary>
        /// 快捷回复
        /// </summary>
        public event FastReplayEventHandler FastReplay
        {
            add { replayHandler += value; }
            remove { replayHandler -= value; }
        }

        public WTabs()
        {
            InitializeComponent();
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser(string.Empty);
            this.browser.Dock = DockStyle.Fill;
            this.placeholderPanel.Controls.Add(this.browser);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser MeUser
        {
            get { return localUser; }
            set { localUser = value; }
        }

        /// <summary>
        /// 聊天好友
        /// </summary>
        public WXUser FriendUser
        {
            get { return remoteUser; }
            set
            {
                remoteUser = value;
                ShowFriendDetail();
            }
        }

        /// <summary>
        /// 加载快捷回复
        /// </summary>
        public void LoadFastReply()
        {
            if (requestWorker.IsBusy)
                return;
            // The completion handler applies the reply data only for this request.
            pendingReply = GetStringResource(33788);
            requestWorker.RunWorkerAsync(new object[0]);
        }

        /// <summary>
        /// 清空快捷回复
        /// </summary>
        public void ClearFastReply()
        {
            replyData.Clear();
            folderTree.Nodes.Clear();
        }

        private void StopDialog()
        {
        }

        private void OnRequestDoWork(object sender, DoWorkEventArgs e)
        {
            ReadRemote(sender, e);
        }

        private void OnWTabsLoad(object sender, EventArgs e)
        {
            ShowTab(firstTabButton, treePanel);
        }

        private void OnSearchBoxEnter(object sender, EventArgs e)
        {
            if (searchBox.Text == GetUserProfile())
            {
                searchBox.Text = string.Empty;
            }
        }

        private void OnSearchBoxLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(searchBox.Text.Trim()))
            {
                searchBox.Text = GetUserProfile();
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void OnMoveDownClick(object sender, EventArgs e)
        {
            try
            {
                TreeNode selnode = folderTree.SelectedNode;
                if (selnode == null || selnode.NextNode == null)
                {
                    return;
                }
                TreeNode moved = InsertNodeAt(selnode.Index + 2, selnode);
                folderTree.SelectedNode = moved;
                folderTree.Focus();
                CollectOrderItems(moved.Parent);
            }
            catch (Exception ex)
            {
                frmMain.ShowMsgOnStatus(ex.ToString());
            }
        }

        private void OnFirstTabClick(object sender, EventArgs e)
        {
            ShowTab(firstTabButton, treePanel);
        }

        private void OnSecondTabClick(object sender, EventArgs e)
        {
            ShowTab(secondTabButton, detailPanel);
        }

        private void OnThirdTabClick(object sender, EventArgs e)
        {
            ShowTab(thirdTabButton, crmPanel);
        }

        private void OnFourthTabClick(object sender, EventArgs e)
        {
            ShowTab(fourthTabButton, placeholderPanel);
            new Action(RequestServerData).BeginInvoke(null, null);
        }

        private void ShowTab(WTabButton button, Panel panel)
        {
            SetTabSelected(firstTabButton, button == firstTabButton);
            SetTabSelected(secondTabButton, button == secondTabButton);
            SetTabSelected(thirdTabButton, button == thirdTabButton);
            SetTabSelected(fourthTabButton, button == fourthTabButton);
            foreach (Panel p in new Panel[] { treePanel, detailPanel, crmPanel, placeholderPanel })
            {
                p.Dock = DockStyle.Fill;
                p.Visible = p == panel;
            }
            panel.BringToFront();
        }

        private void ShowFriendDetail()
        {
            WXUser user = remoteUser;
            nameLabel.Text = user == null ? string.Empty : user.ShowName;
            infoTextBox1.Text = user == null ? string.Empty : user.NickName;
            infoTextBox2.Text = user == null ? string.Empty : user.RemarkName;
            infoTextBox3.Text = user == null ? string.Empty : user.Province;
            infoTextBox4.Text = user == null ? string.Empty : user.City;
            infoTextBox5.Text = user == null ? string.Empty : user.Signature;
            infoTextBox6.Text = user == null ? string.Empty : user.UserName;
            SetCrmUser(this.crmMainTabInfo, user);
        }

        /// <summary>
        /// 快捷回复请求 (FastWord.ashx)
        /// </summary>
        internal string PostFastWord(string json)
        {
            HttpHelper http = new HttpHelper();
            SetPostMode(http, 2);
            SetHandleCookies(http, false);
            SetKeepAlive(http, true);
            AddPostKey2(http, GetStringResource(5556), pendingReply);
            AddPostKey2(http, GetStringResource(5594), Config.SiteID);
            AddPostKey2(http, GetStringResource(5610), WeChat.Code.PublicClass.OperatorID);
            AddPostKey2(http, GetStringResource(5634), WeChat.Code.PublicClass.SessionID);
            AddPostKey2(http, "json", json);
            return (string)GetUrlContent(http, Config.ServerURL + "FastWord.ashx");
        }

        private void SendReplay(string cmd, string val)
        {
            if (replayHandler != null)
            {
                BeginInvoke((() => replayHandler(cmd, val)));
            }
        }

        /// <summary>
        /// 取得快捷回复文件: 本地文件直接使用, 否则从服务器下载到缓存目录
        /// </summary>
        internal string GetReplayFile(string content)
        {
            if (File.Exists(content))
            {
                return content;
            }
            string path = Path.Combine(Config.CacheImageDir, Path.GetFileName(content));
            if (!File.Exists(path))
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(Config.ServerURL + content.TrimStart('/'), path);
                }
            }
            return path;
        }

        private sealed class ReplayFileState
        {
            public WTabs owner;
            public string filename;
            public string filepath;
            public string fileurl;

            internal void ReplayImage()
            {
                filepath = owner.GetReplayFile(owner.SelectedContent());
                owner.SendReplay(GetStringResource(61894), filepath);
            }

            internal void ReplayFile()
            {
                filepath = owner.GetReplayFile(owner.SelectedContent());
                owner.SendReplay(GetStringResource(61916), filepath);
            }

            internal void ReplayVoice()
            {
                filepath = owner.GetReplayFile(owner.SelectedContent());
                owner.SendReplay(GetStringResource(61916), filepath);
            }
        }

        internal sealed class ImageItem
        {
            public WTabs owner;
            public string filename;
            public string filepath;
            public string fileurl;

            internal void SendImage()
            {
                filepath = owner.GetReplayFile(owner.SelectedContent());
                owner.SendReplay(GetStringResource(61894), filepath);
            }

            internal void SendFile()
            {
                filepath = owner.GetReplayFile(owner.SelectedContent());
                owner.SendReplay(GetStringResource(61916), filepath);
            }
        }

        private string SelectedContent()
        {
            string content = string.Empty;
            Invoke((() =>
            {
                TreeNode node = folderTree.SelectedNode;
                DataRow dr = node == null || node.Tag == null ? null : replyData.Reply.FindByid(Convert.ToInt32(node.Tag));
                if (dr != null)
                {
                    content = dr[FastReplyData.Fldcontent].ToString();
                }
            }));
            return content;
        }

        /// <summary>
        /// 分组和回复共用一个编号序列, 点击节点按编号查找回复时不会找到同编号的分组
        /// </summary>
        private int NextId()
        {
            int id = 0;
            foreach (DataTable table in new DataTable[] { replyData.ReplyType, replyData.Reply })
            {
                foreach (DataRow r in table.Rows)
                {
                    id = Math.Max(id, Convert.ToInt32(r[FastReplyData.Fldid]));
                }
            }
            return id + 1;
        }

        private TreeNode NewFolderNode(DataRow r)
        {
            TreeNode node = new TreeNode();
            node.Name = GetStringResource(21892) + r[FastReplyData.Fldid].ToString();
            node.Text = r["Name"].ToString();
            node.Tag = r[FastReplyData.Fldid].ToString();
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;
            return node;
        }

        private TreeNode NewReplyNode(DataRow r)
        {
            TreeNode node = new TreeNode();
            node.Name = GetStringResource(153230) + r[FastReplyData.Fldid].ToString();
            node.Text = r[FastReplyData.Fldname].ToString();
            node.Tag = Convert.ToInt32(r[FastReplyData.Fldid]);
            node.ImageIndex = 1;
            node.SelectedImageIndex = 1;
            return node;
        }

        /// <summary>
        /// 保存到服务器后在界面线程更新树
        /// </summary>
        private void SaveRow(string table, DataRow row, string op, Action apply)
        {
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data["table"] = table;
                data["op"] = op;
                foreach (DataColumn c in row.Table.Columns)
                {
                    data[c.ColumnName] = row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted ? row[c, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default] : row[c];
                }
                PostFastWord(JsonConvert.SerializeObject(data));
            }
            catch (Exception ex)
            {
                LogMessage(ex.ToString());
            }
            BeginInvoke(apply);
        }

        internal sealed class FolderRecord
        {
            public WTabs owner;
            public int pid;
            public int seq;
            public TreeNode pnode;
        }

        internal sealed class FolderNodeState
        {
            public FolderRecord record;
            public string name;

            internal void Apply()
            {
                WTabs owner = record.owner;
                FastReplyData.replytypeRow row = owner.replyData.ReplyType.NewReplyTypeRow();
                row[FastReplyData.Fldid] = owner.NextId();
                row["Name"] = name;
                row["PaperId"] = record.pid;
                row["seq"] = record.seq;
                row["OperatorId"] = PublicClass.OperatorID;
                owner.SaveRow("ReplyType", row, "add", () =>
                {
                    owner.replyData.ReplyType.Rows.Add(row);
                    owner.replyData.ReplyType.AcceptChanges();
                    TreeNode node = owner.NewFolderNode(row);
                    (record.pnode == null ? owner.folderTree.Nodes : record.pnode.Nodes).Add(node);
                    owner.folderTree.SelectedNode = node;
                });
            }
        }

        internal sealed class ReplyRecord
        {
            public WTabs owner;
            public int seq;
            public int typeid;
            public TreeNode pnode;
            public frmReplayEdit frm;
        }

        internal sealed class ReplyEditState
        {
            public ReplyRecord record;
            public string title;
            public string content;
            public string contenttype;

            internal void Apply()
            {
                WTabs owner = record.owner;
                FastReplyData.replyRow row = owner.replyData.Reply.NewReplyRow();
                row[FastReplyData.Fldid] = owner.NextId();
                row["TypeId"] = record.typeid;
                row[FastReplyData.Fldname] = title;
                row[FastReplyData.Fldcontent] = content;
                row[FastReplyData.Fldcontenttype] = contenttype;
                row["seq"] = record.seq;
                row["OperatorId"] = PublicClass.OperatorID;
                owner.SaveRow("Reply", row, "add", () =>
                {
                    owner.replyData.Reply.Rows.Add(row);
                    owner.replyData.Reply.AcceptChanges();
                    TreeNode node = owner.NewReplyNode(row);
                    (record.pnode == null ? owner.folderTree.Nodes : record.pnode.Nodes).Add(node);
                    owner.folderTree.SelectedNode = node;
                });
            }
        }

        internal sealed class NodeRecord
        {
            public WTabs owner;
            public TreeNode snode;
        }

        internal sealed class FolderRowState
        {
            public NodeRecord node;
            public DataRow row;
        }

        internal sealed class FolderEditState
        {
            public FolderRowState folder;
            public int id;
            public string foldername;

            internal void Apply()
            {
                WTabs owner = folder.node.owner;
                DataRow row = folder.row;
                row["Name"] = foldername;
                owner.SaveRow("ReplyType", row, "edit", () =>
                {
                    row.AcceptChanges();
                    folder.node.snode.Text = foldername;
                });
            }
        }

        internal sealed class ReplyItemState
        {
            public NodeRecord node;
            public DataRow row;
        }

        internal sealed class ReplySaveState
        {
            public ReplyItemState item;
            public int id;
            public string replytitle;
            public string replycontent;
            public string replyconenttype;

            internal void Apply()
            {
                WTabs owner = item.node.owner;
                DataRow row = item.row;
                row[FastReplyData.Fldname] = replytitle;
                row[FastReplyData.Fldcontent] = replycontent;
                row[FastReplyData.Fldcontenttype] = replyconenttype;
                owner.SaveRow("Reply", row, "edit", () =>
                {
                    row.AcceptChanges();
                    item.node.snode.Text = replytitle;
                });
            }
        }

        internal sealed class NodeContext
        {
            public WTabs Owner;
            public TreeNode snode;
        }

        internal sealed class ItemContext
        {
            public NodeContext Node;
            public int id;

            internal void Remove()
            {
                WTabs owner = Node.Owner;
                DataRow row = owner.replyData.ReplyType.FindByid(id);
                owner.SaveRow("ReplyType", row, "delete", () =>
                {
                    foreach (DataRow r in owner.replyData.Reply.Select("TypeId = '" + id + "'"))
                    {
                        r.Delete();
                    }
                    row.Delete();
                    owner.replyData.AcceptChanges();
                    Node.snode.Remove();
                });
            }
        }

        internal sealed class ItemState
        {
            public NodeContext Node;
            public DataRow row;
            public int id;

            internal void Remove()
            {
                WTabs owner = Node.Owner;
                owner.SaveRow("Reply", row, "delete", () =>
                {
                    row.Delete();
                    owner.replyData.Reply.AcceptChanges();
                    Node.snode.Remove();
                });
            }
        }

        internal sealed class ImportSettings
        {
            public WTabs Owner;
            public string filename;
            public ImportMode mode;
        }

        private sealed partial class ImportRequest
        {
            public ImportSettings Context;
            public int kind;
        }

        private sealed class TabState
        {
            public ImportRequest Request;
            public string Result;

            internal void ShowResult()
            {
                WPublic.ShowErrorMessage(Result);
                Request.Context.Owner.LoadFastReply();
            }
        }

        internal sealed class ExportSettings
        {
            public WTabs Owner;
            public string filename;

            internal void Export()
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow r in Owner.replyData.Reply.Rows)
                {
                    sb.Append(r[FastReplyData.Fldname]).Append('\t').Append(r[FastReplyData.Fldcontent].ToString().Replace("\r\n", "\\n")).Append("\r\n");
                }
                File.WriteAllText(filename, sb.ToString(), Encoding.UTF8);
            }
        }

        internal sealed class OrderSaveContext
        {
            public WTabs Owner;
            public SetOrderData orderdata;

            internal void Upload()
            {
                try
                {
                    Owner.PostFastWord(JsonConvert.SerializeObject(orderdata));
                }
                catch (Exception ex)
                {
                    LogMessage(ex.ToString());
                }
            }
        }

        internal static void SetPostMode(object http, int mode) => ((HttpHelper)http).PostMode = mode;

        internal static void SetHandleCookies(object http, bool value) => ((HttpHelper)http).HandleCookies = value;

        internal static void SetKeepAlive(object http, bool value) => ((HttpHelper)http).KeepAlive = value;

        internal static void AddPostKey2(object http, object key, object value) => ((HttpHelper)http).AddPostKey((string)key, (string)value);

        internal static object GetUrlContent(object http, object url) => ((HttpHelper)http).GetUrl((string)url);

        internal static bool HasError(object http) => ((HttpHelper)http).Error;

        internal static object GetErrorMessage(object http) => ((HttpHelper)http).ErrorMsg;

        internal static object GetWebResponse(object http) => ((HttpHelper)http).WebResponse;

        internal static object GetResponseHeaders(object response) => ((HttpWebResponse)response).Headers;

        internal static object GetHeaderValue(object headers, object name) => ((WebHeaderCollection)headers)[(string)name];

        internal static void LogMessage(string text) => LogHelper.Log(text);

        // The caption and the error texts of the quick-reply download are hidden texts.
        internal static string GetAppDataA() => string.Empty;

        internal static string GetAppDataB() => string.Empty;

        internal static string GetAppDataC() => string.Empty;

        internal static string GetAppDataD() => string.Empty;

        internal static string GetAppDataE() => string.Empty;

        /// <summary>
        /// 搜索框提示文字
        /// </summary>
        internal static string GetUserProfile() => string.Empty;

        internal static System.Drawing.Color GetLabelForeColor() => System.Drawing.Color.Gray;

        internal static System.Drawing.Color GetHeaderLineColor() => System.Drawing.Color.Gainsboro;

        internal static Cursor GetTabButtonCursor() => Cursors.Hand;

        internal static void SetTabSelected(object button, bool selected) => ((WTabButton)button).TabSelected = selected;

        internal static System.Drawing.Image GetResourceImageOne() => new System.Drawing.Bitmap(1, 1);

        internal static System.Drawing.Image GetResourceImageTwo() => new System.Drawing.Bitmap(1, 1);

        internal static void SetCrmUser(object crm, object user) => ((WeChat.Controls.CRM.CRMMainTabInfo)crm).CrmUser = (WXUser)user;

        internal static string GetStringResource(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
