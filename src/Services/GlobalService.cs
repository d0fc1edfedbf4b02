namespace WeChat.Services
{
    /// <summary>
    /// 按 uin 取聊天服务
    /// </summary>
    public static class GlobalService
    {
        public static ChatService GetService(string uin)
        {
            return ChatService.GetChatService(uin);
        }
    }
}
