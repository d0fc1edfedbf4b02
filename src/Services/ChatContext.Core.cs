/*
 * One signed-in account's chat session: its uin, its own user (me), the full and the recent
 * contact lists, the sync state, start and stop of the sync loop (RunSyncLoop on its own thread,
 * which starts SyncChatSession), and the events the main window and the lists subscribe to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        public string uin = string.Empty;

        /// <summary>
        /// 登录的账号自己
        /// </summary>
        public WXUser me;

        public int seq;

        public bool RestoreChatList;

        /// <summary>
        /// 恢复上次的聊天列表
        /// </summary>
        public bool ShareFriendMsgOpen = true;

        /// <summary>
        /// 隐藏群聊
        /// </summary>
        public bool HideRoomContact;

        /// <summary>
        /// 隐藏系统账号(文件传输助手等)
        /// </summary>
        public bool HideConstant = true;

        public bool IsSyncContactListFinished;

        public List<object> Contact_All = new List<object>();

        public List<object> Contact_Latest = new List<object>();

        private List<object> pinnedContacts = new List<object>();

        private readonly List<string> BatchGetContacts = new List<string>();

        private readonly List<string> NotifiedUsers = new List<string>();

        private readonly List<string> Recommends = new List<string>();

        private volatile bool isRunning;

        private bool threadStarted;

        private Thread mainThread;

        private Thread syncThread;

        private ChatStatus chatStatus = ChatStatus.offline;

        private WXSyncStopEventHandler syncStopHandler;

        private WXChatListSyncEventHandler chatListSyncHandler;

        private WXTopChatEventHandler topChatHandler;

        private WXSyncUpdateEventHandler contactRemovedHandler;

        private WXSyncUpdateEventHandler contactUpdatedHandler;

        private WXSyncUpdateEventHandler newChatHandler;

        private WXSyncEventHandler messageReceivedHandler;

        /// <summary>
        /// 联系人已载入
        /// </summary>
        public event WXSyncLocalDataEventHandler WXSyncLocalData;

        public event WXSyncStopEventHandler SyncStop
        {
            add { syncStopHandler += value; }
            remove { syncStopHandler -= value; }
        }

        public event WXChatListSyncEventHandler ChatListSync
        {
            add { chatListSyncHandler += value; }
            remove { chatListSyncHandler -= value; }
        }

        public event WXTopChatEventHandler TopChat
        {
            add { topChatHandler += value; }
            remove { topChatHandler -= value; }
        }

        public event WXSyncUpdateEventHandler ContactRemoved
        {
            add { contactRemovedHandler += value; }
            remove { contactRemovedHandler -= value; }
        }

        public event WXSyncUpdateEventHandler ContactUpdated
        {
            add { contactUpdatedHandler += value; }
            remove { contactUpdatedHandler -= value; }
        }

        public event WXSyncUpdateEventHandler NewChat
        {
            add { newChatHandler += value; }
            remove { newChatHandler -= value; }
        }

        public event WXSyncEventHandler MessageReceived
        {
            add { messageReceivedHandler += value; }
            remove { messageReceivedHandler -= value; }
        }

        public ChatContext(string uin, WXUser me)
        {
            this.uin = uin;
            this.me = me;
        }

        public WXUser CurrentUser
        {
            get { return me; }
        }

        public ChatStatus Status
        {
            get { return chatStatus; }
        }

        /// <summary>
        /// The sync loop's thread is alive.
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning && mainThread != null && mainThread.IsAlive; }
        }

        /// <summary>
        /// 开始同步: 载入联系人, 同步检查与同步消息
        /// </summary>
        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            isRunning = true;
            chatStatus = ChatStatus.online;
            mainThread = new Thread(RunSyncLoop);
            mainThread.IsBackground = true;
            mainThread.Start();
        }

        public void Stop()
        {
            isRunning = false;
            chatStatus = ChatStatus.offline;
        }

        private WXUser GetRandomContact()
        {
            List<WXUser> users;
            lock (Contact_All)
            {
                users = Contact_All.OfType<WXUser>().Where(IsNormalUser).ToList();
            }
            return users.Count == 0 ? null : users[new Random().Next(users.Count)];
        }

        /// <summary>
        /// 把联系人信息交给同步数据
        /// </summary>
        private void StartSyncLocal()
        {
            List<WXUser> users;
            lock (Contact_All)
            {
                users = Contact_All.OfType<WXUser>().ToList();
            }
            Thread thread = new Thread(() =>
            {
                foreach (WXUser user in users)
                {
                    user.DataToBase(1, uin, user.SyncUser);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 加入最近联系人; 已在其中时返回false
        /// </summary>
        private bool AddToLatest(WXUser user)
        {
            if (GetContactInLatest(user.UserName) != null)
            {
                return false;
            }
            return InsertToLatest(0, user);
        }

        /// <summary>
        /// 把消息交给会话: 自己发的(其他设备)只显示, 收到的由联系人接收
        /// </summary>
        private void AddToLatestCommand(WXUser user, WXMsg msg, bool self = false)
        {
            if (self)
            {
                user.SendMsg(msg, true);
            }
            else
            {
                user.ReceiveMsg(msg);
            }
        }

        /// <summary>
        /// 系统账号: 不以@开头的用户名
        /// </summary>
        private bool IsConstantCharacter(string userName)
        {
            return !string.IsNullOrEmpty(userName) && !userName.StartsWith("@");
        }

        private bool IsConstantCharacter(WXUser user)
        {
            return IsConstantCharacter(user.UserName);
        }

        private bool IsMe(WXUser user)
        {
            return me != null && string.Compare(user.UserName, me.UserName) == 0;
        }

        private bool IsHideConstant()
        {
            return HideConstant;
        }

        private bool IsRoomContactHidden()
        {
            return HideRoomContact;
        }

        private static bool IsUserName(string userName)
        {
            return !string.IsNullOrEmpty(userName) && userName.StartsWith("@");
        }

        private static bool IsNormalUser(WXUser user)
        {
            return user != null && IsUserName(user.UserName) && !user.isRoomContact() && !user.isBrandContact;
        }

        private void AddToBatchGetContacts(string userName)
        {
            lock (BatchGetContacts)
            {
                if (!BatchGetContacts.Contains(userName))
                {
                    BatchGetContacts.Add(userName);
                }
            }
        }

        /// <summary>
        /// 当前会话的提示文字; 没有
        /// </summary>
        private object GetCurrentSession()
        {
            return null;
        }

        private bool IsRecommendEnabled()
        {
            return Config.AutoAccept;
        }

        /// <summary>
        /// 自动通过好友请求: 等待AutoAcceptDelay秒后验证
        /// </summary>
        private void GetIndividualCardThread(WXMsg msg)
        {
            RecommendMsg recommend = msg.RecommendInfo;
            Thread thread = new Thread(() =>
            {
                Thread.Sleep(Config.AutoAcceptDelay * 1000);
                ChatService service = ChatService.GetChatService(uin);
                if (service != null && service.WxVerifyUser(recommend.UserName, recommend.Ticket))
                {
                    // 新好友: 收到其第一条消息时以自动回复内容应答 (WXUser.ReceiveMsg)
                    WXUser friend = new WXUser { Owner = uin, UserName = recommend.UserName, NickName = recommend.NickName, Province = recommend.Province, City = recommend.City, Signature = recommend.Signature, Alias = recommend.Alias, Sex = recommend.Sex.ToString() };
                    friend.IsNewFriend = true;
                    friend.AutoReplyMsgQueue.Enqueue(Config.AutoReplyContent);
                    AddToAll(friend);
                    AddToBatchGetContacts(recommend.UserName);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private WXUser GetNewsApp()
        {
            return GetContactInAll("newsapp") as WXUser;
        }

        private WXUser FindContactInContract(string userName)
        {
            return GetContactInAll(userName) as WXUser;
        }

        private static UserItem GetCacheUserItem(string nickName, string alias, long seq, string owner)
        {
            return LocalDataManage.GetUserItemByNickNameSeq(nickName, alias, seq, owner);
        }

        private static UserItem GetCacheUserItem(string nickName, string alias, string owner)
        {
            return LocalDataManage.GetUserItemByNickName(nickName, alias, owner);
        }

        /// <summary>
        /// 最近联系人 (副本)
        /// </summary>
        public List<object> GetLatestContacts()
        {
            lock (Contact_Latest)
            {
                return new List<object>(Contact_Latest);
            }
        }

        /// <summary>
        /// 通讯录按分组排好: 没有分组的联系人在前, 然后每个分组一个标题和它的联系人;
        /// showAll 为 false 时按设置隐藏群聊和系统账号
        /// </summary>
        public List<object> Get_Contact_All_Format(bool showAll)
        {
            List<object> users;
            lock (Contact_All)
            {
                users = Contact_All.Where(c => c is WXUser && (showAll || !((((WXUser)c).IsRoomContact() && IsRoomContactHidden()) || (IsConstantCharacter((WXUser)c) && IsHideConstant())))).ToList();
            }
            return FormatByCategory(users);
        }

        /// <summary>
        /// 模糊查询, 结果按分组排好
        /// </summary>
        public List<object> Search_Contact_All_Format(string key)
        {
            List<object> users;
            lock (Contact_All)
            {
                users = SearchContact(key);
            }
            return FormatByCategory(users);
        }

        private static List<object> FormatByCategory(List<object> users)
        {
            List<string> categories = Config.GetCategoryList();
            foreach (WXUser user in users)
            {
                if (!string.IsNullOrEmpty(user.Category) && !categories.Contains(user.Category))
                {
                    categories.Add(user.Category);
                }
            }
            List<object> list = users.Where(u => string.IsNullOrEmpty(((WXUser)u).Category)).ToList();
            foreach (string category in categories)
            {
                List<object> members = users.Where(u => ((WXUser)u).Category == category).ToList();
                if (members.Count == 0)
                {
                    continue;
                }
                list.Add(new SearchListGroupItem(category));
                list.AddRange(members);
            }
            return list;
        }

        /// <summary>
        /// 联系人同步完成, 通知联系人列表
        /// </summary>
        private void OpenContactHandler()
        {
            chatListSyncHandler?.Invoke(uin);
        }
    }
}
