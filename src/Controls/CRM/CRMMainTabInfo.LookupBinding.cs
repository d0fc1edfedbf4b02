/*
 * Fills a Windows Forms customer tab from profile objects and builds the option lists that tab
 * uses. LoadCrmDataSafely runs LoadCrmLookups through InvokeOnControl and logs any failure.
 * LoadCrmLookups fills the sex, age, education, income, creator and category lists, each with a
 * leading "unselected" entry or default. BindTabControls then maps the stored values onto those
 * lists by shifted index or by key, so the lists must be loaded before binding. The static helpers
 * at the end wrap casts for list controls, tabs, users, strings, logging and asynchronous delegate
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : UserControl
    {
        /// <summary>
        /// Copies basicInfoItem into the profile controls, shows creator and modifier names and times,
        /// then fills the consumption, extended and supplement boxes only when those objects are
        /// non-null, leaving earlier text in place otherwise.
        /// </summary>
        private void BindTabControls()
        {
            SetControlText(customerIdTextBox, GetBasicInfoRemarkName(basicInfoItem));
            SetControlText(textBox2, GetBasicInfoNickname(basicInfoItem));
            SetControlText(addressTextBox, GetBasicInfoWxNum(basicInfoItem));
            // The stored sex value is used directly as the index. The list holds unselected,
            // option one and option two, so only 0 to 2 are valid, and any other value makes the
            // setter throw.
            customerLevelComboBox.SelectedIndex = GetBasicInfoSex(basicInfoItem);

            // A negative result means no match and selects the "unselected" entry. Any other
            // result is shifted by one to skip that entry, so age index 2 becomes SelectedIndex 3.
            // The same rule applies to education and income below.
            int index = AgeToInt(GetBasicInfoAge(basicInfoItem));
            contactCountComboBox.SelectedIndex = index < 0 ? 0 : index + 1;
            // DateTime.MinValue stands for no birthday, and the picker then shows the current date
            // instead.
            dateTimePicker1.Value = (GetBasicInfoBirthday(basicInfoItem) == DateTime.MinValue) ? GetCurrentDate() : GetBasicInfoBirthday(basicInfoItem);
            SetControlText(totalDisputeTextBox, GetBasicInfoMobile(basicInfoItem));
            SetControlText(boundCardTextBox, GetBasicInfoQq(basicInfoItem));
            SetControlText(groupTextBox, GetBasicInfoJob(basicInfoItem));

            index = EducationToInt(GetBasicInfoEducation(basicInfoItem));
            comboBox11.SelectedIndex = index < 0 ? 0 : index + 1;
            index = IncomeToInt(GetBasicInfoIncome(basicInfoItem));
            verifyTimeComboBox.SelectedIndex = index < 0 ? 0 : index + 1;
            SetControlText(disputeFlagTextBox, GetBasicInfoAddress(basicInfoItem));

            // A creator of 0 means none is recorded, so the current operator, which LoadCrmLookups
            // puts first in the list, is preselected.
            SetSelectedValue(serviceComboBox, (GetBasicInfoCreator(basicInfoItem) == 0 ? ToCheckedInt(PublicClass.OperatorID) : GetBasicInfoCreator(basicInfoItem)));
            SetSelectedValue(remarkComboBox, GetBasicInfoCategory(basicInfoItem));
            SetControlText(levelNoteTextBox, GetBasicInfoRemark(basicInfoItem));
            LoadTags((string)GetBasicInfoTags(basicInfoItem));

            // When no operator matches, the label falls back to Config.UserName. The lookup uses
            // the stored creator, not the defaulted one chosen above.
            OperatorItem oi = (OperatorItem)FindOperator(GetBasicInfoCreator(basicInfoItem));
            SetControlText(valueLabel1, oi == null ? Config.UserName : oi.name);
            // An unset creation time shows the current time, in 24-hour "yyyy-MM-dd HH:mm:ss"
            // form.
            SetControlText(valueLabel2, (GetBasicInfoCreateTime(basicInfoItem) != DateTime.MinValue) ? GetBasicInfoCreateTime(basicInfoItem).ToString("yyyy-MM-dd HH:mm:ss") : GetNow().ToString("yyyy-MM-dd HH:mm:ss"));

            oi = (OperatorItem)FindOperator(GetBasicInfoModifier(basicInfoItem));
            SetControlText(valueLabel3, oi == null ? Config.UserName : oi.name);
            SetControlText(valueLabel4, (GetBasicInfoModifyTime(basicInfoItem) != DateTime.MinValue) ? GetBasicInfoModifyTime(basicInfoItem).ToString("yyyy-MM-dd HH:mm:ss") : GetNow().ToString("yyyy-MM-dd HH:mm:ss"));

            if (consumeItem != null)
            {
                SetControlText(mobileTextBox, GetConsumeStandard(consumeItem));
                SetControlText(nicknameTextBox, GetConsumeHabit(consumeItem));
                SetControlText(servicePhoneTextBox, GetConsumeDetailOne(consumeItem));
                SetControlText(servicePhoneTimeTextBox, GetConsumeDetailTwo(consumeItem));
                SetControlText(textBox35, GetConsumeDetailThree(consumeItem));
                SetControlText(textBox36, GetConsumeDetailFour(consumeItem));
                SetControlText(textBox37, GetConsumeDetailFive(consumeItem));
                SetControlText(boundMobileTextBox, GetConsumeDetailSix(consumeItem));
                SetControlText(textBox39, GetConsumeDetailSeven(consumeItem));
                SetControlText(workPhoneTextBox, GetConsumeDetailEight(consumeItem));
                SetControlText(downloadTextBox, GetConsumeDetailNine(consumeItem));
            }

            if (friendCircleItem != null)
            {
                SetControlText(textBox51, GetExtendedInfoOne(friendCircleItem));
                SetControlText(textBox52, GetExtendedInfoTwo(friendCircleItem));
                SetControlText(regionTextBox, GetExtendedInfoThree(friendCircleItem));
                SetControlText(birthDateTextBox1, GetExtendedInfoFour(friendCircleItem));
                SetControlText(cardNumberTextBox1, GetExtendedInfoFive(friendCircleItem));
                SetControlText(imageContactTextBox1, GetExtendedInfoSix(friendCircleItem));
            }

            if (demandItem != null)
            {
                SetControlText(textBox61, GetSupplementInfoOne(demandItem));
                SetControlText(occupationTextBox, GetSupplementInfoTwo(demandItem));
                SetControlText(birthDateTextBox2, GetSupplementInfoThree(demandItem));
                SetControlText(cardNumberTextBox2, GetSupplementInfoFour(demandItem));
                SetControlText(imageContactTextBox2, GetSupplementInfoFive(demandItem));
            }
        }

        /// <summary>
        /// Errors from the lookup load are logged as a localized prefix followed by the exception
        /// text and are not rethrown. The lists can therefore be left partly filled.
        /// </summary>
        private void LoadCrmDataSafely()
        {
            try
            {
                InvokeOnControl(this, new Action(LoadCrmLookups));
            }
            catch (Exception ex)
            {
                LogHelper.Log((string)GetLocalizedString(180406) + ex.ToString());
            }
        }

        /// <summary>
        /// Fills every option list in the order the tab needs and resets each one to its first
        /// entry.
        /// </summary>
        private void LoadCrmLookups()
        {
            // Tags and categories are cached in GlobalHelper and fetched only while the cache is
            // null.
            if (GlobalHelper.Tags == null)
                GlobalHelper.Tags = CRMManage.GetTags();

            customerLevelComboBox.Items.Clear();
            customerLevelComboBox.Items.AddRange(new object[] { GetUnselectedText(), GetSexOptionOne(), GetSexOptionTwo() });
            customerLevelComboBox.SelectedIndex = 0;

            contactCountComboBox.Items.Clear();
            contactCountComboBox.Items.Add(GetUnselectedText());
            // The options are pipe-separated. Their order must match what AgeToInt returns,
            // because of the one-place shift in BindTabControls.
            contactCountComboBox.Items.AddRange((GetAgeOptions()).Split(new char[] { '|' }));
            contactCountComboBox.SelectedIndex = 0;

            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            SetPickerCustomFormat(dateTimePicker1, GetBirthdayFormat());
            dateTimePicker1.Value = GetNow();

            comboBox11.Items.Clear();
            comboBox11.Items.Add(GetUnselectedText());
            comboBox11.Items.AddRange((GetEducationOptions()).Split(new char[] { '|' }));
            comboBox11.SelectedIndex = 0;

            verifyTimeComboBox.Items.Clear();
            verifyTimeComboBox.Items.Add(GetUnselectedText());
            verifyTimeComboBox.Items.AddRange((GetIncomeOptions()).Split(new char[] { '|' }));
            verifyTimeComboBox.SelectedIndex = 0;

            // Builds the creator list with the current operator first. Operators with the same ID
            // are skipped so that ID appears only once.
            List<KeyValuePair<int, string>> ds = new List<KeyValuePair<int, string>>();

            ds.Add(new KeyValuePair<int, string>(ToCheckedInt(PublicClass.OperatorID), Config.UserName));

            foreach (KeyValuePair<int, OperatorItem> kvp in GlobalHelper.AllOperators)
            {
                if (kvp.Key != ToCheckedInt(PublicClass.OperatorID))
                    ds.Add(new KeyValuePair<int, string>(kvp.Key, kvp.Value.name));
            }

            // The member names come from the string table. They must name properties of
            // KeyValuePair for the display text and the key to bind.
            serviceComboBox.DisplayMember = (string)GetLocalizedString(34204);
            serviceComboBox.ValueMember = (string)GetLocalizedString(16208);
            serviceComboBox.DataSource = ds;
            serviceComboBox.SelectedIndex = 0;

            // A new list is needed because the previous one is now serviceComboBox's DataSource, and
            // changing it would alter the creator list.
            ds = new List<KeyValuePair<int, string>>();
            // Key 0 is the "unselected" category, so a stored category of 0 selects it in
            // BindTabControls.
            ds.Add(new KeyValuePair<int, string>(0, GetUnselectedText()));

            // The fetch can still return null, so the loop below is guarded and the list then
            // holds only the unselected entry.
            if (GlobalHelper.Categorys == null)
                GlobalHelper.Categorys = CRMManage.GetCategorys(1);

            if (GlobalHelper.Categorys != null)
            {
                foreach (KeyValuePair<int, DictionaryItem> kvp in GlobalHelper.Categorys)
                    ds.Add(new KeyValuePair<int, string>(kvp.Key, kvp.Value.title));
            }

            remarkComboBox.DisplayMember = (string)GetLocalizedString(34204);
            remarkComboBox.ValueMember = (string)GetLocalizedString(16208);
            remarkComboBox.DataSource = ds;
            remarkComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Each helper below casts its object arguments to the expected type, and a wrong type
        /// throws InvalidCastException.
        /// </summary>
        internal static void SetComboDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        internal static object GetUserUin(object user)
        {
            return ((WXUser)user).Uin;
        }

        internal static object GetOwnerName(object user)
        {
            return ((WXUser)user).OwnerName;
        }

        /// <summary>
        /// Returns the string-table entry for the given numeric ID, which is how this class gets
        /// its localized texts.
        /// </summary>
        internal static object GetLocalizedString(int id)
        {
            return StringTable.StringLookup.GetString(id);
        }

        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        internal static void SetValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = (string)member;
        }

        internal static void SetSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        internal static void SetSelectedTab(object tabControl, object tabPage)
        {
            ((TabControl)tabControl).SelectedTab = (TabPage)tabPage;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static object GetUserName(object user)
        {
            return ((WXUser)user).UserName;
        }

        /// <summary>
        /// string.Compare is culture-sensitive here, and null sorts before any string.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty, so the result is never null.
            return string.Concat((string)first, (string)second);
        }

        internal static void LogMessage(object message)
        {
            LogHelper.Log((string)message);
        }

        /// <summary>
        /// Starts the Action asynchronously on the thread pool and returns the IAsyncResult. The
        /// callback runs when it finishes, and state is passed through to it.
        /// </summary>
        internal static object BeginInvokeAction(object action, object callback, object state)
        {
            return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
        }
    }
}
