/*
 * Static one-line helpers that take untyped object arguments, cast them to the concrete type they
 * need, and then read or write exactly one member. The record helpers move values between customer
 * records (BasicInfoItem, ConsumeItem, FriendCircleItem, DemandItem) and edit controls. The table
 * and JSON helpers let a caller gather field values into a Hashtable, enumerate it, and copy the
 * entries into a JObject as JTokens. The tag helpers drive the frmSetClientTags dialog in a fixed
 * order: set, show, read back. The remaining helpers apply designer-style layout, style and image
 * settings to the panel's controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TextResources;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    /// <summary>
    /// 客户详情界面
    /// </summary>
    public partial class CRMTabInfo : UserControl
    {
        /// <summary>
        /// Every setter here casts item to its record class and assigns one field. Any other object
        /// throws InvalidCastException before anything is written. For string fields, value must
        /// also be a string or null.
        /// </summary>
        internal static void SetWxOwner(object item, object value) => ((BasicInfoItem)item).wxowner = (string)value;

        /// <summary>
        /// ListControl reports -1 when nothing is selected, so callers storing this index must be
        /// ready for -1.
        /// </summary>
        internal static int GetSelectedIndex(object control) => ((ListControl)control).SelectedIndex;

        /// <summary>
        /// sex is an int, unlike most basic fields, so it is passed as an int and needs no cast.
        /// </summary>
        internal static void SetSex(object item, int value) => ((BasicInfoItem)item).sex = value;

        internal static void SetAge(object item, object value) => ((BasicInfoItem)item).age = (string)value;

        internal static void SetMarried(object item, object value) => ((BasicInfoItem)item).married = (string)value;

        /// <summary>
        /// DateTimePicker.Value is a non-nullable DateTime, so the result can go straight into
        /// SetBirthday with no null check.
        /// </summary>
        internal static DateTime GetPickerValue(object picker) => ((DateTimePicker)picker).Value;

        internal static void SetBirthday(object item, DateTime value) => ((BasicInfoItem)item).birthday = value;

        internal static void SetMobile(object item, object value) => ((BasicInfoItem)item).mobile = (string)value;

        internal static void SetQq(object item, object value) => ((BasicInfoItem)item).qq = (string)value;

        internal static void SetJob(object item, object value) => ((BasicInfoItem)item).job = (string)value;

        internal static void SetEducation(object item, object value) => ((BasicInfoItem)item).education = (string)value;

        internal static void SetIncome(object item, object value) => ((BasicInfoItem)item).income = (string)value;

        internal static void SetAddress(object item, object value) => ((BasicInfoItem)item).address = (string)value;

        /// <summary>
        /// creator, category and lasteditor are ints and, like sex, are passed without a cast.
        /// </summary>
        internal static void SetCreator(object item, int value) => ((BasicInfoItem)item).creator = value;

        internal static void SetCategory(object item, int value) => ((BasicInfoItem)item).category = value;

        internal static void SetRemark(object item, object value) => ((BasicInfoItem)item).remark = (string)value;

        internal static void SetTags(object item, object value) => ((BasicInfoItem)item).tags = (string)value;

        internal static void SetLastEditor(object item, int value) => ((BasicInfoItem)item).lasteditor = value;

        internal static void SetLastEditTime(object item, DateTime value) => ((BasicInfoItem)item).lastedittime = value;

        /// <summary>
        /// The ConsumeItem setters follow; SetCode1 through SetCode9 write hzpppqx, zjgmhzp,
        /// hfpppqx, zjgmhfp, cyppqx, zjgmyf, spppqx, zjgmsp and zhfx, in that order.
        /// </summary>
        internal static void SetStandard(object item, object value) => ((ConsumeItem)item).standard = (string)value;

        internal static void SetHabit(object item, object value) => ((ConsumeItem)item).habit = (string)value;

        internal static void SetCode1(object item, object value) => ((ConsumeItem)item).hzpppqx = (string)value;

        internal static void SetCode2(object item, object value) => ((ConsumeItem)item).zjgmhzp = (string)value;

        internal static void SetCode3(object item, object value) => ((ConsumeItem)item).hfpppqx = (string)value;

        internal static void SetCode4(object item, object value) => ((ConsumeItem)item).zjgmhfp = (string)value;

        internal static void SetCode5(object item, object value) => ((ConsumeItem)item).cyppqx = (string)value;

        internal static void SetCode6(object item, object value) => ((ConsumeItem)item).zjgmyf = (string)value;

        internal static void SetCode7(object item, object value) => ((ConsumeItem)item).spppqx = (string)value;

        internal static void SetCode8(object item, object value) => ((ConsumeItem)item).zjgmsp = (string)value;

        internal static void SetCode9(object item, object value) => ((ConsumeItem)item).zhfx = (string)value;

        /// <summary>
        /// FriendCircleItem setters: the three note setters write pyqxh, pyqhysj and grhxfx,
        /// followed by three custom fields.
        /// </summary>
        internal static void SetCircleNote(object item, object value) => ((FriendCircleItem)item).pyqxh = (string)value;

        internal static void SetCircleNote2(object item, object value) => ((FriendCircleItem)item).pyqhysj = (string)value;

        internal static void SetCircleNote3(object item, object value) => ((FriendCircleItem)item).grhxfx = (string)value;

        internal static void SetCircleCustom1(object item, object value) => ((FriendCircleItem)item).custom1 = (string)value;

        internal static void SetCircleCustom2(object item, object value) => ((FriendCircleItem)item).custom2 = (string)value;

        internal static void SetCircleCustom3(object item, object value) => ((FriendCircleItem)item).custom3 = (string)value;

        /// <summary>
        /// DemandItem setters: the title and detail setters write xjdxq and qzxq, followed by three
        /// custom fields.
        /// </summary>
        internal static void SetDemandTitle(object item, object value) => ((DemandItem)item).xjdxq = (string)value;

        internal static void SetDemandDetail(object item, object value) => ((DemandItem)item).qzxq = (string)value;

        internal static void SetDemandCustom1(object item, object value) => ((DemandItem)item).custom1 = (string)value;

        internal static void SetDemandCustom2(object item, object value) => ((DemandItem)item).custom2 = (string)value;

        internal static void SetDemandCustom3(object item, object value) => ((DemandItem)item).custom3 = (string)value;

        /// <summary>
        /// The getters return object so their results can go straight into AddToHashtable or
        /// ToJTokenFromString. The latter casts to string again, so it throws if a field holds
        /// anything else.
        /// </summary>
        internal static object GetRemarkName(object item) => ((BasicInfoItem)item).remarkname;

        /// <summary>
        /// Hashtable.Add throws on a duplicate or null key, so each key can go into a given table
        /// only once.
        /// </summary>
        internal static void AddToHashtable(object table, object key, object value) => ((Hashtable)table).Add(key, value);

        internal static object GetNickname(object item) => ((BasicInfoItem)item).nickname;

        internal static object GetWxNumber(object item) => ((BasicInfoItem)item).wxnum;

        internal static object GetOwnerUin(object item) => ((BasicInfoItem)item).owneruin;

        internal static object GetWxOwner(object item) => ((BasicInfoItem)item).wxowner;

        /// <summary>
        /// Returns a plain int; pass it through ToJTokenFromInt rather than ToJTokenFromString,
        /// whose string cast would fail.
        /// </summary>
        internal static int GetSex(object item) => ((BasicInfoItem)item).sex;

        internal static object GetAge(object item) => ((BasicInfoItem)item).age;

        internal static DateTime GetBirthday(object item) => ((BasicInfoItem)item).birthday;

        /// <summary>
        /// DateTime inequality compares ticks only and ignores Kind. A one-tick difference counts
        /// as different, and the same instant held as local and as UTC time usually compares as
        /// different.
        /// </summary>
        internal static bool IsDateDifferent(DateTime first, DateTime second)
        {
            return first != second;
        }

        internal static object GetMobile(object item) => ((BasicInfoItem)item).mobile;

        internal static object GetQq(object item) => ((BasicInfoItem)item).qq;

        internal static object GetJob(object item) => ((BasicInfoItem)item).job;

        internal static object GetEducation(object item) => ((BasicInfoItem)item).education;

        internal static object GetIncome(object item) => ((BasicInfoItem)item).income;

        internal static object GetAddress(object item) => ((BasicInfoItem)item).address;

        internal static int GetCreator(object item) => ((BasicInfoItem)item).creator;

        internal static int GetCategory(object item) => ((BasicInfoItem)item).category;

        internal static object GetRemark(object item) => ((BasicInfoItem)item).remark;

        internal static object GetTags(object item) => ((BasicInfoItem)item).tags;

        internal static object GetStandard(object item) => ((ConsumeItem)item).standard;

        internal static object GetHabit(object item) => ((ConsumeItem)item).habit;

        internal static object GetCode1(object item) => ((ConsumeItem)item).hzpppqx;

        internal static object GetCode2(object item) => ((ConsumeItem)item).zjgmhzp;

        internal static object GetCode3(object item) => ((ConsumeItem)item).hfpppqx;

        internal static object GetCode4(object item) => ((ConsumeItem)item).zjgmhfp;

        internal static object GetCode5(object item) => ((ConsumeItem)item).cyppqx;

        internal static object GetCode6(object item) => ((ConsumeItem)item).zjgmyf;

        internal static object GetCode7(object item) => ((ConsumeItem)item).spppqx;

        internal static object GetCode8(object item) => ((ConsumeItem)item).zjgmsp;

        internal static object GetCode9(object item) => ((ConsumeItem)item).zhfx;

        internal static object GetCircleNote(object item) => ((FriendCircleItem)item).pyqxh;

        internal static object GetCircleNote2(object item) => ((FriendCircleItem)item).pyqhysj;

        internal static object GetCircleNote3(object item) => ((FriendCircleItem)item).grhxfx;

        internal static object GetCircleCustom1(object item) => ((FriendCircleItem)item).custom1;

        internal static object GetCircleCustom2(object item) => ((FriendCircleItem)item).custom2;

        internal static object GetCircleCustom3(object item) => ((FriendCircleItem)item).custom3;

        internal static object GetDemandTitle(object item) => ((DemandItem)item).xjdxq;

        internal static object GetDemandDetail(object item) => ((DemandItem)item).qzxq;

        internal static object GetDemandCustom1(object item) => ((DemandItem)item).custom1;

        internal static object GetDemandCustom2(object item) => ((DemandItem)item).custom2;

        internal static object GetDemandCustom3(object item) => ((DemandItem)item).custom3;

        /// <summary>
        /// Returns the number of keys added so far; zero means nothing was collected.
        /// </summary>
        internal static int GetHashtableCount(object table) => ((Hashtable)table).Count;

        /// <summary>
        /// The implicit conversion wraps the int in an integer JValue, so it serialises as a JSON
        /// number, not a string.
        /// </summary>
        internal static object ToJTokenFromInt(int value)
        {
            return (JToken)value;
        }

        /// <summary>
        /// JObject.Add throws if the property name is already present, so each name may be added
        /// once per object.
        /// </summary>
        internal static void AddJsonProperty(object json, object name, object value) => ((JObject)json).Add((string)name, (JToken)value);

        /// <summary>
        /// Returns the table's IDictionaryEnumerator as object. Hashtable does not keep insertion
        /// order, so a JObject filled by walking it has no fixed property order. Changing the table
        /// during the walk invalidates the enumerator.
        /// </summary>
        internal static object GetHashtableEnumerator(object table) => ((Hashtable)table).GetEnumerator();

        /// <summary>
        /// Paired with AreTypesEqual, this lets a caller compare a value's runtime type against a
        /// type handle before choosing how to convert it.
        /// </summary>
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Type equality is exact, so a derived type never matches its base type.
        /// </summary>
        internal static bool AreTypesEqual(Type first, Type second)
        {
            return first == second;
        }

        /// <summary>
        /// The conversion, and what comes back for input that does not parse, are left entirely to
        /// CheckData.Check_DateTime.
        /// </summary>
        internal static DateTime ParseDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        /// <summary>
        /// The value is cast to string first, so an int or any other boxed type throws
        /// InvalidCastException here instead of being converted.
        /// </summary>
        internal static object ToJTokenFromString(object value)
        {
            return (JToken)(string)value;
        }

        /// <summary>
        /// Returns whatever StringResources.ResourceText30 yields, fetched again on every call.
        /// </summary>
        internal static object GetSharedValue()
        {
            return TextResources.StringResources.ResourceText30();
        }

        /// <summary>
        /// string.Concat treats a null argument as empty: for example, "a" plus null gives "a", and
        /// two nulls give an empty string.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// message must be a string or null, because the cast runs before LogHelper.Log is called.
        /// </summary>
        internal static void WriteLog(object message)
        {
            LogHelper.Log((string)message);
        }

        /// <summary>
        /// Set SelectedTags before ShowDialogWithOwner so the dialog opens with the current tags,
        /// then read it back with GetSelectedTags afterwards.
        /// </summary>
        internal static void SetSelectedTags(object form, object value) => ((frmSetClientTags)form).SelectedTags = (string)value;

        /// <summary>
        /// ShowDialog blocks until the dialog closes and then returns how it was closed. A form
        /// shown this way is not disposed when it closes, so its properties can still be read after
        /// the call.
        /// </summary>
        internal static DialogResult ShowDialogWithOwner(object form, object owner) => ((Form)form).ShowDialog((IWin32Window)owner);

        internal static object GetSelectedTags(object form) => ((frmSetClientTags)form).SelectedTags;

        internal static void DisposeContainer(object control, bool disposing) => ((CRMTabInfo)control).Dispose(disposing);

        /// <summary>
        /// Each SuspendLayout needs a matching ResumeLayout once setup is done; suspensions nest by
        /// count, and layout stays frozen until all are resumed.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SuspendPanelLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SetDockStyle(object control, DockStyle dock) => ((Control)control).Dock = dock;

        /// <summary>
        /// TabControl rejects indexes below -1 with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTabSelectedIndex(object tabControl, int index) => ((TabControl)tabControl).SelectedIndex = index;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

        internal static void SetTabPageLocation(object page, Point location) => ((TabPage)page).Location = location;

        internal static void SetTabPageIndex(object page, int index) => ((TabPage)page).TabIndex = index;

        internal static void SetTabPageVisualStyle(object page, bool value) => ((TabPage)page).UseVisualStyleBackColor = value;

        internal static void SetComboDropDownStyle(object comboBox, ComboBoxStyle style) => ((ComboBox)comboBox).DropDownStyle = style;

        /// <summary>
        /// FormattingEnabled makes the list apply its format settings when it turns items into
        /// display text.
        /// </summary>
        internal static void SetListFormatting(object control, bool value) => ((ListControl)control).FormattingEnabled = value;

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a missing name. SetButtonImage then casts the
        /// null to Image without error and leaves the button with no image.
        /// </summary>
        internal static object GetResourceObject(object resources, object name) => ((ResourceManager)resources).GetObject((string)name);

        internal static void SetButtonImage(object button, object image) => ((ButtonBase)button).Image = (Image)image;

        /// <summary>
        /// ImageAlign places the image within the button's bounds, independent of where the text is
        /// aligned.
        /// </summary>
        internal static void SetButtonImageAlign(object button, ContentAlignment align) => ((ButtonBase)button).ImageAlign = align;

        /// <summary>
        /// UseVisualStyleBackColor lets the current visual style draw the button background instead
        /// of BackColor.
        /// </summary>
        internal static void SetButtonVisualStyle(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;
    }
}
