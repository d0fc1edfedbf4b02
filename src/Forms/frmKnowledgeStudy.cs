/*
 * Supplies one-line static helpers for the form. Each takes its arguments as object, casts them to
 * the concrete Windows Forms control, pager strip, HTTP helper, JSON type or add-item dialog, and
 * then performs a single property set, call or lookup. Callers can route all control, paging, HTTP
 * and JSON work through these helpers. The casts are unchecked, so a wrong argument type throws
 * InvalidCastException inside the helper rather than at the call site. The helpers keep no state,
 * and values fetched from other classes are returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;

namespace WeChat.Forms
{
    public partial class frmKnowledgeStudy : Form
	{
		/// <summary>
		/// Runs a static routine on another class and discards any result.
		/// </summary>
		internal static void RunStartupTasks()
		{
			Bootstrap.StartupRunner.zPsqUy9zEqOEL();
		}

		/// <summary>
		/// Returns a constant, so any branch on it always takes the same path.
		/// </summary>
		internal static bool IsFeatureEnabled()
		{
			return true;
		}

		/// <summary>
		/// Returns a constant false, so a branch on it never takes its true side.
		/// </summary>
		internal static bool IsFeatureDisabled()
		{
			return false;
		}

		internal static object GetSessionValue()
		{
			return MediaResources.LocalizedResources.ResourceIcon();
		}

		internal static void SetFormIcon(object b, object c)
		{
			((Form)b).Icon = (Icon)c;
		}

		/// <summary>
		/// Returns the ComboBox hosted inside a ToolStripComboBox. The ListControl helpers below
		/// need this because ToolStripComboBox itself is not a ListControl.
		/// </summary>
		internal static object GetComboBox(object b)
		{
			return ((ToolStripComboBox)b).ComboBox;
		}

		internal static void SetComboDataSource(object b, object c)
		{
			((ComboBox)b).DataSource = c;
		}

		internal static object GetComboItems(object b)
		{
			return ((ComboBox)b).Items;
		}

		/// <summary>
		/// ComboBox throws ArgumentException when Items is changed while DataSource is set, so
		/// clear the items before binding, not after.
		/// </summary>
		internal static void ClearComboItems(object b)
		{
			((ComboBox.ObjectCollection)b).Clear();
		}

		internal static object GetCachedItems()
		{
			return DataAccess.AppSession.vH2qLOEm3s();
		}

		internal static object GetPendingItems()
		{
			return ControlTextHost.AppServiceHub.bQ9IbVU7EH();
		}

		internal static object GetKnowledgeItems()
		{
			return ControlTextHost.AppServiceHub.DHuILDtWyR();
		}

		internal static object GetCategories()
		{
			return ControlTextHost.AppServiceHub.GWrIjcJt8k();
		}

		internal static object GetItemById(int b)
		{
			return StringTable.StringLookup.HmSYV5FcJ9g(b);
		}

		/// <summary>
		/// Takes the name of a property on the bound items, cast to string, for the text each row
		/// shows.
		/// </summary>
		internal static void SetDisplayMember(object b, object c)
		{
			((ListControl)b).DisplayMember = (string)c;
		}

		internal static void SetValueMember(object b, object c)
		{
			((ListControl)b).ValueMember = (string)c;
		}

		/// <summary>
		/// Setting -1 clears the selection, and any index past the item count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetSelectedIndex(object b, int c)
		{
			((ListControl)b).SelectedIndex = c;
		}

		internal static void SetToolStripPageSize(object b, int value)
		{
			((WeChat.Controls.MyToolStrip)b).PageSize = value;
		}

		internal static object GetPagerSettings()
		{
			return SessionProvider.ResourceProvider.gJWaZ4R44g();
		}

		internal static void SetPageSizeTip(object b, object c)
		{
			((WeChat.Controls.MyToolStrip)b).PageSizeTip = (string)c;
		}

		internal static object GetPagerTip()
		{
			return SessionProvider.ResourceProvider.sYoaCMqdkN();
		}

		internal static void SetRecordCountTip(object b, object c)
		{
			((WeChat.Controls.MyToolStrip)b).RecordCountTip = (string)c;
		}

		/// <summary>
		/// Each call adds another subscription, so calling it twice makes the handler run twice per
		/// page change.
		/// </summary>
		internal static void AddPageChangingHandler(object b, object c)
		{
			((WeChat.Controls.MyToolStrip)b).PageChanging += (WeChat.Controls.PageChangingEventHandler)c;
		}

		internal static object GetNavigationItems()
		{
			return ControlTextHost.AppServiceHub.XcWIIMa6HK();
		}

		internal static void SetToolStripItemText(object b, object c)
		{
			((ToolStripItem)b).Text = (string)c;
		}

		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		internal static void SetToolStripItemForeColor(object b, Color c)
		{
			((ToolStripItem)b).ForeColor = c;
		}

		internal static void SetCurrentPageIndex(object b, int value)
		{
			((WeChat.Controls.MyToolStrip)b).CurrentPageIndex = value;
		}

		internal static void SetRecordCount(object b, int value)
		{
			((WeChat.Controls.MyToolStrip)b).RecordCount = value;
		}

		/// <summary>
		/// Show this before slow work and restore GetDefaultCursor afterwards, including on failure
		/// paths, or the wait cursor stays.
		/// </summary>
		internal static object GetWaitCursor()
		{
			return Cursors.WaitCursor;
		}

		internal static void SetControlCursor(object b, object c)
		{
			((Control)b).Cursor = (Cursor)c;
		}

		internal static object GetUserProfile()
		{
			return AppStateStore.SettingsProvider.meKG2spiH0();
		}

		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		/// <summary>
		/// The C# + operator treats a null operand as empty, so ("a", null) gives "a".
		/// </summary>
		internal static object ConcatStrings(object b, object c)
		{
			return (string)b + (string)c;
		}

		internal static void LogMessage(object b)
		{
			LogHelper.Log((string)b);
		}

		internal static object GetListViewItems(object b)
		{
			return ((ListView)b).Items;
		}

		internal static void ClearListViewItems(object b)
		{
			((ListView.ListViewItemCollection)b).Clear();
		}

		/// <summary>
		/// A virtual list asks for rows 0 to VirtualListSize-1 through RetrieveVirtualItem. It
		/// should equal GetItemListCount of the backing list: with 20 stored items, indexes 0 to 19
		/// are requested.
		/// </summary>
		internal static void SetVirtualListSize(object b, int c)
		{
			((ListView)b).VirtualListSize = c;
		}

		/// <summary>
		/// Clears the backing list only. The visible count changes only when SetVirtualListSize is
		/// called again.
		/// </summary>
		internal static void ClearItemList(object b)
		{
			((List<ListViewItem>)b).Clear();
		}

		internal static object GetPageData()
		{
			return AppStateStore.SettingsProvider.snyb390otv();
		}

		internal static int GetCurrentPageIndex(object b)
		{
			return ((WeChat.Controls.MyToolStrip)b).CurrentPageIndex;
		}

		internal static int GetPageSize(object b)
		{
			return ((WeChat.Controls.MyToolStrip)b).PageSize;
		}

		/// <summary>
		/// Runs the delegate asynchronously on a thread-pool thread and returns its IAsyncResult.
		/// Code in the delegate must not touch controls directly, because Windows Forms controls
		/// belong to the UI thread.
		/// </summary>
		internal static object BeginInvokeAction(object b, object c, object d)
		{
			return ((Action)b).BeginInvoke((AsyncCallback)c, d);
		}

		/// <summary>
		/// True lets the system paint the column header itself during owner drawing.
		/// </summary>
		internal static void SetHeaderDrawDefault(object b, bool c)
		{
			((DrawListViewColumnHeaderEventArgs)b).DrawDefault = c;
		}

		internal static int GetMouseX(object b)
		{
			return ((MouseEventArgs)b).X;
		}

		internal static int GetMouseY(object b)
		{
			return ((MouseEventArgs)b).Y;
		}

		/// <summary>
		/// Returns null when no row lies under the point. Check for null before passing the result
		/// to GetItemBounds, IsItemChecked or SetItemChecked.
		/// </summary>
		internal static object GetListViewItemAt(object b, int c, int d)
		{
			return ((ListView)b).GetItemAt(c, d);
		}

		internal static Rectangle GetItemBounds(object b)
		{
			return ((ListViewItem)b).Bounds;
		}

		internal static bool IsItemChecked(object b)
		{
			return ((ListViewItem)b).Checked;
		}

		internal static void SetItemChecked(object b, bool c)
		{
			((ListViewItem)b).Checked = c;
		}

		/// <summary>
		/// Repaints only the given rectangle, such as a row's bounds after toggling its check,
		/// rather than the whole list.
		/// </summary>
		internal static void InvalidateRegion(object b, Rectangle c)
		{
			((Control)b).Invalidate(c);
		}

		internal static void SetItemDrawDefault(object b, bool c)
		{
			((DrawListViewItemEventArgs)b).DrawDefault = c;
		}

		internal static object GetDrawItem(object b)
		{
			return ((DrawListViewItemEventArgs)b).Item;
		}

		internal static int GetItemListCount(object b)
		{
			return ((List<ListViewItem>)b).Count;
		}

		/// <summary>
		/// The requested index lies in 0 to VirtualListSize-1 and is used to pick the row from the
		/// backing List&lt;ListViewItem&gt;.
		/// </summary>
		internal static int GetVirtualItemIndex(object b)
		{
			return ((RetrieveVirtualItemEventArgs)b).ItemIndex;
		}

		/// <summary>
		/// A ListViewItem must be supplied for every requested index.
		/// </summary>
		internal static void SetVirtualItem(object b, object c)
		{
			((RetrieveVirtualItemEventArgs)b).Item = (ListViewItem)c;
		}

		internal static void SetHttpPostMode(object b, int value)
		{
			((HttpHelper)b).PostMode = value;
		}

		internal static void SetHandleCookies(object b, bool value)
		{
			((HttpHelper)b).HandleCookies = value;
		}

		internal static void SetKeepAlive(object b, bool value)
		{
			((HttpHelper)b).KeepAlive = value;
		}

		internal static void AddPostField(object b, object c, object d)
		{
			((HttpHelper)b).AddPostKey((string)c, (string)d);
		}

		internal static object FetchUrl(object b, object c)
		{
			return ((HttpHelper)b).GetUrl((string)c);
		}

		/// <summary>
		/// Only meaningful after FetchUrl has run, because the response is read from the helper
		/// afterwards.
		/// </summary>
		internal static object GetWebResponse(object b)
		{
			return ((HttpHelper)b).WebResponse;
		}

		internal static object GetResponseHeaders(object b)
		{
			return ((System.Net.WebResponse)b).Headers;
		}

		/// <summary>
		/// The NameValueCollection indexer returns null for a missing header and joins repeated
		/// values with commas.
		/// </summary>
		internal static object GetHeaderValue(object b, object c)
		{
			return ((System.Collections.Specialized.NameValueCollection)b)[(string)c];
		}

		internal static bool IsNullOrEmptyString(object b)
		{
			return string.IsNullOrEmpty((string)b);
		}

		/// <summary>
		/// The string overload compares with the current culture and throws NullReferenceException
		/// on a null b, so test IsNullOrEmptyString first.
		/// </summary>
		internal static bool StringEndsWith(object b, object c)
		{
			return ((string)b).EndsWith((string)c);
		}

		/// <summary>
		/// Without a target type, the result is a JToken such as a JObject for an object body.
		/// Malformed text throws JsonReaderException.
		/// </summary>
		internal static object DeserializeJson(object b)
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject((string)b);
		}

		internal static object GetSelectedValue(object b)
		{
			return ((ListControl)b).SelectedValue;
		}

		internal static int ValidateInt(object b)
		{
			return CheckData.Check_Int(b);
		}

		internal static object GetToolStripItemText(object b)
		{
			return ((ToolStripItem)b).Text;
		}

		internal static object TrimString(object b)
		{
			return ((string)b).Trim();
		}

		/// <summary>
		/// Culture-sensitive: returns 0 when equal and a negative value when b sorts first, as with
		/// ("a","b"). A null sorts before any string.
		/// </summary>
		internal static int CompareStrings(object b, object c)
		{
			return string.Compare((string)b, (string)c);
		}

		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		internal static object GetItemTag(object b)
		{
			return ((ListViewItem)b).Tag;
		}

		/// <summary>
		/// The JObject indexer returns null when the property is absent.
		/// </summary>
		internal static object GetJsonValue(object b, object c)
		{
			return ((Newtonsoft.Json.Linq.JObject)b)[(string)c];
		}

		internal static int GetStringListCount(object b)
		{
			return ((List<string>)b).Count;
		}

		internal static object GetFavoriteList()
		{
			return AppStateStore.SettingsProvider.vyWbd0MSD4();
		}

		internal static object GetKnowledgeTree()
		{
			return ControlTextHost.AppServiceHub.fhAIi8BN4A();
		}

		/// <summary>
		/// The owner window keeps the box modal over it. The return value tells which button closed
		/// it.
		/// </summary>
		internal static DialogResult ShowMessageBox(object b, object c, object d, MessageBoxButtons e, MessageBoxIcon f, MessageBoxDefaultButton g)
		{
			return MessageBox.Show((IWin32Window)b, (string)c, (string)d, e, f, g);
		}

		internal static object GetNotifications()
		{
			return ControlTextHost.AppServiceHub.oieIr6WfSf();
		}

		internal static object GetQuestionList()
		{
			return ControlTextHost.AppServiceHub.R1BIWxSr3t();
		}

		internal static object GetAnswerList()
		{
			return ControlTextHost.AppServiceHub.zt5IaX6Q2d();
		}

		internal static object GetSubItems(object b)
		{
			return ((ListViewItem)b).SubItems;
		}

		internal static object GetSubItemAt(object b, int c)
		{
			return ((ListViewItem.ListViewSubItemCollection)b)[c];
		}

		internal static object GetSubItemText(object b)
		{
			return ((ListViewItem.ListViewSubItem)b).Text;
		}

		/// <summary>
		/// Sets the dialog's question before it is shown, so the dialog opens with that text.
		/// </summary>
		internal static void SetQuestionText(object b, object c)
		{
			((frmKnowledgeItemAdd)b).question = (string)c;
		}

		/// <summary>
		/// Blocks until the dialog closes. A form shown this way is not disposed on close, so the
		/// caller disposes it, for example through DisposeResource.
		/// </summary>
		internal static DialogResult ShowDialogForm(object b, object c)
		{
			return ((Form)b).ShowDialog((IWin32Window)c);
		}

		/// <summary>
		/// The dialog getters from here to GetAnswer3Text read fields the user filled in, so call
		/// them after ShowDialogForm returns.
		/// </summary>
		internal static object GetQuestionText(object b)
		{
			return ((frmKnowledgeItemAdd)b).question;
		}

		/// <summary>
		/// The implicit string conversion wraps the value in a JValue, and a null string becomes a
		/// JSON null.
		/// </summary>
		internal static object StringToJsonToken(object b)
		{
			return (Newtonsoft.Json.Linq.JToken)(string)b;
		}

		/// <summary>
		/// JObject.Add throws ArgumentException if the property name already exists, so each key
		/// can be added only once per object.
		/// </summary>
		internal static void AddJsonProperty(object b, object c, object d)
		{
			((Newtonsoft.Json.Linq.JObject)b).Add((string)c, (Newtonsoft.Json.Linq.JToken)d);
		}

		internal static object GetAnswerText(object b)
		{
			return ((frmKnowledgeItemAdd)b).answer;
		}

		internal static long GetTypeId(object b)
		{
			return ((frmKnowledgeItemAdd)b).typeid;
		}

		/// <summary>
		/// Produces a JSON integer, so typeid is written without quotes.
		/// </summary>
		internal static object LongToJsonToken(long b)
		{
			return (Newtonsoft.Json.Linq.JToken)b;
		}

		internal static object GetKeywords(object b)
		{
			return ((frmKnowledgeItemAdd)b).keywords;
		}

		internal static object IntToJsonToken(int b)
		{
			return (Newtonsoft.Json.Linq.JToken)b;
		}

		internal static int GetFirstSpan(object b)
		{
			return ((frmKnowledgeItemAdd)b).span1;
		}

		internal static object GetAnswer1Text(object b)
		{
			return ((frmKnowledgeItemAdd)b).answer1;
		}

		internal static int GetSecondSpan(object b)
		{
			return ((frmKnowledgeItemAdd)b).span2;
		}

		internal static object GetAnswer2Text(object b)
		{
			return ((frmKnowledgeItemAdd)b).answer2;
		}

		internal static int GetThirdSpan(object b)
		{
			return ((frmKnowledgeItemAdd)b).span3;
		}

		internal static object GetAnswer3Text(object b)
		{
			return ((frmKnowledgeItemAdd)b).answer3;
		}

		internal static object GetStudyProgress()
		{
			return ControlTextHost.AppServiceHub.znRIG8xGnU();
		}

		internal static object GetStudyStatistics()
		{
			return ControlTextHost.AppServiceHub.L6OIhse5qe();
		}

		internal static void DisposeResource(object b)
		{
			((IDisposable)b).Dispose();
		}

		/// <summary>
		/// Passing true also disposes managed components, as the standard Dispose(true) path does.
		/// </summary>
		internal static void DisposeForm(object b, bool c)
		{
			((frmKnowledgeStudy)b).Dispose(c);
		}

		/// <summary>
		/// Turns an integer token into a RuntimeTypeHandle through another class. ToTypeFromHandle
		/// then turns that handle into a Type.
		/// </summary>
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return RuntimeTypeResolver.TypeHandleResolver.gIHqUy1FBSsI7(token);
		}

		internal static Type ToTypeFromHandle(RuntimeTypeHandle b)
		{
			return Type.GetTypeFromHandle(b);
		}

		/// <summary>
		/// Layout is deferred until a matching ResumeLayout call. Suspensions nest, so each one
		/// needs its own resume.
		/// </summary>
		internal static void SuspendControlLayout(object b)
		{
			((Control)b).SuspendLayout();
		}

		internal static void SuspendPanelLayout(object b)
		{
			((Control)b).SuspendLayout();
		}

		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		internal static void SetToolStripBackColor(object b, Color c)
		{
			((ToolStrip)b).BackColor = c;
		}

		/// <summary>
		/// Sets the size toolbar images are scaled to when their items use image scaling.
		/// </summary>
		internal static void SetToolStripImageScalingSize(object b, Size c)
		{
			((ToolStrip)b).ImageScalingSize = c;
		}
    }
}
