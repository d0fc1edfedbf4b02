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

        public string OwnerName = string.Empty;

        public string DisplayName = string.Empty;
        public string PYQuanPin = string.Empty;
        public string RemarkPYQuanPin = string.Empty;
        public string Alias = string.Empty;
        public string Sex = string.Empty;
        public string Province = string.Empty;
        public string City = string.Empty;
        public string Signature = string.Empty;
        public long Seq;
        public string UserTag = string.Empty;

        /// <summary>
        /// 客户资料: the contact's customer id and its customer records (null until it has them).
        /// </summary>
        public int id;
        public BasicInfoItem basicinfo;
        public ConsumeItem consume;
        public FriendCircleItem friendCircle;
        public DemandItem demand;
    }
}
