using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// Chat history: the download from the stand-in server into the local database, the
    /// conversation list, the HTML export, and the reports built from the local records.
    /// </summary>
    [Collection("LocalDatabase")]
    public class HistoryTests
    {
        public HistoryTests()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(Config.getDBPath(true));
            TestServer.Instance.ToString();
            PublicClass.SessionID = Guid.NewGuid().ToString();
            Assert.Null(frmLogin.SignIn("1000", "admin", "admin"));
        }

        private static Dictionary<string, object> Record(string msgId, int friendId, string content, DateTime time)
        {
            return new Dictionary<string, object>
            {
                { "MsgId", msgId }, { "Type", 1 }, { "Content", content }, { "FromUserID", friendId }, { "ToUserID", 1 },
                { "Kind", 1 }, { "CreateTime", time.Ticks }, { "UserName", "wx" + friendId }, { "AccountId", 1 }, { "FriendId", friendId },
                { "OperatorId", "admin" },
            };
        }

        /// <summary>
        /// A message a contact sends to a signed-in chat account, received by the running chat
        /// context and handed on by the data sync (SyncWXMsg.ashx) as the program does.
        /// </summary>
        private static void ReceiveAndHandOn(string text)
        {
            frmWXLogin login = new frmWXLogin();
            Assert.True(login.SignIn());
            ChatContext context = new ChatContext(login._chatservice.uin, login._me);
            login._contact_all.ForEach(c => context.AddToAll((WXUser)c));
            GlobalContext.AddChatContext(context.uin, context);
            WXUser friend = login._contact_all.Cast<WXUser>().First(c => c.UserName.StartsWith("@") && !c.UserName.StartsWith("@@"));
            context.Start();
            try
            {
                HttpHelper http = new HttpHelper();
                http.AddPostKey("uin", context.uin);
                http.AddPostKey("from", friend.UserName);
                http.AddPostKey("content", text);
                http.GetUrl(Config.ServerURL + "chat/post");
                WaitFor(() => friend.AllMsgs.Any(m => m.Content == text));
                typeof(SynchData).GetMethod("Synch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(SynchData.Instance, null);
                Assert.Equal(0, SynchData.Instance.PendingCount);
            }
            finally
            {
                context.Stop();
                login._chatservice.WxLogout();
                GlobalContext.RemoveChatContext(context.uin);
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The window with its handle but not shown, so its Load (and the hidden-name close) does
        /// not run; UserItemsById as LoadHistoryData leaves it.
        /// </summary>
        private static frmHistoryManager NewWindow()
        {
            frmHistoryManager form = new frmHistoryManager();
            form.GetType().GetField("UserItemsById", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Dictionary<int, UserItem>());
            form.Handle.ToString();
            return form;
        }

        private static DataView ConversationList(frmHistoryManager form, DateTime begin, DateTime end)
        {
            // RefreshHistory's own condition and order are hidden strings, so the list is loaded
            // with no condition by the loader it hands the page to.
            form.GetType().GetMethod("LoadConversationPage", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { 1, 50, begin, end, string.Empty, string.Empty });
            BindingSource source = Field<BindingSource>(form, "HistoryBindingSource");
            WaitFor(() => source.Count > 0);
            return ((DataTable)source.DataSource).DefaultView;
        }

        [Fact]
        public void Download_OpeningTheWindowStoresTheMessagesTheProgramHandedOnAndListsTheirConversation()
        {
            string text = "hello " + Guid.NewGuid();
            ReceiveAndHandOn(text);
            SynchHistoryData.Instance.CanAutoDownload = false;
            // The download Load starts (Load itself is not run: it closes every open form, since
            // every hidden form name is empty).
            frmHistoryManager form = NewWindow();
            form.GetType().GetMethod("BeginDownload", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            Assert.True(Field<ToolStripProgressBar>(form, "statusProgressBar").Available);
            WaitFor(() => SynchHistoryData.Instance.CanAutoDownload);

            DateTime today = DateTime.Today, monthStart = new DateTime(today.Year, today.Month, 1);
            MsgItem stored = LocalDataManage.GetChatData(monthStart, today.AddDays(1), "", "ORDER BY CreateTime").Single(m => m.Content == text);
            Assert.Equal(1, stored.Kind);

            DataView list = ConversationList(form, monthStart, today.AddDays(1));
            Assert.Contains(list.Cast<DataRowView>(), r => (int)r["FriendId"] == stored.FromUserID && (int)r["AccountId"] > 0);
            form.Dispose();
        }

        [Fact]
        public void Export_WritesOneBlockPerConversationAndOneRowPerMessage()
        {
            DateTime day = new DateTime(2024, 2, 3, 10, 0, 0);
            LocalDataManage.SaveHistoryMsg(new List<Dictionary<string, object>>
            {
                Record("e1", 31, "one <b>", day), Record("e2", 31, "two", day.AddMinutes(1)), Record("e3", 32, "three", day.AddMinutes(2)),
            });
            frmHistoryManager form = NewWindow();
            string folder = Path.Combine(Path.GetTempPath(), "history-export-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);

            form.ExportHistory(folder, day.AddDays(-1), day.AddDays(1));

            string html = File.ReadAllText(Directory.GetFiles(folder, "*.html").Single());
            Assert.Equal(2, Regex.Matches(html, "<th>FriendId ").Count);
            Assert.Equal(3, Regex.Matches(html, "<tr><td>[^<]*\\[").Count);
            Assert.Contains("one &lt;b&gt;", html);
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private static void Exec(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(Config.getDBPath(true))))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static Label ClickReport(frmReport report, string name)
        {
            Label label = Field<FlowLayoutPanel>(report, "flowPanel").Controls.Cast<Label>().Single(l => l.Name == name);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            return label;
        }

        [Fact]
        public void Report_ChatCountsEqualTheStoredChatRecords()
        {
            LocalDataManage.GetAllCount();
            Exec("INSERT INTO chatmsg (Isconsult, IsSend, Status, CustomerId) VALUES (0,0,1,'c1'),(0,1,2,'c1'),(0,0,3,'c2'),(1,0,1,'c2')");
            frmReport report = new frmReport();
            report.Show();
            ClickReport(report, "historyreport");
            ReportViewer viewer = Field<ReportViewer>(report, "reportViewer");
            WaitFor(() => viewer.LocalReport.DataSources.Count == 1);

            DataTable table = (DataTable)viewer.LocalReport.DataSources[0].Value;
            Assert.Equal(new[] { 2, 2, 2, 1, 1, 2 }, table.Rows.Cast<DataRow>().Select(r => (int)r["Count"]));
            Assert.Equal(1, viewer.RefreshCount);
            report.Dispose();
        }

        [Fact]
        public void Report_NeedingAnOperatorAsksForOneAndCancellingBuildsNothing()
        {
            frmReport report = new frmReport();
            report.Show();
            bool asked = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmReportSelectOperator select = Application.OpenForms.OfType<frmReportSelectOperator>().FirstOrDefault();
                if (select != null)
                {
                    asked = true;
                    select.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            Label label = ClickReport(report, "msgconstatistics");
            timer.Dispose();

            Assert.True(asked);
            Assert.NotEqual(1, Convert.ToInt32(label.Tag));
            Assert.Equal(0, Field<ReportViewer>(report, "reportViewer").LocalReport.DataSources.Count);
            report.Dispose();
        }

        [Fact]
        public void MsgManager_ListsAccountsWithTheirContactsAndSearchesTheStoredMessages()
        {
            DateTime today = DateTime.Today;
            LocalDataManage.SaveHistoryMsg(new List<Dictionary<string, object>>
            {
                Record("m1", 41, "hello there", today.AddMinutes(1)), Record("m2", 41, "bye", today.AddMinutes(2)), Record("m3", 42, "hello <you>", today.AddMinutes(3)),
            });
            Exec("INSERT INTO user (id, uin, userName, nickName, owner, lastOperatorId) VALUES (1, 'u1', 'acc1', 'Account', '', 'admin'), (41, '', 'wx41', 'Friend', 'acc1', '')");
            frmMsgManager form = new frmMsgManager();
            form.Show();
            TreeView tree = Field<TreeView>(form, "userTree");
            Assert.Equal("Account", tree.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("wx41", ((UserItem)tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Tag).UserName);

            Field<ToolStripTextBox>(form, "searchBox").Text = "hello";
            Field<ToolStripButton>(form, "searchButton").PerformClick();
            CefSharp.WinForms.ChromiumWebBrowser view = Field<CefSharp.WinForms.ChromiumWebBrowser>(form, "htmlView");
            WaitFor(() => view.Html != null && view.Html.Contains("hello &lt;you&gt;"));
            Assert.Contains("hello there", view.Html);
            Assert.DoesNotContain("bye", view.Html);
            Assert.Equal(2, Field<WeChat.Controls.MyToolStrip>(form, "toolbar").RecordCount);
            form.Dispose();
        }
    }
}
