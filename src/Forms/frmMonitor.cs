using App.Bootstrap;
using CefSharp;
using CefSharp.WinForms;
using Localization;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingImage = System.Drawing.Image;
using WeChat.Code;
using WeChat.Models;
using WeChat.Properties;

namespace WeChat.Forms
{
	public partial class frmMonitor : Form
	{
		/// <summary>
		/// Polls the server once and merges the operator, chat and customer lists into
		/// MonitorData.CacheData. Rows are only added or updated, never removed. The view refresh
		/// is handed to the UI thread at the end. Any exception is only logged, and the refresh is
		/// then skipped.
		/// </summary>
		private void LoadMonitorData()
		{
			try
			{
				MonitorState state = new MonitorState();
				state.Owner = this;
				HttpHelper httpHelper = null;
				httpHelper = new HttpHelper();
				SetRequestType(httpHelper, 2);
				SetAllowRedirect(httpHelper, false);
				SetKeepCookies(httpHelper, true);
				AddPostField(httpHelper, LookupString(5556), LookupString(88276));
				AddPostField(httpHelper, LookupString(5594), Config.SiteID);
				AddPostField(httpHelper, LookupString(5610), PublicClass.OperatorID);
				AddPostField(httpHelper, LookupString(5634), PublicClass.SessionID);
				AddPostField(httpHelper, LookupString(88300), GetMachineId().ToString());
				AddPostField(httpHelper, LookupString(88322), GetServerId().ToString());
				string text = (string)ConcatStrings(Config.ServerURL, LookupString(88344));
				string text2 = (string)PostRequest(httpHelper, text);
				// The result code comes from the helper's response, parsed separately from the
				// body text2 that supplies the JSON.
				state.ResultCode = (string)GetResponseField(ParseResponse(GetResponseText(httpHelper)), LookupString(10482));
				JObject jObject = ParseJson(text2) as JObject;
				// The lists are merged only when the result code is non-empty and starts with the
				// expected prefix. Otherwise the cache is left untouched, but the view is still
				// refreshed below.
				if (!IsEmptyString(state.ResultCode) && StartsWithText(state.ResultCode, LookupString(5846)))
				{
					// These variables are shared by all three loops. Each loop assigns every one
					// it reads before using it, so no value carries over between entries.
					string operatorId = string.Empty;
					int statusValue = 0;
					long lengthValue = 0L;
					string chatKey = string.Empty;
					string chatName = string.Empty;
					long customerId = 0L;
					string nickname = string.Empty;
					if (GetToken(jObject, LookupString(88380)) != null)
					{
						// Every entry must be a JSON object. The cast throws otherwise, which
						// stops the merge and skips both the save and the refresh.
						foreach (JToken token in (IEnumerable<JToken>)GetToken(jObject, LookupString(88380)))
						{
							JObject item = (JObject)token;
							operatorId = (string)ToCheckedString(GetToken(item, LookupString(5610)));
							statusValue = ToCheckedInt(GetToken(item, LookupString(87704)));
							lengthValue = ToCheckedLong(GetToken(item, LookupString(40568)));
							// Operator rows are keyed by id. A new row starts with only the id,
							// and status and length are then overwritten on every poll.
							DataRow dataRow = (DataRow)FindOperatorRow(GetOperatorTable(MonitorData.CacheData), operatorId);
							if (dataRow == null)
							{
								dataRow = (DataRow)AddRow(GetRows(GetOperatorTable(MonitorData.CacheData)), new object[] { operatorId });
							}
							SetRowValue(dataRow, LookupString(87704), statusValue);
							SetRowValue(dataRow, LookupString(40568), lengthValue);
						}
					}
					if (GetToken(jObject, LookupString(88394)) != null)
					{
						foreach (JToken token in (IEnumerable<JToken>)GetToken(jObject, LookupString(88394)))
						{
							JObject item = (JObject)token;
							chatKey = (string)ToCheckedString(GetToken(item, LookupString(19226)));
							chatName = (string)ToCheckedString(GetToken(item, LookupString(87748)));
							statusValue = ToCheckedInt(GetToken(item, LookupString(87704)));
							lengthValue = ToCheckedLong(GetToken(item, LookupString(40568)));
							operatorId = (string)ToCheckedString(GetToken(item, LookupString(5610)));
							DataRow chatRow = (DataRow)FindChatRow(GetChatTable(MonitorData.CacheData), chatKey);
							if (chatRow == null)
							{
								chatRow = (DataRow)AddRow(GetRows(GetChatTable(MonitorData.CacheData)), new object[] { chatKey });
							}
							SetRowValue(chatRow, LookupString(87748), chatName);
							SetRowValue(chatRow, LookupString(87704), statusValue);
							SetRowValue(chatRow, LookupString(40568), lengthValue);
							SetRowValue(chatRow, LookupString(5610), operatorId);
						}
					}
					// Customers are merged after chats on purpose, so that chats present in this
					// response already exist and get no placeholder row.
					if (GetToken(jObject, LookupString(88408)) != null)
					{
						foreach (JToken token in (IEnumerable<JToken>)GetToken(jObject, LookupString(88408)))
						{
							JObject item = (JObject)token;
							customerId = ToCheckedLong(GetToken(item, LookupString(5968)));
							operatorId = (string)ToCheckedString(GetToken(item, LookupString(5610)));
							nickname = (string)ToCheckedString(GetToken(item, LookupString(29090)));
							chatKey = (string)ToCheckedString(GetToken(item, LookupString(19226)));
							DataRow customerRow = (DataRow)FindCustomerRow(GetCustomerTable(MonitorData.CacheData), customerId);
							if (customerRow == null)
							{
								customerRow = (DataRow)AddRow(GetRows(GetCustomerTable(MonitorData.CacheData)), new object[] { customerId });
							}
							SetRowValue(customerRow, LookupString(5610), operatorId);
							SetRowValue(customerRow, LookupString(29090), nickname);
							SetRowValue(customerRow, LookupString(19226), chatKey);
							// A customer can point at a chat that is neither in this response nor
							// cached. In that case a chat row is created from the customer's
							// nickname, with zero status and length, and operatorId in two
							// columns. An existing chat row is left as it is.
							DataRow chatRow = (DataRow)FindChatRow(GetChatTable(MonitorData.CacheData), chatKey);
							if (chatRow != null)
							{
								continue;
							}
							chatRow = (DataRow)AddRow(GetRows(GetChatTable(MonitorData.CacheData)), new object[] { chatKey });
							SetRowValue(chatRow, LookupString(87748), nickname);
							SetRowValue(chatRow, LookupString(87704), 0);
							SetRowValue(chatRow, LookupString(40568), 0);
							SetRowValue(chatRow, LookupString(5610), operatorId);
							SetRowValue(chatRow, LookupString(88422), operatorId);
						}
					}
					// Saves only when something was added or changed, so a poll with no
					// differences writes nothing.
					if (HasPendingChanges(MonitorData.CacheData))
					{
						SaveChanges(MonitorData.CacheData);
					}
				}
				// This runs on the success path and on a rejected result code alike. The view is
				// always redrawn from the cache as it currently stands.
				InvokeOnUi(this, new Action(state.UpdateView));
			}
			catch (Exception ex)
			{
				WriteLog(ConcatStrings(LookupString(87582), ex.ToString()));
			}
		}

