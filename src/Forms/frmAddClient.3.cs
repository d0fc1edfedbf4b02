/*
 * Collects the untyped accessors the add-customer form relies on. Each static method takes its
 * target as object, casts it to the concrete model, form or control type, and then reads, writes
 * or calls exactly one member. The setters cover the ConsumeItem, FriendCircleItem and DemandItem
 * records, the tag dialog, and the Windows Forms properties used while building the layout; the
 * getters return owner, operator and dictionary fields and lookup data from StringResources. Every
 * method is marked NoInlining, so the JIT keeps each one as its own call. No state is shared
 * between them, and results come back as object, so the caller must cast again.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using WeChat.Models;
using System.Windows.Forms;
using WeChat.Code;
using System.Windows.Forms.VisualStyles;
using TextResources;
namespace WeChat.Forms
{
    public partial class frmAddClient : System.Windows.Forms.Form
    {

        /// <summary>
        /// Writes one string field on a ConsumeItem, and the seven setters after it follow the same
        /// pattern. A target that is not a ConsumeItem, or a value that is not a string, throws
        /// InvalidCastException at the cast. A null value passes through the string cast and stores
        /// null in the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemZjgmhzp(object b, object c) => ((ConsumeItem)b).zjgmhzp = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemHfpppqx(object b, object c) => ((ConsumeItem)b).hfpppqx = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemZjgmhfp(object b, object c) => ((ConsumeItem)b).zjgmhfp = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemCyppqx(object b, object c) => ((ConsumeItem)b).cyppqx = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemZjgmyf(object b, object c) => ((ConsumeItem)b).zjgmyf = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemSpppqx(object b, object c) => ((ConsumeItem)b).spppqx = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemZjgmsp(object b, object c) => ((ConsumeItem)b).zjgmsp = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConsumeItemZhfx(object b, object c) => ((ConsumeItem)b).zhfx = (string)c;

        /// <summary>
        /// Writes one string field on a FriendCircleItem. The five setters after it, up to custom3,
        /// work the same way, so each field of a record is filled by a separate call and the order
        /// of those calls does not matter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCirclePyqxh(object b, object c) => ((FriendCircleItem)b).pyqxh = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCirclePyqhysj(object b, object c) => ((FriendCircleItem)b).pyqhysj = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCircleGrhxfx(object b, object c) => ((FriendCircleItem)b).grhxfx = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCircleCustom1(object b, object c) => ((FriendCircleItem)b).custom1 = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCircleCustom2(object b, object c) => ((FriendCircleItem)b).custom2 = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFriendCircleCustom3(object b, object c) => ((FriendCircleItem)b).custom3 = (string)c;

        /// <summary>
        /// Writes one string field on a DemandItem, in the same pattern as the FriendCircleItem
        /// setters above, including the custom1 to custom3 fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDemandItemXjdxq(object b, object c) => ((DemandItem)b).xjdxq = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDemandItemQzxq(object b, object c) => ((DemandItem)b).qzxq = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDemandItemCustom1(object b, object c) => ((DemandItem)b).custom1 = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDemandItemCustom2(object b, object c) => ((DemandItem)b).custom2 = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDemandItemCustom3(object b, object c) => ((DemandItem)b).custom3 = (string)c;

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult to anything other than None closes
        /// it and makes ShowDialog return that value, so this call also ends a modal session.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormDialogResult(object b, DialogResult c) => ((Form)b).DialogResult = c;

        /// <summary>
        /// Seeds the tag dialog's SelectedTags before it is shown. The string cast means a
        /// non-string value fails here rather than inside the dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientTagsSelection(object b, object c) => ((frmSetClientTags)b).SelectedTags = (string)c;

        /// <summary>
        /// Blocks until the dialog closes and returns its DialogResult. The owner is cast to
        /// IWin32Window, which keeps the dialog above that window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogWithOwner(object b, object c) => ((Form)b).ShowDialog((IWin32Window)c);

        /// <summary>
        /// Reads SelectedTags back after the dialog closes. It is paired with
        /// SetClientTagsSelection, so the value set before showing can be compared with the value
        /// read afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedTags(object b) => ((frmSetClientTags)b).SelectedTags;

        /// <summary>
        /// Dispose(true) also releases managed resources such as the child controls, while false
        /// limits cleanup to unmanaged state. The call is allowed because it runs inside
        /// frmAddClient itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object b, bool c) => ((frmAddClient)b).Dispose(c);

        /// <summary>
        /// SuspendLayout stops layout passes while many properties are changed. Each call needs a
        /// matching ResumeControlLayout or ResumeLayoutDeferred, or the control stays suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b) => ((System.Windows.Forms.Control)b).SuspendLayout();

        /// <summary>
        /// Makes the same Control.SuspendLayout call as SuspendControlLayout. The separate name
        /// lets the form itself be suspended on its own call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object b) => ((System.Windows.Forms.Control)b).SuspendLayout();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object b, System.Drawing.Size c) => ((System.Windows.Forms.Control)b).Size = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object b, int c) => ((System.Windows.Forms.Control)b).TabIndex = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object b, bool c) => ((System.Windows.Forms.ButtonBase)b).UseVisualStyleBackColor = c;

        /// <summary>
        /// Adds to the Click handlers rather than replacing them, so registering the same delegate
        /// twice makes it run twice per click. An argument that is not an EventHandler throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object b, object c) => ((System.Windows.Forms.Control)b).Click += (System.EventHandler)c;

        /// <summary>
        /// A button with a DialogResult other than None closes a modal parent form when clicked and
        /// hands that result to ShowDialog, without any Click handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object b, DialogResult c) => ((System.Windows.Forms.Button)b).DialogResult = c;

        /// <summary>
        /// Returns Color.Red as a plain value, so callers get the colour through a call instead of
        /// reading it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        /// <summary>
        /// Switching the selected tab raises the TabControl's selection events, so any handlers
        /// attached to them run during this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedIndex(object b, int c) => ((System.Windows.Forms.TabControl)b).SelectedIndex = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object b, System.Drawing.Point c) => ((System.Windows.Forms.TabPage)b).Location = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object b, int c) => ((System.Windows.Forms.TabPage)b).TabIndex = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object b, bool c) => ((System.Windows.Forms.TabPage)b).UseVisualStyleBackColor = c;

        /// <summary>
        /// DropDownList limits the combo box to its listed items, while DropDown also allows free
        /// text. The style therefore decides whether Text can hold a value that is not in Items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object b, ComboBoxStyle c) => ((System.Windows.Forms.ComboBox)b).DropDownStyle = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListControlFormattingEnabled(object b, bool c) => ((System.Windows.Forms.ListControl)b).FormattingEnabled = c;

        /// <summary>
        /// Multiline must be true before a TextBox will accept more than one line or a height
        /// taller than one line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(object b, bool c) => ((System.Windows.Forms.TextBoxBase)b).Multiline = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object b, AnchorStyles c) => ((System.Windows.Forms.Control)b).Anchor = c;

        /// <summary>
        /// AutoScaleDimensions records the font or DPI measurements the layout was designed at.
        /// Together with AutoScaleMode, it decides how far the form rescales when the runtime
        /// measurements differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object b, System.Drawing.SizeF c) => ((System.Windows.Forms.ContainerControl)b).AutoScaleDimensions = c;

        /// <summary>
        /// AutoScaleMode chooses whether scaling follows the font, the DPI, or nothing. It works
        /// with the dimensions set by SetAutoScaleDimensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object b, AutoScaleMode c) => ((System.Windows.Forms.ContainerControl)b).AutoScaleMode = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object b, System.Drawing.Size c) => ((System.Windows.Forms.Form)b).ClientSize = c;

        /// <summary>
        /// Returns the control's ControlCollection as object. Callers must cast it back before
        /// adding children, and children added to it are then laid out and disposed with their
        /// parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object b) => ((System.Windows.Forms.Control)b).Controls;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object b, FormBorderStyle c) => ((Form)b).FormBorderStyle = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object b, bool c) => ((Form)b).MaximizeBox = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object b, bool c) => ((Form)b).MinimizeBox = c;

        /// <summary>
        /// Name identifies the control inside its parent's Controls collection, and lookups by key
        /// use it, so repeated names make such lookups ambiguous.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c) => ((System.Windows.Forms.Control)b).Name = (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowIcon(object b, bool c) => ((Form)b).ShowIcon = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object b, bool c) => ((Form)b).ShowInTaskbar = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object b, FormStartPosition c) => ((Form)b).StartPosition = c;

        /// <summary>
        /// Load fires once, just before the form is first shown, so handlers added after that point
        /// never run for this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object b, object c) => ((Form)b).Load += (System.EventHandler)c;

        /// <summary>
        /// ResumeLayout(true) runs any pending layout at once, while false only lifts the
        /// suspension and leaves the layout for a later PerformLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c) => ((System.Windows.Forms.Control)b).ResumeLayout(c);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object b) => ((System.Windows.Forms.Control)b).PerformLayout();

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout, passing the flag through
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object b, bool c) => ((System.Windows.Forms.Control)b).ResumeLayout(c);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object b) => ((System.Windows.Forms.Control)b).PerformLayout();

        /// <summary>
        /// Posts the delegate to the thread that owns the control's handle and returns its
        /// IAsyncResult without waiting. The control's handle must already exist, or BeginInvoke
        /// throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginControlInvoke(object b, object c) => ((System.Windows.Forms.Control)b).BeginInvoke((System.Delegate)c);

        /// <summary>
        /// string.Concat treats null as empty, so for example ConcatStrings("ab", null) returns
        /// "ab". Non-string arguments throw InvalidCastException at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b, object c)
        {
            return string.Concat((string)b, (string)c);
        }

        /// <summary>
        /// Passes one string to LogHelper.Log. A non-string argument throws InvalidCastException
        /// before any logging happens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(object b)
        {
            LogHelper.Log((string)b);
        }

        /// <summary>
        /// Returns whatever StringResources.ResourceText2 produces, typed as object, so the caller
        /// decides how to cast and use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConsumeLookup()
        {
            return StringResources.ResourceText2();
        }

        /// <summary>
        /// Reads owneruin from a WXOwnerItem. It is paired with GetOwnerWxId, which reads wxowner
        /// from the same kind of item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwnerUin(object b) => ((WXOwnerItem)b).owneruin;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwnerWxId(object b) => ((WXOwnerItem)b).wxowner;

        /// <summary>
        /// DisplayMember names the property shown for each bound item. If it does not match a
        /// property, the item's ToString text is shown instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDisplayMember(object b, object c) => ((System.Windows.Forms.ListControl)b).DisplayMember = (string)c;

        /// <summary>
        /// ValueMember names the property that SelectedValue returns. With a data source already
        /// bound, a name that matches no property throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxValueMember(object b, object c) => ((System.Windows.Forms.ListControl)b).ValueMember = (string)c;

        /// <summary>
        /// Binding a DataSource replaces the combo box's Items with the bound list, and usually
        /// selects the first entry, so a specific selection has to be set afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDataSource(object b, object c) => ((System.Windows.Forms.ComboBox)b).DataSource = c;

        /// <summary>
        /// Setting SelectedIndex to -1 clears the selection, and an index at or beyond the item
        /// count throws ArgumentOutOfRangeException. Calling it after SetComboBoxDataSource
        /// overrides the selection that binding chose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListControlSelectedIndex(object b, int c) => ((System.Windows.Forms.ListControl)b).SelectedIndex = c;

        /// <summary>
        /// Returns the ObjectCollection typed as object, and AddComboBoxItemsRange and
        /// AddComboBoxItem cast it back. A combo box with a DataSource bound does not allow its
        /// Items to be changed this way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object b) => ((System.Windows.Forms.ComboBox)b).Items;

        /// <summary>
        /// Returns StringResources.ResourceText32 untyped. The caller casts the result to whatever
        /// shape the combo box helpers expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListOne()
        {
            return StringResources.ResourceText32();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListTwo()
        {
            return StringResources.ResourceTextOther();
        }

        /// <summary>
        /// AddRange appends every element of the array in order. The argument must really be an
        /// object[], and a null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItemsRange(object b, object c) => ((System.Windows.Forms.ComboBox.ObjectCollection)b).AddRange((object[])c);

        /// <summary>
        /// Returns the index at which the item was placed, which is the last position unless the
        /// combo box is sorted. A null item throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboBoxItem(object b, object c) => ((System.Windows.Forms.ComboBox.ObjectCollection)b).Add(c);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListThree()
        {
            return StringResources.ResourceText3();
        }

        /// <summary>
        /// With a null or empty separator array, Split breaks on whitespace. Empty entries are
        /// kept, so for example "a,,b" split on ',' gives three parts: "a", "", "b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object b, object c) => ((string)b).Split((char[])c);

        /// <summary>
        /// The picker's Format decides whether CustomFormat is used, so this call comes before
        /// SetDateTimePickerCustomFormat for a custom pattern to show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimePickerFormat(object b, DateTimePickerFormat c) => ((System.Windows.Forms.DateTimePicker)b).Format = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListFour()
        {
            return StringResources.ResourceText6();
        }

        /// <summary>
        /// CustomFormat only affects the display while Format is Custom; with any other Format the
        /// string is stored but not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimePickerCustomFormat(object b, object c) => ((System.Windows.Forms.DateTimePicker)b).CustomFormat = (string)c;

        /// <summary>
        /// Returns GlobalHelper.DefaultBirthday, which callers pass to SetDateTimePickerValue as
        /// the picker's starting date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetDefaultBirthday()
        {
            return GlobalHelper.DefaultBirthday;
        }

        /// <summary>
        /// The value must lie between the picker's MinDate and MaxDate, or setting it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimePickerValue(object b, DateTime c) => ((System.Windows.Forms.DateTimePicker)b).Value = c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListFive()
        {
            return StringResources.ResourceText5();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookupListSix()
        {
            return StringResources.ResourceText4();
        }

        /// <summary>
        /// Reads name from an OperatorItem, for example when building a staff list entry. Any other
        /// type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOperatorName(object b) => ((OperatorItem)b).name;

        /// <summary>
        /// Reads title from a DictionaryItem, returning it as object in the same way as
        /// GetOperatorName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDictionaryTitle(object b) => ((DictionaryItem)b).title;
    }
}
