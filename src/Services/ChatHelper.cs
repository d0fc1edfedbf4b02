namespace WeChat.Services
{
    /// <summary>
    /// 按 uin 取聊天会话与服务
    /// </summary>
    public static class ChatHelper
    {
        public static ChatContext GetContext(string uin)
        {
            return GlobalContext.GetChatContext(uin);
        }

        public static ChatService GetService(string uin)
        {
            return ChatService.GetChatService(uin);
        }
    }
}
