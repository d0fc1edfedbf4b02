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
        /// 表情文本转成页面HTML: faces are plain characters, so the text is HTML-encoded only.
        /// </summary>
        public static string EmoticonFormat(string text)
        {
            return System.Net.WebUtility.HtmlEncode(text);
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
