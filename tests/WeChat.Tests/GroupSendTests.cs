using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Controls.Group;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// Group send: the compose-and-send window against the stand-in chat server.
    /// </summary>
    [Collection("ChatService")]
    public class GroupSendTests
    {
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// A signed-in account whose context runs, as the chat sign-in leaves it.
        /// </summary>
        private static ChatContext SignedInContext()
        {
            TestServer.Instance.ToString();
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            ChatContext context = new ChatContext(login._chatservice.uin, login._me);
            login._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            context.Start();
            return context;
        }

        private static void WaitFor(Func<bool> done, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ComposeAndSend_ArrivesAtBothContactsWithTheInterval()
        {
            ChatContext context = SignedInContext();
            frmSendGroupMsg form = new frmSendGroupMsg();
            try
            {
                form.Show();
                ComboBox account = Field<ComboBox>(form, "accountComboBox");
                account.SelectedValue = context.uin;
                Field<RadioButton>(form, "friendRadioButton").Checked = true;
                form.GetType().GetMethod("OnRefreshGroupsLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                FlowLayoutPanel targets = Field<FlowLayoutPanel>(form, "friendPanel");
                Assert.True(targets.Controls.Count >= 2);
                while (targets.Controls.Count > 2)
                {
                    targets.Controls.RemoveAt(2);
                }
                WXUser[] to = targets.Controls.Cast<Label>().Select(l => (WXUser)l.Tag).ToArray();
                string text = "群发 " + Guid.NewGuid();
                ListView messages = Field<ListView>(form, "groupListView");
                messages.Items.Add(new ListViewItem(text) { Tag = 1, Checked = true });
                Field<NumericUpDown>(form, "intervalUpDown").Value = 3;
                Button send = Field<Button>(form, "sendButton");

                Stopwatch watch = Stopwatch.StartNew();
                Click(form, "HandleSendClick");
                Assert.False(send.Enabled);
                WaitFor(() => send.Enabled, 30000);

                Assert.True(send.Enabled);
                Assert.True(watch.ElapsedMilliseconds >= 2 * 3000);
                foreach (WXUser user in to)
                {
                    Assert.Contains(TestServer.Instance.SentMessagesTo(user.UserName), m => m.Content == text && m.From == context.me.UserName);
                }
            }
            finally
            {
                form.Dispose();
                context.Stop();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }
    
        [Fact]
        public void ComposeAndSend_WithNoMessageTickedSendsNothing()
        {
            ChatContext context = SignedInContext();
            frmSendGroupMsg form = new frmSendGroupMsg();
            try
            {
                form.Show();
                Field<ComboBox>(form, "accountComboBox").SelectedValue = context.uin;
                Field<RadioButton>(form, "friendRadioButton").Checked = true;
                form.GetType().GetMethod("OnRefreshGroupsLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                WXUser to = (WXUser)Field<FlowLayoutPanel>(form, "friendPanel").Controls[0].Tag;
                string text = "未勾选 " + Guid.NewGuid();
                Field<ListView>(form, "groupListView").Items.Add(new ListViewItem(text) { Tag = 1 });

                Click(form, "HandleSendClick");

                Assert.True(Field<Button>(form, "sendButton").Enabled);
                System.Threading.Thread.Sleep(500);
                Assert.DoesNotContain(TestServer.Instance.SentMessagesTo(to.UserName), m => m.Content == text);
            }
            finally
            {
                form.Dispose();
                context.Stop();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        [Fact]
        public void BatchCreate_SplitsContactsIntoGroupsOfTheChosenSize()
        {
            ChatContext context = SignedInContext();
            GroupSetup setup = new GroupSetup(context);
            try
            {
                int before = TestServer.Instance.RoomsOf(context.uin).Count;
                string[] friends = context.GetFriendList().Select(u => u.UserName).ToArray();
                Assert.True(friends.Length >= 2);
                Type paramType = typeof(GroupSetup).GetNestedType("BatchParam", BindingFlags.NonPublic);
                object p = Activator.CreateInstance(paramType);
                paramType.GetField("num").SetValue(p, friends.Length - 1);
                paramType.GetField("s").SetValue(p, 0);
                paramType.GetField("allnum").SetValue(p, friends.Length);
                paramType.GetField("members").SetValue(p, friends.ToDictionary(f => f, f => f));
                paramType.GetField("roomname").SetValue(p, "批量1");
                typeof(GroupSetup).GetMethod("RunBatchWorker", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup, new[] { p });

                var rooms = TestServer.Instance.RoomsOf(context.uin).Skip(before).ToList();
                Assert.Equal(2, rooms.Count);
                Assert.Equal(friends.Take(friends.Length - 1), rooms[0].Members.Where(m => m != context.me.UserName));
                Assert.Equal(friends.Skip(friends.Length - 1), rooms[1].Members.Where(m => m != context.me.UserName));
                Assert.All(rooms, r => Assert.NotNull(context.GetContactInAll(r.UserName)));
            }
            finally
            {
                setup.Dispose();
                context.Stop();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        [Fact]
        public void CreateGroup_AFailedRequestTurnsTheInputsBackOn()
        {
            // No chat service stands behind this account, so the create request throws.
            TestServer.Instance.ToString();
            string uin = "cg-" + Guid.NewGuid().ToString("N");
            GroupSetup setup = new GroupSetup(new ChatContext(uin, new WXUser { UserName = "@me", Uin = uin }));
            try
            {
                setup.CreateControl();
                typeof(GroupSetup).GetField("PrimaryItems", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(setup,
                    new[] { "@a", "@b" }.Select(n => new ListViewItem { Tag = new WXUser { UserName = n }, Checked = true }).ToList());
                Field<TextBox>(setup, "roomNameBox2").Text = "新群";
                Button create = Field<Button>(setup, "createButton");
                using (AnswerYes())
                    Click(setup, "CreateGroupChat");
                WaitFor(() => create.Enabled, 5000);
                Assert.True(create.Enabled);
            }
            finally
            {
                setup.Dispose();
            }
        }

        [Fact]
        public void SavedList_StopEndsARunningSendBeforeTheNextRecipient()
        {
            ChatContext context = SignedInContext();
            frmGoupSend form = new frmGoupSend();
            try
            {
                WXUser[] to = context.GetFriendList().Take(2).ToArray();
                Assert.Equal(2, to.Length);
                string text = "已保存 " + Guid.NewGuid();
                var table = Field<WeChat.DS.GroupMsgsData>(form, "groupMsgsData").GroupMsgs;
                System.Data.DataRow row = table.NewRow();
                row["MsgID"] = 7001;
                row["Owner"] = context.uin;
                row["Receiver"] = to[0].ShowName + "；" + to[1].ShowName;
                row["MsgType"] = 1;
                row["Msg"] = text;
                table.Rows.Add(row);
                Type contextType = typeof(frmGoupSend).GetNestedType("SendContext", BindingFlags.NonPublic);
                object send = Activator.CreateInstance(contextType);
                contextType.GetField("sendOwner").SetValue(send, form);
                contextType.GetField("ids").SetValue(send, new System.Collections.Generic.List<long> { 7001 });
                var worker = new System.Threading.Thread(() => contextType.GetMethod("SendQueuedMessages", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(send, null));
                worker.Start();

                WaitFor(() => TestServer.Instance.SentMessagesTo(to[0].UserName).Any(m => m.Content == text), 10000);
                Assert.True(WeChat.Code.SendGroupMsgHelper.IsRun(7001));
                typeof(frmGoupSend).GetMethod("StopGroupSend", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { 7001 });
                Assert.True(worker.Join(5000));

                Assert.False(WeChat.Code.SendGroupMsgHelper.IsRun(7001));
                Assert.Contains(TestServer.Instance.SentMessagesTo(to[0].UserName), m => m.Content == text);
                Assert.DoesNotContain(TestServer.Instance.SentMessagesTo(to[1].UserName), m => m.Content == text);
            }
            finally
            {
                form.Dispose();
                context.Stop();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        /// <summary>
        /// Answers the next message box with Yes (before the test server's closer dismisses it).
        /// </summary>
        private static System.Windows.Forms.Timer AnswerYes()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return;
                timer.Stop();
                box.DialogResult = DialogResult.Yes;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void GroupAddFriend_ListsTheGroupAndSendsTheTickedMemberARequest()
        {
            ChatContext context = SignedInContext();
            Form host = new Form();
            GroupAddFriend control = new GroupAddFriend { Dock = DockStyle.Fill };
            try
            {
                host.Controls.Add(control);
                host.Show();
                string stranger = "@" + Guid.NewGuid().ToString("N");
                WXUser room = new WXUser { UserName = "@@" + Guid.NewGuid().ToString("N"), NickName = "群一", Owner = context.uin };
                foreach (string name in new[] { context.me.UserName, stranger }.Concat(context.GetFriendList().Take(2).Select(f => f.UserName)))
                    room.GroupMembers.Add(name, new WXUser { UserName = name, NickName = name == stranger ? "王五" : "", GroupUserInfoLoaded = true });
                context.AddToAll(room);
                control.ChatContext = context;
                Field<ComboBox>(control, "OwnerComboBox").SelectedValue = room.UserName;
                // A filter ticked and unticked loads the list twice more.
                Field<CheckBox>(control, "filterFriends").Checked = true;
                Field<CheckBox>(control, "filterFriends").Checked = false;

                ListView list = Field<ListView>(control, "friendList");
                Assert.Equal(4, list.VirtualListSize);
                // Pulling the members' profiles loads a member not loaded yet and turns the pickers back on.
                WXUser friend = room.GroupMembers[context.GetFriendList().First().UserName];
                friend.GroupUserInfoLoaded = false;
                Click(control, "OnPullClick");
                WaitFor(() => friend.GroupUserInfoLoaded && Field<Control>(control, "pullMembersButton").Enabled, 10000);
                Assert.True(friend.GroupUserInfoLoaded);
                Assert.True(Field<Control>(control, "pullMembersButton").Enabled);
                Field<TextBox>(control, "templateTextBox").Text = "你好" + WeChat.Tools.设置向导.客户昵称;
                Field<NumericUpDown>(control, "intervalNumeric").Value = 1;
                Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i]).Single(i => ((WXUser)i.Tag).UserName == stranger).Checked = true;
                using (AnswerYes())
                    Click(control, "OnStartClick");

                WaitFor(() => TestServer.Instance.FriendRequestsTo(stranger).Any(), 10000);
                Assert.Contains(TestServer.Instance.FriendRequestsTo(stranger), q => q.Content == "你好王五" && q.From == context.me.UserName);
            }
            finally
            {
                host.Dispose();
                context.Stop();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        [Fact]
        public void SavedList_LoadsThePageFromTheServer()
        {
            TestServer.Instance.AddGroupMsg(new System.Collections.Generic.Dictionary<string, object> { { "MsgID", 9001 }, { "Msg", "已保存的消息" }, { "MsgType", 1 } });
            frmGoupSend form = new frmGoupSend();
            try
            {
                form.Show();
                var table = Field<WeChat.DS.GroupMsgsData>(form, "groupMsgsData").GroupMsgs;
                WaitFor(() => table.FindByid(9001) != null, 10000);

                Assert.Equal("已保存的消息", table.FindByid(9001)["Msg"]);
                Assert.True(Field<WeChat.Controls.MyToolStrip>(form, "pagingToolStrip").RecordCount >= 1);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Contact categories: two ticked contacts move into the category picked.
        /// </summary>
        [Fact]
        public void FriendManage_MovesTwoContactsIntoCategory()
        {
            WXUser me = new WXUser { UserName = "@me" };
            ChatContext context = new ChatContext("fm-" + Guid.NewGuid().ToString("N"), me);
            WXUser a = new WXUser { UserName = "@a", GroupID = "g1" };
            WXUser b = new WXUser { UserName = "@b", GroupID = "g2" };
            WXUser c = new WXUser { UserName = "@c" };
            context.Contact_All.AddRange(new object[] { a, b, c });
            frmFriendManage form = new frmFriendManage(context);
            try
            {
                form.CreateControl();
                Assert.Equal(3, Field<System.Collections.Generic.List<ListViewItem>>(form, "pendingItems").Count);
                Click(form, "CheckAllItems");
                Field<ComboBox>(form, "categoryBox").SelectedItem = "g1";
                Click(form, "ApplyCategoryChanges");
                Stopwatch watch = Stopwatch.StartNew();
                while ((b.GroupID != "g1" || c.GroupID != "g1") && watch.ElapsedMilliseconds < 5000)
                    Application.DoEvents();
                Assert.Equal(new[] { "g1", "g1", "g1" }, new[] { a.GroupID, b.GroupID, c.GroupID });
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void FriendManage_SexColumnSortsBySex()
        {
            ChatContext context = new ChatContext("fs-" + Guid.NewGuid().ToString("N"), new WXUser { UserName = "@me" });
            // In id order the sexes run 1, 2, 1, so only a sort by sex brings them together.
            context.Contact_All.AddRange(new object[] { new WXUser { UserName = "@a", Sex = "1", WeixinId = "a" },
                new WXUser { UserName = "@b", Sex = "2", WeixinId = "b" }, new WXUser { UserName = "@c", Sex = "1", WeixinId = "c" } });
            frmFriendManage form = new frmFriendManage(context);
            try
            {
                form.CreateControl();
                form.GetType().GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new ColumnClickEventArgs(3) });
                string shown = string.Concat(Field<System.Collections.Generic.List<ListViewItem>>(form, "pendingItems").Select(i => i.SubItems[3].Text));
                Assert.Contains(shown, new[] { "♂♂♀", "♀♂♂" });
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
