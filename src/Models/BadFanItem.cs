namespace WeChat.Models
{
    /// <summary>
    /// 恶意粉丝
    /// </summary>
    public class BadFanItem
    {
        public long UserSeq;
        public string Alias;
        public string UserName;
        public string Sex;
        public string Province;
        public string City;
        public string Signature;
        public string Remark;
        public string FromClient;
        public string WXAccount;
        public string WXRemark;
        public int OperatorID;
    }
}
