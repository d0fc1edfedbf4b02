using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Controls.CRM;
using WeChat.DS;
using WeChat.Forms;
using WeChat.Models;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// The CRM family: the client sync against the stand-in back-end, the customer window's paging
    /// and search, the detail panel, the add-customer dialog and the tag window, on a fresh local
    /// database.
    /// </summary>
    [Collection("LocalDatabase")]
    public class CrmTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public CrmTests()
        {
            // The client sync a main window started elsewhere must not write into the file being
            // replaced.
            SynchClientData.Instance.Stop();
            WaitFor(() => !SynchClientData.Instance.DoSynch);
            SQLiteConnection.ClearAllPools();
            File.Delete(Config.getDBPath(true));
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, Private).Invoke(owner, null);
        }

        /// <summary>Pumps the window's messages until the condition holds (or 10 s pass).</summary>
        private static bool WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        private static BasicInfoItem Customer(int id, string remarkname)
        {
            return new BasicInfoItem { id = id, uid = "u" + id, remarkname = remarkname, createtime = new DateTime(2024, 1, id), ticks = id };
        }

        [Fact]
        public void ClientSync_PullsTwoPagesOfTagsIntoTheLocalDatabase()
        {
            TestServer.Instance.AddTagsGroup("8008", 1, "VIP");
            for (int id = 1; id <= 801; id++)
            {
                TestServer.Instance.AddTag("8008", id, "tag" + id, 1);
            }
            string site = Config.SiteID;
            Config.SiteID = "8008";
            try
            {
                typeof(SynchClientData).GetMethod("Synch", Private).Invoke(SynchClientData.Instance, null);
            }
            finally
            {
                Config.SiteID = site;
            }

            Dictionary<int, TagItem> tags = CRMManage.GetTags();
            Assert.Equal(801, tags.Count);
            Assert.Equal("tag801", tags[801].name);
            Assert.Equal("VIP", CRMManage.GetTagsData().tbgroups[0]["name"]);
        }

        [Fact]
        public void CrmWindow_PagesAndSearchesTheLocalCustomers()
        {
            TestServer.Instance.ToString();
            CRMManage.UpdateLocalBasicInfo(new List<BasicInfoItem> { Customer(1, "Ann"), Customer(2, "Bob"), Customer(3, "Bea") });
            frmCRM crm = new frmCRM();
            try
            {
                CRMBasicInfo table = Field<CRMBasicInfo>(crm, "basicInfoTable");
                MyToolStrip pager = Field<MyToolStrip>(crm, "toolStrip");
                crm.Show();
                pager.PageSize = 2;
                pager.CurrentPageIndex = 2;
                Call(crm, "QueryBasicInfo");
                Assert.True(WaitFor(() => table.BasicInfo.Rows.Count == 1));
                Assert.Equal(3, pager.RecordCount);
                Assert.Equal("Ann", table.BasicInfo.Rows[0]["remarkname"]);

                Field<ToolStripTextBox>(crm, "searchBox").Text = "B";
                Call(crm, "RefreshClients");
                Assert.True(WaitFor(() => pager.RecordCount == 2 && table.BasicInfo.Rows.Count == 2));
                Assert.Equal(1, pager.CurrentPageIndex);
            }
            finally
            {
                WaitFor(() => !Field<BackgroundWorker>(crm, "worker").IsBusy);
                crm.Dispose();
            }
        }

        [Fact]
        public void DetailPanel_ShowsTheCustomerWithItsPurchaseRecordAndTags()
        {
            CRMManage.UpdateLocalConsume(new List<ConsumeItem> { new ConsumeItem { id = 5, pid = 7, standard = "gold", ticks = 1 } });
            GlobalHelper.Tags = new Dictionary<int, TagItem> { { 3, new TagItem { id = 3, name = "hot" } } };
            CRMTabInfo panel = new CRMTabInfo();
            panel.BasicInfo = new BasicInfoItem { id = 7, remarkname = "Ann", tags = "3,9" };

            Assert.Equal("Ann", Field<TextBox>(panel, "page1TextBox1").Text);
            Assert.Equal("gold", Field<TextBox>(panel, "page2TextBox1").Text);
            Assert.Equal("3,9", panel.getClientTags());
            Assert.True(Field<Button>(panel, "page5ActionButton").Enabled);

            panel.BasicInfo = null;
            Assert.Equal("", Field<TextBox>(panel, "page1TextBox1").Text);
            Assert.False(Field<Button>(panel, "page1ActionButton").Enabled);
            panel.Dispose();
        }

        [Fact]
        public void ChatTabPanel_ShowsTheContactsCustomerRecord()
        {
            WXUser contact = new WXUser { id = 4, basicinfo = new BasicInfoItem { id = 9, remarkname = "Ann", mobile = "13800000000", sex = 1 } };
            CRMMainTabInfo panel = new CRMMainTabInfo();
            Form host = new Form();
            host.Controls.Add(panel);
            panel.CrmUser = contact;
            host.Show();
            Application.DoEvents();

            Assert.Equal("Ann", Field<TextBox>(panel, "customerIdTextBox").Text);
            Assert.Equal("13800000000", Field<TextBox>(panel, "totalDisputeTextBox").Text);
            Assert.Equal(1, Field<ComboBox>(panel, "customerLevelComboBox").SelectedIndex);

            panel.CrmUser = new WXUser { basicinfo = new BasicInfoItem { remarkname = "Bob" } };
            Assert.Equal("Bob", Field<TextBox>(panel, "customerIdTextBox").Text);
            host.Dispose();
        }

        [Fact]
        public void ChatTab_ShowsTheLocalCustomerRecordOfTheOpenChatsContact()
        {
            BasicInfoItem customer = Customer(6, "老客户张三");
            customer.owneruin = "1001";
            customer.nickname = "张三";
            customer.mobile = "13800000006";
            CRMManage.UpdateLocalBasicInfo(new List<BasicInfoItem> { Customer(5, "other"), customer });
            CRMManage.UpdateLocalConsume(new List<ConsumeItem> { new ConsumeItem { id = 8, pid = 6, standard = "gold", ticks = 1 } });
            WTabs tabs = new WTabs { Dock = DockStyle.Fill };
            Form host = new Form();
            host.Controls.Add(tabs);
            host.Show();
            tabs.GetType().GetMethod("OnThirdTabClick", Private).Invoke(tabs, new object[] { tabs, EventArgs.Empty });
            WXUser contact = new WXUser { Owner = "1001", NickName = "张三", RemarkName = "老客户张三" };
            tabs.FriendUser = contact;
            Application.DoEvents();

            CRMMainTabInfo panel = Field<CRMMainTabInfo>(tabs, "crmMainTabInfo");
            Assert.Equal("老客户张三", Field<TextBox>(panel, "customerIdTextBox").Text);
            Assert.Equal("13800000006", Field<TextBox>(panel, "totalDisputeTextBox").Text);
            Assert.Equal(6, contact.basicinfo.id);
            Assert.Equal("gold", contact.consume.standard);
            host.Dispose();
        }

        [Fact]
        public void AddClient_WithoutRemarkNameIsRefused()
        {
            frmAddClient add = new frmAddClient();
            add.Show();
            Application.DoEvents();
            Field<TextBox>(add, "TagTextBox").Text = "   ";
            Field<Button>(add, "SaveButton").PerformClick();
            Assert.Equal(DialogResult.None, add.DialogResult);
            Assert.Null(add.BasicInfo.remarkname);
            add.Dispose();
        }

        [Fact]
        public void TagsWindow_AddsAGroupMovesATagIntoItAndDeletesAGroupOnTheBackEnd()
        {
            string site = Config.SiteID;
            Config.SiteID = "8020";
            TestServer.Instance.AddTagsGroup("8020", 1, "VIP");
            TestServer.Instance.AddTagsGroup("8020", 2, "Lead");
            TestServer.Instance.AddTag("8020", 11, "gold", 1);
            CRMManage.UpdateLocalTagsGroup(new List<TagsGroupItem> { new TagsGroupItem { id = 1, name = "VIP" }, new TagsGroupItem { id = 2, name = "Lead" } });
            CRMManage.UpdateLocalTag(new List<TagItem> { new TagItem { id = 11, name = "gold", groupid = 1 } });
            frmTags tags = new frmTags();
            TreeView tree = Field<TreeView>(tags, "tagTree");
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is frmReplayFolderEdit)
                    {
                        answer.Stop();
                        Field<TextBox>(f, "txtName").Text = "Lost";
                        Field<Button>(f, "btnOK").PerformClick();
                        return;
                    }
                }
            };
            try
            {
                tags.Show();
                Assert.True(WaitFor(() => tree.Nodes.Count == 2));

                answer.Start();
                tags.GetType().GetMethod("toolStripButton1_Click", Private).Invoke(tags, new object[] { tags, EventArgs.Empty });
                Assert.True(WaitFor(() => tree.Nodes.Count == 3));
                Assert.Equal("Lost", tree.Nodes[2].Text);
                Assert.Equal(3, tree.Nodes[2].Tag);

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                tags.GetType().GetMethod("toolStripButton3_Click", Private).Invoke(tags, new object[] { tags, EventArgs.Empty });
                ContextMenuStrip menu = Field<ContextMenuStrip>(tags, "groupMenu");
                Assert.Equal(new[] { "Lead", "Lost" }, new[] { menu.Items[0].Text, menu.Items[1].Text });
                menu.Items[1].PerformClick();
                Assert.True(WaitFor(() => tree.Nodes.Count == 3 && tree.Nodes[2].Nodes.Count == 1));
                Assert.Equal("gold", tree.Nodes[2].Nodes[0].Text);
                Assert.Empty(tree.Nodes[0].Nodes);

                tree.SelectedNode = tree.Nodes[2];
                TestServer.Confirm = true;
                tags.GetType().GetMethod("toolStripButton5_Click", Private).Invoke(tags, new object[] { tags, EventArgs.Empty });
                Assert.True(WaitFor(() => tree.Nodes.Count == 2));
                Assert.Equal(new[] { "VIP", "Lead" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
                Assert.Empty(CRMManage.GetTags());
            }
            finally
            {
                TestServer.Confirm = false;
                Config.SiteID = site;
                answer.Dispose();
                tags.Dispose();
            }
        }

        [Fact]
        public void TagsWindow_ShowsEachGroupWithItsTags()
        {
            CRMManage.UpdateLocalTagsGroup(new List<TagsGroupItem> { new TagsGroupItem { id = 1, name = "VIP" }, new TagsGroupItem { id = 2, name = "Lead" } });
            CRMManage.UpdateLocalTag(new List<TagItem> { new TagItem { id = 11, name = "gold", groupid = 1 }, new TagItem { id = 21, name = "hot", groupid = 2 }, new TagItem { id = 12, name = "silver", groupid = 1 } });
            frmTags tags = new frmTags();
            TreeView tree = Field<TreeView>(tags, "tagTree");
            tags.Show();
            Assert.True(WaitFor(() => tree.Nodes.Count == 2));
            Assert.Equal("VIP", tree.Nodes[0].Text);
            Assert.Equal(new[] { "gold", "silver" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });
            Assert.Equal("m_21", tree.Nodes[1].Nodes[0].Name);
            tags.Dispose();
        }
    }
}
