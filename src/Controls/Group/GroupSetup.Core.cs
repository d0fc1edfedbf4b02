using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 组群: the control's core (constructor, fields, the handlers and proxies its pieces call).
    /// </summary>
    public partial class GroupSetup : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private ChatContext chatContext;

        private List<ListViewItem> PrimaryItems;
        private List<ListViewItem> SecondaryItems;
        private List<ListViewItem> TertiaryItems;
        private List<ListViewItem> groupItems;

        private ListViewColumnSorter PrimaryColumnSorter = new ListViewColumnSorter();
        private ListViewColumnSorter SecondaryColumnSorter = new ListViewColumnSorter();
        private ListViewColumnSorter TertiaryColumnSorter = new ListViewColumnSorter();
        private ListViewColumnSorter QuaternaryColumnSorter = new ListViewColumnSorter();

        private Thread workerThread;

        public GroupSetup()
        {
            InitializeComponent();
        }

        public GroupSetup(ChatContext context) : this()
        {
            chatContext = context;
        }

        private Button BatchStopButton
        {
            get { return stopButton; }
        }

        /// <summary>
        /// 选择微信号: 绑定会话, 刷新各列表
        /// </summary>
        public ChatContext ChatContext
        {
            get { return chatContext; }
            set
            {
                chatContext = value;
                if (IsHandleCreated)
                    RefreshLists();
            }
        }

        private void GroupSetup_Load(object sender, EventArgs e)
        {
            PrimaryListView.ListViewItemSorter = PrimaryColumnSorter;
            SecondaryListView.ListViewItemSorter = SecondaryColumnSorter;
            TertiaryListView.ListViewItemSorter = TertiaryColumnSorter;
            QuaternaryListView.ListViewItemSorter = QuaternaryColumnSorter;
            if (Config.GroupSetupMembers >= perBatchInput.Minimum && Config.GroupSetupMembers <= perBatchInput.Maximum)
                perBatchInput.Value = Config.GroupSetupMembers;
            if (Config.GroupSetupInterval >= delayMinutesInput.Minimum && Config.GroupSetupInterval <= delayMinutesInput.Maximum)
                delayMinutesInput.Value = Config.GroupSetupInterval;
            membersTextBox.Text = Config.GroupSetupKeywords;
            if (groupTypeBox.Items.Count > 0)
                groupTypeBox.SelectedIndex = 0;
            RefreshLists();
        }

        private void OnGroupTypeChanged(object sender, EventArgs e)
        {
            RefreshLists();
        }

        private void RefreshLists()
        {
            RefreshFriendList(this, EventArgs.Empty);
            RefreshFriendListSecond(this, EventArgs.Empty);
            RefreshFriendListThird(this, EventArgs.Empty);
            RefreshGroupChatList(this, EventArgs.Empty);
        }

        private void FillListView(ListView view, List<ListViewItem> items, bool clear)
        {
            view.BeginUpdate();
            if (clear)
                view.Items.Clear();
            if (items != null)
                view.Items.AddRange(items.ToArray());
            view.EndUpdate();
        }

        private void InvalidateControl(Control control)
        {
            control.Invalidate();
        }

        private void MsgOK(string text)
        {
            MessageBox.Show(this, text);
        }

        internal static string FormatIndex(int id) => global::StringTable.StringLookup.GetString(id);

        internal static void LogMessage(object msg) => LogHelper.Log((string)msg);

        internal static void ShowMessage(object owner, object text, object caption) => MessageBox.Show((IWin32Window)owner, (string)text, (string)caption);

        internal static int CheckInt(object value) => CheckData.Check_Int(value);

        internal static object GetNickName(object user) => ((WXUser)user).NickName;

        internal static object GetRemarkName(object user) => ((WXUser)user).RemarkName;

        internal static object GetSex(object user) => ((WXUser)user).Sex;

        internal static object GetProvince(object user) => ((WXUser)user).Province;

        internal static object GetCity(object user) => ((WXUser)user).City;

        internal static object GetSignature(object user) => ((WXUser)user).Signature;

        internal static object GetShowName(object user) => ((WXUser)user).ShowName;

        internal static void SetMemberCount(int value) => Config.GroupSetupMembers = value;

        internal static void SetInterval(int value) => Config.GroupSetupInterval = value;

        internal static void SetKeywords(string value) => Config.GroupSetupKeywords = value;

        internal static void SaveGroupConfig() => Config.SaveConfig();

        // hidden texts (caption and messages)
        internal static object GetCachedItem() => string.Empty;

        internal static object GetSelectedOwners() => string.Empty;

        internal static object GetPendingTask() => string.Empty;

        internal static object GetRecentItems() => string.Empty;

        internal static object GetActiveConfig() => string.Empty;

        internal static object GetStoredValue() => string.Empty;

        internal static object GetGroupMembers() => string.Empty;

        internal static object LoadGroupEntries() => string.Empty;

        /// <summary>
        /// 批量建群参数
        /// </summary>
        private class BatchParam
        {
            public int num;
            public int s;
            public int allnum;
            public Dictionary<string, string> members;
            public string roomname;
        }

        /// <summary>
        /// 批量建群结束: 显示结果, 恢复控件
        /// </summary>
        private class BatchWorkState
        {
            public GroupSetup ownerControl;
            public bool success;
            public string err;

            internal void FinishBatch()
            {
                ownerControl.groupTypeBox.Enabled = true;
                ownerControl.MainTabControl.Enabled = true;
                ownerControl.actionButton.Enabled = true;
                ownerControl.BatchStopButton.Enabled = false;
                ShowMessage(ownerControl, err, GetCachedItem());
            }
        }

        private class GroupInfo
        {
            public string NickName;
            public int GroupOwner;
        }

        /// <summary>
        /// 拉人进群: 每个群依次加入成员, 间隔 interval 秒
        /// </summary>
        private class GroupWorkState
        {
            public GroupSetup ownerControl;
            public Dictionary<string, string> members;
            public Dictionary<string, GroupInfo> groups;
            public int interval;

            internal void InviteToGroups()
            {
                List<string> list = new List<string>(members.Keys);
                int n = 0;
                foreach (KeyValuePair<string, GroupInfo> group in groups)
                {
                    string err = string.Empty;
                    bool ok = ownerControl.AddMembersToRoom(group.Key, list, ref err);
                    n++;
                    string text = ok ? group.Value.NickName : group.Value.NickName + " " + err;
                    ownerControl.BeginInvoke(new Action(() => ownerControl.statusLabel.Text = text));
                    if (n < groups.Count)
                        Thread.Sleep(1000 * interval);
                }
                ownerControl.BeginInvoke(new Action(() =>
                {
                    ownerControl.groupTypeBox.Enabled = true;
                    ownerControl.MainTabControl.Enabled = true;
                    ownerControl.startGroupButton.Enabled = true;
                }));
            }
        }
    }
}
