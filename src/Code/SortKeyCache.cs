using System.Collections.Generic;
using System.IO;

namespace WeChat.Code
{
    /// <summary>
    /// 文件的排序键: 最后写入时间, 新的在前; 每个路径只取一次
    /// </summary>
    public class SortKeyCache
    {
        public static readonly SortKeyCache Instance = new SortKeyCache();

        private readonly Dictionary<string, long> keys = new Dictionary<string, long>();

        public long GetSortKey(string path)
        {
            lock (keys)
            {
                long key;
                if (!keys.TryGetValue(path, out key))
                {
                    key = -File.GetLastWriteTime(path).Ticks;
                    keys[path] = key;
                }
                return key;
            }
        }
    }
}
