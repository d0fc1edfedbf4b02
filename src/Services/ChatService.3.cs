/*
 * Thin wrappers that take and return plain object, cast each argument to its concrete type
 * (string, HttpService, JObject, WXMsg, RequestMsg and others) and forward to a framework or
 * project call, plus ResolveMessageKind, which maps a value to a message-kind string. The wrappers
 * keep no state and don't depend on each other, so they can be called in any order. A wrong
 * argument type throws InvalidCastException at the cast. A null argument passes the cast and fails
 * only where a member is then called on it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using WeChat.Code;
using WeChat.Models;
namespace WeChat.Services
{
	public partial class ChatService
	{
		/// <summary>
		/// Picks one of three kind strings, all fetched by id from LookupString. An exact match
		/// against the four-entry table is tested first, so a value that both equals an entry and
		/// contains the substring still takes the first branch. For example, a value equal to the
		/// second entry returns the first kind, a value that only contains the substring returns
		/// the second, and anything else returns the third. A null value that matches no entry
		/// reaches IndexOfText, which throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolveMessageKind(string value)
		{
			// The table and its four lookups are rebuilt on every call.
			string[] array = new string[4]
			{
				(string)LookupString(22838), (string)LookupString(22850), (string)LookupString(22862), (string)LookupString(2454)
			};
			// Array.IndexOf uses string equality here, so the match is exact and case-sensitive.
			if (Array.IndexOf(array, value) > -1)
			{
				return (string)LookupString(22876);
			}
			// IndexOfText uses the culture-sensitive string.IndexOf, and it returns -1 when the
			// substring is absent.
			if (IndexOfText(value, LookupString(10750)) > -1)
			{
				return (string)LookupString(22886);
			}
			return (string)LookupString(22900);
		}

		/// <summary>
		/// Forwards the id to StringTable.StringLookup.HmSYV5FcJ9g. The result is typed object, so
		/// callers cast it with (string), and that cast throws if the entry is not a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return StringTable.StringLookup.HmSYV5FcJ9g(id);
		}

		/// <summary>
		/// A null reference counts as empty. An object that is not a string throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmptyString(object text)
		{
			string value = (string)text;
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Returns a value in the range [0, 1) from the given Random instance. A null instance
		/// throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double NextRandomDouble(object random)
		{
			return ((Random)random).NextDouble();
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when start plus count runs past the end. For example,
		/// ("abcdef", 2, 3) gives "cde", while ("abc", 2, 3) throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int start, int count)
		{
			string obj = (string)text;
			int startIndex = start;
			int length = count;
			return obj.Substring(startIndex, length);
		}

		/// <summary>
		/// The + operator treats a null operand as empty, so (null, "ab") gives "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			string str = (string)first;
			string text = (string)second;
			return str + text;
		}

		/// <summary>
		/// Local time, not UTC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// The result is negative when the arguments are reversed. For example, 10:00 minus 10:05
		/// gives -00:05:00.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan GetTimeDifference(DateTime later, DateTime earlier)
		{
			DateTime dateTime = later;
			DateTime t = earlier;
			return dateTime - t;
		}

		/// <summary>
		/// File.Exists returns false, rather than throwing, for a null or invalid path or a path it
		/// can't access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object file)
		{
			string path = (string)file;
			return File.Exists(path);
		}

		/// <summary>
		/// File.Delete does not throw when the file is absent, but it does throw when the directory
		/// is missing or the file is in use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		/// <summary>
		/// The path and the object are passed straight to CheckData.WriteObjectToDisk.
		/// LoadObjectFromDisk reads back through the matching CheckData call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveObjectToDisk(object path, object data)
		{
			CheckData.WriteObjectToDisk((string)path, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLog(object message)
		{
			LogHelper.Log((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadObjectFromDisk(object path)
		{
			return CheckData.ReadObjectFromDisk((string)path);
		}

		/// <summary>
		/// The GET goes through the given HttpService instance, so any state held on that instance
		/// applies to the request.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeGetRequest(object http, object url)
		{
			return ((HttpService)http).SendGetRequest((string)url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReferer(object http, object referer)
		{
			((HttpService)http).Referer = (string)referer;
		}

		/// <summary>
		/// string.Concat(object, object) turns null into empty and other values into their ToString
		/// form. For example, (12, "px") gives "12px".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
		{
			return string.Concat(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// Decodes with the given encoding. With the UTF8 instance from GetUtf8Encoding, invalid
		/// byte sequences become U+FFFD instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBytes(object encoding, object bytes)
		{
			return ((Encoding)encoding).GetString((byte[])bytes);
		}

		/// <summary>
		/// The options decide whether empty pieces stay. For example, "a||b" split on "|" gives a,
		/// "", b with None, and a, b with RemoveEmptyEntries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByStrings(object text, object separators, StringSplitOptions options)
		{
			return ((string)text).Split((string[])separators, options);
		}

		/// <summary>
		/// GDI+ needs the source stream to stay open for as long as the returned Image is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImageFromStream(object source)
		{
			Stream stream = (Stream)source;
			return Image.FromStream(stream);
		}

		/// <summary>
		/// Null array elements are joined as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object parts)
		{
			string[] values = (string[])parts;
			return string.Concat(values);
		}

		/// <summary>
		/// Contains compares ordinally and is case-sensitive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsText(object text, object part)
		{
			return ((string)text).Contains((string)part);
		}

		/// <summary>
		/// Returns whatever Properties.Resources.bt7YMnOxd0 gives, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEmbeddedResource()
		{
			return Properties.Resources.bt7YMnOxd0();
		}

		/// <summary>
		/// Has no split options, so empty pieces are kept. For example, "a,,b" split on ',' gives
		/// three parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByChars(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Throws FormatException when the text is not valid Base64.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBase64(object text)
		{
			string s = (string)text;
			return Convert.FromBase64String(s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteToStream(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDomain(object url)
		{
			return CheckData.Getdomain((string)url);
		}

		/// <summary>
		/// Unlike ContainsText, this uses a culture-sensitive comparison, and it returns -1 when
		/// the part is not found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object part)
		{
			return ((string)text).IndexOf((string)part);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXmlTagValue(object xml, object tag)
		{
			return XMLHelper.GetTagValue((string)xml, (string)tag);
		}

		/// <summary>
		/// The conversion and fallback rules live in CheckData.Check_Int. CheckDateTime and
		/// CheckString forward the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CheckInt(object value)
		{
			return CheckData.Check_Int(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeGetCookie(object http, object name)
		{
			return ((HttpService)http).GetCookie((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCookieValue(object cookie)
		{
			// A null cookie, for example a missing name looked up through InvokeGetCookie, throws
			// NullReferenceException here.
			return ((System.Net.Cookie)cookie).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCookieExpiry(object cookie)
		{
			// Cookie.Expires is DateTime.MinValue for a cookie that has no expiry set.
			return ((System.Net.Cookie)cookie).Expires;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime CheckDateTime(object value)
		{
			return CheckData.Check_DateTime(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		/// <summary>
		/// Only placeholders {0} and {1} are allowed. A {2} in the format throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		/// <summary>
		/// HttpUtility.UrlEncode writes spaces as '+', and UrlDecodeText turns '+' back into a
		/// space.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UrlEncodeText(object text)
		{
			string str = (string)text;
			return HttpUtility.UrlEncode(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinObjects(object parts)
		{
			object[] values = (object[])parts;
			return string.Concat(values);
		}

		/// <summary>
		/// Uses the two-argument SendPostRequest1 overload. InvokePostRequestSecure passes the
		/// extra https flag to a different overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokePostRequest(object http, object url, object data)
		{
			return ((HttpService)http).SendPostRequest1((string)url, (string)data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DeserializeJson(object json)
		{
			string str = (string)json;
			// With no target type, the result is a JToken such as a JObject, JArray or JValue.
			// GetJsonProperty then needs a JObject, so a JSON array root throws at its cast.
			return JsonConvert.DeserializeObject(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearDictionary(object dictionary)
		{
			((Dictionary<string, string>)dictionary).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJsonProperty(object json, object name)
		{
			// The JObject indexer returns null for a missing property instead of throwing.
			return ((JObject)json)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJsonToken(object token, object key)
		{
			// The key must suit the token. A string works for a JObject and an int for a JArray,
			// while a JValue throws InvalidOperationException.
			return ((JToken)token)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			// MoveNextItem and DisposeObject are the two halves of a manual enumeration loop. The
			// enumerator should be disposed once the loop ends.
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteDebugLog(object message, bool debug)
		{
			LogHelper.Log((string)message, debug);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return (string)first + (string)second + (string)third + (string)fourth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DownloadFileToPath(object http, object url, int contentlength, object path)
		{
			return ((HttpService)http).DownLoadFile((string)url, contentlength, (string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SendGetRequestWithTimeout(object http, object url, int timeout)
		{
			return ((HttpService)http).SendGetRequest_TimeOut1((string)url, timeout);
		}

		/// <summary>
		/// Only trailing characters are removed. For example, "a,b,," trimmed with ',' gives "a,b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimEndChars(object text, object trimChars)
		{
			return ((string)text).TrimEnd((char[])trimChars);
		}

		/// <summary>
		/// The args array fills {0}, {1} and so on in order. A placeholder index equal to or above
		/// its length throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatWithArgs(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeObjects(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDictionaryCount(object dictionary)
		{
			return ((Dictionary<string, string>)dictionary).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NotEqualStrings(object first, object second)
		{
			string left = (string)first;
			string right = (string)second;
			// The != operator compares string values ordinally, and two nulls count as equal.
			return left != right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareStrings(object first, object second)
		{
			// A culture-sensitive, case-sensitive comparison in which null sorts before any
			// string. The sign of the result is what matters, not its size.
			return string.Compare((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokePost(object http, object url, object data)
		{
			return ((HttpService)http).SendPost((string)url, (string)data);
		}

		/// <summary>
		/// SetScene through SetMessage assemble a WXRequestMsg. DeviceID, Sid, Skey and Uin go on a
		/// RequestParam attached as BaseRequest, and the user names, ids, Type and Content go on a
		/// RequestMsg attached as Msg. Each one is a single property assignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScene(object request, int value)
		{
			((WXRequestMsg)request).Scene = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDeviceId(object param, object value)
		{
			((RequestParam)param).DeviceID = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSid(object param, object value)
		{
			((RequestParam)param).Sid = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSkey(object param, object value)
		{
			((RequestParam)param).Skey = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUin(object param, object value)
		{
			((RequestParam)param).Uin = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBaseRequest(object request, object param)
		{
			((WXRequestMsg)request).BaseRequest = (RequestParam)param;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientMsgId(object message, object value)
		{
			((RequestMsg)message).ClientMsgId = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFromUserName(object message, object value)
		{
			((RequestMsg)message).FromUserName = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocalId(object message, object value)
		{
			((RequestMsg)message).LocalID = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToUserName(object message, object value)
		{
			((RequestMsg)message).ToUserName = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMessageType(object message, int value)
		{
			((RequestMsg)message).Type = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMessage(object request, object message)
		{
			((WXRequestMsg)request).Msg = (RequestMsg)message;
		}

		/// <summary>
		/// Returns the RequestMsg attached by SetMessage, or null if none was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMessage(object request)
		{
			return ((WXRequestMsg)request).Msg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertHtmlToText(object html)
		{
			return CheckData.HtmlToText1((string)html);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContent(object message, object value)
		{
			((RequestMsg)message).Content = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SerializeToJson(object value, Formatting formatting)
		{
			// Formatting.None gives compact single-line JSON, while Indented adds line breaks.
			return JsonConvert.SerializeObject(value, formatting);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CheckString(object value)
		{
			return CheckData.Check_String(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokePostRequestSecure(object http, object url, object data, bool https)
		{
			return ((HttpService)http).SendPostRequest1((string)url, (string)data, https);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object message)
		{
			return ((WXMsg)message).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileSize(object message)
		{
			return ((WXMsg)message).FileSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMediaId(object message)
		{
			return ((WXMsg)message).MediaId;
		}

		/// <summary>
		/// The extension includes its dot. For example, "a.tar.gz" gives ".gz", and a name with no
		/// extension gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileExtension(object file)
		{
			string path = (string)file;
			return Path.GetExtension(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFromUserName(object message)
		{
			return ((WXMsg)message).FromUserName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToUserName(object message)
		{
			return ((WXMsg)message).ToUserName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMsgId(object message)
		{
			return ((WXMsg)message).MsgId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetFileLength(object file)
		{
			// FileInfo.Length throws FileNotFoundException when the file does not exist.
			return ((FileInfo)file).Length;
		}

		/// <summary>
		/// Adds a form field to the given HttpService. AddPostFile2 and AddPostFileChunk2 add file
		/// parts the same way before UploadMediaFile sends them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPostKey4(object http, object key, object value)
		{
			((HttpService)http).AddPostKey((string)key, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileSystemName(object info)
		{
			// The name keeps its extension but drops the directory.
			return ((FileSystemInfo)info).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMimeType(object extension)
		{
			string ext = (string)extension;
			return FileContentType.GetMimeMapping(ext);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object info)
		{
			// Same rule as Path.GetExtension: the dot is included, and the result is empty when
			// there is no extension.
			return ((FileSystemInfo)info).Extension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UrlDecodeText(object text)
		{
			string str = (string)text;
			return HttpUtility.UrlDecode(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AddPostFile2(object http, object key, object path)
		{
			return ((HttpService)http).AddPostFile((string)key, (string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UploadMediaFile(object http, object url)
		{
			return ((HttpService)http).UploadMedia((string)url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeMd5Hash(object path)
		{
			return FileHelper.GetMD5Hash((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			string str = (string)text;
			// ToLower uses the current culture, so the result can vary between machines with
			// different cultures.
			return str.ToLower();
		}

		/// <summary>
		/// GetBlockCount and ReadFileBlock both take bufferSize. A block index is only meaningful
		/// for the size it was counted with, so both calls need the same value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBlockCount(object path, int bufferSize)
		{
			return FileHelper.GetBlockCount((string)path, bufferSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadFileBlock(object path, int bufferSize, int index)
		{
			return FileHelper.ReadBlock((string)path, bufferSize, index);
		}

		/// <summary>
		/// The bytes from ReadFileBlock are added under the given key and file name. The returned
		/// bool comes straight from HttpService.AddPostFileChunk.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AddPostFileChunk2(object http, object key, object fileName, object data)
		{
			return ((HttpService)http).AddPostFileChunk((string)key, (string)fileName, (byte[])data);
		}
	}
}
