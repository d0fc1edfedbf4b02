/*
 * Gives frmMsgManager a set of static, non-inlined one-line wrappers. Each forwards to a single
 * framework or project call: control and tool-strip setters, tree and split-container setup, file
 * dialogs, string helpers, enumerator stepping, and reads from AppStateStore.SettingsProvider and
 * SessionProvider.ResourceProvider. Arguments arrive as object and are cast inside each wrapper,
 * so a wrong argument type only shows up as an InvalidCastException when the call runs. The
 * wrappers keep no state; any required order comes from the APIs they reach, such as pausing
 * layout before batch setup or advancing an enumerator before reading Current.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json.Linq;
using System.Linq;
using EnMicroMsg;
using WeChat.Code;
using WeChat.Jobs;
using WeChat.Infrastructures;
using WeChat.Models;
using WeChat.Controls;

namespace WeChat.Forms
{
	public partial class frmMsgManager : Form
	{
		/// <summary>
		/// NoInlining keeps this a real call frame, so it appears by name in stack traces; the
		/// result and the handling of null or non-numeric input are whatever CheckData.Check_Int
		/// decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ValidateInt(object b) => CheckData.Check_Int(b);

		/// <summary>
		/// Control.ControlCollection derives from ArrangedElementCollection, so the collection from
		/// GetControlCollection can be passed here; the non-generic enumerator it returns is
		/// stepped with AdvanceEnumerator and read with ReadEnumeratorCurrent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrangedElementEnumerator(object b) => ((System.Windows.Forms.Layout.ArrangedElementCollection)b).GetEnumerator();

		/// <summary>
		/// Under the IEnumerator contract, Current is only defined after AdvanceEnumerator has
		/// returned true; reading it before the first advance or after the end is undefined and
		/// usually throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadEnumeratorCurrent(object b) => ((IEnumerator)b).Current;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlColor() => SystemColors.Control;

		/// <summary>
		/// Returns false once the last element has been passed, which is what ends a loop; adding
		/// or removing controls while enumerating invalidates the enumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object b) => ((IEnumerator)b).MoveNext();

		/// <summary>
		/// Runs the Action on a thread-pool thread through the delegate's BeginInvoke, which .NET
		/// Framework supports; the callback in c may be null, d is passed through as AsyncState,
		/// and the IAsyncResult comes back boxed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BeginInvokeAction(object b, object c, object d) => ((Action)b).BeginInvoke((AsyncCallback)c, d);

		/// <summary>
		/// Accepts "#RRGGBB" hex or a known color name, e.g. "#FF0000" gives Color.FromArgb(255, 0,
		/// 0); an unparseable string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ParseHtmlColor(object b) => ColorTranslator.FromHtml((string)b);

		/// <summary>
		/// Returns, boxed as object, whatever SettingsProvider.snyb390otv produces; callers cast it
		/// to the type they expect, and the same holds for the other ReadProviderValue and
		/// ReadResource wrappers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadProviderValueA() => AppStateStore.SettingsProvider.snyb390otv();

		/// <summary>
		/// SelectedIndex is -1 when nothing is selected, so a caller that indexes the items with it
		/// must check for that first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboSelectedIndex(object b) => ((ToolStripComboBox)b).SelectedIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemText(object b) => ((ToolStripItem)b).Text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadProviderValueB() => AppStateStore.SettingsProvider.meKG2spiH0();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor() => Cursors.Default;

		/// <summary>
		/// UseWaitCursor also applies to all child controls, so setting it true on the form shows
		/// the wait cursor across the whole window until it is set false again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseWaitCursor(object b, bool c) => ((Control)b).UseWaitCursor = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadProviderValueC() => AppStateStore.SettingsProvider.mB0GzKwyyV();

		/// <summary>
		/// Shows only the text with no caption and blocks until the box is dismissed; with the
		/// default OK button the result is DialogResult.OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageText(object b) => MessageBox.Show((string)b);

		/// <summary>
		/// Value must lie between the bar's Minimum and Maximum (0 to 100 by default); a value
		/// outside that range throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object b, int c) => ((ToolStripProgressBar)b).Value = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemEnabled(object b, bool c) => ((ToolStripItem)b).Enabled = c;

		/// <summary>
		/// Start and Stop are the only calls made on DummyProgressbar here; what each does is
		/// decided inside that class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartDummyProgress(object b) => ((DummyProgressbar)b).Start();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StopDummyProgress(object b) => ((DummyProgressbar)b).Stop();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor() => Color.Black;

		/// <summary>
		/// Removes leading and trailing white space, e.g. "  abc " becomes "abc"; a null argument
		/// throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object b) => ((string)b).Trim();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserOwner(object b) => ((UserItem)b).Owner;

		/// <summary>
		/// Removes any run of trailing characters found in c, e.g. "a,b,," with {','} becomes
		/// "a,b"; a null or empty array trims trailing white space instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimEndChars(object b, object c) => ((string)b).TrimEnd((char[])c);

		/// <summary>
		/// string.Concat treats a null part as empty, e.g. "a", null, "c" gives "ac".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object b, object c, object d) => string.Concat((string)b, (string)c, (string)d);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceA() => SessionProvider.ResourceProvider.UAxaqkwbCH();

		/// <summary>
		/// Writes the MyToolStrip pager state; the window uses this with SetRecordCount,
		/// GetCurrentPageIndex and GetPageSize to keep the pager in step with the loaded messages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentPageIndex(object b, int value) => ((MyToolStrip)b).CurrentPageIndex = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRecordCount(object b, int value) => ((MyToolStrip)b).RecordCount = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUserId(object b) => ((UserItem)b).id;

		/// <summary>
		/// EndsWith(string) compares under the current culture, not ordinally; a null c throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEndsWith(object b, object c) => ((string)b).EndsWith((string)c);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object b) => ((string)b).Length;

		/// <summary>
		/// c is the start index and d the length, e.g. "message".Substring(0, 3) gives "mes"; if c
		/// + d exceeds the length from GetTextLength it throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object b, int c, int d) => ((string)b).Substring(c, d);

		/// <summary>
		/// Returns null when no node is selected, so callers must check before reading its Tag or
		/// colors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedTreeNode(object b) => ((TreeView)b).SelectedNode;

		/// <summary>
		/// Node colors override the tree's colors for that node only; together with
		/// GetHighlightColor, GetControlColor, GetBlackColor and GetRedColor they let the window
		/// color single nodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeNodeForeColor(object b, Color c) => ((TreeNode)b).ForeColor = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightColor() => SystemColors.Highlight;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeNodeBackColor(object b, Color c) => ((TreeNode)b).BackColor = c;

		/// <summary>
		/// Tag is null unless a value was stored on the node; the caller casts it back to the type
		/// that was stored there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodeTag(object b) => ((TreeNode)b).Tag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceB() => SessionProvider.ResourceProvider.kEgagWq4oE();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadProviderValueD() => AppStateStore.SettingsProvider.W3OGmK3cuA();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUserTag(object b) => ((UserItem)b).UserTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceC() => SessionProvider.ResourceProvider.SlIapiKp8t();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentPageIndex(object b) => ((MyToolStrip)b).CurrentPageIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageSize(object b) => ((MyToolStrip)b).PageSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadProviderValueE() => AppStateStore.SettingsProvider.WYp9AJNQhx();

		/// <summary>
		/// The filter is made of "description|pattern" pairs joined by '|', e.g.
		/// "Text|*.txt|All|*.*"; a string with an odd number of parts throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileDialogFilter(object b, object c) => ((FileDialog)b).Filter = (string)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceD() => SessionProvider.ResourceProvider.zkBaTMCd7Q();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceE() => SessionProvider.ResourceProvider.TOAa8TBZRs();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileDialogFileName(object b, object c) => ((FileDialog)b).FileName = (string)c;

		/// <summary>
		/// GetFileDialogFileName only holds the user's choice after this returns DialogResult.OK;
		/// on Cancel it keeps whatever SetFileDialogFileName put there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowCommonDialog(object b) => ((CommonDialog)b).ShowDialog();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileDialogFileName(object b) => ((FileDialog)b).FileName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadResourceF() => SessionProvider.ResourceProvider.JDIad0Cn93();

		/// <summary>
		/// Returns false when the control cannot take focus, for example when it is hidden,
		/// disabled or its handle is not yet created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryFocusControl(object b) => ((Control)b).Focus();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseFormActivation(object b) => ((Form)b).Activate();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object b) => ((Control)b).Show();

		/// <summary>
		/// Dispose(bool) is protected on Form, and this wrapper can call it because it sits inside
		/// frmMsgManager; passing true also releases managed components.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseFormResources(object b, bool c) => ((frmMsgManager)b).Dispose(c);

		/// <summary>
		/// Maps an integer token to a RuntimeTypeHandle through
		/// RuntimeTypeResolver.TypeHandleResolver; GetTypeFromRuntimeHandle then turns that handle
		/// into a Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token) => RuntimeTypeResolver.TypeHandleResolver.gIHqUy1FBSsI7(token);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromRuntimeHandle(RuntimeTypeHandle b) => Type.GetTypeFromHandle(b);

		/// <summary>
		/// SuspendLayout calls nest and layout resumes only when each one has a matching
		/// ResumeLayout; PauseLayoutForUpdate does exactly the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseControlLayout(object b) => ((Control)b).SuspendLayout();

		/// <summary>
		/// Each BeginInit must be matched by an EndInit on the same object before it is used, or
		/// its settings may not be applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComponentInit(object b) => ((ISupportInitialize)b).BeginInit();

		/// <summary>
		/// Panel2 is the right panel with vertical orientation and the bottom panel with horizontal
		/// orientation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSplitPanel2(object b) => ((SplitContainer)b).Panel2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseLayoutForUpdate(object b) => ((Control)b).SuspendLayout();

		/// <summary>
		/// Items are added in array order, which sets their display order on the strip or menu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object b, object c) => ((ToolStripItemCollection)b).AddRange((ToolStripItem[])c);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object b, Point c) => ((Control)b).Location = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object b, int c) => ((Control)b).TabIndex = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object b, object c) => ((ToolStripItem)b).Name = (string)c;

		/// <summary>
		/// A spring label takes up all space left on a StatusStrip; it has no effect on other strip
		/// types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelSpring(object b, bool c) => ((ToolStripStatusLabel)b).Spring = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemTextAlign(object b, ContentAlignment c) => ((ToolStripItem)b).TextAlign = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlMouseDownHandler(object b, object c) => ((Control)b).MouseDown += (MouseEventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownStyle(object b, ComboBoxStyle c) => ((ToolStripComboBox)b).DropDownStyle = c;

		/// <summary>
		/// GetObject returns null when the key is missing from the resources, and the caller casts
		/// the result itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object b, object c) => ((System.Resources.ResourceManager)b).GetObject((string)c);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImage(object b, object c) => ((ToolStripItem)b).Image = (Image)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetMagentaColor() => Color.Magenta;

		/// <summary>
		/// Pixels of this color are drawn transparent, which is what GetMagentaColor is used for
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImageTransparentColor(object b, Color c) => ((ToolStripItem)b).ImageTransparentColor = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemClickHandler(object b, object c) => ((ToolStripItem)b).Click += (EventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemAlignment(object b, ToolStripItemAlignment c) => ((ToolStripItem)b).Alignment = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemDisplayStyle(object b, ToolStripItemDisplayStyle c) => ((ToolStripItem)b).DisplayStyle = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor() => Color.Red;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object b) => ((ToolStripDropDownItem)b).DropDownItems;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemMargin(object b, Padding c) => ((ToolStripItem)b).Margin = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddHostEnterHandler(object b, object c) => ((ToolStripControlHost)b).Enter += (EventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddHostLeaveHandler(object b, object c) => ((ToolStripControlHost)b).Leave += (EventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemMouseDownHandler(object b, object c) => ((ToolStripItem)b).MouseDown += (MouseEventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemMouseLeaveHandler(object b, object c) => ((ToolStripItem)b).MouseLeave += (EventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitDock(object b, DockStyle c) => ((SplitContainer)b).Dock = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitFixedPanel(object b, FixedPanel c) => ((SplitContainer)b).FixedPanel = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterFixed(object b, bool c) => ((SplitContainer)b).IsSplitterFixed = c;

		/// <summary>
		/// SplitterDistance must fit inside the container and the panel minimum sizes or it throws;
		/// it is measured along the orientation, so changing SetSplitOrientation afterwards changes
		/// what the value means.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterDistance(object b, int c) => ((SplitContainer)b).SplitterDistance = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterWidth(object b, int c) => ((SplitContainer)b).SplitterWidth = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScrollEnabled(object b, bool c) => ((ScrollableControl)b).AutoScroll = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object b, object c) => ((Control)b).Font = (Font)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlowDirection(object b, FlowDirection c) => ((FlowLayoutPanel)b).FlowDirection = c;

		/// <summary>
		/// With WrapContents false the panel keeps all children in one row or column and scrolls
		/// rather than wrapping.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlowWrapContents(object b, bool c) => ((FlowLayoutPanel)b).WrapContents = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeBorderStyle(object b, BorderStyle c) => ((TreeView)b).BorderStyle = c;

		/// <summary>
		/// ImageIndex and SelectedImageIndex point into the tree's ImageList, so an index is only
		/// meaningful once SetTreeImageList has assigned the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeImageIndex(object b, int c) => ((TreeView)b).ImageIndex = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeImageList(object b, object c) => ((TreeView)b).ImageList = (ImageList)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeSelectedImageIndex(object b, int c) => ((TreeView)b).SelectedImageIndex = c;

		/// <summary>
		/// BeforeSelect handlers can set e.Cancel to refuse a selection, and AfterSelect then does
		/// not fire.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeBeforeSelectHandler(object b, object c) => ((TreeView)b).BeforeSelect += (TreeViewCancelEventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeAfterSelectHandler(object b, object c) => ((TreeView)b).AfterSelect += (TreeViewEventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlLeaveHandler(object b, object c) => ((Control)b).Leave += (EventHandler)c;

		/// <summary>
		/// Assigning ImageStream replaces every image already in the list with the streamed set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListStream(object b, object c) => ((ImageList)b).ImageStream = (ImageListStreamer)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor() => Color.Transparent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListTransparentColor(object b, Color c) => ((ImageList)b).TransparentColor = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageListImages(object b) => ((ImageList)b).Images;

		/// <summary>
		/// The index must already exist in the image collection, or SetKeyName throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageKeyName(object b, int c, object d) => ((ImageList.ImageCollection)b).SetKeyName(c, (string)d);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitOrientation(object b, Orientation c) => ((SplitContainer)b).Orientation = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPageChangingHandler(object b, object c) => ((MyToolStrip)b).PageChanging += (PageChangingEventHandler)c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object b, BorderStyle c) => ((Label)b).BorderStyle = c;

		/// <summary>
		/// Scaling compares these design-time dimensions with the running values; with
		/// AutoScaleMode.Dpi, 96 by 96 designed and 144 by 144 at run time scales the form by 1.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object b, SizeF c) => ((ContainerControl)b).AutoScaleDimensions = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object b, AutoScaleMode c) => ((ContainerControl)b).AutoScaleMode = c;

		/// <summary>
		/// ClientSize excludes the border and title bar, so the window's outer size ends up larger
		/// than this value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object b, Size c) => ((Form)b).ClientSize = c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object b) => ((Control)b).Controls;
	}
}
