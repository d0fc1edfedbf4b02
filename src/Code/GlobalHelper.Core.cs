using System.Collections.Generic;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class GlobalHelper
    {
        /// <summary>
        /// 全部客服, by operator id.
        /// </summary>
        public static Dictionary<int, OperatorItem> AllOperators = new Dictionary<int, OperatorItem>();

        /// <summary>
        /// 全部部门: department id and name.
        /// </summary>
        public static Dictionary<int, string> AllDepartments = new Dictionary<int, string>();

        public static OperatorItem GetOperator(int id)
        {
            OperatorItem item;
            return AllOperators.TryGetValue(id, out item) ? item : null;
        }

        /// <summary>
        /// The operators of a department (all operators when departmentid is empty): id and name.
        /// </summary>
        public static Dictionary<int, string> GetChatOperatorsByDepartmentid(string departmentid)
        {
            Dictionary<int, string> operators = new Dictionary<int, string>();
            foreach (KeyValuePair<int, OperatorItem> item in AllOperators)
            {
                if (string.IsNullOrEmpty(departmentid) || item.Value.depid.ToString() == departmentid)
                {
                    operators.Add(item.Key, item.Value.name);
                }
            }
            return operators;
        }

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
    }
}
