/*
 * Sends chat traffic for a logged-in web session through the shared httpService, taking the
 * session values from its wxloadtime and wxpass cookies rather than from parameters. Logout posts
 * those cookie values, and InitSyncKey refills the shared syncKeyMap from a server reply. The send
 * methods build a request, post it and read the JSON reply: BaseResponse.Ret equal to "0" means
 * success, and MsgID is handed back through the ref parameter. RevokeMsg takes the ClientMsgId and
 * that server MsgID from an earlier send to withdraw the message. Every method except InitSyncKey
 * swallows exceptions, so callers see failure only as a false return or, for logout, nothing at
 * all.
 */
namespace WeChat.Services
{
    using Models;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    /// <summary>
    /// 对话服务管理，包括对话发送相关
    /// </summary>
    public partial class ChatService
    {
        #region WxLogout 退出登录
        /// <summary>
        /// 退出登录
        /// </summary>
        public void WxLogout()
        {
            // Any exception, including a failed post, is discarded, so the caller gets no sign of
            // whether logout reached the server.
            try
            {
                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                // Without both cookies there is no session to end, so no request is sent.
                if (cookieLoad == null || cookiePass == null)
                {
                    return;
                }

                // The session values travel both in the query, with deviceId as skey, and in a
                // form-style body built from the two cookie values.
                httpService.Post(GetLogoutUrl() + "?redirect=1&type=0&skey=" + this.deviceId, "wxloadtime=" + cookieLoad.Value + "&wxpass=" + cookiePass.Value);
            }
            catch
            {
            }
        }
        #endregion

        #region InitSyncKey 初始化同步参数
        /// <summary>
        /// 初始化同步参数
        /// </summary>
        public void InitSyncKey(JObject data)
        {
            // A count of "0" returns early and leaves the stored keys untouched, so an empty sync
            // reply never wipes keys from an earlier one. This method has no try block, so a reply
            // without SyncKey or Count throws to the caller.
            if (data["SyncKey"]["Count"].ToString() == "0")
            {
                return;
            }

            // The map is replaced, not merged: clearing it first means only the keys from the
            // latest reply remain.
            this.syncKeyMap.Clear();
            foreach (JObject item in data["SyncKey"]["List"])
            {
                // Each entry's Key and Val are stored as strings, in list order.
                this.syncKeyMap.Add(item["Key"].ToString(), item["Val"].ToString());
            }
        }
        #endregion

