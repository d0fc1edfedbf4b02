using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The chat service against the stand-in chat protocol: sign-in, contacts, send, revoke, the
    /// sync loop and receiving.
    /// </summary>
    [Collection("ChatService")]
    public class ChatServiceTests
    {
        /// <summary>
        /// Signs the next account in through the sign-in window's own sign-in.
        /// </summary>
        private static frmWXLogin SignIn()
        {
            TestServer.Instance.ToString();
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            return login;
        }

        /// <summary>
        /// Two signed-in accounts that have each other as contacts.
        /// </summary>
        private static void SignInPair(out frmWXLogin a, out frmWXLogin b)
        {
            a = SignIn();
            b = SignIn();
            string other = b._me.UserName;
            Assert.Contains(a._contact_all.Cast<WXUser>(), c => c.UserName == other);
        }

        private static WXUser Contact(frmWXLogin login, string userName)
        {
            return login._contact_all.Cast<WXUser>().First(c => c.UserName == userName);
        }

        private static JArray SyncedMessages(ChatService service)
        {
            JObject json = service.WxSync();
            Assert.Equal("0", json["BaseResponse"]["Ret"].ToString());
            return (JArray)json["AddMsgList"];
        }

        [Fact]
        public void SignIn_LoadsAccountAndContacts()
        {
            frmWXLogin login = SignIn();
            Assert.False(string.IsNullOrEmpty(login._chatservice.uin));
            Assert.Equal(login._chatservice.uin, login._me.Uin);
            Assert.False(string.IsNullOrEmpty(login._me.NickName));
            Assert.NotEmpty(login._contact_all);
            Assert.All(login._contact_all.Cast<WXUser>(), c => Assert.Equal(login._chatservice.uin, c.Owner));
            Assert.Same(login._chatservice, ChatService.GetChatService(login._chatservice.uin));
        }

        [Fact]
        public void SendText_ArrivesAtAddresseesSync()
        {
            frmWXLogin a, b;
            SignInPair(out a, out b);
            WXUser friend = Contact(a, b._me.UserName);
            WXMsg msg = new WXMsg { FromUserName = a._me.UserName, ToUserName = friend.UserName, Type = 1, Content = "你好 " + Guid.NewGuid(), MsgId = DateTime.Now.Ticks.ToString() };
            friend.SendMsg(msg, false);
            Assert.Equal(1, msg.Status);
            Assert.False(string.IsNullOrEmpty(msg.SvrMsgId));
            Assert.Contains(msg, friend.AllMsgs);
            JToken got = SyncedMessages(b._chatservice).Single(m => m["MsgId"].ToString() == msg.SvrMsgId);
            Assert.Equal(msg.Content, got["Content"].ToString());
            Assert.Equal(a._me.UserName, got["FromUserName"].ToString());
            // A second sync brings nothing new.
            Assert.Empty(SyncedMessages(b._chatservice));
        }

        [Fact]
        public void SendText_ToUnknownUserFails()
        {
            frmWXLogin a = SignIn();
            string svr = "unchanged";
            Assert.False(a._chatservice.SendMsg("x", a._me.UserName, "@nobody", 1, "1", ref svr));
            Assert.Equal("unchanged", svr);
        }

        [Fact]
        public void Revoke_RemovesTheMessageOnce()
        {
            frmWXLogin a, b;
            SignInPair(out a, out b);
            string id = DateTime.Now.Ticks.ToString();
            string svr = null;
            Assert.True(a._chatservice.SendMsg("撤回我", a._me.UserName, b._me.UserName, 1, id, ref svr));
            Assert.True(a._chatservice.RevokeMsg(id, svr, b._me.UserName));
            Assert.DoesNotContain(SyncedMessages(b._chatservice), m => m["MsgId"].ToString() == svr);
            Assert.False(a._chatservice.RevokeMsg(id, svr, b._me.UserName));
        }

        [Fact]
        public void PostedMessage_IsReceivedByTheRunningContext()
        {
            frmWXLogin a = SignIn();
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            a._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            WXUser friend = a._contact_all.Cast<WXUser>().First(c => c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@"));
            ManualResetEvent received = new ManualResetEvent(false);
            WXMsg got = null;
            context.MessageReceived += (uin, msg) => { got = msg; received.Set(); };
            context.Start();
            try
            {
                string text = "在吗 " + Guid.NewGuid();
                using (WebClient web = new WebClient())
                {
                    web.UploadValues(TestServer.Instance.BaseUrl + "chat/post", new NameValueCollection { { "uin", context.uin }, { "from", friend.UserName }, { "content", text } });
                }
                Assert.True(received.WaitOne(20000));
                Assert.Equal(text, got.Content);
                Assert.Contains(got, friend.AllMsgs);
                Assert.Contains(friend, context.Contact_Latest);
            }
            finally
            {
                context.Stop();
                a._chatservice.WxLogout();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        [Fact]
        public void NotAFriendNotice_ReportsTheSenderAsABadFan()
        {
            TestServer.Instance.ToString();
            if (string.IsNullOrEmpty(PublicClass.SessionID))
                PublicClass.SessionID = Guid.NewGuid().ToString("N");
            // The report carries the operator's id as a number.
            Assert.Null(frmLogin.SignIn("1000", "1001", "1001"));
            Config.BadFansEnable = true;
            Config.BadFansRemark = "BAD_";
            frmWXLogin a = SignIn();
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            a._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            WXUser friend = a._contact_all.Cast<WXUser>().First(c => c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@"));
            int before = TestServer.Instance.BadFansOf("1000").Count;
            context.Start();
            try
            {
                using (WebClient web = new WebClient())
                {
                    web.UploadValues(TestServer.Instance.BaseUrl + "chat/post", new NameValueCollection { { "uin", context.uin }, { "from", friend.UserName }, { "content", "你还不是他（她）朋友。" }, { "type", "10000" } });
                }
                for (int i = 0; i < 100 && TestServer.Instance.BadFansOf("1000").Count == before; i++)
                    Thread.Sleep(200);
                JObject item = TestServer.Instance.BadFansOf("1000").Skip(before).Single();
                Assert.Equal(friend.NickName, (string)item["UserName"]);
                Assert.Equal(1001, (int)item["OperatorID"]);
                Assert.Equal(context.uin, (string)item["FromClient"]);
            }
            finally
            {
                context.Stop();
                a._chatservice.WxLogout();
                GlobalContext.RemoveChatContext(context.uin);
                Config.BadFansEnable = false;
                Assert.Null(frmLogin.SignIn("1000", "admin", "admin"));
            }
        }

        [Fact]
        public void SignedOutSession_StopsTheSyncLoop()
        {
            frmWXLogin a = SignIn();
            ChatContext context = new ChatContext(a._chatservice.uin, a._me);
            ManualResetEvent stopped = new ManualResetEvent(false);
            context.SyncStop += uin => stopped.Set();
            GlobalContext.AddChatContext(context.uin, context);
            try
            {
                context.Start();
                a._chatservice.WxLogout();
                Assert.True(stopped.WaitOne(20000));
                Assert.Equal(ChatStatus.offline, context.Status);
                Assert.Null(a._chatservice.WxSync()["AddMsgList"]);
            }
            finally
            {
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        [Fact]
        public void SyncLoop_WaitsBetweenRetriesWhileNoServiceIsFound()
        {
            // No chat service stands behind this account, so every retry fails.
            string uin = "ns-" + Guid.NewGuid().ToString("N");
            ChatContext context = new ChatContext(uin, new WXUser { UserName = "@me", Uin = uin });
            ManualResetEvent stopped = new ManualResetEvent(false);
            context.SyncStop += u => stopped.Set();
            typeof(ChatContext).GetField("isRunning", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(context, true);
            MethodInfo sync = typeof(ChatContext).GetMethod("SyncChatSession", BindingFlags.NonPublic | BindingFlags.Instance);
            new Thread(() => sync.Invoke(context, null)) { IsBackground = true }.Start();
            Assert.False(stopped.WaitOne(1500));
            context.Stop();
        }

        [Fact]
        public void ReceiveMsg_DuplicateIdIsAddedOnce()
        {
            string uin = "receive-" + Guid.NewGuid().ToString("N");
            WXUser me = new WXUser { UserName = "@me", Uin = uin, Owner = uin };
            GlobalContext.AddChatContext(uin, new ChatContext(uin, me));
            try
            {
                WXUser friend = new WXUser { UserName = "@friend", Owner = uin };
                int events = 0;
                friend.MsgReceived += m => events++;
                WXMsg first = new WXMsg { MsgId = "42", FromUserName = "@friend", ToUserName = "@me", Type = 1, Content = "hi" };
                WXMsg again = new WXMsg { MsgId = "42", FromUserName = "@friend", ToUserName = "@me", Type = 1, Content = "hi" };
                friend.ReceiveMsg(first);
                friend.ReceiveMsg(again);
                Assert.Single(friend.AllMsgs);
                Assert.Equal(new[] { "42" }, friend.ReceivedMsgIds);
                Assert.Equal(1, events);
            }
            finally
            {
                GlobalContext.RemoveChatContext(uin);
            }
        }
    }
}
