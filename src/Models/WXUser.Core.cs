/*
 * The data of one chat account or contact, its messages (all of them, and the ids received),
 * sending through the account's ChatService, and the helpers the other pieces call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using WeChat.Code;
using WeChat.DS;
using WeChat.Services;

namespace WeChat.Models
{
    /// <summary>
    /// 微信联系人: the data of one chat account or contact.
    /// </summary>
    public partial class WXUser
    {
        /// <summary>
        /// The contact's key in the chat service (its user name there).
        /// </summary>
        public string UserName = string.Empty;

        public string NickName = string.Empty;

        public string RemarkName = string.Empty;

        public string HeadImgUrl = string.Empty;

        /// <summary>
        /// The uin of the signed-in account this contact belongs to.
        /// </summary>
        public string Owner = string.Empty;

        /// <summary>
        /// The account's own uin, for the signed-in user.
        /// </summary>
        public string Uin = string.Empty;

        public Image Icon;

        public string OwnerName = string.Empty;

        public string DisplayName = string.Empty;
        public string PYQuanPin = string.Empty;
        public string RemarkPYQuanPin = string.Empty;
        public string Alias = string.Empty;
        public string Sex = string.Empty;
        public string Province = string.Empty;
        public string City = string.Empty;
        public string Signature = string.Empty;
        public string Country = string.Empty;
        public string Source = string.Empty;
        public string IconStr = string.Empty;
        /// <summary>
        /// 头像序号, 取自头像地址
        /// </summary>
        public long Seq;
        public string UserTag = string.Empty;
        /// <summary>
        /// 客服给联系人起的名字
        /// </summary>
        public string CName = string.Empty;
        public string Category = string.Empty;
        public string Remark = string.Empty;
        public string Remarks = string.Empty;
        public string RemarkPYInitial = string.Empty;
        public string Tags = string.Empty;
        /// <summary>
        /// 后台记录的ID, 0为没有记录
        /// </summary>
        public int id;
        /// <summary>
        /// 客户资料: the contact's customer records (null until it has them).
        /// </summary>
        public BasicInfoItem basicinfo;
        public ConsumeItem consume;
        public FriendCircleItem friendCircle;
        public DemandItem demand;
        /// <summary>
        /// 在选择列表中被勾选
        /// </summary>
        public bool IsChecked;
        public int delflag;
        public int ContactFlag;
        public int Status;
        public int VerifyFlag;
        public int AttrStatus;
        /// <summary>
        /// 1 自己是群主
        /// </summary>
        public int IsOwner;
        public int BadState;
        public int MsgType;
        public DateTime CreateTime = DateTime.Now;
        public DateTime UpdateTime = DateTime.Now;
        public DateTime AddTime = DateTime.Now;
        public DateTime LastMsgTime = DateTime.MinValue;
        public DateTime ContactLastChatTimeStamp = DateTime.MinValue;
        public DateTime LastReceiveTime = DateTime.MinValue;

        /// <summary>
        /// 群成员, 以UserName为键
        /// </summary>
        public Dictionary<string, WXUser> GroupMembers = new Dictionary<string, WXUser>();

        /// <summary>
        /// 全部消息, 按收发顺序
        /// </summary>
        public List<WXMsg> AllMsgs = new List<WXMsg>();

        /// <summary>
        /// 已收到的消息ID
        /// </summary>
        public List<string> ReceivedMsgIds = new List<string>();

        public event MsgRecvedEventHandler MsgReceived;

        public event MsgSentEventHandler MsgSent;

        /// <summary>
        /// 机器人模式 (账号)
        /// </summary>
        public bool RobotMode;
        public bool RobotReceived;
        public int NoAnswerCount;
        public int SoundAnswerCount;
        public bool IsNewFriend;
        public Queue<string> AutoReplyMsgQueue = new Queue<string>();
        public Queue<string> AutoMsgQueue = new Queue<string>();
        public DateTime AutoMsgDate = DateTime.MinValue;

        private readonly object syncLock = new object();
        private readonly Queue<WXMsg> pendingMsgQueue = new Queue<WXMsg>();
        private DataGroupMonitor groupMonitorData;
        private Image fallbackIcon;
        private bool iconLoading;

        public string FileId
        {
            get { return UserName; }
        }

        private string iconSource
        {
            get { return UserName; }
        }

        /// <summary>
        /// 账号与联系人合成的键
        /// </summary>
        public string UinUserName
        {
            get { return string.IsNullOrEmpty(UserName) ? string.Empty : Owner + UserName; }
        }

        public string ShowName
        {
            get { return string.IsNullOrEmpty(RemarkName) ? NickName : RemarkName; }
        }

        public string Ccontactsex
        {
            get { return Sex; }
        }

        public int Statues
        {
            get { return Status; }
            set { Status = value; }
        }

        public int DelFlag
        {
            get { return delflag; }
            set { delflag = value; }
        }

        public bool isRoomContact()
        {
            return UserName != null && UserName.StartsWith("@@");
        }

        public bool IsRoomContact()
        {
            return isRoomContact();
        }

        /// <summary>
        /// 公众号
        /// </summary>
        public bool isBrandContact
        {
            get { return (VerifyFlag & 8) != 0; }
        }

        public bool IsPublicAccount()
        {
            return isBrandContact;
        }

        /// <summary>
        /// 订阅号
        /// </summary>
        public bool IsSubscription()
        {
            return VerifyFlag == 8;
        }

        /// <summary>
        /// 置顶
        /// </summary>
        public bool isTop()
        {
            return (ContactFlag & 2048) != 0;
        }

        public void UpdateLastMsgTime(DateTime time)
        {
            if (time > LastMsgTime)
            {
                LastMsgTime = time;
            }
        }

        /// <summary>
        /// 加入消息列表; 收到的消息记下其ID
        /// </summary>
        public void AddMsgToALL(WXMsg msg)
        {
            lock (AllMsgs)
            {
                AllMsgs.Add(msg);
                if (msg.Incoming == 1 && !ReceivedMsgIds.Contains(msg.MsgId))
                {
                    ReceivedMsgIds.Add(msg.MsgId);
                }
            }
            UpdateLastMsgTime(msg.CreateTime);
        }

        public void RemoveMsgFromAll(WXMsg msg)
        {
            lock (AllMsgs)
            {
                AllMsgs.Remove(msg);
            }
        }

        /// <summary>
        /// 从消息列表删除该id的消息
        /// </summary>
        public bool RemoveMsgFromAll(string msgId)
        {
            lock (AllMsgs)
            {
                return AllMsgs.RemoveAll(m => m.MsgId == msgId) > 0;
            }
        }

        /// <summary>
        /// 发送消息; showOnly 只加入消息列表, 不发送
        /// </summary>
        public void SendMsg(WXMsg msg, bool showOnly)
        {
            if (!showOnly)
            {
                ChatService service = ChatService.GetChatService(Owner);
                string svrmsgid = string.Empty;
                msg.Status = service != null && service.SendMsg(msg.Content, msg.FromUserName, msg.ToUserName, msg.Type, msg.MsgId, ref svrmsgid) ? 1 : -1;
                msg.SvrMsgId = svrmsgid;
                DataToBase(msg);
            }
            AddMsgToALL(msg);
            MsgSent?.Invoke(msg);
        }

        /// <summary>
        /// 发送图片或文件: 先上传, 再发消息
        /// </summary>
        public void SendFile(WXMsg msg, string filePath)
        {
            ChatService service = ChatService.GetChatService(Owner);
            string svrmsgid = string.Empty;
            bool ok = false;
            if (service != null)
            {
                Newtonsoft.Json.Linq.JObject json = service.UploadMedia(filePath, msg.FromUserName, msg.ToUserName);
                if (json != null && json["MediaId"] != null)
                {
                    msg.MediaId = json["MediaId"].ToString();
                    ok = msg.Type == 3 ? service.SendMsgImg(msg.MediaId, msg.FromUserName, msg.ToUserName, msg.MsgId, ref svrmsgid) : service.SendMediaMsg(msg, ref svrmsgid);
                }
            }
            msg.Status = ok ? 1 : -1;
            msg.SvrMsgId = svrmsgid;
            AddMsgToALL(msg);
            MsgSent?.Invoke(msg);
        }

        /// <summary>
        /// 联系人被删除: 同步记录标为删除
        /// </summary>
        public void SendRemoveMsg()
        {
            delflag = 1;
            DataToBase(2, Owner, SyncUser);
        }

        private void DataToBase(WXMsg msg)
        {
            SyncWXMsg sync = new SyncWXMsg();
            sync.flag = 0;
            sync.MsgId = msg.MsgId;
            sync.Content = msg.Type == 1 ? msg.Content : string.Empty;
            sync.CreateTime = msg.CreateTime.Ticks;
            sync.Type = msg.Type;
            sync.Owner = Owner;
            sync.UserInfo = SyncUser;
            sync.AppMsgType = msg.AppMsgType;
            SynchData.Instance.AddSyncWXMsg(sync);
        }

        /// <summary>
        /// 群防骚扰: 群主的群里, 成员发了防骚扰关键词的, 计数并提醒
        /// </summary>
        public void HandleDefenderMessage(WXMsg msg, ChatContext context, string from)
        {
            foreach (string keyword in Config.DefenderKeywords.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (msg.Content.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                DefenderKeyword hit;
                lock (defenderHits)
                {
                    if (!defenderHits.TryGetValue(keyword, out hit))
                    {
                        hit = new DefenderKeyword();
                        defenderHits[keyword] = hit;
                    }
                    hit.count++;
                    hit.lasttime = DateTime.Now;
                }
                LogHelper.Log("Defender:" + UserName + " " + from + " " + keyword);
                return;
            }
        }

        private readonly Dictionary<string, DefenderKeyword> defenderHits = new Dictionary<string, DefenderKeyword>();

        #region 异步状态

        private sealed class SessionState
        {
            public WXUser User;
            public ChatContext context;
        }

        private sealed class ReplyDraft
        {
            public SessionState Session;
            public WXMsg answer;
            public object kitem;

            internal void Send()
            {
                Session.User.SendMsg(answer, false);
            }
        }

        private sealed class AutoReplyJob
        {
            public SessionState Session;
            public string automsg;

            internal void Send()
            {
                Session.User.ProcessOutgoingMessage(Config.AutoAcceptDelay > 0 ? Config.AutoAcceptDelay : 1, automsg, Session.context.me.UserName, true);
            }
        }

        private sealed class AutoMsgJob
        {
            public SessionState Session;
            public string automsg;

            internal void Send()
            {
                Session.User.ProcessOutgoingMessage(Config.AutoAcceptDelay > 0 ? Config.AutoAcceptDelay : 1, automsg, Session.context.me.UserName, true);
            }
        }

        /// <summary>
        /// 群自动回复: 知识库有答案时回复到群里
        /// </summary>
        private sealed class RoomCallState
        {
            public WXUser owner;
            public ChatContext context;
            public WXMsg msg;
            public string room;

            internal void Run()
            {
                string answer = (string)GetKnowledgeAnswer(SynchKnowledgeData.Instance.SearchAnswer(msg.Content, msg.FromUserName));
                if (!string.IsNullOrEmpty(answer))
                {
                    owner.ProcessOutgoingMessage(1, answer, context.me.UserName);
                }
            }
        }

        private sealed class ContextCallState
        {
            public WXUser owner;
            public WXMsg msg;
            public ChatContext context;

            internal void Run()
            {
                string answer = (string)GetKnowledgeAnswer(SynchKnowledgeData.Instance.SearchAnswer(msg.Content, msg.FromUserName));
                if (!string.IsNullOrEmpty(answer))
                {
                    owner.ProcessOutgoingMessage(1, answer, context.me.UserName);
                }
            }
        }

        #endregion

        #region 代理

        internal static object GetChatContext(object owner) => GlobalContext.GetChatContext((string)owner);
        internal static object ResolveService(object owner) => ChatService.GetChatService((string)owner);
        internal static object GetContactUin(object user) => user == null ? null : ((WXUser)user).Uin;
        internal static object GetContactUserName(object user) => ((WXUser)user).UserName;
        internal static void MarkMsgIncoming(object msg, int value) => ((WXMsg)msg).Incoming = value;
        internal static bool IsNullOrEmpty(object text) => string.IsNullOrEmpty((string)text);
        internal static bool IsNullOrEmptyText(object text) => string.IsNullOrEmpty((string)text);
        internal static object GetMsgId(object msg) => ((WXMsg)msg).MsgId;
        internal static object GetMsgContent(object msg) => ((WXMsg)msg).Content;
        internal static DateTime GetMsgCreateTime(object msg) => ((WXMsg)msg).CreateTime;
        internal static int GetMsgType(object msg) => ((WXMsg)msg).Type;
        internal static int GetMsgAppMsgType(object msg) => ((WXMsg)msg).AppMsgType;
        internal static object GetMsgFromUserName(object msg) => ((WXMsg)msg).FromUserName;
        internal static void SetMsgGroupUser(object msg, object value) => ((WXMsg)msg).GroupUser = (string)value;
        internal static void SetMsgFromUserName(object msg, object value) => ((WXMsg)msg).FromUserName = (string)value;
        internal static void SetMsgToUserName(object msg, object value) => ((WXMsg)msg).ToUserName = (string)value;
        internal static void SetMsgReaded(object msg, bool value) => ((WXMsg)msg).Readed = value;
        internal static void SetMsgType(object msg, int value) => ((WXMsg)msg).Type = value;
        internal static void SetMsgCreateTime(object msg, DateTime value) => ((WXMsg)msg).CreateTime = value;
        internal static void SetMsgId(object msg, object value) => ((WXMsg)msg).MsgId = (string)value;
        internal static void SetMsgStatus(object msg, int value) => ((WXMsg)msg).Status = value;
        internal static void SetMsgIsRobotReply(object msg, int value) => ((WXMsg)msg).IsRobotReply = value;
        internal static void SetMsgContent(object msg, object value) => ((WXMsg)msg).Content = (string)value;
        internal static void SetMsgFileName(object msg, object value) => ((WXMsg)msg).FileName = (string)value;
        internal static void SetMsgFileSize(object msg, object value) => ((WXMsg)msg).FileSize = (string)value;
        internal static void SetMsgAppMsgType(object msg, int value) => ((WXMsg)msg).AppMsgType = value;
        internal static void SetSyncMsgFlag(object msg, int value) => ((SyncWXMsg)msg).flag = value;
        internal static void SetSyncMsgId(object msg, object value) => ((SyncWXMsg)msg).MsgId = (string)value;
        internal static void SetSyncMsgContent(object msg, object value) => ((SyncWXMsg)msg).Content = (string)value;
        internal static object GetSyncMsgContent(object msg) => ((SyncWXMsg)msg).Content;
        internal static void SetSyncMsgCreateTime(object msg, long value) => ((SyncWXMsg)msg).CreateTime = value;
        internal static void SetSyncMsgType(object msg, int value) => ((SyncWXMsg)msg).Type = value;
        internal static void SetSyncMsgOwner(object msg, object value) => ((SyncWXMsg)msg).Owner = (string)value;
        internal static void SetSyncMsgUserInfo(object msg, object value) => ((SyncWXMsg)msg).UserInfo = (SyncWXUser)value;
        internal static void SetSyncMsgAppMsgType(object msg, int value) => ((SyncWXMsg)msg).AppMsgType = value;
        internal static void SetSyncMsgGroupUser(object msg, object value) => ((SyncWXMsg)msg).GroupUser = (string)value;
        internal static object GetSyncMsgGroupUser(object msg) => ((SyncWXMsg)msg).GroupUser;
        internal static bool StringEquals(object first, object second) => string.Equals((string)first, (string)second);
        internal static int CompareStrings(object first, object second) => string.Compare((string)first, (string)second);
        internal static int GetItemCount(object dictionary) => ((ICollection)dictionary).Count;
        internal static object RegexMatch(object input, object pattern, RegexOptions options) => Regex.Match((string)input, (string)pattern, options);
        internal static bool IsMatchSuccess(object match) => ((Match)match).Success;
        internal static object GetMatchGroups(object match) => ((Match)match).Groups;
        internal static object GetGroupByIndex(object groups, int index) => ((GroupCollection)groups)[index];
        internal static object GetCaptureValue(object group) => ((Group)group).Value;
        internal static object RegexReplace(object input, object pattern, object replacement, RegexOptions options) => Regex.Replace((string)input, (string)pattern, (string)replacement, options);
        internal static object StringReplace(object text, object oldValue, object newValue) => string.IsNullOrEmpty((string)oldValue) ? text : ((string)text).Replace((string)oldValue, (string)newValue);
        internal static object ReplaceText(object text, object oldValue, object newValue) => StringReplace(text, oldValue, newValue);
        internal static object GetMemberDisplayName(object user) => string.IsNullOrEmpty(((WXUser)user).DisplayName) ? ((WXUser)user).NickName : ((WXUser)user).DisplayName;
        internal static object GetUserDisplayName(object user) => ((WXUser)user).DisplayName;
        internal static object GetSynchDataInstance() => SynchData.Instance;
        internal static void AddSyncMessage(object synch, object msg) => ((SynchData)synch).AddSyncWXMsg((SyncWXMsg)msg);
        internal static void InvokeMsgReceived(object handler, object msg) => ((MsgRecvedEventHandler)handler)((WXMsg)msg);
        internal static bool GetRobotReplyGroup() => Config.RobotReplyGroup;
        internal static string GetRobotEnterReply() => Config.RobotEnterReply;
        internal static string GetRobotName() => Config.RobotName;
        internal static string GetRobotReceiveSoundReply() => Config.RobotReceiveSoundReply;
        internal static int GetRobotAutoReplyOnce() => Config.RobotAutoReplyOnce;
        internal static string GetRobotNoAnswerReply() => Config.RobotNoAnswerReply;
        internal static object GetSynchKnowledgeInstance() => SynchKnowledgeData.Instance;
        internal static object GetKnowledgeAnswer(object kitem) => kitem == null ? null : ((Knowledge)kitem).answer;
        internal static void NotifyWxStatus(object service, object from, object to) => ((ChatService)service).WxInitChat((string)from, (string)to);
        internal static void RunAsynchronous(Action action, AsyncCallback callback, object state) => action.BeginInvoke(callback, state);
        internal static void BeginInvokeAction(Action action, AsyncCallback callback, object state) => action.BeginInvoke(callback, state);
        internal static string GetDefenderGroups() => Config.DefenderKeywords;
        internal static string GetGroupReplyGroups() => Config.GroupReplyGroups;
        internal static int GetQueueCount(object queue) => ((Queue<string>)queue).Count;
        internal static void ClearQueue(object queue) => ((Queue<string>)queue).Clear();
        internal static object BuildPushKey(object seq, object separator, object text) => string.Concat(seq, separator, text);
        internal static bool IsAutoPushed(object key) => Config.IsAutoPushed((string)key);
        internal static void RecordAutoPushLog(object key) => Config.RecordAutoPush((string)key);
        internal static bool IsNormalWxUser(object userName) => !string.IsNullOrEmpty((string)userName) && ((string)userName).StartsWith("@") && !((string)userName).StartsWith("@@");
        internal static object GetAutoMsgList() => Config.AutoMsgList;
        internal static bool AreDatesEqual(DateTime first, DateTime second) => first == second;
        internal static DateTime GetNow() => DateTime.Now;
        internal static void WriteLog(object text) => LogHelper.Log((string)text);
        internal static object JoinStrings(object first, object second) => string.Concat((string)first, (string)second);
        internal static object ConcatText(object first, object second) => string.Concat(first, second);
        internal static void SleepThread(int milliseconds) => Thread.Sleep(milliseconds);
        internal static bool IsImageContent(object content) => CheckData.IsPicContent((string)content);
        internal static bool IsFileContentValid(object content) => CheckData.IsFileContent((string)content);
        internal static object DownloadPic(object key) => FetchFileContent(key);
        internal static object GetFileSystemName(object info) => ((FileInfo)info).Name;
        internal static long GetFileLength(object info) => ((FileInfo)info).Length;
        internal static object GetSyncRoot(object table) => ((Hashtable)table).SyncRoot;
        internal static bool ContainsHashKey(object table, object key) => ((Hashtable)table).ContainsKey(key);
        internal static void AddHashEntry(object table, object key, object value) => ((Hashtable)table)[key] = value;
        internal static void SaveImageToStream(object image, object stream, object format) => ((Image)image).Save((Stream)stream, (ImageFormat)format);
        internal static object GetJpegImageFormat() => ImageFormat.Jpeg;
        internal static object ToBase64Text(object bytes) => Convert.ToBase64String((byte[])bytes);
        internal static object GetMemoryStreamBytes(object stream) => ((MemoryStream)stream).ToArray();
        internal static void DisposeObject(object value) => ((IDisposable)value).Dispose();
        internal static void ExitMonitor(object value) => Monitor.Exit(value);
        internal static object GetMsgImage(object service, object msgId, bool small) => ((ChatService)service).GetImage((string)msgId, small);
        internal static double CheckDoubleValue(object text) { double value; return double.TryParse((string)text, out value) ? value : 0d; }
        internal static object GetGroupMonitorTimeSpan() => Config.GroupMonitorTimeSpan;
        internal static object ReadExcelToDataTable(object path, object sheet) => NPOIHelper.ExcelToDataTable((string)path, (string)sheet);
        internal static object GetMonitorData(object monitor) => ((DataGroupMonitor)monitor).Tables[0];
        internal static object FindMonitorByName(object table, object name) => ((DataTable)table).Rows.Find(name);
        internal static object CreateMonitorRow(object table) => ((DataTable)table).NewRow();
        internal static object BuildCacheKey(object owner, object name) => Path.Combine((string)owner, (string)name);
        internal static object GetOwnerCacheKey(object owner) => (string)owner;

        /// <summary>
        /// 回复内容所指的本地文件: 已存在的路径, 或缓存目录下的文件名; 找不到为空
        /// </summary>
        internal static object FetchFileContent(object key)
        {
            string path = (string)key;
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            if (File.Exists(path))
            {
                return path;
            }
            string cached = Path.Combine(Config.CacheDir, Path.GetFileName(path));
            return File.Exists(cached) ? cached : string.Empty;
        }

        internal static object ResizeImageToWidth(object image, int width)
        {
            Image source = (Image)image;
            int height = Math.Max(1, source.Height * width / Math.Max(1, source.Width));
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, width, height);
            }
            return bitmap;
        }

        #endregion
    }
}
