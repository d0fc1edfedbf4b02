using System.Data;

namespace WeChat.Code
{
    /// <summary>
    /// 监控数据: the operators, chats and customers the monitor window shows, kept between its
    /// refreshes.
    /// </summary>
    public class MonitorData
    {
        public static DataSet CacheData = new DataSet();

        public static void ClearData()
        {
            CacheData.Clear();
        }
    }
}
