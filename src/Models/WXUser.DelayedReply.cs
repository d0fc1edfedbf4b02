using System;
using System.Drawing;
using System.IO;
using System.Threading;
using WeChat.Code;
using WeChat.Services;

namespace WeChat.Models
{
    /// <summary>
    /// 微信用户类
    /// </summary>
    public partial class WXUser
    {
        /// <summary>
        /// 文本消息
        /// </summary>
        /// <param name="delay"></param>
        /// <param name="content"></param>
        /// <param name="fromUserName"></param>
        /// <param name="onlyuserbackground"></param>
        private void ProcessOutgoingMessage(int delay, string content, string fromUserName, bool onlyuserbackground = false)
        {
            if (IsNullOrEmptyText(content))
            {
                return;
            }
            // Only a positive delay leads to a send; zero or negative returns with nothing sent.
            if (delay <= 0)
            {
                return;
            }
            // Delay is in seconds, so 3 waits 3000 ms on the calling thread before the message is
            // built.
            SleepThread(delay * 1000);
            WXMsg msg = new WXMsg();
            SetMsgFromUserName(msg, fromUserName);
            SetMsgReaded(msg, false);
            SetMsgToUserName(msg, UserName);
            SetMsgType(msg, 1);
            SetMsgCreateTime(msg, GetNow());
            // The Id is the current tick count as text, so two messages built within the same tick
            // share an Id.
            SetMsgId(msg, GetNow().Ticks.ToString());
            SetMsgStatus(msg, 0);
            // Replies from the background-only path are not marked as robot replies.
            if (!onlyuserbackground)
            {
                SetMsgIsRobotReply(msg, 1);
            }
            SetMsgContent(msg, content);
            string filePath = string.Empty;
            // Type 1 (text) stands unless the content is image or file content, which becomes type
            // 3 or 49.
            bool isFile = IsImageContent(GetMsgContent(msg)) || IsFileContentValid(GetMsgContent(msg));
            if (isFile)
            {
                SetMsgType(msg, IsImageContent(GetMsgContent(msg)) ? 3 : 49);
                object fileKey = ReplaceText(ReplaceText(GetMsgContent(msg), DecryptString(5234), ""), DecryptString(29772), "");
                object file;
                if (GetMsgType(msg) == 3)
                {
                    file = DownloadPic(fileKey);
                }
                else
                {
                    file = FetchFileContent(fileKey);
                }
                filePath = (string)file;
                // A failed download leaves the path empty, and nothing is sent.
                if (IsNullOrEmptyText(filePath))
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(filePath);
                SetMsgFileName(msg, GetFileSystemName(fileInfo));
                long length = GetFileLength(fileInfo);
                SetMsgFileSize(msg, length.ToString());
                if (GetMsgType(msg) == 3)
                {
                    object syncRoot = GetSyncRoot(GlobalHelper.MsgImages);
                    // lockTaken lets the finally block release the monitor only if Enter actually
                    // took it.
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(syncRoot, ref lockTaken);
                        // Each key gets a preview only once; later sends of the same key reuse the
                        // cached entry.
                        if (!ContainsHashKey(GlobalHelper.MsgImages, fileKey))
                        {
                            try
                            {
                                Bitmap bitmap = new Bitmap(filePath);
                                try
                                {
                                    MemoryStream stream = new MemoryStream();
                                    try
                                    {
                                        // The preview is scaled to a width of 75 and stored as a
                                        // base64 JPEG behind a fixed prefix.
                                        object resized = ResizeImageToWidth(bitmap, 75);
                                        SaveImageToStream(resized, stream, GetJpegImageFormat());
                                        AddHashEntry(GlobalHelper.MsgImages, fileKey, ConcatText(DecryptString(5246), ToBase64Text(GetMemoryStreamBytes(stream))));
                                    }
                                    finally
                                    {
                                        if (stream != null) DisposeObject(stream);
                                    }
                                }
                                finally
                                {
                                    if (bitmap != null) DisposeObject(bitmap);
                                }
                            }
                            catch
                            {
                                // If the preview cannot be built, the message is not sent at all.
                                WriteLog(DecryptString(29378));
                                return;
                            }
                        }
                    }
                    finally
                    {
                        if (lockTaken) ExitMonitor(syncRoot);
                    }
                }
            }
            if (GetMsgType(msg) == 3 || GetMsgType(msg) == 49)
            {
                // Images go out with app message type 0, files with 6.
                SetMsgAppMsgType(msg, GetMsgType(msg) == 3 ? 0 : 6);
                SendFile(msg, filePath);
            }
            else
            {
                SendMsg(msg, false);
            }
        }

        /// <summary>
        /// 异步处理群消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="context"></param>
        /// <param name="room"></param>
        private void RunWithRoomContext(WXMsg msg, ChatContext context, string room)
        {
            RoomCallState state = new RoomCallState();
            state.owner = this;
            state.context = context;
            state.msg = msg;
            state.room = room;
            try
            {
                // The work runs asynchronously; this catch only logs failures in starting it, not
                // errors thrown inside state.Run.
                BeginInvokeAction(new Action(state.Run), null, null);
            }
            catch (Exception exception)
            {
                WriteLog(ConcatText(DecryptString(29784), exception.ToString()));
            }
        }

        /// <summary>
        /// 异步处理消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="context"></param>
        private void RunWithContext(WXMsg msg, ChatContext context)
        {
            ContextCallState state = new ContextCallState();
            state.owner = this;
            state.msg = msg;
            state.context = context;
            try
            {
                BeginInvokeAction(new Action(state.Run), null, null);
            }
            catch (Exception exception)
            {
                WriteLog(ConcatText(DecryptString(29830), exception.ToString()));
            }
        }
    }
}
