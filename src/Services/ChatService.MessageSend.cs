using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using WeChat.Models;
using System.Web;
using ICSharpCode.SharpZipLib.GZip;

namespace WeChat.Services
{
    public partial class ChatService
    {
        /// <summary>
        /// 微信注销
        /// </summary>
        public void WxLogout()
        {
            // Every failure, including network errors, is swallowed, so logout never throws.
            try
            {
                Cookie wxsid = httpService.GetCookie("wxsid");
                Cookie wxuin = httpService.GetCookie("wxuin");
                // If either session cookie is missing, no request is sent at all.
                if (wxsid != null && wxuin != null)
                {
                    // sid and uin travel in the form body, and the skey query field carries
                    // deviceId.
                    httpService.Post(
                            URLContext.WxLogoutUrl + "?redirect=1&type=1&skey=" + deviceId,
                            "sid=" + wxsid.Value + "&uin=" + wxuin.Value);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取同步消息key
        /// </summary>
        /// <param name="data"></param>
        public void InitSyncKey(JObject data)
        {
            // A count of "0" leaves the existing keys untouched. Any other count replaces the
            // whole set, so keys missing from the new list are dropped. A reply without SyncKey
            // throws here, and nothing in this method catches it.
            if (data["SyncKey"]["Count"].ToString() != "0")
            {
                syncKeys.Clear();
                foreach (JObject x in data["SyncKey"]["List"])
                {
                    syncKeys.Add(x["Key"].ToString(), x["Val"].ToString());
                }
            }
        }

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="from">发送者ID</param>
        /// <param name="to">接收者ID</param>
        public bool SendMsg(string msg, string from, string to, int type, string msgid, ref string svrmsgid)
        {
            try
            {
                Cookie wxsid = httpService.GetCookie("wxsid");
                Cookie wxuin = httpService.GetCookie("wxuin");
                // Scene is always 0 here, so the content always goes through Encrypt.
                WXRequestMsg request = new WXRequestMsg()
                    {
                        Scene = 0,
                        BaseRequest = new RequestParam()
                        {
                            DeviceID = Common.DeviceId,
                            Sid = wxsid.Value,
                            Skey = deviceId,
                            Uin = wxuin.Value
                        },
                        Msg = new RequestMsg()
                        {
                            ClientMsgId = msgid,
                            FromUserName = from,
                            Content = Encrypt(msg),
                            LocalID = msgid,
                            ToUserName = to,
                            Type = type
                        }
                    };
                string str = string.Empty;
                if (wxsid != null && wxuin != null)
                {
                    string data = JsonConvert.SerializeObject(request, Formatting.None);
                    // The sid value is appended right after WxSendMsgUrl, so that URL must end
                    // with a parameter name ready to take it. pass_ticket carries the URL-encoded
                    // baseUrl.
                    str = httpService.Post(URLContext.WxSendMsgUrl + wxsid.Value + "&lang=zh_CN&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), data);
                }
                // A reply that does not parse to a JSON object casts to null and counts as
                // failure.
                var _jsondataObj = JsonConvert.DeserializeObject(str) as JObject;
                if (_jsondataObj == null)
                {
                    return false;
                }
                // Success means BaseResponse.Ret reads exactly "0". If Ret is missing, the lookup
                // throws, the catch handles it, and the method returns false.
                if (_jsondataObj["BaseResponse"] != null && _jsondataObj["BaseResponse"]["Ret"].ToString().CompareTo("0") == 0)
                {
                    // svrmsgid is only assigned on success. On every other path the caller's value
                    // stays as it was.
                    svrmsgid = _jsondataObj["MsgID"].GetString();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="scene">发送类别</param>
        /// <param name="msg">消息内容</param>
        /// <param name="from">发送者ID</param>
        /// <param name="to">接收者ID</param>
        public bool SendMsg(int scene, string msg, string from, string to, int type, string msgid, ref string svrmsgid)
        {
            try
            {
                Cookie wxsid = httpService.GetCookie("wxsid");
                Cookie wxuin = httpService.GetCookie("wxuin");
                // With scene 0 the text goes through Encrypt. With any other scene the content is
                // sent exactly as passed in.
                WXRequestMsg request = new WXRequestMsg()
                    {
                        Scene = scene,
                        BaseRequest = new RequestParam()
                        {
                            DeviceID = Common.DeviceId,
                            Sid = wxsid.Value,
                            Skey = deviceId,
                            Uin = wxuin.Value
                        },
                        Msg = new RequestMsg()
                        {
                            ClientMsgId = msgid,
                            FromUserName = from,
                            Content = scene != 0?msg:Encrypt(msg),
                            LocalID = msgid,
                            ToUserName = to,
                            Type = type
                        }
                    };
                string str = string.Empty;
                if (wxsid != null && wxuin != null)
                {
                    string data = JsonConvert.SerializeObject(request, Formatting.None);
                    str = httpService.Post(URLContext.WxSendMsgUrl + wxsid.Value + "&lang=zh_CN&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), data);
                }
                var _jsondataObj = JsonConvert.DeserializeObject(str) as JObject;
                if (_jsondataObj == null)
                {
                    return false;
                }
                if (_jsondataObj["BaseResponse"] != null && _jsondataObj["BaseResponse"]["Ret"].ToString().CompareTo("0") == 0)
                {
                    svrmsgid = _jsondataObj["MsgID"].GetString();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 撤回消息
        /// </summary>
        public bool RevokeMsg(string msgid, string svrmsgid, string to)
        {
            try
            {
                Cookie wxsid = httpService.GetCookie("wxsid");
                Cookie wxuin = httpService.GetCookie("wxuin");
                // ClientMsgId must be the msgid used when sending, and SvrMsgId the value that
                // SendMsg handed back through svrmsgid.
                string data = String.Concat(new string[] {
                    "uin=", wxuin.Value,
                    "&sid=", wxsid.Value,
                    "&skey=", deviceId,
                    "&DeviceID=", Common.DeviceId,
                    "&SvrMsgId=", svrmsgid,
                    "&ToUserName=", to,
                    "&ClientMsgId=", msgid,
                    "&Revoke=0" });
                string getUserUrl = String.Concat(
                        URLContext.WxRevokeMsgUrl, "?pass_ticket=", HttpUtility.UrlEncode(baseUrl)
                    );
                string strRet = httpService.Post(getUserUrl, data, true);
                var _jsondataObj = JsonConvert.DeserializeObject(strRet) as JObject;
                if (_jsondataObj == null)
                {
                    return false;
                }
                // Only Ret is checked here. No id comes back from a recall.
                if (_jsondataObj["BaseResponse"] != null && _jsondataObj["BaseResponse"]["Ret"].ToString().CompareTo("0") == 0)
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送图片
        /// </summary>
        public bool SendMsgImg(string mediaId, string from, string to, string msgid, ref string svrmsgid)
        {
            try
            {
                // Doubled braces come out of string.Format as literal JSON braces. Uin ({1}) and
                // Type ({5}) go in unquoted as numbers, and msgid fills both LocalID ({7}) and
                // ClientMsgId ({8}).
                string ffd = "{{\"BaseRequest\":{{\"DeviceID\":\"" + Common.DeviceId + "\",\"Sid\":\"{0}\",\"Uin\":{1},\"Skey\":\"{6}\"}},\"Msg\":{{\"Type\":{5},\"MediaId\":\"{2}\",\"FromUserName\":\"{3}\",\"ToUserName\":\"{4}\",\"LocalID\":\"{7}\",\"ClientMsgId\":\"{8}\"}}}}";
                Cookie wxsid = httpService.GetCookie("wxsid");
                Cookie wxuin = httpService.GetCookie("wxuin");
                // If either cookie is missing, the method returns false before anything is
                // formatted or posted.
                if (wxsid == null || wxuin == null)
                {
                    return false;
                }
                // Every message sent through this method has type 3.
                string data = string.Format(ffd, wxsid.Value, wxuin.Value, mediaId, from, to, 3, deviceId, msgid, msgid);
                string strResult = httpService.Post(URLContext.WxSendMsgImgUrl + "?fun=async&f=json&pass_ticket=" + HttpUtility.UrlEncode(baseUrl), data);
                var _jsondataObj = JsonConvert.DeserializeObject(strResult) as JObject;
                if (_jsondataObj == null)
                {
                    return false;
                }
                if (_jsondataObj["BaseResponse"] != null && _jsondataObj["BaseResponse"]["Ret"].ToString().CompareTo("0") == 0)
                {
                    svrmsgid = _jsondataObj["MsgID"].GetString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
