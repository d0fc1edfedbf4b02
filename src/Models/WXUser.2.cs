/*
 * Sends content from the signed-in account to this contact: it builds the message, and if the
 * content is a picture it downloads the image, records its size and caches a base64 JPEG preview
 * keyed by its link. It then sends the file, or else sends the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using WeChat.Code;
using WeChat.Services;
using WeChat.Global;
using static TelsaRen.Global.Var;
namespace WeChat.Models
{
    public partial class WXUser
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendChatMessage(string content)
        {
            bool result = true;
            try
            {
                ChatContext context = WeChatControl.GetChat(Owner);
                // Returns false before building anything when there is no chat context for Owner
                // or either account's UinUserName is blank.
                if (context is null || string.IsNullOrWhiteSpace(UinUserName) || string.IsNullOrWhiteSpace(context.CurrentUser.UinUserName)) return false;
                var msg = new WXMsg();
                msg.MsgUin = context.CurrentUser.UserName;
                msg.Content = content;
                msg.IsRead = false;
                msg.ToUserName = UserName;
                msg.MsgType = 1;
                msg.CreateTime = DateTime.Now;
                // The current tick count serves as a locally generated message id.
                msg.MsgId = DateTime.Now.Ticks.ToString();
                string filePath = string.Empty;
                if (msg.Content.IsPicMessage())
                {
                    msg.MsgType = 3;
                    // Every occurrence of "url" is stripped from the content, and what remains is
                    // used as the download link.
                    string url = msg.Content.Replace("url", "");
                    filePath = GlobalHelper.DownloadImage(url);
                    // If the download gives no path, nothing is sent and the method returns its
                    // current result.
                    if (string.IsNullOrWhiteSpace(filePath)) return result;
                    FileInfo fileInfo = new FileInfo(filePath);
                    msg.Size = fileInfo.GetFileSize();
                    msg.Total = new WinFileInfo(fileInfo).FileSize.ToString();
                    // The lock makes the check and the add on the shared preview cache one step
                    // for code locking the same SyncRoot, so one link is stored once.
                    lock (((ICollection)GlobalHelper.MsgImages).SyncRoot)
                    {
                        if (!GlobalHelper.MsgImages.ContainsKey(url))
                        {
                            try
                            {
                                using (Bitmap img = new Bitmap(filePath))
                                {
                                    using (MemoryStream ms = new MemoryStream())
                                    {
                                        img.CompressPic(75).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        GlobalHelper.MsgImages.Add(url, "data:image/jpg;base64," + Convert.ToBase64String(ms.ToArray()));
                                    }
                                }
                            }
                            catch
                            {
                                "获取微信图片出错".Print();
                                // A failure to decode or compress the image returns false, and the
                                // file is not sent.
                                return false;
                            }
                        }
                    }
                }
                // MsgType is 3 only when the picture branch above ran to completion.
                if (msg.MsgType == 3)
                {
                    SendFile(msg, filePath);
                }
                else
                {
                    SendMsg(msg, false);
                }
            }
            catch (Exception ex)
            {
                ("发送图片失败，原因：" + ex).Print();
                // Any other exception is logged and reported as false.
                result = false;
            }
            return result;
        }
    }
}
