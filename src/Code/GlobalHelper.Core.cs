using System.Collections.Generic;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class GlobalHelper
    {
        /// <summary>
        /// The site's operators as far as they are known to this client.
        /// </summary>
        public static List<OperatorItem> Operators = new List<OperatorItem>();

        /// <summary>
        /// 当前聊天账号的用户名
        /// </summary>
        public static string NowUserName = string.Empty;

        /// <summary>
        /// 表情文本转成页面HTML: the faces of frmFace are plain characters that the page shows as
        /// they are.
        /// </summary>
        public static string EmoticonFormat(string text)
        {
            return text;
        }

        /// <summary>
        /// The operator with that id, or null.
        /// </summary>
        public static OperatorItem GetOperator(int id)
        {
            return Operators.Find(o => o.id == id);
        }
    }
}
