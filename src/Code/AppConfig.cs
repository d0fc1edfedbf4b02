namespace WeChat.Code
{
    /// <summary>
    /// 程序常量
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// 导入导出文件筛选
        /// </summary>
        public static string FilterParm = "*.txt|*.txt|*.*|*.*";
    }
}
