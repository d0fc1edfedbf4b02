/*
 * Fills the new-customer form's pick lists from shared lookups held on GlobalHelper. LoadFormData
 * queues PopulateFormControls onto the form's own thread rather than running it directly.
 * PopulateFormControls caches the tag list on first use and starts a fresh BasicInfo. It then
 * binds each combo box, putting a GetConsumeLookup entry or the current operator at index 0 so
 * that entry is selected by default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmAddClient : Form
    {
        #region Function
        /// <summary>
        /// Private function
        /// Load form data
        /// </summary>
        private void LoadFormData()
        {
            try
            {
                // BeginInvoke only posts PopulateFormControls to the form's message queue and
                // returns, so the controls are filled later on the UI thread; the try block covers
                // only the posting call.
                BeginInvoke(new Action(PopulateFormControls));
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(34138) + ex.ToString());
            }
        }

        /// <summary>
        /// Private function
        /// Inint Controls
        /// </summary>
        /// <returns></returns>
        private void PopulateFormControls()
        {
            // Tags are fetched once and kept in shared GlobalHelper state, so later forms reuse
            // the cached list.
            if (GlobalHelper.Tags == null)
                GlobalHelper.Tags = CRMManage.GetTags();
            BasicInfo = new BasicInfoItem();
            //WXOwnerList微信号所有者
            List<KeyValuePair<string, string>> owners = new List<KeyValuePair<string, string>>();
            // The leading entry has an empty key, so the default selection at index 0 carries no
            // owner uin.
            owners.Add(new KeyValuePair<string, string>("", (string)GetConsumeLookup()));
            if (GlobalHelper.WXOwnerList != null)
            {
                foreach (var owner in GlobalHelper.WXOwnerList)
                {
                    owners.Add(new KeyValuePair<string, string>((string)GetOwnerUin(owner), (string)GetOwnerWxId(owner)));
                }
            }
            // DisplayMember and ValueMember are set before DataSource so the binding shows Value
            // and returns Key from the start.
            WxOwnerComboBox.DisplayMember = "Value";
            WxOwnerComboBox.ValueMember = "Key";
            WxOwnerComboBox.DataSource = owners;
            WxOwnerComboBox.SelectedIndex = 0;

            OwnerComboBox.Items.AddRange(new object[] { GetConsumeLookup(), GetLookupListOne(), GetLookupListTwo() });
            OwnerComboBox.SelectedIndex = 0;

            //顧客タグ情報
            TagComboBox.Items.Add(GetConsumeLookup());
            TagComboBox.Items.AddRange(((string)GetLookupListThree()).Split('|'));
            TagComboBox.SelectedIndex = 0;

            BirthdayPicker.Format = DateTimePickerFormat.Custom;
            BirthdayPicker.CustomFormat = (string)GetLookupListFour();
            BirthdayPicker.Value = GetDefaultBirthday();

            CategoryComboBox.Items.Add(GetConsumeLookup());
            CategoryComboBox.Items.AddRange(((string)GetLookupListFive()).Split('|'));
            CategoryComboBox.SelectedIndex = 0;

            ConsumeComboBox.Items.Add(GetConsumeLookup());
            ConsumeComboBox.Items.AddRange(((string)GetLookupListSix()).Split('|'));
            ConsumeComboBox.SelectedIndex = 0;

            //Operators担当者
            List<KeyValuePair<int, string>> operations = new List<KeyValuePair<int, string>>();
            // The current operator goes first so that SelectedIndex 0 preselects them; for
            // example, OperatorID "7" with operators 3, 7 and 9 gives the order 7, 3, 9.
            operations.Add(new KeyValuePair<int, string>(CheckData.Check_Int(PublicClass.OperatorID), Config.UserName));
            foreach (var item in GlobalHelper.AllOperators)
            {
                // Skips the current operator, who is already first, so they are not listed twice.
                if (item.Key == CheckData.Check_Int(PublicClass.OperatorID))
                    continue;
                operations.Add(new KeyValuePair<int, string>(item.Key, (string)GetOperatorName(item.Value)));
            }
            OperatorComboBox.DisplayMember = "Value";
            OperatorComboBox.ValueMember = "Key";
            OperatorComboBox.DataSource = operations;
            OperatorComboBox.SelectedIndex = 0;

            //Category顧客カテゴリ情報
            List<KeyValuePair<int, string>> categorys = new List<KeyValuePair<int, string>>();
            // Key 0 marks the leading GetConsumeLookup entry, which is selected by default.
            categorys.Add(new KeyValuePair<int, string>(0, (string)GetConsumeLookup()));
            if (GlobalHelper.Categorys != null)
            {
                foreach (var category in GlobalHelper.Categorys)
                {
                    categorys.Add(new KeyValuePair<int, string>(category.Key, (string)GetDictionaryTitle(category.Value)));
                }
            }
            ManagerComboBox.DisplayMember = "Value";
            ManagerComboBox.ValueMember = "Key";
            ManagerComboBox.DataSource = categorys;
            ManagerComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the StringTable entry as an object, so callers cast it to string where needed.
        /// </summary>
        internal static object GetLocalizedString(int id)
        {
            return StringTable.StringLookup.GetString(id);
        }
        #endregion
    }
}
