/*
 * One stored chat contact or chat account (the user table); Owner is the uin of the account a
 * contact belongs to, Uin the account's own uin.
 */
namespace WeChat.Models
{
    public class UserItem
    {
        public int id;
        public string Uin;
        public string UserName;
        public string NickName;
        public string HeadImgUrl;
        public string DisplayName;
        public string Alias;
        public string RemarkName;
        public string Sex;
        public string Signature;
        public string City;
        public string Province;
        public string PyQuanPin;
        public string RemarkPyQuanPin;
        public string RemarkPYInitial;
        public string Icon;
        public string Owner;
        public string Category;
        public long LastChatTime;
        public string LastChatUser;
        public string CName;
        public int UserType;
        public long LastEditTick;
        public string Remark;
        public string Tags;
        public int UserTag;
        public long JoinTime;
        public int PhoneTag;
        public string LastOperatorId;
        public string LastDepartmentId;
        public long Seq;
        public int ContactCount;
    }
}
