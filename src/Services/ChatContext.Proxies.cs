/*
 * Thin static adapters that take loosely typed object arguments, cast each one to a concrete type
 * and forward a single property access or library call. The concrete types are contacts, messages,
 * recommendations, threads, JSON tokens, regex results or collections. The helpers fall into
 * groups: field getters and setters, text tests and rewrites, JSON/XML/HTML parsing, thread
 * control, and event raising. No helper keeps state of its own; shared state lives in the objects
 * passed in and in Config and GlobalService. A wrong runtime type fails with InvalidCastException
 * at the cast, and a null target fails with NullReferenceException on member access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeChat.Models;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using System.Web;
using System.Text.RegularExpressions;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        /// <summary>
        /// string.IsNullOrEmpty is true for null as well as "", so a null argument never throws
        /// here, unlike the other text helpers below.
        /// </summary>
        internal static bool IsEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetUserAlias(object user) => ((WXUser)user).Alias;

        /// <summary>
        /// StartsWith(string) compares using the current culture, not ordinally; a null text throws
        /// NullReferenceException and a null value throws ArgumentNullException.
        /// </summary>
        internal static bool TextStartsWith(object text, object value) => ((string)text).StartsWith((string)value);

        /// <summary>
        /// The static Regex.IsMatch call reuses cached patterns; a null input or pattern throws
        /// ArgumentNullException and a malformed pattern throws ArgumentException. Example: input
        /// "abc123" with pattern "\d+" gives true.
        /// </summary>
        internal static bool RegexMatches(object input, object pattern)
        {
            return Regex.IsMatch((string)input, (string)pattern);
        }

        /// <summary>
        /// The cast needs exactly a List&lt;WXMsg&gt;; GetListCount is the List&lt;string&gt;
        /// counterpart.
        /// </summary>
        internal static int GetMsgCount(object list) => ((List<WXMsg>)list).Count;

        internal static object GetRecommendInfo(object msg) => ((WXMsg)msg).RecommendInfo;

        internal static DateTime GetMsgCreateTime(object msg) => ((WXMsg)msg).CreateTime;

        internal static int GetAutoAcceptDelay()
        {
            return Config.AutoAcceptDelay;
        }

        /// <summary>
        /// DateTime.Now is local time. IsEarlierThan and IsLaterThan compare ticks only and ignore
        /// DateTime.Kind, so comparing it against a UTC value is off by the local offset.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Example: 10:00 against 10:05 gives true here and false in IsLaterThan; equal instants
        /// give false in both.
        /// </summary>
        internal static bool IsEarlierThan(DateTime left, DateTime right)
        {
            return left < right;
        }

        /// <summary>
        /// RemoveAt shifts every later item down one place, so a loop removing by index must not
        /// advance after a removal or must walk from the end; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void RemoveMsgAt(object list, int index) => ((List<WXMsg>)list).RemoveAt(index);

        /// <summary>
        /// The result comes back as object; CallVerifyUser, CallTopContact and the other service
        /// helpers cast it to ChatService.
        /// </summary>
        internal static object ResolveService(object name)
        {
            return ChatService.GetChatService((string)name);
        }

        internal static object GetRecommendUserName(object recommend) => ((RecommendMsg)recommend).UserName;

        internal static object GetRecommendTicket(object recommend) => ((RecommendMsg)recommend).Ticket;

        internal static bool CallVerifyUser(object service, object userName, object ticket) => ((ChatService)service).WxVerifyUser((string)userName, (string)ticket);

        internal static void SetMsgOther(object msg, object value) => ((WXMsg)msg).Other = (string)value;

        internal static void SetMsgReaded(object msg, bool value) => ((WXMsg)msg).Readed = value;

        internal static void SetThreadBackground(object thread, bool value) => ((Thread)thread).IsBackground = value;

        /// <summary>
        /// A Thread object can be started only once; a second Start throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread) => ((Thread)thread).Start();

        /// <summary>
        /// On .NET Framework, Abort raises ThreadAbortException inside the target thread, and catch
        /// blocks there re-raise it unless ResetAbort is called.
        /// </summary>
        internal static void AbortThread(object thread) => ((Thread)thread).Abort();

        /// <summary>
        /// Replaces every occurrence using an ordinal match. Example: "a-b-c" with "-" and "+"
        /// gives "a+b+c". An empty oldValue throws ArgumentException, and a null newValue deletes
        /// the matches.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        /// <summary>
        /// Without a target type, DeserializeObject returns a JObject for "{...}" text, a JArray
        /// for "[...]" and a JValue for a scalar, so GetJObjectValue's cast succeeds only on
        /// object-shaped JSON.
        /// </summary>
        internal static object ParseJson(object json)
        {
            return JsonConvert.DeserializeObject((string)json);
        }

        /// <summary>
        /// The JObject indexer returns null for a missing key instead of throwing.
        /// </summary>
        internal static object GetJObjectValue(object obj, object key) => ((JObject)obj)[(string)key];

        /// <summary>
        /// Invoking a null delegate throws NullReferenceException, so this and every other Raise
        /// helper needs a non-null handler.
        /// </summary>
        internal static void RaiseSyncStop(object handler, object value) => ((WXSyncStopEventHandler)handler).Invoke((string)value);

        internal static DateTime GetCookieExpireTime(object service) => ((ChatService)service).CookieExpireTime;

        internal static bool IsLaterThan(DateTime left, DateTime right)
        {
            return left > right;
        }

        internal static bool IsTopUser(object user) => ((WXUser)user).isTop();

        internal static object GetRemarkName(object user) => ((WXUser)user).RemarkName;

        /// <summary>
        /// The three strings reach WxTopContact unchanged and in the order a, b, c.
        /// </summary>
        internal static bool CallTopContact(object service, object a, object b, object c) => ((ChatService)service).WxTopContact((string)a, (string)b, (string)c);

        /// <summary>
        /// Blocks the calling thread; zero gives up the rest of the time slice, and a negative
        /// value other than -1 throws.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static object GetExceptionMessage(object ex) => ((Exception)ex).Message;

        internal static bool TextContains(object text, object value) => ((string)text).Contains((string)value);

        /// <summary>
        /// Returns -1 when value is absent and 0 when value is empty, whatever the comparison.
        /// </summary>
        internal static int IndexOfText(object text, object value, StringComparison comparison) => ((string)text).IndexOf((string)value, comparison);

        internal static object FindContact(object service, int seq) => ((ChatService)service).GetContact(seq);

        internal static object GetServiceUin(object service) => ((ChatService)service).uin;

        internal static object LoadChatList(object key)
        {
            return Config.GetChatList((string)key);
        }

        internal static void SetUserName(object user, object value) => ((WXUser)user).UserName = (string)value;

        internal static void SetUserCity(object user, object value) => ((WXUser)user).City = (string)value;

        internal static void SetUserHeadImgUrl(object user, object value) => ((WXUser)user).HeadImgUrl = (string)value;

        internal static void SetUserNickName(object user, object value) => ((WXUser)user).NickName = (string)value;

        internal static void SetUserProvince(object user, object value) => ((WXUser)user).Province = (string)value;

        internal static void SetUserPyQuanPin(object user, object value) => ((WXUser)user).PYQuanPin = (string)value;

        internal static void SetUserRemarkName(object user, object value) => ((WXUser)user).RemarkName = (string)value;

        internal static void SetUserRemarkPyQuanPin(object user, object value) => ((WXUser)user).RemarkPYQuanPin = (string)value;

        internal static void SetUserSex(object user, object value) => ((WXUser)user).Sex = (string)value;

        internal static void SetUserSignature(object user, object value) => ((WXUser)user).Signature = (string)value;

        internal static void SetUserAlias(object user, object value) => ((WXUser)user).Alias = (string)value;

        internal static void SetUserContactFlag(object user, int value) => ((WXUser)user).ContactFlag = value;

        internal static void SetUserStatus(object user, int value) => ((WXUser)user).Statues = value;

        internal static void SetUserVerifyFlag(object user, int value) => ((WXUser)user).VerifyFlag = value;

        /// <summary>
        /// The long result is meant for SetUserSeq, which stores a long.
        /// </summary>
        internal static long FetchHeadImgSeq(object url)
        {
            return CheckData.GetHeadImgUrlSeq((string)url);
        }

        internal static void SetUserSeq(object user, long value) => ((WXUser)user).Seq = value;

        /// <summary>
        /// Hashtable.Contains throws ArgumentNullException on a null key. GetHashtableValue returns
        /// null both for a missing key and for a stored null, so this test is the only way to tell
        /// them apart.
        /// </summary>
        internal static bool HashtableContains(object table, object key) => ((Hashtable)table).Contains(key);

        internal static object GetHashtableValue(object table, object key) => ((Hashtable)table)[key];

        internal static long ToCheckedLong(object value)
        {
            return CheckData.Check_Long(value);
        }

        /// <summary>
        /// Returns false once the enumerator has passed the last element; Current is not valid
        /// after that.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        /// <summary>
        /// The cast throws InvalidCastException when the object does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object obj) => ((IDisposable)obj).Dispose();

        internal static void RaiseSyncLocalData(object handler, object value) => ((WXSyncLocalDataEventHandler)handler).Invoke((string)value);

        internal static void RaiseChatListSync(object handler, object value) => ((WXChatListSyncEventHandler)handler).Invoke((string)value);

        internal static object CallWxSync(object service) => ((ChatService)service).WxSync();

        /// <summary>
        /// The key goes to JToken's object indexer; JObject takes string keys and JArray takes int
        /// positions.
        /// </summary>
        internal static object GetJTokenValue(object token, object key) => ((JToken)token)[key];

        /// <summary>
        /// String == compares values ordinally: two nulls are equal, while null and "" are not.
        /// </summary>
        internal static bool TextEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static int GetListCount(object list) => ((List<string>)list).Count;

        internal static bool TextNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static void SetUserUin(object user, object value) => ((WXUser)user).Uin = (string)value;

        internal static void SetUserDisplayName(object user, object value) => ((WXUser)user).DisplayName = (string)value;

        internal static void SetUserAttrStatus(object user, int value) => ((WXUser)user).AttrStatus = value;

        internal static object GetUserNickName(object user) => ((WXUser)user).NickName;

        /// <summary>
        /// A null or empty char array makes TrimEnd strip trailing whitespace. Example: "1,2,,"
        /// with {','} gives "1,2".
        /// </summary>
        internal static object TrimEndChars(object text, object chars) => ((string)text).TrimEnd((char[])chars);

        internal static bool CheckNormalUser(object user)
        {
            return IsNormalUser((WXUser)user);
        }

        internal static void SetUserCategory(object user, object value) => ((WXUser)user).Category = (string)value;

        internal static int GetUserContactFlag(object user) => ((WXUser)user).ContactFlag;

        /// <summary>
        /// The int op is passed to the handler untouched, along with the text and user.
        /// </summary>
        internal static void RaiseTopChat(object handler, object value, object user, int op) => ((WXTopChatEventHandler)handler).Invoke((string)value, (WXUser)user, op);

        /// <summary>
        /// Removes every entry but leaves the WXUser objects themselves unchanged.
        /// </summary>
        internal static void ClearUserDictionary(object dictionary) => ((Dictionary<string, WXUser>)dictionary).Clear();

        internal static void RaiseSyncUpdate(object handler, object value, object user) => ((WXSyncUpdateEventHandler)handler).Invoke((string)value, (WXUser)user);

        internal static void SetUserDelFlag(object user, int value) => ((WXUser)user).delflag = value;

        internal static void CallSendRemoveMsg(object user) => ((WXUser)user).SendRemoveMsg();

        internal static void SetMsgId(object msg, object value) => ((WXMsg)msg).MsgId = (string)value;

        internal static object GetMsgId(object msg) => ((WXMsg)msg).MsgId;

        internal static void SetMsgSvrId(object msg, object value) => ((WXMsg)msg).SvrMsgId = (string)value;

        /// <summary>
        /// HtmlDecode returns null for null and decodes only one level. Example: "a &amp;amp; b"
        /// gives "a &amp; b", but "&amp;amp;lt;" gives "&amp;lt;".
        /// </summary>
        internal static object DecodeHtml(object text)
        {
            return HttpUtility.HtmlDecode((string)text);
        }

        /// <summary>
        /// Always returns a Match object; when nothing matches, its Success is false. Groups[0]
        /// holds the whole match, and explicit groups start at 1.
        /// </summary>
        internal static object MatchRegex(object input, object pattern, RegexOptions options)
        {
            return Regex.Match((string)input, (string)pattern, options);
        }

        internal static bool GetGroupSuccess(object group) => ((Group)group).Success;

        internal static object GetMatchGroups(object match) => ((Match)match).Groups;

        internal static object GetGroupAt(object groups, int index) => ((GroupCollection)groups)[index];

        /// <summary>
        /// A capture from a failed group has Value "", not null.
        /// </summary>
        internal static object GetCaptureValue(object capture) => ((Capture)capture).Value;

        /// <summary>
        /// The replacement may refer to captured groups as $1, $2 and so on; a null input or
        /// pattern throws ArgumentNullException.
        /// </summary>
        internal static object ReplaceRegex(object input, object pattern, object replacement, RegexOptions options)
        {
            return Regex.Replace((string)input, (string)pattern, (string)replacement, options);
        }

        internal static object TrimText(object text) => ((string)text).Trim();

        internal static object ReadXmlTagValue(object xml, object tag)
        {
            return XMLHelper.GetTagValue((string)xml, (string)tag);
        }

        /// <summary>
        /// string.Concat treats null parts as empty. Example: "a", null, "b", "c" gives "abc".
        /// </summary>
        internal static object ConcatFourTexts(object a, object b, object c, object d)
        {
            return string.Concat((string)a, (string)b, (string)c, (string)d);
        }

        internal static object ToCheckedString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static void SetRecommendUserName(object recommend, object value) => ((RecommendMsg)recommend).UserName = (string)value;

        internal static void SetRecommendNickName(object recommend, object value) => ((RecommendMsg)recommend).NickName = (string)value;

        /// <summary>
        /// QQNum is set from an int, unlike the string fields around it.
        /// </summary>
        internal static void SetRecommendQqNum(object recommend, int value) => ((RecommendMsg)recommend).QQNum = value;

        internal static void SetRecommendProvince(object recommend, object value) => ((RecommendMsg)recommend).Province = (string)value;

        internal static void SetRecommendCity(object recommend, object value) => ((RecommendMsg)recommend).City = (string)value;

        internal static void SetRecommendContent(object recommend, object value) => ((RecommendMsg)recommend).Content = (string)value;

        internal static void SetRecommendSignature(object recommend, object value) => ((RecommendMsg)recommend).Signature = (string)value;

        internal static void SetRecommendAlias(object recommend, object value) => ((RecommendMsg)recommend).Alias = (string)value;

        internal static void SetRecommendScene(object recommend, int value) => ((RecommendMsg)recommend).Scene = value;

        internal static void SetRecommendVerifyFlag(object recommend, int value) => ((RecommendMsg)recommend).VerifyFlag = value;

        internal static void SetRecommendAttrStatus(object recommend, int value) => ((RecommendMsg)recommend).AttrStatus = value;

        internal static void SetRecommendSex(object recommend, int value) => ((RecommendMsg)recommend).Sex = value;

        internal static void SetRecommendTicket(object recommend, object value) => ((RecommendMsg)recommend).Ticket = (string)value;

        internal static void SetRecommendOpCode(object recommend, int value) => ((RecommendMsg)recommend).OpCode = value;

        internal static void SetMsgRecommendInfo(object msg, object recommend) => ((WXMsg)msg).RecommendInfo = (RecommendMsg)recommend;

        internal static object DecodeCheckedHtml(object text)
        {
            return CheckData.HtmlDecode((string)text);
        }

        internal static int FindTextIndex(object text, object value) => ((string)text).IndexOf((string)value);

        /// <summary>
        /// Both arguments are enum values handed straight to PermissionHelper.CheckSitePermission.
        /// </summary>
        internal static bool HasSitePermission(SitePermission value, SitePermission permission)
        {
            return PermissionHelper.CheckSitePermission(value, permission);
        }

        /// <summary>
        /// Start(arg) works only on a thread built with a ParameterizedThreadStart; one built with
        /// a plain ThreadStart throws InvalidOperationException.
        /// </summary>
        internal static void StartThreadWithArg(object thread, object arg) => ((Thread)thread).Start(arg);

        internal static void SetMsgFromUserName(object msg, object value) => ((WXMsg)msg).FromUserName = (string)value;

        internal static void SetMsgContent(object msg, object value) => ((WXMsg)msg).Content = (string)value;

        /// <summary>
        /// Stores the DateTime as given, with whatever Kind the caller supplies, so later
        /// comparisons with GetCurrentTime assume local time.
        /// </summary>
        internal static void SetMsgCreateTime(object msg, DateTime value) => ((WXMsg)msg).CreateTime = value;

        internal static void SetMsgToUserName(object msg, object value) => ((WXMsg)msg).ToUserName = (string)value;

        internal static void SetMsgType(object msg, int value) => ((WXMsg)msg).Type = value;
    }
}
