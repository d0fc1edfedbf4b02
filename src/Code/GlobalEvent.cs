using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// 全局事件: raised by the background work, handled by the windows.
    /// </summary>
    public class GlobalEvent
    {
        /// <summary>
        /// 显示通知
        /// </summary>
        public static event DisplayNoticeHandler DisplayNotice;

        /// <summary>
        /// 开始聊天
        /// </summary>
        public static event BeginChatHandler GBeginChat;

        public static event SendGroupMsgSuccessHandler SendGroupMsgSuccess;

        public static event SendGroupMsgProgressHandler SendGroupMsgProgress;

        public static event SendGroupMsgFinishHandler SendGroupMsgFinish;

        public static void OnDisplayNotice(string title, string txt)
        {
            DisplayNotice?.Invoke(title, txt);
        }

        public static void OnBeginChat(WXUser me, WXUser friend)
        {
            GBeginChat?.Invoke(me, friend);
        }

        public static void OnSendGroupMsgSuccess(GroupMsgItem msg)
        {
            SendGroupMsgSuccess?.Invoke(msg);
        }

        public static void OnSendGroupMsgProgress(GroupSendData msg)
        {
            SendGroupMsgProgress?.Invoke(msg);
        }

        public static void OnSendGroupMsgFinish(GroupSendData msg)
        {
            SendGroupMsgFinish?.Invoke(msg);
        }
    }
}
