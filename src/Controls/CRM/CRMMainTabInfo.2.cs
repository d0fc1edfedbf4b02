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
        /// Copies _basicInfo into the profile controls, shows creator and modifier names and times,
        /// then fills the consumption, extended and supplement boxes only when those objects are
        /// non-null, leaving earlier text in place otherwise.
        /// </summary>
        private void BindTabControls()
        {
            SetControlText(txtRemarkName, GetBasicInfoRemarkName(_basicInfo));
            SetControlText(txtNickname, GetBasicInfoNickname(_basicInfo));
            SetControlText(txtWxNum, GetBasicInfoWxNum(_basicInfo));
            // The stored sex value is used directly as the index. The list holds unselected,
            // option one and option two, so only 0 to 2 are valid, and any other value makes the
            // setter throw.
            cmbSex.SelectedIndex = GetBasicInfoSex(_basicInfo);

            // A negative result means no match and selects the "unselected" entry. Any other
            // result is shifted by one to skip that entry, so age index 2 becomes SelectedIndex 3.
            // The same rule applies to education and income below.
            int index = AgeToInt(GetBasicInfoAge(_basicInfo));
            cmbAge.SelectedIndex = index < 0 ? 0 : index + 1;
            // DateTime.MinValue stands for no birthday, and the picker then shows the current date
            // instead.
            dtpBirthday.Value = (GetBasicInfoBirthday(_basicInfo) == DateTime.MinValue) ? GetCurrentDate() : GetBasicInfoBirthday(_basicInfo);
            SetControlText(txtMobile, GetBasicInfoMobile(_basicInfo));
            SetControlText(txtQq, GetBasicInfoQq(_basicInfo));
            SetControlText(txtJob, GetBasicInfoJob(_basicInfo));

            index = EducationToInt(GetBasicInfoEducation(_basicInfo));
            cmbEducation.SelectedIndex = index < 0 ? 0 : index + 1;
            index = IncomeToInt(GetBasicInfoIncome(_basicInfo));
            cmbIncome.SelectedIndex = index < 0 ? 0 : index + 1;
            SetControlText(txtAddress, GetBasicInfoAddress(_basicInfo));

            // A creator of 0 means none is recorded, so the current operator, which LoadCrmLookups
            // puts first in the list, is preselected.
            SetSelectedValue(cmbCreator, (object)(GetBasicInfoCreator(_basicInfo) == 0 ? ToCheckedInt(PublicClass.OperatorID) : GetBasicInfoCreator(_basicInfo)));
            SetSelectedValue(cmbCategory, (object)GetBasicInfoCategory(_basicInfo));
            SetControlText(txtRemark, GetBasicInfoRemark(_basicInfo));
            LoadTags((string)GetBasicInfoTags(_basicInfo));

            // When no operator matches, the label falls back to Config.UserName. The lookup uses
            // the stored creator, not the defaulted one chosen above.
            OperatorItem oi = (OperatorItem)FindOperator(GetBasicInfoCreator(_basicInfo));
            SetControlText(lblCreator, oi == null ? Config.UserName : oi.Name);
            // An unset creation time shows the current time, in 24-hour "yyyy-MM-dd HH:mm:ss"
            // form.
            SetControlText(lblCreateTime, (GetBasicInfoCreateTime(_basicInfo) != DateTime.MinValue) ? GetBasicInfoCreateTime(_basicInfo).ToString("yyyy-MM-dd HH:mm:ss") : GetNow().ToString("yyyy-MM-dd HH:mm:ss"));

            oi = (OperatorItem)FindOperator(GetBasicInfoModifier(_basicInfo));
            SetControlText(lblModifier, oi == null ? Config.UserName : oi.Name);
            SetControlText(lblModifyTime, (GetBasicInfoModifyTime(_basicInfo) != DateTime.MinValue) ? GetBasicInfoModifyTime(_basicInfo).ToString("yyyy-MM-dd HH:mm:ss") : GetNow().ToString("yyyy-MM-dd HH:mm:ss"));

            if (_consumeInfo != null)
            {
                SetControlText(txtConsumeStandard, GetConsumeStandard(_consumeInfo));
                SetControlText(txtConsumeHabit, GetConsumeHabit(_consumeInfo));
                SetControlText(txtConsumeDetail1, GetConsumeDetailOne(_consumeInfo));
                SetControlText(txtConsumeDetail2, GetConsumeDetailTwo(_consumeInfo));
                SetControlText(txtConsumeDetail3, GetConsumeDetailThree(_consumeInfo));
                SetControlText(txtConsumeDetail4, GetConsumeDetailFour(_consumeInfo));
                SetControlText(txtConsumeDetail5, GetConsumeDetailFive(_consumeInfo));
                SetControlText(txtConsumeDetail6, GetConsumeDetailSix(_consumeInfo));
                SetControlText(txtConsumeDetail7, GetConsumeDetailSeven(_consumeInfo));
                SetControlText(txtConsumeDetail8, GetConsumeDetailEight(_consumeInfo));
                SetControlText(txtConsumeDetail9, GetConsumeDetailNine(_consumeInfo));
            }

            if (_extendedInfo != null)
            {
                SetControlText(txtExtended1, GetExtendedInfoOne(_extendedInfo));
                SetControlText(txtExtended2, GetExtendedInfoTwo(_extendedInfo));
                SetControlText(txtExtended3, GetExtendedInfoThree(_extendedInfo));
                SetControlText(txtExtended4, GetExtendedInfoFour(_extendedInfo));
                SetControlText(txtExtended5, GetExtendedInfoFive(_extendedInfo));
                SetControlText(txtExtended6, GetExtendedInfoSix(_extendedInfo));
            }

            if (_supplementInfo != null)
            {
                SetControlText(txtSupplement1, GetSupplementInfoOne(_supplementInfo));
                SetControlText(txtSupplement2, GetSupplementInfoTwo(_supplementInfo));
                SetControlText(txtSupplement3, GetSupplementInfoThree(_supplementInfo));
                SetControlText(txtSupplement4, GetSupplementInfoFour(_supplementInfo));
                SetControlText(txtSupplement5, GetSupplementInfoFive(_supplementInfo));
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

            cmbSex.Items.Clear();
            cmbSex.Items.AddRange(new object[] { GetUnselectedText(), GetSexOptionOne(), GetSexOptionTwo() });
            cmbSex.SelectedIndex = 0;

            cmbAge.Items.Clear();
            cmbAge.Items.Add(GetUnselectedText());
            // The options are pipe-separated. Their order must match what AgeToInt returns,
            // because of the one-place shift in BindTabControls.
            cmbAge.Items.AddRange(((string)GetAgeOptions()).Split(new char[] { '|' }));
            cmbAge.SelectedIndex = 0;

            dtpBirthday.Format = DateTimePickerFormat.Custom;
            SetPickerCustomFormat(dtpBirthday, GetBirthdayFormat());
            dtpBirthday.Value = GetNow();

            cmbEducation.Items.Clear();
            cmbEducation.Items.Add(GetUnselectedText());
            cmbEducation.Items.AddRange(((string)GetEducationOptions()).Split(new char[] { '|' }));
            cmbEducation.SelectedIndex = 0;

            cmbIncome.Items.Clear();
            cmbIncome.Items.Add(GetUnselectedText());
            cmbIncome.Items.AddRange(((string)GetIncomeOptions()).Split(new char[] { '|' }));
            cmbIncome.SelectedIndex = 0;

            // Builds the creator list with the current operator first. Operators with the same ID
            // are skipped so that ID appears only once.
            List<KeyValuePair<int, string>> ds = new List<KeyValuePair<int, string>>();

            ds.Add(new KeyValuePair<int, string>(ToCheckedInt(PublicClass.OperatorID), Config.UserName));

            foreach (KeyValuePair<int, OperatorItem> kvp in GlobalHelper.AllOperators)
            {
                if (kvp.Key != ToCheckedInt(PublicClass.OperatorID))
                    ds.Add(new KeyValuePair<int, string>(kvp.Key, kvp.Value.Name));
            }

            // The member names come from the string table. They must name properties of
            // KeyValuePair for the display text and the key to bind.
            cmbCreator.DisplayMember = (string)GetLocalizedString(34204);
            cmbCreator.ValueMember = (string)GetLocalizedString(16208);
            cmbCreator.DataSource = ds;
            cmbCreator.SelectedIndex = 0;

            // A new list is needed because the previous one is now cmbCreator's DataSource, and
            // changing it would alter the creator list.
            ds = new List<KeyValuePair<int, string>>();
            // Key 0 is the "unselected" category, so a stored category of 0 selects it in
            // BindTabControls.
            ds.Add(new KeyValuePair<int, string>(0, (string)GetUnselectedText()));

            // The fetch can still return null, so the loop below is guarded and the list then
            // holds only the unselected entry.
            if (GlobalHelper.Categorys == null)
                GlobalHelper.Categorys = CRMManage.GetCategorys(1);

            if (GlobalHelper.Categorys != null)
            {
                foreach (KeyValuePair<int, DictionaryItem> kvp in GlobalHelper.Categorys)
                    ds.Add(new KeyValuePair<int, string>(kvp.Key, kvp.Value.Name));
            }

            cmbCategory.DisplayMember = (string)GetLocalizedString(34204);
            cmbCategory.ValueMember = (string)GetLocalizedString(16208);
            cmbCategory.DataSource = ds;
            cmbCategory.SelectedIndex = 0;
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
