using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Forms;

namespace WeChat.Controls.Settings
{
    public partial class AutoReply : System.Windows.Forms.UserControl
    {
        internal static void TriggerStartup()
            {
                App.Bootstrap.Loader.Warmup ();
            }
        internal static bool AlwaysTrue () => true;
        internal static bool AlwaysFalse () => false;
            /// <summary>
            /// Each helper casts its object arguments to the stated type. A wrong type throws
            /// InvalidCastException, and a null target throws NullReferenceException at the member
            /// call.
            /// </summary>
            internal static void SetControlEnabled (object b, bool c) => ((System.Windows.Forms.Control) b).Enabled = c;
            internal static object LookupByIndex (int b) {
                return StringResources.StringTable.GetString ( b);
            }
            internal static object ConcatStrings (object b, object c) {
                // A null argument counts as empty, so null plus "x" gives "x".
                return string.Concat ((string) b, (string) c);
            }
            internal static object ParseJsonToken (object b) {
                // The cast wraps the string as a JSON string value and does not parse it, so
                // "{\"a\":1}" becomes one string token rather than an object.
                return (Newtonsoft.Json.Linq.JToken) (string) b;
            }
            internal static void AddJsonItem (object b, object c) => ((Newtonsoft.Json.Linq.JArray) b).Add ((Newtonsoft.Json.Linq.JToken) c);
            /// <summary>
            /// The delegate runs on a thread-pool thread, not the UI thread, so any control it
            /// touches must be reached through Control.Invoke or BeginInvoke.
            /// </summary>
            internal static object BeginInvokeAction (object b, object c, object d) => ((System.Action) b).BeginInvoke ((System.AsyncCallback) c,  d);
            internal static void LogMessage (object b) {
                WeChat.Code.LogHelper.Log ((string) b);
            }
            internal static bool IsCheckBoxChecked (object b) => ((System.Windows.Forms.CheckBox) b).Checked;
            /// <summary>
            /// JObject.Add throws ArgumentException when the property name is already present, so
            /// each name may be added only once per object.
            /// </summary>
            internal static void AddJsonProperty (object b, object c, object d) => ((Newtonsoft.Json.Linq.JObject) b).Add ((string) c, (Newtonsoft.Json.Linq.JToken) d);
            internal static object GetControlText (object b) => ((System.Windows.Forms.Control) b).Text;
            /// <summary>
            /// A null text throws NullReferenceException here.
            /// </summary>
            internal static object TrimText (object b) => ((string) b).Trim ();
            internal static object UrlEncodeText (object b) {
                // Encodes as UTF-8 and turns spaces into '+', so "a b" becomes "a+b"; a null input
                // returns null.
                return System.Web.HttpUtility.UrlEncode ((string) b);
            }
            internal static decimal GetNumericValue (object b) => ((System.Windows.Forms.NumericUpDown) b).Value;
            internal static object GetListItems (object b) => ((System.Windows.Forms.ListView) b).Items;
            internal static object GetItemsEnumerator (object b) => ((System.Windows.Forms.ListView.ListViewItemCollection) b).GetEnumerator ();
            /// <summary>
            /// Valid only after MoveToNext has returned true.
            /// </summary>
            internal static object GetCurrentItem (object b) => ((System.Collections.IEnumerator) b).Current;
            internal static object GetItemText (object b) => ((System.Windows.Forms.ListViewItem) b).Text;
            internal static object GetSubItems (object b) => ((System.Windows.Forms.ListViewItem) b).SubItems;
            /// <summary>
            /// Index 0 is the item's own text. Added columns start at 1, and an index at or past
            /// Count throws ArgumentOutOfRangeException.
            /// </summary>
            internal static object GetSubItemAt (object b, int c) => ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection) b) [c];
            internal static object GetSubItemText (object b) => ((System.Windows.Forms.ListViewItem.ListViewSubItem) b).Text;
            /// <summary>
            /// Joins without any separator, so {"a", "b"} gives "ab"; null elements count as empty.
            /// </summary>
            internal static object ConcatLines (object b) {
                return string.Concat ((string[]) b);
            }
            internal static bool MoveToNext (object b) => ((System.Collections.IEnumerator) b).MoveNext ();
            internal static void DisposeObject (object b) => ((System.IDisposable) b).Dispose ();
            internal static bool IsRadioChecked (object b) => ((System.Windows.Forms.RadioButton) b).Checked;
            internal static void SetControlVisible (object b, bool c) => ((System.Windows.Forms.Control) b).Visible = c;
            internal static void SetTextBoxReadOnly (object b, bool c) => ((System.Windows.Forms.TextBoxBase) b).ReadOnly = c;
            internal static bool IsControlDisposed (object b) => ((System.Windows.Forms.Control) b).IsDisposed;
            internal static void SetBorderType (object b, System.Windows.Forms.BorderStyle value) => ((WeChat.Forms.FloatLayerBase) b).BorderType = value;
            internal static void SetBorder3DStyle (object b, System.Windows.Forms.Border3DStyle value) => ((WeChat.Forms.FloatLayerBase) b).Border3DStyle = value;
            internal static void SetBorderSingleStyle (object b, System.Windows.Forms.ButtonBorderStyle value) => ((WeChat.Forms.FloatLayerBase) b).BorderSingleStyle = value;
            internal static System.Drawing.Color GetDarkGrayColor () {
                return System.Drawing.Color.DarkGray;
            }
            internal static void SetBorderColor (object b, System.Drawing.Color value) => ((WeChat.Forms.FloatLayerBase) b).BorderColor = value;
            internal static void SetControlWidth (object b, int c) => ((System.Windows.Forms.Control) b).Width = c;
            internal static void SetControlHeight (object b, int c) => ((System.Windows.Forms.Control) b).Height = c;
            /// <summary>
            /// Handlers accumulate, so adding the same handler twice makes it run twice per event.
            /// </summary>
            internal static void AddSelectFaceHandler (object b, object c) => ((WeChat.Forms.frmFace) b).OnSelectFace += (WeChat.Forms.SelctChatFaceHandler) c;
            internal static int GetControlHeight (object b) => ((System.Windows.Forms.Control) b).Height;
            internal static System.Windows.Forms.DialogResult ShowDialogAt (object b, object c, int offsetX, int offsetY) => ((WeChat.Forms.FloatLayerBase) b).ShowDialog ((System.Windows.Forms.Control) c, offsetX, offsetY);
            internal static object GetControlName (object b) => ((System.Windows.Forms.Control) b).Name;
            /// <summary>
            /// Uses culture-sensitive comparison and returns -1 when the text is absent; an empty
            /// search text returns 0.
            /// </summary>
            internal static int IndexOfText (object b, object c) => ((string) b).IndexOf ((string) c);
            internal static int GetSelectionStart (object b) => ((System.Windows.Forms.TextBoxBase) b).SelectionStart;
            /// <summary>
            /// Throws ArgumentOutOfRangeException when the index is past the length. With "ab",
            /// index 1 and "X" the result is "aXb".
            /// </summary>
            internal static object InsertText (object b, int c, object d) => ((string) b).Insert (c, (string) d);
            internal static void SetControlText (object b, object c) => ((System.Windows.Forms.Control) b).Text = (string) c;
            internal static int GetTextLength (object b) => ((string) b).Length;
            internal static void SetSelectionStart (object b, int c) => ((System.Windows.Forms.TextBoxBase) b).SelectionStart = c;
            /// <summary>
            /// Returns false when the control cannot take focus, for example while it is hidden or
            /// disabled.
            /// </summary>
            internal static bool FocusControl (object b) => ((System.Windows.Forms.Control) b).Focus ();
            internal static object GetSharedValue () {
                return Localization.ResourceStrings.Text038 ();
            }
            /// <summary>
            /// Pairs of description and pattern separated by '|', such as "Images|*.png;*.jpg". A
            /// malformed filter throws ArgumentException.
            /// </summary>
            internal static void SetFileFilter (object b, object c) => ((System.Windows.Forms.FileDialog) b).Filter = (string) c;
            internal static System.Windows.Forms.DialogResult ShowCommonDialog (object b) => ((System.Windows.Forms.CommonDialog) b).ShowDialog ();
            /// <summary>
            /// Empty when no file was chosen, so read it only after the dialog returns OK.
            /// </summary>
            internal static object GetFileName (object b) => ((System.Windows.Forms.FileDialog) b).FileName;
            /// <summary>
            /// Length in bytes; throws FileNotFoundException when the file does not exist.
            /// </summary>
            internal static long GetFileLength (object b) => ((System.IO.FileInfo) b).Length;
            internal static object GetStoredItems () {
                return DataModule.SettingsProvider.GetItems ();
            }
            internal static object GetStoredName () {
                return DataModule.SettingsProvider.GetName ();
            }
            /// <summary>
            /// The first argument is the message body and the second is the caption.
            /// </summary>
            internal static System.Windows.Forms.DialogResult ShowMessage (object b, object c) {
                return System.Windows.Forms.MessageBox.Show ((string) b, (string) c);
            }
            internal static int GetItemCount (object b) => ((System.Windows.Forms.ListView.ListViewItemCollection) b).Count;
            /// <summary>
            /// A form shown modally is not disposed when it closes, so its values can still be read
            /// afterwards, and the caller must dispose it.
            /// </summary>
            internal static System.Windows.Forms.DialogResult ShowFormDialog (object b) => ((System.Windows.Forms.Form) b).ShowDialog ();
            internal static object GetReplyText (object b) => ((WeChat.Forms.frmAddAutoReply) b).ReplyTxt;
            internal static void SetItemText (object b, object c) => ((System.Windows.Forms.ListViewItem) b).Text = (string) c;
            internal static int GetTimeSpan (object b) => ((WeChat.Forms.frmAddAutoReply) b).TimeSpan;
            /// <summary>
            /// The new subitem is appended, so its index equals the count before the call.
            /// </summary>
            internal static object AddSubItem (object b, object c) => ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection) b).Add ((string) c);
            /// <summary>
            /// Throws ArgumentException when the item already belongs to a ListView.
            /// </summary>
            internal static object AddListItem (object b, object c) => ((System.Windows.Forms.ListView.ListViewItemCollection) b).Add ((System.Windows.Forms.ListViewItem) c);
            internal static object GetSelectedItems (object b) => ((System.Windows.Forms.ListView) b).SelectedItems;
            internal static int GetSelectedCount (object b) => ((System.Windows.Forms.ListView.SelectedListViewItemCollection) b).Count;
            /// <summary>
            /// Removing a selected item shrinks SelectedItems and shifts the later indexes, so
            /// removal by index has to walk from the last index down to 0.
            /// </summary>
            internal static object GetSelectedItemAt (object b, int c) => ((System.Windows.Forms.ListView.SelectedListViewItemCollection) b) [c];
            internal static void RemoveListItem (object b) => ((System.Windows.Forms.ListViewItem) b).Remove ();
            /// <summary>
            /// Culture-sensitive comparison that returns a negative value, zero or a positive
            /// value; a null sorts before any string.
            /// </summary>
            internal static int CompareStrings (object b, object c) {
                return string.Compare ((string) b, (string) c);
            }
            internal static void DisposeContainer (object b, bool c) => ((AutoReply) b).Dispose (c);
            /// <summary>
            /// Must be matched by EndInit on the same component.
            /// </summary>
            internal static void BeginInitialize (object b) => ((System.ComponentModel.ISupportInitialize) b).BeginInit ();
            /// <summary>
            /// Must be matched by ResumeLayout, or the control stops laying out its children.
            /// </summary>
            internal static void SuspendControlLayout (object b) => ((System.Windows.Forms.Control) b).SuspendLayout ();
            internal static void SuspendContainerLayout (object b) => ((System.Windows.Forms.Control) b).SuspendLayout ();
            internal static void SetAutoSize (object b, bool c) => ((System.Windows.Forms.Control) b).AutoSize = c;
            internal static void SetControlLocation (object b, System.Drawing.Point c) => ((System.Windows.Forms.Control) b).Location = c;
            internal static void SetControlMargin (object b, System.Windows.Forms.Padding c) => ((System.Windows.Forms.Control) b).Margin = c;
            internal static void SetControlName (object b, object c) => ((System.Windows.Forms.Control) b).Name = (string) c;
            internal static void SetControlSize (object b, System.Drawing.Size c) => ((System.Windows.Forms.Control) b).Size = c;
            internal static void SetTabIndex (object b, int c) => ((System.Windows.Forms.Control) b).TabIndex = c;
            internal static void SetMultiline (object b, bool c) => ((System.Windows.Forms.TextBoxBase) b).Multiline = c;
            internal static void AddTextChangedHandler (object b, object c) => ((System.Windows.Forms.Control) b).TextChanged += (System.EventHandler) c;
            internal static void SetUseVisualStyleBack (object b, bool c) => ((System.Windows.Forms.ButtonBase) b).UseVisualStyleBackColor = c;
            internal static void AddCheckedChangedHandler (object b, object c) => ((System.Windows.Forms.CheckBox) b).CheckedChanged += (System.EventHandler) c;
            internal static void AddClickHandler (object b, object c) => ((System.Windows.Forms.Control) b).Click += (System.EventHandler) c;
            internal static System.Drawing.Color GetRedColor () {
                return System.Drawing.Color.Red;
            }
            internal static void SetForeColor (object b, System.Drawing.Color c) => ((System.Windows.Forms.Control) b).ForeColor = c;
            internal static void SetNumericMaximum (object b, decimal c) => ((System.Windows.Forms.NumericUpDown) b).Maximum = c;
            /// <summary>
            /// Value must lie within Minimum and Maximum or ArgumentOutOfRangeException is thrown,
            /// so Maximum has to be set before a larger Value.
            /// </summary>
            internal static void SetNumericValue (object b, decimal c) => ((System.Windows.Forms.NumericUpDown) b).Value = c;
            internal static void AddValueChangedHandler (object b, object c) => ((System.Windows.Forms.NumericUpDown) b).ValueChanged += (System.EventHandler) c;
            internal static void AddKeyDownHandler (object b, object c) => ((System.Windows.Forms.Control) b).KeyDown += (System.Windows.Forms.KeyEventHandler) c;
            internal static object GetControlCollection (object b) => ((System.Windows.Forms.Control) b).Controls;
            internal static void AddChildControl (object b, object c) => ((System.Windows.Forms.Control.ControlCollection) b).Add ((System.Windows.Forms.Control) c);
            internal static void SetAnchor (object b, System.Windows.Forms.AnchorStyles c) => ((System.Windows.Forms.Control) b).Anchor = c;
            /// <summary>
            /// Checking one radio button clears the others in the same container, and each change
            /// raises CheckedChanged.
            /// </summary>
            internal static void SetRadioChecked (object b, bool c) => ((System.Windows.Forms.RadioButton) b).Checked = c;
            internal static void SetRadioTabStop (object b, bool c) => ((System.Windows.Forms.RadioButton) b).TabStop = c;
            internal static void AddRadioCheckedChangedHandler (object b, object c) => ((System.Windows.Forms.RadioButton) b).CheckedChanged += (System.EventHandler) c;
            internal static void SetLinkTabStop (object b, bool c) => ((System.Windows.Forms.LinkLabel) b).TabStop = c;
            internal static void AddLinkClickedHandler (object b, object c) => ((System.Windows.Forms.LinkLabel) b).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler) c;
            internal static object GetColumns (object b) => ((System.Windows.Forms.ListView) b).Columns;
            internal static void AddColumnHeaders (object b, object c) => ((System.Windows.Forms.ListView.ColumnHeaderCollection) b).AddRange ((System.Windows.Forms.ColumnHeader[]) c);
            internal static void SetFullRowSelect (object b, bool c) => ((System.Windows.Forms.ListView) b).FullRowSelect = c;
            /// <summary>
            /// With multi-select off, SelectedItems holds at most one item.
            /// </summary>
            internal static void SetMultiSelect (object b, bool c) => ((System.Windows.Forms.ListView) b).MultiSelect = c;
            internal static void SetCompatibleStateImageBehavior (object b, bool c) => ((System.Windows.Forms.ListView) b).UseCompatibleStateImageBehavior = c;
            internal static void SetListViewMode (object b, System.Windows.Forms.View c) => ((System.Windows.Forms.ListView) b).View = c;
            internal static void SetColumnHeaderText (object b, object c) => ((System.Windows.Forms.ColumnHeader) b).Text = (string) c;
            internal static void SetColumnHeaderWidth (object b, int c) => ((System.Windows.Forms.ColumnHeader) b).Width = c;
            internal static void SetAutoScaleDimensions (object b, System.Drawing.SizeF c) => ((System.Windows.Forms.ContainerControl) b).AutoScaleDimensions = c;
            internal static void SetAutoScaleMode (object b, System.Windows.Forms.AutoScaleMode c) => ((System.Windows.Forms.ContainerControl) b).AutoScaleMode = c;
            internal static System.Drawing.Color GetWhiteColor () {
                return System.Drawing.Color.White;
            }
            internal static void SetBackColor (object b, System.Drawing.Color c) => ((System.Windows.Forms.Control) b).BackColor = c;
            internal static object GetChildControls (object b) => ((System.Windows.Forms.Control) b).Controls;
            internal static void SetControlPadding (object b, System.Windows.Forms.Padding c) => ((System.Windows.Forms.Control) b).Margin = c;
            internal static void SetControlDisplayName (object b, object c) => ((System.Windows.Forms.Control) b).Name = (string) c;
            internal static void SetControlDimensions (object b, System.Drawing.Size c) => ((System.Windows.Forms.Control) b).Size = c;
    }
}
