using System.Collections.Generic;
using System.Linq;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        /// <summary>
        /// 新建的群加入联系人与最近会话
        /// </summary>
        public void CreateChatRoom(WXUser room)
        {
            AddToAll(room);
            InsertToLatest(0, room);
        }

        /// <summary>
        /// 好友 (不含群、公众号)
        /// </summary>
        public List<WXUser> GetFriendList()
        {
            lock (Contact_All)
            {
                return Contact_All.OfType<WXUser>().Where(IsNormalUser).ToList();
            }
        }

        /// <summary>
        /// 群聊
        /// </summary>
        public List<WXUser> GetGroupChatList()
        {
            lock (Contact_All)
            {
                return Contact_All.OfType<WXUser>().Where(u => u.isRoomContact()).ToList();
            }
        }
    }
}
