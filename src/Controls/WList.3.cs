/*
 * Shows WXUser contacts in the list box Lb and turns right-click menu commands into dialogs,
 * service calls or changes on the shared ChatContext. RefreshItems and ReSort rebuild the items
 * and keep the selection if they can. Lb_MouseUp selects the clicked row and adjusts the menu
 * before any handler reads SelectedItem. Contact details are fetched through Begin, AddJob and
 * RünQueue. ShowPanel closes the parent's existing MDI children and their top-menu tabs, then
 * docks the new form beside them. StartChat and FriendJoinChat are forwarded from the optional
 * search list, and FriendJoinChat is also raised after the edit dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Services;
using System.Web;
using Newtonsoft.Json.Linq;

namespace WeChat.Controls
{
    public partial class WList : UserControl
    {
        /// <summary>
        /// Backing field for SearchList; null means no search list is attached.
        /// </summary>
        WSearchList _searchList;
        public WSearchList SearchList
        {
            get { return _searchList; }
            set
            {
                // The equality check stops the same instance from being subscribed twice; the old
                // list is unhooked and removed from Controls first, so a replaced list no longer
                // forwards events.
                if (_searchList != value)
                {
                    if (_searchList != null)
                    {
                        _searchList.FriendJoinChat -= new FriendJoinChatEventHandler(_searchList_FriendJoinChat);
                        _searchList.StartChat -= new StartChatEventHandler(_searchList_StartChat);
                        Controls.Remove(_searchList);
                    }
                    _searchList = value;
                    if (_searchList != null)
                    {
                        _searchList.StartChat += new StartChatEventHandler(_searchList_StartChat);
                        _searchList.FriendJoinChat += new FriendJoinChatEventHandler(_searchList_FriendJoinChat);

                        // The search list fills this control but starts hidden, so the contact
                        // list stays visible until it is shown.
                        _searchList.Dock = DockStyle.Fill;
                        _searchList.TabIndex = 99;
                        _searchList.Visible = false;
                        Controls.Add(_searchList);
                    }
                }
            }
        }
        /// <summary>
        /// 开始聊天
        /// </summary>
        event StartChatEventHandler StartChat;
        /// <summary>
        /// Passes the search list's FriendJoinChat on unchanged; it does nothing when no handler is
        /// attached.
        /// </summary>
        void _searchList_FriendJoinChat(WXUser user, string sendStatus)
        {
            if (FriendJoinChat != null)
            {
                FriendJoinChat(user, sendStatus);
            }
        }
        /// <summary>
        /// Passes the search list's StartChat on to this control's StartChat subscribers, if there
        /// are any.
        /// </summary>
        void _searchList_StartChat(WXUser user)
        {
            if (StartChat != null)
            {
                StartChat(user);
            }
        }
        public WList()
        {
            InitializeComponent();
            // Assigning through the overridden property also gives Lb the same menu, so it opens
            // over the list box as well.
            this.ContextMenuStrip = cmsFriend;
            this.MouseUp += new MouseEventHandler(WList_MouseUp);
        }

        /// <summary>
        /// 当前选择的项目
        /// </summary>
        public WXUser SelectedItem { get { return Lb.SelectedItem as WXUser; } }
        /// <summary>
        /// 当前选择的位置
        /// </summary>
        public int SelectedIndex
        {
            // The list box holds the selection; -1 means no row is selected.
            get { return Lb.SelectedIndex; }
            set
            {
                Lb.SelectedIndex = value;
            }
        }
        /// <summary>
        /// 定位到制定的聊天面板
        /// </summary>
        /// <param name="user"></param>
        public void FocusItemPanel(WXUser user)
        {
            // A null user is ignored; a user not in Lb.Items only logs a warning and leaves the
            // selection as it is.
            if (user != null)
            {
                var index = Lb.Items.IndexOf(user);
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
                else
                {
                    Logger.Warn("地位的错误，没有找到计算跳转的用户");
                }
            }
        }
        /// <summary>
        /// The override keeps this control and Lb on one shared context menu.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return base.ContextMenuStrip;
            }
            set
            {
                base.ContextMenuStrip = value;
                Lb.ContextMenuStrip = value;
            }
        }

        void WList_MouseUp(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 回复排序
        /// </summary>
        public void ReSort()
        {
            // Sorts by UinUserName ascending, then newest LastMsgTime first among equal names; two
            // rows with the same name and times 10 and 20 end up with 20 first.
            var items = Lb.Items.Cast<WXUser>().OrderBy(u2 => u2.UinUserName).ThenByDescending(u3 => u3.LastMsgTime).ToArray();
            RefreshItems(items);
        }

        /// <summary>
        /// Does nothing without a selection; the modal dialog is disposed by the using block, and
        /// only OK raises FriendJoinChat with the dialog's ActionString.
        /// </summary>
        internal void EditCategory()
        {
            if (SelectedItem != null)
            {
                using (frmEditCategory frm = new frmEditCategory())
                {
                    frm.SelUser = SelectedItem;
                    if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (FriendJoinChat != null)
                        {
                            FriendJoinChat(SelectedItem, frm.ActionString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised after the category and tag dialogs and when the search list raises its own
        /// FriendJoinChat.
        /// </summary>
        internal event FriendJoinChatEventHandler FriendJoinChat;
        /// <summary>
        /// Follows the same flow as EditCategory, but uses the tags dialog.
        /// </summary>
        internal void EditTags()
        {
            if (SelectedItem != null)
            {
                using (frmEditTags frm = new frmEditTags())
                {
                    frm.SelUser = SelectedItem;
                    if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (FriendJoinChat != null)
                        {
                            FriendJoinChat(SelectedItem,frm.ActionString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the dialog with the current values and, on OK, sends only the fields that changed
        /// to WeChatServiceClient.SetFriendInfo.
        /// </summary>
        internal void EditNameRemark()
        {
            if (SelectedItem != null)
            {
                using (var frm = new frmEditNameRemark())
                {
                    frm.RemarkName = SelectedItem.RemarkName;
                    frm.Remark = SelectedItem.Remark;
                    if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // When neither value changed, no service call is made.
                        if (SelectedItem.RemarkName != frm.RemarkName || SelectedItem.Remark != frm.Remark)
                        {
                            JObject body = new JObject();
                            // The body always carries the id; if only the remark changed it holds
                            // just id and description, while a remark-name change also sends the
                            // current NickName.
                            body.Add("id", SelectedItem.id);
                            if(frm.RemarkName != SelectedItem.RemarkName){
                                body.Add("nickname", SelectedItem.NickName);
                                body.Add("remarkname", frm.RemarkName);
                            }
                            if (frm.Remark != SelectedItem.Remark)
                            {
                                body.Add("description", frm.Remark);
                            }
                            // The local SelectedItem keeps its old RemarkName and Remark here;
                            // only the serialized body is sent.
                            WeChatServiceClient.SetFriendInfo(body.ToString());
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 刷新列表
        /// </summary>
        public void RefreshItems(IEnumerable<WXUser> users)
        {
            // The selection is saved first because clearing the items resets it.
            WXUser selected = SelectedItem;
            // BeginUpdate and EndUpdate stop the list box from repainting for each added item.
            Lb.BeginUpdate();
            Lb.Items.Clear();
            // A null sequence leaves the list empty.
            if (users != null)
            {
                Lb.Items.AddRange(users.Cast<object>().ToArray());
            }
            Lb.EndUpdate();

            // Reselects the old item only if an equal object is still in the new list; otherwise
            // the selection is cleared to -1.
            if (selected != null && Lb.Items.Contains(selected))
            {
                Lb.SelectedItem = selected;
            }
            else
            {
                SelectedIndex = -1;
            }
            Console.WriteLine("选择的项是：" + SelectedItem);
        }




        /// <summary>
        /// Acts only on right clicks; IndexFromPoint gives -1 over empty space, and the bounds
        /// check rejects that.
        /// </summary>
        private void Lb_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int i = Lb.IndexFromPoint(new Point(e.X, e.Y));
                if (i >= 0 && i < Lb.Items.Count)
                {
                    // The clicked row is selected before the menu opens, so every menu handler
                    // works on that row.
                    Lb.SelectedIndex = i;
                    WXUser user = SelectedItem as WXUser;
                    if (user != null)
                    {
                        // Chat info and the edit items are hidden for brand and room contacts.
                        聊天信息ToolStripMenuItem.Visible = 编辑标签ToolStripMenuItem.Visible = 编辑备注信息ToolStripMenuItem.Visible = 编辑分组ToolStripMenuItem.Visible = !user.isBrandContact && !user.isRoomContact();
                        // The pin item is shown only when isTop() returns true for the clicked
                        // user.
                        置顶更改ToolStripMenuItem.Visible = user.isTop();
                    }
                    cmsFriend.Show(this, new Point(e.X, e.Y));
                }
                else
                {
                    // A right click below the last row clears the selection.
                    SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// Shared dialog field; the chatroom path closes it from a background action through
        /// Invoke.
        /// </summary>
        WaitingDialog waitingDialog = new WaitingDialog();
        /// <summary>
        /// Takes one of three paths: public contacts fetch their profile through Begin, chatrooms
        /// with no members fetch in the background, and other contacts fetch synchronously. Each
        /// path then opens the info panel.
        /// </summary>
        private void 详细信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                // The shared dialog is not disposed here, since the chatroom fetch may still
                // close it after this handler returns and later clicks use it again.
                {
                    if (SelectedItem.isPublicContact())
                    {
                        try
                        {
                            // Begin runs the fetch on a thread-pool thread; a failure logs and
                            // queues the member named async as a job.
                            var user = SelectedItem;
                            Begin(new Action(() =>
                            {
                                try
                                {
                                    user.GetContactProfile();
                                    ChatContext.Instance.AddUpdateContact(user);
                                    ShowUserInfo(user);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("获取公众号信号失败：" + ex.Message, ex);
                                    AddJob(()=>async());
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // If Begin itself throws, the same fetch and display run at once on
                            // this thread.
                            new Action(() =>
                            {
                                try
                                {
                                    SelectedItem.GetContactProfile();
                                    ChatContext.Instance.AddUpdateContact(SelectedItem);
                                    ShowUserInfo(SelectedItem);
                                }
                                catch (Exception ex1)
                                {
                                    Logger.Error("同步获取公众号信号失败：" + ex1.Message, ex1);
                                    AddJob(async);
                                }
                            })();
                        }
                    }
                    else
                    {
                        if (SelectedItem.isChatroom())
                        {
                            // A chatroom that already has members is shown straight away without a
                            // fetch.
                            if (SelectedItem.MemberList.IsNullAndEmpty())
                            {
                                var room = SelectedItem;
                                Begin(new Action(() =>
                                {
                                    try
                                    {
                                        try
                                        {
                                            room.GetContactProfile();

                                            ChatContext.Instance.AddUpdateContact(room);
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Error("异步获取联系人失败：" + ex.Message, ex);
                                        }
                                        // The panel is shown even if the fetch failed, using
                                        // whatever data the contact already holds.
                                        ShowUserInfo(room);
                                    }
                                    finally
                                    {
                                        // This runs on a background thread, so the Close call is
                                        // sent to the dialog's UI thread.
                                        waitingDialog.Invoke(new Action(() =>
                                        {
                                            waitingDialog.Close();
                                        }));
                                    }
                                }));
                            }
                            else
                            {
                                waitingDialog.Close();
                                ShowUserInfo(SelectedItem);
                            }
                        }
                        else
                        {
                            // The profile is fetched on the calling thread; ShowUserInfo runs
                            // whether or not the fetch succeeded.
                            new Action(() =>
                            {
                                try
                                {
                                    SelectedItem.GetContactProfile();
                                    ChatContext.Instance.AddUpdateContact(SelectedItem);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("同步获取联系人失败：" + ex.Message, ex);
                                    AddJob(async);
                                }
                                ShowUserInfo(SelectedItem);
                            })();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 开启执行列表
        /// </summary>
        public void Begin(Action action)
        {
            // The delegate's BeginInvoke starts the action on the thread pool with an empty
            // callback. RünQueue then drains, on the calling thread, only the jobs already queued,
            // so jobs the background action adds later wait for the next Begin.
            var ar = action.BeginInvoke(delegate { }, null);
            new Action(delegate { RünQueue(); })();
        }
        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="action"></param>
        public void AddJob(Action action)
        {
            // Adds the action to the end of jobs; any exception is only logged.
            try
            {
                jobs.Add(action);
            }
            catch (Exception ex)
            {
                LogHelper.Log(ex.Message);
            }
        }
        /// <summary>
        /// 开始执行
        /// </summary>
        void RünQueue()
        {
            // Runs jobs from the front and removes each one after it runs. A job that throws is
            // logged and removed, so it is never retried; jobs added while the loop runs are
            // handled in the same pass.
            Console.WriteLine("执行：" + jobs.Count);
            while (jobs.Count > 0)
            {
                try
                {
                    jobs[0]();
                    jobs.RemoveAt(0);
                }
                catch (Exception ex)
                {
                    LogHelper.Log(ex.Message, ex);
                    if (jobs.Count > 0)
                    {
                        jobs.RemoveAt(0);
                    }
                }
            }
        }

        void ShowUserInfo(WXUser user)
        {
            // Invoke moves the work onto this control's UI thread, because callers may be on the
            // thread pool; the delegate takes no parameters.
            Invoke(new Action(() =>
            {
                var activity = ShowPanel(new frmFriendManage()) as frmFriendManage;
                if (activity != null)
                {
                    activity.FriendUser = user;
                    // The delete button is hidden when the contact is the logged-in account
                    // itself.
                    activity.cbDelete.Visible =user.UserName != LoginResult.UserName;
                    activity.ShowManage("基本资料");
                }
            }));
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reads the menu item's Tag as an action index. An info panel already open for the user is
        /// brought to the front and ends the handler; otherwise the action's ActionType picks the
        /// editor or command.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;

            var index = CheckData.Check_Int(item.Tag);
            var action = ChatMsgList.GetContactItemActions(index);
            var user = SelectedItem;
            if (user == null)
            {
                return;
            }
            var frm = ChatContext.Instance.GetOpenInfoPanel(user.UserName);
            if (frm != null)
            {
                CommonUtil.SetForegroundWindowEx(frm.Handle);
                return;
            }
            // With no matching action, the manage panel opens with an empty section name.
            if (action == null)
            {
                if (frm == null)
                {
                    // A left of -1 puts the panel to the right of any existing children, at right
                    // + padd.
                    var agl = ShowPanel(new frmFriendManage(), -1) as frmFriendManage;
                    if (agl != null)
                    {
                        agl.FriendUser = SelectedItem;
                        agl.ShowManage("");
                    }
                }
                return;
            }
            switch (action.ActionType)
            {
                // Non-public contacts open the basic-profile panel; public contacts send the
                // action's JSON body and, if it succeeds, switch to ChatMsgList.selPanel.
                case -1:
                    if (!user.isPublicContact())
                    {
                        var agl = ShowPanel(new frmFriendManage(), -1) as frmFriendManage;
                        if (agl != null)
                        {
                            agl.FriendUser = SelectedItem;
                            agl.ShowManage("基本资料");
                        }
                       
                    }
                    else
                    {

                        if (ChatMsgList.SendJson(action.Body.ToString()))
                        {
                            ChatContext.Instance.SelectedPanel = ChatMsgList.selPanel;
                        }

                    }
                    break;
                case 1:
                case 2:
                    this.EditNameRemark();
                    break;
                case 3:
                case 4:
                    this.EditTags();
                    break;
                // 5 calls edit_player and 6 opens the chat; other values not listed do nothing.
                case 5:
                    edit_player(user);
                    break;
                case 6:
                    edit_chat(user);
                    break;
                case 7:
                case 8:
                    this.EditCategory();
                    break;
                default: break;
            }
        }
        void edit_player(WXUser user)
        {
        }
        /// <summary>
        /// Switches the chat context to the user first, so GetOpenChatPanel can return that user's
        /// panel to select.
        /// </summary>
        void edit_chat(WXUser user)
        {
            ChatContext.Instance.SwichChat(user);
            ChatContext.Instance.SelectedPanel = ChatContext.Instance.GetOpenChatPanel(user.UserName);
        }
        /// <summary>
        /// A left of 0 tells the two-argument overload to work out the horizontal position itself.
        /// </summary>
        Form ShowPanel(Form frm)
        {
            return ShowPanel(frm, 0);
        }
        /// <summary>
        /// Embeds frm as a child window. right starts at the parent width minus ValueFromDpi(300);
        /// each existing MDI child raises right to its Right and padd to its Bottom, and is then
        /// disposed along with its top-menu tab.
        /// </summary>
        Form ShowPanel(Form frm,int left)
        {
            frm.TopLevel = false;
            Form parent = FindForm();
            int right = parent.Width - CommonUtil.ValueFromDpi(300);
            int padd = 0;
            while (parent.MdiChildren.Length > 0)
            {
                foreach (var item in parent.MdiChildren)
                {
                    if (item.Right > right)
                    {
                        right = item.Right;
                    }
                    if (item.Bottom > padd)
                    {
                        padd = item.Bottom;
                    }
                    if (item is IDisposable)
                    {
                        (item as IDisposable).Dispose();
                    }
                    WTabButton button = null;
                    // The top-menu tab is matched by the child's Text, and the change runs through
                    // Invoke on the UI thread.
                    Invoke(new Action(() =>
                    {
                        var pnlTop = parent.Controls.Find("topPanel", true);
                        if (pnlTop != null && pnlTop.Length > 0)
                        {
                            foreach (var btn in (pnlTop[0] as TopMenu).Panels)
                            {
                                if (btn.Text == item.Text)
                                {
                                    button = btn;
                                    break;
                                }
                            }
                            if (button != null)
                            {
                                (pnlTop[0] as TopMenu).Panels.Remove(button);
                                (pnlTop[0] as TopMenu).RefreshMenu();
                                button.Dispose();
                                item.Dispose();
                            }
                        }
                    }));
                }
            }
            // For example, with no children, a parent width of 1200, ValueFromDpi returning 300
            // and a client width of 1184, right is 900 and padd is 0, so the form is 284 wide and
            // as tall as the client area.
            frm.Width = parent.ClientSize.Width - (right + padd);
            frm.Height = parent.ClientSize.Height - padd;
            // left 0 gives half the form's border width plus right; a negative value gives right +
            // padd; a positive value is used as given.
            if (left == 0)
            {
                left = (frm.Width - frm.ClientSize.Width) / 2 + right;
            }
            else if(left <0)
            {
                left = right + padd;
            }
            frm.Activate();
            // The new tab holds the form in Tag and is clicked after it is added, so it becomes
            // the selected tab.
            WTabButton btn2 = new WTabButton(parent);
            btn2.TabText = frm.Text;
            btn2.Tag = frm;
            btn2.TabSelected = true;
            frm.Left = left;
            var topBar = parent.Controls.Find("topPanel", true);
            if (topBar.Length > 0)
            {
                (topBar[0] as TopMenu).AddTopPanel(btn2);
                (topBar[0] as TopMenu).InvokeClick(btn2);
            }
            frm.BringToFront();
            return frm;
        }

        /// <summary>
        /// An open chat panel removes the chat itself; if no panel is open, only the list row is
        /// removed.
        /// </summary>
        private void 删除该聊天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                var frm = ChatContext.Instance.GetOpenChatPanel(SelectedItem.UserName) as frmSingleChat;
                if (frm != null)
                {
                    frm.RemoveChat();
                }
                else
                {
                    Lb.Items.Remove(SelectedItem);
                }
            }
        }

        private void 置顶更改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // The branch is chosen by the menu item's text: set-pin stores one flag and adds
                // the user to the latest list, while unpin stores another flag and removes the
                // user from it.
                switch (item.Text)
                {
                    case "设为置顶":
                        SelectedItem.ContactFlag = CheckData.Check_Int(0x80B);
                        ChatContext.Instance.AddToLatest(SelectedItem);
                        break;
                    case "取消置顶":
                        SelectedItem.ContactFlag = CheckData.Check_Int(48);
                        ChatContext.Instance.RemoveFromLatest(SelectedItem);
                        break;
                }
                // AddUpdateContact runs even when the text matches neither case, and then the flag
                // is left unchanged.
                ChatContext.Instance.AddUpdateContact(SelectedItem);
            }
        }
    }
}
