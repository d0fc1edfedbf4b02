namespace WeChat.Tools
{
    /// <summary>
    /// 设置向导: the placeholders a friend-request template may hold.
    /// </summary>
    public static class 设置向导
    {
        public const string 客户昵称 = "{客户昵称}";

        public const string 客户备注 = "{客户备注}";
    }
}
