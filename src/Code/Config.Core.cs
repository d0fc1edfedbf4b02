/*
 * The program's settings. Every value lives in one text file, config.ini in the data folder
 * (Data beside the program, or the folder named by WECHAT_DATA_DIR), one "key=value" line each,
 * with key and value URL-encoded so any text fits on one line. The file is read once, on first
 * use, into a table; the properties read and change that table, and SaveConfig writes the whole
 * table back. A key missing from the file gives the default shown at its property, and defaults
 * are not written until something sets them. The site, user and proxy values are also copied into
 * Properties.Settings (in memory only), so code reading Settings.Default sees the same values.
 * All access to the table holds one lock, so the members can be used from any thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;

namespace WeChat.Code
{
    public partial class Config
    {
        private const string ConfigFileName = "config.ini";

        private const string LocalServerURL = "http://127.0.0.1:8800/";

        private static readonly object syncRoot = new object();

        /// <summary>
        /// Key to decoded value, both strings; null until the file is first read.
        /// </summary>
        private static Hashtable values;

        #region Site and user

        /// <summary>
        /// The site id posted with most requests to the back-end.
        /// </summary>
        public static string SiteID
        {
            get { return ReadText("SiteID", string.Empty); }
            set { WriteText("SiteID", value); }
        }

        /// <summary>
        /// The site id in its long form, used in window titles and cache folder names.
        /// </summary>
        public static string FullSiteID
        {
            get { return ReadText("FullSiteID", string.Empty); }
            set { WriteText("FullSiteID", value); }
        }

        /// <summary>
        /// The signed-in account name.
        /// </summary>
        public static string UserName
        {
            get { return ReadText("UserName", string.Empty); }
            set { WriteText("UserName", value); }
        }

        /// <summary>
        /// The site's permission bits, read as the SitePermission flags; 0 grants nothing.
        /// </summary>
        public static long SitePermission
        {
            get { return ReadLong("SitePermission", 0L); }
            set { WriteText("SitePermission", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public static string ProductName
        {
            get { return ReadText("ProductName", typeof(Config).Assembly.GetName().Name); }
            set { WriteText("ProductName", value); }
        }

        #endregion

        #region Back-end addresses

        /// <summary>
        /// The back-end's base address, always ending in '/'. Unless config.ini sets it, this is
        /// WECHAT_SERVER_URL when that is set, otherwise the stand-in back-end on this machine.
        /// </summary>
        public static string ServerURL
        {
            get
            {
                string url = ReadText("ServerURL", null);
                if (string.IsNullOrEmpty(url))
                {
                    url = Environment.GetEnvironmentVariable("WECHAT_SERVER_URL");
                }
                if (string.IsNullOrEmpty(url))
                {
                    url = LocalServerURL;
                }
                return url.EndsWith("/", StringComparison.Ordinal) ? url : url + "/";
            }
            set { WriteText("ServerURL", value); }
        }

        /// <summary>
        /// The chat service's base address, ending in '/'. Defaults to the chat protocol of the
        /// back-end on this machine (ServerURL + "chat/").
        /// </summary>
        public static string ChatServerURL
        {
            get
            {
                string url = ReadText("ChatServerURL", ServerURL + "chat/");
                return url.EndsWith("/", StringComparison.Ordinal) ? url : url + "/";
            }
            set { WriteText("ChatServerURL", value); }
        }

        /// <summary>
        /// The web site's address; relative image paths are appended to it. Defaults to ServerURL.
        /// </summary>
        public static string WebURL
        {
            get { return ReadText("WebURL", ServerURL); }
            set { WriteText("WebURL", value); }
        }

        /// <summary>
        /// Where the updater fetches new files; the process name is appended to it.
        /// </summary>
        public static string UpdateFilesURL
        {
            get { return ReadText("UpdateFilesURL", ServerURL + "UpdateFiles/"); }
            set { WriteText("UpdateFilesURL", value); }
        }

        /// <summary>
        /// A query string starting with '?'; callers drop that first character and append the rest.
        /// </summary>
        public static string NetControlURL
        {
            get { return ReadText("NetControlURL", "?"); }
            set { WriteText("NetControlURL", value); }
        }

        /// <summary>
        /// The back-end address of a chat image kept by the site:
        /// SiteMsgImageURL (default ServerURL + "MsgImages/") + SiteID + "/" + msgId + ".jpg".
        /// </summary>
        public static string GetSiteMsgImageURL(string msgId)
        {
            string baseUrl = ReadText("SiteMsgImageURL", ServerURL + "MsgImages/");
            return baseUrl + HttpUtility.UrlEncode(SiteID) + "/" + HttpUtility.UrlEncode(msgId ?? string.Empty) + ".jpg";
        }

        #endregion

        #region Behaviour switches

        public static bool AutoDownloadHistory
        {
            get { return ReadFlag("AutoDownloadHistory", false); }
            set { WriteFlag("AutoDownloadHistory", value); }
        }

        public static bool AutoCheckUpdate
        {
            get { return ReadFlag("AutoCheckUpdate", false); }
            set { WriteFlag("AutoCheckUpdate", value); }
        }

        /// <summary>
        /// When true, closing the main window hides it to the tray instead of logging out.
        /// </summary>
        public static bool CloseToTray
        {
            get { return ReadFlag("CloseToTray", false); }
            set { WriteFlag("CloseToTray", value); }
        }

        /// <summary>
        /// New-message alert: balloon tip, sound (MsgNoticeSoundFile, beside the program), and
        /// bringing the main window forward.
        /// </summary>
        public static bool MsgNoticeTip
        {
            get { return ReadFlag("MsgNoticeTip", true); }
            set { WriteFlag("MsgNoticeTip", value); }
        }

        public static bool MsgNoticeSound
        {
            get { return ReadFlag("MsgNoticeSound", false); }
            set { WriteFlag("MsgNoticeSound", value); }
        }

        public static string MsgNoticeSoundFile
        {
            get { return ReadText("MsgNoticeSoundFile", "msg.wav"); }
            set { WriteText("MsgNoticeSoundFile", value); }
        }

        public static bool MsgNoticePop
        {
            get { return ReadFlag("MsgNoticePop", false); }
            set { WriteFlag("MsgNoticePop", value); }
        }

        /// <summary>
        /// The screenshot hotkey as "modifiers|key" (User32.Modifiers and Keys values).
        /// </summary>
        public static string ScreenShotHotKey
        {
            get { return ReadText("ScreenShotHotKey", string.Empty); }
            set { WriteText("ScreenShotHotKey", value); }
        }

        /// <summary>
        /// Send the queued auto-reply messages to new friends.
        /// </summary>
        public static bool AutoReply
        {
            get { return ReadFlag("AutoReply", false); }
            set { WriteFlag("AutoReply", value); }
        }

        /// <summary>
        /// Send the daily automatic messages to normal contacts.
        /// </summary>
        public static bool AutoMsgEnable
        {
            get { return ReadFlag("AutoMsgEnable", false); }
            set { WriteFlag("AutoMsgEnable", value); }
        }

        /// <summary>
        /// The daily automatic messages, one a line.
        /// </summary>
        public static string[] AutoMsgList
        {
            get { return ReadText("AutoMsgList", string.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries); }
            set { WriteText("AutoMsgList", string.Join("\n", value)); }
        }

        /// <summary>
        /// True when this auto message (key: contact seq and text) was sent already.
        /// </summary>
        public static bool IsAutoPushed(string key)
        {
            return ReadText("AutoPushed_" + key, null) != null;
        }

        public static void RecordAutoPush(string key)
        {
            WriteText("AutoPushed_" + key, DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));
            SaveConfig();
        }

        /// <summary>
        /// The robot also answers in groups.
        /// </summary>
        public static bool RobotReplyGroup
        {
            get { return ReadFlag("RobotReplyGroup", false); }
            set { WriteFlag("RobotReplyGroup", value); }
        }

        public static string RobotName
        {
            get { return ReadText("RobotName", string.Empty); }
            set { WriteText("RobotName", value); }
        }

        /// <summary>
        /// The robot's greeting on its first answer to a contact.
        /// </summary>
        public static string RobotEnterReply
        {
            get { return ReadText("RobotEnterReply", string.Empty); }
            set { WriteText("RobotEnterReply", value); }
        }

        /// <summary>
        /// The robot's answer to a voice message.
        /// </summary>
        public static string RobotReceiveSoundReply
        {
            get { return ReadText("RobotReceiveSoundReply", string.Empty); }
            set { WriteText("RobotReceiveSoundReply", value); }
        }

        /// <summary>
        /// The robot's answer when the knowledge base has none.
        /// </summary>
        public static string RobotNoAnswerReply
        {
            get { return ReadText("RobotNoAnswerReply", string.Empty); }
            set { WriteText("RobotNoAnswerReply", value); }
        }

        /// <summary>
        /// 1: the canned answers go out once a contact.
        /// </summary>
        public static int RobotAutoReplyOnce
        {
            get { return ReadNumber("RobotAutoReplyOnce", 0); }
            set { WriteText("RobotAutoReplyOnce", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// The defender keywords, ','-separated; empty turns the group defender off.
        /// </summary>
        public static string DefenderKeywords
        {
            get { return ReadText("DefenderKeywords", string.Empty); }
            set { WriteText("DefenderKeywords", value); }
        }

        /// <summary>
        /// Groups the knowledge base answers in; empty turns group reply off.
        /// </summary>
        public static string GroupReplyGroups
        {
            get { return ReadText("GroupReplyGroups", string.Empty); }
            set { WriteText("GroupReplyGroups", value); }
        }

        /// <summary>
        /// The hours of the group monitor as "start-end".
        /// </summary>
        public static string GroupMonitorTimeSpan
        {
            get { return ReadText("GroupMonitorTimeSpan", "0-23"); }
            set { WriteText("GroupMonitorTimeSpan", value); }
        }

        /// <summary>
        /// Accept friend requests automatically, after AutoAcceptDelay seconds.
        /// </summary>
        public static bool AutoAccept
        {
            get { return ReadFlag("AutoAccept", false); }
            set { WriteFlag("AutoAccept", value); }
        }

        /// <summary>
        /// Delay before a friend request is accepted automatically; 0 means at once.
        /// </summary>
        public static int AutoAcceptDelay
        {
            get { return ReadNumber("AutoAcceptDelay", 0); }
            set { WriteText("AutoAcceptDelay", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Report followers who blocked or deleted the account, and rename them with BadFansRemark.
        /// </summary>
        public static bool BadFansEnable
        {
            get { return ReadFlag("BadFansEnable", false); }
            set { WriteFlag("BadFansEnable", value); }
        }

        /// <summary>
        /// Prefix put before such a follower's remark name; empty renames nobody.
        /// </summary>
        public static string BadFansRemark
        {
            get { return ReadText("BadFansRemark", string.Empty); }
            set { WriteText("BadFansRemark", value); }
        }

        /// <summary>
        /// Seconds between two friend requests sent to group members.
        /// </summary>
        public static int GroupAddFriendInterval
        {
            get { return ReadNumber("GroupAddFriendInterval", 10); }
            set { WriteText("GroupAddFriendInterval", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// The greeting texts of those requests, separated by '|'.
        /// </summary>
        public static string GroupAddFriendCall
        {
            get { return ReadText("GroupAddFriendCall", string.Empty); }
            set { WriteText("GroupAddFriendCall", value); }
        }

        #endregion

        #region Categories and chat list

        /// <summary>
        /// The friend categories: '|'-separated, each entry URL-encoded.
        /// </summary>
        public static string FriendCategory
        {
            get { return ReadText("FriendCategory", string.Empty); }
            set { WriteText("FriendCategory", value); }
        }

        /// <summary>
        /// The category given to new normal contacts; empty gives none.
        /// </summary>
        public static string DefaultCategory
        {
            get { return ReadText("DefaultCategory", string.Empty); }
            set { WriteText("DefaultCategory", value); }
        }

        /// <summary>
        /// FriendCategory's entries, decoded, empty ones left out; never null.
        /// </summary>
        public static List<string> GetCategoryList()
        {
            List<string> list = new List<string>();
            foreach (string item in FriendCategory.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string category = HttpUtility.UrlDecode(item);
                if (!string.IsNullOrEmpty(category))
                {
                    list.Add(category);
                }
            }
            return list;
        }

        /// <summary>
        /// The saved chat list of one account: contact user name to the DateTime ticks (long) of
        /// its last update, from the key "ChatList_" + uin, whose value is '|'-separated
        /// "name:ticks" entries with the name URL-encoded. Null when nothing is saved.
        /// </summary>
        public static Hashtable GetChatList(string uin)
        {
            string text = ReadText("ChatList_" + uin, null);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            Hashtable list = new Hashtable();
            foreach (string item in text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = item.LastIndexOf(':');
                long ticks;
                if (colon > 0 && long.TryParse(item.Substring(colon + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks))
                {
                    list[HttpUtility.UrlDecode(item.Substring(0, colon))] = ticks;
                }
            }
            return list;
        }

        #endregion

        #region Files and folders

        /// <summary>
        /// The cache folder, ending in a separator so names can be appended directly.
        /// </summary>
        public static string CacheDir
        {
            get { return Folder("Cache") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The same folder as CacheDir.
        /// </summary>
        public static string CachePath
        {
            get { return CacheDir; }
        }

        public static string CacheImageDir
        {
            get { return Folder(Path.Combine("Cache", "Image")) + Path.DirectorySeparatorChar; }
        }

        public static string CacheVoiceDir
        {
            get { return Folder(Path.Combine("Cache", "Voice")) + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The local SQLite file: wxdata.db for the chat and customer data (isWxData true),
        /// local.db otherwise. SQLite creates the file when it is first opened.
        /// </summary>
        public static string getDBPath(bool isWxData)
        {
            return Path.Combine(Folder(string.Empty), isWxData ? "wxdata.db" : "local.db");
        }

        /// <summary>
        /// A folder under the data folder (WECHAT_DATA_DIR, else Data beside the program), created
        /// when missing; an empty name gives the data folder itself.
        /// </summary>
        private static string Folder(string name)
        {
            string root = Environment.GetEnvironmentVariable("WECHAT_DATA_DIR");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            }
            string path = name.Length == 0 ? root : Path.Combine(root, name);
            Directory.CreateDirectory(path);
            return path;
        }

        #endregion

        #region The file

        /// <summary>
        /// Sets one key (null removes it, giving back its default) and saves the file.
        /// </summary>
        public static void SaveConfig(string key, string value)
        {
            WriteText(key, value);
            SaveConfig();
        }

        /// <summary>
        /// Writes every key in the table to config.ini, sorted by key, replacing the file (a
        /// read-only flag on it is cleared first). A failure is logged, not thrown.
        /// </summary>
        public static void SaveConfig()
        {
            AcquireMonitor(syncRoot);
            try
            {
                List<string> lines = new List<string>();
                object e = GetHashtableEnumerator(Table());
                while (MoveNextItem(e))
                {
                    DictionaryEntry entry = (DictionaryEntry)GetEnumeratorCurrent(e);
                    lines.Add((string)UrlEncodeText(entry.Key) + "=" + (string)UrlEncodeText(entry.Value));
                }
                lines.Sort(StringComparer.Ordinal);

                string file = Path.Combine(Folder(string.Empty), ConfigFileName);
                if (FileExists(file))
                {
                    SetFileAttributes(file, GetFileAttributes(file) & ~FileAttributes.ReadOnly);
                }
                object writer = new StreamWriter(file, false, new UTF8Encoding(false));
                try
                {
                    foreach (string line in lines)
                    {
                        WriteLineTo(writer, line);
                    }
                }
                finally
                {
                    DisposeObject(writer);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log("[Config.SaveConfig] " + ex);
            }
            finally
            {
                ReleaseMonitor(syncRoot);
            }
        }

        /// <summary>
        /// The table, read from config.ini on the first call. Call only while holding syncRoot.
        /// Blank lines, lines without '=' and lines starting with '#' or ';' are skipped; a read
        /// failure is logged and keeps what was read so far.
        /// </summary>
        private static Hashtable Table()
        {
            if (values != null)
            {
                return values;
            }
            Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
            try
            {
                string file = Path.Combine(Folder(string.Empty), ConfigFileName);
                if (FileExists(file))
                {
                    object reader = new StreamReader(file, Encoding.UTF8);
                    try
                    {
                        string line;
                        while ((line = (string)ReadLineFrom(reader)) != null)
                        {
                            line = line.Trim();
                            int eq = line.IndexOf('=');
                            if (eq <= 0 || line[0] == '#' || line[0] == ';')
                            {
                                continue;
                            }
                            string key = HttpUtility.UrlDecode(line.Substring(0, eq).Trim());
                            table[key] = HttpUtility.UrlDecode(line.Substring(eq + 1).Trim());
                        }
                    }
                    finally
                    {
                        DisposeObject(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log("[Config.Load] " + ex);
            }
            values = table;
            CopyToSettings();
            return values;
        }

        private static string ReadText(string key, string fallback)
        {
            AcquireMonitor(syncRoot);
            try
            {
                string text = Table()[key] as string;
                return text ?? fallback;
            }
            finally
            {
                ReleaseMonitor(syncRoot);
            }
        }

        /// <summary>
        /// "true"/"false" in any case, or "1"/"0"; anything else gives the fallback.
        /// </summary>
        private static bool ReadFlag(string key, bool fallback)
        {
            string text = ReadText(key, null);
            if (text == null)
            {
                return fallback;
            }
            text = text.Trim();
            if (text == "1")
            {
                return true;
            }
            if (text == "0")
            {
                return false;
            }
            bool flag;
            return bool.TryParse(text, out flag) ? flag : fallback;
        }

        private static int ReadNumber(string key, int fallback)
        {
            int number;
            string text = ReadText(key, null);
            return text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : fallback;
        }

        private static long ReadLong(string key, long fallback)
        {
            long number;
            string text = ReadText(key, null);
            return text != null && long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : fallback;
        }

        /// <summary>
        /// Changes the table only; SaveConfig makes it last. A null value removes the key.
        /// </summary>
        private static void WriteText(string key, string value)
        {
            AcquireMonitor(syncRoot);
            try
            {
                if (value == null)
                {
                    Table().Remove(key);
                }
                else
                {
                    Table()[key] = value;
                }
                CopyToSettings();
            }
            finally
            {
                ReleaseMonitor(syncRoot);
            }
        }

        private static void WriteFlag(string key, bool value)
        {
            WriteText(key, value ? "true" : "false");
        }

        /// <summary>
        /// Copies the site, user and proxy values into Properties.Settings.Default, in memory only
        /// (its Save is never called). A failure there is logged and leaves the table as it is.
        /// Call only while holding syncRoot, after values is set.
        /// </summary>
        private static void CopyToSettings()
        {
            try
            {
                object settings = Properties.Settings.Default;
                SetFullSiteId(settings, values["FullSiteID"] as string ?? string.Empty);
                SetUserName(settings, values["UserName"] as string ?? string.Empty);
                SetProxyAddress(settings, values["ProxyAddress"] as string ?? string.Empty);
                SetProxyPort(settings, ReadNumber("ProxyPort", 0));
                SetProxyUsername(settings, values["ProxyUsername"] as string ?? string.Empty);
                SetProxyPassword(settings, values["ProxyPassword"] as string ?? string.Empty);
                SetProxyDomain(settings, values["ProxyDomain"] as string ?? string.Empty);
                SetUseProxy(settings, ReadFlag("UseProxy", false));
            }
            catch (Exception ex)
            {
                LogHelper.Log("[Config.CopyToSettings] " + ex);
            }
        }

        #endregion
    }
}
