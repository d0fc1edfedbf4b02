using System.Collections;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WeChat.Code
{
    /// <summary>
    /// 全局数据: the images every chat page embeds, as base64 PNG text. The original pictures are
    /// not part of the sources: each is a blank placeholder of its size.
    /// </summary>
    public partial class GlobalHelper
    {
        public static string tmpimage_base64 = string.Empty;
        public static string None_Base64 = string.Empty;
        public static string sendfail_base64 = string.Empty;
        public static string voice_guest_base64 = string.Empty;
        public static string voice_self_base64 = string.Empty;
        public static string videoplay_base64 = string.Empty;
        public static string map_base64 = string.Empty;
        public static string wxfolder_base64 = string.Empty;

        /// <summary>
        /// 消息图片的预览 (data URI), 以图片键为键
        /// </summary>
        public static Hashtable MsgImages = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 头像 (data URI), 以UserName为键
        /// </summary>
        public static Hashtable HeadImages = Hashtable.Synchronized(new Hashtable());
        /// 客户资料: the chat accounts that own customers, the site's tags (by id), the customer
        /// categories (by id) and the customer sync.
        /// </summary>
        public static List<WeChat.Models.WXOwnerItem> WXOwnerList = new List<WeChat.Models.WXOwnerItem>();
        public static Dictionary<int, WeChat.Models.TagItem> Tags = new Dictionary<int, WeChat.Models.TagItem>();
        public static Dictionary<int, WeChat.Models.DictionaryItem> Categorys = new Dictionary<int, WeChat.Models.DictionaryItem>();
        public static SynchWorker SynchData = SynchClientData.Instance;

        /// <summary>
        /// The birthday a new customer starts with.
        /// </summary>
        public static DateTime DefaultBirthday = new DateTime(1980, 1, 1);

        /// <summary>
        /// The title of a customer category, empty when the id is none of them.
        /// </summary>
        public static string GetCategoryTitle(int id)
        {
            WeChat.Models.DictionaryItem item;
            return Categorys != null && Categorys.TryGetValue(id, out item) ? item.title : string.Empty;
        }

        public static void LoadGlobalImages()
        {
            tmpimage_base64 = BlankImage(100, 100);
            None_Base64 = BlankImage(40, 40);
            sendfail_base64 = BlankImage(16, 16);
            voice_guest_base64 = BlankImage(16, 16);
            voice_self_base64 = BlankImage(16, 16);
            videoplay_base64 = BlankImage(32, 32);
            map_base64 = BlankImage(200, 100);
            wxfolder_base64 = BlankImage(32, 32);
        }

        private static string BlankImage(int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
