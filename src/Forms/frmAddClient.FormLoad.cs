using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
	public partial class frmAddClient : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeControls()
		{
			try
			{
				// LoadFormData is handed over as a delegate instead of being called directly. Any
				// exception that reaches this catch is reported using its full ToString text,
				// stack trace included, and is not rethrown.
				BeginControlInvoke(this, new Action(LoadFormData));
			}
			catch (Exception ex)
			{
				Exception obj = ex;
				LogMessage(ConcatStrings(GetLocalizedText(33556), obj.ToString()));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadFormData()
		{
			// The tag list is fetched only while the shared cache is still null, so later loads of
			// this window reuse the first result.
			if (GlobalHelper.Tags == null)
			{
				GlobalHelper.Tags = CRMManage.GetTags();
			}
			// Each load starts from a new, empty record, so nothing from an earlier client carries
			// over.
			BasicInfo = new BasicInfoItem();

			List<KeyValuePair<string, string>> list4 = new List<KeyValuePair<string, string>>();
			// The leading entry has an empty key, so selecting index 0 yields an empty value, not
			// an owner account.
			list4.Add(new KeyValuePair<string, string>("", (string)GetConsumeLookup()));
			// With no owner list this combo box still holds the one leading entry.
			if (GlobalHelper.WXOwnerList != null)
			{
				foreach (WXOwnerItem current in GlobalHelper.WXOwnerList)
				{
					KeyValuePair<string, string> value = new KeyValuePair<string, string>((string)GetOwnerUin(current), (string)GetOwnerWxId(current));
					list4.Add(value);
				}
			}
			SetComboBoxDisplayMember(DistrictComboBox, GetLocalizedText(33622));
			SetComboBoxValueMember(DistrictComboBox, GetLocalizedText(16126));
			SetComboBoxDataSource(DistrictComboBox, list4);
			SetListControlSelectedIndex(DistrictComboBox, 0);

			AddComboBoxItemsRange(GetComboBoxItems(CityComboBox), new object[] { GetConsumeLookup(), GetLookupListOne(), GetLookupListTwo() });
			SetListControlSelectedIndex(CityComboBox, 0);

			AddComboBoxItem(GetComboBoxItems(ProvinceComboBox), GetConsumeLookup());
			AddComboBoxItemsRange(GetComboBoxItems(ProvinceComboBox), SplitString(GetLookupListThree(), new char[] { '|' }));
			SetListControlSelectedIndex(ProvinceComboBox, 0);

			SetDateTimePickerFormat(BirthDatePicker, DateTimePickerFormat.Custom);
			SetDateTimePickerCustomFormat(BirthDatePicker, GetLookupListFour());
			SetDateTimePickerValue(BirthDatePicker, GetDefaultBirthday());

			AddComboBoxItem(GetComboBoxItems(IndustryComboBox), GetConsumeLookup());
			AddComboBoxItemsRange(GetComboBoxItems(IndustryComboBox), SplitString(GetLookupListFive(), new char[] { '|' }));
			SetListControlSelectedIndex(IndustryComboBox, 0);

			AddComboBoxItem(GetComboBoxItems(JobTitleComboBox), GetConsumeLookup());
			AddComboBoxItemsRange(GetComboBoxItems(JobTitleComboBox), SplitString(GetLookupListSix(), new char[] { '|' }));
			SetListControlSelectedIndex(JobTitleComboBox, 0);

			List<KeyValuePair<int, string>> d = new List<KeyValuePair<int, string>>();
			// The current operator goes first, so index 0 below preselects them. Example: operator
			// 5 with operator keys 3, 5 and 7 gives the order 5, 3, 7.
			d.Add(new KeyValuePair<int, string>(CheckInt(PublicClass.OperatorID), Config.UserName));
			foreach (KeyValuePair<int, OperatorItem> current2 in GlobalHelper.AllOperators)
			{
				// The current operator was already added above, and skipping them here keeps them
				// from appearing twice.
				bool flag8 = current2.Key == CheckInt(PublicClass.OperatorID);
				if (!flag8)
				{
					KeyValuePair<int, string> item2 = new KeyValuePair<int, string>(current2.Key, (string)GetOperatorName(current2.Value));
					d.Add(item2);
				}
			}
			SetComboBoxDisplayMember(GroupComboBox, GetLocalizedText(33622));
			SetComboBoxValueMember(GroupComboBox, GetLocalizedText(16126));
			SetComboBoxDataSource(GroupComboBox, d);
			SetListControlSelectedIndex(GroupComboBox, 0);

			List<KeyValuePair<int, string>> f = new List<KeyValuePair<int, string>>();
			// The leading category entry uses key 0, which sits ahead of the real category keys.
			f.Add(new KeyValuePair<int, string>(0, (string)GetConsumeLookup()));
			if (GlobalHelper.Categorys != null)
			{
				foreach (KeyValuePair<int, DictionaryItem> tarCategory in GlobalHelper.Categorys)
				{
					KeyValuePair<int, string> item = new KeyValuePair<int, string>(tarCategory.Key, (string)GetDictionaryTitle(tarCategory.Value));
					f.Add(item);
				}
			}
			SetComboBoxDisplayMember(GenderComboBox, GetLocalizedText(33622));
			SetComboBoxValueMember(GenderComboBox, GetLocalizedText(16126));
			SetComboBoxDataSource(GenderComboBox, f);
			SetListControlSelectedIndex(GenderComboBox, 0);
		}

		internal static void SetControlVisible(object b, bool c)
		{
			((Control)b).Visible = c;
		}

		internal static object BeginInvokeAction(object b, object c, object d)
		{
			// Delegate BeginInvoke runs the action asynchronously and returns the IAsyncResult.
			return ((Action)b).BeginInvoke((AsyncCallback)c, d);
		}

		internal static object GetControls(object b)
		{
			return ((Control)b).Controls;
		}

		internal static void ClearControls(object b)
		{
			((Control.ControlCollection)b).Clear();
		}

		internal static bool IsNullOrEmptyString(object b)
		{
			return string.IsNullOrEmpty((string)b);
		}

		internal static object SplitString(object b, object c, StringSplitOptions d)
		{
			// The options decide whether empty pieces between adjacent separators are kept.
			return ((string)b).Split((char[])c, d);
		}

		internal static bool ContainsControlKey(object b, object c)
		{
			return ((Control.ControlCollection)b).ContainsKey((string)c);
		}

		internal static int CheckInt(object b)
		{
			return CheckData.Check_Int(b);
		}

		internal static void SetAutoSize(object b, bool c)
		{
			((Control)b).AutoSize = c;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetForeColor(object b, Color c)
		{
			((Control)b).ForeColor = c;
		}

		internal static Color GetLightGreenColor()
		{
			return Color.LightGreen;
		}

		internal static void SetBackColor(object b, Color c)
		{
			((Control)b).BackColor = c;
		}

		internal static object GetTagName(object b)
		{
			return ((TagItem)b).name;
		}

		internal static void SetControlText(object b, object c)
		{
			((Control)b).Text = (string)c;
		}

		internal static void SetBorderStyle(object b, BorderStyle c)
		{
			((Label)b).BorderStyle = c;
		}

		internal static void SetLocation(object b, Point c)
		{
			((Control)b).Location = c;
		}

		internal static void SetMargin(object b, Padding c)
		{
			((Control)b).Margin = c;
		}

		internal static void SetPadding(object b, Padding c)
		{
			((Control)b).Padding = c;
		}

		internal static void SetControlName(object b, object c)
		{
			((Control)b).Name = (string)c;
		}

		internal static void AddControl(object b, object c)
		{
			((Control.ControlCollection)b).Add((Control)c);
		}

		internal static object GetArrangedElements(object b)
		{
			// This returns an enumerator rather than the collection, so MoveNextItem must return
			// true before GetCurrent is read.
			return ((ArrangedElementCollection)b).GetEnumerator();
		}

		internal static object GetCurrent(object b)
		{
			return ((System.Collections.IEnumerator)b).Current;
		}

		internal static object GetControlName(object b)
		{
			return ((Control)b).Name;
		}

		internal static string GetLocalizedText(int b)
		{
			return StringResources.StringTable.rLdcoQXjdLZ(b);
		}

		internal static object ConcatThreeStrings(object b, object c, object d)
		{
			return string.Concat((string)b, (string)c, (string)d);
		}

		internal static bool MoveNextItem(object b)
		{
			return ((System.Collections.IEnumerator)b).MoveNext();
		}

		internal static void DisposeObject(object b)
		{
			((IDisposable)b).Dispose();
		}

		internal static object GetControlText(object b)
		{
			return ((Control)b).Text;
		}

		internal static object TrimString(object b)
		{
			// A null text throws here rather than giving an empty string.
			return ((string)b).Trim();
		}

		internal static bool FocusControl(object b)
		{
			return ((Control)b).Focus();
		}

		internal static void SetRemarkName(object b, object c)
		{
			((BasicInfoItem)b).remarkname = (string)c;
		}

		internal static void SetNickname(object b, object c)
		{
			((BasicInfoItem)b).nickname = (string)c;
		}

		internal static void SetWxNum(object b, object c)
		{
			((BasicInfoItem)b).wxnum = (string)c;
		}

		internal static object GetSelectedValue(object b)
		{
			// When nothing is selected this is null, so the result can be null as well as a key.
			return ((ListControl)b).SelectedValue;
		}

		internal static object CheckString(object b)
		{
			return CheckData.Check_String(b);
		}

		internal static void SetOwnerUin(object b, object c)
		{
			((BasicInfoItem)b).owneruin = (string)c;
		}

		internal static void SetWxOwner(object b, object c)
		{
			((BasicInfoItem)b).wxowner = (string)c;
		}

		internal static int GetSelectedIndex(object b)
		{
			// When nothing is selected this is -1.
			return ((ListControl)b).SelectedIndex;
		}

		internal static void SetSex(object b, int value)
		{
			((BasicInfoItem)b).sex = value;
		}

		internal static void SetAge(object b, object c)
		{
			((BasicInfoItem)b).age = (string)c;
		}

		internal static void SetMarried(object b, object c)
		{
			((BasicInfoItem)b).married = (string)c;
		}

		internal static DateTime GetPickerValue(object b)
		{
			// The picker's full DateTime is returned, including its time of day, whatever display
			// format is set.
			return ((DateTimePicker)b).Value;
		}

		internal static void SetBirthday(object b, DateTime value)
		{
			((BasicInfoItem)b).birthday = value;
		}

		internal static void SetMobile(object b, object c)
		{
			((BasicInfoItem)b).mobile = (string)c;
		}

		internal static void SetQq(object b, object c)
		{
			((BasicInfoItem)b).qq = (string)c;
		}

		internal static void SetJob(object b, object c)
		{
			((BasicInfoItem)b).job = (string)c;
		}

		internal static void SetEducation(object b, object c)
		{
			((BasicInfoItem)b).education = (string)c;
		}

		internal static void SetIncome(object b, object c)
		{
			((BasicInfoItem)b).income = (string)c;
		}

		internal static void SetAddress(object b, object c)
		{
			((BasicInfoItem)b).address = (string)c;
		}

		internal static void SetCreator(object b, int value)
		{
			((BasicInfoItem)b).creator = value;
		}

		internal static void SetCategory(object b, int value)
		{
			((BasicInfoItem)b).category = value;
		}

		internal static void SetRemark(object b, object c)
		{
			((BasicInfoItem)b).remark = (string)c;
		}

		internal static void SetTags(object b, object c)
		{
			((BasicInfoItem)b).tags = (string)c;
		}

		internal static void SetStandard(object b, object c)
		{
			((ConsumeItem)b).standard = (string)c;
		}

		internal static void SetHabit(object b, object c)
		{
			((ConsumeItem)b).habit = (string)c;
		}

		internal static void SetConsumeNote(object b, object c)
		{
			((ConsumeItem)b).hzpppqx = (string)c;
		}

		internal static void SetConsumeExtra(object b, object c)
		{
			((ConsumeItem)b).zjgmhzp = (string)c;
		}
	}
}
