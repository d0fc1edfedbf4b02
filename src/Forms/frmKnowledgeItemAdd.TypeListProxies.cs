namespace WeChat.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WeChat.Code;

    public partial class frmKnowledgeItemAdd : Form
    {
        /// <summary>
        /// Builds the category list and hands it to ShowTypeList through an AddContext that carries
        /// both the form and the list, because the delegate takes no arguments. Nothing is
        /// rethrown: every failure is logged and the picker stays as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTypeList()
        {
            try
            {
                AddContext context = null;
                context = new AddContext();
                context.owner = this;
                // The list is fetched before marshalling, so the UI thread only has to render it.
                context.typelist = KnowledgeManage.GetKnowledgeTypeList();
                // Invoke runs ShowTypeList on the thread that owns the form's handle and waits for
                // it to finish, so the tree is filled on the UI thread whichever thread calls
                // this. It throws if the handle is not created yet or the form is disposed. Those
                // errors, and any error raised inside ShowTypeList, come back here and land in the
                // catch below.
                base.Invoke(new Action(context.ShowTypeList));
            }
            catch (Exception ex)
            {
                // The message is a resource prefix followed by the full exception text, stack
                // trace included.
                LogHelper.Log(GetStringResource(58064) + ex.ToString());
            }
        }

        /// <summary>
        /// Constant result, so any check routed through this never stops the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanProceed() => 
            true;

        /// <summary>
        /// Constant result, so nothing routed through this is ever treated as blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBlocked() => 
            false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeDropDown(object combo) => 
            ((ComboBox) combo);

        /// <summary>
        /// Null when no node is selected. Passing that on to GetNodeTag then throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object tree) => 
            ((TreeView) tree).SelectedNode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node) => 
            ((TreeNode) node).Tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CheckInt(object value) => 
            CheckData.Check_Int(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control) => 
            ((Control) control).Text;

        /// <summary>
        /// Throws NullReferenceException on null text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) => 
            ((string) text).Trim();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object numeric) => 
            ((NumericUpDown) numeric).Value;

        /// <summary>
        /// Explicit decimal-to-int truncates toward zero, so 3.9 gives 3 and -3.9 gives -3. Values
        /// outside the int range throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(decimal value) => 
            ((int) value);

        /// <summary>
        /// Exact: every int fits in a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(int value) => 
            ( value);

        /// <summary>
        /// Throws ArgumentOutOfRangeException if the value lies outside Minimum..Maximum, so
        /// Maximum has to be set before Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object numeric, decimal value)
        {
            ((NumericUpDown) numeric).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadCache()
        {
            App.Bootstrap.Loader.Warmup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionValue() => 
            Messages.ResourceStrings.LocalizedString25610();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue() => 
            Messages.ResourceStrings.LocalizedString25592();

        /// <summary>
        /// Whitespace-only text counts as non-empty, so trim before this check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object text) => 
            string.IsNullOrEmpty((string) text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPicContent(object text) => 
            CheckData.IsPicContent((string) text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFileContent(object text) => 
            CheckData.IsFileContent((string) text);

        /// <summary>
        /// Setting Checked raises CheckedChanged even when done in code. An auto-check radio also
        /// unchecks its siblings in the same container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton) radio).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((Control) control).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase) textBox).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRadioChecked(object radio) => 
            ((RadioButton) radio).Checked;

        /// <summary>
        /// Delegate.BeginInvoke runs the action on a thread-pool thread. An exception thrown there
        /// surfaces only through EndInvoke, so the action should catch its own errors, as
        /// LoadTypeList does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object action, object callback, object state) => 
            ((Action) action).BeginInvoke((AsyncCallback) callback, state);

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control) => 
            ((Control) control).Focus();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedList() => 
            Messages.ResourceStrings.LocalizedString25240();

        /// <summary>
        /// Modal: blocks the calling thread until the user dismisses the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text) => 
            MessageBox.Show((string) text);

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult closes it with that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object form, DialogResult value)
        {
            ((Form) form).DialogResult = value;
        }

        /// <summary>
        /// -1 when no tab is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTabSelectedIndex(object tabControl) => 
            ((TabControl) tabControl).SelectedIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringResource(int id) => 
            StringResources.StringTable.GetString(id);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue() => 
            Localization.ResourceStrings.Text038();

        /// <summary>
        /// The filter must be "description|pattern" pairs separated by '|'; any other shape throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object dialog, object filter)
        {
            ((FileDialog) dialog).Filter = (string) filter;
        }

        /// <summary>
        /// Culture-sensitive and case-sensitive. The result is only negative, zero or positive, not
        /// strictly -1, 0 or 1. A null sorts before any string, and two nulls compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second) => 
            string.Compare((string) first, (string) second);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemSetting() => 
            DataModule.SettingsProvider.GetSystemSetting();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPathSetting() => 
            DataModule.SettingsProvider.GetPathSetting();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object dialog) => 
            ((CommonDialog) dialog).ShowDialog();

        /// <summary>
        /// Meaningful only after ShowFileDialog returned DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog) => 
            ((FileDialog) dialog).FileName;

        /// <summary>
        /// Size in bytes. Throws FileNotFoundException if the file has vanished since it was
        /// picked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetFileLength(object fileInfo) => 
            ((FileInfo) fileInfo).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageExtensions() => 
            DataModule.SettingsProvider.GetImageExtensions();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentExtensions() => 
            DataModule.SettingsProvider.GetDocumentExtensions();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object text, object caption) => 
            MessageBox.Show((string) text, (string) caption);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetVideoSizeMax() => 
            PublicClass.video_size_max;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileTypeList() => 
            DataModule.SettingsProvider.GetFileTypeList();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetDocSizeMax() => 
            PublicClass.doc_size_max;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaxLengthLimit() => 
            DataModule.SettingsProvider.GetMaxLengthLimit();

        /// <summary>
        /// A disposed form cannot be shown again, so a cached face picker must be recreated once
        /// this returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisposedControl(object control) => 
            ((Control) control).IsDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderType(object layer, BorderStyle value)
        {
            ((FloatLayerBase) layer).BorderType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorder3DStyle(object layer, Border3DStyle value)
        {
            ((FloatLayerBase) layer).Border3DStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderSingleStyle(object layer, System.Windows.Forms.ButtonBorderStyle value)
        {
            ((FloatLayerBase) layer).BorderSingleStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkGrayColor() => 
            Color.DarkGray;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object layer, Color value)
        {
            ((FloatLayerBase) layer).BorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object control, int value)
        {
            ((Control) control).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object control, int value)
        {
            ((Control) control).Height = value;
        }

        /// <summary>
        /// Handlers accumulate with +=. Subscribing again on a face form that is already subscribed
        /// makes one selection insert the emoticon twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectFaceHandler(object faceForm, object handler)
        {
            ((frmFace) faceForm).OnSelectFace += (SelctChatFaceHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object control) => 
            ((Control) control).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowFloatLayer(object layer, object owner, int offsetX, int offsetY)
        {
            ((FloatLayerBase) layer).Show((Control) owner, offsetX, offsetY);
        }

        /// <summary>
        /// A null on either side is treated as empty by string concatenation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) => 
            ((string) first) + ((string) second);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            LogHelper.Log((string) message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectionStart(object textBox) => 
            ((TextBoxBase) textBox).SelectionStart;

        /// <summary>
        /// string.Insert throws if index is past the end, which is why the caret position is used
        /// as the index. Example: "ab" with the caret at 1 and inserted value "[x]" gives "a[x]b".
        /// The caret then goes to 1 + 3 = 4, just after the insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertText(object text, int index, object value) => 
            ((string) text).Insert(index, (string) value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text) => 
            ((string) text).Length;

        /// <summary>
        /// Assigning Text resets the caret to 0, so the caret must be set after the new text is
        /// written, not before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionStart(object textBox, int value)
        {
            ((TextBoxBase) textBox).SelectionStart = value;
        }

        /// <summary>
        /// Throws NullReferenceException on null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable) disposable).Dispose();
        }

        /// <summary>
        /// Reaches the protected Dispose(bool), which is only callable from inside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((frmKnowledgeItemAdd) form).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return Metadata.TokenResolver.GetTypeHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) => 
            Type.GetTypeFromHandle(handle);

        /// <summary>
        /// Every SuspendLayout must be matched by a ResumeLayout. Calls nest, and layout stays
        /// frozen until the outermost resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        /// <summary>
        /// Must be paired with EndInit, or the component stays in its initializing state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitControl(object component)
        {
            ((ISupportInitialize) component).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object control)
        {
            ((Control) control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control) control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value)
        {
            ((Control) control).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, System.Windows.Forms.Padding value)
        {
            ((Control) control).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
        {
            ((Control) control).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((Control) control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control) control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control) control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase) textBox).Multiline = value;
        }

        /// <summary>
        /// Scroll bars take effect only on a multiline box, so Multiline is set alongside this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object textBox, ScrollBars value)
        {
            ((System.Windows.Forms.TextBox) textBox).ScrollBars = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase) button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control) control).Click += (EventHandler) handler;
        }

        /// <summary>
        /// Clicking a button that has a DialogResult closes a modal form with that value, with no
        /// click handler needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult value)
        {
            ((System.Windows.Forms.Button) button).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor() => 
            Color.Blue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((Control) control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object link, bool value)
        {
            ((LinkLabel) link).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object link, object handler)
        {
            ((LinkLabel) link).LinkClicked += (LinkLabelLinkClickedEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object radio, object handler)
        {
            ((RadioButton) radio).CheckedChanged += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radio, bool value)
        {
            ((RadioButton) radio).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name) => 
            ((ResourceManager) resources).GetObject((string) name);

        /// <summary>
        /// Replaces every image in the list with the streamed set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object imageList, object stream)
        {
            ((ImageList) imageList).ImageStream = (ImageListStreamer) stream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() => 
            Color.Transparent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object imageList, Color value)
        {
            ((ImageList) imageList).TransparentColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object imageList) => 
            ((ImageList) imageList).Images;

        /// <summary>
        /// The index must already exist in the collection, so the image stream has to be loaded
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection) images).SetKeyName(index, (string) name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) => 
            ((Control) control).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection) controls).Add((Control) control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedIndex(object tabControl, int value)
        {
            ((TabControl) tabControl).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, System.Drawing.Point value)
        {
            ((TabPage) tabPage).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, System.Windows.Forms.Padding value)
        {
            ((Control) control).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object tabPage, int value)
        {
            ((TabPage) tabPage).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
        {
            ((TabPage) tabPage).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor() => 
            Color.Red;

        /// <summary>
        /// If Value is above the new maximum, it is pulled down to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object numeric, decimal value)
        {
            ((NumericUpDown) numeric).Maximum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() => 
            SystemColors.Control;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((Control) control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboReadOnly(object combo, bool value)
        {
            ((ComboBox) combo).DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object combo, object imageList)
        {
            // A plain ComboBox (the tree combo box has no source) shows no images.
        }

        /// <summary>
        /// Declares the design-time scale. Controls are rescaled against it when the form is laid
        /// out at a different DPI or font size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl) container).AutoScaleDimensions = value;
        }
    }
}
