namespace WeChat.Models
{
    public partial class WXUser
    {
        /// <summary>
        /// 已打过招呼
        /// </summary>
        public bool IsCall;

        /// <summary>
        /// 群成员资料已拉取 (batchgetcontact)
        /// </summary>
        public bool GroupUserInfoLoaded;
    }
}
