using System.IO;

namespace WeChat.Code
{
    public static class PathUtils
    {
        /// <summary>
        /// 微信数据目录 (群监控的图片、视频和表格)
        /// </summary>
        public static string WxDataPath
        {
            get
            {
                string path = Path.Combine(Path.GetDirectoryName(Config.CacheDir.TrimEnd(Path.DirectorySeparatorChar)), "WxData");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
