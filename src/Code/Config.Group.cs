using System.Globalization;

namespace WeChat.Code
{
    public partial class Config
    {
        /// <summary>
        /// 批量建群: 每群人数
        /// </summary>
        public static int GroupSetupMembers
        {
            get { return ReadNumber("GroupSetupMembers", 6); }
            set { WriteText("GroupSetupMembers", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// 批量建群: 间隔(分钟)
        /// </summary>
        public static int GroupSetupInterval
        {
            get { return ReadNumber("GroupSetupInterval", 15); }
            set { WriteText("GroupSetupInterval", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// 拉人进群: 排除关键字, 以|分隔
        /// </summary>
        public static string GroupSetupKeywords
        {
            get { return ReadText("GroupSetupKeywords", string.Empty); }
            set { WriteText("GroupSetupKeywords", value); }
        }
    }
}
