using Newtonsoft.Json.Linq;

namespace WeChat.Services
{
    public static class JTokenExtensions
    {
        /// <summary>
        /// 取JSON值的文字; 没有值为空串
        /// </summary>
        public static string GetString(this JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? string.Empty : token.ToString();
        }
    }
}