		/// <summary>
		/// Sends the same request as LoadMonitorData with a different action value. Its data is
		/// parsed only when the result code passes.
		/// </summary>
		private void SyncSessionData()
		{
			try
			{
				SessionState state = new SessionState();
				state.Owner = this;
				HttpHelper httpHelper = null;
				httpHelper = new HttpHelper();
				SetRequestType(httpHelper, 2);
				SetAllowRedirect(httpHelper, false);
				SetKeepCookies(httpHelper, true);
				AddPostField(httpHelper, LookupString(5556), LookupString(88454));
				AddPostField(httpHelper, LookupString(5594), Config.SiteID);
				AddPostField(httpHelper, LookupString(5610), PublicClass.OperatorID);
				AddPostField(httpHelper, LookupString(5634), PublicClass.SessionID);
				AddPostField(httpHelper, LookupString(88300), GetMachineId().ToString());
				AddPostField(httpHelper, LookupString(88322), GetServerId().ToString());
				string text = (string)ConcatStrings(Config.ServerURL, LookupString(88344));
				string text2 = (string)PostRequest(httpHelper, text);
				state.ResultCode = (string)GetResponseField(ParseResponse(GetResponseText(httpHelper)), LookupString(10482));
				// Reset so that a rejected result code hands ApplyData a null, never a stale
				// object.
				state.jdata = null;
				// Unlike LoadMonitorData, this does not test for an empty code first.
				if (StartsWithText(state.ResultCode, LookupString(5846)))
				{
					state.jdata = ParseJson(text2) as JObject;
				}
				InvokeOnUi(this, new Action(state.ApplyData));
			}
			catch (Exception ex)
			{
				WriteLog(ConcatStrings(LookupString(87626), ex.ToString()));
			}
		}

