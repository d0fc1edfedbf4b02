using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WeChat.Code
{
    public enum CacheType
    {
        Image
    }

    /// <summary>
    /// 本地缓存: 键为缓存目录下的相对路径
    /// </summary>
    public static class DataIO
    {
        private static string PathOf(string key)
        {
            return Path.Combine(Config.CacheDir, key);
        }

        public static bool IsImageCache(string key)
        {
            return File.Exists(PathOf(key));
        }

        public static byte[] ReadCache(string key)
        {
            return File.ReadAllBytes(PathOf(key));
        }

        public static void WriteCache(Image image, string key, CacheType type)
        {
            string path = PathOf(key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            image.Save(path, ImageFormat.Png);
        }
    }
}
