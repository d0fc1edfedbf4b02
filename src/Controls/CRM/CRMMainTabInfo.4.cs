using System;
using System.Collections;
using System.Windows.Forms;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 同步数据
        /// </summary>
        private void LoadCrmData(object sender, EventArgs e)
        {
            // Failures anywhere below are only logged by the catch, so the user sees no error. The
            // buttons are disabled only near the end, so an exception before that point leaves
            // them enabled.
            try
            {
                // The context carries everything the background upload needs, because the form is
                // not read again once the upload starts. The owner reference lets the upload reach
                // this control.
                RefreshContext context = new RefreshContext();
                context.owner = this;

                lb_Tip1.Text = lb_Tip2.Text = lb_Tip3.Text = lb_Tip4.Text = "";
                // A remark name is required. Without one, switch to the basic tab, focus the box,
                // show the tip and send nothing.
                if (IsTextEmpty(txt_RemarkName.Text.Trim()))
                {
                    txt_RemarkName.Focus();
                    if (tab_Crm.SelectedTab != tab_Basic) tab_Crm.SelectedTab = tab_Basic;
                    lb_Tip1.Text = GetExternalValue();
                    return;
                }

                // With no stored basic record there is nothing to compare against, so this returns
                // silently with the tips already cleared.
                if (m_BasicInfo == null)
                    return;

                lb_Tip1.Text = lb_Tip2.Text = lb_Tip3.Text = lb_Tip4.Text = "";

                #region 读取
                context.nbasicInfo = new BasicInfoItem();
                // The stored id is carried over so the change set targets the same record. An id
                // of 0 marks a new record and makes every basic field count as changed.
                SetBasicInfoId(context.nbasicInfo, GetBasicInfoId(m_BasicInfo));
                //消费记录
                context.nconsume = new ConsumeItem();
                // If there is no stored consume record, the new item keeps its default id. The
                // consume change set below then lists every field.
                if (m_ConsumeInfo != null)
                {
                    SetConsumeId(context.nconsume, GetConsumeId(m_ConsumeInfo));
                }
                //朋友圈
                context.nfriendCircle = new FriendCircleItem();
                if (m_FriendCircleInfo != null)
                {
                    SetFriendCircleId(context.nfriendCircle, GetFriendCircleId(m_FriendCircleInfo));
                }
                //需求
                context.ndemand = new DemandItem();
                if (m_DemandInfo != null)
                {
                    SetDemandId(context.ndemand, GetDemandId(m_DemandInfo));
                }

                SetRemarkName(context.nbasicInfo, txt_RemarkName.Text.Trim());
                SetNickname(context.nbasicInfo, txt_Nickname.Text.Trim());
                SetWxNumber(context.nbasicInfo, txt_WxNumber.Text.Trim());
                string ownerUin = CheckStringValue(cb_Owner.SelectedValue);
                // With no owner value selected, both the uin and the owner name are blank, so the
                // combo's display text is never sent on its own.
                SetOwnerUin(context.nbasicInfo, IsTextEmpty(ownerUin) ? "" : ownerUin);
                SetWxOwner(context.nbasicInfo, IsTextEmpty(ownerUin) ? "" : cb_Owner.Text);
                SetSex(context.nbasicInfo, cb_Sex.SelectedIndex);
                // Index 0 of these combos is treated as no choice and stored as an empty string.
                // Education and income follow the same rule.
                SetAge(context.nbasicInfo, cb_Age.SelectedIndex == 0 ? "" : cb_Age.Text);
                // Married is always stored blank, and no comparison below covers it, so it never
                // reaches the change set.
                SetMarried(context.nbasicInfo, "");
                SetBirthday(context.nbasicInfo, dtp_Birthday.Value);
                SetMobile(context.nbasicInfo, txt_Mobile.Text.Trim());
                SetQq(context.nbasicInfo, txt_Qq.Text.Trim());
                SetJob(context.nbasicInfo, txt_Job.Text.Trim());
                SetEducation(context.nbasicInfo, cb_Education.SelectedIndex == 0 ? "" : cb_Education.Text);
                SetIncome(context.nbasicInfo, cb_Income.SelectedIndex == 0 ? "" : cb_Income.Text);
                SetAddress(context.nbasicInfo, txt_Address.Text.Trim());
                SetCreator(context.nbasicInfo, CheckIntValue(cb_Creator.SelectedValue));
                SetCategory(context.nbasicInfo, CheckIntValue(cb_Category.SelectedValue) == 0 ? 0 : CheckIntValue(cb_Category.SelectedValue));
                SetRemark(context.nbasicInfo, txt_Remark.Text.Trim());
                SetTags(context.nbasicInfo, GetSelectedTags());
                // The last editor and edit time are set here but are not compared below, so they
                // alone never cause an upload.
                SetLastEditor(context.nbasicInfo, CheckIntValue(PublicClass.OperatorID));
                SetLastEditTime(context.nbasicInfo, DateTime.Now);

                SetConsumeStandard(context.nconsume, txt_ConsumeStandard.Text.Trim());
                SetConsumeHabit(context.nconsume, txt_ConsumeHabit.Text.Trim());
                SetConsumeHzField(context.nconsume, txt_ConsumeHz.Text.Trim());
                SetConsumeZjHzField(context.nconsume, txt_ConsumeZjHz.Text.Trim());
                SetConsumeHfField(context.nconsume, txt_ConsumeHf.Text.Trim());
                SetConsumeZjHfField(context.nconsume, txt_ConsumeZjHf.Text.Trim());
                SetConsumeCyField(context.nconsume, txt_ConsumeCy.Text.Trim());
                SetConsumeZjYfField(context.nconsume, txt_ConsumeZjYf.Text.Trim());
                SetConsumeSpField(context.nconsume, txt_ConsumeSp.Text.Trim());
                SetConsumeZjSpField(context.nconsume, txt_ConsumeZjSp.Text.Trim());
                SetConsumeZhField(context.nconsume, txt_ConsumeZh.Text.Trim());

                SetFriendPyqField(context.nfriendCircle, txt_FriendPyq.Text.Trim());
                SetFriendPyqHysjField(context.nfriendCircle, txt_FriendPyqHysj.Text.Trim());
                SetFriendGrField(context.nfriendCircle, txt_FriendGr.Text.Trim());
                SetFriendCustom1(context.nfriendCircle, txt_FriendCustom1.Text.Trim());
                SetFriendCustom2(context.nfriendCircle, txt_FriendCustom2.Text.Trim());
                SetFriendCustom3(context.nfriendCircle, txt_FriendCustom3.Text.Trim());

                SetDemandXjField(context.ndemand, txt_DemandXj.Text.Trim());
                SetDemandQzField(context.ndemand, txt_DemandQz.Text.Trim());
                SetDemandCustom1(context.ndemand, txt_DemandCustom1.Text.Trim());
                SetDemandCustom2(context.ndemand, txt_DemandCustom2.Text.Trim());
                SetDemandCustom3(context.ndemand, txt_DemandCustom3.Text.Trim());
                #endregion

                #region 更改验证

                // Hashtable.Add throws on a duplicate key, so every resource key used within one
                // table must be distinct. A throw here is caught and only logged.
                context.htbasic = new Hashtable();
                // A new record (id 0) sends every basic field, not only the changed ones.
                bool isNewBasic = GetBasicInfoId(m_BasicInfo) == 0;
                if (isNewBasic || CompareStrings(GetRemarkName(m_BasicInfo), GetRemarkName(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(34102), GetRemarkName(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetNickname(m_BasicInfo), GetNickname(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(29090), GetNickname(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetWxNumber(m_BasicInfo), GetWxNumber(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39098), GetWxNumber(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetOwnerUin(m_BasicInfo), GetOwnerUin(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39272), GetOwnerUin(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetWxOwner(m_BasicInfo), GetWxOwner(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39186), GetWxOwner(context.nbasicInfo));
                }
                // Sex is the combo index stored as an int. It becomes its number text when the
                // JSON is built.
                if (isNewBasic || GetSex(m_BasicInfo) != GetSex(context.nbasicInfo))
                {
                    context.htbasic.Add(GetResourceString(34038), GetSex(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetAge(m_BasicInfo), GetAge(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39456), GetAge(context.nbasicInfo));
                }
                // This compares full DateTime values, so a difference in time of day alone counts
                // as a change.
                if (isNewBasic || GetBirthday(m_BasicInfo) != GetBirthday(context.nbasicInfo))
                {
                    context.htbasic.Add(GetResourceString(38124), GetBirthday(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetMobile(m_BasicInfo), GetMobile(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39896), GetMobile(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetQq(m_BasicInfo), GetQq(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39988), GetQq(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetJob(m_BasicInfo), GetJob(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39618), GetJob(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetEducation(m_BasicInfo), GetEducation(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39696), GetEducation(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetIncome(m_BasicInfo), GetIncome(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39802), GetIncome(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetAddress(m_BasicInfo), GetAddress(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(39362), GetAddress(context.nbasicInfo));
                }
                if (isNewBasic || GetCreator(m_BasicInfo) != GetCreator(context.nbasicInfo))
                {
                    context.htbasic.Add(GetResourceString(40238), GetCreator(context.nbasicInfo));
                }
                if (isNewBasic || GetCategory(m_BasicInfo) != GetCategory(context.nbasicInfo))
                {
                    context.htbasic.Add(GetResourceString(38104), GetCategory(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetRemark(m_BasicInfo), GetRemark(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(40136), GetRemark(context.nbasicInfo));
                }
                if (isNewBasic || CompareStrings(GetTags(m_BasicInfo), GetTags(context.nbasicInfo)) != 0)
                {
                    context.htbasic.Add(GetResourceString(40062), GetTags(context.nbasicInfo));
                }

                #endregion
                #region 订单验证

                context.hconsume = new Hashtable();
                // An existing consume record sends only the fields that differ. With no stored
                // record, all eleven fields are sent, even when they are empty.
                if (m_ConsumeInfo != null)
                {
                    if (CompareStrings(GetConsumeStandard(m_ConsumeInfo), GetConsumeStandard(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178342), GetConsumeStandard(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeHabit(m_ConsumeInfo), GetConsumeHabit(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178362), GetConsumeHabit(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeHzField(m_ConsumeInfo), GetConsumeHzField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178376), GetConsumeHzField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeZjHzField(m_ConsumeInfo), GetConsumeZjHzField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178394), GetConsumeZjHzField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeHfField(m_ConsumeInfo), GetConsumeHfField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178412), GetConsumeHfField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeZjHfField(m_ConsumeInfo), GetConsumeZjHfField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178430), GetConsumeZjHfField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeCyField(m_ConsumeInfo), GetConsumeCyField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178448), GetConsumeCyField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeZjYfField(m_ConsumeInfo), GetConsumeZjYfField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178464), GetConsumeZjYfField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeSpField(m_ConsumeInfo), GetConsumeSpField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178480), GetConsumeSpField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeZjSpField(m_ConsumeInfo), GetConsumeZjSpField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178496), GetConsumeZjSpField(context.nconsume));
                    }
                    if (CompareStrings(GetConsumeZhField(m_ConsumeInfo), GetConsumeZhField(context.nconsume)) != 0)
                    {
                        context.hconsume.Add(GetResourceString(178512), GetConsumeZhField(context.nconsume));
                    }
                }
                else
                {
                    context.hconsume.Add(GetResourceString(178342), GetConsumeStandard(context.nconsume));
                    context.hconsume.Add(GetResourceString(178362), GetConsumeHabit(context.nconsume));
                    context.hconsume.Add(GetResourceString(178376), GetConsumeHzField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178394), GetConsumeZjHzField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178412), GetConsumeHfField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178430), GetConsumeZjHfField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178448), GetConsumeCyField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178464), GetConsumeZjYfField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178480), GetConsumeSpField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178496), GetConsumeZjSpField(context.nconsume));
                    context.hconsume.Add(GetResourceString(178512), GetConsumeZhField(context.nconsume));
                }

                #endregion
                #region 朋友圈验证

                context.hfriendcircle = new Hashtable();
                if (m_FriendCircleInfo != null)
                {
                    if (CompareStrings(GetFriendPyqField(m_FriendCircleInfo), GetFriendPyqField(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178524), GetFriendPyqField(context.nfriendCircle));
                    }
                    if (CompareStrings(GetFriendPyqHysjField(m_FriendCircleInfo), GetFriendPyqHysjField(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178538), GetFriendPyqHysjField(context.nfriendCircle));
                    }
                    if (CompareStrings(GetFriendGrField(m_FriendCircleInfo), GetFriendGrField(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178556), GetFriendGrField(context.nfriendCircle));
                    }
                    if (CompareStrings(GetFriendCustom1(m_FriendCircleInfo), GetFriendCustom1(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178572), GetFriendCustom1(context.nfriendCircle));
                    }
                    if (CompareStrings(GetFriendCustom2(m_FriendCircleInfo), GetFriendCustom2(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178590), GetFriendCustom2(context.nfriendCircle));
                    }
                    if (CompareStrings(GetFriendCustom3(m_FriendCircleInfo), GetFriendCustom3(context.nfriendCircle)) != 0)
                    {
                        context.hfriendcircle.Add(GetResourceString(178608), GetFriendCustom3(context.nfriendCircle));
                    }
                }
                else
                {
                    context.hfriendcircle.Add(GetResourceString(178524), GetFriendPyqField(context.nfriendCircle));
                    context.hfriendcircle.Add(GetResourceString(178538), GetFriendPyqHysjField(context.nfriendCircle));
                    context.hfriendcircle.Add(GetResourceString(178556), GetFriendGrField(context.nfriendCircle));
                    context.hfriendcircle.Add(GetResourceString(178572), GetFriendCustom1(context.nfriendCircle));
                    context.hfriendcircle.Add(GetResourceString(178590), GetFriendCustom2(context.nfriendCircle));
                    context.hfriendcircle.Add(GetResourceString(178608), GetFriendCustom3(context.nfriendCircle));
                }

                #endregion
                #region 需求验证

                context.hndemand = new Hashtable();
                if (m_DemandInfo != null)
                {
                    if (CompareStrings(GetDemandXjField(m_DemandInfo), GetDemandXjField(context.ndemand)) != 0)
                    {
                        context.hndemand.Add(GetResourceString(178626), GetDemandXjField(context.ndemand));
                    }
                    if (CompareStrings(GetDemandQzField(m_DemandInfo), GetDemandQzField(context.ndemand)) != 0)
                    {
                        context.hndemand.Add(GetResourceString(178640), GetDemandQzField(context.ndemand));
                    }
                    if (CompareStrings(GetDemandCustom1(m_DemandInfo), GetDemandCustom1(context.ndemand)) != 0)
                    {
                        // These keys reuse the resource ids of the social-feed custom fields. That
                        // only works because the two change sets are separate tables.
                        context.hndemand.Add(GetResourceString(178572), GetDemandCustom1(context.ndemand));
                    }
                    if (CompareStrings(GetDemandCustom2(m_DemandInfo), GetDemandCustom2(context.ndemand)) != 0)
                    {
                        context.hndemand.Add(GetResourceString(178590), GetDemandCustom2(context.ndemand));
                    }
                    if (CompareStrings(GetDemandCustom3(m_DemandInfo), GetDemandCustom3(context.ndemand)) != 0)
                    {
                        context.hndemand.Add(GetResourceString(178608), GetDemandCustom3(context.ndemand));
                    }
                }
                else
                {
                    context.hndemand.Add(GetResourceString(178626), GetDemandXjField(context.ndemand));
                    context.hndemand.Add(GetResourceString(178640), GetDemandQzField(context.ndemand));
                    context.hndemand.Add(GetResourceString(178572), GetDemandCustom1(context.ndemand));
                    context.hndemand.Add(GetResourceString(178590), GetDemandCustom2(context.ndemand));
                    context.hndemand.Add(GetResourceString(178608), GetDemandCustom3(context.ndemand));
                }
                #endregion
                #region 更新

                context.updateBasic = null;
                if (context.htbasic.Count > 0)
                {
                    context.updateBasic = new JObject();
                    // The id goes first. For a new basic record it is 0.
                    context.updateBasic.Add(GetResourceString(5968), GetBasicInfoId(context.nbasicInfo));

                    // Hashtable enumeration order is unspecified, so the property order in the
                    // JSON is not fixed. JObject.Add throws on a repeated name, so no field key
                    // may equal the id key.
                    foreach (DictionaryEntry de in context.htbasic)
                    {
                        // The type check is exact. Only a boxed DateTime gets the resource format;
                        // every other value goes through ToString, and null becomes "".
                        if (de.Value != null && de.Value.GetType() == typeof(DateTime))
                        {
                            context.updateBasic.Add(de.Key.ToString(), Convert.ToDateTime(de.Value).ToString(GetResourceString(2924)));
                        }
                        else
                        {
                            context.updateBasic.Add(de.Key.ToString(), de.Value == null ? "" : de.Value.ToString());
                        }
                    }
                }

                context.updateconsume = null;
                if (context.hconsume.Count > 0)
                {
                    context.updateconsume = new JObject();
                    // With no stored consume record, this id is the default left from
                    // construction.
                    context.updateconsume.Add(GetResourceString(5968), GetConsumeId(context.nconsume));
                    // This links the consume record to its basic record. When the basic record is
                    // new, the link is 0.
                    context.updateconsume.Add(GetResourceString(54220), GetBasicInfoId(context.nbasicInfo));

                    foreach (DictionaryEntry de in context.hconsume)
                    {
                        context.updateconsume.Add(de.Key.ToString(), de.Value == null ? "" : de.Value.ToString());
                    }
                }

                context.updatefriendcircle = null;
                if (context.hfriendcircle.Count > 0)
                {
                    context.updatefriendcircle = new JObject();
                    context.updatefriendcircle.Add(GetResourceString(5968), GetFriendCircleId(context.nfriendCircle));
                    context.updatefriendcircle.Add(GetResourceString(54220), GetBasicInfoId(context.nbasicInfo));

                    foreach (DictionaryEntry de in context.hfriendcircle)
                    {
                        context.updatefriendcircle.Add(de.Key.ToString(), de.Value == null ? "" : de.Value.ToString());
                    }
                }

                context.updatedemand = null;
                if (context.hndemand.Count > 0)
                {
                    context.updatedemand = new JObject();
                    context.updatedemand.Add(GetResourceString(5968), GetDemandId(context.ndemand));
                    context.updatedemand.Add(GetResourceString(54220), GetBasicInfoId(context.nbasicInfo));

                    foreach (DictionaryEntry de in context.hndemand)
                    {
                        context.updatedemand.Add(de.Key.ToString(), de.Value == null ? "" : de.Value.ToString());
                    }
                }

                // If nothing changed in any of the four sets, return here before the status text
                // or buttons are touched.
                if ((context.updateBasic == null && context.updateconsume == null && context.updatefriendcircle == null && context.updatedemand == null))
                    return;
                #endregion
                #region 同步

                // The syncing text goes to the status label and all four tips, replacing the empty
                // tips set earlier.
                string syncingText = GetSyncingText();
                lb_Status.Text = syncingText;
                lb_Tip1.Text = lb_Tip2.Text = lb_Tip3.Text = lb_Tip4.Text = syncingText;

                // The buttons are disabled before the upload starts so it cannot be triggered
                // twice. This method never re-enables them.
                btn_UpdateCRM.Enabled = btn_UpdateNextCRM.Enabled = btn_CancelCRM.Enabled = btn_RefreshCRM.Enabled = false;

                // The account snapshot is built on the UI thread before the handoff. m_WxAccount
                // must be set by now; a throw here is caught after the buttons were already
                // disabled.
                context.wuser = new JObject();
                context.wuser.Add(GetResourceString(5968), GetAccountId(m_WxAccount));
                context.wuser.Add(GetResourceString(10330), m_WxAccount.Owner);
                context.wuser.Add(GetResourceString(1968), GetAccountValue1(m_WxAccount));
                context.wuser.Add(GetResourceString(8722), GetAccountValue2(m_WxAccount));
                context.wuser.Add(GetResourceString(2120), GetAccountValue3(m_WxAccount));
                context.wuser.Add(GetResourceString(2030), GetAccountValue4(m_WxAccount));
                context.wuser.Add(GetResourceString(2088), GetAccountValue5(m_WxAccount));
                context.wuser.Add(GetResourceString(2098), GetAccountValue6(m_WxAccount));
                context.wuser.Add(GetResourceString(1932), GetAccountValue7(m_WxAccount));
                context.wuser.Add(GetResourceString(1988), GetAccountValue8(m_WxAccount));
                context.wuser.Add(GetResourceString(2008), GetAccountValue9(m_WxAccount));
                context.wuser.Add(GetResourceString(2054), GetAccountValue10(m_WxAccount));
                context.wuser.Add(GetResourceString(10382), GetAccountValue11(m_WxAccount));
                context.wuser.Add(GetResourceString(8604), GetAccountValue12(m_WxAccount));

                // BeginInvoke runs UploadChanges on a thread-pool thread and returns at once. Its
                // result is never collected, so exceptions raised there are not seen by the catch
                // below.
                new Action(context.UploadChanges).BeginInvoke(null, null);
                #endregion
            }
            catch (Exception ex)
            {
                // Only the text of the exception is logged. The tips and buttons are left as they
                // were when it happened.
                LogMessage(GetResourceString(178652) + ex.ToString());
            }
        }
    }
}
