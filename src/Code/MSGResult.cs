using System;

namespace WeChat.Code
{
    /// <summary>
    /// 消息结果
    /// </summary>
    public struct MSGResult
    {

        /// <summary>
        /// Success content goes in R and failures in Error. In default(MSGResult) both are null and
        /// Ticks is 0.
        /// </summary>
        public string Header;

        /// <summary>
        /// 成功返回的内容
        /// </summary>
        public string R;

        /// <summary>
        /// 错误的消息
        /// </summary>
        public string Error;

        /// <summary>
        /// 请求的标识号
        /// </summary>
        public string SessionID;

        /// <summary>
        /// 访客ID
        /// </summary>
        public string VisitorID;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperatorID;

        /// <summary>
        /// 其它数据
        /// </summary>
        public Object OtherData;

        /// <summary>
        /// 临时数据
        /// </summary>
        public Object TmpData;

        /// <summary>
        /// 时差(不用)
        /// </summary>
        public long Ticks;

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string guid;

    }

}
