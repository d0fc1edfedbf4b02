using System.Drawing;

namespace WeChat.Models
{
    /// <summary>
    /// 微信联系人: the data of one chat account or contact.
    /// </summary>
    public partial class WXUser
    {
        /// <summary>
        /// The contact's key in the chat service (its user name there).
        /// </summary>
        public string UserName = string.Empty;

        public string NickName = string.Empty;

        public string RemarkName = string.Empty;

        public string HeadImgUrl = string.Empty;

        /// <summary>
        /// The uin of the signed-in account this contact belongs to.
        /// </summary>
        public string Owner = string.Empty;

        /// <summary>
        /// The account's own uin, for the signed-in user.
        /// </summary>
        public string Uin = string.Empty;

        public Image Icon;
    }
}
