using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 新增客户: the records the dialog returns, its tags, its load and the proxies its pieces call.
    /// </summary>
    public partial class frmAddClient : Form
    {
        private System.ComponentModel.IContainer components = null;

        public BasicInfoItem BasicInfo;
        public ConsumeItem Consume;
        public FriendCircleItem FriendCircle;
        public DemandItem Demand;

        public frmAddClient()
        {
            InitializeComponent();
        }

        private void frmAddClient_Load(object sender, EventArgs e)
        {
            InitializeControls();
        }

        /// <summary>
        /// The tag ids shown in the tags page, joined by ','.
        /// </summary>
        private string GetTagList()
        {
            List<string> ids = new List<string>();
            foreach (Control c in TagsFlowPanel.Controls)
                ids.Add(c.Name);
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Shows one label for each tag id of the text (comma separated).
        /// </summary>
        private void SetClientTags(string tags)
        {
            TagsFlowPanel.Controls.Clear();
            if (string.IsNullOrEmpty(tags))
                return;
            foreach (string id in tags.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (TagsFlowPanel.Controls.ContainsKey(id))
                    continue;
                TagItem tag;
                Label label = new Label();
                label.AutoSize = true;
                label.ForeColor = Color.White;
                label.BackColor = Color.LightGreen;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Name = id;
                label.Text = GlobalHelper.Tags != null && GlobalHelper.Tags.TryGetValue(CheckInt(id), out tag) ? tag.name : id;
                TagsFlowPanel.Controls.Add(label);
            }
        }

        internal static Color GetHintColor() => Color.Red;

        internal static object BeginControlInvoke(object b, object c) => ((Control)b).BeginInvoke((Delegate)c);

        internal static object ConcatStrings(object b, object c)
        {
            return string.Concat((string)b, (string)c);
        }

        internal static void LogMessage(object b)
        {
            LogHelper.Log((string)b);
        }

        internal static object GetOwnerUin(object b) => ((WXOwnerItem)b).owneruin;

        internal static object GetOwnerWxId(object b) => ((WXOwnerItem)b).wxowner;

        internal static void SetComboBoxDisplayMember(object b, object c) => ((ListControl)b).DisplayMember = (string)c;

        internal static void SetComboBoxValueMember(object b, object c) => ((ListControl)b).ValueMember = (string)c;

        internal static void SetComboBoxDataSource(object b, object c) => ((ComboBox)b).DataSource = c;

        internal static void SetListControlSelectedIndex(object b, int c) => ((ListControl)b).SelectedIndex = c;

        internal static object GetComboBoxItems(object b) => ((ComboBox)b).Items;

        internal static void AddComboBoxItemsRange(object b, object c) => ((ComboBox.ObjectCollection)b).AddRange((object[])c);

        internal static int AddComboBoxItem(object b, object c) => ((ComboBox.ObjectCollection)b).Add(c);

        internal static object SplitString(object b, object c) => ((string)b).Split((char[])c);

        internal static void SetDateTimePickerFormat(object b, DateTimePickerFormat c) => ((DateTimePicker)b).Format = c;

        internal static void SetDateTimePickerCustomFormat(object b, object c) => ((DateTimePicker)b).CustomFormat = (string)c;

        internal static DateTime GetDefaultBirthday()
        {
            return GlobalHelper.DefaultBirthday;
        }

        internal static void SetDateTimePickerValue(object b, DateTime c) => ((DateTimePicker)b).Value = c;

        internal static object GetOperatorName(object b) => ((OperatorItem)b).name;

        internal static object GetDictionaryTitle(object b) => ((DictionaryItem)b).title;

        internal static object GetConsumeLookup()
        {
            return TextResources.StringResources.ResourceText2();
        }

        internal static object GetLookupListOne()
        {
            return TextResources.StringResources.ResourceText32();
        }

        internal static object GetLookupListTwo()
        {
            return TextResources.StringResources.ResourceTextOther();
        }

        internal static object GetLookupListThree()
        {
            return TextResources.StringResources.ResourceText3();
        }

        internal static object GetLookupListFour()
        {
            return TextResources.StringResources.ResourceText6();
        }

        internal static object GetLookupListFive()
        {
            return TextResources.StringResources.ResourceText5();
        }

        internal static object GetLookupListSix()
        {
            return TextResources.StringResources.ResourceText4();
        }
    }
}
