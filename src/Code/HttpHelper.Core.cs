namespace WeChat.Code
{
    public partial class HttpHelper
    {
        /// <summary>
        /// 超时 (分钟)
        /// </summary>
        public int m_TimeOut
        {
            get { return Timeout / 60000; }
            set { Timeout = value * 60000; }
        }

        public bool m_IsP2P;

        public bool m_IsAsnyc;
    }
}