        #region SendMsg 发送文本消息
        /// <summary>
        /// 发送文本消息
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="from">发送人</param>
        /// <param name="to">接收人</param>
        /// <param name="type">发送类型</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="svrmsgid">服务器应答消息ID</param>
        /// <returns>是否已发送成功</returns>
        public bool SendMsg(string msg, string from, string to, int type, string msgid, ref string svrmsgid)
        {
            // Any failure while building, posting or parsing ends in false, and svrmsgid then
            // keeps whatever value the caller passed in.
            try
            {
                string data = "msg" + GetTimestamp() + ".json?fun=async&f=json&pass_ticket=";

                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                // Only the wxloadtime cookie is checked here, because it supplies both the Sid and
                // the session part of the send URL.
                if (cookieLoad == null)
                {
                    return false;
                }

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                WXRequestMsg msgData = new WXRequestMsg();
                // Scene 0 marks an ordinary text send; the overload below takes the scene from the
                // caller instead.
                msgData.Scene = 0;

                // The caller's msgid is used for both ClientMsgId and LocalID, and the same id is
                // what RevokeMsg later sends as ClientMsgId.
                msgData.Msg = new RequestMsg
                {
                    ClientMsgId = msgid,
                    FromUserName = from,
                    LocalID = msgid,
                    ToUserName = to,
                    Type = type
                };

                // DeviceID takes a fresh GetTimestamp value on each send, while the other three
                // fields come from the session state.
                msgData.BaseRequest = new RequestParam
                {
                    DeviceID = GetTimestamp(),
                    Sid = cookieLoad.Value,
                    Skey = this.deviceId,
                    Uin = cookiePass.Value
                };

                // Content is HTML-decoded before serialising, so text such as "&lt;b&gt;" goes out
                // as "<b>".
                msgData.Msg.Content = System.Web.HttpUtility.HtmlDecode(msg);
                // Formatting.None yields a single-line JSON body for the post.
                data = JsonConvert.SerializeObject(msgData, Formatting.None);

                // The session value is appended directly after the send URL, and baseUrl is
                // URL-encoded as the pass_ticket query value.
                string respostr = httpService.Post(GetSendMsgUrl() + cookieLoad.Value + "&pass_ticket=" + System.Web.HttpUtility.UrlEncode(this.baseUrl), data);

                // DeserializeObject yields a JObject only for a JSON object; an array or scalar
                // reply becomes null through the as cast, and the method returns false.
                JObject respon = JsonConvert.DeserializeObject(respostr) as JObject;
                if (respon != null)
                {
                    // Success needs BaseResponse to be present and its Ret to be exactly "0". A
                    // reply with Ret "0" but no MsgID throws on the next line, and the catch
                    // reports it as false.
                    if (respon["BaseResponse"] != null && respon["BaseResponse"]["Ret"].ToString() == "0")
                    {
                        svrmsgid = respon["MsgID"].ToString();
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SendMsg 发送消息
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="scene">场景</param>
        /// <param name="msg">消息内容</param>
        /// <param name="from">发送人</param>
        /// <param name="to">接收人</param>
        /// <param name="type">发送类型</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="svrmsgid">服务器应答消息ID</param>
        /// <returns>是否已发送成功</returns>
        public bool SendMsg(int scene, string msg, string from, string to, int type, string msgid, ref string svrmsgid)
        {
            // Follows the same flow as the text overload, except that the scene comes from the
            // caller and decides whether the content is decoded.
            try
            {
                string data = "msg" + scene + "?fun=async&f=json&pass_ticket=" + GetTimestamp() + ".json?fun=async&f=json&pass_ticket=";

                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                if (cookieLoad == null)
                {
                    return false;
                }

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                WXRequestMsg msgData = new WXRequestMsg();
                msgData.Scene = scene;

                msgData.Msg = new RequestMsg
                {
                    ClientMsgId = msgid,
                    FromUserName = from,
                    LocalID = msgid,
                    ToUserName = to,
                    Type = type
                };

                msgData.BaseRequest = new RequestParam
                {
                    DeviceID = GetTimestamp(),
                    Sid = cookieLoad.Value,
                    Skey = this.deviceId,
                    Uin = cookiePass.Value
                };

                // Only scene 0 HTML-decodes the content. Any other scene, such as 1, sends msg
                // exactly as given, so "&amp;" stays "&amp;".
                msgData.Msg.Content = scene != 0 ? msg : System.Web.HttpUtility.HtmlDecode(msg);
                data = JsonConvert.SerializeObject(msgData, Formatting.None);

                string respostr = httpService.Post(GetSendMsgUrl() + cookieLoad.Value + "&pass_ticket=" + System.Web.HttpUtility.UrlEncode(this.baseUrl), data);

                JObject respon = JsonConvert.DeserializeObject(respostr) as JObject;
                if (respon != null)
                {
                    // The success test matches the text overload, and svrmsgid is only written
                    // when it passes.
                    bool isSuccess = respon["BaseResponse"] != null && respon["BaseResponse"]["Ret"].ToString() == "0";
                    if (isSuccess)
                    {
                        svrmsgid = respon["MsgID"].ToString();
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region RevokeMsg 撤回消息
        /// <summary>
        /// 撤回消息
        /// </summary>
        /// <param name="msgid">本机消息编号：ClientMsgId</param>
        /// <param name="svrmsgid">本消息服务器编号：SvrMsgId</param>
        /// <param name="to">消息接收者</param>
        public bool RevokeMsg(string msgid, string svrmsgid, string to)
        {
            // Failures, including a missing cookie or an unparsable reply, are caught and return
            // false.
            try
            {
                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                string param = string.Empty;
                param = "pass_ticket=" + cookiePass.Value + "&skey=" + this.deviceId + "&sid=" + cookieLoad.Value + "&uin=" + cookiePass.Value + "&fun=revokemsg&httpsmsg=1&sysnotechange=6&SvrMsgId=" + svrmsgid + "&ToUserName=" + to + "&msg=0&ClientMsgId=" + msgid + "&f=json";

                // Unlike the send methods, this post passes an extra true flag and sends the
                // query-style parameter string above rather than a serialised JSON body.
                string respostr = httpService.Post(GetRevokeMsgUrl() + "?pass_ticket=" + System.Web.HttpUtility.UrlEncode(this.baseUrl), param, true);

                JObject respon = JsonConvert.DeserializeObject(respostr) as JObject;

                if (respon != null)
                {
                    // Only Ret "0" counts as revoked; no other field of the reply is read.
                    if (respon["BaseResponse"] != null && respon["BaseResponse"]["Ret"].ToString() == "0")
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SendMsgImg 发送图片消息
        /// <summary>
        /// 发送图片消息
        /// </summary>
        /// <param name="mediaId">媒体编号</param>
        /// <param name="from">发送人</param>
        /// <param name="to">接收人</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="svrmsgid">服务器应答消息ID</param>
        /// <returns>是否已发送成功</returns>
        public bool SendMsgImg(string mediaId, string from, string to, string msgid, ref string svrmsgid)
        {
            // Follows the send pattern: both cookies must exist, the reply is judged by
            // BaseResponse.Ret, and MsgID fills svrmsgid on success.
            try
            {
                string data = "msg" + GetTimestamp() + ".json?pass_ticket=";

                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                // Unlike the text send, both cookies are required here before anything is posted.
                if (cookieLoad == null || cookiePass == null)
                {
                    return false;
                }

                data = string.Format("{{\"BaseRequest\":{{\"DeviceID\":\"" + GetTimestamp() + "\",\"Sid\":\"{0}\",\"Skey\":\"{6}\",\"Uin\":\"{1}\"}},\"Msg\":{{\"ClientMsgId\":\"{7}\",\"Content\":\"\",\"FromUserName\":\"{3}\",\"LocalID\":\"{8}\",\"MediaId\":\"{2}\",\"ToUserName\":\"{4}\",\"Type\":{5}}},\"Scene\":0}}", cookieLoad.Value, cookiePass.Value, mediaId, from, to, 3, this.deviceId, msgid, msgid);

                // The image endpoint carries no session value in its path, only the URL-encoded
                // baseUrl as pass_ticket.
                string respostr = httpService.Post(GetSendMsgImgUrl() + "?pass_ticket=" + System.Web.HttpUtility.UrlEncode(this.baseUrl), data);

                JObject respon = JsonConvert.DeserializeObject(respostr) as JObject;

                if (respon != null)
                {
                    // A reply that passes Ret but lacks MsgID throws on the next line, and the
                    // catch reports it as false.
                    bool isSuccess = respon["BaseResponse"] != null && respon["BaseResponse"]["Ret"].ToString() == "0";
                    if (isSuccess)
                    {
                        svrmsgid = respon["MsgID"].ToString();
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SendEmoticon 发送表情
        /// <summary>
        /// 发送表情
        /// </summary>
        /// <param name="mediaId">媒体编号</param>
        /// <param name="from">发送人</param>
        /// <param name="to">接收人</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="svrmsgid">服务器应答消息ID</param>
        /// <returns>是否已发送成功</returns>
        public bool SendEmoticon(string mediaId, string from, string to, string msgid, ref string svrmsgid)
        {
            // Mirrors SendMsgImg step for step, differing mainly in the endpoint it posts to.
            try
            {
                string data = "msg" + GetTimestamp() + ".json?pass_ticket=";

                Cookie cookieLoad = (Cookie)httpService.GetCookie("wxloadtime");

                Cookie cookiePass = (Cookie)httpService.GetCookie("wxpass");

                // Both cookies must be present; otherwise the method returns false without
                // posting.
                if (cookieLoad == null || cookiePass == null)
                {
                    return false;
                }

                data = string.Format("{{\"BaseRequest\":{{\"DeviceID\":\"" + GetTimestamp() + "\",\"Sid\":\"{0}\",\"Skey\":\"{6}\",\"Uin\":\"{1}\"}},\"Msg\":{{\"ClientMsgId\":\"{7}\",\"Content\":\"\",\"FromUserName\":\"{3}\",\"LocalID\":\"{8}\",\"MediaId\":\"{2}\",\"ToUserName\":\"{4}\",\"Type\":{5}}},\"Scene\":0}}", cookieLoad.Value, cookiePass.Value, mediaId, from, to, 47, this.deviceId, msgid, msgid);

                // Posted to the emoticon endpoint, with baseUrl URL-encoded as pass_ticket.
                string respostr = httpService.Post(GetSendEmoticonUrl() + "?pass_ticket=" + System.Web.HttpUtility.UrlEncode(this.baseUrl), data);

                JObject respon = JsonConvert.DeserializeObject(respostr) as JObject;

                if (respon != null)
                {
                    // Uses the same success rule as the other sends: Ret must be "0" and a MsgID
                    // must be present, or the result is false.
                    bool isSuccess = respon["BaseResponse"] != null && respon["BaseResponse"]["Ret"].ToString() == "0";
                    if (isSuccess)
                    {
                        svrmsgid = respon["MsgID"].ToString();
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
