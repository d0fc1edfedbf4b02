/*
 * Two identical methods look up the account owner's service and call WxInitChat with both user
 * names only when it is a ChatService.
 */
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        private void RefreshChatBinding()
        {
            ChatService chat = ChatService.GetChatService(MeUser.Owner);
            // The as cast gives null for a missing or non-chat service, so this returns silently.
            if (chat == null)
                return;
            chat.WxInitChat(MeUser.UserName, chatUser.UserName);
        }

        private void RebindChatService()
        {
            ChatService chat = ChatService.GetChatService(MeUser.Owner);
            if (chat == null)
                return;
            chat.WxInitChat(MeUser.UserName, chatUser.UserName);
        }
    }
}
