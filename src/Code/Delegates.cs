using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// 开始聊天
    /// </summary>
    /// <param name="me">发起者</param>
    /// <param name="friend">好友</param>
    public delegate void BeginChatHandler(WXUser me, WXUser friend);

    /// <summary>
    /// 显示通知
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="txt">内容</param>
    public delegate void DisplayNoticeHandler(string title, string txt);

    /// <summary>
    /// state is passed through untyped; the handler must cast it to whatever the caller supplied.
    /// </summary>
    public delegate void OnHistoryDataCallBackHandler(object state);

    public delegate void OnHistoryDataProgressHandler(int percent, object state);

    public delegate void OnMSGCompletedHandler(object sender, object e);

    public delegate void OnSynchDataErrorHandler(object sender, SynchDataErrorEventArgs e);

    public delegate void OnSynchDataSuccessHandler(object sender, SynchDataSuccessEventArgs e);

    /// <summary>
    /// Finish and progress both receive the whole GroupSendData. The success handler below gets a
    /// single GroupMsgItem.
    /// </summary>
    public delegate void SendGroupMsgFinishHandler(GroupSendData msg);

    public delegate void SendGroupMsgProgressHandler(GroupSendData msg);

    public delegate void SendGroupMsgSuccessHandler(GroupMsgItem msg);
}
