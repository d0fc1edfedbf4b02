using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms;
using ContextMenus;
using Newtonsoft.Json.Linq;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core: the constructor, the handlers its designer hooks, the two poll results
    /// and the proxies LoadMonitorData and SyncSessionData call.
    /// </summary>
    public partial class frmMonitor : Form
    {
        private IContainer components = null;
        private ChromiumWebBrowser webChat;

        public frmMonitor()
        {
            InitializeMonitor();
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

        /// <summary>
        /// The result of a monitor poll: the view is redrawn from MonitorData.CacheData.
        /// </summary>
        private sealed class MonitorState
        {
            public frmMonitor Owner;
            public string ResultCode;

            public void UpdateView()
            {
                Owner.ShowOperators();
            }
        }

        /// <summary>
        /// The result of a chat sync: its data is shown in the chat view.
        /// </summary>
        private sealed class SessionState
        {
            public frmMonitor Owner;
            public string ResultCode;
            public JObject jdata;

            public void ApplyData()
            {
                if (jdata == null)
                {
                    return;
                }
                Owner.ShowChat((string)ToHtmlLineBreaks(jdata.ToString()));
            }
        }

        private void frmMonitor_Load(object sender, EventArgs e)
        {
            webChat = new ChromiumWebBrowser(string.Empty);
            webChat.Dock = DockStyle.Fill;
            SetMenuHandler(webChat, new DisabledContextMenuHandler());
            splitChat.Panel2.Controls.Add(webChat);
            new Thread(LoadMonitorData) { IsBackground = true }.Start();
            timerTreeView.Start();
        }

        private void timerTreeView_Tick(object sender, EventArgs e)
        {
            new Thread(LoadMonitorData) { IsBackground = true }.Start();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            new Thread(LoadMonitorData) { IsBackground = true }.Start();
        }

        private void btnSyncChat_Click(object sender, EventArgs e)
        {
            new Thread(SyncSessionData) { IsBackground = true }.Start();
        }

        private void mtvContact_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowChats();
        }

        private void mtvChatList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mtvChatList.SelectedItems.Count == 0)
            {
                return;
            }
            DataRow chatRow = (DataRow)mtvChatList.SelectedItems[0].Tag;
            ShowChat((string)ToHtmlLineBreaks(CheckData.Check_String(chatRow[1])));
        }

        /// <summary>
        /// Lists the cached operators with their state, keeping the selection.
        /// </summary>
        internal void ShowOperators()
        {
            string selected = mtvContact.SelectedItems.Count > 0 ? mtvContact.SelectedItems[0].Name : null;
            mtvContact.BeginUpdate();
            mtvContact.Items.Clear();
            foreach (DataRow row in MonitorData.Operators.Rows)
            {
                string operatorId = CheckData.Check_String(row[0]);
                object operatorItem = GetOperatorById(ToCheckedInt(operatorId));
                ListViewItem item = new ListViewItem(operatorItem == null ? operatorId : (string)GetOperatorName(operatorItem), 1);
                item.Name = operatorId;
                item.SubItems.Add(CheckData.Check_String(row[1]));
                mtvContact.Items.Add(item);
                item.Selected = operatorId == selected;
            }
            mtvContact.EndUpdate();
            ShowChats();
        }

        /// <summary>
        /// Lists the cached chats of the selected operator.
        /// </summary>
        private void ShowChats()
        {
            mtvChatList.BeginUpdate();
            mtvChatList.Items.Clear();
            if (mtvContact.SelectedItems.Count > 0)
            {
                string operatorId = mtvContact.SelectedItems[0].Name;
                foreach (DataRow row in MonitorData.Chats.Rows)
                {
                    if (CheckData.Check_String(row[4]) == operatorId)
                    {
                        ListViewItem item = new ListViewItem(CheckData.Check_String(row[1]), 2);
                        item.Tag = row;
                        mtvChatList.Items.Add(item);
                    }
                }
            }
            mtvChatList.EndUpdate();
        }

        private void ShowChat(string body)
        {
            if (webChat == null)
            {
                return;
            }
            string image;
            using (MemoryStream stream = new MemoryStream())
            {
                SaveImage(GetResourceBitmap(), stream, GetPngFormat());
                image = (string)ToBase64(StreamToBytes(stream));
            }
            string html = (string)ConcatFour(ReadSharedValue(), body, ReplaceText(ReadAlternateValue(), string.Empty, image), string.Empty);
            LoadHtmlInBrowser(webChat, html, Config.ServerURL);
        }

        /// <summary>
        /// The map chosen in the toolbar.
        /// </summary>
        private int GetMachineId()
        {
            return cbbMap.SelectedIndex;
        }

        /// <summary>
        /// The view chosen in the toolbar.
        /// </summary>
        private int GetServerId()
        {
            return cbbView.SelectedIndex;
        }

        internal static void SetRequestType(object b, int c) => ((HttpHelper)b).PostMode = c;
        internal static void SetAllowRedirect(object b, bool c) => ((HttpHelper)b).AllowAutoRedirect = c;
        internal static void SetKeepCookies(object b, bool c) => ((HttpHelper)b).HandleCookies = c;
        internal static void AddPostField(object b, object c, object d) => ((HttpHelper)b).AddPostKey((string)c, (string)d);
        internal static object PostRequest(object b, object c) => ((HttpHelper)b).GetUrl((string)c);
        internal static object GetResponseText(object b) => ((HttpHelper)b).WebResponse;
        internal static object ParseResponse(object b) => ((System.Net.WebResponse)b).Headers;
        internal static object GetResponseField(object b, object c) => ((System.Collections.Specialized.NameValueCollection)b)[(string)c];
        internal static object ParseJson(object b) => JToken.Parse((string)b);
        internal static bool StartsWithText(object b, object c) => ((string)b).StartsWith((string)c);
        internal static object GetToken(object b, object c) => ((JObject)b)[(string)c];
        internal static object GetOperatorTable(object b) => ((DataSet)b).Tables[0];
        internal static object GetChatTable(object b) => ((DataSet)b).Tables[1];
        internal static object GetCustomerTable(object b) => ((DataSet)b).Tables[2];
        internal static object GetRows(object b) => ((DataTable)b).Rows;
        internal static object AddRow(object b, object[] c) => ((DataRowCollection)b).Add(c);
        internal static object FindOperatorRow(object b, string c) => ((DataTable)b).Rows.Find(c);
        internal static object FindChatRow(object b, string c) => ((DataTable)b).Rows.Find(c);
        internal static object FindCustomerRow(object b, long c) => ((DataTable)b).Rows.Find(c);
        internal static void SetRowValue(object b, object c, object d) => ((DataRow)b)[(string)c] = d;
        internal static bool HasPendingChanges(object b) => ((DataSet)b).HasChanges();
        internal static void SaveChanges(object b) => MonitorData.SaveData();
        internal static void InvokeOnUi(object b, Delegate c) => ((Control)b).BeginInvoke(c);
    }
}
