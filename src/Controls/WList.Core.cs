using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls
{
    /// <summary>
    /// 联系人列表: the contacts (contactGrid), the recent chats (directory) and the search results
    /// (searchList) of the selected account, with the contact menu.
    /// </summary>
    public partial class WList : UserControl
    {
        private IContainer components;
        private Panel headerPanel;
        private Label separatorLabel;
        private Panel listPanel;
        private Panel contentPanel;
        private Panel tabBarPanel;
        private TextBox searchBox;
        private WTabButton contactTabButton;
        private WTabButton chatTabButton;

        /// <summary>
        /// 最近聊天
        /// </summary>
        private ListBox directory;

        /// <summary>
        /// 通讯录 (按分组)
        /// </summary>
        private ListBox contactGrid;

        /// <summary>
        /// 搜索结果
        /// </summary>
        private WSearchList searchList;

        private ContextMenuStrip contactMenu;

        /// <summary>
        /// 选中的联系人在最近聊天里 (否则在通讯录里)
        /// </summary>
        private bool dirty;

        private ChatContext chatContext;

        private BeginChatEventHandler beginChatHandler;

        /// <summary>
        /// 最后从这里打开的聊天: ApplyUserUpdate takes the top entry for it
        /// </summary>
        private WXUser opened;

        /// <summary>
        /// 开始聊天
        /// </summary>
        public event BeginChatEventHandler BeginChat
        {
            add { beginChatHandler += value; }
            remove { beginChatHandler -= value; }
        }

        public WList()
        {
            InitializeComponent();
            this.components = new Container();

            this.contactMenu = new ContextMenuStrip(this.components);
            AddMenuItem(Localization.ResourceStrings.Text008(), new EventHandler(this.OnCategoryEditClick));
            AddMenuItem(Localization.ResourceStrings.Text133(), new EventHandler(this.OnTagsEditClick));
            AddMenuItem(Localization.ResourceStrings.Text168(), new EventHandler(this.OnUserInfoClick));
            AddMenuItem(Localization.ResourceStrings.Text034(), new EventHandler(this.OnViewInfoClick));
            this.contactMenu.Opening += new CancelEventHandler(this.OnContactMenuOpening);

            this.contactGrid = NewList();
            this.contactGrid.DoubleClick += (s, e) => FreeTop(this.contactGrid.SelectedItem as WXUser);
            this.contactGrid.DoubleClick += new EventHandler(this.OnContactSelected);
            this.directory = NewList();
            this.directory.Click += new EventHandler(this.OnDirectoryClick);
            this.searchList = new WSearchList();
            this.searchList.Dock = DockStyle.Fill;
            this.searchList.Visible = false;
            this.searchList.DoubleClick += new EventHandler(this.OnSearchListDoubleClick);
            this.contentPanel.Controls.Add(this.searchList);
            this.contentPanel.Controls.Add(this.directory);
            this.contentPanel.Controls.Add(this.contactGrid);
            this.OnContactTabClick(this, EventArgs.Empty);
            this.BeginChat += (me, friend) => this.opened = friend;
        }

        /// <summary>
        /// 当前账号; 每次给出时重新载入通讯录和最近聊天
        /// </summary>
        public ChatContext ChatContext
        {
            get { return chatContext; }
            set
            {
                if (chatContext != null)
                {
                    chatContext.ChatListSync -= new WXChatListSyncEventHandler(this.OnChatListSync);
                    chatContext.NewChat -= new WXSyncUpdateEventHandler(this.OnNewChat);
                }
                chatContext = value;
                opened = null;
                this.searchBox.Text = string.Empty;
                if (chatContext == null)
                {
                    ClearListItems(GetListItems(contactGrid));
                    ClearListItems(GetListItems(directory));
                    return;
                }
                // 联系人同步完成后通知通讯录; 新会话刷新最近聊天
                chatContext.ChatListSync += new WXChatListSyncEventHandler(this.OnChatListSync);
                chatContext.NewChat += new WXSyncUpdateEventHandler(this.OnNewChat);
                LoadContacts();
            }
        }

        /// <summary>
        /// 将联系人移到最上面: below the chat opened from here, which stays the top entry
        /// </summary>
        public void CheckTop(WXUser user)
        {
            int top = this.directory.Items.Count > 0 && this.directory.Items[0] != user && IsOpened(this.directory.Items[0]) ? 1 : 0;
            if (this.directory.Items.IndexOf(user) != top)
                MoveRecent(user, top);
        }

        private bool IsOpened(object user)
        {
            return opened != null && user is WXUser && ((WXUser)user).UserName == opened.UserName;
        }

        /// <summary>
        /// ApplyUserUpdate opens no chat for the top entry, taken for the open chat: a top entry that
        /// is only the latest chat leaves the top first, so that the chat opens
        /// </summary>
        private void FreeTop(WXUser user)
        {
            WXUser first = this.directory.Items.Count > 0 ? this.directory.Items[0] as WXUser : null;
            if (user != null && first != null && first.UserName == user.UserName && !IsOpened(first))
                this.directory.Items.RemoveAt(0);
        }

        private void MoveRecent(object user, int to)
        {
            int index = this.directory.Items.IndexOf(user);
            bool selected = index >= 0 && this.directory.SelectedIndex == index;
            if (index >= 0)
                this.directory.Items.RemoveAt(index);
            this.directory.Items.Insert(to, user);
            if (selected)
                this.directory.SelectedIndex = to;
        }

        /// <summary>
        /// 最近聊天重新载入: the account's recent chats as they are now (a queued reload may be older
        /// than a chat opened since); the chat opened from here stays on top
        /// </summary>
        private void FillRecent()
        {
            if (this.chatContext == null)
                return;
            FillList(this.directory, this.chatContext.GetLatestContacts());
            object open = this.directory.Items.Cast<object>().FirstOrDefault(IsOpened);
            if (this.directory.Items.IndexOf(open) > 0)
                MoveRecent(open, 0);
        }

        private ListBox NewList()
        {
            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.IntegralHeight = false;
            list.ItemHeight = 24;
            list.FormattingEnabled = true;
            list.Format += new ListControlConvertEventHandler(this.OnDirectoryFormat);
            list.ContextMenuStrip = this.contactMenu;
            return list;
        }

        private void AddMenuItem(string text, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += handler;
            this.contactMenu.Items.Add(item);
        }

        private void OnDirectoryFormat(object sender, ListControlConvertEventArgs e)
        {
            WXUser user = e.ListItem as WXUser;
            if (user == null)
                return;
            e.Value = string.IsNullOrEmpty(user.RemarkName) ? user.NickName : user.RemarkName;
        }

        /// <summary>
        /// 右键选中鼠标下的联系人; 下面没有联系人时不弹出菜单
        /// </summary>
        private void OnContactMenuOpening(object sender, CancelEventArgs e)
        {
            ListBox list = this.contactMenu.SourceControl as ListBox;
            if (list == null)
            {
                e.Cancel = true;
                return;
            }
            int index = list.IndexFromPoint(list.PointToClient(Control.MousePosition));
            if (index == ListBox.NoMatches || !(list.Items[index] is WXUser))
            {
                e.Cancel = true;
                return;
            }
            list.SelectedIndex = index;
        }

        private void OnDirectoryClick(object sender, EventArgs e)
        {
            WXUser user = this.directory.SelectedItem as WXUser;
            FreeTop(user);
            RefreshUser(user);
        }

        private void OnSearchListDoubleClick(object sender, EventArgs e)
        {
            WXUser user = this.searchList.SelectedItem as WXUser;
            FreeTop(user);
            RequestUserUpdate(user);
        }

        private void OnChatListSync(string uin)
        {
            LoadContacts();
        }

        private void OnNewChat(string uin, WXUser user)
        {
            RefreshLatestContacts();
        }

        private void OnSearchBoxEnter(object sender, EventArgs e)
        {
            if (CompareStrings(this.searchBox.Text, GetAppState()) == 0)
                this.searchBox.Text = string.Empty;
        }

        private void OnSearchBoxLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.searchBox.Text))
                this.searchBox.Text = (string)GetAppState();
        }

        private void OnSearchBoxMouseDown(object sender, MouseEventArgs e)
        {
            OnSearchBoxEnter(sender, e);
        }

        /// <summary>
        /// 通讯录
        /// </summary>
        private void OnContactTabClick(object sender, EventArgs e)
        {
            dirty = false;
            SetTabSelected(this.contactTabButton, true);
            SetTabSelected(this.chatTabButton, false);
            this.contactGrid.Visible = true;
            this.directory.Visible = false;
            this.contactGrid.BringToFront();
        }

        /// <summary>
        /// 最近聊天
        /// </summary>
        private void OnChatTabClick(object sender, EventArgs e)
        {
            dirty = true;
            ShowRecentChats();
        }

        /// <summary>
        /// 显示最近聊天
        /// </summary>
        private void ShowRecentChats()
        {
            SetTabSelected(this.chatTabButton, true);
            SetTabSelected(this.contactTabButton, false);
            this.searchList.Visible = false;
            this.directory.Visible = true;
            this.contactGrid.Visible = false;
            this.directory.BringToFront();
        }

        /// <summary>
        /// 最近聊天按最后消息时间排: 插在第一个更早的联系人之前
        /// </summary>
        private int FindRecentInsertIndex(WXUser user)
        {
            int i = 0;
            while (i < this.directory.Items.Count)
            {
                WXUser item = this.directory.Items[i] as WXUser;
                if (item != null && item.LastMsgTime <= user.LastMsgTime)
                    break;
                i++;
            }
            return i;
        }

        #region 闭包

        private sealed class ContactSelection
        {
            public WList ownerList;
            public WXUser selUser;
        }

        private sealed class ContactUpdate
        {
            public ContactSelection contactSelection;
            public string name;
            public string remark;
            public JObject jObject;

            /// <summary>
            /// 名字改到聊天服务的备注名上, 成功后改联系人并刷新列表
            /// </summary>
            internal void SaveRemarkName()
            {
                ChatService service = ChatService.GetChatService(contactSelection.selUser.Owner);
                if (service == null || !service.SetRemarkName(contactSelection.selUser.UserName, name))
                    return;
                contactSelection.selUser.RemarkName = name;
                contactSelection.selUser.Remark = remark;
                contactSelection.ownerList.BeginInvoke(new Action(() => contactSelection.ownerList.RefreshItem(contactSelection.selUser)));
            }
        }

        private sealed class ContactLoadState
        {
            public WList owner;
            public List<object> contactFormat;
            public List<object> latest;

            internal void Apply()
            {
                FillList(owner.contactGrid, contactFormat);
                owner.FillRecent();
            }
        }

        private sealed class SearchLoadState
        {
            public WList owner;
            public List<object> latest;

            internal void Apply()
            {
                owner.FillRecent();
            }
        }

        /// <summary>
        /// 联系人改了名字: 各列表重新显示它
        /// </summary>
        private void RefreshItem(WXUser user)
        {
            foreach (ListBox list in new ListBox[] { contactGrid, directory, searchList })
            {
                int index = list.Items.IndexOf(user);
                if (index >= 0)
                    list.Items[index] = user;
            }
        }

        private static void FillList(ListBox list, List<object> items)
        {
            object selected = list.SelectedItem;
            list.BeginUpdate();
            list.Items.Clear();
            list.Items.AddRange(items.ToArray());
            list.EndUpdate();
            if (selected != null && list.Items.Contains(selected))
                list.SelectedItem = selected;
        }

        #endregion

        #region 代理

        internal static object BoxInt(int key) => StringResources.StringTable.GetString(key);
        internal static void LogMessage(object text) => LogHelper.Log((string)text);
        internal static object ConcatStrings(object first, object second) => string.Concat(first, second);
        internal static int CompareStrings(object first, object second) => string.Compare((string)first, (string)second);
        internal static bool IsNullOrEmptyString(object text) => string.IsNullOrEmpty((string)text);
        /// <summary>
        /// 搜索框的提示文字 (隐藏文字)
        /// </summary>
        internal static object GetAppState() => string.Empty;
        internal static int GetSelectedIndex(object list) => ((ListBox)list).SelectedIndex;
        internal static void SetSelectedIndex(object list, int index) => ((ListBox)list).SelectedIndex = index;
        internal static object GetListItems(object list) => ((ListBox)list).Items;
        internal static object GetListItemAt(object items, int index) => ((ListBox.ObjectCollection)items)[index];
        internal static int GetItemCount(object items) => ((ListBox.ObjectCollection)items).Count;
        internal static bool ContainsItem(object items, object item) => ((ListBox.ObjectCollection)items).Contains(item);
        internal static void RemoveListItem(object items, object item) => ((ListBox.ObjectCollection)items).Remove(item);
        internal static void InsertListItem(object items, int index, object item) => ((ListBox.ObjectCollection)items).Insert(index, item);
        internal static void ClearListItems(object items) => ((ListBox.ObjectCollection)items).Clear();
        internal static void InvalidateControl(object control) => ((Control)control).Invalidate();
        internal static DialogResult ShowDialogOwned(object form, object owner) => ((Form)form).ShowDialog((IWin32Window)owner);
        internal static void SetTabSelected(object button, bool value) => ((WTabButton)button).TabSelected = value;
        internal static void SetTabText(object button, object text) => ((WTabButton)button).TabText = (string)text;
        internal static bool IsBrandContact(object user) => ((WXUser)user).isBrandContact;
        internal static bool IsRoomContact(object user) => ((WXUser)user).isRoomContact();
        internal static object GetCategory(object user) => ((WXUser)user).Category;
        internal static object GetRemarkName(object user) => ((WXUser)user).RemarkName;
        internal static object GetNickName(object user) => ((WXUser)user).NickName;
        internal static object GetRemark(object user) => ((WXUser)user).Remark;
        internal static int GetUserId(object user) => ((WXUser)user).id;
        internal static object GetDisplayName(object user) => ((WXUser)user).DisplayName;
        internal static object GetAlias(object user) => ((WXUser)user).Alias;
        internal static object GetSex(object user) => ((WXUser)user).Sex;
        internal static object GetSignature(object user) => ((WXUser)user).Signature;
        internal static object GetCity(object user) => ((WXUser)user).City;
        internal static object GetProvince(object user) => ((WXUser)user).Province;
        internal static object GetPYQuanPin(object user) => ((WXUser)user).PYQuanPin;
        internal static object GetRemarkPYQuanPin(object user) => ((WXUser)user).RemarkPYQuanPin;
        internal static object GetUinUserName(object user) => ((WXUser)user).UinUserName;
        internal static int GetUserTag(object user) => CheckData.Check_Int(((WXUser)user).UserTag);
        internal static object GetTags(object user) => ((WXUser)user).Tags;
        internal static long GetSeq(object user) => ((WXUser)user).Seq;
        internal static object GetUserName(object user) => ((WXUser)user).UserName;
        internal static void SetLastMsgTime(object user, DateTime time) => ((WXUser)user).LastMsgTime = time;
        internal static DateTime GetNow() => DateTime.Now;
        internal static void AddToLatestChats(object context, object user) => ((ChatContext)context).InsertToLatest(0, (WXUser)user);
        internal static void InvokeBeginChat(object handler, object me, object friend) => ((BeginChatEventHandler)handler)((WXUser)me, (WXUser)friend);
        internal static void SetEditCategorySelectedUser(object form, object user) => ((Forms.frmEditCategory)form).SelUser = (WXUser)user;
        internal static void SetEditTagsSelectedUser(object form, object user) => ((Forms.frmEditTags)form).SelUser = (WXUser)user;
        internal static void SetEditRemarkName(object form, object text) => ((Forms.frmEditNameRemark)form).RemarkName = (string)text;
        internal static void SetEditRemark(object form, object text) => ((Forms.frmEditNameRemark)form).Remark = (string)text;
        internal static object GetEditRemarkName(object form) => ((Forms.frmEditNameRemark)form).RemarkName;
        internal static object GetEditRemark(object form) => ((Forms.frmEditNameRemark)form).Remark;
        internal static void SetFriendUser(object form, object user) => ((Forms.frmViewInfo)form).FriendUser = (WXUser)user;
        internal static void AddJsonProperty(object json, object key, object value) => ((JObject)json)[(string)key] = (JToken)value;
        internal static object BoxIntAsJToken(int value) => new JValue(value);
        internal static object BoxLongAsJToken(long value) => new JValue(value);
        internal static object StringToJToken(object text) => new JValue((string)text);
        internal static void BeginInvokeAction(Action action, AsyncCallback callback, object state) => action.BeginInvoke(callback, state);

        /// <summary>
        /// 分组改了: 联系人移到新分组的最后 (没有这个分组时在最后加上分组)
        /// </summary>
        internal static void ApplyUserTag(object grid, object user, object oldCategory)
        {
            ListBox list = (ListBox)grid;
            WXUser u = (WXUser)user;
            if (string.Compare(u.Category, (string)oldCategory) == 0)
                return;
            list.Items.Remove(u);
            // 没有分组的联系人在最上面, 分组标题之前
            int index = 0;
            if (!string.IsNullOrEmpty(u.Category))
            {
                int head = -1;
                for (int i = 0; i < list.Items.Count && head < 0; i++)
                {
                    SearchListGroupItem group = list.Items[i] as SearchListGroupItem;
                    if (group != null && group.GroupName == u.Category)
                        head = i;
                }
                if (head < 0)
                    head = list.Items.Add(new SearchListGroupItem(u.Category));
                index = head + 1;
                while (index < list.Items.Count && list.Items[index] is WXUser)
                    index++;
            }
            list.Items.Insert(index, u);
            list.SelectedIndex = index;
        }

        #endregion
    }
}
