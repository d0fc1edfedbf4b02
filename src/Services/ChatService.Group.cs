using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace WeChat.Services
{
    public partial class ChatService
    {
        /// <summary>
        /// 建群: 成员 用户名 → 昵称
        /// </summary>
        public JObject CreateRoom(string topic, Dictionary<string, string> members)
        {
            return CreateRoom(topic, new List<string>(members.Keys));
        }
    }
}
