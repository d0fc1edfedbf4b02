/*
 * Copies one chat message into the shared SynchData queue for the web client. It does so only when
 * the owner's ChatContext exists and both User and the context's CurrentUser have a UinUserName.
 */
using System;
using WXAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using WeChat.Code.Login;
using WeChat.Services;
using WeChat.Code;
using WeChat.Code.WXService;

namespace WeChat.Models
{
    public partial class WXUser
    {
        /// <summary>
        /// 用来支撑消息同步到Web客户端的数据模型
        /// </summary>
        private sealed partial class SyncWorker
        {
            internal void Execute()
            {

                try
                {
                    // The as cast yields null instead of throwing when the result is not a
                    // ChatContext, so the check below covers that case too.
                    ChatContext cc = GlobalContext.GetChatContext(User.Owner) as ChatContext;
                    if (cc == null)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(User.UinUserName))
                    {
                        return;
                    }
                    // If the current user has no UinUserName, nothing is queued and nothing is
                    // logged.
                    if (!string.IsNullOrEmpty(cc.CurrentUser.UinUserName))
                    {
                        SyncWXMsg swm = new SyncWXMsg();
                        swm.Kind = 0;
                        swm.Owner = User.Owner;
                        swm.UserInfo = User.SyncUser;
                        swm.Type = msg.Type;
                        // Ticks turns the time into a long count of 100-nanosecond units.
                        swm.CreateTime = msg.CreateTime.Ticks;
                        swm.Content = msg.Content;
                        swm.MsgId = msg.MsgId;
                        WeChat.Code.SynchData.Instance.AddSyncWXMsg(swm);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log("切换TrayForm出错" + ex.ToString());
                }

            }
        }

    }

}
