using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    /// <summary>
    /// 聊天客户资料: the contact of the chat (CrmUser) with its customer records, the tags, the load,
    /// the save's state and the proxies the pieces call.
    /// </summary>
    public partial class CRMMainTabInfo : UserControl
    {
        private WXUser customerItem;
        private BasicInfoItem basicInfoItem;
        private ConsumeItem consumeItem;
        private FriendCircleItem friendCircleItem;
        private DemandItem demandItem;

        public CRMMainTabInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chat's contact; its customer records are shown (a contact with none gets a new,
        /// empty customer record that the first save sends whole).
        /// </summary>
        public WXUser CrmUser
        {
            get { return customerItem; }
            set
            {
                customerItem = value;
                // The records stay on the contact; the first time they are read from the local
                // customer tables.
                if (value != null && value.basicinfo == null)
                {
                    value.basicinfo = CRMManage.GetBasicInfoItem(value.Owner, value.NickName);
                    if (value.basicinfo != null)
                    {
                        value.consume = CRMManage.GetConsumeItem(value.basicinfo.id);
                        value.friendCircle = CRMManage.GetFriendCircleItem(value.basicinfo.id);
                        value.demand = CRMManage.GetDemandItem(value.basicinfo.id);
                    }
                }
                basicInfoItem = value == null ? null : (value.basicinfo ?? new BasicInfoItem());
                consumeItem = value == null ? null : value.consume;
                friendCircleItem = value == null ? null : value.friendCircle;
                demandItem = value == null ? null : value.demand;
                if (IsHandleCreated && basicInfoItem != null)
                    BindTabControlsSafely();
            }
        }

        private void CRMMainTabInfo_Load(object sender, EventArgs e)
        {
            LoadCrmDataSafely();
            if (basicInfoItem != null)
                BindTabControlsSafely();
        }

        private void BindTabControlsSafely()
        {
            try
            {
                BindTabControls();
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(GetLocalizedString(180406), ex.ToString()));
            }
        }

        /// <summary>
        /// The tag ids shown in the tags page, joined by ','.
        /// </summary>
        private string GetClientTags()
        {
            List<string> ids = new List<string>();
            foreach (Control c in tagsFlowPanel.Controls)
                ids.Add(c.Name);
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Shows one label for each tag id of the text (comma separated).
        /// </summary>
        private void SetClientTags(string tags)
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
            return GetClientTags();
        }

        private void LoadTags(string tags)
        {
            SetClientTags(tags);
        }

        /// <summary>
        /// The position of the text in a '|' list of options, -1 when it is not one of them.
        /// </summary>
        private static int OptionIndex(string options, string text)
        {
            return string.IsNullOrEmpty(text) ? -1 : Array.IndexOf(options.Split(new char[] { '|' }), text);
        }

        internal static int AgeToInt(object age) => OptionIndex(GetAgeOptions(), (string)age);

        internal static int EducationToInt(object education) => OptionIndex(GetEducationOptions(), (string)education);

        internal static int IncomeToInt(object income) => OptionIndex(GetIncomeOptions(), (string)income);

        internal static object FindOperator(int id)
        {
            OperatorItem op;
            return GlobalHelper.AllOperators != null && GlobalHelper.AllOperators.TryGetValue(id, out op) ? op : null;
        }

        internal static DateTime GetNow() => DateTime.Now;

        internal static DateTime GetCurrentDate() => DateTime.Today;

        internal static int ToCheckedInt(object value) => CheckData.Check_Int(value);

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void SetSelectedValue(object listControl, object value) => ((ListControl)listControl).SelectedValue = value;

        internal static void SetPickerCustomFormat(object picker, object format) => ((DateTimePicker)picker).CustomFormat = (string)format;

        internal static void InvokeOnControl(object control, object action) => ((Control)control).Invoke((Action)action);

        internal static object GetBasicInfoRemarkName(object item) => ((BasicInfoItem)item).remarkname;
        internal static object GetBasicInfoNickname(object item) => ((BasicInfoItem)item).nickname;
        internal static object GetBasicInfoWxNum(object item) => ((BasicInfoItem)item).wxnum;
        internal static int GetBasicInfoSex(object item) => ((BasicInfoItem)item).sex;
        internal static object GetBasicInfoAge(object item) => ((BasicInfoItem)item).age;
        internal static DateTime GetBasicInfoBirthday(object item) => ((BasicInfoItem)item).birthday;
        internal static object GetBasicInfoMobile(object item) => ((BasicInfoItem)item).mobile;
        internal static object GetBasicInfoQq(object item) => ((BasicInfoItem)item).qq;
        internal static object GetBasicInfoJob(object item) => ((BasicInfoItem)item).job;
        internal static object GetBasicInfoEducation(object item) => ((BasicInfoItem)item).education;
        internal static object GetBasicInfoIncome(object item) => ((BasicInfoItem)item).income;
        internal static object GetBasicInfoAddress(object item) => ((BasicInfoItem)item).address;
        internal static int GetBasicInfoCreator(object item) => ((BasicInfoItem)item).creator;
        internal static int GetBasicInfoCategory(object item) => ((BasicInfoItem)item).category;
        internal static object GetBasicInfoRemark(object item) => ((BasicInfoItem)item).remark;
        internal static object GetBasicInfoTags(object item) => ((BasicInfoItem)item).tags;
        internal static DateTime GetBasicInfoCreateTime(object item) => ((BasicInfoItem)item).createtime;
        internal static int GetBasicInfoModifier(object item) => ((BasicInfoItem)item).lasteditor;
        internal static DateTime GetBasicInfoModifyTime(object item) => ((BasicInfoItem)item).lastedittime;

        internal static object GetConsumeStandard(object item) => ((ConsumeItem)item).standard;
        internal static object GetConsumeHabit(object item) => ((ConsumeItem)item).habit;
        internal static object GetConsumeDetailOne(object item) => ((ConsumeItem)item).hzpppqx;
        internal static object GetConsumeDetailTwo(object item) => ((ConsumeItem)item).zjgmhzp;
        internal static object GetConsumeDetailThree(object item) => ((ConsumeItem)item).hfpppqx;
        internal static object GetConsumeDetailFour(object item) => ((ConsumeItem)item).zjgmhfp;
        internal static object GetConsumeDetailFive(object item) => ((ConsumeItem)item).cyppqx;
        internal static object GetConsumeDetailSix(object item) => ((ConsumeItem)item).zjgmyf;
        internal static object GetConsumeDetailSeven(object item) => ((ConsumeItem)item).spppqx;
        internal static object GetConsumeDetailEight(object item) => ((ConsumeItem)item).zjgmsp;
        internal static object GetConsumeDetailNine(object item) => ((ConsumeItem)item).zhfx;

        internal static object GetExtendedInfoOne(object item) => ((FriendCircleItem)item).pyqxh;
        internal static object GetExtendedInfoTwo(object item) => ((FriendCircleItem)item).pyqhysj;
        internal static object GetExtendedInfoThree(object item) => ((FriendCircleItem)item).grhxfx;
        internal static object GetExtendedInfoFour(object item) => ((FriendCircleItem)item).custom1;
        internal static object GetExtendedInfoFive(object item) => ((FriendCircleItem)item).custom2;
        internal static object GetExtendedInfoSix(object item) => ((FriendCircleItem)item).custom3;

        internal static object GetSupplementInfoOne(object item) => ((DemandItem)item).xjdxq;
        internal static object GetSupplementInfoTwo(object item) => ((DemandItem)item).qzxq;
        internal static object GetSupplementInfoThree(object item) => ((DemandItem)item).custom1;
        internal static object GetSupplementInfoFour(object item) => ((DemandItem)item).custom2;
        internal static object GetSupplementInfoFive(object item) => ((DemandItem)item).custom3;

        /// <summary>
        /// 保存状态: the save's changed columns and new records, handed to the reply.
        /// </summary>
        private sealed class CrmFieldState
        {
            public CRMMainTabInfo Host;
            public Hashtable htbasic;
            public Hashtable hconsume;
            public Hashtable hfriendcircle;
            public Hashtable hndemand;
            public BasicInfoItem nbasicInfo;
            public ConsumeItem nconsume;
            public FriendCircleItem nfriendCircle;
            public DemandItem ndemand;
        }

        private sealed partial class CrmFieldAccessors
        {
            internal CrmFieldState State;
            internal bool success;
            internal JObject jData;
            internal string ErrorMessage;

            internal static void SetBasicInfoCreateTime(object item, DateTime value) => ((BasicInfoItem)item).createtime = value;

            internal static void SetBasicInfoNnseq(object item, long value) => ((BasicInfoItem)item).nnseq = value;

            internal static long GetWxUserNameSeq(object user) => ((WXUser)user).Seq;

            internal static int GetConsumeItemId(object item) => ((ConsumeItem)item).id;
            internal static void SetConsumeItemId(object item, int value) => ((ConsumeItem)item).id = value;
            internal static void SetConsumeItemPid(object item, int value) => ((ConsumeItem)item).pid = value;
            internal static void SetConsumeItemLastEditTime(object item, DateTime value) => ((ConsumeItem)item).lastedittime = value;
            internal static void SetConsumeItemLastEditor(object item, int value) => ((ConsumeItem)item).lasteditor = value;
            internal static void SetConsumeItemCreateTime(object item, DateTime value) => ((ConsumeItem)item).createtime = value;

            internal static int GetFriendCircleItemId(object item) => ((FriendCircleItem)item).id;
            internal static void SetFriendCircleItemId(object item, int value) => ((FriendCircleItem)item).id = value;
            internal static void SetFriendCircleItemPid(object item, int value) => ((FriendCircleItem)item).pid = value;
            internal static void SetFriendCircleItemLastEditTime(object item, DateTime value) => ((FriendCircleItem)item).lastedittime = value;
            internal static void SetFriendCircleItemLastEditor(object item, int value) => ((FriendCircleItem)item).lasteditor = value;
            internal static void SetFriendCircleItemCreateTime(object item, DateTime value) => ((FriendCircleItem)item).createtime = value;

            internal static int GetDemandItemId(object item) => ((DemandItem)item).id;
            internal static void SetDemandItemId(object item, int value) => ((DemandItem)item).id = value;
            internal static void SetDemandItemPid(object item, int value) => ((DemandItem)item).pid = value;
            internal static void SetDemandItemLastEditTime(object item, DateTime value) => ((DemandItem)item).lastedittime = value;
            internal static void SetDemandItemLastEditor(object item, int value) => ((DemandItem)item).lasteditor = value;
            internal static void SetDemandItemCreateTime(object item, DateTime value) => ((DemandItem)item).createtime = value;

            internal static bool CallCreateBasicInfoItem(object item) => CRMManage.CreateBasicInfoItem((BasicInfoItem)item);

            internal static bool CallUpdateBasicInfoColumns(int id, object columns) => CRMManage.UpdateBasicInfoColumns(id, (Hashtable)columns);

            internal static bool CallCreateConsumeItem(object item) => CRMManage.CreateConsumeItem((ConsumeItem)item);

            internal static bool CallUpdateConsumeItemColumns(int id, object columns) => CRMManage.UpdateConsumeItemColumns(id, (Hashtable)columns);

            internal static bool CallCreateFriendCircleItem(object item) => CRMManage.CreateFriendCircleItem((FriendCircleItem)item);

            internal static bool CallUpdateFriendCircleItemColumns(int id, object columns) => CRMManage.UpdateFriendCircleItemColumns(id, (Hashtable)columns);

            internal static bool CallCreateDemandItem(object item) => CRMManage.CreateDemandItem((DemandItem)item);

            internal static bool CallUpdateDemandItemColumns(int id, object columns) => CRMManage.UpdateDemandItemColumns(id, (Hashtable)columns);

            internal static void PostAllItemsToApi(object info, object consume, object friendCircle, object demand)
            {
                CRMAPI.DorvaTixApiPost((BasicInfoItem)info, (ConsumeItem)consume, (FriendCircleItem)friendCircle, (DemandItem)demand);
            }
        }
    }
}
