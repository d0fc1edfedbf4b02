namespace WeChat.Models
{
    public enum UserType
    {
        WXUser = 1,
        WXGroup = 2
    }
}
