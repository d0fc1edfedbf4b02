/*
 * Holds a failed request's message in Error, which defaults to string.Empty rather than null.
 */
using System;

namespace WeChat.Code
{
    public class SynchDataErrorEventArgs
    {
        /// <summary>
        /// 请求失败返回的数据包
        /// </summary>
        public String Error = string.Empty;
    }
}
