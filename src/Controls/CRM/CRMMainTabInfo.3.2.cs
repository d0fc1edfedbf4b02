using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Code;

namespace WeChat.Controls.CRM
{
    /// <summary>
    /// 选项卡--客户信息
    /// </summary>
    public partial class CRMMainTabInfo : UserControl
    {
        #region 方法
        /// <summary>
        /// 显示客户资料
        /// </summary>
        private void RefreshOperatorPanel()
        {
            SetControlText(txtName, GetName(crmUser));
            SetControlText(txtNickname, GetNickname(crmUser));
            SetControlText(txtWxNumber, GetWxNumber(crmUser));

            // The sex value is used directly as the item index, so it relies on the order
            // unselected, male, female set in LoadCrmData.
            comSex.SelectedIndex = GetSex(crmUser);

            int index = GetAgeIndex(GetAge(crmUser));
            // Index 0 of the age list is the "unselected" entry, so the lookup index is shifted by
            // one. For example, lookup index 2 selects item 3, and -1 (not found) selects 0.
            comAge.SelectedIndex = index < 0 ? 0 : index + 1;

            // 出生日期
            dtpBirthday.Value = GetBirthday(crmUser) == DateTime.MinValue
                ? GetNow()
                : GetBirthday(crmUser);

            SetControlText(txtMobile, GetMobile(crmUser));
            SetControlText(txtQq, GetQq(crmUser));
            SetControlText(txtJob, GetJob(crmUser));

            index = GetEducationIndex(GetEducation(crmUser));
            comEducation.SelectedIndex = index < 0 ? 0 : index + 1;

            index = GetIncomeIndex(GetIncome(crmUser));
            comIncome.SelectedIndex = index < 0 ? 0 : index + 1;

            SetControlText(txtAddress, GetAddress(crmUser));

            // 负责人
            comPerson.SelectedValue = GetCreator(crmUser) == 0
                ? CheckIntValue(PublicClass.OperatorID)
                : GetCreator(crmUser);

            // Category 0 matches the "unselected" entry, whose key is 0.
            comDepartment.SelectedValue = GetCategory(crmUser);

            SetControlText(txtRemark, GetRemark(crmUser));

            // 标签
            ShowTags((string)GetTags(crmUser));

            string dateFormat = (string)GetResourceString(2924);

            // 创建人
            OperatorItem creator = (OperatorItem)GetOperator(GetCreator(crmUser));
            // If the operator cannot be found, the current user's name is shown instead.
            SetControlText(txtCreator,
                creator == null ? Config.UserName : creator.RealName);
            // DateTime.MinValue means no time is stored, so the current time is shown instead.
            SetControlText(txtCreateTime,
                GetCreateTime(crmUser) == DateTime.MinValue
                    ? GetCurrentTime().ToString(dateFormat)
                    : GetCreateTime(crmUser).ToString(dateFormat));

            // 修改人
            OperatorItem modifier = (OperatorItem)GetOperator(GetModifier(crmUser));
            SetControlText(txtModifier,
                modifier == null ? Config.UserName : modifier.RealName);
            SetControlText(txtModifyTime,
                GetModifyTime(crmUser) == DateTime.MinValue
                    ? GetCurrentTime().ToString(dateFormat)
                    : GetModifyTime(crmUser).ToString(dateFormat));

            // 消费信息
            if (consumeInfo != null)
            {
                SetControlText(txtConsumeStandard, GetConsumeStandard(consumeInfo));
                SetControlText(txtConsumeHabit, GetConsumeHabit(consumeInfo));
                SetControlText(txtConsumeHz, GetConsumeHzField(consumeInfo));
                SetControlText(txtConsumeZjHz, GetConsumeZjHzField(consumeInfo));
                SetControlText(txtConsumeHf, GetConsumeHfField(consumeInfo));
                SetControlText(txtConsumeZjHf, GetConsumeZjHfField(consumeInfo));
                SetControlText(txtConsumeItem1, GetConsumeItem1(consumeInfo));
                SetControlText(txtConsumeItem2, GetConsumeItem2(consumeInfo));
                SetControlText(txtConsumeItem3, GetConsumeItem3(consumeInfo));
                SetControlText(txtConsumeItem4, GetConsumeItem4(consumeInfo));
                SetControlText(txtConsumeItem5, GetConsumeItem5(consumeInfo));
            }

            // 扩展信息
            if (extendInfo != null)
            {
                SetControlText(txtExtend1, GetExtendField1(extendInfo));
                SetControlText(txtExtend2, GetExtendField2(extendInfo));
                SetControlText(txtExtend3, GetExtendField3(extendInfo));
                SetControlText(txtExtend4, GetExtendField4(extendInfo));
                SetControlText(txtExtend5, GetExtendField5(extendInfo));
                SetControlText(txtExtend6, GetExtendField6(extendInfo));
            }

            // 其他信息
            if (otherInfo != null)
            {
                SetControlText(txtOther1, GetOtherField1(otherInfo));
                SetControlText(txtOther2, GetOtherField2(otherInfo));
                SetControlText(txtOther3, GetOtherField3(otherInfo));
                SetControlText(txtOther4, GetOtherField4(otherInfo));
                SetControlText(txtOther5, GetOtherField5(otherInfo));
            }
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void LoadDataSafely()
        {
            // BeginInvoke queues LoadCrmData on the UI thread and returns at once, so this catch
            // covers only the posting. Posting needs the control's window handle to exist.
            try
            {
                // 以异步方法加载数据下拉菜单
                this.BeginInvoke(new Action(LoadCrmData));
            }
            catch (Exception ex)
            {
                LogHelper.Log("加载CRM主页面错误!" + ex.ToString());
            }
        }

        /// <summary>
        /// 加载选项卡数据
        /// </summary>
        private void LoadCrmData()
        {
            // 标签
            if (GlobalHelper.Tags == null)
            {
                // Tags are fetched once and kept in GlobalHelper for later loads.
                GlobalHelper.Tags = WeChat.Code.CRMManage.GetTags();
            }

            // 性别
            comSex.Items.Clear();
            comSex.Items.AddRange(new object[]
            {
                GetUnselectedText(), GetMaleText(), GetFemaleText()
            });
            comSex.SelectedIndex = 0;

            // 年龄
            comAge.Items.Clear();
            comAge.Items.Add(GetUnselectedText());
            // Each '|'-separated segment becomes one item after the "unselected" entry.
            comAge.Items.AddRange(GetAgeOptions().Split(new char[] { '|' }));
            comAge.SelectedIndex = 0;

            // 出生日期
            dtpBirthday.Format = DateTimePickerFormat.Custom;
            dtpBirthday.CustomFormat = GetBirthdayFormat();
            dtpBirthday.Value = GetCurrentTime();

            // 学历
            comEducation.Items.Clear();
            comEducation.Items.Add(GetUnselectedText());
            comEducation.Items.AddRange(GetEducationOptions().Split(new char[] { '|' }));
            comEducation.SelectedIndex = 0;

            // 收入
            comIncome.Items.Clear();
            comIncome.Items.Add(GetUnselectedText());
            comIncome.Items.AddRange(GetIncomeOptions().Split(new char[] { '|' }));
            comIncome.SelectedIndex = 0;

            // 负责人
            var persons =
                new List<KeyValuePair<int, string>>();

            // 选择项
            KeyValuePair<int, string> select =
                new KeyValuePair<int, string>(
                    CheckIntValue(PublicClass.OperatorID),
                    Config.UserName);

            // The current operator goes first, so SelectedIndex 0 selects them. The loop below
            // skips them so they appear only once.
            persons.Add(select);

            foreach (
                KeyValuePair<int, OperatorItem> item in
                GlobalHelper.AllOperators)
            {
                if (item.Key ==
                    CheckIntValue(WeChat.Code.PublicClass.OperatorID))
                {
                    continue;
                }

                persons.Add(new KeyValuePair<int, string>(
                    item.Key, item.Value.RealName));
            }

            // SelectedValue in RefreshOperatorPanel depends on ValueMember being "Key".
            comPerson.DataSource = persons;
            comPerson.DisplayMember = "Value";
            comPerson.ValueMember = "Key";

            // The default owner is the current operator, who was added first.
            comPerson.SelectedIndex = 0;

            // 分类
            var categorys =
               new List<KeyValuePair<int, string>>();

            // Key 0 marks "unselected" and must not clash with a real category key.
            categorys.Add(new KeyValuePair<int, string>(
                0, GetUnselectedText()));

            if (GlobalHelper.Categorys == null)
            {
                GlobalHelper.Categorys = 
                    WeChat.Code.CRMManage.GetCategorys(1);
            }
            // Checked again because the fetch may return null. The list then holds only the
            // "unselected" entry.
            if (GlobalHelper.Categorys != null)
            {
                // 加载成员团队
                foreach (var category in GlobalHelper.Categorys)
                {
                    categorys.Add(new KeyValuePair<int, string>(
                        category.Key, category.Value.DictValue));
                }
            }

            comDepartment.DataSource = categorys;
            comDepartment.DisplayMember = "Value";
            comDepartment.ValueMember = "Key";

            comDepartment.SelectedIndex = 0;
        }

        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.rLdcoQXjdLZ(id);
        }
        #endregion
    }
}
