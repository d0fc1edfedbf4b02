using System;
using System.Windows.Forms;
using WeChat.Code;
namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        /// <summary>
        /// A negative start throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SelectTextRange(object this_, int start, int length)
        {
            ((System.Windows.Forms.TextBoxBase)this_).Select(start, length);
        }

        internal static void ScrollTextToCaret(object this_)
        {
            ((System.Windows.Forms.TextBoxBase)this_).ScrollToCaret();
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object this_)
        {
            return ((System.Windows.Forms.Control)this_).Focus();
        }

        /// <summary>
        /// A null key throws ArgumentNullException.
        /// </summary>
        internal static bool HashtableContainsKey2(object this_, object key)
        {
            return ((System.Collections.Hashtable)this_).ContainsKey(key);
        }

        /// <summary>
        /// Adds the key or replaces an existing value. A null key throws ArgumentNullException.
        /// </summary>
        internal static void SetHashtableValue(object this_, object key, object value)
        {
            ((System.Collections.Hashtable)this_)[key] = value;
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        internal static void RemoveHashtableKey(object this_, object key)
        {
            ((System.Collections.Hashtable)this_).Remove(key);
        }

        /// <summary>
        /// Every helper here casts its object arguments. A wrong type throws InvalidCastException,
        /// and a null target throws NullReferenceException on member access.
        /// </summary>
        internal static object GetMsgOther(object this_)
        {
            return (object)((Models.WXMsg)this_).Other;
        }

        internal static bool RemoveUserMsgFromAll(object this_, object msgId)
        {
            return ((Models.WXUser)this_).RemoveMsgFromAll((string)msgId);
        }

        /// <summary>
        /// Queues the delegate on the UI thread and returns without waiting. It throws
        /// InvalidOperationException if the window handle is not created yet. The delegate must
        /// take no parameters.
        /// </summary>
        internal static object BeginInvokeDelegate(object this_, object method)
        {
            return (object)((System.Windows.Forms.Control)this_).BeginInvoke((Delegate)method);
        }

        internal static void SetControlVisible(object this_, bool value)
        {
            ((System.Windows.Forms.Control)this_).Visible = value;
        }

        internal static object GetNoneBase64Value()
        {
            return (object)GlobalHelper.None_Base64;
        }

        /// <summary>
        /// Each argument must be a string or null, and null parts add nothing. For example, "a" +
        /// null + "b" + "c" gives "abc".
        /// </summary>
        internal static object ConcatFourStrings(object left, object right, object extra1, object extra2)
        {
            return (object)((string)left + (string)right + (string)extra1 + (string)extra2);
        }

        internal static object FetchProxyValueA()
        {
            return (object)Localization.ResourceStrings.Text048();
        }

        /// <summary>
        /// A null format throws ArgumentNullException, and any placeholder above {0} throws
        /// FormatException. For example, "{0} new" with 3 gives "3 new".
        /// </summary>
        internal static object FormatString(object formatString, object arg0)
        {
            return (object)string.Format((string)formatString, arg0);
        }

        internal static void ShowNoticeTip(object content)
        {
            GlobalEvent.DisplayNoticeTip((string)content);
        }

        internal static void SetMsgFromUserName(object this_, object value)
        {
            ((Models.WXMsg)this_).FromUserName = (string)value;
        }

        internal static void SetMsgContent(object this_, object value)
        {
            ((Models.WXMsg)this_).Content = (string)value;
        }

        internal static void SetMsgToUserName(object this_, object value)
        {
            ((Models.WXMsg)this_).ToUserName = (string)value;
        }

        internal static void SetMsgType(object this_, int value)
        {
            ((Models.WXMsg)this_).Type = value;
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static void SetMsgCreateTime(object this_, DateTime value)
        {
            ((Models.WXMsg)this_).CreateTime = value;
        }

        internal static void SetMsgId(object this_, object value)
        {
            ((Models.WXMsg)this_).MsgId = (string)value;
        }

        internal static void SetMsgStatus(object this_, int value)
        {
            ((Models.WXMsg)this_).Status = value;
        }

        internal static void SendUserMsg(object this_, object wxMsg, bool showOnly)
        {
            ((Models.WXUser)this_).SendMsg((Models.WXMsg)wxMsg, showOnly);
        }

        internal static void SetUserLastMsgTime(object this_, DateTime value)
        {
            ((Models.WXUser)this_).LastMsgTime = value;
        }

        /// <summary>
        /// A null delegate throws NullReferenceException. With several handlers attached, they run
        /// in order on the calling thread.
        /// </summary>
        internal static void InvokeMsgSentAfter(object this_, object contactInfo)
        {
            ((MsgSentAfterEventHandler)this_).Invoke((Models.WXUser)contactInfo);
        }

        internal static int GetMsgSubType(object this_)
        {
            return ((Models.WXMsg)this_).SubMsgType;
        }

        /// <summary>
        /// token must be a string[]. For "a,,b" split on ",", RemoveEmptyEntries gives ["a","b"]
        /// and None gives ["a","","b"].
        /// </summary>
        internal static object SplitString(object str, object token, System.StringSplitOptions omitEmptyStrings)
        {
            return (object)((string)str).Split((string[])token, omitEmptyStrings);
        }

        /// <summary>
        /// HttpUtility.UrlEncode encodes as UTF-8 and turns spaces into '+'. For example, "a
        /// b&amp;c" becomes "a+b%26c".
        /// </summary>
        internal static object UrlEncodeText(object urlStr)
        {
            return (object)System.Web.HttpUtility.UrlEncode((string)urlStr);
        }

        internal static object GetMsgUrl(object this_)
        {
            return (object)((Models.WXMsg)this_).Url;
        }

        internal static object FormatEmoticon(object str)
        {
            return (object)GlobalHelper.EmoticonFormat((string)str);
        }

        internal static object ConvertLineBreaksToHtml(object content)
        {
            return (object)CheckData.ConvertToHTMLLineBreak((string)content);
        }
        internal static object GetCacheImageDir()
        {
            return (object)Config.CacheImageDir;
        }

        internal static bool IsPictureContent(object str)
        {
            return CheckData.IsPicContent((string)str);
        }

        internal static object FetchProxyValueB()
        {
            return (object)Localization.ResourceStrings.Text057();
        }

        internal static object GetXmlTitleContent(object content, object startStr, object endStr)
        {
            return (object)XMLHelper.GetTitleContent((string)content, (string)startStr, (string)endStr);
        }

        internal static object GetMsgRecommendInfo(object this_)
        {
            return (object)((Models.WXMsg)this_).RecommendInfo;
        }

        internal static object GetRecommendNickName(object this_)
        {
            return (object)((Models.RecommendMsg)this_).NickName;
        }

        internal static object ConvertHtmlToText(object html)
        {
            return (object)CheckData.HtmlToText((string)html);
        }

        internal static object ConvertGifToBase64(object imgFilePath)
        {
            return (object)CImageLibrary.ToBase64_Gif((string)imgFilePath);
        }

        internal static object FetchProxyValueC()
        {
            return (object)Localization.ResourceStrings.Text042();
        }

        internal static int GetMsgAppMsgType(object this_)
        {
            return ((Models.WXMsg)this_).AppMsgType;
        }

        internal static object GetMsgFileName(object this_)
        {
            return (object)((Models.WXMsg)this_).FileName;
        }

        internal static object GetMsgFileSize(object this_)
        {
            return (object)((Models.WXMsg)this_).FileSize;
        }

        internal static long CheckLongValue(object strLong)
        {
            return CheckData.Check_Long(strLong);
        }

        internal static object CheckFileSize(long length)
        {
            return (object)CheckData.Check_Size(length);
        }

        internal static object GetMsgMediaId(object this_)
        {
            return (object)((Models.WXMsg)this_).MediaId;
        }

        internal static object FetchProxyValueD()
        {
            return (object)Localization.ResourceStrings.Text188();
        }

        internal static object FetchProxyValueE()
        {
            return (object)Localization.ResourceStrings.Text086();
        }

        /// <summary>
        /// Regex.Match never returns null; on no match it returns a Match whose Success is false
        /// and whose group 0 Value is empty.
        /// </summary>
        internal static object MatchRegex(object path, object pattern, System.Text.RegularExpressions.RegexOptions options)
        {
            return (object)System.Text.RegularExpressions.Regex.Match((string)path, (string)pattern, options);
        }

        internal static object GetMatchGroups(object this_)
        {
            return (object)((System.Text.RegularExpressions.Match)this_).Groups;
        }

        /// <summary>
        /// An index past the last group returns a failed group with an empty Value rather than
        /// throwing, so check Success before trusting Value.
        /// </summary>
        internal static object GetGroupAt(object this_, int groupnum)
        {
            return (object)((System.Text.RegularExpressions.GroupCollection)this_)[groupnum];
        }

        internal static object GetCaptureValue(object this_)
        {
            return (object)((System.Text.RegularExpressions.Capture)this_).Value;
        }

        internal static bool IsGroupSuccess(object this_)
        {
            return ((System.Text.RegularExpressions.Group)this_).Success;
        }

        /// <summary>
        /// values must be an object[]. Null elements become empty text and the others use ToString.
        /// </summary>
        internal static object ConcatObjects(object values)
        {
            return (object)string.Concat((object[])values);
        }

        internal static object FetchProxyValueF()
        {
            return (object)Localization.ResourceStrings.Text098();
        }

        internal static object FetchProxyValueG()
        {
            return (object)Localization.ResourceStrings.Text107();
        }

        internal static int GetMsgIsRobotReply(object this_)
        {
            return ((Models.WXMsg)this_).IsRobotReply;
        }

        internal static DateTime GetMsgCreateTime(object this_)
        {
            return ((Models.WXMsg)this_).CreateTime;
        }

        internal static int GetMsgStatus(object this_)
        {
            return ((Models.WXMsg)this_).Status;
        }

        internal static object FetchProxyValueH()
        {
            return (object)Localization.ResourceStrings.Text007();
        }

        internal static int GetUserTag(object this_)
        {
            return ((Models.WXUser)this_).UserTag;
        }

        internal static long ConvertDateTimeToJsTicks(System.DateTime time)
        {
            return CheckData.DateTimeToJSTicks(time);
        }

        internal static object FetchProxyValueI()
        {
            return (object)Localization.ResourceStrings.Text183();
        }

        internal static object FetchProxyValueJ()
        {
            return (object)Localization.ResourceStrings.Text066();
        }

        internal static object GetRecommendUserName(object this_)
        {
            return (object)((Models.RecommendMsg)this_).UserName;
        }

        internal static object GetRecommendTicket(object this_)
        {
            return (object)((Models.RecommendMsg)this_).Ticket;
        }

        internal static object FetchProxyValueK()
        {
            return (object)Localization.ResourceStrings.Text185();
        }

        internal static object GetRecommendContent(object this_)
        {
            return (object)((Models.RecommendMsg)this_).Content;
        }

        /// <summary>
        /// The object must be exactly Dictionary&lt;string, WXUser&gt;, or the cast throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetDictionaryCount(object this_)
        {
            return ((System.Collections.Generic.Dictionary<string, Models.WXUser>)this_).Count;
        }

        internal static object GetUserGroupMember(object this_, object userName)
        {
            return (object)((Models.WXUser)this_).GetGroupMember((string)userName);
        }

        internal static object GetServiceIcon(object this_, object fileName)
        {
            return (object)((Services.ChatService)this_).GetIcon((string)fileName);
        }

        internal static object GetResourceImage()
        {
            return (object)Properties.Resources.bnRvKHIcL9();
        }

        internal static char GetKeyPressChar(object this_)
        {
            return ((System.Windows.Forms.KeyPressEventArgs)this_).KeyChar;
        }

        internal static bool IsControlDisposed(object this_)
        {
            return ((System.Windows.Forms.Control)this_).IsDisposed;
        }

        internal static void SetFloatLayerBorderType(object this_, System.Windows.Forms.BorderStyle value)
        {
            ((Forms.FloatLayerBase)this_).BorderType = value;
        }

        internal static void SetFloatLayerBorder3DStyle(object this_, System.Windows.Forms.Border3DStyle value)
        {
            ((Forms.FloatLayerBase)this_).Border3DStyle = value;
        }

        internal static void SetFloatLayerBorderSingleStyle(object this_, System.Windows.Forms.ButtonBorderStyle value)
        {
            ((Forms.FloatLayerBase)this_).BorderSingleStyle = value;
        }

        internal static System.Drawing.Color GetDarkGrayColor()
        {
            return System.Drawing.Color.DarkGray;
        }

        internal static void SetFloatLayerBorderColor(object this_, System.Drawing.Color value)
        {
            ((Forms.FloatLayerBase)this_).BorderColor = value;
        }

        internal static void SetControlWidth(object this_, int value)
        {
            ((System.Windows.Forms.Control)this_).Width = value;
        }

        internal static void SetControlHeight(object this_, int value)
        {
            ((System.Windows.Forms.Control)this_).Height = value;
        }

        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per selection.
        /// </summary>
        internal static void AddSelectFaceHandler(object this_, object value)
        {
            ((Forms.frmFace)this_).OnSelectFace += (Forms.SelctChatFaceHandler)value;
        }

        internal static int GetControlHeight(object this_)
        {
            return ((System.Windows.Forms.Control)this_).Height;
        }

        internal static void ShowFloatLayerAt(object this_, object target, int offsetX, int offsetY)
        {
            ((Forms.FloatLayerBase)this_).Show((System.Windows.Forms.Control)target, offsetX, offsetY);
        }

        internal static int GetSelectionStart(object this_)
        {
            return ((System.Windows.Forms.TextBoxBase)this_).SelectionStart;
        }

        /// <summary>
        /// startIndex must be between 0 and the string length. For example, "ab" with index 1 and
        /// "X" gives "aXb".
        /// </summary>
        internal static object InsertString(object this_, int startIndex, object value)
        {
            return (object)((string)this_).Insert(startIndex, (string)value);
        }

        /// <summary>
        /// A negative value throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectionStart(object this_, int value)
        {
            ((System.Windows.Forms.TextBoxBase)this_).SelectionStart = value;
        }

        internal static object GetStartupPath()
        {
            // The path has no trailing backslash.
            return (object)System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Each call returns a new Process component for this process.
        /// </summary>
        internal static object GetCurrentProcessObject()
        {
            return (object)System.Diagnostics.Process.GetCurrentProcess();
        }

        /// <summary>
        /// The name has no ".exe" extension.
        /// </summary>
        internal static object GetProcessName(object this_)
        {
            return (object)((System.Diagnostics.Process)this_).ProcessName;
        }

        internal static object FetchProxyValueL()
        {
            return (object)Localization.ResourceStrings.Text119();
        }

        internal static object FetchProxyValueM()
        {
            return (object)HostProvider.DefaultCacheProvider.f0PFmDWbPe();
        }

        /// <summary>
        /// Takes a format and three arguments, so placeholders {0} to {2} are allowed and {3}
        /// throws FormatException.
        /// </summary>
        internal static object FormatStringWithFour(object formatString, object arg0, object arg1, object arg2)
        {
            return (object)string.Format((string)formatString, arg0, arg1, arg2);
        }

        /// <summary>
        /// Throws Win32Exception when the file cannot be found, and returns null when an already
        /// running process handled the request.
        /// </summary>
        internal static object StartProcess(object fileName, object arguments)
        {
            return (object)System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        internal static object GetDirectoryFiles(object this_)
        {
            return (object)((System.IO.DirectoryInfo)this_).GetFiles();
        }

        /// <summary>
        /// A missing file does not throw here; it yields a fixed default time converted to local
        /// time, so it compares as very old.
        /// </summary>
        internal static System.DateTime GetFileCreationTime(object this_)
        {
            return ((System.IO.FileSystemInfo)this_).CreationTime;
        }

        /// <summary>
        /// DateTime comparison uses ticks only and ignores Kind, so a UTC value against a local one
        /// is compared as raw clock readings.
        /// </summary>
        internal static bool IsEarlierThan(System.DateTime lfs_time, System.DateTime rsg_time)
        {
            return lfs_time < rsg_time;
        }

        internal static object GetFileFullName(object this_)
        {
            return (object)((System.IO.FileSystemInfo)this_).FullName;
        }

        /// <summary>
        /// File.Delete does not throw when the file is already gone, but throws IOException if the
        /// file is in use and UnauthorizedAccessException if it is read-only.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }
        /// <summary>
        /// Null arguments are treated as empty strings.
        /// </summary>
        internal static object ConcatThreeValues(object left, object center, object right)
        {
            return string.Concat(left, center, right);
        }

        internal static object GetJpegImageFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Jpeg;
        }

        /// <summary>
        /// GDI+ reports failures as ExternalException, for example when the folder is missing or
        /// the target is the file this image was loaded from.
        /// </summary>
        internal static void SaveImageFile(object this_, object filename, object format)
        {
            ((System.Drawing.Image)this_).Save((string)filename, (System.Drawing.Imaging.ImageFormat)format);
        }

        /// <summary>
        /// The extension includes the leading dot and is empty for a name without one.
        /// </summary>
        internal static object GetFileExtension(object this_)
        {
            return (object)((System.IO.FileSystemInfo)this_).Extension;
        }

        /// <summary>
        /// ToLower uses the current culture, so under some cultures 'I' does not become 'i'. For
        /// example, ".JPG" becomes ".jpg".
        /// </summary>
        internal static object ToLowerText(object this_)
        {
            return (object)((string)this_).ToLower();
        }

        /// <summary>
        /// Throws FileNotFoundException if the file does not exist. The value is read once and kept
        /// until the FileInfo is refreshed.
        /// </summary>
        internal static long GetFileLength(object this_)
        {
            return ((System.IO.FileInfo)this_).Length;
        }

        internal static object FetchProxyValueN()
        {
            return (object)DataModule.SettingsProvider.eN7QEZMJKm();
        }

        internal static object FetchProxyValueO()
        {
            return (object)DataModule.SettingsProvider.oaXqfGrhdn();
        }

        /// <summary>
        /// Modal: blocks until the user closes the box. With no buttons given, the result is OK.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }

        internal static long GetDocSizeMax()
        {
            return (long)PublicClass.doc_size_max;
        }

        internal static object FetchProxyValueP()
        {
            return (object)DataModule.SettingsProvider.KNWQRdDF3N();
        }

        internal static object FetchProxyValueQ()
        {
            return (object)DataModule.SettingsProvider.ahAQ5Kg0Hf();
        }

        internal static object GetControlTag(object this_)
        {
            return (object)((System.Windows.Forms.Control)this_).Tag;
        }
    }
}
