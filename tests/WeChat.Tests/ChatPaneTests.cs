using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms;
using Newtonsoft.Json.Linq;
using WeChat.Controls;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The chat pane against the stand-in chat server: sending, receiving, the page it renders and
    /// the commands the page sends back through the browser title.
    /// </summary>
    [Collection("ChatService")]
    public class ChatPaneTests
    {
        private static frmWXLogin SignIn()
        {
            TestServer.Instance.ToString();
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            return login;
        }

        /// <summary>
        /// A chat pane of account a open on its contact b.
        /// </summary>
        private static WChat OpenChat(frmWXLogin a, frmWXLogin b, out WXUser friend)
        {
            string other = b._me.UserName;
            friend = a._contact_all.Cast<WXUser>().First(c => c.UserName == other);
            WChat chat = new WChat();
            chat.MeUser = a._me;
            chat.FriendUser = friend;
            return chat;
        }

        private static ChromiumWebBrowser Browser(WChat chat)
        {
            return (ChromiumWebBrowser)typeof(WChat).GetField("browser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chat);
        }

        private static JArray SyncedMessages(ChatService service)
        {
            return (JArray)service.WxSync()["AddMsgList"];
        }

        [Fact]
        public void SendText_ReachesAddresseeAndPage()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                WXUser sentFor = null;
                chat.MsgSentAfter += u => sentFor = u;
                string text = "你好 " + Guid.NewGuid();
                chat.SendTextToUser(text);
                Assert.Contains(SyncedMessages(b._chatservice), m => m["Content"].ToString() == text && m["FromUserName"].ToString() == a._me.UserName);
                Assert.Contains(text, Browser(chat).Html);
                Assert.Same(friend, sentFor);
            }
        }

        [Fact]
        public void SendButton_WithBlankInput_SendsNothing()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                RichTextBox input = (RichTextBox)typeof(WChat).GetField("inputBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chat);
                input.Text = "  ";
                typeof(WChat).GetMethod("OnSendButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { null, EventArgs.Empty });
                Assert.Empty(friend.AllMsgs);
                Assert.Null(SyncedMessages(b._chatservice).FirstOrDefault());
            }
        }

        [Fact]
        public void ReceivedMessage_IsAppendedToThePage()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            a._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            using (WChat chat = OpenChat(a, b, out friend))
            {
                ManualResetEvent received = new ManualResetEvent(false);
                chat.MsgDealFinished += u => received.Set();
                context.Start();
                try
                {
                    string text = "在吗 " + Guid.NewGuid();
                    using (WebClient web = new WebClient())
                    {
                        web.UploadValues(TestServer.Instance.BaseUrl + "chat/post", new NameValueCollection { { "uin", context.uin }, { "from", friend.UserName }, { "content", text } });
                    }
                    Assert.True(received.WaitOne(20000));
                    Assert.Contains(text, Browser(chat).Html);
                }
                finally
                {
                    context.Stop();
                    GlobalContext.RemoveChatContext(context.uin);
                }
            }
        }

        /// <summary>
        /// The revoke command's handler (the title prefixes that pick a command are hidden, so the
        /// test runs the handler the revoke branch starts).
        /// </summary>
        [Fact]
        public void Revoke_GoesToTheServerAndLeavesThePage()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                string text = "撤回我 " + Guid.NewGuid();
                chat.SendTextToUser(text);
                WXMsg msg = friend.AllMsgs.Single();
                Type contextType = typeof(WChat).GetNestedType("MessageContext", BindingFlags.NonPublic);
                object revoke = Activator.CreateInstance(contextType, true);
                contextType.GetField("Owner").SetValue(revoke, chat);
                contextType.GetField("msg").SetValue(revoke, msg);
                contextType.GetMethod("Revoke", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(revoke, null);
                Assert.Empty(friend.AllMsgs);
                Assert.Null(SyncedMessages(b._chatservice).FirstOrDefault());
                Assert.False(a._chatservice.RevokeMsg(msg.MsgId, msg.SvrMsgId, friend.UserName));
            }
        }

        [Fact]
        public void FourPartTitle_DoesNotThrow()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                Browser(chat).Title = "cmd:" + a._me.Uin + ":1:x";
                Browser(chat).Title = "cmd:a:b";
            }
        }
    }
}
