using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.IO;
using System.Net;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatService
    {
        /// <summary>
        /// Null and "" are both treated as empty, but whitespace is not.
        /// </summary>
        internal static bool IsEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static double NextRandomDouble(object random) => ((Random)random).NextDouble();

        /// <summary>
        /// This throws ArgumentOutOfRangeException when start plus length runs past the end of the
        /// text.
        /// </summary>
        internal static object SubstringOf(object text, int start, int length) => ((string)text).Substring(start, length);

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// This is local time, so differences taken across a daylight-saving change are off by the
        /// shift.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static TimeSpan GetTimeDifference(DateTime end, DateTime start)
        {
            return end - start;
        }

        /// <summary>
        /// This returns false for null, for a bad path or when access is denied, not only when the
        /// file is absent.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// No exception is thrown when the file is already absent. A missing directory or a locked
        /// file still throws.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static void SaveObjectToDisk(object path, object value)
        {
            CheckData.WriteObjectToDisk((string)path, value);
        }

        internal static void LogMessage(object message)
        {
            LogHelper.Log((string)message);
        }

        internal static object LoadObjectFromDisk(object path)
        {
            return CheckData.ReadObjectFromDisk((string)path);
        }

        internal static object SendGet(object http, object url) => ((HttpService)http).SendGetRequest((string)url);

        internal static void SetReferer(object http, object referer) => ((HttpService)http).Referer = (string)referer;

        internal static object ConcatObjects(object first, object second)
        {
            // Both arguments go through ToString, and null becomes an empty string. A non-string
            // value is formatted rather than cast, unlike ConcatStrings.
            return string.Concat(first, second);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// A leading UTF-8 byte order mark is not stripped. It stays in the text as U+FEFF.
        /// </summary>
        internal static object DecodeBytes(object encoding, object bytes) => ((Encoding)encoding).GetString((byte[])bytes);

        internal static object SplitByStrings(object text, object separators, StringSplitOptions options) => ((string)text).Split((string[])separators, options);

        /// <summary>
        /// Image.FromStream needs the stream to stay open for as long as the returned image is
        /// used. Disposing the stream early makes later drawing or saving of that image fail.
        /// </summary>
        internal static object ImageFromStream(object stream)
        {
            return Image.FromStream((Stream)stream);
        }

        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static bool ContainsText(object text, object value) => ((string)text).Contains((string)value);

        /// <summary>
        /// Empty entries are kept, so adjacent separators yield "" items.
        /// </summary>
        internal static object SplitByChars(object text, object separators) => ((string)text).Split((char[])separators);

        /// <summary>
        /// Text that is not valid Base64 throws FormatException instead of returning null.
        /// </summary>
        internal static object DecodeBase64(object text)
        {
            return Convert.FromBase64String((string)text);
        }

        internal static void WriteBytesToStream(object stream, object buffer, int offset, int count) => ((Stream)stream).Write((byte[])buffer, offset, count);

        internal static object GetDomain(object url)
        {
            return CheckData.Getdomain((string)url);
        }

        internal static int IndexOfText(object text, object value) => ((string)text).IndexOf((string)value);

        internal static object GetXmlTagValue(object xml, object tag)
        {
            return XMLHelper.GetTagValue((string)xml, (string)tag);
        }

        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static object GetHttpCookie(object http, object name) => ((HttpService)http).GetCookie((string)name);

        internal static object GetCookieValue(object cookie) => ((Cookie)cookie).Value;

        /// <summary>
        /// A cookie with no expiry set reports DateTime.MinValue, so callers comparing against now
        /// treat it as already expired.
        /// </summary>
        internal static DateTime GetCookieExpiry(object cookie) => ((Cookie)cookie).Expires;

        internal static DateTime CheckDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object FormatText(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// Spaces are encoded as '+', not "%20".
        /// </summary>
        internal static object UrlEncodeText(object text)
        {
            return HttpUtility.UrlEncode((string)text);
        }

        internal static object ConcatObjectArray(object parts)
        {
            return string.Concat((object[])parts);
        }

        internal static object SendPostData(object http, object url, object data) => ((HttpService)http).SendPostRequest1((string)url, (string)data);

        internal static object DeserializeJson(object json)
        {
            return JsonConvert.DeserializeObject((string)json);
        }

        internal static void ClearDictionary(object dictionary) => ((Dictionary<string, string>)dictionary).Clear();

        internal static object GetJObjectValue(object obj, object key) => ((JObject)obj)[(string)key];

        /// <summary>
        /// The key is passed as object, so a JObject needs a string key and a JArray needs an int
        /// index. A key of the wrong kind for the token makes Newtonsoft.Json throw.
        /// </summary>
        internal static object GetJTokenValue(object token, object key) => ((JToken)token)[key];

        internal static bool MoveNextItem(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        internal static void DisposeObject(object value) => ((IDisposable)value).Dispose();

        internal static void LogMessageWithDebug(object message, bool debug)
        {
            LogHelper.Log((string)message, debug);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static bool DownloadFile(object http, object url, int contentlength, object path) => ((HttpService)http).DownLoadFile((string)url, contentlength, (string)path);

        internal static object SendGetWithTimeout(object http, object url, int timeout) => ((HttpService)http).SendGetRequest_TimeOut1((string)url, timeout);

        internal static object TrimEndChars(object text, object chars) => ((string)text).TrimEnd((char[])chars);

        internal static object FormatWithArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        internal static int GetDictionaryCount(object dictionary) => ((Dictionary<string, string>)dictionary).Count;

        /// <summary>
        /// This is an ordinal comparison, and null differs from "".
        /// </summary>
        internal static bool IsNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// This comparison is culture-sensitive, so its order can differ from IsNotEqual, which
        /// compares ordinally. Null sorts before any string instead of throwing.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        internal static object SendPost2(object http, object url, object data) => ((HttpService)http).SendPost((string)url, (string)data);

        internal static void SetScene(object request, int value) => ((WXRequestMsg)request).Scene = value;

        internal static void SetDeviceId(object param, object value) => ((RequestParam)param).DeviceID = (string)value;

        internal static void SetSid(object param, object value) => ((RequestParam)param).Sid = (string)value;

        internal static void SetSkey(object param, object value) => ((RequestParam)param).Skey = (string)value;

        internal static void SetUin(object param, object value) => ((RequestParam)param).Uin = (string)value;

        internal static void SetBaseRequest(object request, object value) => ((WXRequestMsg)request).BaseRequest = (RequestParam)value;

        internal static void SetClientMsgId(object msg, object value) => ((RequestMsg)msg).ClientMsgId = (string)value;

        internal static void SetFromUserName(object msg, object value) => ((RequestMsg)msg).FromUserName = (string)value;

        internal static void SetLocalId(object msg, object value) => ((RequestMsg)msg).LocalID = (string)value;

        internal static void SetToUserName(object msg, object value) => ((RequestMsg)msg).ToUserName = (string)value;

        internal static void SetType(object msg, int value) => ((RequestMsg)msg).Type = value;

        internal static void SetMsg(object request, object value) => ((WXRequestMsg)request).Msg = (RequestMsg)value;

        internal static object GetMsg(object request) => ((WXRequestMsg)request).Msg;

        internal static object HtmlToText(object html)
        {
            return CheckData.HtmlToText1((string)html);
        }

        internal static void SetContent(object msg, object value) => ((RequestMsg)msg).Content = (string)value;

        internal static object SerializeJson(object value, Formatting formatting)
        {
            return JsonConvert.SerializeObject(value, formatting);
        }

        internal static object CheckString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static object SendPostRequestSecure(object http, object url, object data, bool https) => ((HttpService)http).SendPostRequest1((string)url, (string)data, https);

        internal static object GetFileName(object msg) => ((WXMsg)msg).FileName;

        internal static object GetFileSize(object msg) => ((WXMsg)msg).FileSize;

        internal static object GetMediaId(object msg) => ((WXMsg)msg).MediaId;

        /// <summary>
        /// The result includes the leading dot, for example ".jpg" for "a.jpg". A name with no
        /// extension gives an empty string.
        /// </summary>
        internal static object GetFileExtension(object path)
        {
            return Path.GetExtension((string)path);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        internal static object GetFromUserName(object msg) => ((WXMsg)msg).FromUserName;

        internal static object GetToUserName(object msg) => ((WXMsg)msg).ToUserName;

        internal static object GetMsgId(object msg) => ((WXMsg)msg).MsgId;

        /// <summary>
        /// This throws FileNotFoundException if the file no longer exists when Length is read.
        /// </summary>
        internal static long GetFileLength(object file) => ((FileInfo)file).Length;

        internal static void AddPostKey4(object http, object key, object value) => ((HttpService)http).AddPostKey((string)key, (string)value);

        internal static object GetName(object info) => ((FileSystemInfo)info).Name;

        internal static object GetMimeType(object fileName)
        {
            return FileContentType.GetMimeMapping((string)fileName);
        }

        /// <summary>
        /// Like GetFileExtension, this keeps the leading dot.
        /// </summary>
        internal static object GetExtension(object info) => ((FileSystemInfo)info).Extension;

        /// <summary>
        /// Any '+' in the text is decoded to a space, as in form encoding.
        /// </summary>
        internal static object UrlDecodeText(object text)
        {
            return HttpUtility.UrlDecode((string)text);
        }

        internal static bool AddPostFile2(object http, object key, object path) => ((HttpService)http).AddPostFile((string)key, (string)path);

        internal static object UploadMedia2(object http, object path) => ((HttpService)http).UploadMedia((string)path);

        internal static object GetMd5Hash(object path)
        {
            return FileHelper.GetMD5Hash((string)path);
        }

        /// <summary>
        /// Lowercasing uses the current culture, so the same text can give different results on
        /// machines with different locales.
        /// </summary>
        internal static object ToLowerText(object text) => ((string)text).ToLower();

        internal static int GetBlockCount(object path, int bufferSize)
        {
            return FileHelper.GetBlockCount((string)path, bufferSize);
        }

        internal static object ReadBlock(object path, int bufferSize, int index)
        {
            return FileHelper.ReadBlock((string)path, bufferSize, index);
        }

        internal static bool AddPostFileChunk2(object http, object key, object fileName, object data) => ((HttpService)http).AddPostFileChunk((string)key, (string)fileName, (byte[])data);
    }
}
