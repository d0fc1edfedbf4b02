using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Forms;
using WeChat.Models;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The knowledge base on a fresh local database: KnowledgeManage as the knowledge window's jobs
    /// call it, the window itself, and the robot reply's SearchAnswer.
    /// </summary>
    [Collection("LocalDatabase")]
    public class KnowledgeTests
    {
        public KnowledgeTests()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(Config.getDBPath(true));
        }

        private static Knowledge Entry(long typeid, string question, string answer, string keywords)
        {
            return new Knowledge { typeid = typeid, question = question, answer = answer, keywords = keywords, span1 = 3, answer1 = "later" };
        }

        private static DataTable Page(long typeid, string where, out int total)
        {
            total = 0;
            return KnowledgeManage.GetKnowledgePage(1, 50, typeid, where, "", ref total);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        [Fact]
        public void Entry_AddedIsFoundEditedAndDeleted()
        {
            long type = KnowledgeManage.AddKnowledgeType("售后", 0);
            long other = KnowledgeManage.AddKnowledgeType("价格", 0);
            long id = KnowledgeManage.SaveKnowledge(Entry(type, "怎么退货", "七天内可退", "退货,退款"));
            KnowledgeManage.SaveKnowledge(Entry(other, "多少钱", "99元", "价格"));

            int total;
            DataTable page = Page(type, "", out total);
            Assert.Equal(1, total);
            Assert.Equal("七天内可退", page.Rows[0]["answer"]);
            // A search adds its condition to the page query.
            Assert.Equal(id, (long)Page(0, " and question like '%退货%'", out total).Rows[0]["id"]);
            Assert.Equal(1, total);
            Page(0, "", out total);
            Assert.Equal(2, total);
            // Page 2 of one-entry pages is the second entry.
            Assert.Equal("多少钱", KnowledgeManage.GetKnowledgePage(2, 1, 0, "", "", ref total).Rows[0]["question"]);

            Knowledge edited = Entry(type, "怎么退货", "十五天内可退", "退货");
            edited.id = id;
            Assert.Equal(id, KnowledgeManage.SaveKnowledge(edited));
            Assert.Equal("十五天内可退", KnowledgeManage.GetKnowledgeDic()[id].answer);
            Assert.Equal(3, KnowledgeManage.GetKnowledgeDic()[id].span1);

            KnowledgeManage.DeleteKnowledge(new List<long> { id });
            Assert.False(KnowledgeManage.GetKnowledgeDic().ContainsKey(id));
            Assert.Equal(0, Page(type, "", out total).Rows.Count);
        }

        [Fact]
        public void DeletedCategory_MovesItsEntriesToTheTop()
        {
            long type = KnowledgeManage.AddKnowledgeType("售后", 0);
            long id = KnowledgeManage.SaveKnowledge(Entry(type, "怎么退货", "七天内可退", ""));
            KnowledgeManage.UpdateKnowledgeType(type, "退换");
            Assert.Equal("退换", KnowledgeManage.GetKnowledgeTypeList().Single().name);

            KnowledgeManage.DeleteKnowledgeType(type);
            Assert.Empty(KnowledgeManage.GetKnowledgeTypeList());
            Assert.Equal(0L, KnowledgeManage.GetKnowledgeDic()[id].typeid);
        }

        [Fact]
        public void Export_ThenImportGivesTheSameEntries()
        {
            long type = KnowledgeManage.AddKnowledgeType("售后", 0);
            KnowledgeManage.SaveKnowledge(Entry(type, "怎么退货", "七天内可退", "退货"));
            KnowledgeManage.SaveKnowledge(Entry(0, "你好", "您好", ""));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            KnowledgeManage.ExportKnowledge(file);
            List<Knowledge> before = KnowledgeManage.GetKnowledgeDic().Values.ToList();

            SQLiteConnection.ClearAllPools();
            File.Delete(Config.getDBPath(true));
            Assert.Equal(2, KnowledgeManage.ImportKnowledge(file, ImportMode.ignore));
            List<Knowledge> after = KnowledgeManage.GetKnowledgeDic().Values.ToList();
            Assert.Equal(before.Select(k => k.question + k.answer + k.keywords + k.span1 + k.answer1), after.Select(k => k.question + k.answer + k.keywords + k.span1 + k.answer1));
            Assert.Equal("售后", KnowledgeManage.GetKnowledgeTypeList().Single().name);
            Assert.Equal(KnowledgeManage.GetKnowledgeTypeList().Single().id, after.First().typeid);

            // ignore skips the questions already stored; importall adds them again.
            Assert.Equal(0, KnowledgeManage.ImportKnowledge(file, ImportMode.ignore));
            Assert.Equal(2, KnowledgeManage.ImportKnowledge(file, ImportMode.importall));
            Assert.Equal(4, KnowledgeManage.GetKnowledgeDic().Count);
            Assert.Single(KnowledgeManage.GetKnowledgeTypeList());
            File.Delete(file);
        }

        [Fact]
        public void SearchAnswer_FindsTheEntryForItsQuestionOrKeywordAndNothingElse()
        {
            KnowledgeManage.SaveKnowledge(Entry(0, "怎么退货", "七天内可退", "退款, 换货"));
            SynchKnowledgeData synch = new SynchKnowledgeData();
            Assert.Null(synch.SearchAnswer("怎么退货", "user1"));
            synch.CacheDic = KnowledgeManage.GetKnowledgeDic();

            Assert.Equal("七天内可退", synch.SearchAnswer(" 怎么退货 ", "user1").answer);
            Assert.Equal("七天内可退", synch.SearchAnswer("我想换货可以吗", "user1").answer);
            Assert.Null(synch.SearchAnswer("今天天气好", "user1"));
            Assert.Null(synch.SearchAnswer("", "user1"));
        }

        [Fact]
        public void SynchPass_FillsTheCacheTheRobotReplyReads()
        {
            KnowledgeManage.SaveKnowledge(Entry(0, "你好", "您好", ""));
            SynchKnowledgeData synch = new SynchKnowledgeData();
            synch.Start(false);
            for (int i = 0; i < 100 && synch.CacheDic == null; i++)
                System.Threading.Thread.Sleep(50);
            Assert.Equal("您好", synch.SearchAnswer("你好", "user1").answer);
        }

        [Fact]
        public void KnowledgeWindow_OpensWithCategoriesAndAPageOfEntries()
        {
            long type = KnowledgeManage.AddKnowledgeType("售后", 0);
            KnowledgeManage.SaveKnowledge(Entry(type, "怎么退货", "七天内可退", ""));
            KnowledgeManage.SaveKnowledge(Entry(0, "你好", "您好", ""));
            frmKnowledge form = new frmKnowledge();
            form.Tag = SynchKnowledgeData.Instance;
            form.Show();
            TreeView tree = Field<TreeView>(form, "knowledgeTree");
            KnowledgeData data = Field<KnowledgeData>(form, "knowledgeData");
            for (int i = 0; i < 200 && data.Knowledge.Rows.Count < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(2, data.Knowledge.Rows.Count);
            Assert.Equal("售后", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(2, SynchKnowledgeData.Instance.CacheDic.Count);

            // Choosing the category loads its page only.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            for (int i = 0; i < 200 && data.Knowledge.Rows.Count != 1; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal("怎么退货", data.Knowledge[0]["question"]);
            form.Dispose();
        }

        [Fact]
        public void StudyWindow_GetsNoRecordsBehindItsHiddenPath_AndAClickTogglesARowsCheck()
        {
            _ = TestServer.Instance;
            frmKnowledgeStudy form = new frmKnowledgeStudy();
            form.Show();
            ListView list = Field<ListView>(form, "itemListView");
            // The record request's path and keys are hidden: the back-end gives no page.
            for (int i = 0; i < 100 && form.Cursor != Cursors.Default; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(list.VirtualMode);
            Assert.Equal(0, list.VirtualListSize);

            ListViewItem first = new ListViewItem(new string[] { "", "怎么退货", "", "" });
            typeof(frmKnowledgeStudy).GetMethod("ShowRecords", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new List<ListViewItem> { first, new ListViewItem(new string[] { "", "多少钱", "", "" }) }, 2 });
            Assert.Equal(2, list.VirtualListSize);
            MethodInfo click = typeof(frmKnowledgeStudy).GetMethod("OnListMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Rectangle row = list.GetItemRect(0);
            MouseEventArgs onRow = new MouseEventArgs(MouseButtons.Left, 1, row.X + 60, row.Y + row.Height / 2, 0);
            click.Invoke(form, new object[] { list, onRow });
            Assert.True(first.Checked);
            click.Invoke(form, new object[] { list, onRow });
            Assert.False(first.Checked);
            // Below the rows nothing changes.
            click.Invoke(form, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, 60, list.ClientSize.Height - 2, 0) });
            Assert.False(first.Checked);
            form.Dispose();
        }

        [Fact]
        public void AddDialog_ListsCategoriesAndOkHandsTheEntryBack()
        {
            KnowledgeManage.AddKnowledgeType("售后", 0);
            long type = KnowledgeManage.AddKnowledgeType("价格", 0);
            frmKnowledgeItemAdd form = new frmKnowledgeItemAdd();
            form.question = "多少钱";
            form.typeid = type;
            form.Show();
            ComboBox combo = Field<ComboBox>(form, "typeCombo");
            for (int i = 0; i < 200 && combo.Items.Count < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal("价格", combo.Text);
            Field<TextBox>(form, "titleTextBox").Text = "99元";
            Field<NumericUpDown>(form, "span1UpDown").Value = 5;
            Field<Button>(form, "okButton").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(type, form.typeid);
            Assert.Equal("多少钱", form.question);
            Assert.Equal("99元", form.answer);
            Assert.Equal(5, form.span1);
            form.Dispose();
        }
    }
}
