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
        /// The operator with that id, or null.
        /// </summary>
        public static OperatorItem GetOperator(int id)
        {
            return Operators.Find(o => o.id == id);
        }
    }
}