		internal static void InitializeMonitor()
		{
			Loader.Warmup();
		}

		internal static object LookupString(int b)
		{
			return StringResources.StringTable.GetString(b);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static object ConcatStrings(object b, object c)
		{
			return string.Concat((string)b, (string)c);
		}

		/// <summary>
		/// The == operator on string compares by value, and two nulls compare equal.
		/// </summary>
		internal static bool StringEquals(object b, object c)
		{
			return (string)b == (string)c;
		}

		internal static object ReplaceText(object b, object c, object d)
		{
			return ((string)b).Replace((string)c, (string)d);
		}

		internal static void LoadHtmlInBrowser(object b, object c, object d)
		{
			((ChromiumWebBrowser)b).LoadHtml((string)c, (string)d);
		}

		internal static void WriteLog(object b)
		{
			LogHelper.Log((string)b);
		}

		internal static object GetRowValue(object b, object c)
		{
			return ((DataRow)b)[(string)c];
		}

		internal static int ToCheckedInt(object b)
		{
			return CheckData.Check_Int(b);
		}

		internal static object ToCheckedString(object b)
		{
			return CheckData.Check_String(b);
		}

		internal static long ToCheckedLong(object b)
		{
			return CheckData.Check_Long(b);
		}

		internal static object GetOperatorById(int id)
		{
			return GlobalHelper.GetOperator(id);
		}

		internal static object GetOperatorName(object b)
		{
			return ((OperatorItem)b).name;
		}

		internal static object ToHtmlLineBreaks(object b)
		{
			return CheckData.ConvertToHTMLLineBreak((string)b);
		}

		internal static object RegexReplace(object b, object c, object d, RegexOptions e)
		{
			return Regex.Replace((string)b, (string)c, (string)d, e);
		}

		internal static object ReadSharedValue()
		{
			return ResourceStrings.Text107();
		}

		internal static object ReadAlternateValue()
		{
			return ResourceStrings.Text155();
		}

		/// <summary>
		/// A null counts as empty.
		/// </summary>
		internal static bool IsEmptyString(object b)
		{
			return string.IsNullOrEmpty((string)b);
		}

		internal static object ConcatFour(object b, object c, object d, object e)
		{
			return string.Concat((string)b, (string)c, (string)d, (string)e);
		}

		internal static object ConcatArray(object b)
		{
			return string.Concat((string[])b);
		}

		internal static object GetResourceBitmap()
		{
			return Resources.GetMonitorImage();
		}

		internal static object GetPngFormat()
		{
			return ImageFormat.Png;
		}

		internal static void SaveImage(object b, object c, object d)
		{
			((DrawingImage)b).Save((Stream)c, (ImageFormat)d);
		}

		internal static object StreamToBytes(object b)
		{
			return ((MemoryStream)b).ToArray();
		}

		internal static object ToBase64(object b)
		{
			return Convert.ToBase64String((byte[])b);
		}

		internal static void DisposeObject(object b)
		{
			((IDisposable)b).Dispose();
		}

		internal static object GetDefaultValue()
		{
			return DefaultValueStore.ValueProvider.GetValue();
		}

		internal static object GetDefaultSetting()
		{
			return HostProvider.DefaultCacheProvider.GetDefault();
		}

		internal static void SetFormIcon(object b, object c)
		{
			((Form)b).Icon = (Icon)c;
		}

		internal static void SetMenuHandler(object b, object c)
		{
			((ChromiumWebBrowser)b).MenuHandler = (IMenuHandler)c;
		}
	}
}
