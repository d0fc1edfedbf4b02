using System;

namespace WeChat.Code
{
    /// <summary>
    /// 消息项
    /// </summary>
    public struct MSGItem
    {

        /// <summary>
        /// As a struct, copies are by value; OtherData and TmpData in a copy still reference the
        /// same objects.
        /// </summary>
        public string Header;

        /// <summary>
        /// 会话ID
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
        /// 唯一码
        /// </summary>
        public string guid;

    }

    /// <summary>
    /// Implicit values: First 0, Second 1, Third 2. First is the default.
    /// </summary>
    public enum HtmlKind { 
        First,
        Second,
        Third
    }
}
