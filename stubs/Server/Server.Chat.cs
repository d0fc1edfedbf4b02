// Stand-in for the chat service's web protocol (not rebuilt here): it answers exactly the calls ChatService makes.
// Family: chat. The accounts and their contacts come from chat.json in the data folder. The QR sign-in is a plain
// stand-in that confirms by itself: each QR code is bound to the next account in turn, the first check answers
// "scanned" and the next one "confirmed". Sessions, messages, remarks and rooms are kept in memory from the requests:
// a sent message is stored and shows up in the addressee's next sync (when the addressee is one of the accounts),
// a revoke removes it, and chat/post lets a try post a message from a contact to an account, or a
// friend request (type 37) from a new user, whom chat/verifyuser's accept then makes a contact.
// The chat records the client hands on (SyncWXMsg.ashx) are kept as well; they are the site's chat history.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WeChat.StandIn
{
    /// <summary>One contact of an account in chat.json.</summary>
    public sealed class StandInContact
    {
        public string UserName { get; set; }
        public string NickName { get; set; }
        public string RemarkName { get; set; } = "";
        public string Sex { get; set; } = "0";
        public string Province { get; set; } = "";
        public string City { get; set; } = "";
        public string Signature { get; set; } = "";
        public string Alias { get; set; } = "";
        public int ContactFlag { get; set; } = 3;
        public int VerifyFlag { get; set; }
        public List<string> Members { get; set; } = new List<string>();
    }

    /// <summary>One chat account of chat.json.</summary>
    public sealed class StandInChatAccount
    {
        public string Uin { get; set; }
        public string UserName { get; set; }
        public string NickName { get; set; }
        public List<StandInContact> Contacts { get; set; } = new List<StandInContact>();
    }

    /// <summary>One message as the server keeps it.</summary>
    public sealed class StandInChatMessage
    {
        public long Seq;
        public string MsgId;
        public string ClientMsgId;
        public string From;
        public string To;
        public string Content;
        public int Type;
        public string MediaId = "";
        public long CreateTime;
        /// <summary>The new user asking to be a friend (a type 37 friend request), or null.</summary>
        public StandInContact Requester;
    }

    public partial class StandInServer
    {
        private const int SyncCheckHold = 25000;

        private sealed class ChatSession
        {
            public StandInChatAccount Account;
            public string Sid;
            public string Skey;
            public string PassTicket;
            public long SyncedSeq;
        }

        private sealed class PendingLogin
        {
            public StandInChatAccount Account;
            public int Checks;
            public string Ticket;
        }

        private readonly object chatSync = new object();
        private List<StandInChatAccount> chatAccounts = new List<StandInChatAccount>();
        private readonly Dictionary<string, PendingLogin> pendingLogins = new Dictionary<string, PendingLogin>();
        private readonly Dictionary<string, ChatSession> chatSessions = new Dictionary<string, ChatSession>();
        private readonly Dictionary<string, List<StandInChatMessage>> inboxes = new Dictionary<string, List<StandInChatMessage>>();
        private readonly List<StandInChatMessage> sentMessages = new List<StandInChatMessage>();
        private readonly List<JToken> syncedRecords = new List<JToken>();
        private long chatSeq;
        private long msgIdSeq = 1000000;
        private int nextAccount;

        /// <summary>The chat records handed on through SyncWXMsg.ashx, in arrival order.</summary>
        public List<JToken> SyncedRecords
        {
            get { lock (chatSync) { return new List<JToken>(syncedRecords); } }
        }

        private void RegisterChatRoutes()
        {
            LoadChatAccounts();
            Route("chat/login", ChatLogin);
            Route("chat/qrcode", ChatQRCode);
            Route("chat/logincheck", ChatLoginCheck);
            Route("chat/confirm", ChatConfirm);
            Route("chat/init", ChatInit);
            Route("chat/logout", ChatLogout);
            Route("chat/synccheck", ChatSyncCheck);
            Route("chat/sync", ChatSyncRoute);
            Route("chat/getcontact", ChatGetContact);
            Route("chat/batchgetcontact", ChatBatchGetContact);
            Route("chat/sendmsg", r => ChatSend(r, 0));
            Route("chat/sendmsgimg", r => ChatSend(r, 3));
            Route("chat/revokemsg", ChatRevoke);
            Route("chat/oplog", ChatOplog);
            Route("chat/verifyuser", ChatVerifyUser);
            Route("chat/createroom", ChatCreateRoom);
            Route("chat/updateroom", ChatUpdateRoom);
            Route("chat/statusnotify", ChatStatusNotify);
            Route("chat/getmedia", r => new StandInReply { Status = 404, Json = new { state = "no such media" } });
            Route("chat/geticon", ChatIcon);
            Route("chat/post", ChatPost);
            Route("SyncWXMsg.ashx", SyncWXMsg);
        }

        private void LoadChatAccounts()
        {
            string file = Path.Combine(DataFolder, "chat.json");
            JObject json = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null;
            List<StandInChatAccount> loaded = json == null || json["Accounts"] == null
                ? new List<StandInChatAccount>()
                : json["Accounts"].ToObject<List<StandInChatAccount>>();
            lock (chatSync)
            {
                chatAccounts = loaded;
            }
        }

        private static object Ret(int ret, string errMsg = "")
        {
            return new { BaseResponse = new { Ret = ret, ErrMsg = errMsg } };
        }

        private static JObject ParseBody(StandInRequest r)
        {
            try
            {
                return string.IsNullOrEmpty(r.Body) ? null : JObject.Parse(r.Body);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>The session named by uin and sid in the JSON BaseRequest, or else in the query or form.</summary>
        private ChatSession FindChatSession(StandInRequest r, JObject body)
        {
            string uin = r.Form["uin"];
            string sid = r.Form["sid"];
            JToken baseRequest = body == null ? null : body["BaseRequest"];
            if (baseRequest != null)
            {
                uin = (string)baseRequest["Uin"] ?? uin;
                sid = (string)baseRequest["Sid"] ?? sid;
            }
            lock (chatSync)
            {
                ChatSession session;
                return sid != null && chatSessions.TryGetValue(sid, out session) && session.Account.Uin == uin ? session : null;
            }
        }

        private StandInChatAccount AccountByUserName(string userName)
        {
            return chatAccounts.FirstOrDefault(a => a.UserName == userName);
        }

        // chat/login: a new QR code, bound to the next account in turn.
        private object ChatLogin(StandInRequest r)
        {
            lock (chatSync)
            {
                if (chatAccounts.Count == 0)
                {
                    return new { uuid = (string)null };
                }
                string uuid = Guid.NewGuid().ToString("N");
                pendingLogins[uuid] = new PendingLogin { Account = chatAccounts[nextAccount++ % chatAccounts.Count] };
                return new { uuid };
            }
        }

        // chat/qrcode?uuid: a picture drawn from the uuid.
        private object ChatQRCode(StandInRequest r)
        {
            return new StandInReply { Bytes = Pattern(r.Form["uuid"] ?? "", 21, 8), ContentType = "image/png" };
        }

        // chat/geticon?username: a small picture drawn from the user name.
        private object ChatIcon(StandInRequest r)
        {
            return new StandInReply { Bytes = Pattern(r.Form["username"] ?? "", 5, 8), ContentType = "image/png" };
        }

        private static byte[] Pattern(string text, int cells, int cellSize)
        {
            Random random = new Random(text.GetHashCode());
            using (Bitmap bitmap = new Bitmap(cells * cellSize, cells * cellSize))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    for (int x = 0; x < cells; x++)
                    {
                        for (int y = 0; y < cells; y++)
                        {
                            if (random.Next(2) == 1)
                            {
                                g.FillRectangle(Brushes.Black, x * cellSize, y * cellSize, cellSize, cellSize);
                            }
                        }
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bitmap.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        // chat/logincheck?uuid: 201 (scanned) at the first check, then 200 with the confirm address.
        private object ChatLoginCheck(StandInRequest r)
        {
            lock (chatSync)
            {
                PendingLogin login;
                if (r.Form["uuid"] == null || !pendingLogins.TryGetValue(r.Form["uuid"], out login))
                {
                    return new { code = 400 };
                }
                if (login.Checks++ == 0)
                {
                    return new { code = 201 };
                }
                login.Ticket = Guid.NewGuid().ToString("N");
                return new { code = 200, redirect_uri = BaseUrl + "chat/confirm?uuid=" + r.Form["uuid"] + "&ticket=" + login.Ticket };
            }
        }

        // chat/confirm?uuid&ticket: opens the session, sets the cookies wxuin and wxsid.
        private object ChatConfirm(StandInRequest r)
        {
            lock (chatSync)
            {
                PendingLogin login;
                string uuid = r.Form["uuid"];
                if (uuid == null || !pendingLogins.TryGetValue(uuid, out login) || login.Ticket == null || login.Ticket != r.Form["ticket"])
                {
                    return new { ret = 1 };
                }
                pendingLogins.Remove(uuid);
                ChatSession session = new ChatSession
                {
                    Account = login.Account,
                    Sid = Guid.NewGuid().ToString("N").Substring(0, 16),
                    Skey = "@crypt_" + Guid.NewGuid().ToString("N").Substring(0, 8),
                    PassTicket = Guid.NewGuid().ToString("N"),
                    SyncedSeq = chatSeq,
                };
                chatSessions[session.Sid] = session;
                StandInReply reply = new StandInReply
                {
                    Json = new { ret = 0, skey = session.Skey, wxsid = session.Sid, wxuin = session.Account.Uin, pass_ticket = session.PassTicket },
                };
                DateTime expires = DateTime.Now.AddDays(1);
                reply.Cookies.Add(new Cookie("wxuin", session.Account.Uin) { Expires = expires });
                reply.Cookies.Add(new Cookie("wxsid", session.Sid) { Expires = expires });
                return reply;
            }
        }

        private object ChatInit(StandInRequest r)
        {
            ChatSession session = FindChatSession(r, ParseBody(r));
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            StandInChatAccount a = session.Account;
            return new
            {
                BaseResponse = new { Ret = 0, ErrMsg = "" },
                User = new { Uin = a.Uin, UserName = a.UserName, NickName = a.NickName, HeadImgUrl = "/chat/geticon?seq=1&username=" + a.UserName, RemarkName = "", Sex = "0", Signature = "" },
                Count = 0,
                ContactList = new object[0],
                SyncKey = SyncKey(session.SyncedSeq),
            };
        }

        private static object SyncKey(long seq)
        {
            return new { Count = 1, List = new[] { new { Key = 1, Val = seq } } };
        }

        // chat/logout: ends the session.
        private object ChatLogout(StandInRequest r)
        {
            lock (chatSync)
            {
                ChatSession session = FindChatSession(r, null);
                if (session != null)
                {
                    chatSessions.Remove(session.Sid);
                    Monitor.PulseAll(chatSync);
                }
            }
            return Ret(0);
        }

        private List<StandInChatMessage> Inbox(string uin)
        {
            List<StandInChatMessage> inbox;
            if (!inboxes.TryGetValue(uin, out inbox))
            {
                inbox = new List<StandInChatMessage>();
                inboxes[uin] = inbox;
            }
            return inbox;
        }

        // chat/synccheck?uin&sid&synckey: a keep-alive that is held for SyncCheckHold and then tells whether
        // messages newer than the sync key wait (selector 2); the messages themselves come by chat/sync.
        // It answers at once with retcode 1101 when the session is not (or no longer) signed in.
        private object ChatSyncCheck(StandInRequest r)
        {
            long since = 0;
            string synckey = r.Form["synckey"] ?? "";
            foreach (string pair in synckey.Split('|'))
            {
                int underscore = pair.IndexOf('_');
                if (underscore > 0 && pair.Substring(0, underscore) == "1")
                {
                    long.TryParse(pair.Substring(underscore + 1), out since);
                }
            }
            DateTime until = DateTime.Now.AddMilliseconds(SyncCheckHold);
            lock (chatSync)
            {
                while (true)
                {
                    ChatSession session = FindChatSession(r, null);
                    if (session == null)
                    {
                        return new { retcode = "1101", selector = "0" };
                    }
                    TimeSpan left = until - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        return new { retcode = "0", selector = Inbox(session.Account.Uin).Any(m => m.Seq > since) ? "2" : "0" };
                    }
                    Monitor.Wait(chatSync, left);
                }
            }
        }

        // chat/sync: the messages newer than the sync key; SyncResult.Code 13 when the session has ended.
        private object ChatSyncRoute(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return new { BaseResponse = new { Ret = 1101, ErrMsg = "not signed in" }, SyncResult = new { Code = "13" } };
            }
            long since = 0;
            JToken list = body == null ? null : body.SelectToken("SyncKey.List");
            if (list != null)
            {
                foreach (JToken key in list)
                {
                    if ((int)key["Key"] == 1)
                    {
                        since = (long)key["Val"];
                    }
                }
            }
            lock (chatSync)
            {
                List<StandInChatMessage> messages = Inbox(session.Account.Uin).Where(m => m.Seq > since).OrderBy(m => m.Seq).ToList();
                long newest = messages.Count == 0 ? since : messages.Max(m => m.Seq);
                session.SyncedSeq = Math.Max(session.SyncedSeq, newest);
                return new
                {
                    BaseResponse = new { Ret = 0, ErrMsg = "" },
                    AddMsgCount = messages.Count,
                    AddMsgList = messages.Select(ToSyncMessage).ToArray(),
                    ModContactCount = 0,
                    ModContactList = new object[0],
                    DelContactCount = 0,
                    DelContactList = new object[0],
                    SyncKey = SyncKey(newest),
                };
            }
        }

        private static object ToSyncMessage(StandInChatMessage m)
        {
            return new
            {
                MsgId = m.MsgId,
                FromUserName = m.From,
                ToUserName = m.To,
                MsgType = m.Type,
                Content = m.Content,
                AppMsgType = 0,
                ForwardFlag = 0,
                StatusNotifyCode = 0,
                StatusNotifyUserName = "",
                VoiceLength = 0,
                PlayLength = 0,
                FileName = "",
                FileSize = "",
                MediaId = m.MediaId,
                Url = "",
                CreateTime = m.CreateTime,
                RecommendInfo = new { UserName = m.Requester == null ? "" : m.Requester.UserName, NickName = m.Requester == null ? "" : m.Requester.NickName, QQNum = 0, Province = "", City = "", Content = m.Requester == null ? "" : m.Content, Signature = "", Alias = "", Scene = 0, VerifyFlag = 0, AttrStatus = 0, Sex = 0, Ticket = m.Requester == null ? "" : m.MsgId, OpCode = m.Requester == null ? 0 : 2 },
            };
        }

        private object ToContact(StandInChatAccount account, StandInContact c)
        {
            bool room = c.UserName.StartsWith("@@");
            return new
            {
                UserName = c.UserName,
                NickName = c.NickName ?? "",
                HeadImgUrl = "/chat/geticon?seq=" + (Math.Abs(c.UserName.GetHashCode()) % 100000 + 1) + "&username=" + c.UserName,
                RemarkName = c.RemarkName ?? "",
                DisplayName = "",
                PYQuanPin = "",
                RemarkPYQuanPin = "",
                Sex = c.Sex ?? "0",
                Signature = c.Signature ?? "",
                Alias = c.Alias ?? "",
                City = c.City ?? "",
                Province = c.Province ?? "",
                ContactFlag = c.ContactFlag,
                Statues = 0,
                VerifyFlag = c.VerifyFlag,
                OwnerUin = room ? account.Uin : "0",
                IsOwner = room ? 1 : 0,
                MemberCount = c.Members.Count,
                MemberList = c.Members.Select(name => (object)new
                {
                    Uin = 0,
                    UserName = name,
                    NickName = NickNameOf(account, name),
                    DisplayName = "",
                    AttrStatus = 0,
                }).ToArray(),
            };
        }

        private string NickNameOf(StandInChatAccount account, string userName)
        {
            if (userName == account.UserName)
            {
                return account.NickName;
            }
            StandInContact c = account.Contacts.FirstOrDefault(x => x.UserName == userName);
            return c == null ? "" : c.NickName;
        }

        // chat/getcontact?seq: the whole list in one page (Seq 0 = last page).
        private object ChatGetContact(StandInRequest r)
        {
            ChatSession session = FindChatSession(r, null);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                object[] list = session.Account.Contacts.Select(c => ToContact(session.Account, c)).ToArray();
                return new { BaseResponse = new { Ret = 0, ErrMsg = "" }, MemberCount = list.Length, MemberList = list, Seq = 0 };
            }
        }

        // chat/batchgetcontact: the contacts asked for that the account has.
        private object ChatBatchGetContact(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                List<object> list = new List<object>();
                foreach (JToken item in (JArray)body["List"] ?? new JArray())
                {
                    StandInContact c = session.Account.Contacts.FirstOrDefault(x => x.UserName == (string)item["UserName"]);
                    if (c != null)
                    {
                        list.Add(ToContact(session.Account, c));
                    }
                }
                return new { BaseResponse = new { Ret = 0, ErrMsg = "" }, Count = list.Count, ContactList = list };
            }
        }

        // Stores a message for the account uin and wakes the sync checks.
        private StandInChatMessage Deliver(string uin, string from, string to, string content, int type, string clientMsgId, string mediaId)
        {
            StandInChatMessage m = new StandInChatMessage
            {
                Seq = ++chatSeq,
                MsgId = (++msgIdSeq).ToString(),
                ClientMsgId = clientMsgId,
                From = from,
                To = to,
                Content = content ?? "",
                Type = type,
                MediaId = mediaId ?? "",
                CreateTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds,
            };
            if (uin != null)
            {
                Inbox(uin).Add(m);
                Monitor.PulseAll(chatSync);
            }
            return m;
        }

        // chat/sendmsg (text, Msg.Type from the request) and chat/sendmsgimg (type 3 with Msg.MediaId).
        private object ChatSend(StandInRequest r, int type)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            JToken msg = body["Msg"];
            string from = (string)msg["FromUserName"];
            string to = (string)msg["ToUserName"];
            lock (chatSync)
            {
                if (from != session.Account.UserName || (AccountByUserName(to) == null && !session.Account.Contacts.Any(c => c.UserName == to)))
                {
                    return Ret(1204, "unknown addressee");
                }
                StandInChatAccount addressee = AccountByUserName(to);
                StandInChatMessage m = Deliver(addressee == null ? null : addressee.Uin, from, to, (string)msg["Content"], type == 0 ? (int)msg["Type"] : type, (string)msg["ClientMsgId"], (string)msg["MediaId"]);
                sentMessages.Add(m);
                return new { BaseResponse = new { Ret = 0, ErrMsg = "" }, MsgID = m.MsgId, LocalID = (string)msg["LocalID"] };
            }
        }

        // chat/revokemsg (form): removes a message the account sent, by SvrMsgId and ClientMsgId.
        private object ChatRevoke(StandInRequest r)
        {
            ChatSession session = FindChatSession(r, null);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                StandInChatMessage m = sentMessages.FirstOrDefault(x => x.MsgId == r.Form["SvrMsgId"] && x.ClientMsgId == r.Form["ClientMsgId"] && x.From == session.Account.UserName);
                if (m == null)
                {
                    return Ret(1, "no such message");
                }
                sentMessages.Remove(m);
                StandInChatAccount addressee = AccountByUserName(m.To);
                if (addressee != null)
                {
                    Inbox(addressee.Uin).Remove(m);
                }
                return Ret(0);
            }
        }

        // chat/oplog: CmdId 2 sets the remark name, CmdId 3 pins (OP 1) or unpins (OP 0) a contact.
        private object ChatOplog(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                StandInContact c = session.Account.Contacts.FirstOrDefault(x => x.UserName == (string)body["UserName"]);
                if (c == null)
                {
                    return Ret(1, "no such contact");
                }
                int cmd = (int?)body["CmdId"] ?? 0;
                if (cmd == 2)
                {
                    c.RemarkName = (string)body["RemarkName"] ?? "";
                }
                else if (cmd == 3)
                {
                    c.ContactFlag = (int?)body["OP"] == 1 ? c.ContactFlag | 2048 : c.ContactFlag & ~2048;
                }
                else
                {
                    return Ret(1, "unknown command");
                }
                return Ret(0);
            }
        }

        // chat/verifyuser: Opcode 3 accepts a friend request (the user becomes a contact, a requester
        // of chat/post with the nickname it gave),
        // Opcode 2 sends one (kept as a contact of the asked account when it is one of the accounts).
        private object ChatVerifyUser(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            string userName = (string)body.SelectToken("VerifyUserList[0].Value");
            if (string.IsNullOrEmpty(userName))
            {
                return Ret(1, "no user");
            }
            lock (chatSync)
            {
                int opcode = (int?)body["Opcode"] ?? 0;
                if (opcode == 2) friendRequests.Add(new StandInFriendRequest { From = session.Account.UserName, To = userName, Content = (string)body["VerifyContent"] ?? "" });
                if (opcode == 3 && !session.Account.Contacts.Any(c => c.UserName == userName))
                {
                    StandInChatAccount other = AccountByUserName(userName);
                    StandInContact requester;
                    session.Account.Contacts.Add(friendRequesters.TryGetValue(userName, out requester) ? requester : new StandInContact { UserName = userName, NickName = other == null ? "" : other.NickName });
                }
                return Ret(0);
            }
        }

        // chat/createroom: a new room with the account and the members.
        private object ChatCreateRoom(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                StandInContact room = new StandInContact { UserName = "@@" + Guid.NewGuid().ToString("N"), NickName = (string)body["Topic"] ?? "" };
                room.Members.Add(session.Account.UserName);
                foreach (JToken m in (JArray)body["MemberList"] ?? new JArray())
                {
                    room.Members.Add((string)m["UserName"]);
                }
                session.Account.Contacts.Add(room);
                // ErrMsg "[]" is the clean answer the client's group tools look for.
                return new { BaseResponse = new { Ret = 0, ErrMsg = "[]" }, ChatRoomName = room.UserName, Topic = room.NickName, TopicName = room.NickName, MemberCount = room.Members.Count, MemberList = room.Members.Select(n => RoomMember(session.Account, n)).ToArray() };
            }
        }

        // chat/updateroom?fun=addmember: adds the ','-separated AddMemberList to the room.
        private object ChatUpdateRoom(StandInRequest r)
        {
            JObject body = ParseBody(r);
            ChatSession session = FindChatSession(r, body);
            if (session == null)
            {
                return Ret(1101, "not signed in");
            }
            lock (chatSync)
            {
                StandInContact room = session.Account.Contacts.FirstOrDefault(x => x.UserName == (string)body["ChatRoomName"] && x.UserName.StartsWith("@@"));
                if (room == null || r.Form["fun"] != "addmember")
                {
                    return Ret(1, "no such room");
                }
                foreach (string name in ((string)body["AddMemberList"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!room.Members.Contains(name))
                    {
                        room.Members.Add(name);
                    }
                }
                return new { BaseResponse = new { Ret = 0, ErrMsg = "" }, MemberCount = room.Members.Count, MemberList = room.Members.Select(n => RoomMember(session.Account, n)).ToArray() };
            }
        }

        private object ChatStatusNotify(StandInRequest r)
        {
            return FindChatSession(r, ParseBody(r)) == null ? Ret(1101, "not signed in") : Ret(0);
        }

        // The new users who asked to be a friend (chat/post type 37), by user name.
        private readonly Dictionary<string, StandInContact> friendRequesters = new Dictionary<string, StandInContact>();

        // chat/post (form, for tries): uin = the account, from = one of its contacts, content, type (default 1);
        // for a friend request (type 37) from and nickname name the new user, who is not a contact yet.
        private object ChatPost(StandInRequest r)
        {
            lock (chatSync)
            {
                int type;
                if (!int.TryParse(r.Form["type"], out type))
                {
                    type = 1;
                }
                StandInChatAccount account = chatAccounts.FirstOrDefault(a => a.Uin == r.Form["uin"] || a.UserName == r.Form["uin"]);
                if (account == null || string.IsNullOrEmpty(r.Form["from"]) || type != 37 && !account.Contacts.Any(c => c.UserName == r.Form["from"]))
                {
                    return new { msg = "unknown account or contact" };
                }
                StandInContact requester = type == 37 ? new StandInContact { UserName = r.Form["from"], NickName = r.Form["nickname"] ?? "" } : null;
                StandInChatMessage m = Deliver(account.Uin, requester == null ? r.Form["from"] : "fmessage", account.UserName, r.Form["content"], type, null, null);
                if (requester != null)
                {
                    m.Requester = requester;
                    friendRequesters[requester.UserName] = requester;
                }
                return new { msg = "success", MsgID = m.MsgId };
            }
        }

        // SyncWXMsg.ashx (form): the chat records a signed-in operator hands on.
        private object SyncWXMsg(StandInRequest r)
        {
            StandInOperator op = SessionOperator(r.Form["session"]);
            if (op == null)
            {
                return new { msg = "not signed in" };
            }
            JArray data;
            try
            {
                data = JArray.Parse(r.Form["data"] ?? "[]");
            }
            catch (JsonException)
            {
                return new { msg = "bad data" };
            }
            foreach (JObject record in data.OfType<JObject>())
            {
                // Who handed it on, for the history download (Server.History.cs).
                record["SiteID"] = op.SiteID;
                record["OperatorID"] = op.OperatorID;
                record["OperatorName"] = op.Name;
                record["DepartmentID"] = op.DepartmentID.ToString();
            }
            lock (chatSync)
            {
                syncedRecords.AddRange(data);
            }
            return new { msg = "success" };
        }
    }
}
