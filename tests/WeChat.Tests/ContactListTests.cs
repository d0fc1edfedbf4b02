using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Controls;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The account's contact list (WList) on a ChatContext filled from the stand-in chat server:
    /// search, picking a contact, and the contact menu's edits.
    /// </summary>
    [Collection("ChatService")]
    public class ContactListTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)typeof(WList).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(WList list, string name)
        {
            typeof(WList).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { list, EventArgs.Empty });
        }

        /// <summary>
        /// A signed-in account's context handed to a list, as frmMain does when its item is
        /// selected; the lists are filled once the posted load has run.
        /// </summary>
        private static WList ListOfSignedInAccount(out ChatContext context)
        {
            TestServer.Instance.ToString();
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            context = new ChatContext(login._chatservice.uin, login._me);
            foreach (object c in login._contact_all)
            {
                context.AddToAll((WXUser)c);
            }
            WList list = new WList();
            list.Handle.ToString();
            list.ChatContext = context;
            ListBox grid = Field<ListBox>(list, "contactGrid");
            for (int i = 0; i < 100 && grid.Items.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.NotEmpty(grid.Items);
            return list;
        }

        private static WXUser FirstFriend(ChatContext context)
        {
            return context.Contact_All.Cast<WXUser>().First(c => c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@"));
        }

        [Fact]
        public void Search_FindsTheContactsWithTheKeyword()
        {
            ChatContext context;
            WList list = ListOfSignedInAccount(out context);
            WXUser friend = FirstFriend(context);
            WSearchList found = Field<WSearchList>(list, "searchList");
            Field<TextBox>(list, "searchBox").Text = friend.ShowName;
            Assert.True(found.Visible);
            Assert.Equal(friend.ShowName, found.SearhKeyWord);
            Assert.Contains(friend, found.Items.Cast<object>());
            Assert.All(found.Items.OfType<WXUser>(), u => Assert.Contains(friend.ShowName, u.ShowName + u.RemarkName + u.Remark + u.Tags));
            // An empty keyword hides the results instead of listing every contact.
            Field<TextBox>(list, "searchBox").Text = string.Empty;
            Assert.False(found.Visible);
            Assert.Equal(string.Empty, found.SearhKeyWord);
            list.Dispose();
        }

        [Fact]
        public void PickContact_MovesItToTheTopAndBeginsTheChat()
        {
            ChatContext context;
            WList list = ListOfSignedInAccount(out context);
            WXUser friend = FirstFriend(context);
            List<WXUser[]> chats = new List<WXUser[]>();
            list.BeginChat += (me, f) => chats.Add(new WXUser[] { me, f });
            ListBox grid = Field<ListBox>(list, "contactGrid");
            grid.SelectedItem = friend;
            Call(list, "OnContactSelected");
            Assert.Single(chats);
            Assert.Same(context.CurrentUser, chats[0][0]);
            Assert.Same(friend, chats[0][1]);
            Assert.Same(friend, Field<ListBox>(list, "directory").Items[0]);
            Assert.Same(friend, context.Contact_Latest[0]);
            // The contact already on top of the recent chats is not started again.
            Call(list, "OnContactSelected");
            Assert.Single(chats);
            list.Dispose();
        }

        [Fact]
        public void EditCategory_MovesTheContactUnderItsGroup()
        {
            ChatContext context;
            WList list = ListOfSignedInAccount(out context);
            WXUser friend = FirstFriend(context);
            ListBox grid = Field<ListBox>(list, "contactGrid");
            grid.SelectedItem = friend;
            string group = "VIP" + Guid.NewGuid().ToString("N").Substring(0, 4);
            AnswerDialog<frmEditCategory>(f => f.Controls.OfType<ComboBox>().First().Text = group);
            Call(list, "OnCategoryEditClick");
            Assert.Equal(group, friend.Category);
            int head = grid.Items.Cast<object>().ToList().FindIndex(o => o is SearchListGroupItem && ((SearchListGroupItem)o).GroupName == group);
            Assert.True(head >= 0);
            Assert.Same(friend, grid.Items[head + 1]);
            list.Dispose();
        }

        [Fact]
        public void EditRemark_ReachesTheChatServer()
        {
            ChatContext context;
            WList list = ListOfSignedInAccount(out context);
            WXUser friend = FirstFriend(context);
            Field<ListBox>(list, "contactGrid").SelectedItem = friend;
            string remark = "备注" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AnswerDialog<frmEditNameRemark>(f => f.RemarkName = remark);
            Call(list, "OnUserInfoClick");
            // The contact takes the name once the chat server has accepted it.
            for (int i = 0; i < 200 && friend.RemarkName != remark; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(remark, friend.RemarkName);
            JToken onServer = ChatService.GetChatService(context.uin).GetContact(0)["MemberList"].First(m => (string)m["UserName"] == friend.UserName);
            Assert.Equal(remark, onServer["RemarkName"].ToString());
            list.Dispose();
        }

        [Fact]
        public void EditRemark_CancelledSendsNothing()
        {
            ChatContext context;
            WList list = ListOfSignedInAccount(out context);
            WXUser friend = FirstFriend(context);
            string before = friend.RemarkName;
            Field<ListBox>(list, "contactGrid").SelectedItem = friend;
            AnswerDialog<frmEditNameRemark>(f => f.RemarkName = "不要", DialogResult.Cancel);
            Call(list, "OnUserInfoClick");
            Thread.Sleep(200);
            Application.DoEvents();
            Assert.Equal(before, friend.RemarkName);
            list.Dispose();
        }

        [Fact]
        public void FriendListBox_ContactClickRaisesFriendSelectedAndGroupClickCollapses()
        {
            Type type = typeof(WList).Assembly.GetType("FriendList.FriendListBox");
            ListBox box = (ListBox)Activator.CreateInstance(type, true);
            WXUser a = new WXUser { UserName = "@a", NickName = "A", IsChecked = true };
            WXUser b = new WXUser { UserName = "@b", NickName = "B" };
            ListGroupItem group = new ListGroupItem("G");
            group.Items.AddRange(new WXUser[] { a, b });
            box.Items.AddRange(new object[] { group, a, b });
            List<object[]> selected = new List<object[]>();
            type.GetEvent("FriendSelected").AddEventHandler(box, new FriendSelectedEventHandler((u, c) => selected.Add(new object[] { u, c })));
            FieldInfo hover = type.GetField("MouseMoveIndex", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo click = type.GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<int> clickRow = i => { box.SelectedIndex = i; hover.SetValue(box, i); click.Invoke(box, new object[] { EventArgs.Empty }); };
            clickRow(1);
            Assert.Same(a, selected.Single()[0]);
            Assert.True((bool)selected.Single()[1]);
            clickRow(0);
            Assert.True(group.Collapsed);
            Assert.Equal(new object[] { group }, box.Items.Cast<object>());
            clickRow(0);
            Assert.Equal(new object[] { group, a, b }, box.Items.Cast<object>());
            // A click while the pointer is over no row does nothing.
            box.SelectedIndex = 2;
            hover.SetValue(box, -1);
            click.Invoke(box, new object[] { EventArgs.Empty });
            Assert.Single(selected);
            box.Dispose();
        }

        /// <summary>
        /// Fills the next dialog of type T as the operator would, and closes it with result.
        /// </summary>
        private static void AnswerDialog<T>(Action<T> fill, DialogResult result = DialogResult.OK) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                fill(form);
                if (result == DialogResult.OK)
                {
                    form.AcceptButton.PerformClick();
                }
                else
                {
                    form.DialogResult = result;
                }
            };
            timer.Start();
        }
    }
}
