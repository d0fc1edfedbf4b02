using System;
using System.Collections.Generic;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Code
{
    /// <summary>
    /// 群发已保存的群发消息: one running send per message id, with its progress, and Stop.
    /// </summary>
    public static class SendGroupMsgHelper
    {
        private static readonly Dictionary<int, GroupSendData> running = new Dictionary<int, GroupSendData>();

        private static readonly HashSet<int> stopping = new HashSet<int>();

        public static bool IsRun(int id)
        {
            lock (running)
            {
                return running.ContainsKey(id);
            }
        }

        public static GroupSendData GetGroupSend(int id)
        {
            lock (running)
            {
                GroupSendData data;
                return running.TryGetValue(id, out data) ? data : null;
            }
        }

        /// <summary>
        /// 停止群发: the send ends before its next recipient.
        /// </summary>
        public static bool Stop(int id)
        {
            lock (running)
            {
                if (!running.ContainsKey(id))
                {
                    return false;
                }
                stopping.Add(id);
                return true;
            }
        }

        /// <summary>
        /// 发送一条群发消息给其接收者 (receiver: 联系人名称, 以"；"分隔), 每个接收者之间间隔发送.
        /// </summary>
        public static void SendGroupMsg(GroupMsgItem item)
        {
            ChatContext cc = ChatHelper.GetContext(item.owner);
            ChatService srv = ChatHelper.GetService(item.owner);
            if (cc == null || srv == null)
            {
                return;
            }
            GroupSendData data = new GroupSendData();
            data.id = item.id;
            data.Uin = item.owner;
            data.Friends = new List<WXUser>();
            List<string> names = new List<string>((item.receiver ?? string.Empty).Split(new char[] { '；' }, StringSplitOptions.RemoveEmptyEntries));
            lock (cc.Contact_All)
            {
                foreach (object contact in cc.Contact_All)
                {
                    WXUser user = contact as WXUser;
                    if (user != null && names.Contains(user.ShowName))
                    {
                        data.Friends.Add(user);
                    }
                }
            }
            lock (running)
            {
                if (running.ContainsKey(item.id))
                {
                    return;
                }
                running[item.id] = data;
                stopping.Remove(item.id);
            }
            try
            {
                int speed = data.GetSpeed() <= 0 ? 1 : data.GetSpeed();
                foreach (WXUser user in data.Friends)
                {
                    ProcessHelper.Sleep(speed * 1000);
                    lock (running)
                    {
                        if (stopping.Contains(item.id))
                        {
                            break;
                        }
                    }
                    data.sendnumber++;
                    bool ok = frmSendGroupMsg.Instance.SendToUser(cc, srv, user, item.msgtype, item.msg);
                    SendRest(cc, srv, user, item.msgtype1, item.msg1, ref ok);
                    SendRest(cc, srv, user, item.msgtype2, item.msg2, ref ok);
                    SendRest(cc, srv, user, item.msgtype3, item.msg3, ref ok);
                    SendRest(cc, srv, user, item.msgtype4, item.msg4, ref ok);
                    if (ok)
                        data.success++;
                    else
                        data.fail++;
                    GlobalEvent.OnSendGroupMsgProgress(data);
                }
            }
            finally
            {
                lock (running)
                {
                    running.Remove(item.id);
                    stopping.Remove(item.id);
                }
                GlobalEvent.OnSendGroupMsgFinish(data);
            }
        }

        private static void SendRest(ChatContext cc, ChatService srv, WXUser user, int type, string content, ref bool ok)
        {
            if (!string.IsNullOrEmpty(content))
            {
                ok = frmSendGroupMsg.Instance.SendToUser(cc, srv, user, type, content) && ok;
            }
        }
    }
}
