namespace WeChat.Code
{
    /// <summary>
    /// 网络数据请求, 请求成功时调用
    /// </summary>
    public class SynchDataSuccessEventArgs
    {
        /// <summary>
        /// 对象数据
        /// </summary>
        public object data;
    }
}
