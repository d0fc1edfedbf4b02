/*
 * Builds chat display markup and handles the input helpers of a chat user control.
 * BuildMessageText turns a message into an HTML fragment: an avatar image, the sender's name, a
 * timestamp and a div that carries the message ids. For group members, the avatar is cached in
 * GlobalHelper.HeadImages as a base64 PNG data URI. The face popup inserts the chosen text at the
 * caret of messageBox. ScreenCapture starts an external tool that writes into a per-site folder,
 * and OnScreenShotSuccess purges old files from that folder before sending the named image.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Web;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
using System.Security.Cryptography;
using WeChat.Forms;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;


namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {

        /// <summary>
        /// Queues an empty delegate onto the control's UI thread; any exception raised while
        /// queuing is logged and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DispatchSend(WXMsg msg)
        {
            try
            {
                BeginInvoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                LogHelper.LogError("添加到消息接收框：" + ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as DispatchSend: an empty delegate is posted with BeginInvoke, and failures
        /// are only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DispatchReceive(WXMsg msg)
        {
            try
            {
                BeginInvoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                LogHelper.LogError("添加到消息推送框：" + ex.ToString());
            }
        }

        /// <summary>
        /// Message types 10000 and 10002 return only a plain div with the content. Every other type
        /// gets the avatar, name, time and attributed div built below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string BuildMessageText(WXMsg msg, string content)
        {
            string result = "";

            WeChat.Models.WXUser member = null;
            string memberName;
            Match match;


            if (msg.MsgType == 10000 || msg.MsgType == 10002)
            {
                result += "<div>" + content + "</div>";
                return result;
            }

            result += "<img src='";

            // Group senders start with "@@". The member name comes from the first <...> in
            // msg.Content, not from content. For example, Content "<abc>hi" gives memberName
            // "abc", and every tag plus "TXB:" is then stripped from content.
            if (msg.FromUserName.StartsWith("@@") && currentUser.GroupMembers.Count > 0)
            {
                memberName = string.Empty;
                match = Regex.Match(msg.Content, "<([^>]+)>", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    memberName = match.Groups[1].Value;
                    content = Regex.Replace(content, "<[^>]+>", "", RegexOptions.IgnoreCase);
                    content = content.Replace("TXB:", "");
                }
                if (!String.IsNullOrEmpty(memberName))
                {
                    member = GetUserGroupMember(currentUser, memberName) as WXUser;
                }
            }

            // The avatar src is chosen in this order: suffix when no member was found, then the
            // cached data URI, then a freshly encoded icon. If no ChatService is available, src
            // stays empty.
            if (member == null)
            {
                result += suffix;
            }
            else if (GlobalHelper.HeadImages.ContainsKey(member.UserName))
            {
                result += GlobalHelper.HeadImages[member.UserName].ToString();
            }
            else
            {
                ChatService service = GetGlobalService(MeUser.Owner) as ChatService;
                if (service != null)
                {
                    Image headImage = GetServiceIcon(service, member.UserName) as Image;
                    if (headImage == null)
                    {
                        // Falls back to the resource image when the service has no icon for this
                        // member, so Save below has an image to encode.
                        headImage = GetResourceImage() as Image;
                    }
                    string headData = string.Empty;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        headImage.Save(stream, ImageFormat.Png);
                        headData = "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
                        // Guards Add so an entry already present for this user name is not added a
                        // second time.
                        if (!GlobalHelper.HeadImages.ContainsKey(member.UserName))
                        {
                            GlobalHelper.HeadImages.Add(member.UserName, headData);
                        }
                    }
                    result += headData;
                }
            }

            result += "' style='width: 40px; height:40px;position: absolute;left:0px;bottom:0px;'>";

            // The display name is HTML-encoded. It is the member's name when one was resolved,
            // otherwise the current chat's name.
            if (member == null)
            {
                result += HttpUtility.HtmlEncode(currentUser.ShowName);
            }
            else
            {
                result += HttpUtility.HtmlEncode(member.ShowName);
            }

            result += " " + msg.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");

            // Types 62 and 43 get a placeholder telling the user to view the video elsewhere. The
            // msgid, uin, msgtype and appmsgtype values are written as attributes on the content
            // div.
            bool isVideo = msg.MsgType == 62 || msg.MsgType == 43;
            result += "<div msgid='" + msg.MsgId
                + "' uin='" + SelfUser.Uin
                + "' msgtype='" + msg.MsgType
                + "' appmsgtype='" + msg.AppMsgType
                + "'>" + (isVideo ? "[视频请在微信上查看]" : "")
                + " " + content + "</div>";

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnInputKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The popup is created lazily and reused until it is disposed. AppendText is subscribed
        /// only at creation, so each popup instance has a single handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowFacePanel(object sender, EventArgs e)
        {
            try
            {
                if (faceLayer == null || faceLayer.IsDisposed)
                {
                    faceLayer = new frmFace();
                    faceLayer.BorderType = BorderStyle.FixedSingle;
                    faceLayer.Border3DStyle = Border3DStyle.RaisedInner;
                    faceLayer.BorderSingleStyle = ButtonBorderStyle.Solid;
                    faceLayer.BorderColor = Color.DarkGray;
                    faceLayer.Width = 500;
                    faceLayer.Height = 290;
                    ((frmFace)faceLayer).OnSelctChatFace += new SelctChatFaceHandler(AppendText);
                }

                // The popup opens above the clicked control. With Height 290, the y offset is
                // -295.
                faceLayer.Show(sender as Control, 0, -faceLayer.Height - 5);

            }
            catch (Exception ex)
            {
                LogHelper.LogError("显示聊天窗表情窗口错误：" + ex.ToString());

            }

        }

        /// <summary>
        /// Inserts the face text at the caret and moves the caret past it. For example, with the
        /// caret at 3 and a face of length 4, the caret ends at 7. If inserting fails, the face is
        /// appended to the saved text and the caret goes to the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AppendText(string face)
        {
            string text = messageBox.Text;
            try
            {
                var position = messageBox.SelectionStart;
                messageBox.Text = messageBox.Text.Insert(position, face);
                messageBox.SelectionStart = position + face.Length;

            }
            catch
            {

                messageBox.Text = text + face;

                messageBox.SelectionStart = messageBox.Text.Length;
            }
            messageBox.Focus();
        }

        /// <summary>
        /// Does nothing unless both currentUser and SelfUser are set and ScreenCapture.exe exists
        /// beside the application.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScreenCapture() //截屏
        {
            try
            {
                if (currentUser == null || SelfUser == null)
                {
                    return;
                }

                string sDir = System.AppDomain.CurrentDomain.BaseDirectory + WeChat.Code.Config.FullSiteID + "\\";
                if (!(Directory.Exists(sDir)))
                {
                    Directory.CreateDirectory(sDir);
                }

                string toolPath = Path.Combine(Application.StartupPath, "ScreenCapture.exe");
                if (!File.Exists(toolPath))
                {
                    return;
                }

                string processName = Process.GetCurrentProcess().ProcessName;
                string arguments = string.Empty;
                arguments += processName + " ";
                // Arguments are separated by spaces. UrlEncode turns spaces inside values into
                // '+', so each value stays one argument: the process name, the formatted proxy
                // string and the output folder.
                arguments += HttpUtility.UrlEncode(string.Format(FetchProxyValueL() as string, FetchProxyValueM(), WeChat.Code.Config.SiteID, WeChat.Code.Config.UserName)) + " ";
                arguments += HttpUtility.UrlEncode(sDir);
                Process.Start(toolPath, arguments);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("截屏错误" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Receives the file name written by the capture tool into the same per-site folder that
        /// ScreenCapture passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnScreenShotSuccess(string name)
        {
            try
            {

                string sPath = System.AppDomain.CurrentDomain.BaseDirectory + WeChat.Code.Config.FullSiteID + "\\";

                if (!(Directory.Exists(sPath)))
                {
                    Directory.CreateDirectory(sPath);
                }

                FileInfo[] info;
                DirectoryInfo TheFolder = new DirectoryInfo(sPath);

                info = TheFolder.GetFiles();

                for (int i = 0; i < info.Length; i++)
                {
                    FileInfo tmpInfo = info[i];
                    // Any file created more than 7 days ago is deleted. A file created on day 0
                    // survives until the current time passes day 7.
                    if (tmpInfo.CreationTime.AddDays(7) < DateTime.Now)
                    {
                        File.Delete(tmpInfo.FullName);
                    }
                }
                sPath = Path.Combine(sPath, name);
                if (!File.Exists(sPath))
                {
                    return;
                }
                // The image is sent only if the named file still exists after the purge.
                SendImageMessage(sPath, "");

            }
            catch (Exception ex)
            {

                LogHelper.LogError("截屏保存错误" + ex.ToString());
            }
        }


    }
}
