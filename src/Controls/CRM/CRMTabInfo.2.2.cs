using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadTabData()
        {
            try
            {
                // PopulateFilters is handed over with this control, and any exception raised from
                // this call is logged rather than passed to the caller.
                q3FStUoxu5WUaWld0qYk(this, new Action(PopulateFilters));
            }
            catch (Exception ex)
            {
                WriteLog(ConcatStrings(GetResourceText(179520), ex.ToString()));
            }
        }

        #region 自定义方法

        /// <summary>
        /// 加载下拉项
        /// </summary>
        private void PopulateFilters()
        {
            List<KeyValuePair<string, string>> owners = new List<KeyValuePair<string, string>>();
            // The leading entry has an empty key, so the default selection at index 0 carries no
            // owner value.
            owners.Add(new KeyValuePair<string, string>("", (string)gxZlkSoxfuMU0sAPVkiX()));
            // The owner list may be null. The combo then holds only the leading entry, and index 0
            // stays valid.
            if (GlobalHelper.WXOwnerList != null)
            {
                foreach (WXOwnerItem owner in GlobalHelper.WXOwnerList)
                {
                    owners.Add(new KeyValuePair<string, string>((string)XyRuotoxmUhb1EyiHMJK(owner), (string)hFmYI1oxHXl3ydw8dg0f(owner)));
                }
            }
            qtM5ENoxVBmrSVMTehpX(OwnerComboBox, GetResourceText(33622));
            hfJcavoxL4omU3gCZ3Cl(OwnerComboBox, GetResourceText(16126));
            PF4dSHoxlNTSR6fGY4Mp(OwnerComboBox, owners);
            // Index 0 always exists because the leading entry is added before any owners.
            OwnerComboBox.SelectedIndex = 0;

            ES4cqtoxrxS9CYNCp8qA(OperatorComboBox.Items);
            // These three fixed items replace whatever was there. The first one matches the
            // leading item used by the other filter lists.
            YuMqSAoxFA5AvFpXIpjL(OperatorComboBox.Items, new object[] { gxZlkSoxfuMU0sAPVkiX(), kYeKQpoxKB7fFa8KKqQ7(), puQyCHoxxHMoFin7OWZj() });
            OperatorComboBox.SelectedIndex = 0;

            ES4cqtoxrxS9CYNCp8qA(SourceComboBox.Items);
            J6GDWLoxj6xpQD0MvxMs(SourceComboBox.Items, gxZlkSoxfuMU0sAPVkiX());
            // The setting text is split on '|', and each piece follows the leading item. For
            // example, "a|b" gives three items in all.
            YuMqSAoxFA5AvFpXIpjL(SourceComboBox.Items, E6lxqYoxSvKV7Xj3aqap(LAQTiwox3UAiTx9cfcfg(), new char[] { '|' }));
            SourceComboBox.SelectedIndex = 0;

            // The custom format set on the next line only takes effect while Format is Custom, so
            // this line must come first.
            NYqg1SoxzocYnvLpNbS9(DatePicker, DateTimePickerFormat.Custom);
            cnppy6oFC4Xl65loELRh(DatePicker, G2BmPAoFEoMYy6JY0PxV());
            // DateTime.Now includes the time of day, not only the date.
            DatePicker.Value = DateTime.Now;

            ES4cqtoxrxS9CYNCp8qA(StageComboBox.Items);
            J6GDWLoxj6xpQD0MvxMs(StageComboBox.Items, gxZlkSoxfuMU0sAPVkiX());
            YuMqSAoxFA5AvFpXIpjL(StageComboBox.Items, E6lxqYoxSvKV7Xj3aqap(m1En1soFXSpZW0MJDcWF(), new char[] { '|' }));
            StageComboBox.SelectedIndex = 0;

            ES4cqtoxrxS9CYNCp8qA(TypeComboBox.Items);
            J6GDWLoxj6xpQD0MvxMs(TypeComboBox.Items, gxZlkSoxfuMU0sAPVkiX());
            YuMqSAoxFA5AvFpXIpjL(TypeComboBox.Items, E6lxqYoxSvKV7Xj3aqap(wiQbGAoFoIuSgwC3WwO3(), new char[] { '|' }));
            TypeComboBox.SelectedIndex = 0;

            int currentOperatorId = CheckData.Check_Int(PublicClass.OperatorID);
            List<KeyValuePair<int, string>> operators = new List<KeyValuePair<int, string>>();
            // The current operator goes first under the configured user name, so index 0 selects
            // them by default.
            operators.Add(new KeyValuePair<int, string>(currentOperatorId, Config.UserName));
            foreach (KeyValuePair<int, OperatorItem> item in GlobalHelper.AllOperators)
            {
                if (item.Key == CheckData.Check_Int(PublicClass.OperatorID))
                {
                    // This skips the current operator so they are not listed twice.
                    continue;
                }
                operators.Add(new KeyValuePair<int, string>(item.Key, (string)uJ3EbBoF8TvxJj2O3pJI(item.Value)));
            }
            qtM5ENoxVBmrSVMTehpX(OperatorFilterComboBox, GetResourceText(33622));
            hfJcavoxL4omU3gCZ3Cl(OperatorFilterComboBox, GetResourceText(16126));
            PF4dSHoxlNTSR6fGY4Mp(OperatorFilterComboBox, operators);
            OperatorFilterComboBox.SelectedIndex = 0;

            List<KeyValuePair<int, string>> categories = new List<KeyValuePair<int, string>>();
            // Key 0 marks the leading entry. If Categorys also holds key 0, two entries share the
            // value 0.
            categories.Add(new KeyValuePair<int, string>(0, (string)gxZlkSoxfuMU0sAPVkiX()));
            if (GlobalHelper.Categorys != null)
            {
                foreach (KeyValuePair<int, DictionaryItem> item in GlobalHelper.Categorys)
                {
                    categories.Add(new KeyValuePair<int, string>(item.Key, (string)nDfRCioFhfiPvsFxg1LH(item.Value)));
                }
            }
            qtM5ENoxVBmrSVMTehpX(CategoryComboBox, GetResourceText(33622));
            hfJcavoxL4omU3gCZ3Cl(CategoryComboBox, GetResourceText(16126));
            PF4dSHoxlNTSR6fGY4Mp(CategoryComboBox, categories);
            CategoryComboBox.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        /// Each helper takes object and casts it. An argument of the wrong type throws
        /// InvalidCastException, and a null argument throws NullReferenceException on member
        /// access.
        /// </summary>
        internal static void SetSelectedTab(object tabControl, object tabPage) => ((TabControl)tabControl).SelectedTab = (TabPage)tabPage;

        internal static void SetEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        internal static object GetResourceText(int id)
        {
            return StringResources.StringTable.rLdcoQXjdLZ(id);
        }

        internal static int CompareStrings(object left, object right)
        {
            // The comparison is culture-sensitive and returns a negative, zero or positive result.
            // A null string sorts before any non-null string.
            return string.Compare((string)left, (string)right);
        }

        internal static bool HasPermission(Permission value, Permission permission)
        {
            return PermissionHelper.CheckPermission(value, permission);
        }

        internal static void SetVisible(object control, bool visible) => ((Control)control).Visible = visible;

        /// <summary>
        /// Delegate BeginInvoke runs the action on a thread-pool thread and returns the
        /// IAsyncResult. The callback receives that same result.
        /// </summary>
        internal static object BeginInvokeAction(object action, object callback, object state) => ((Action)action).BeginInvoke((AsyncCallback)callback, state);

        internal static object GetControls(object control) => ((Control)control).Controls;

        internal static object GetArrangedEnumerator(object collection) => ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();

        internal static object GetCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;

        internal static object GetName(object control) => ((Control)control).Name;

        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool AdvanceEnumerator(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();

        internal static void DisposeObject(object value) => ((IDisposable)value).Dispose();

        /// <summary>
        /// Clear removes the child controls without disposing them.
        /// </summary>
        internal static void ClearControls(object controls) => ((Control.ControlCollection)controls).Clear();

        internal static bool IsEmptyString(object value)
        {
            // Both null and the empty string give true.
            return string.IsNullOrEmpty((string)value);
        }

        internal static object SplitString(object value, object separators, StringSplitOptions options) => ((string)value).Split((char[])separators, options);

        /// <summary>
        /// The lookup matches on each control's Name.
        /// </summary>
        internal static bool ContainsControlKey(object controls, object key) => ((Control.ControlCollection)controls).ContainsKey((string)key);

        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static void SetAutoSize(object control, bool autoSize) => ((Control)control).AutoSize = autoSize;

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetForeColor(object control, Color color) => ((Control)control).ForeColor = color;

        internal static Color GetLightGreenColor()
        {
            return Color.LightGreen;
        }

        internal static void SetBackColor(object control, Color color) => ((Control)control).BackColor = color;

        internal static object GetTagName(object tag) => ((TagItem)tag).name;

        internal static void SetText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void SetBorderStyle(object label, BorderStyle style) => ((Label)label).BorderStyle = style;

        internal static void SetLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetMargin(object control, Padding margin) => ((Control)control).Margin = margin;

        internal static void SetPadding(object control, Padding padding) => ((Control)control).Padding = padding;

        internal static void SetName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        internal static object GetItems(object comboBox) => ((ComboBox)comboBox).Items;

        internal static int GetItemCount(object items) => ((ComboBox.ObjectCollection)items).Count;

        /// <summary>
        /// An index of -1 clears the selection. An index outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object listControl, int index) => ((ListControl)listControl).SelectedIndex = index;

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// A value outside the picker's MinDate and MaxDate throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetDateValue(object picker, DateTime value) => ((DateTimePicker)picker).Value = value;

        internal static object GetText(object control) => ((Control)control).Text;

        internal static object TrimString(object value) => ((string)value).Trim();

        /// <summary>
        /// This returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control) => ((Control)control).Focus();

        internal static object ResolveSessionValue()
        {
            return SessionBridge.ServiceFactory.yxM7oG9aE5();
        }

        internal static object GetSelectedTab(object tabControl) => ((TabControl)tabControl).SelectedTab;

        internal static int GetBasicInfoId(object item) => ((BasicInfoItem)item).id;

        internal static void SetBasicInfoId(object item, int value) => ((BasicInfoItem)item).id = value;

        internal static int GetConsumeId(object item) => ((ConsumeItem)item).id;

        internal static void SetConsumeId(object item, int value) => ((ConsumeItem)item).id = value;

        internal static int GetFriendCircleId(object item) => ((FriendCircleItem)item).id;

        internal static void SetFriendCircleId(object item, int value) => ((FriendCircleItem)item).id = value;

        internal static int GetDemandId(object item) => ((DemandItem)item).id;

        internal static void SetDemandId(object item, int value) => ((DemandItem)item).id = value;

        internal static void SetRemarkName(object item, object value) => ((BasicInfoItem)item).remarkname = (string)value;

        internal static void SetNickname(object item, object value) => ((BasicInfoItem)item).nickname = (string)value;

        internal static void SetWxNumber(object item, object value) => ((BasicInfoItem)item).wxnum = (string)value;

        internal static object GetSelectedValue(object listControl) => ((ListControl)listControl).SelectedValue;

        internal static object CheckString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static void SetOwnerUin(object item, object value) => ((BasicInfoItem)item).owneruin = (string)value;

        internal static void SetWxOwner(object item, object value) => ((BasicInfoItem)item).wxowner = (string)value;

        internal static int GetSelectedIndex(object listControl) => ((ListControl)listControl).SelectedIndex;

        internal static void SetSex(object item, int value) => ((BasicInfoItem)item).sex = value;

        /// <summary>
        /// Age is stored as text, so no numeric check happens here.
        /// </summary>
        internal static void SetAge(object item, object value) => ((BasicInfoItem)item).age = (string)value;
    }
}
