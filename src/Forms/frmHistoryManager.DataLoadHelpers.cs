using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;
using WeChat.Properties;
using WeChat.Services;

namespace WeChat.Forms
{
	public partial class frmHistoryManager : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frmMsgManager_Load()
		{
			BuildUserList(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadHistoryData()
		{
			// Any failure is logged and swallowed. Fields assigned before the throw keep their new
			// values, later ones keep the previous load's, and the refresh is still posted.
			try
			{
				// A fresh map on each load, so entries from a previous load never survive.
				UserItemsById = new Dictionary<int, UserItem>();
				List<string> allOnlineUins = GlobalContext.GetAllOnlineUins();
				// The department's operator names are loaded only when no operator is selected.
				// With an operator id set, NamesById is null and readers must allow for that.
				NamesById = (string.IsNullOrEmpty(operatorId) ? GlobalHelper.GetChatOperatorsByDepartmentid(departmentId) : null);
				UserList = LocalDataManage.GetOwnerListByOperatorID(operatorId);
				// Posted asynchronously, so this method returns before the refresh runs. The
				// fields above are assigned first so the UI-thread callback sees this load's data.
				BeginInvokeDelegate(this, new Action(RefreshOwnerList));
			}
			catch (Exception ex)
			{
				LogHelper.Log("用户数据查询>>>:" + ex);
				BeginInvokeDelegate(this, new Action(RefreshOwnerList));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshOwnerList()
		{
			// Runs on the UI thread when posted from LoadHistoryData, so it may touch controls
			// directly.
			LoadFilterOptions();
		}

		/// <summary>
		/// These accessors cast an object argument. A value of another type throws
		/// InvalidCastException, and a null one throws NullReferenceException on member access.
		/// </summary>
		internal static object GetUserUin(object item)
		{
			return ((UserItem)item).Uin;
		}

		internal static int CompareStrings(object c, object d)
		{
			// Culture-sensitive comparison. Null sorts before any non-null string.
			return string.Compare((string)c, (string)d);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static int GetMsgType(object m)
		{
			return ((MsgItem)m).Type;
		}

		internal static object GetMsgContent(object m)
		{
			return ((MsgItem)m).Content;
		}

		internal static object ConvertLineBreaksToHtml(object text)
		{
			return CheckData.ConvertToHTMLLineBreak((string)text);
		}

		internal static object BoxInt32(int key)
		{
			return StringResources.StringTable.rLdcoQXjdLZ(key);
		}

		internal static object GetCacheImageDir()
		{
			return Config.CacheImageDir;
		}

		internal static object GetMsgId(object m)
		{
			return ((MsgItem)m).MsgId;
		}

		internal static object ConcatStrings(object a, object b)
		{
			// Null arguments are treated as empty strings.
			return string.Concat((string)a, (string)b);
		}

		internal static object CombinePaths(object a, object b)
		{
			// If b is rooted, a is ignored and b is returned as is.
			return Path.Combine((string)a, (string)b);
		}

		internal static bool IsPictureContent(object content)
		{
			return CheckData.IsPicContent((string)content);
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		internal static object LoadImageFile(object path)
		{
			// The file stays locked until the returned image is disposed. A file that is not a
			// valid image throws OutOfMemoryException.
			return Image.FromFile((string)path);
		}

		internal static object GetJpegFormat()
		{
			return ImageFormat.Jpeg;
		}

		internal static void SaveImage(object image, object stream, object format)
		{
			((Image)image).Save((Stream)stream, (ImageFormat)format);
		}

		internal static object ToByteArray(object stream)
		{
			// Copies the whole written content, whatever the stream's current position.
			return ((MemoryStream)stream).ToArray();
		}

		internal static object ToBase64(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		internal static object ConcatFourStrings(object a, object b, object c, object d)
		{
			return string.Concat((string)a, (string)b, (string)c, (string)d);
		}

		internal static void DisposeObject(object o)
		{
			((IDisposable)o).Dispose();
		}

		internal static bool HasSitePermission(SitePermission value, SitePermission permission)
		{
			return PermissionHelper.CheckSitePermission(value, permission);
		}

		internal static object GetSiteMsgImageUrl(object msgId)
		{
			return Config.GetSiteMsgImageURL((string)msgId);
		}

		internal static object UrlEncodeText(object text)
		{
			// Spaces become '+'. Null input returns null.
			return HttpUtility.UrlEncode((string)text);
		}

		internal static object GetCacheVoiceDir()
		{
			return Config.CacheVoiceDir;
		}

		internal static int GetAppMsgType(object m)
		{
			return ((MsgItem)m).AppMsgType;
		}

		internal static object GetStoredValueOne()
		{
			return Localization.ResourceStrings.Text098();
		}

		internal static object RegexReplace(object input, object pattern, object replacement, RegexOptions options)
		{
			// A new pattern is parsed on each call. Null input or pattern throws.
			return Regex.Replace((string)input, (string)pattern, (string)replacement, options);
		}

		internal static object GetStoredValueTwo()
		{
			return Localization.ResourceStrings.Text107();
		}

		internal static object GetStoredValueThree()
		{
			return Localization.ResourceStrings.Text155();
		}

		internal static object GetUserCName(object p)
		{
			return ((UserItem)p).CName;
		}

		internal static bool IsNullOrEmptyText(object p)
		{
			return string.IsNullOrEmpty((string)p);
		}

		internal static object GetUserNickName(object p)
		{
			return ((UserItem)p).NickName;
		}

		internal static int GetMsgFromUserId(object m)
		{
			return ((MsgItem)m).FromUserID;
		}

		internal static object BeginInvokeAction(object action, object callback, object state)
		{
			// Runs the action on a thread-pool thread. The callback also runs there, not on the UI
			// thread.
			return ((Action)action).BeginInvoke((AsyncCallback)callback, state);
		}

		internal static object GetMsgOperatorName(object p)
		{
			return ((MsgItem)p).OperatorName;
		}

		internal static object GetMsgOwner(object p)
		{
			return ((MsgItem)p).Owner;
		}

		internal static int GetMsgRowId(object p)
		{
			return ((MsgItem)p).id;
		}

		internal static int GetMsgToUserId(object m)
		{
			return ((MsgItem)m).ToUserID;
		}

		internal static object ConcatObjects(object values)
		{
			// Null elements contribute nothing to the result.
			return string.Concat((object[])values);
		}

		internal static long GetMsgCreateTime(object p)
		{
			return ((MsgItem)p).CreateTime;
		}

		internal static bool AreStringsEqual(object a, object b)
		{
			// Ordinal comparison. Two nulls are equal.
			return (string)a == (string)b;
		}

		internal static void LoadHtmlContent(object browser, object html, object url)
		{
			((ChromiumWebBrowser)browser).LoadHtml((string)html, (string)url);
		}

		internal static void LogMessage(object message)
		{
			LogHelper.Log((string)message);
		}

		internal static object GetMsgGroupUser(object p)
		{
			return ((MsgItem)p).GroupUser;
		}

		internal static object GetUserRemarkName(object p)
		{
			return ((UserItem)p).RemarkName;
		}

		internal static object GetResourceObject()
		{
			return Resources.WaPcyyP3kf();
		}

		internal static object GetPngFormat()
		{
			return ImageFormat.Png;
		}

		internal static object GetSharedObjectOne()
		{
			return DataModule.SettingsProvider.FYTBkVylyU();
		}

		internal static void InvokeSharedAction()
		{
			App.Bootstrap.Loader.Warmup();
		}

		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC.
			return DateTime.Now;
		}

		internal static void SetPickerFormat(object s, DateTimePickerFormat f)
		{
			((ToolStripDateTimePicker)s).Format = f;
		}

		internal static object GetSharedObjectTwo()
		{
			return DataModule.SettingsProvider.H4Bq1D9xWA();
		}

		internal static void SetPickerCustomFormat(object s, object f)
		{
			((ToolStripDateTimePicker)s).CustomFormat = (string)f;
		}

		internal static void SetPickerImeMode(object s, ImeMode f)
		{
			((ToolStripDateTimePicker)s).ImeMode = f;
		}

		internal static void SetPickerMaxDate(object s, DateTime f)
		{
			((ToolStripDateTimePicker)s).MaxDate = f;
		}

		internal static void AddPickerValueChanged(object s, object f)
		{
			((ToolStripDateTimePicker)s).ValueChanged += (EventHandler)f;
		}

		internal static void SetPickerValue(object s, DateTime f)
		{
			((ToolStripDateTimePicker)s).Value = f;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		/// <summary>
		/// The index must be between 0 and Count, or ArgumentOutOfRangeException is thrown.
		/// </summary>
		internal static void InsertToolStripItem(object items, int index, object item)
		{
			((ToolStripItemCollection)items).Insert(index, (ToolStripItem)item);
		}

		internal static int GetToolStripItemHeight(object p)
		{
			return ((ToolStripItem)p).Height;
		}

		internal static void SetToolStripItemSize(object p, Size f)
		{
			((ToolStripItem)p).Size = f;
		}

		internal static void SetDateTimePickerFormat(object s, DateTimePickerFormat f)
		{
			((DateTimePicker)s).Format = f;
		}

		/// <summary>
		/// Applied only while Format is Custom.
		/// </summary>
		internal static void SetDateTimePickerCustomFormat(object s, object f)
		{
			((DateTimePicker)s).CustomFormat = (string)f;
		}

		/// <summary>
		/// Lowering MaxDate below the current Value pulls Value down to the new maximum.
		/// </summary>
		internal static void SetDateTimePickerMaxDate(object s, DateTime f)
		{
			((DateTimePicker)s).MaxDate = f;
		}

		internal static void AddDateTimePickerValueChanged(object s, object f)
		{
			((DateTimePicker)s).ValueChanged += (EventHandler)f;
		}

		/// <summary>
		/// The value must lie between MinDate and MaxDate, or ArgumentOutOfRangeException is
		/// thrown. Set MaxDate first when both change.
		/// </summary>
		internal static void SetDateTimePickerValue(object s, DateTime f)
		{
			((DateTimePicker)s).Value = f;
		}

		internal static void SetControlVisible(object s, bool f)
		{
			((Control)s).Visible = f;
		}

		internal static void SetControlWidth(object c, int w)
		{
			((Control)c).Width = w;
		}

		internal static DateTime GetDateTimePickerValue(object dtPicker)
		{
			return ((DateTimePicker)dtPicker).Value;
		}

		internal static bool IsEarlierDate(DateTime start, DateTime end)
		{
			// Strictly earlier. Equal times give false, so a range starting and ending at the same
			// moment fails this check.
			return start < end;
		}

		internal static DateTime GetPickerValue(object dtPicker)
		{
			return ((ToolStripDateTimePicker)dtPicker).Value;
		}

		internal static object GetSharedObjectThree()
		{
			return HostProvider.DefaultCacheProvider.HWAFARAWFm();
		}

		internal static void SetFormIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		internal static void SetPageStripPageSize(object s, int f)
		{
			((MyToolStrip)s).PageSize = f;
		}

		internal static void SetBrowserMenuHandler(object scriptbrowser, object handler)
		{
			((ChromiumWebBrowser)scriptbrowser).MenuHandler = (IMenuHandler)handler;
		}

		internal static void SetControlDock(object control, DockStyle d)
		{
			((Control)control).Dock = d;
		}

		internal static object GetControlControls(object panel)
		{
			return ((Control)panel).Controls;
		}

		internal static void AddControlToCollection(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void BringControlToFront(object ch)
		{
			((Control)ch).BringToFront();
		}

		internal static void RegisterBrowserJsObject(object ch, object str, object o)
		{
			((ChromiumWebBrowser)ch).RegisterJsObject((string)str, o);
		}

		internal static void AddHostLostFocusHandler(object f, object c)
		{
			((ToolStripControlHost)f).LostFocus += (EventHandler)c;
		}

		internal static void AddPageChangingHandler(object c, object f)
		{
			((MyToolStrip)c).PageChanging += (PageChangingEventHandler)f;
		}

		internal static object GetSharedObjectFour()
		{
			return ContactBridge.BindingProvider.LsCa730LWR();
		}

		internal static int AddComboItem(object c, object h)
		{
			// Returns the index the item landed at. On a sorted list this need not be the last
			// position.
			return ((ComboBox.ObjectCollection)c).Add(h);
		}

		internal static object SplitText(object s, object separators, StringSplitOptions options)
		{
			// With RemoveEmptyEntries, consecutive separators yield no empty pieces. For example,
			// "a,,b" gives two items.
			return ((string)s).Split((char[])separators, options);
		}

		internal static object UrlDecodeText(object a)
		{
			// '+' decodes to a space, matching UrlEncodeText.
			return HttpUtility.UrlDecode((string)a);
		}

		internal static void SetComboSelectedIndex(object c, int h)
		{
			((ToolStripComboBox)c).SelectedIndex = h;
		}

		internal static object GetSharedValueFour()
		{
			return Localization.ResourceStrings.Text172();
		}

		internal static void SetToolStripItemText(object item, object name)
		{
			((ToolStripItem)item).Text = (string)name;
		}

		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		internal static void SetToolStripItemForeColor(object item, Color color)
		{
			((ToolStripItem)item).ForeColor = color;
		}

		internal static object GetSharedValueFive()
		{
			return Localization.ResourceStrings.Text063();
		}

		internal static void SetControlText(object item, object name)
		{
			((Control)item).Text = (string)name;
		}

		internal static void SetControlForeColor(object p, Color f)
		{
			((Control)p).ForeColor = f;
		}

		internal static void SetListSelectedIndex(object c, int h)
		{
			((ListControl)c).SelectedIndex = h;
		}

		internal static bool HasPermission(Permission value, Permission permission)
		{
			return PermissionHelper.CheckPermission(value, permission);
		}

		internal static void SetToolStripItemVisible(object item, bool isShow)
		{
			((ToolStripItem)item).Visible = isShow;
		}

		internal static object GetSharedValueSix()
		{
			return Localization.ResourceStrings.Text173();
		}

		internal static void SetPageStripPageSizeTip(object c, object s)
		{
			((MyToolStrip)c).PageSizeTip = (string)s;
		}

		internal static object GetSharedValueSeven()
		{
			return Localization.ResourceStrings.Text174();
		}
	}
}
