using System;
using System.Collections.Generic;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    /// <summary>
    /// 同步数据事件
    /// </summary>
    /// <param name="uin">当前同步数据的人员</param>
    /// <param name="msg">消息</param>
    public delegate void WXSyncEventHandler(string uin, WXMsg msg);

    /// <summary>
    /// 更新好友资料事件
    /// </summary>
    /// <param name="uin">当前操作的人</param>
    /// <param name="user">更新的信息</param>
    public delegate void WXSyncUpdateEventHandler(string uin,WXUser user);

    /// <summary>
    /// 加载本地信息事件
    /// </summary>
    /// <param name="uin">登陆者的UIN</param>
    public delegate void WXSyncLocalDataEventHandler(string uin);

    /// <summary>
    ///  同步通信录事件
    /// </summary>
    /// <param name="contacts">联系录列表</param>
    public delegate void WXContactUpdateHandler(List<WXUser> contacts);

    /// <summary>
    /// 同步停止事件
    /// </summary>
    /// <param name="uin"></param>
    public delegate void WXSyncStopEventHandler(String uin);

    /// <summary>
    /// 置顶聊天
    /// </summary>
    /// <param name="uin">发起者的ID</param>
    /// <param name="op">操作的操作码</param>
    public delegate void WXTopChatEventHandler(string uin,WXUser user, int op);

    /// <summary>
    /// 聊天列表同步事件
    /// </summary>
    /// <param name="uin"></param>
    public delegate void WXChatListSyncEventHandler(string uin);
   
 
}
