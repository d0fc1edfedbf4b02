using System.Globalization;

namespace WeChat.Code
{
    public partial class Config
    {
        #region Auto reply (设置 → 自动回复)

        /// <summary>
        /// The automatic reply text of the settings page.
        /// </summary>
        public static string AutoReplyContent
        {
            get { return ReadText("AutoReplyContent", string.Empty); }
            set { WriteText("AutoReplyContent", value); }
        }

        /// <summary>
        /// The reply rules as a JSON array of {ReplyTxt, TimeSpan}.
        /// </summary>
        public static string AutoReplyRules
        {
            get { return ReadText("AutoReplyRules", "[]"); }
            set { WriteText("AutoReplyRules", value); }
        }

        /// <summary>
        /// Seconds between two automatic replies to one contact.
        /// </summary>
        public static int AutoReplyInterval
        {
            get { return ReadNumber("AutoReplyInterval", 3600); }
            set { WriteText("AutoReplyInterval", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Whether the reply after inactivity is sent.
        /// </summary>
        public static bool IdleReply
        {
            get { return ReadFlag("IdleReply", false); }
            set { WriteFlag("IdleReply", value); }
        }

        /// <summary>
        /// The reply sent after inactivity.
        /// </summary>
        public static string IdleReplyContent
        {
            get { return ReadText("IdleReplyContent", string.Empty); }
            set { WriteText("IdleReplyContent", value); }
        }

        /// <summary>
        /// The custom reply text (frmCustomReply).
        /// </summary>
        public static string CustomReply
        {
            get { return ReadText("CustomReply", string.Empty); }
            set { WriteText("CustomReply", value); }
        }

        #endregion
    }
}
