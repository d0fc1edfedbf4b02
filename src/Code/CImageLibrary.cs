using System;
using System.IO;

namespace WeChat.Code
{
    /// <summary>
    /// 图片处理
    /// </summary>
    public class CImageLibrary
    {
        /// <summary>
        /// GIF文件转成页面可用的base64地址
        /// </summary>
        public static string ToBase64_Gif(string path)
        {
            return "data:image/gif;base64," + Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}
