using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace WeChat.Tests
{
    // The stand-in hands its chat accounts out in turn: tests that sign accounts in run one after another.
    [Collection("ChatService")]
    public class MainWindowTests
    {
        /// <summary>
        /// Builds the main window as Startup does, answering its sign-in dialog as the operator.
        /// </summary>
        private static frmMain SignedInMainWindow(string password, out string error)
        {
            TestServer.Instance.ToString();
            // Startup gives every run a new session id.
            PublicClass.SessionID = Guid.NewGuid().ToString();
            string answer = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmLogin login = Application.OpenForms.OfType<frmLogin>().FirstOrDefault();
                if (login == null)
                {
                    return;
                }
                timer.Stop();
                answer = frmLogin.SignIn("1000", "admin", password);
                login.DialogResult = answer == null ? DialogResult.OK : DialogResult.Cancel;
            };
            timer.Start();
            frmMain main = new frmMain();
            timer.Dispose();
            error = answer;
            return main;
        }

        [Fact]
        public void MainWindow_StartsSignedInAndLoads()
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            Assert.Null(error);
            Assert.False(main.SysShutDown);
            Assert.Equal("admin", PublicClass.OperatorID);
            Assert.Equal("1000-Admin", main.Text);
            main.Show();
            Application.DoEvents();
            Assert.True(main.Visible);
            // A session started again (a sign-in after a teardown) adds no second notice handler.
            Call(main, "InitializeSession");
            Delegate notice = (Delegate)typeof(GlobalEvent).GetField("DisplayNotice", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Single(notice.GetInvocationList(), d => d.Target == main);
            main.SysShutDown = true;
            main.Dispose();
        }

        [Fact]
        public void ReportButton_OpensOneReportWindow()
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            main.Show();
            ToolStripButton report = (ToolStripButton)typeof(frmMain).GetField("toolButtonReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.True(report.Enabled);
            report.PerformClick();
            Application.DoEvents();
            report.PerformClick();
            Application.DoEvents();
            frmReport[] open = Application.OpenForms.OfType<frmReport>().ToArray();
            Assert.Single(open);
            open[0].Dispose();
            main.SysShutDown = true;
            main.Dispose();
        }

        [Fact]
        public void SignIn_WithWrongPasswordIsRefused()
        {
            string error;
            frmMain main = SignedInMainWindow("wrong", out error);
            Assert.NotNull(error);
            Assert.True(main.SysShutDown);
            main.Dispose();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(frmMain main, string name, params object[] args)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
        }

        private static WItem[] Items(frmMain main)
        {
            return Field<Control>(main, "ItemPanel").Controls.OfType<WItem>().ToArray();
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The signed-in main window, shown, with the chat accounts that the add-account button's
        /// sign-in brings (the stand-in hands out its two accounts in turn).
        /// </summary>
        private static frmMain MainWindowWithAccounts(int count, out WItem[] accounts)
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            main.Show();
            Application.DoEvents();
            accounts = new WItem[count];
            for (int i = 0; i < count; i++)
            {
                WItem[] before = Items(main);
                main.ShowLogin(false);
                accounts[i] = Items(main).Except(before).Single();
            }
            return main;
        }

        private static void Close(frmMain main)
        {
            TestServer.Confirm = false;
            GlobalContext.Clear();
            main.SysShutDown = true;
            main.Dispose();
        }

        /// <summary>
        /// Clicks the account item as the mouse does.
        /// </summary>
        private static void Click(WItem item, MouseButtons button)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
        }

        private static void Invoke(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static void Post(string uin, string from, string content)
        {
            using (WebClient web = new WebClient())
            {
                web.UploadValues(TestServer.Instance.BaseUrl + "chat/post", new NameValueCollection { { "uin", uin }, { "from", from }, { "content", content } });
            }
        }

        /// <summary>
        /// The main window with one chat account selected and its contacts loaded; its friends are given.
        /// </summary>
        private static frmMain MainWindowWithContacts(out WItem account, out WList list, out WXUser[] friends)
        {
            WItem[] accounts;
            frmMain main = MainWindowWithAccounts(1, out accounts);
            account = accounts[0];
            Click(account, MouseButtons.Left);
            WList shown = list = Field<WList>(main, "chatList");
            WaitFor(() => Field<ListBox>(shown, "contactGrid").Items.Count > 0);
            friends = list.ChatContext.Contact_All.Cast<WXUser>().Where(c => c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@")).ToArray();
            return main;
        }

        /// <summary>
        /// The same, with the chat with the first friend opened from the contacts tab (a double-click).
        /// </summary>
        private static frmMain MainWindowWithOpenChat(out WItem account, out WList list, out WXUser[] friends)
        {
            frmMain main = MainWindowWithContacts(out account, out list, out friends);
            Field<ListBox>(list, "contactGrid").SelectedItem = friends[0];
            Invoke(list, "OnContactSelected");
            Assert.Same(friends[0], Field<WChat>(main, "chatPanel").FriendUser);
            return main;
        }

        [Fact]
        public void ReceivedMessage_PutsTheSenderOnTopOrUnderTheOpenChatAndAClickOpensIt()
        {
            WItem account;
            WList list;
            WXUser[] friends;
            frmMain main = MainWindowWithContacts(out account, out list, out friends);
            try
            {
                ListBox recent = Field<ListBox>(list, "directory");
                WChat pane = Field<WChat>(main, "chatPanel");
                Post(account.Name, friends[0].UserName, "在吗");
                WaitFor(() => recent.Items.Count > 0 && recent.Items[0] == friends[0]);
                recent.SelectedIndex = 0;
                Invoke(list, "OnDirectoryClick");
                Assert.Same(friends[0], pane.FriendUser);
                Post(account.Name, friends[1].UserName, "在吗");
                WaitFor(() => recent.Items.Count > 1 && recent.Items[1] == friends[1]);
                Assert.Same(friends[0], recent.Items[0]);
                recent.SelectedIndex = 1;
                Invoke(list, "OnDirectoryClick");
                Assert.Same(friends[1], pane.FriendUser);
                Assert.Same(friends[1], recent.Items[0]);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void ChatPaneRobotEntry_SwitchesTheAccountsRobotReply()
        {
            WItem account;
            WList list;
            WXUser[] friends;
            frmMain main = MainWindowWithOpenChat(out account, out list, out friends);
            try
            {
                Invoke(Field<WChat>(main, "chatPanel"), "OnRecallMenuItemClick");
                Assert.True(account.RobotMode);
                Post(account.Name, friends[0].UserName, "the price, please");
                WaitFor(() => friends[0].RobotReceived);
                Invoke(Field<WChat>(main, "chatPanel"), "OnRecallMenuItemClick");
                Assert.False(account.RobotMode);
                Assert.False(list.ChatContext.me.RobotMode);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void RightClickedAccount_IsTheOneTheMenuRemoves()
        {
            WItem[] accounts;
            frmMain main = MainWindowWithAccounts(2, out accounts);
            try
            {
                Click(accounts[0], MouseButtons.Left);
                Click(accounts[1], MouseButtons.Right);
                Assert.False(accounts[0].IsSelected);
                TestServer.Confirm = true;
                Field<ToolStripMenuItem>(main, "menuItemShowAll").PerformClick();
                Assert.DoesNotContain(accounts[1], Items(main));
                Assert.Contains(accounts[0], Items(main));
                Assert.True(accounts[0].IsOnline);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void RemovedAccount_IsSignedOut()
        {
            WItem[] accounts;
            frmMain main = MainWindowWithAccounts(1, out accounts);
            try
            {
                string uin = accounts[0].Name;
                ChatContext context = GlobalContext.GetChatContext(uin);
                ChatService service = ChatService.GetChatService(uin);
                Click(accounts[0], MouseButtons.Left);
                TestServer.Confirm = true;
                Field<ToolStripMenuItem>(main, "menuItemShowAll").PerformClick();
                Assert.Empty(Items(main).Where(i => i.Name == uin));
                Assert.Null(Field<WList>(main, "chatList").ChatContext);
                WaitFor(() => GlobalContext.GetChatContext(uin) == null && ChatService.GetChatService(uin) == null && !context.IsRunning);
                Assert.Equal(ChatStatus.offline, context.Status);
                Assert.Null(service.WxSync()["AddMsgList"]);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void Logout_SignsTheChatAccountsOut()
        {
            WItem[] accounts;
            frmMain main = MainWindowWithAccounts(1, out accounts);
            try
            {
                ChatContext context = GlobalContext.GetChatContext(accounts[0].Name);
                TestServer.Confirm = true;
                Call(main, "LogoutAccount");
                Assert.False(accounts[0].IsOnline);
                WaitFor(() => GlobalContext.GetChatContext(accounts[0].Name) == null && !context.IsRunning);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void AllChatsItem_TakesThePanelWidth()
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            try
            {
                main.Show();
                Application.DoEvents();
                Assert.Equal(Field<SplitContainer>(main, "splitMain").Panel1.Width, Items(main).Single().Width);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void RecoverLogin_SignsTheTickedOfflineAccountBackIn()
        {
            WItem[] accounts;
            frmMain main = MainWindowWithAccounts(2, out accounts);
            try
            {
                // The account signed out through its menu stays in the list, offline; the next
                // sign-in of the stand-in is its turn again.
                Click(accounts[0], MouseButtons.Right);
                TestServer.Confirm = true;
                Field<ToolStripMenuItem>(main, "menuItemDelete").PerformClick();
                Assert.False(accounts[0].IsOnline);
                WaitFor(() => GlobalContext.GetChatContext(accounts[0].Name) == null);
                Field<ToolStripButton>(main, "toolButtonMore").PerformClick();
                frmRecoverLogin recover = Application.OpenForms.OfType<frmRecoverLogin>().Single();
                CheckedListBox list = Field<CheckedListBox>(recover, "accountList");
                Assert.Equal(new object[] { accounts[0] }, list.Items.Cast<object>());
                list.SetItemChecked(0, true);
                Field<Button>(recover, "btnLogin").PerformClick();
                Assert.True(accounts[0].IsOnline);
                Assert.Equal(accounts, Items(main).Skip(1));
                Assert.NotNull(GlobalContext.GetChatContext(accounts[0].Name));
            }
            finally
            {
                Close(main);
            }
        }
    }
}
