using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Controls;
using WeChat.DS;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The quick replies of the chat tabs (WTabs) against the stand-in's FastWord.ashx.
    /// </summary>
    public class QuickReplyTests
    {
        private static object Field(WTabs tabs, string name)
        {
            return typeof(WTabs).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabs);
        }

        private static void Call(WTabs tabs, string name, params object[] args)
        {
            typeof(WTabs).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, args);
        }

        private static object Nested(string type, params object[] fields)
        {
            Type t = typeof(WTabs).GetNestedType(type, BindingFlags.NonPublic);
            object o = Activator.CreateInstance(t, true);
            for (int i = 0; i < fields.Length; i += 2)
            {
                t.GetField((string)fields[i]).SetValue(o, fields[i + 1]);
            }
            return o;
        }

        private static void PostFastWord(WTabs tabs, JObject change)
        {
            typeof(WTabs).GetMethod("PostFastWord", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { change.ToString() });
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        private static WTabs NewTabs()
        {
            TestServer.Instance.ToString();
            WTabs tabs = new WTabs();
            tabs.Handle.ToString();
            return tabs;
        }

        private static FastReplyData.replyRow AddPhrase(WTabs tabs, int id, string title, string content)
        {
            FastReplyData data = (FastReplyData)Field(tabs, "replyData");
            FastReplyData.replyRow row = data.Reply.NewReplyRow();
            row["id"] = id;
            row["TypeId"] = "0";
            row["Title"] = title;
            row["Content"] = content;
            row["MessageType"] = "1";
            row["seq"] = id;
            data.Reply.Rows.Add(row);
            return row;
        }

        [Fact]
        public void AddedPhraseIsKeptByTheBackEndAndShownInTheTree()
        {
            WTabs tabs = NewTabs();
            TreeView tree = (TreeView)Field(tabs, "folderTree");
            string title = "phrase " + Guid.NewGuid().ToString("N");
            object record = Nested("ReplyRecord", "owner", tabs);
            object state = Nested("ReplyEditState", "record", record, "title", title, "content", "hello", "contenttype", "1");
            Action apply = (Action)Delegate.CreateDelegate(typeof(Action), state, state.GetType().GetMethod("Apply", BindingFlags.NonPublic | BindingFlags.Instance));
            apply.BeginInvoke(null, null);
            WaitFor(() => tree.Nodes.Count == 1);
            Assert.Equal(title, tree.Nodes[0].Text);
            Assert.Contains(TestServer.Instance.QuickReplies()["phrase"], p => (string)p["Title"] == title && (string)p["Content"] == "hello");
            tabs.Dispose();
        }

        [Fact]
        public void ClickOnTextPhraseRaisesFastReplayWithItsContent()
        {
            WTabs tabs = NewTabs();
            AddPhrase(tabs, 1, "greeting", "good morning");
            string sent = null;
            tabs.FastReplay += (cmd, content) => sent = content;
            TreeNode node = new TreeNode("greeting") { Tag = 1 };
            Call(tabs, "HandleFolderNodeClick", tabs, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Assert.Equal("good morning", sent);
            tabs.Dispose();
        }

        private static void Apply(object state)
        {
            Action apply = (Action)Delegate.CreateDelegate(typeof(Action), state, state.GetType().GetMethod("Apply", BindingFlags.NonPublic | BindingFlags.Instance));
            apply.BeginInvoke(null, null);
        }

        /// <summary>A folder and, for each title, a phrase in it, added as the edit dialogs add them.</summary>
        private static TreeNode AddFolderWithPhrases(WTabs tabs, string folderName, params string[] titles)
        {
            TreeView tree = (TreeView)Field(tabs, "folderTree");
            Apply(Nested("FolderNodeState", "record", Nested("FolderRecord", "owner", tabs), "name", folderName));
            WaitFor(() => tree.Nodes.Count == 1);
            TreeNode folder = tree.Nodes[0];
            for (int i = 0; i < titles.Length; i++)
            {
                object record = Nested("ReplyRecord", "owner", tabs, "seq", i, "typeid", Convert.ToInt32(folder.Tag), "pnode", folder);
                Apply(Nested("ReplyEditState", "record", record, "title", titles[i], "content", "text " + titles[i], "contenttype", "1"));
                int count = i + 1;
                WaitFor(() => folder.Nodes.Count == count);
            }
            return folder;
        }

        [Fact]
        public void MoveUpUploadsTheNewOrder()
        {
            WTabs tabs = NewTabs();
            TreeView tree = (TreeView)Field(tabs, "folderTree");
            string first = "退货 " + Guid.NewGuid().ToString("N"), second = "运费 " + Guid.NewGuid().ToString("N");
            TreeNode folder = AddFolderWithPhrases(tabs, "售后问题", first, second);
            tree.SelectedNode = folder.Nodes[1];
            Call(tabs, "OnMoveUpClick", tabs, EventArgs.Empty);
            Assert.Equal(second, folder.Nodes[0].Text);
            Func<string, int> keptSeq = title => (int)TestServer.Instance.QuickReplies()["phrase"].First(p => (string)p["Title"] == title)["seq"];
            WaitFor(() => keptSeq(second) == 0 && keptSeq(first) == 1);
            tabs.Dispose();
        }

        [Fact]
        public void DeletingAPhraseDropsItOnTheBackEndAndKeepsItsFolder()
        {
            WTabs tabs = NewTabs();
            TreeView tree = (TreeView)Field(tabs, "folderTree");
            string name = "售后问题 " + Guid.NewGuid().ToString("N"), title = "退货 " + Guid.NewGuid().ToString("N");
            TreeNode folder = AddFolderWithPhrases(tabs, name, title);
            tree.SelectedNode = folder.Nodes[0];
            TestServer.Confirm = true;
            try
            {
                Call(tabs, "OnDeleteItemClick", tabs, EventArgs.Empty);
                WaitFor(() => folder.Nodes.Count == 0);
            }
            finally
            {
                TestServer.Confirm = false;
            }
            JObject kept = TestServer.Instance.QuickReplies();
            Assert.DoesNotContain(kept["phrase"], p => (string)p["Title"] == title);
            Assert.Contains(kept["category"], c => (string)c["Name"] == name);
            Assert.Same(folder, tree.Nodes[0]);
            tabs.Dispose();
        }

        [Fact]
        public void ClickOnFolderSendsNothing()
        {
            WTabs tabs = NewTabs();
            TreeNode folder = AddFolderWithPhrases(tabs, "售后问题", "退货");
            string sent = null;
            tabs.FastReplay += (cmd, content) => sent = content;
            Call(tabs, "HandleFolderNodeClick", tabs, new TreeNodeMouseClickEventArgs(folder, MouseButtons.Left, 1, 0, 0));
            // A folder whose id (from the back end) is also a phrase's id sends nothing either.
            AddPhrase(tabs, 900, "greeting", "good morning");
            Call(tabs, "HandleFolderNodeClick", tabs, new TreeNodeMouseClickEventArgs(new TreeNode("folder") { Tag = "900" }, MouseButtons.Left, 1, 0, 0));
            Application.DoEvents();
            Assert.Null(sent);
            tabs.Dispose();
        }

        [Fact]
        public void WebTabLoadsThePageTheBackEndNames()
        {
            WTabs tabs = NewTabs();
            WeChat.Code.PublicClass.SessionID = Guid.NewGuid().ToString();
            Assert.Null(WeChat.Forms.frmLogin.SignIn("1000", "admin", "admin"));
            object browser = Field(tabs, "browser");
            Call(tabs, "OnFourthTabClick", tabs, EventArgs.Empty);
            WaitFor(() => ((string)browser.GetType().GetProperty("Address").GetValue(browser) ?? "").StartsWith(TestServer.Instance.BaseUrl + "linkman.html?"));
            tabs.Dispose();
        }

        [Fact]
        public void ImportPostsTheWorkbooksOrdersToTheBackEnd()
        {
            WTabs tabs = NewTabs();
            WeChat.Code.PublicClass.SessionID = Guid.NewGuid().ToString();
            Assert.Null(WeChat.Forms.frmLogin.SignIn("1000", "admin", "admin"));
            string numb = "N" + Guid.NewGuid().ToString("N");
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            string[][] sheets = { new[] { "明细资料", "Type", "Numb", "Value", "Quantity" }, new[] { "明细中文", "Type", "WHType", "numb", "ItemCode", "ItemName", "Quantity" } };
            foreach (string[] columns in sheets)
            {
                NPOI.SS.UserModel.ISheet sheet = book.CreateSheet(columns[0]);
                NPOI.SS.UserModel.IRow header = sheet.CreateRow(0);
                for (int i = 1; i < columns.Length; i++)
                {
                    header.CreateCell(i - 1).SetCellValue(columns[i]);
                }
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(1);
                for (int i = 1; i < columns.Length; i++)
                {
                    row.CreateCell(i - 1).SetCellValue(columns[i] == "Numb" || columns[i] == "numb" ? numb : columns[i].StartsWith("Item") ? "item" : "1");
                }
            }
            string file = System.IO.Path.GetTempFileName();
            using (System.IO.FileStream fs = System.IO.File.Create(file))
            {
                book.Write(fs);
            }
            object settings = Nested("ImportSettings", "Owner", tabs, "filename", file, "mode", WeChat.Code.ImportMode.importall);
            object request = Nested("ImportRequest", "Context", settings, "kind", 0);
            request.GetType().GetMethod("ImportAndUpload", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(request, null);
            Assert.Contains(TestServer.Instance.SalesOrders(), o => (string)o["Numb"] == numb);
            tabs.Dispose();
        }
    }
}
