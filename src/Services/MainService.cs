using WeChat.Code;

namespace WeChat.Services
{
    public static class MainService
    {
        public static void LogError(string text)
        {
            LogHelper.Log(text);
        }

        /// <summary>
        /// 群聊的用户名以@@开头
        /// </summary>
        public static bool IsChatRoom(string userName)
        {
            return userName != null && userName.StartsWith("@@");
        }
    }
}
