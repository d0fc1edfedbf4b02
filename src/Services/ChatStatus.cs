namespace WeChat.Services
{
    /// <summary>
    /// 发起者的状态
    /// </summary>
    public enum ChatStatus
    {

        /// <summary>
        /// 离线状态
        /// </summary>
        offline,

        /// <summary>
        /// 在线状态
        /// </summary>
        online

    }
}
