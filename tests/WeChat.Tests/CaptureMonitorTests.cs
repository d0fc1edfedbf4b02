using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using WeChat.Code;
using WeChat.Controls;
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

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        private static T Field<T>(Control form, string name)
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
            // Lets the first poll, started by Load, come back before the window goes.
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Equal(3, Field<ListView>(form, "mtvContact").SmallImageList.Images.Count);
            Assert.True(Field<Timer>(form, "timerTreeView").Enabled);
            form.Dispose();
        }

        private static void Mouse(CaptureImageTool tool, string name, MouseButtons button, int x, int y)
        {
            typeof(CaptureImageTool).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tool, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static void Drag(CaptureImageTool tool, int x1, int y1, int x2, int y2)
        {
            Mouse(tool, "OnMouseDown", MouseButtons.Left, x1, y1);
            Mouse(tool, "OnMouseMove", MouseButtons.Left, x2, y2);
            Mouse(tool, "OnMouseUp", MouseButtons.Left, x2, y2);
        }

        private static void ChooseStyle(CaptureImageTool tool, string button)
        {
            DrawToolsControl tools = Field<DrawToolsControl>(tool, "drawTools");
            CheckBox box = (CheckBox)typeof(DrawToolsControl).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tools);
            box.Checked = true;
            typeof(DrawToolsControl).GetMethod("OnStyleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tools, new object[] { box, EventArgs.Empty });
        }

        private static int Marks(CaptureImageTool tool)
        {
            object canvas = typeof(CaptureImageTool).GetField("canvas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
            return (int)canvas.GetType().GetMethod("Count").Invoke(canvas, null);
        }

        [Fact]
        public void CaptureImageTool_SelectDrawUndoAccept()
        {
            CaptureImageTool tool = new CaptureImageTool();
            Image accepted = null;
            tool.CaptureImageCompleted += image => accepted = image;
            tool.Show();
            Application.DoEvents();
            Drag(tool, 10, 10, 110, 60);
            Assert.True(Field<DrawToolsControl>(tool, "drawTools").Visible);
            ChooseStyle(tool, "btnRectangle");
            Drag(tool, 20, 20, 50, 40);
            ChooseStyle(tool, "btnText");
            Drag(tool, 60, 20, 100, 40);
            TextBox input = Field<TextBox>(tool, "textInput");
            Assert.True(input.Visible);
            input.Text = "hi";
            Click(tool, "ApplyTextProperties");
            Assert.Equal(2, Marks(tool));
            // Undo removes the last mark, the text.
            Click(tool, "OnSelectionChanged");
            Assert.Equal(1, Marks(tool));
            Click(tool, "AcceptCapture");
            Assert.Equal(new Size(100, 50), accepted.Size);
            tool.Dispose();
        }

        [Fact]
        public void CaptureImageTool_UndoWithoutMarksClearsSelectionAndExitGivesNull()
        {
            CaptureImageTool tool = new CaptureImageTool();
            bool called = false;
            Image accepted = null;
            tool.CaptureImageCompleted += image => { called = true; accepted = image; };
            tool.Show();
            Application.DoEvents();
            // A drag that starts outside the selection draws nothing.
            Drag(tool, 10, 10, 60, 60);
            ChooseStyle(tool, "btnEllipse");
            Drag(tool, 200, 200, 220, 220);
            Assert.Equal(0, Marks(tool));
            Click(tool, "OnSelectionChanged");
            Assert.True(Field<Rectangle>(tool, "selectRectangle").IsEmpty);
            Click(tool, "OnFormClosed");
            Assert.True(called);
            Assert.Null(accepted);
            tool.Dispose();
        }
    }
}
