/*
 * Loads the knowledge categories from the service and supplies small static helpers for nearly
 * every control, dialog and string operation the window uses. Each helper takes untyped object
 * arguments, casts them to the expected Windows Forms or library type, then reads, sets or calls
 * one member. A wrong argument type therefore fails with InvalidCastException when the helper
 * runs, not at compile time. The helpers keep no state; everything they change lives on the
 * objects passed in. LoadKnowledgeTypes is the only instance method and the only one that calls
 * the knowledge service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms
{
    public partial class frmKnowledgeItemAdd : Form
    {
 
        /// <summary>
        /// Fetches the category list synchronously on the calling thread, then calls Invoke. Invoke
        /// runs its delegate on the thread that owns the form's handle and blocks until it
        /// finishes, and it throws if that handle does not exist yet.
        /// </summary>
        void LoadKnowledgeTypes()
        {
            // Any failure, from the service call or from Invoke, is caught and logged, and the
            // method just returns. Concatenating with the empty string logs ex.ToString(), which
            // includes the stack trace.
            try
            {
                List<ServiceReference1.KnowledgeTypeModel> typelist = WeChat.Code.KnowledgeManage.GetKnowledgeTypeList();
                Invoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex) { WeChat.Code.LogHelper.Log("" + ex); }
        }

        /// <summary>
        /// A null argument passes these reference casts and then throws NullReferenceException when
        /// the member is accessed.
        /// </summary>
        internal static object GetTreeDropDown(object b) => ((WeChat.Controls.ComboEx.TreeCombo)b).TreeDropDown;

        internal static object GetSelectedNode(object b) => ((TreeView)b).SelectedNode;

        internal static object GetNodeTag(object b) => ((TreeNode)b).Tag;

        internal static int ValidateInt(object b)
        {
            return WeChat.Code.CheckData.Check_Int(b);
        }

        internal static object GetControlText(object b) => ((Control)b).Text;

        /// <summary>
        /// Returns a new trimmed string and leaves the original unchanged. A null argument throws
        /// NullReferenceException.
        /// </summary>
        internal static object TrimText(object b) => ((string)b).Trim();

        internal static void SetControlText(object b, object c) => ((Control)b).Text = (string)c;

        internal static decimal GetNumericValue(object b) => ((NumericUpDown)b).Value;

        /// <summary>
        /// The explicit conversion truncates toward zero, so 7.9m gives 7 and -7.9m gives -7.
        /// Values outside the int range throw OverflowException.
        /// </summary>
        internal static int DecimalToInt(decimal b)
        {
            return (int)b;
        }

        internal static decimal IntToDecimal(int b)
        {
            return (decimal)b;
        }

        /// <summary>
        /// The value must lie between the control's Minimum and Maximum, or
        /// ArgumentOutOfRangeException is thrown. Raise the limit with SetMaximum before setting a
        /// larger value.
        /// </summary>
        internal static void SetNumericValue(object b, decimal c) => ((NumericUpDown)b).Value = c;

        /// <summary>
        /// Both null and "" give true, but a whitespace-only "  " gives false. Pass the result of
        /// TrimText to treat blanks as empty.
        /// </summary>
        internal static bool IsEmptyText(object b)
        {
            return string.IsNullOrEmpty((string)b);
        }

        internal static bool IsPictureContent(object b)
        {
            return WeChat.Code.CheckData.IsPicContent((string)b);
        }

        internal static bool IsFileContentValid(object b)
        {
            return WeChat.Code.CheckData.IsFileContent((string)b);
        }

        internal static void SetRadioChecked(object b, bool c) => ((RadioButton)b).Checked = c;

        internal static void SetControlVisible(object b, bool c) => ((Control)b).Visible = c;

        internal static void SetTextReadOnly(object b, bool c) => ((TextBoxBase)b).ReadOnly = c;

        internal static bool IsRadioChecked(object b) => ((RadioButton)b).Checked;

        /// <summary>
        /// On .NET Framework, Action.BeginInvoke runs the delegate on a thread-pool thread and
        /// returns an IAsyncResult at once. The callback c may be null, and d comes back as
        /// AsyncState. Code run this way must reach controls through Invoke.
        /// </summary>
        internal static object BeginInvokeAction(object b, object c, object d) => ((Action)b).BeginInvoke((AsyncCallback)c, d);

        internal static bool FocusControl(object b) => ((Control)b).Focus();

        /// <summary>
        /// Blocks until the user closes the box. The OK-only box returns DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowMessage(object b)
        {
            return MessageBox.Show((string)b);
        }

        internal static void SetDialogResult(object b, DialogResult c) => ((Form)b).DialogResult = c;

        internal static int GetSelectedTabIndex(object b) => ((TabControl)b).SelectedIndex;

        internal static void SetFileFilter(object b, object c) => ((FileDialog)b).Filter = (string)c;

        /// <summary>
        /// The comparison is culture-sensitive and returns a negative, zero or positive number. A
        /// null string sorts before any other string, and two nulls compare equal.
        /// </summary>
        internal static int CompareText(object b, object c)
        {
            return string.Compare((string)b, (string)c);
        }

        /// <summary>
        /// Shows the dialog modally. For a file dialog, the chosen path is then read with
        /// GetSelectedFileName.
        /// </summary>
        internal static DialogResult ShowDialogResult(object b) => ((CommonDialog)b).ShowDialog();

        internal static object GetSelectedFileName(object b) => ((FileDialog)b).FileName;

        /// <summary>
        /// FileInfo.Length is in bytes. It throws FileNotFoundException when the path does not
        /// exist or names a directory.
        /// </summary>
        internal static long GetFileSize(object b) => ((System.IO.FileInfo)b).Length;

        internal static DialogResult ShowMessageWithTitle(object b, object c)
        {
            return MessageBox.Show((string)b, (string)c);
        }

        internal static long GetVideoSizeLimit()
        {
            return WeChat.Code.PublicClass.video_size_max;
        }

        internal static long GetDocSizeLimit()
        {
            return WeChat.Code.PublicClass.doc_size_max;
        }

        internal static bool IsControlDisposed(object b) => ((Control)b).IsDisposed;

        internal static void SetBorderType(object b, BorderStyle value) => ((FloatLayerBase)b).BorderType = value;

        internal static void SetBorder3DStyle(object b, Border3DStyle value) => ((FloatLayerBase)b).Border3DStyle = value;

        internal static void SetBorderSingleStyle(object b, ButtonBorderStyle value) => ((FloatLayerBase)b).BorderSingleStyle = value;

        internal static Color GetDarkGrayColor()
        {
            return Color.DarkGray;
        }

        internal static void SetBorderColor(object b, Color value) => ((FloatLayerBase)b).BorderColor = value;

        internal static void SetControlWidth(object b, int c) => ((Control)b).Width = c;

        internal static void SetControlHeight(object b, int c) => ((Control)b).Height = c;

        /// <summary>
        /// Each call adds another subscription, so calling this twice with the same handler makes
        /// it run twice per selection.
        /// </summary>
        internal static void AddSelectFaceHandler(object b, object c) => ((frmFace)b).OnSelectFace += (SelctChatFaceHandler)c;

        internal static int GetControlHeight(object b) => ((Control)b).Height;

        internal static void ShowFloatLayer(object b, object c, int offsetX, int offsetY) => ((FloatLayerBase)b).Show((Control)c, offsetX, offsetY);

        /// <summary>
        /// string.Concat treats null as empty, so Concat(null, "a") gives "a".
        /// </summary>
        internal static object ConcatText(object b, object c)
        {
            return string.Concat((string)b, (string)c);
        }

        internal static void LogMessage(object b)
        {
            WeChat.Code.LogHelper.Log((string)b);
        }

        internal static int GetSelectionStart(object b) => ((TextBoxBase)b).SelectionStart;

        /// <summary>
        /// Returns a new string. The index must be between 0 and the text length inclusive, or
        /// ArgumentOutOfRangeException is thrown. For example, "abc" with index 1 and "X" gives
        /// "aXbc"; setting the selection start to 1 + 1 = 2 afterwards puts the caret just after
        /// the inserted text.
        /// </summary>
        internal static object InsertText(object b, int c, object d) => ((string)b).Insert(c, (string)d);

        internal static int GetTextLength(object b) => ((string)b).Length;

        internal static void SetSelectionStart(object b, int c) => ((TextBoxBase)b).SelectionStart = c;

        internal static void DisposeObject(object b) => ((IDisposable)b).Dispose();

        /// <summary>
        /// Because this helper sits inside the class, it can reach the protected Dispose(bool)
        /// overload. Passing true releases managed resources as well as unmanaged ones.
        /// </summary>
        internal static void DisposeForm(object b, bool c) => ((frmKnowledgeItemAdd)b).Dispose(c);

        internal static void SuspendLayoutForControl(object b) => ((Control)b).SuspendLayout();

        /// <summary>
        /// Every BeginInit must be matched by EndInit on the same object, or the component stays in
        /// its initializing state.
        /// </summary>
        internal static void BeginControlInit(object b) => ((ISupportInitialize)b).BeginInit();

        /// <summary>
        /// SuspendLayout calls nest: layout resumes only after the same number of ResumeLayout
        /// calls.
        /// </summary>
        internal static void SuspendControlLayout(object b) => ((Control)b).SuspendLayout();

        internal static void SetAutoSize(object b, bool c) => ((Control)b).AutoSize = c;

        internal static void SetLocation(object b, Point c) => ((Control)b).Location = c;

        internal static void SetMargin(object b, Padding c) => ((Control)b).Margin = c;

        internal static void SetControlName(object b, object c) => ((Control)b).Name = (string)c;

        internal static void SetSize(object b, Size c) => ((Control)b).Size = c;

        internal static void SetTabIndex(object b, int c) => ((Control)b).TabIndex = c;

        internal static void SetAnchor(object b, AnchorStyles c) => ((Control)b).Anchor = c;

        internal static void SetMultiline(object b, bool c) => ((TextBoxBase)b).Multiline = c;

        internal static void SetScrollBars(object b, ScrollBars c) => ((TextBox)b).ScrollBars = c;

        internal static void SetVisualStyleBackColor(object b, bool c) => ((ButtonBase)b).UseVisualStyleBackColor = c;

        internal static void AddClickHandler(object b, object c) => ((Control)b).Click += (EventHandler)c;

        internal static void SetButtonDialogResult(object b, DialogResult c) => ((Button)b).DialogResult = c;

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object b, Color c) => ((Control)b).ForeColor = c;

        internal static void SetLinkTabStop(object b, bool c) => ((LinkLabel)b).TabStop = c;

        internal static void AddLinkClickedHandler(object b, object c) => ((LinkLabel)b).LinkClicked += (LinkLabelLinkClickedEventHandler)c;

        internal static void AddCheckedChangedHandler(object b, object c) => ((RadioButton)b).CheckedChanged += (EventHandler)c;

        internal static void SetRadioTabStop(object b, bool c) => ((RadioButton)b).TabStop = c;

        /// <summary>
        /// ResourceManager.GetObject returns null when the key is absent.
        /// </summary>
        internal static object GetResourceObject(object b, object c) => ((System.Resources.ResourceManager)b).GetObject((string)c);

        internal static void SetImageStream(object b, object c) => ((ImageList)b).ImageStream = (ImageListStreamer)c;

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetTransparentColor(object b, Color c) => ((ImageList)b).TransparentColor = c;

        internal static object GetImages(object b) => ((ImageList)b).Images;

        /// <summary>
        /// The index must refer to an image already in the collection.
        /// </summary>
        internal static void SetImageKeyName(object b, int c, object d) => ((ImageList.ImageCollection)b).SetKeyName(c, (string)d);

        internal static object GetControls(object b) => ((Control)b).Controls;

        internal static void AddControl(object b, object c) => ((Control.ControlCollection)b).Add((Control)c);

        internal static void SetSelectedTabIndex(object b, int c) => ((TabControl)b).SelectedIndex = c;

        internal static void SetTabPageLocation(object b, Point c) => ((TabPage)b).Location = c;

        internal static void SetPadding(object b, Padding c) => ((Control)b).Padding = c;

        internal static void SetTabPageIndex(object b, int c) => ((TabPage)b).TabIndex = c;

        internal static void SetTabPageVisualStyle(object b, bool c) => ((TabPage)b).UseVisualStyleBackColor = c;

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// Value is kept within the new range. Set this before SetNumericValue whenever the new
        /// value is above the old maximum.
        /// </summary>
        internal static void SetMaximum(object b, decimal c) => ((NumericUpDown)b).Maximum = c;

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetBackColor(object b, Color c) => ((Control)b).BackColor = c;

        internal static void SetComboReadOnly(object b, bool value) => ((WeChat.Controls.ComboEx.CustomCombo)b).ReadOnly = value;

        internal static void SetTreeImageList(object b, object c) => ((WeChat.Controls.ComboEx.TreeCombo)b).TreeImageList = (ImageList)c;

        /// <summary>
        /// AutoScaleDimensions records the size the form was designed against. The form compares it
        /// with the current screen to scale its child controls.
        /// </summary>
        internal static void SetAutoScaleDimensions(object b, SizeF c) => ((ContainerControl)b).AutoScaleDimensions = c;
    }
}
