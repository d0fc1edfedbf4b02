/*
 * The chat service of one signed-in account: its HTTP session (cookies wxsid and wxuin), the
 * sign-in (QR code wait, confirm, init), the sync key, and the calls for sync check, sync,
 * contacts, contact operations, rooms and media. Every address comes from URLContext.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;

namespace WeChat.Services
{
    /// <summary>
    /// 聊天服务类
    /// </summary>
    public partial class ChatService
    {
        private static readonly Dictionary<string, ChatService> services = new Dictionary<string, ChatService>();

        public HttpService httpService = new HttpService();

        /// <summary>
        /// 登录后的skey
        /// </summary>
        public string deviceId = string.Empty;

        /// <summary>
        /// 登录后的pass_ticket
        /// </summary>
        public string baseUrl = string.Empty;

        public string uin = string.Empty;

        public DateTime CookieExpireTime = DateTime.MaxValue;

        public string webwxuploadmedia_url = URLContext.WxUploadMediaUrl;

        public Dictionary<string, string> syncKeys = new Dictionary<string, string>();

        /// <summary>
        /// 已登录账号的服务
        /// </summary>
        public static ChatService GetChatService(string uin)
        {
            lock (services)
            {
                ChatService service;
                return uin != null && services.TryGetValue(uin, out service) ? service : null;
            }
        }

        public static void RemoveChatService(string uin)
        {
            lock (services)
            {
                services.Remove(uin);
            }
        }

        #region 登录

        /// <summary>
        /// 取登录二维码的uuid
        /// </summary>
        public string GetUUID()
        {
            JObject json = JsonConvert.DeserializeObject(httpService.SendGetRequest(URLContext.WxLoginUrl + "?deviceid=" + Common.DeviceId)) as JObject;
            return json == null || json["uuid"] == null ? null : json["uuid"].ToString();
        }

        public Image GetQRCode(string uuid)
        {
            byte[] data = httpService.GetBytes(URLContext.WxQRCodeUrl + "?uuid=" + HttpUtility.UrlEncode(uuid));
            return data == null || data.Length == 0 ? null : Image.FromStream(new MemoryStream(data));
        }

        /// <summary>
        /// 等待扫码确认: 408 等待中, 201 已扫码, 200 已确认(redirect为确认地址)
        /// </summary>
        public int WaitForLogin(string uuid, out string redirect)
        {
            redirect = null;
            JObject json = JsonConvert.DeserializeObject(httpService.SendGetRequest_TimeOut1(URLContext.WxLoginCheckUrl + "?uuid=" + HttpUtility.UrlEncode(uuid), 30000)) as JObject;
            if (json == null)
            {
                return 0;
            }
            if (json["redirect_uri"] != null)
            {
                redirect = json["redirect_uri"].ToString();
            }
            return CheckData.Check_Int(json["code"]);
        }

        /// <summary>
        /// 打开确认地址: 服务端设置Cookie并返回skey与pass_ticket
        /// </summary>
        public bool ConfirmLogin(string redirect)
        {
            JObject json = JsonConvert.DeserializeObject(httpService.SendGetRequest(redirect)) as JObject;
            if (json == null || CheckData.Check_Int(json["ret"]) != 0)
            {
                return false;
            }
            deviceId = json["skey"].ToString();
            baseUrl = json["pass_ticket"].ToString();
            Cookie wxuin = httpService.GetCookie("wxuin");
            Cookie wxsid = httpService.GetCookie("wxsid");
            if (wxuin == null || wxsid == null)
            {
                return false;
            }
            uin = wxuin.Value;
            if (wxsid.Expires > DateTime.MinValue)
            {
                CookieExpireTime = wxsid.Expires;
            }
            return true;
        }

        /// <summary>
        /// 初始化: 返回自己的信息(User)、最近联系人(ContactList)和同步key
        /// </summary>
        public JObject WxInit()
        {
            JObject request = new JObject();
            request["BaseRequest"] = BaseRequest();
            JObject json = PostJson(URLContext.WxInitUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request);
            if (json == null || !IsRetOK(json))
            {
                return null;
            }
            if (json["SyncKey"] != null)
            {
                InitSyncKey(json);
            }
            lock (services)
            {
                services[uin] = this;
            }
            return json;
        }

        #endregion

        #region 同步

        /// <summary>
        /// 同步检查: 服务端最多等待timeout毫秒, 有新消息时立即返回
        /// </summary>
        public string WxSyncCheck(int timeout)
        {
            Cookie wxsid = httpService.GetCookie("wxsid");
            string url = URLContext.WxSyncCheckUrl + "?uin=" + uin + "&sid=" + (wxsid == null ? "" : wxsid.Value) +
                         "&skey=" + HttpUtility.UrlEncode(deviceId) + "&deviceid=" + Common.DeviceId +
                         "&synckey=" + HttpUtility.UrlEncode(SyncKeyText());
            return httpService.SendGetRequest_TimeOut1(url, timeout);
        }

        /// <summary>
        /// 同步: 取新消息与联系人变更, 并更新同步key
        /// </summary>
        public JObject WxSync()
        {
            Cookie wxsid = httpService.GetCookie("wxsid");
            JObject request = new JObject();
            request["BaseRequest"] = BaseRequest();
            request["SyncKey"] = SyncKeyJson();
            request["rr"] = ~(DateTime.Now.Ticks / 10000);
            JObject json = PostJson(URLContext.WxSyncUrl + "?sid=" + (wxsid == null ? "" : wxsid.Value) + "&skey=" + HttpUtility.UrlEncode(deviceId) + "&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request);
            if (json != null && json["SyncKey"] != null)
            {
                InitSyncKey(json);
            }
            return json;
        }

        private string SyncKeyText()
        {
            return string.Join("|", syncKeys.Select(k => k.Key + "_" + k.Value).ToArray());
        }

        private JObject SyncKeyJson()
        {
            JArray list = new JArray();
            foreach (KeyValuePair<string, string> key in syncKeys)
            {
                list.Add(new JObject { { "Key", CheckData.Check_Int(key.Key) }, { "Val", CheckData.Check_Long(key.Value) } });
            }
            return new JObject { { "Count", list.Count }, { "List", list } };
        }

        #endregion

        #region 联系人

        /// <summary>
        /// 取联系人列表, 从seq开始的一页; 回复中的Seq为下一页, 0为最后一页
        /// </summary>
        public JObject GetContact(int seq)
        {
            Cookie wxsid = httpService.GetCookie("wxsid");
            string url = URLContext.WxGetContactUrl + "?seq=" + seq + "&uin=" + uin + "&sid=" + (wxsid == null ? "" : wxsid.Value) + "&skey=" + HttpUtility.UrlEncode(deviceId) + "&pass_ticket=" + HttpUtility.UrlEncode(baseUrl);
            return JsonConvert.DeserializeObject(httpService.SendGetRequest(url)) as JObject;
        }

        /// <summary>
        /// 取联系人的下一页
        /// </summary>
        public JObject SyncCheck(int seq)
        {
            return GetContact(seq);
        }

        public JObject BatchGetContact(string[] names)
        {
            JArray list = new JArray();
            foreach (string name in names)
            {
                list.Add(new JObject { { "UserName", name }, { "EncryChatRoomId", "" } });
            }
            JObject request = new JObject();
            request["BaseRequest"] = BaseRequest();
            request["Count"] = list.Count;
            request["List"] = list;
            return PostJson(URLContext.WxBatchGetContactUrl + "?type=ex&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request);
        }

        public JObject GetGroupContact(List<string> names)
        {
            return BatchGetContact(names.ToArray());
        }

        /// <summary>
        /// 修改备注名
        /// </summary>
        public bool SetRemarkName(string userName, string remark)
        {
            JObject request = new JObject { { "BaseRequest", BaseRequest() }, { "CmdId", 2 }, { "RemarkName", remark }, { "UserName", userName } };
            return IsRetOK(PostJson(URLContext.WxOplogUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request));
        }

        /// <summary>
        /// 置顶或取消置顶 (flag), 同时带上备注名
        /// </summary>
        public bool WxTopContact(string userName, string flag, string remark)
        {
            JObject request = new JObject { { "BaseRequest", BaseRequest() }, { "CmdId", 3 }, { "OP", CheckData.Check_Int(flag) }, { "RemarkName", remark }, { "UserName", userName } };
            return IsRetOK(PostJson(URLContext.WxOplogUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request));
        }

        /// <summary>
        /// 通过好友请求
        /// </summary>
        public bool WxVerifyUser(string userName, string ticket)
        {
            return VerifyUser(3, userName, ticket, string.Empty);
        }

        /// <summary>
        /// 发送好友请求
        /// </summary>
        public bool WxAddUser(string userName, string text, ref string err)
        {
            bool ok = VerifyUser(2, userName, string.Empty, text);
            err = ok ? string.Empty : lastError;
            return ok;
        }

        private string lastError = string.Empty;

        private bool VerifyUser(int opcode, string userName, string ticket, string text)
        {
            JObject request = new JObject
            {
                { "BaseRequest", BaseRequest() },
                { "Opcode", opcode },
                { "VerifyUserListSize", 1 },
                { "VerifyUserList", new JArray { new JObject { { "Value", userName }, { "VerifyUserTicket", ticket } } } },
                { "VerifyContent", text },
                { "SceneListCount", 1 },
                { "SceneList", new JArray { 33 } },
            };
            return IsRetOK(PostJson(URLContext.WxVerifyUserUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request));
        }

        /// <summary>
        /// 建群
        /// </summary>
        public JObject CreateRoom(string topic, List<string> members)
        {
            JArray list = new JArray();
            foreach (string member in members)
            {
                list.Add(new JObject { { "UserName", member } });
            }
            JObject request = new JObject { { "BaseRequest", BaseRequest() }, { "MemberCount", list.Count }, { "MemberList", list }, { "Topic", topic } };
            return PostJson(URLContext.WxCreateRoomUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request);
        }

        /// <summary>
        /// 加群成员, ids以逗号分隔
        /// </summary>
        public JObject AddRoomMember(string ids, string roomName)
        {
            JObject request = new JObject { { "BaseRequest", BaseRequest() }, { "ChatRoomName", roomName }, { "AddMemberList", ids } };
            return PostJson(URLContext.WxUpdateRoomUrl + "?fun=addmember&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request);
        }

        /// <summary>
        /// 打开会话时通知服务端
        /// </summary>
        public bool WxInitChat(string from, string to)
        {
            JObject request = new JObject { { "BaseRequest", BaseRequest() }, { "Code", 1 }, { "FromUserName", from }, { "ToUserName", to }, { "ClientMsgId", DateTime.Now.Ticks / 10000 } };
            return IsRetOK(PostJson(URLContext.WxStatusNotifyUrl + "?pass_ticket=" + HttpUtility.UrlEncode(baseUrl), request));
        }

        #endregion

        #region 媒体

        private byte[] GetMedia(string msgId, string type)
        {
            try
            {
                byte[] data = httpService.GetBytes(URLContext.WxGetMediaUrl + "?MsgID=" + HttpUtility.UrlEncode(msgId) + "&type=" + type + "&skey=" + HttpUtility.UrlEncode(deviceId));
                return data == null || data.Length == 0 ? null : data;
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// 文件消息的下载地址
        /// </summary>
        public string GetMediaUrl(string from, string mediaId, string fileName)
        {
            return URLContext.WxGetMediaUrl + "?sender=" + HttpUtility.UrlEncode(from) + "&mediaid=" + HttpUtility.UrlEncode(mediaId) + "&filename=" + HttpUtility.UrlEncode(fileName) + "&skey=" + HttpUtility.UrlEncode(deviceId);
        }

        private byte[] GetIconBytes(string userName, long seq)
        {
            try
            {
                byte[] data = httpService.GetBytes(URLContext.WxGetIconUrl + "?username=" + HttpUtility.UrlEncode(userName) + "&seq=" + seq + "&skey=" + HttpUtility.UrlEncode(deviceId));
                return data == null || data.Length == 0 ? null : data;
            }
            catch (WebException)
            {
                return null;
            }
        }

        private static Image ToImage(byte[] data)
        {
            return data == null ? null : Image.FromStream(new MemoryStream(data));
        }

        /// <summary>
        /// 消息图片; small为缩略图
        /// </summary>
        public Image GetImage(string msgId, bool small)
        {
            return ToImage(GetMedia(msgId, small ? "slave" : "img"));
        }

        public Image GetHeadImage(string msgId, bool small)
        {
            return GetImage(msgId, small);
        }

        /// <summary>
        /// 语音消息的数据
        /// </summary>
        public byte[] GetBigHeadImage(string msgId)
        {
            return GetMedia(msgId, "voice");
        }

        /// <summary>
        /// 把消息的媒体存到缓存目录下的fileName; type为消息类型
        /// </summary>
        public bool GetMsgImg(string msgId, string fileName, string nowUserName, string selfUserName, int type)
        {
            byte[] data = GetMedia(msgId, type == 43 ? "video" : type == 34 ? "voice" : "img");
            if (data == null)
            {
                return false;
            }
            File.WriteAllBytes(Path.Combine(Config.CacheImageDir, fileName), data);
            return true;
        }

        public bool DownLoadVideoFile(string msgId, string path, int contentLength)
        {
            byte[] data = GetMedia(msgId, "video");
            if (data == null || (contentLength > 0 && data.Length != contentLength))
            {
                return false;
            }
            File.WriteAllBytes(path, data);
            return true;
        }

        public Image GetHeadImages(string userName)
        {
            return ToImage(GetIconBytes(userName, 0));
        }

        public Image GetIcon(string userName)
        {
            return ToImage(GetIconBytes(userName, 0));
        }

        public byte[] GetGroupIcon(string userName, long seq)
        {
            return GetIconBytes(userName, seq);
        }

        public byte[] GetMPIcon(string userName, long seq)
        {
            return GetIconBytes(userName, seq);
        }

        #endregion

        #region 基础

        public string GetDeviceId()
        {
            return Common.DeviceId;
        }

        public string GetClientMediaId()
        {
            return (DateTime.Now.Ticks / 10000).ToString();
        }

        public string GetSendEmoticonUrl()
        {
            return URLContext.WxSendEmoticonUrl;
        }

        public string GetSendMediaMsgUrl()
        {
            return URLContext.WxSendMediaMsgUrl;
        }

        /// <summary>
        /// 文本消息内容按原文发送
        /// </summary>
        public string Encrypt(string text)
        {
            return text;
        }

        private JObject BaseRequest()
        {
            Cookie wxsid = httpService.GetCookie("wxsid");
            return new JObject { { "Uin", uin }, { "Sid", wxsid == null ? "" : wxsid.Value }, { "Skey", deviceId }, { "DeviceID", Common.DeviceId } };
        }

        private JObject PostJson(string url, JObject request)
        {
            return JsonConvert.DeserializeObject(httpService.Post(url, request.ToString(Formatting.None))) as JObject;
        }

        private bool IsRetOK(JObject json)
        {
            if (json == null || json["BaseResponse"] == null)
            {
                return false;
            }
            lastError = json["BaseResponse"]["ErrMsg"] == null ? string.Empty : json["BaseResponse"]["ErrMsg"].ToString();
            return json["BaseResponse"]["Ret"].ToString() == "0";
        }

        #endregion
    }
}
