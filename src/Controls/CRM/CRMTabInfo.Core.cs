using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    /// <summary>
    /// 客户资料面板: the controls, the customer on show with its purchase, social-circle and needs
    /// records, the tags, the pick lists, and the upload of a save.
    /// </summary>
    public partial class CRMTabInfo : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button manageTagsButton;
        private System.Windows.Forms.Button page1ActionButton;
        private System.Windows.Forms.Button page2ActionButton;
        private System.Windows.Forms.Button page3ActionButton;
        private System.Windows.Forms.Button page4ActionButton;
        private System.Windows.Forms.Button page5ActionButton;
        private System.Windows.Forms.ComboBox categoryComboBox;
        private System.Windows.Forms.ComboBox operatorComboBox;
        private System.Windows.Forms.ComboBox optionComboBox;
        private System.Windows.Forms.ComboBox ownerComboBox;
        private System.Windows.Forms.ComboBox periodComboBox;
        private System.Windows.Forms.ComboBox sourceComboBox;
        private System.Windows.Forms.ComboBox statusComboBox;
        private System.Windows.Forms.DateTimePicker startDatePicker;
        private System.Windows.Forms.FlowLayoutPanel tagsFlowPanel;
        private System.Windows.Forms.Label page1HintLabel;
        private System.Windows.Forms.Label page1Label10;
        private System.Windows.Forms.Label page1Label11;
        private System.Windows.Forms.Label page1Label12;
        private System.Windows.Forms.Label page1Label13;
        private System.Windows.Forms.Label page1Label14;
        private System.Windows.Forms.Label page1Label15;
        private System.Windows.Forms.Label page1Label16;
        private System.Windows.Forms.Label page1Label17;
        private System.Windows.Forms.Label page1Label18;
        private System.Windows.Forms.Label page1Label19;
        private System.Windows.Forms.Label page1Label1;
        private System.Windows.Forms.Label page1Label20;
        private System.Windows.Forms.Label page1Label2;
        private System.Windows.Forms.Label page1Label3;
        private System.Windows.Forms.Label page1Label4;
        private System.Windows.Forms.Label page1Label5;
        private System.Windows.Forms.Label page1Label6;
        private System.Windows.Forms.Label page1Label7;
        private System.Windows.Forms.Label page1Label8;
        private System.Windows.Forms.Label page1Label9;
        private System.Windows.Forms.Label page1SeparatorLabel1;
        private System.Windows.Forms.Label page1SeparatorLabel2;
        private System.Windows.Forms.Label page1ValueLabel1;
        private System.Windows.Forms.Label page1ValueLabel2;
        private System.Windows.Forms.Label page1ValueLabel3;
        private System.Windows.Forms.Label page1ValueLabel4;
        private System.Windows.Forms.Label page2HintLabel;
        private System.Windows.Forms.Label page2Label10;
        private System.Windows.Forms.Label page2Label11;
        private System.Windows.Forms.Label page2Label1;
        private System.Windows.Forms.Label page2Label2;
        private System.Windows.Forms.Label page2Label3;
        private System.Windows.Forms.Label page2Label4;
        private System.Windows.Forms.Label page2Label5;
        private System.Windows.Forms.Label page2Label6;
        private System.Windows.Forms.Label page2Label7;
        private System.Windows.Forms.Label page2Label8;
        private System.Windows.Forms.Label page2Label9;
        private System.Windows.Forms.Label page2SeparatorLabel;
        private System.Windows.Forms.Label page3HintLabel;
        private System.Windows.Forms.Label page3Label1;
        private System.Windows.Forms.Label page3Label2;
        private System.Windows.Forms.Label page3Label3;
        private System.Windows.Forms.Label page3Label4;
        private System.Windows.Forms.Label page3Label5;
        private System.Windows.Forms.Label page3Label6;
        private System.Windows.Forms.Label page3SeparatorLabel;
        private System.Windows.Forms.Label page4HintLabel;
        private System.Windows.Forms.Label page4Label1;
        private System.Windows.Forms.Label page4Label2;
        private System.Windows.Forms.Label page4Label3;
        private System.Windows.Forms.Label page4Label4;
        private System.Windows.Forms.Label page4Label5;
        private System.Windows.Forms.Label page4SeparatorLabel;
        private System.Windows.Forms.Label page5HintLabel;
        private System.Windows.Forms.Label page5SeparatorLabel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox page1TextBox1;
        private System.Windows.Forms.TextBox page1TextBox2;
        private System.Windows.Forms.TextBox page1TextBox3;
        private System.Windows.Forms.TextBox page1TextBox4;
        private System.Windows.Forms.TextBox page1TextBox5;
        private System.Windows.Forms.TextBox page1TextBox6;
        private System.Windows.Forms.TextBox page1TextBox7;
        private System.Windows.Forms.TextBox page1TextBox8;
        private System.Windows.Forms.TextBox page2TextBox10;
        private System.Windows.Forms.TextBox page2TextBox11;
        private System.Windows.Forms.TextBox page2TextBox1;
        private System.Windows.Forms.TextBox page2TextBox2;
        private System.Windows.Forms.TextBox page2TextBox3;
        private System.Windows.Forms.TextBox page2TextBox4;
        private System.Windows.Forms.TextBox page2TextBox5;
        private System.Windows.Forms.TextBox page2TextBox6;
        private System.Windows.Forms.TextBox page2TextBox7;
        private System.Windows.Forms.TextBox page2TextBox8;
        private System.Windows.Forms.TextBox page2TextBox9;
        private System.Windows.Forms.TextBox page3TextBox1;
        private System.Windows.Forms.TextBox page3TextBox2;
        private System.Windows.Forms.TextBox page3TextBox3;
        private System.Windows.Forms.TextBox page3TextBox4;
        private System.Windows.Forms.TextBox page3TextBox5;
        private System.Windows.Forms.TextBox page3TextBox6;
        private System.Windows.Forms.TextBox page4TextBox1;
        private System.Windows.Forms.TextBox page4TextBox2;
        private System.Windows.Forms.TextBox page4TextBox3;
        private System.Windows.Forms.TextBox page4TextBox4;
        private System.Windows.Forms.TextBox page4TextBox5;

        private BasicInfoItem ObjCRM;
        private ConsumeItem consumeInfo;
        private FriendCircleItem friendCircleInfo;
        private DemandItem demandInfo;

        public CRMTabInfo()
        {
            BuildCrmTabLayout();
        }

        /// <summary>
        /// The customer on show; null clears the panel and disables its save buttons.
        /// </summary>
        public BasicInfoItem BasicInfo
        {
            get { return ObjCRM; }
            set
            {
                ObjCRM = value;
                consumeInfo = value == null ? null : CRMManage.GetConsumeItem(value.id);
                friendCircleInfo = value == null ? null : CRMManage.GetFriendCircleItem(value.id);
                demandInfo = value == null ? null : CRMManage.GetDemandItem(value.id);
                ShowCustomer();
            }
        }

        /// <summary>
        /// The window that hosts the panel (the list window's cache is refreshed after a save).
        /// </summary>
        public Form OwnerForm
        {
            get { return FindForm(); }
        }

        /// <summary>
        /// Fills the pick lists again (after a sync brought new owners, operators or categories).
        /// </summary>
        public void BindData()
        {
            LoadFilters();
        }

        private void HandleControlLoad(object sender, EventArgs e)
        {
            LoadFilters();
        }

        private void ShowCustomer()
        {
            BasicInfoItem b = ObjCRM ?? new BasicInfoItem();
            ConsumeItem c = consumeInfo ?? new ConsumeItem();
            FriendCircleItem f = friendCircleInfo ?? new FriendCircleItem();
            DemandItem d = demandInfo ?? new DemandItem();

            page1TextBox1.Text = b.remarkname;
            page1TextBox2.Text = b.nickname;
            page1TextBox3.Text = b.wxnum;
            page1TextBox4.Text = b.mobile;
            page1TextBox5.Text = b.qq;
            page1TextBox6.Text = b.job;
            page1TextBox7.Text = b.address;
            page1TextBox8.Text = b.remark;
            SelectKey(ownerComboBox, b.owneruin ?? string.Empty);
            if (sourceComboBox.Items.Count > 0)
                sourceComboBox.SelectedIndex = b.sex >= 0 && b.sex < sourceComboBox.Items.Count ? b.sex : 0;
            SelectText(periodComboBox, b.age);
            SelectText(statusComboBox, b.education);
            SelectText(optionComboBox, b.income);
            if (b.birthday >= startDatePicker.MinDate && b.birthday <= startDatePicker.MaxDate)
                startDatePicker.Value = b.birthday;
            SelectKey(operatorComboBox, b.creator);
            SelectKey(categoryComboBox, b.category);
            page1ValueLabel1.Text = b.createtime == DateTime.MinValue ? string.Empty : b.createtime.ToString();
            page1ValueLabel2.Text = OperatorName(b.creator);
            page1ValueLabel3.Text = b.lastedittime == DateTime.MinValue ? string.Empty : b.lastedittime.ToString();
            page1ValueLabel4.Text = OperatorName(b.lasteditor);

            page2TextBox1.Text = c.standard;
            page2TextBox2.Text = c.habit;
            page2TextBox3.Text = c.hzpppqx;
            page2TextBox4.Text = c.zjgmhzp;
            page2TextBox5.Text = c.hfpppqx;
            page2TextBox6.Text = c.zjgmhfp;
            page2TextBox7.Text = c.cyppqx;
            page2TextBox8.Text = c.zjgmyf;
            page2TextBox9.Text = c.spppqx;
            page2TextBox10.Text = c.zjgmsp;
            page2TextBox11.Text = c.zhfx;

            page3TextBox1.Text = f.pyqxh;
            page3TextBox2.Text = f.pyqhysj;
            page3TextBox3.Text = f.grhxfx;
            page3TextBox4.Text = f.custom1;
            page3TextBox5.Text = f.custom2;
            page3TextBox6.Text = f.custom3;

            page4TextBox1.Text = d.xjdxq;
            page4TextBox2.Text = d.qzxq;
            page4TextBox3.Text = d.custom1;
            page4TextBox4.Text = d.custom2;
            page4TextBox5.Text = d.custom3;

            setClientTags(b.tags);

            page1HintLabel.Text = page2HintLabel.Text = page3HintLabel.Text = page4HintLabel.Text = page5HintLabel.Text = "";
            page1ActionButton.Enabled = page2ActionButton.Enabled = page3ActionButton.Enabled = page4ActionButton.Enabled = page5ActionButton.Enabled = manageTagsButton.Enabled = ObjCRM != null;
        }

        private static string OperatorName(int id)
        {
            OperatorItem op;
            if (GlobalHelper.AllOperators != null && GlobalHelper.AllOperators.TryGetValue(id, out op))
                return op.name;
            return id.ToString() == PublicClass.OperatorID ? Config.UserName : string.Empty;
        }

        /// <summary>
        /// Selects the entry of a bound box whose key is the given one (the first entry when none is).
        /// </summary>
        private static void SelectKey<T>(ComboBox box, T key)
        {
            List<KeyValuePair<T, string>> items = box.DataSource as List<KeyValuePair<T, string>>;
            if (items == null || items.Count == 0)
                return;
            int index = items.FindIndex(item => EqualityComparer<T>.Default.Equals(item.Key, key));
            box.SelectedIndex = index < 0 ? 0 : index;
        }

        private static void SelectText(ComboBox box, string text)
        {
            if (box.Items.Count == 0)
                return;
            int index = string.IsNullOrEmpty(text) ? 0 : box.Items.IndexOf(text);
            box.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// The tag ids of the panel, joined by ','.
        /// </summary>
        public string getClientTags()
        {
            List<string> ids = new List<string>();
            foreach (Control c in tagsFlowPanel.Controls)
                ids.Add(c.Name);
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Shows the tags whose ids the text holds (comma separated), one label each.
        /// </summary>
        public void setClientTags(string tags)
        {
            tagsFlowPanel.Controls.Clear();
            if (string.IsNullOrEmpty(tags))
                return;
            foreach (string id in tags.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (tagsFlowPanel.Controls.ContainsKey(id))
                    continue;
                TagItem tag;
                Label label = new Label();
                label.AutoSize = true;
                label.ForeColor = Color.White;
                label.BackColor = Color.LightGreen;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Name = id;
                label.Text = GlobalHelper.Tags != null && GlobalHelper.Tags.TryGetValue(CheckData.Check_Int(id), out tag) ? tag.name : id;
                tagsFlowPanel.Controls.Add(label);
            }
        }

        private string GetSelectedTags()
        {
            return getClientTags();
        }

        /// <summary>
        /// 保存数据: one save of the panel, the new values and the changed fields of each record.
        /// </summary>
        private sealed class CustomerSnapshot
        {
            public CRMTabInfo Owner;
            public BasicInfoItem nbasicInfo;
            public ConsumeItem nconsume;
            public FriendCircleItem nfriendCircle;
            public DemandItem ndemand;
            public Hashtable htbasic;
            public Hashtable hconsume;
            public Hashtable hfriendcircle;
            public Hashtable hndemand;
            public JObject updateBasic;
            public JObject updateconsume;
            public JObject updatefriendcircle;
            public JObject updatedemand;

            /// <summary>
            /// Posts the changed records and hands the reply to the panel's thread.
            /// </summary>
            public void SaveChanges()
            {
                CrmItemAccessors reply = new CrmItemAccessors();
                reply.Tab = this;
                reply.success = WeChatWebAPISendPost.EditCustInfo(updateBasic, updateconsume, updatefriendcircle, updatedemand, null, out reply.jData, out reply.Message);
                Owner.Invoke(new Action(reply.LoadTabData));
            }
        }

        private sealed partial class CrmItemAccessors
        {
            internal CustomerSnapshot Tab;
            internal bool success;
            internal JObject jData;
            internal string Message;
        }

        internal static void InvokeOnUiThread(object control, object action)
        {
            ((Control)control).Invoke((Action)action);
        }

        internal static object GetOwnerKey(object owner)
        {
            return ((WXOwnerItem)owner).owneruin;
        }

        internal static object GetOwnerName(object owner)
        {
            return ((WXOwnerItem)owner).wxowner;
        }

        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        internal static void SetValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        internal static void SetDataSource(object listControl, object dataSource)
        {
            ((ListControl)listControl).DataSource = dataSource;
        }

        internal static void ClearItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        internal static void AddItem(object items, object item)
        {
            ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static void AddItemRange(object items, object range)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])range);
        }

        internal static object SplitText(object text, char[] separator)
        {
            return ((string)text).Split(separator);
        }

        internal static void SetPickerFormat(object picker, DateTimePickerFormat format)
        {
            ((DateTimePicker)picker).Format = format;
        }

        internal static void SetCustomFormat(object picker, object format)
        {
            ((DateTimePicker)picker).CustomFormat = (string)format;
        }

        internal static object GetOperatorName(object op)
        {
            return ((OperatorItem)op).name;
        }

        internal static object GetDictionaryName(object item)
        {
            return ((DictionaryItem)item).title;
        }

        internal static void AddClickHandler(object control, EventHandler handler)
        {
            ((Control)control).Click += handler;
        }

        internal static void AddLoadHandler(object control, EventHandler handler)
        {
            ((UserControl)control).Load += handler;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeOwnLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static object GetOwnControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetUserControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetUserControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return typeof(CRMTabInfo).TypeHandle;
        }
    }
}
