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
        public void SendText_IsShownOnThePage()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                WXUser sentFor = null;
                chat.MsgSentAfter += u => sentFor = u;
                string text = "你好 " + Guid.NewGuid();
                chat.SendTextToUser(text);
                Assert.Contains(text, Browser(chat).Html);
                Assert.Same(friend, sentFor);
            }
        }

        [Fact]
        public void ClearHistoryEntry_DropsTheContactsMessagesAndThePage()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                string text = "你好 " + Guid.NewGuid();
                chat.SendTextToUser(text);
                Assert.NotEmpty(friend.AllMsgs);
                typeof(WChat).GetMethod("OnSelectAllMenuItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { null, EventArgs.Empty });
                Assert.Empty(friend.AllMsgs);
                // Switching to the contact again rebuilds the page from its kept messages.
                chat.FriendUser = friend;
                Assert.DoesNotContain(text, Browser(chat).Html);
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
                    // A transfer message's text is plain text, so the page shows its markup as text,
                    // received or sent.
                    foreach (int incoming in new[] { 1, 0 })
                    {
                        WXMsg transfer = new WXMsg { MsgType = 49, AppMsgType = 2000, Incoming = incoming, Content = "<b>x</b>", FromUserName = friend.UserName, ToUserName = a._me.UserName };
                        Assert.Contains("&lt;b&gt;x&lt;/b&gt;", (string)typeof(WChat).GetMethod("BuildMsgHtml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { transfer }));
                    }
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
                Run(New("MessageContext", "Owner", chat, "msg", msg), "Revoke");
                Assert.Empty(friend.AllMsgs);
                Assert.Null(SyncedMessages(b._chatservice).FirstOrDefault());
                Assert.False(a._chatservice.RevokeMsg(msg.MsgId, msg.SvrMsgId, friend.UserName));
            }
        }

        /// <summary>
        /// The forward command's send to the friends picked in frmFriendsSelect.
        /// </summary>
        [Fact]
        public void Forward_SendsToEachPickedFriend()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                chat.SendTextToUser("转发我 " + Guid.NewGuid());
                WXMsg msg = friend.AllMsgs.Single();
                WXUser other = a._contact_all.Cast<WXUser>().First(c => c != friend && c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@"));
                object request = New("ForwardRequest", "Owner", chat, "wmsg", msg);
                object payload = New("ForwardPayload", "Request", request, "cs", a._chatservice);
                object selection = New("FriendSelection", "Payload", payload, "friends", new System.Collections.Generic.List<WXUser> { friend, other });
                Run(selection, "SendToFriends");
                Assert.Equal(2, friend.AllMsgs.Count);
                Assert.All(new[] { friend.AllMsgs.Last(), other.AllMsgs.Single() }, m => { Assert.Equal(msg.Content, m.Content); Assert.Equal(1, m.Status); });
                Assert.Equal(2, SyncedMessages(b._chatservice).Count(m => m["Content"].ToString() == msg.Content));
            }
        }

        /// <summary>
        /// The resend command's ResendMsg on a message whose send failed.
        /// </summary>
        [Fact]
        public void Resend_SendsTheFailedMessageAgain()
        {
            frmWXLogin a = SignIn(), b = SignIn();
            WXUser friend;
            using (WChat chat = OpenChat(a, b, out friend))
            {
                WXMsg msg = new WXMsg { FromUserName = a._me.UserName, ToUserName = friend.UserName, Type = 1, Content = "重发 " + Guid.NewGuid(), MsgId = DateTime.Now.Ticks.ToString(), Status = -1 };
                friend.AddMsgToALL(msg);
                typeof(WChat).GetMethod("ResendMsg", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { friend, msg.MsgId });
                Assert.Equal(1, msg.Status);
                Assert.Same(msg, friend.AllMsgs.Single());
                Assert.Contains(SyncedMessages(b._chatservice), m => m["Content"].ToString() == msg.Content);
            }
        }

        private static object New(string type, params object[] fields)
        {
            Type t = typeof(WChat).GetNestedType(type, BindingFlags.NonPublic);
            object o = Activator.CreateInstance(t, true);
            for (int i = 0; i < fields.Length; i += 2)
                t.GetField((string)fields[i]).SetValue(o, fields[i + 1]);
            return o;
        }

        private static void Run(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);
        }
    }
}
