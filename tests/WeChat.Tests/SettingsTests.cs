using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Controls.Settings;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The settings window: the auto-reply page saved to Config and applied by WXUser.ReceiveMsg,
    /// and the operator accounts page against the stand-in back-end.
    /// </summary>
    [Collection("ChatService")]
    public class SettingsTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs a click that opens a modal dialog of type T, fills the dialog and confirms it.
        /// </summary>
        private static void WithDialog<T>(Action open, Action<T> fill) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null || !dialog.Visible)
                    return;
                timer.Stop();
                fill(dialog);
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        private static frmWXLogin SignIn()
        {
            TestServer.Instance.ToString();
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            return login;
        }

        private static void Post(NameValueCollection form)
        {
            using (WebClient web = new WebClient())
            {
                Assert.Equal("success", (string)JObject.Parse(Encoding.UTF8.GetString(web.UploadValues(TestServer.Instance.BaseUrl + "chat/post", form)))["msg"]);
            }
        }

        /// <summary>
        /// Adds a rule on the settings window's auto-reply page, turns the reply on and saves.
        /// </summary>
        private static void SaveRule(string reply)
        {
            using (frmSettings settings = new frmSettings())
            {
                settings.Show();
                Field<TabControl>(settings, "tabSettings").SelectedIndex = 1;
                AutoReply page = Field<AutoReply>(settings, "autoReply");
                WithDialog<frmAddAutoReply>(() => Call(page, "OnAddReplyClicked", null, EventArgs.Empty), d =>
                {
                    Field<TextBox>(d, "txtReply").Text = reply;
                    Field<NumericUpDown>(d, "numTimeSpan").Value = 5;
                    Field<Button>(d, "btnOK").PerformClick();
                });
                Field<CheckBox>(page, "enableAutoReplyCheckBox").Checked = true;
                settings.Close();
            }
        }

        [Fact]
        public void AutoReplyPage_ButtonsMoveDeleteAndClearAndTheReplyContentAnswersAnAcceptedFriendRequest()
        {
            string content = "欢迎新朋友 " + Guid.NewGuid();
            using (frmSettings settings = new frmSettings())
            {
                settings.Show();
                Field<TabControl>(settings, "tabSettings").SelectedIndex = 1;
                AutoReply page = Field<AutoReply>(settings, "autoReply");
                ListView rules = Field<ListView>(page, "replyListView");
                rules.Items.Clear();
                rules.Items.Add(new ListViewItem(new[] { "一", "5" }));
                rules.Items.Add(new ListViewItem(new[] { "二", "5" }));
                rules.Items[1].Selected = true;
                Call(page, "OnAutoReplyButtonClicked", null, EventArgs.Empty);
                Assert.Equal(new[] { "二", "一" }, rules.Items.Cast<ListViewItem>().Select(i => i.Text));
                rules.SelectedItems.Clear();
                rules.Items[1].Selected = true;
                Call(page, "OnActionButtonClicked", null, EventArgs.Empty);
                TextBox reply = Field<TextBox>(page, "autoReplyTextBox");
                reply.Text = "旧内容";
                Call(page, "OnEditReplyClicked", null, EventArgs.Empty);
                Assert.Equal(string.Empty, reply.Text);
                reply.Text = content;
                Field<CheckBox>(page, "enableAutoReplyCheckBox").Checked = true;
                settings.Close();
            }
            Assert.Equal(new[] { "二" }, JArray.Parse(Config.AutoReplyRules).Select(r => (string)r["ReplyTxt"]));
            Assert.Equal(content, Config.AutoReplyContent);
            // The rules' daily messages are refilled once a day (WXUser.AutoMsgDate): kept off here.
            Config.AutoMsgEnable = false;

            // A friend request through the chat server is accepted automatically; the new friend's
            // next message is answered with the reply content.
            Config.AutoAccept = true;
            frmWXLogin a = SignIn();
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            a._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            context.Start();
            try
            {
                string stranger = "@" + Guid.NewGuid().ToString("N");
                Post(new NameValueCollection { { "uin", context.uin }, { "from", stranger }, { "nickname", "王五" }, { "content", "我是王五" }, { "type", "37" } });
                WXUser friend = null;
                for (int i = 0; i < 100 && friend == null; i++)
                {
                    Thread.Sleep(200);
                    friend = context.GetContactInAll(stranger) as WXUser;
                }
                Assert.NotNull(friend);
                Assert.Equal("王五", friend.NickName);
                Post(new NameValueCollection { { "uin", context.uin }, { "from", stranger }, { "content", "你好" } });
                for (int i = 0; i < 100 && !TestServer.Instance.SentMessagesTo(stranger).Any(m => m.Content == content); i++)
                    Thread.Sleep(200);
                Assert.Contains(TestServer.Instance.SentMessagesTo(stranger), m => m.Content == content && m.From == a._me.UserName);
            }
            finally
            {
                context.Stop();
                a._chatservice.WxLogout();
                GlobalContext.RemoveChatContext(context.uin);
                Config.AutoAccept = false;
                Config.AutoReply = false;
                Config.AutoMsgEnable = false;
            }
        }

        [Fact]
        public void AutoReplyRule_IsSavedAndAnswersAContactButNotAGroup()
        {
            string reply = "自动回复 " + Guid.NewGuid();
            // A rule left by another test or run would go out first, one rule a message.
            Config.AutoReplyRules = "[]";
            SaveRule(reply);
            Assert.True(Config.AutoReply);
            Assert.Contains(reply, Config.AutoMsgList);
            Assert.Contains(JArray.Parse(Config.AutoReplyRules), r => (string)r["ReplyTxt"] == reply && (string)r["TimeSpan"] == "5");

            frmWXLogin a = SignIn();
            frmWXLogin b = SignIn();
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            GlobalContext.AddChatContext(context.uin, context);
            try
            {
                WXUser friend = a._contact_all.Cast<WXUser>().First(c => c.UserName == b._me.UserName);
                WXUser room = new WXUser { UserName = "@@room" + Guid.NewGuid().ToString("N"), Owner = context.uin };
                room.ReceiveMsg(new WXMsg { MsgId = Guid.NewGuid().ToString("N"), FromUserName = room.UserName, ToUserName = a._me.UserName, Type = 1, Content = "hi all", CreateTime = DateTime.Now });
                friend.ReceiveMsg(new WXMsg { MsgId = Guid.NewGuid().ToString("N"), FromUserName = friend.UserName, ToUserName = a._me.UserName, Type = 1, Content = "在吗", CreateTime = DateTime.Now });
                // The reply goes out after the configured delay (at least a second) on a pool thread.
                JToken got = null;
                for (int i = 0; i < 100 && got == null; i++)
                {
                    Thread.Sleep(200);
                    JArray synced = (JArray)b._chatservice.WxSync()["AddMsgList"];
                    got = synced.FirstOrDefault(m => m["Content"].ToString() == reply);
                }
                Assert.NotNull(got);
                Assert.Equal(a._me.UserName, got["FromUserName"].ToString());
                Assert.DoesNotContain(room.AllMsgs, m => m.Content == reply);
            }
            finally
            {
                a._chatservice.WxLogout();
                b._chatservice.WxLogout();
                GlobalContext.RemoveChatContext(context.uin);
                Config.AutoReply = false;
                Config.AutoMsgEnable = false;
            }
        }

        [Fact]
        public void OperatorAdded_IsStoredListedAgainAndSignsIn()
        {
            TestServer.Instance.ToString();
            if (string.IsNullOrEmpty(PublicClass.SessionID))
                PublicClass.SessionID = Guid.NewGuid().ToString("N");
            Assert.Null(frmLogin.SignIn("1000", "admin", "admin"));
            string account = "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmSettings settings = new frmSettings())
            {
                settings.Show();
                AccountEdit page = Field<AccountEdit>(settings, "accountEdit");
                Assert.Contains(Field<ListView>(page, "accountList").Items.Cast<ListViewItem>(), i => i.Text == "admin");
                Call(page, "AddOperator", null, EventArgs.Empty);
                Field<TextBox>(page, "accountBox").Text = account;
                Field<TextBox>(page, "displayNameBox").Text = "新客服";
                Field<CheckedListBox>(page, "permissionList").SetItemChecked(1, true);
                WithDialog<frmSetPassword>(() => Call(page, "SaveOperator", null, EventArgs.Empty), d =>
                {
                    Field<TextBox>(d, "txtPassword").Text = "pw1";
                    Field<TextBox>(d, "txtConfirm").Text = "pw1";
                    Field<Button>(d, "btnOK").PerformClick();
                });
            }
            using (frmSettings again = new frmSettings())
            {
                again.Show();
                ListViewItem row = Field<ListView>(Field<AccountEdit>(again, "accountEdit"), "accountList").Items.Cast<ListViewItem>().Single(i => i.Text == account);
                Assert.Equal("新客服", row.SubItems[1].Text);
                Assert.Equal(2L, (long)((JObject)row.Tag)["Permission"]);
            }
            try
            {
                Assert.Null(frmLogin.SignIn("1000", account, "pw1"));
                Assert.Equal(account, PublicClass.OperatorID);
            }
            finally
            {
                Assert.Null(frmLogin.SignIn("1000", "admin", "admin"));
            }
        }

        [Fact]
        public void ChatAccounts_AreLoadedFromTheBackEnd()
        {
            TestServer.Instance.ToString();
            if (string.IsNullOrEmpty(PublicClass.SessionID))
                PublicClass.SessionID = Guid.NewGuid().ToString("N");
            Assert.Null(frmLogin.SignIn("1000", "admin", "admin"));
            using (frmSettings settings = new frmSettings())
            {
                settings.Show();
                Field<TabControl>(settings, "tabSettings").SelectedIndex = 2;
                WeiXinAccount page = Field<WeiXinAccount>(settings, "weiXinAccount");
                ComboBox roles = Field<ComboBox>(page, "RoleCombo");
                for (int i = 0; i < 100 && roles.Items.Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                JArray accounts = Field<JArray>(page, "Accounts");
                Assert.NotEmpty(accounts);
                Assert.Equal(accounts.Count, roles.Items.Count);
                Assert.All(accounts, a => Assert.False(string.IsNullOrEmpty((string)a["ID"])));
            }
        }
    }
}
