using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 群发消息列表: the window's core (constructor, fields, the helpers its pieces call).
    /// </summary>
    public partial class frmGoupSend : Form
    {
        /// <summary>
        /// 只列出已审核的群发消息 (sent as "ischeck")
        /// </summary>
        private bool reviewedOnly;

        public frmGoupSend()
        {
            InitializeComponent();
            SendGroupMsgProgressHandler progress = data => RunOnForm(() => LocateDataRow(data));
            SendGroupMsgFinishHandler finish = data => RunOnForm(() => { FillRowData(data); OnCurrentChanged(this, EventArgs.Empty); });
            GlobalEvent.SendGroupMsgProgress += progress;
            GlobalEvent.SendGroupMsgFinish += finish;
            FormClosed += (s, e) =>
            {
                GlobalEvent.SendGroupMsgProgress -= progress;
                GlobalEvent.SendGroupMsgFinish -= finish;
            };
        }

        private void RunOnForm(Action action)
        {
            if (!IsDisposed && IsHandleCreated)
            {
                BeginInvoke(action);
            }
        }

        /// <summary>
        /// 加载中: busy cursor until the page arrives
        /// </summary>
        private void ShowLoadingCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// 群发开始: Send off, Stop on
        /// </summary>
        private void PrepareSending()
        {
            sendButton.Enabled = false;
            cancelButton.Enabled = true;
        }

        /// <summary>
        /// 取一页群发消息 (parms: pageIndex, pageSize, remark, birthday1, birthday2), then bind it on the UI thread.
        /// </summary>
        private void LoadUserList(object[] parms)
        {
            int total = 0;
            GroupMsgsData data = FetchGroupMessages((int)parms[0], (int)parms[1], ref total, (string)parms[2], Convert.ToInt64(parms[3]), Convert.ToInt64(parms[4]));
            RunOnForm(() =>
            {
                groupMsgsData.GroupMsgs.Clear();
                if (data != null)
                {
                    groupMsgsData.GroupMsgs.Merge(data.GroupMsgs);
                    pagingToolStrip.RecordCount = total;
                }
                Cursor = Cursors.Default;
                statusLabel.Text = string.Empty;
                OnCurrentChanged(this, EventArgs.Empty);
            });
        }

        internal static void RestoreForm(object form)
        {
            if (((Form)form).WindowState == FormWindowState.Minimized)
            {
                ((Form)form).WindowState = FormWindowState.Normal;
            }
        }

        internal static void ShowForm(object form) => ((Form)form).Show();

        // 隐藏文本 (确认标题, 发送/全部发送/停止的确认, 发送中): no string id survives for them.
        internal static object GetConfirmCaption() => string.Empty;

        internal static object GetSendConfirmText() => string.Empty;

        internal static object GetSendAllConfirmText() => string.Empty;

        internal static object GetSendingStatusText() => string.Empty;

        internal static object GetStopConfirmText() => string.Empty;

        /// <summary>
        /// 一行群发消息 → GroupMsgItem
        /// </summary>
        private static GroupMsgItem ToItem(DataRow row)
        {
            GroupMsgItem item = new GroupMsgItem();
            item.id = JsonHelper.GetInt(row["MsgID"]);
            item.owner = JsonHelper.GetStrings(row["Owner"]);
            item.wxname = JsonHelper.GetStrings(row["WXName"]);
            item.receiver = JsonHelper.GetStrings(row["Receiver"]);
            item.msgtype = JsonHelper.GetInt(row["MsgType"]);
            item.msg = JsonHelper.GetStrings(row["Msg"]);
            item.msgtype1 = JsonHelper.GetInt(row["MsgType1"]);
            item.msg1 = JsonHelper.GetStrings(row["Msg1"]);
            item.msgtype2 = JsonHelper.GetInt(row["MsgType2"]);
            item.msg2 = JsonHelper.GetStrings(row["Msg2"]);
            item.msgtype3 = JsonHelper.GetInt(row["MsgType3"]);
            item.msg3 = JsonHelper.GetStrings(row["Msg3"]);
            item.msgtype4 = JsonHelper.GetInt(row["MsgType4"]);
            item.msg4 = JsonHelper.GetStrings(row["Msg4"]);
            return item;
        }

        /// <summary>
        /// 群发任务: the ticked ids and the current message, sent one after another.
        /// </summary>
        private class SendContext
        {
            public frmGoupSend sendOwner;
            public GroupMsgItem current;
            public List<long> ids;

            internal void SendQueuedMessages()
            {
                foreach (long id in ids)
                {
                    DataRow row = sendOwner.groupMsgsData.GroupMsgs.FindByid((int)id);
                    SendGroupMsgHelper.SendGroupMsg(row != null ? ToItem(row) : current);
                }
            }
        }
    }
}
