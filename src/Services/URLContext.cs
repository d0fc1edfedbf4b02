using WeChat.Code;

namespace WeChat.Services
{
    /// <summary>
    /// 聊天服务的地址: 均由设置 Config.ChatServerURL 得出
    /// </summary>
    public static class URLContext
    {
        public static string BaseUrl
        {
            get { return Config.ChatServerURL; }
        }

        public static string WxLoginUrl { get { return BaseUrl + "login"; } }
        public static string WxLoginCheckUrl { get { return BaseUrl + "logincheck"; } }
        public static string WxQRCodeUrl { get { return BaseUrl + "qrcode"; } }
        public static string WxInitUrl { get { return BaseUrl + "init"; } }
        public static string WxLogoutUrl { get { return BaseUrl + "logout"; } }
        /// <summary>
        /// 以参数 sid= 结尾, 调用方在其后接上sid
        /// </summary>
        public static string WxSendMsgUrl { get { return BaseUrl + "sendmsg?sid="; } }
        public static string WxRevokeMsgUrl { get { return BaseUrl + "revokemsg"; } }
        public static string WxSendMsgImgUrl { get { return BaseUrl + "sendmsgimg"; } }
        public static string WxSendEmoticonUrl { get { return BaseUrl + "sendemoticon"; } }
        public static string WxSendMediaMsgUrl { get { return BaseUrl + "sendappmsg"; } }
        public static string WxUploadMediaUrl { get { return BaseUrl + "uploadmedia"; } }
        public static string WxSyncCheckUrl { get { return BaseUrl + "synccheck"; } }
        public static string WxSyncUrl { get { return BaseUrl + "sync"; } }
        public static string WxGetContactUrl { get { return BaseUrl + "getcontact"; } }
        public static string WxBatchGetContactUrl { get { return BaseUrl + "batchgetcontact"; } }
        public static string WxOplogUrl { get { return BaseUrl + "oplog"; } }
        public static string WxVerifyUserUrl { get { return BaseUrl + "verifyuser"; } }
        public static string WxCreateRoomUrl { get { return BaseUrl + "createroom"; } }
        public static string WxUpdateRoomUrl { get { return BaseUrl + "updateroom"; } }
        public static string WxStatusNotifyUrl { get { return BaseUrl + "statusnotify"; } }
        public static string WxGetMediaUrl { get { return BaseUrl + "getmedia"; } }
        public static string WxGetIconUrl { get { return BaseUrl + "geticon"; } }
    }
}
