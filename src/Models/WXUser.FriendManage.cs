namespace WeChat.Models
{
    public partial class WXUser
    {
        // 分类 (frmFriendManage)
        public string GroupID = string.Empty;
        public string WeixinId = string.Empty;
        public string LabelListStr = string.Empty;
        public string Month = string.Empty;
        public string Language = string.Empty;

        public int Type
        {
            get { return IsChatRoom ? (int)UserType.WXGroup : (int)UserType.WXUser; }
        }
    }
}
