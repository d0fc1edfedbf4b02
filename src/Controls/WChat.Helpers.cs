/*
 * Static forwarding helpers for the chat control, each doing exactly one call, property read or
 * property write on a framework or application type and returning the result unchanged. The
 * helpers keep no state and share none, so callers in the assembly can use them in any order, and
 * every side effect belongs to the object passed in. Message fields, user sends, text formatting,
 * regex matching, file listing and deletion, image saving, process launch and pop-up layer styling
 * all pass through here. Any exception thrown by a wrapped member reaches the caller as is.
 */
using CefSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using System.Media;
using System.Timers;
using System.Web;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls
{
    public partial class WChat : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Moves the view so the caret is visible. A caller that moves the caret with
        /// SetSelectionStart needs this afterwards if the new position may be off screen.
        /// </summary>
        internal static void ScrollTextBoxToCaret(TextBoxBase textBox)
        {
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// Returns the result of Control.Focus, which is false when the control cannot take focus,
        /// for example while it is hidden or disabled, so callers can detect a failed focus
        /// request.
        /// </summary>
        internal static bool FocusControl(Control control)
        {
            return control.Focus();
        }

        /// <summary>
        /// The lookup uses the key's Equals and GetHashCode. A null key makes Hashtable throw
        /// ArgumentNullException.
        /// </summary>
        internal static bool HashtableHasKey(Hashtable table, object key)
        {
            return table.ContainsKey(key);
        }

        /// <summary>
        /// The indexer adds the key when it is absent and overwrites the value when it is present.
        /// Repeated calls with the same key therefore never raise the duplicate-key error that
        /// Hashtable.Add would.
        /// </summary>
        internal static void SetHashtableValue(Hashtable table, object key, object value)
        {
            table[key] = value;
        }

        /// <summary>
        /// Removing a key that is not present does nothing and does not throw.
        /// </summary>
        internal static void RemoveHashtableKey(Hashtable table, object key)
        {
            table.Remove(key);
        }

        internal static object GetMsgOther(WXMsg msg)
        {
            return msg.Other;
        }

        /// <summary>
        /// Returns what WXUser.RemoveMsgFromAll reports for the id; this helper adds no check of
        /// its own.
        /// </summary>
        internal static bool RemoveMsgFromUser(WXUser user, string msgId)
        {
            return user.RemoveMsgFromAll(msgId);
        }

        /// <summary>
        /// Queues the delegate onto the thread that owns the control's window handle and returns at
        /// once without waiting. No arguments are passed, so the delegate must take no parameters.
        /// BeginInvoke throws if the handle has not been created yet.
        /// </summary>
        internal static IAsyncResult BeginInvokeDelegate(Control control, Delegate method)
        {
            return control.BeginInvoke(method);
        }

        internal static void SetControlVisible(Control control, bool visible)
        {
            control.Visible = visible;
        }

        internal static object GetNoneBase64()
        {
            return GlobalHelper.None_Base64;
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so ConcatFourStrings("a", null,
        /// "b", "c") yields "abc".
        /// </summary>
        internal static string ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat(first, second, third, fourth);
        }

        internal static object GetHelperValueA()
        {
            return SessionProvider.ResourceProvider.Fn4imYNcMO();
        }

        /// <summary>
        /// Throws FormatException when the format contains a placeholder index above {0}.
        /// </summary>
        internal static string FormatString(string format, object arg)
        {
            return string.Format(format, arg);
        }

        internal static void ShowNoticeTip(string text)
        {
            GlobalEvent.OnDisplayNotice(string.Empty, text);
        }

        internal static void SetMsgFromUserName(WXMsg msg, string userName)
        {
            msg.FromUserName = userName;
        }

        internal static void SetMsgContent(WXMsg msg, string content)
        {
            msg.Content = content;
        }

        internal static void SetMsgToUserName(WXMsg msg, string userName)
        {
            msg.ToUserName = userName;
        }

        internal static void SetMsgType(WXMsg msg, int type)
        {
            msg.Type = type;
        }

        /// <summary>
        /// Returns local wall-clock time, not UTC. Creation times and last-message times set from
        /// this value are local.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static void SetMsgCreateTime(WXMsg msg, DateTime time)
        {
            msg.CreateTime = time;
        }

        internal static void SetMsgId(WXMsg msg, string msgId)
        {
            msg.MsgId = msgId;
        }

        internal static void SetMsgStatus(WXMsg msg, int status)
        {
            msg.Status = status;
        }

        /// <summary>
        /// Forwards both arguments to WXUser.SendMsg unchanged; what the flag controls is decided
        /// there.
        /// </summary>
        internal static void SendUserMsg(WXUser user, WXMsg msg, bool showOnly)
        {
            user.SendMsg(msg, showOnly);
        }

        internal static void SetUserLastMsgTime(WXUser user, DateTime time)
        {
            user.LastMsgTime = time;
        }

        /// <summary>
        /// Runs the handler synchronously on the calling thread. A null handler raises
        /// NullReferenceException here, so callers must check for subscribers first.
        /// </summary>
        internal static void InvokeMsgSentAfter(MsgSentAfterEventHandler handler, WXUser user)
        {
            handler.Invoke(user);
        }

        internal static int GetMsgSubMsgType(WXMsg msg)
        {
            return msg.SubMsgType;
        }

        /// <summary>
        /// With RemoveEmptyEntries, "a||b" split on "|" gives ["a", "b"]. With None it gives ["a",
        /// "", "b"].
        /// </summary>
        internal static string[] SplitString(string text, string[] separators, StringSplitOptions options)
        {
            return text.Split(separators, options);
        }

        /// <summary>
        /// HttpUtility.UrlEncode uses UTF-8 and encodes a space as '+', so "a b" becomes "a+b". A
        /// null input returns null.
        /// </summary>
        internal static string UrlEncodeText(object text)
        {
            return HttpUtility.UrlEncode((string)text);
        }

        internal static object GetMsgUrl(WXMsg msg)
        {
            return msg.Url;
        }

        internal static object FormatEmoticon(string text)
        {
            return GlobalHelper.EmoticonFormat(text);
        }

        internal static object ConvertLineBreaksToHtml(string text)
        {
            return CheckData.ConvertToHTMLLineBreak(text);
        }

        internal static object GetCacheImageDir()
        {
            return Config.CacheImageDir;
        }

        internal static bool IsPicContent(string content)
        {
            return CheckData.IsPicContent(content);
        }

        internal static object GetHelperValueB()
        {
            return SessionProvider.ResourceProvider.kyFiOHJsOe();
        }

        internal static object GetXmlTitleContent(string xml, string first, string second)
        {
            return XMLHelper.GetTitleContent(xml, first, second);
        }

        internal static object GetMsgRecommendInfo(WXMsg msg)
        {
            return msg.RecommendInfo;
        }

        internal static object GetRecommendNickName(object recommend)
        {
            return ((RecommendMsg)recommend).NickName;
        }

        internal static object HtmlToPlainText(object html)
        {
            return CheckData.HtmlToText((string)html);
        }

        internal static object ToBase64Gif(string path)
        {
            return CImageLibrary.ToBase64_Gif(path);
        }

        internal static object GetHelperValueC()
        {
            return SessionProvider.ResourceProvider.cfdi64ZdYp();
        }

        internal static int GetMsgAppMsgType(WXMsg msg)
        {
            return msg.AppMsgType;
        }

        internal static object GetMsgFileName(WXMsg msg)
        {
            return msg.FileName;
        }

        internal static object GetMsgFileSize(WXMsg msg)
        {
            return msg.FileSize;
        }

        internal static long CheckLong(object value)
        {
            return CheckData.Check_Long(value);
        }

        internal static object CheckSize(long length)
        {
            return CheckData.Check_Size(length);
        }

        internal static object GetMsgMediaId(WXMsg msg)
        {
            return msg.MediaId;
        }

        internal static object GetHelperValueD()
        {
            return SessionProvider.ResourceProvider.P6gdqiPpr1();
        }

        internal static object GetHelperValueE()
        {
            return SessionProvider.ResourceProvider.rExTVN7bOr();
        }

        /// <summary>
        /// Never returns null. When nothing matches, the Match has Success false and its groups can
        /// still be read. An invalid pattern throws ArgumentException.
        /// </summary>
        internal static Match MatchRegex(string input, string pattern, RegexOptions options)
        {
            return Regex.Match(input, pattern, options);
        }

        internal static GroupCollection GetMatchGroups(Match match)
        {
            return match.Groups;
        }

        /// <summary>
        /// Index 0 is the whole match, and index 1 onward are the capture groups in pattern order.
        /// An index past the last group returns a group whose Success is false instead of throwing.
        /// </summary>
        internal static System.Text.RegularExpressions.Group GetGroupByIndex(GroupCollection groups, int index)
        {
            return groups[index];
        }

        /// <summary>
        /// For an unsuccessful group this is an empty string, so check IsGroupSuccess before
        /// treating the value as found.
        /// </summary>
        internal static string GetCaptureValue(Capture capture)
        {
            return capture.Value;
        }

        internal static bool IsGroupSuccess(System.Text.RegularExpressions.Group group)
        {
            return group.Success;
        }

        /// <summary>
        /// Each element is converted with its ToString, and null elements add nothing.
        /// </summary>
        internal static string ConcatObjects(object[] values)
        {
            return string.Concat(values);
        }

        internal static object GetHelperValueF()
        {
            return SessionProvider.ResourceProvider.e0OWT83sWv();
        }

        internal static object GetHelperValueG()
        {
            return SessionProvider.ResourceProvider.nTEWSOEh3Q();
        }

        internal static int GetMsgIsRobotReply(WXMsg msg)
        {
            return msg.IsRobotReply;
        }

        internal static DateTime GetMsgCreateTime(WXMsg msg)
        {
            return msg.CreateTime;
        }

        internal static int GetMsgStatus(WXMsg msg)
        {
            return msg.Status;
        }

        internal static object GetHelperValueH()
        {
            return SessionProvider.ResourceProvider.SfaBdvfu9S();
        }

        internal static string GetUserTag(WXUser user)
        {
            return user.UserTag;
        }

        internal static long DateTimeToJsTicks(DateTime time)
        {
            return CheckData.DateTimeToJSTicks(time);
        }

        internal static object GetHelperValueI()
        {
            return SessionProvider.ResourceProvider.UOydg0fXiC();
        }

        internal static object GetHelperValueJ()
        {
            return SessionProvider.ResourceProvider.IxwTBmJkMy();
        }

        internal static object GetRecommendUserName(object recommend)
        {
            return ((RecommendMsg)recommend).UserName;
        }

        internal static object GetRecommendTicket(object recommend)
        {
            return ((RecommendMsg)recommend).Ticket;
        }

        internal static object GetHelperValueK()
        {
            return SessionProvider.ResourceProvider.pZ6d0JCStp();
        }

        internal static object GetRecommendContent(object recommend)
        {
            return ((RecommendMsg)recommend).Content;
        }

        internal static int GetUserDictCount(Dictionary<string, WXUser> users)
        {
            return users.Count;
        }

        internal static object GetUserGroupMember(WXUser user, string userName)
        {
            return user.GetGroupMember(userName);
        }

        internal static object GetChatIcon(ChatService service, string userName)
        {
            return service.GetIcon(userName);
        }

        internal static object GetResourceImage()
        {
            return WeChat.Properties.Resources.GetDefaultAvatar();
        }

        internal static char GetKeyPressChar(KeyPressEventArgs e)
        {
            return e.KeyChar;
        }

        /// <summary>
        /// Lets callers skip work on a control that has already been disposed, since using a
        /// disposed control's handle throws ObjectDisposedException.
        /// </summary>
        internal static bool IsControlDisposed(Control control)
        {
            return control.IsDisposed;
        }

        internal static void SetFloatLayerBorderType(FloatLayerBase layer, BorderStyle style)
        {
            layer.BorderType = style;
        }

        internal static void SetFloatLayerBorder3DStyle(FloatLayerBase layer, Border3DStyle style)
        {
            layer.Border3DStyle = style;
        }

        internal static void SetFloatLayerBorderSingleStyle(FloatLayerBase layer, ButtonBorderStyle style)
        {
            layer.BorderSingleStyle = style;
        }

        internal static Color GetDefaultBorderColor()
        {
            return Color.DarkGray;
        }

        internal static void SetFloatLayerBorderColor(FloatLayerBase layer, Color color)
        {
            layer.BorderColor = color;
        }

        internal static void SetControlWidth(Control control, int width)
        {
            control.Width = width;
        }

        internal static void SetControlHeight(Control control, int height)
        {
            control.Height = height;
        }

        /// <summary>
        /// Each call adds one more subscription. Calling it twice with the same handler makes that
        /// handler run twice for each face selection.
        /// </summary>
        internal static void AddFaceSelectHandler(frmFace faceForm, SelctChatFaceHandler handler)
        {
            faceForm.OnSelectFace += handler;
        }

        internal static int GetControlHeight(Control control)
        {
            return control.Height;
        }

        /// <summary>
        /// Passes the anchor control and both offsets to FloatLayerBase.Show unchanged; how the
        /// offsets are applied is decided there.
        /// </summary>
        internal static void ShowFloatLayerAt(FloatLayerBase layer, Control control, int offsetX, int offsetY)
        {
            layer.Show(control, offsetX, offsetY);
        }

        internal static int GetSelectionStart(TextBoxBase textBox)
        {
            return textBox.SelectionStart;
        }

        /// <summary>
        /// Inserting "x" at 2 in "abcd" gives "abxcd". An index equal to the length appends. A
        /// negative index, or one greater than the length, throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string InsertStringAt(string text, int index, string value)
        {
            return text.Insert(index, value);
        }

        /// <summary>
        /// A value past the end of the text puts the caret at the end. A negative value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectionStart(TextBoxBase textBox, int start)
        {
            textBox.SelectionStart = start;
        }

        /// <summary>
        /// Returns the folder of the running executable, without a trailing separator.
        /// </summary>
        internal static string GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static Process GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        /// <summary>
        /// The process name comes without the .exe extension.
        /// </summary>
        internal static string GetProcessName(Process process)
        {
            return process.ProcessName;
        }

        internal static object GetHelperValueL()
        {
            return SessionProvider.ResourceProvider.drkWz8nnB3();
        }

        internal static object GetServiceHelperValue()
        {
            return MediaResources.LocalizedResources.ResourceText34();
        }

        /// <summary>
        /// Takes a format and three arguments that fill {0} to {2}. A {3} or higher in the format
        /// throws FormatException.
        /// </summary>
        internal static string FormatFourArgs(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Process.Start can return null when no new process is started, for example when an
        /// already running application handles the file. Callers must not assume they get a Process
        /// object. A missing file throws Win32Exception.
        /// </summary>
        internal static Process StartProcess(string fileName, string arguments)
        {
            return Process.Start(fileName, arguments);
        }

        /// <summary>
        /// Lists only the files directly inside the directory, not those in subfolders. A missing
        /// directory throws DirectoryNotFoundException.
        /// </summary>
        internal static FileInfo[] GetDirectoryFiles(DirectoryInfo directory)
        {
            return directory.GetFiles();
        }

        /// <summary>
        /// Returns local time, so the value is directly comparable with GetCurrentTime.
        /// </summary>
        internal static DateTime GetFileCreationTime(FileSystemInfo info)
        {
            return info.CreationTime;
        }

        /// <summary>
        /// The comparison is strict, so equal times return false. DateTime values compare by ticks
        /// and ignore their Kind, so mixing UTC and local values gives misleading results.
        /// </summary>
        internal static bool IsEarlier(DateTime first, DateTime second)
        {
            return first < second;
        }

        internal static string GetFileFullName(FileSystemInfo info)
        {
            return info.FullName;
        }

        /// <summary>
        /// File.Delete does not throw when the file is absent. It throws IOException when the file
        /// is in use and UnauthorizedAccessException when the file is read-only.
        /// </summary>
        internal static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        internal static string ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        internal static ImageFormat GetJpegFormat()
        {
            return ImageFormat.Jpeg;
        }

        /// <summary>
        /// Overwrites any existing file at the path. The file is encoded in the format passed in,
        /// whatever extension the path carries.
        /// </summary>
        internal static void SaveImage(Image image, string path, ImageFormat format)
        {
            image.Save(path, format);
        }

        /// <summary>
        /// Includes the leading dot, for example ".JPG", which ToLowerText turns into ".jpg" for
        /// case-insensitive checks. A name without a dot yields an empty string.
        /// </summary>
        internal static string GetFileExtension(FileSystemInfo info)
        {
            return info.Extension;
        }

        /// <summary>
        /// Uses the current culture's casing rules.
        /// </summary>
        internal static string ToLowerText(string text)
        {
            return text.ToLower();
        }

        /// <summary>
        /// Gives the size in bytes as a long, the same type GetDocSizeMax returns. Throws
        /// FileNotFoundException if the file does not exist.
        /// </summary>
        internal static long GetFileLength(FileInfo info)
        {
            return info.Length;
        }

        internal static object GetDataHubValueA()
        {
            return AppStateStore.SettingsProvider.PHv93iBMAP();
        }

        internal static object GetDataHubValueB()
        {
            return AppStateStore.SettingsProvider.vyWbd0MSD4();
        }

        /// <summary>
        /// The box is modal: it blocks the calling thread until the user closes it, then returns
        /// the button pressed.
        /// </summary>
        internal static DialogResult ShowMessageBox(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        internal static long GetDocSizeMax()
        {
            return PublicClass.doc_size_max;
        }

        internal static object GetDataHubValueC()
        {
            return AppStateStore.SettingsProvider.C7q9CGDQve();
        }

        internal static object GetDataHubValueD()
        {
            return AppStateStore.SettingsProvider.Joq9lOlkQR();
        }

        /// <summary>
        /// Tag is an untyped object, so callers must cast what they read back to the type stored
        /// with SetControlTag.
        /// </summary>
        internal static object GetControlTag(Control control)
        {
            return control.Tag;
        }

        internal static void SetControlTag(Control control, object tag)
        {
            control.Tag = tag;
        }
    }
}
