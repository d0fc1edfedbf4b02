namespace WeChat.Controls.Settings {
    
    public partial class AccountEdit : System.Windows.Forms.UserControl {

        /// <summary>
        /// Each static helper here wraps exactly one framework or helper call and takes object
        /// arguments cast inside. A wrong runtime type fails with InvalidCastException inside the
        /// helper rather than at the caller. NoInlining keeps every helper out of the JIT's
        /// inlining, so each shows as its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeModule() {
            App.Bootstrap.Loader.Warmup();
        }

        /// <summary>
        /// This returns false on every call, and NoInlining stops the JIT from folding the value
        /// into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            bool result = false;
            return result;
        }

        /// <summary>
        /// WinForms docks siblings in reverse z-order, so the control at the front is laid out
        /// last. A Fill control must be brought to the front to take only the space the edge-docked
        /// ones leave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, System.Windows.Forms.DockStyle value) {
            ((System.Windows.Forms.Control)(control)).Dock = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BringToFront2(object control) {
            ((System.Windows.Forms.Control)(control)).BringToFront();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPermissions() {
            object result = WeChat.Code.PermissionHelper.GetPermissions();
            return result;
        }

        /// <summary>
        /// Hashtable.Keys comes back in hash order, not insertion order. Items filled from it can
        /// appear in any order, and a checklist index says nothing about a key until the item at
        /// that index is read back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableKeys(object table) {
            object result = ((System.Collections.Hashtable)(table)).Keys;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator2(object source) {
            object result = ((System.Collections.IEnumerable)(source)).GetEnumerator();
            return result;
        }

        /// <summary>
        /// Current is valid only after MoveNext has returned true. Before that, or past the end,
        /// the non-generic enumerators throw InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator) {
            object result = ((System.Collections.IEnumerator)(enumerator)).Current;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckedListItems(object list) {
            object result = ((System.Windows.Forms.CheckedListBox)(list)).Items;
            return result;
        }

        /// <summary>
        /// Add returns the zero-based index the item landed at. In a sorted list this need not be
        /// the last index, so use the returned value rather than Count - 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddListItem(object items, object item) {
            int result = ((System.Windows.Forms.ListBox.ObjectCollection)(items)).Add(item);
            return result;
        }

        /// <summary>
        /// This returns false once the sequence is exhausted, and false on the first call for an
        /// empty source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext2(object enumerator) {
            bool result = ((System.Collections.IEnumerator)(enumerator)).MoveNext();
            return result;
        }

        /// <summary>
        /// The target must implement IDisposable, or the cast throws before Dispose is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target) {
            ((System.IDisposable)(target)).Dispose();
        }

        /// <summary>
        /// The index must lie in 0 to Count - 1 of the list's items, or ArgumentOutOfRangeException
        /// is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemChecked2(object list, int index, bool value) {
            ((System.Windows.Forms.CheckedListBox)(list)).SetItemChecked(index, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items) {
            int result = ((System.Windows.Forms.ListBox.ObjectCollection)(items)).Count;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearListSelection(object list) {
            ((System.Windows.Forms.ListBox)(list)).ClearSelected();
        }

        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListItem(object items, int index) {
            object result = ((System.Windows.Forms.ListBox.ObjectCollection)(items))[index];
            return result;
        }

        /// <summary>
        /// The Hashtable indexer returns null for a key that is absent, and throws
        /// ArgumentNullException for a null key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object table, object key) {
            object result = ((System.Collections.Hashtable)(table))[key];
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static WeChat.Code.Permission GetPermissionTarget(object name) {
            WeChat.Code.Permission result = WeChat.Code.PermissionHelper.GetTarget((string)(name));
            return result;
        }

        /// <summary>
        /// The same index rule applies: 0 to Count - 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetItemChecked2(object list, int index) {
            bool result = ((System.Windows.Forms.CheckedListBox)(list)).GetItemChecked(index);
            return result;
        }

        /// <summary>
        /// Delegate.BeginInvoke runs the action on a thread-pool thread and returns its
        /// IAsyncResult at once. The callback also runs on a pool thread, so any control touched
        /// from either one must be reached through Control.Invoke. An exception thrown by the
        /// action comes back only through EndInvoke on the returned IAsyncResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object action, object callback, object state) {
            object result = ((System.Action)(action)).BeginInvoke(((System.AsyncCallback)(callback)), state);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id) {
            object result = StringResources.StringTable.rLdcoQXjdLZ(id);
            return result;
        }

        /// <summary>
        /// String concatenation treats a null operand as empty, so null + "x" gives "x" and never
        /// throws. Either argument that is not a string fails at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) {
            object result = ((string)(first)) + ((string)(second));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message) {
            WeChat.Code.LogHelper.Log((string)(message));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object listView) {
            object result = ((System.Windows.Forms.ListView)(listView)).SelectedItems;
            return result;
        }

        /// <summary>
        /// This is 0 when nothing is selected. Reading a selected item at index 0 then throws, so
        /// check this count first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedItemCount(object items) {
            int result = ((System.Windows.Forms.ListView.SelectedListViewItemCollection)(items)).Count;
            return result;
        }

        /// <summary>
        /// Disabling a container also disables every child control inside it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object control, bool value) {
            ((System.Windows.Forms.Control)(control)).Enabled = value;
        }

        /// <summary>
        /// The index is into the selected items only, not into all items of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object items, int index) {
            object result = ((System.Windows.Forms.ListView.SelectedListViewItemCollection)(items))[index];
            return result;
        }

        /// <summary>
        /// Tag stays null unless something assigned it when the item was built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item) {
            object result = ((System.Windows.Forms.ListViewItem)(item)).Tag;
            return result;
        }

        /// <summary>
        /// The JObject indexer returns null for a missing property instead of throwing. A key the
        /// server left out reads as null, not as an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object json, object key) {
            object result = ((Newtonsoft.Json.Linq.JObject)(json))[((string)(key))];
            return result;
        }

        /// <summary>
        /// This is a culture-sensitive, case-sensitive comparison that returns 0 on a match, so
        /// callers test for 0, not true. A null string sorts before every string: Compare(null, "")
        /// is below 0 and Compare(null, null) is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second) {
            int result = string.Compare((string)(first), (string)(second));
            return result;
        }

        /// <summary>
        /// Control.Text turns a null assignment into an empty string, so reading it back never
        /// yields null after this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value) {
            ((System.Windows.Forms.Control)(control)).Text = (string)(value);
        }

        /// <summary>
        /// Setting Checked to true on an auto-check radio button clears the other radio buttons in
        /// the same parent container. Only one in a group can read back as checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radio, bool value) {
            ((System.Windows.Forms.RadioButton)(radio)).Checked = value;
        }

        /// <summary>
        /// A hidden control cannot take focus, and its hidden children cannot either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value) {
            ((System.Windows.Forms.Control)(control)).Visible = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentAccount() {
            object result = ContactBridge.BindingProvider.KIWqGsV3aB();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control) {
            object result = ((System.Windows.Forms.Control)(control)).Text;
            return result;
        }

        /// <summary>
        /// Trim on a null string throws NullReferenceException, so the value passed in must already
        /// be non-null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text) {
            object result = ((string)(text)).Trim();
            return result;
        }

        /// <summary>
        /// Whitespace counts as content here, so text is trimmed first. "  " trims to "", which
        /// this reports as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object text) {
            bool result = string.IsNullOrEmpty((string)(text));
            return result;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while hidden,
        /// disabled or before its handle exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool Focus2(object control) {
            bool result = ((System.Windows.Forms.Control)(control)).Focus();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToJToken(object value) {
            object result = (Newtonsoft.Json.Linq.JToken)((string)(value));
            return result;
        }

        /// <summary>
        /// JObject.Add throws ArgumentException when the name is already a property of the object.
        /// Each key may be added only once per object; a second write to the same key needs the
        /// indexer instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddJsonProperty(object json, object name, object value) {
            ((Newtonsoft.Json.Linq.JObject)(json)).Add(((string)(name)), ((Newtonsoft.Json.Linq.JToken)(value)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radio) {
            bool result = ((System.Windows.Forms.RadioButton)(radio)).Checked;
            return result;
        }

        /// <summary>
        /// Both int and long become JSON integers with the same digits, for example 42 stays 42.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LongToJToken(long value) {
            object result = (Newtonsoft.Json.Linq.JToken)(value);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long CheckLong(object value) {
            long result = WeChat.Code.CheckData.Check_Long(value);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CheckInt(object value) {
            int result = WeChat.Code.CheckData.Check_Int(value);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CheckString(object value) {
            object result = WeChat.Code.CheckData.Check_String(value);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSiteValue() {
            object result = ContactBridge.BindingProvider.Fe9qemGpoo();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAccountSetting() {
            object result = DataModule.SettingsProvider.VBKQQRr9M1();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSecuritySetting() {
            object result = DataModule.SettingsProvider.oaXqfGrhdn();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption) {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(((string)(text)), ((string)(caption)));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSessionToken() {
            object result = ContactBridge.BindingProvider.Tmhq9pJyeL();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageDialog(object owner, object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(((System.Windows.Forms.IWin32Window)(owner)), ((string)(text)), ((string)(caption)), buttons, icon, defaultButton);
            return result;
        }

        /// <summary>
        /// A form shown with ShowDialog is hidden, not disposed, when it closes. Its properties can
        /// still be read after this returns, and the caller owns disposing it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowDialogOwned(object form, object owner) {
            System.Windows.Forms.DialogResult result = ((System.Windows.Forms.Form)(form)).ShowDialog(((System.Windows.Forms.IWin32Window)(owner)));
            return result;
        }

        /// <summary>
        /// This is read from the dialog form object after it has closed, which works because
        /// ShowDialog leaves the form undisposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPassword(object form) {
            object result = ((WeChat.Forms.frmSetPassword)(form)).Password;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedDepartmentId(object form) {
            int result = ((WeChat.Forms.frmSetDepartment)(form)).SelectDepartmentID;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedDepartmentName(object form) {
            object result = ((WeChat.Forms.frmSetDepartment)(form)).SelectDepartmentName;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object IntToJToken(int value) {
            object result = (Newtonsoft.Json.Linq.JToken)(value);
            return result;
        }

        /// <summary>
        /// Each setter writes the same field that the matching getter below reads. A value set here
        /// and left unchanged by the form reads back as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPositionLimit(object form, int value) {
            ((WeChat.Forms.frmSetLoginLimit)(form)).positiolimit = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIpList(object form, object value) {
            ((WeChat.Forms.frmSetLoginLimit)(form)).iplist = (string)(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMacList(object form, object value) {
            ((WeChat.Forms.frmSetLoginLimit)(form)).maclist = (string)(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPositionLimit(object form) {
            int result = ((WeChat.Forms.frmSetLoginLimit)(form)).positiolimit;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIpList(object form) {
            object result = ((WeChat.Forms.frmSetLoginLimit)(form)).iplist;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMacList(object form) {
            object result = ((WeChat.Forms.frmSetLoginLimit)(form)).maclist;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object container, bool disposing) {
            ((AccountEdit)(container)).Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout calls nest through a counter. Layout resumes only after a matching
        /// ResumeLayout for every suspend.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendLayout3(object control) {
            ((System.Windows.Forms.Control)(control)).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendLayout4(object control) {
            ((System.Windows.Forms.Control)(control)).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) {
            object result = ((System.Windows.Forms.Control)(control)).Controls;
            return result;
        }

        /// <summary>
        /// Adding a control that already has a parent removes it from that parent first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) {
            ((System.Windows.Forms.Control.ControlCollection)(controls)).Add(((System.Windows.Forms.Control)(control)));
        }

        /// <summary>
        /// Location is relative to the parent's client area, not to the screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value) {
            ((System.Windows.Forms.Control)(control)).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value) {
            ((System.Windows.Forms.Control)(control)).Name = (string)(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size value) {
            ((System.Windows.Forms.Control)(control)).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value) {
            ((System.Windows.Forms.Control)(control)).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value) {
            ((System.Windows.Forms.ButtonBase)(button)).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Each call adds another subscription. Wiring the same handler twice makes one click run
        /// it twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler) {
            ((System.Windows.Forms.Control)(control)).Click += ((System.EventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object listView) {
            object result = ((System.Windows.Forms.ListView)(listView)).Columns;
            return result;
        }

        /// <summary>
        /// AddRange throws ArgumentNullException for a null array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumns(object columns, object headers) {
            ((System.Windows.Forms.ListView.ColumnHeaderCollection)(columns)).AddRange(((System.Windows.Forms.ColumnHeader[])(headers)));
        }

        /// <summary>
        /// FullRowSelect affects only the Details view. In other views, clicking still selects by
        /// item label alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object listView, bool value) {
            ((System.Windows.Forms.ListView)(listView)).FullRowSelect = value;
        }

        /// <summary>
        /// With HideSelection false, the selected rows stay highlighted after the list loses focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object listView, bool value) {
            ((System.Windows.Forms.ListView)(listView)).HideSelection = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object listView, bool value) {
            ((System.Windows.Forms.ListView)(listView)).MultiSelect = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowItemToolTips(object listView, bool value) {
            ((System.Windows.Forms.ListView)(listView)).ShowItemToolTips = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseCompatibleStateImageBehavior(object listView, bool value) {
            ((System.Windows.Forms.ListView)(listView)).UseCompatibleStateImageBehavior = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetView(object listView, System.Windows.Forms.View value) {
            ((System.Windows.Forms.ListView)(listView)).View = value;
        }

        /// <summary>
        /// ListView raises SelectedIndexChanged twice when the selection moves from one item to
        /// another: once with nothing selected, then again with the new item. The handler must
        /// allow a selected count of 0 in between.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object listView, object handler) {
            ((System.Windows.Forms.ListView)(listView)).SelectedIndexChanged += ((System.EventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnText(object column, object value) {
            ((System.Windows.Forms.ColumnHeader)(column)).Text = (string)(value);
        }

        /// <summary>
        /// ListView column widths of -1 and -2 are special. -1 sizes the column to its longest item
        /// and -2 to its header text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value) {
            ((System.Windows.Forms.ColumnHeader)(column)).Width = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) {
            ((System.Windows.Forms.Control)(control)).AutoSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value) {
            ((System.Windows.Forms.ListControl)(listControl)).FormattingEnabled = value;
        }

        /// <summary>
        /// With IntegralHeight on, the list shrinks its height to show only whole rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIntegralHeight(object list, bool value) {
            ((System.Windows.Forms.ListBox)(list)).IntegralHeight = value;
        }

        /// <summary>
        /// SystemColors.Control follows the current Windows color scheme, unlike the fixed White
        /// returned further down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlColor() {
            System.Drawing.Color result = System.Drawing.SystemColors.Control;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color value) {
            ((System.Windows.Forms.Control)(control)).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object value) {
            ((System.Windows.Forms.Control)(control)).Font = ((System.Drawing.Font)(value));
        }

        /// <summary>
        /// A single-line TextBox keeps its height fixed to the font. Multiline must be on before a
        /// larger Size takes effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value) {
            ((System.Windows.Forms.TextBoxBase)(textBox)).Multiline = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object radio, bool value) {
            ((System.Windows.Forms.RadioButton)(radio)).TabStop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF value) {
            ((System.Windows.Forms.ContainerControl)(container)).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode value) {
            ((System.Windows.Forms.ContainerControl)(container)).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor() {
            System.Drawing.Color result = System.Drawing.Color.White;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlsList(object control) {
            object result = ((System.Windows.Forms.Control)(control)).Controls;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value) {
            ((System.Windows.Forms.Control)(control)).Name = (string)(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size value) {
            ((System.Windows.Forms.Control)(control)).Size = value;
        }
    }
}
