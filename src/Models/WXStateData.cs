/*
 * Holds the tokens, service addresses, cookies and account names of one logged-in session in a
 * single serializable object. The avatar and chat service link are NonSerialized, so serialization
 * skips them and a deserialized copy has them null until they are set again.
 */
using System;
using System.Net;
using System.Drawing;
using WeChat.Services;

namespace WeChat.Models
{
    [Serializable]
    public class WXStateData
    {
        // 某些设备信息
        public string _deviceid;
        // 登录后返回
        public string Pass_Ticket;
        public string SKey;

        // 登录后返回 重要
        public string _session_id;

        public string _home_url;
        public string _api_host_url;
        public string _push_url;
        public string _file_url;
        public string _session_id_url;
        public string _qrcode_url;
        public string _login_check_url;

        public CookieContainer CookiesContainer;

        public string username;
        public string nickname;
        public string uin;

        //头像
        [NonSerialized]
        public Image Icon;

        [NonSerialized]
        public ChatService service;

        /// <summary>
        /// Every string starts empty rather than null, so it can be read or compared before login
        /// fills it in, while the cookie container stays null until one is assigned.
        /// </summary>
        public WXStateData()
        {
            _deviceid = string.Empty;
            Pass_Ticket = string.Empty;
            SKey = string.Empty;
            _session_id = string.Empty;
            _home_url = string.Empty;
            _api_host_url = string.Empty;
            _push_url = string.Empty;
            _file_url = string.Empty;
            _session_id_url = string.Empty;
            _qrcode_url = string.Empty;
            _login_check_url = string.Empty;
            CookiesContainer = null;
            username = string.Empty;
            nickname = string.Empty;
            uin = string.Empty;
            Icon = null;
            service = null;
        }
    }
}
