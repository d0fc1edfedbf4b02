using System.IO;

namespace WeChat.Tools
{
    /// <summary>
    /// 常用转换
    /// </summary>
    public static class ToolMisc
    {
        public static int String2Int(string s)
        {
            int value;
            int.TryParse(s, out value);
            return value;
        }

        public static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }
    }
}
