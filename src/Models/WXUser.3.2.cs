using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using WeChat.Code;
using CefSharp;
using WeChat.Code.Download;
using Newtonsoft.Json.Linq;
using WeChat.Body.New;

using WeChat.Controls;
using System.Windows.Forms;
using WeChat.Forms;
using System.IO.Compression;
using CefSharp.WinForms;
using System.Security.Cryptography;
using WeChat.Subs;
using WeChat.Subs.Js;
using Newtonsoft.Json;
using System.IO.Pipes;
using System.Windows;
using System.Media;
using WeChat.m;
using Size = System.Drawing.Size;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Bitmap = System.Drawing.Bitmap;
using Graphics = System.Drawing.Graphics;
using Color = System.Drawing.Color;
using System.Management;
using WeChat.Services;
namespace WeChat.Models
{
    public partial class WXUser
    {
        private bool SendMediaMessage(string message)
        {
            try
            {
                var weChat = ChatContexts.Chat(Owner);
                if (weChat == null || Util.IsNullOrEmpty(UinUserName) || Util.IsNullOrEmpty(weChat.me.UserName)
                   )
                {
                    return false;
                }
                var msg = new WXMsg();
                msg.FromUserName = weChat.me.UserName;
                msg.Content = message;
                msg.Readed = false;
                msg.ToUserName = UserName;
                msg.MsgType = 1;
                msg.CreateTime = DateTime.UtcNow;
                // CreateTime ticks count 100-nanosecond units, so two messages made within the
                // same tick share a LocalID.
                msg.LocalID = msg.CreateTime.Ticks.ToString();
                string path = string.Empty;
                if (Regex.IsMatch(message, RegexPattern.ImageRegex))
                {
                    msg.MsgType = 3;
                    var base64 = Regex.Match(message, RegexPattern.Base64Regex).Groups[1].ToString();
                    path = DownloadPic(base64);
                    if (Util.IsNullOrEmpty(path)) return true;
                    var fileInfo = new FileInfo(path);
                    msg.FileName = fileInfo.Name;
                    msg.FileSize = fileInfo.Length.ToString();
                    // The lock makes the check and the Add one step, so two threads sending the
                    // same image cannot both add the key, which Dictionary.Add would reject.
                    lock (GlobalHelper.MsgImages)//保证一微秒内只能一个线程访问
                    {
                        // Previews are keyed by the image's base64 text, so a repeated image is
                        // decoded and shrunk only once.
                        if (!GlobalHelper.MsgImages.ContainsKey(base64))
                        {
                            try
                            {
                                using (var bitmap = new Bitmap(path))
                                {
                                    using (var stream = new MemoryStream())
                                    {
                                        // The preview is a JPEG scaled to 75 pixels wide and
                                        // cached as a data URI.
                                        ResizeImageToWidth(bitmap, 75).Save(stream, ImageFormat.Jpeg);
                                        GlobalHelper.MsgImages.Add(base64, "data:image/jpeg;base64, " + Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length));
                                    }
                                }
                            }
                            catch
                            {
                                // An image that Bitmap cannot load fails the send before anything
                                // goes out.
                                Logs("不支持的图片格式:");
                                return false;
                            }
                        }
                    }

                }
                // Type 3, set only for images, goes out as a file; everything else goes as text.
                if (msg.MsgType == 3)
                {
                    SendFile(msg, path);
                }
                else
                {
                    SendMsg(msg, false);
                }

            }
            catch (Exception e)
            {
                Logs("发来信息有问题" + "错误：" + e.ToString());
                return false;
            }
            return true;
        }
    }
}
