using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using Xunit;

namespace WeChat.Tests
{
    public class CaptureMonitorTests
    {
        private static object Call(string name, params object[] args)
        {
            return typeof(frmMonitor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>
        /// Merges one poll's operators into the cache as LoadMonitorData does: find by id, else add.
        /// </summary>
        private static void MergeOperators(params string[] ids)
        {
            foreach (string id in ids)
            {
                object table = Call("GetOperatorTable", MonitorData.CacheData);
                if (Call("FindOperatorRow", table, id) == null)
                {
                    Call("AddRow", Call("GetRows", table), new object[] { id });
                }
            }
            if ((bool)Call("HasPendingChanges", MonitorData.CacheData))
            {
                Call("SaveChanges", MonitorData.CacheData);
            }
        }

        [Fact]
        public void MonitorData_SecondSnapshotDoesNotDuplicateOperators()
        {
            MonitorData.ClearData();
            MergeOperators("1", "2");
            MergeOperators("2", "3");
            Assert.Equal(3, MonitorData.Operators.Rows.Count);
            Assert.False(MonitorData.CacheData.HasChanges());
            MonitorData.ClearData();
            Assert.Equal(0, MonitorData.Operators.Rows.Count);
        }

        [Fact]
        public void MonitorData_KeysChatsAndCustomers()
        {
            MonitorData.ClearData();
            MonitorData.Chats.Rows.Add("c1");
            MonitorData.Customers.Rows.Add(7L);
            Assert.NotNull(Call("FindChatRow", MonitorData.Chats, "c1"));
            Assert.NotNull(Call("FindCustomerRow", MonitorData.Customers, 7L));
            Assert.Throws<ConstraintException>(() => MonitorData.Chats.Rows.Add("c1"));
            MonitorData.ClearData();
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Lets the preview's image download finish before the next step.
            for (int i = 0; i < 30; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Answers the next plan dialog with the given name.
        /// </summary>
        private static void AnswerPlan(string name)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmFloatPlan plan = Application.OpenForms.OfType<frmFloatPlan>().FirstOrDefault();
                if (plan == null)
                {
                    return;
                }
                timer.Dispose();
                plan.PlanName = name;
                plan.QRCode = "/img/" + name + ".png";
                plan.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        [Fact]
        public void FloatIcon_AddsEditsAndMovesRows()
        {
            frmFloatIcon form = new frmFloatIcon();
            form.Show();
            Application.DoEvents();
            ListView list = Field<ListView>(form, "iconList");
            AnswerPlan("a");
            Click(form, "addButton_Click");
            AnswerPlan("b");
            Click(form, "addButton_Click");
            Assert.Equal(new[] { "a", "b" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.True(list.Items[1].Selected);
            Assert.EndsWith("/img/b.png", Field<PictureBox>(form, "previewPictureBox").ImageLocation);
            // The last row can move up but not down.
            Assert.True(Field<Button>(form, "removeButton").Enabled);
            Assert.False(Field<Button>(form, "moveUpButton").Enabled);
            Click(form, "removeButton_Click");
            Assert.Equal("b", list.Items[0].Text);
            AnswerPlan("c");
            Click(form, "moveDownButton_Click");
            Assert.Equal("c", list.Items[0].Text);
            Click(form, "clearButton_Click");
            Assert.Equal(new[] { "a" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            form.Dispose();
        }

        [Fact]
        public void Monitor_OpensAndPollsTheBackEnd()
        {
            TestServer.Instance.ToString();
            frmMonitor form = new frmMonitor();
            form.Show();
            Application.DoEvents();
            Assert.Equal(3, Field<ListView>(form, "mtvContact").SmallImageList.Images.Count);
            Assert.True(Field<Timer>(form, "timerTreeView").Enabled);
            form.Dispose();
        }
    }
}
