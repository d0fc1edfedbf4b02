using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 群成员加好友: the control's core (constructor, fields, the handlers its pieces call).
    /// </summary>
    public partial class GroupAddFriend : UserControl
    {
        private ChatContext chatContext;

        private List<ListViewItem> loadedItems;

        private Dictionary<string, string> friendsToAdd;

        private string selectedGroupId;

        private string selectedGroupName;

        /// <summary>
        /// 招呼语模板 (以 '|' 分隔, 每人随机取一条)
        /// </summary>
        private string[] greetingTemplates = new string[0];

        private System.Threading.Thread worker;

        private ListViewColumnSorter columnSorter = new ListViewColumnSorter();

        public GroupAddFriend()
        {
            InitializeComponent();
            templateTextBox.Text = (string)GetCallCommand();
            SetNumericValue(intervalNumeric, IntToDecimal(Math.Max(1, Math.Min(3600, GetAddInterval()))));
        }

        /// <summary>
        /// 当前微信号的会话: 换号时重新列出其群
        /// </summary>
        public ChatContext ChatContext
        {
            get { return chatContext; }
            set
            {
                chatContext = value;
                List<KeyValuePair<string, string>> groups = new List<KeyValuePair<string, string>>();
                if (chatContext != null)
                {
                    foreach (WXUser room in chatContext.GetGroupChatList())
                    {
                        groups.Add(new KeyValuePair<string, string>(room.UserName, room.ShowName));
                    }
                }
                // 绑定数据源时不触发选择事件, 列表只加载一次
                OwnerComboBox.SelectedIndexChanged -= OnGroupComboChanged;
                OwnerComboBox.DisplayMember = "Value";
                OwnerComboBox.ValueMember = "Key";
                OwnerComboBox.DataSource = groups;
                OwnerComboBox.SelectedIndexChanged += OnGroupComboChanged;
                LoadGroupMembers();
            }
        }

        private void UpdateState()
        {
            LoadGroupMembers();
        }

        // 隐藏文本: the status text after a finished run.
        private static object GetStatusText() => string.Empty;

        /// <summary>
        /// 按列排序
        /// </summary>
        private void OnListColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (loadedItems == null) return;
            SetSortOrder(columnSorter, GetSortOrder(columnSorter) == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
            int column = GetClickedColumn(e);
            int sign = GetSortOrder(columnSorter) == SortOrder.Ascending ? 1 : -1;
            loadedItems.Sort((a, b) => sign * string.Compare(a.SubItems[column].Text, b.SubItems[column].Text));
            friendList.Invalidate();
        }

        /// <summary>
        /// 拉取群成员资料: the members not yet loaded, then RefreshMemberList on the UI thread.
        /// </summary>
        private void OnPullClick(object sender, EventArgs e)
        {
            WXUser room = OwnerComboBox.SelectedValue == null || chatContext == null ? null : GetContactByName(chatContext, OwnerComboBox.SelectedValue.ToString()) as WXUser;
            ChatService svc = chatContext == null ? null : (ChatService)GetServiceByName(chatContext.uin);
            if (room == null || svc == null) return;
            List<string> names = new List<string>();
            foreach (var item in room.GroupMembers)
            {
                if (!item.Value.GroupUserInfoLoaded) names.Add(item.Key);
            }
            FriendSearchContext search = new FriendSearchContext();
            search.Host = new FriendSearchContext.SexState();
            search.Host.memberPull = new FriendSearchContext.MemberPull();
            search.Host.memberPull.wxuser = room;
            search.Host.memberPull.pullOptions = new FriendSearchContext.PullOptions();
            search.Host.memberPull.pullOptions.ownerControl = this;
            search.Host.memberPull.pullOptions.showman = showManCheck.Checked;
            search.Host.memberPull.pullOptions.showwoman = showWomanCheck.Checked;
            pullMembersButton.Enabled = false;
            new Action(() =>
            {
                search.jresult = svc.GetGroupContact(names);
                BeginInvoke(new Action(search.RefreshMemberList));
            }).BeginInvoke(null, null);
        }

        private sealed partial class FriendSearchContext
        {
            public JObject jresult;

            public SexState Host;

            internal sealed class SexState
            {
                public string sex;
                public MemberPull memberPull;
            }

            internal sealed class MemberPull
            {
                public WXUser wxuser;
                public PullOptions pullOptions;
            }

            internal sealed class PullOptions
            {
                public GroupAddFriend ownerControl;
                public bool showman;
                public bool showwoman;
            }
        }
    }
}
