/*
 * Builds the HTML markup for one chat message and handles the emoji picker and screen-capture flow
 * for the chat control. BuildMessageText resolves a group sender to a member, encodes that
 * member's avatar as a base64 PNG data URI, and caches it in GlobalHelper.HeadImages so later
 * messages reuse it. ShowFaceLayer creates the emoji popup once, and a picked emoji is inserted at
 * the input caret. ScreenCapture starts an external program and passes it the cache directory.
 * OnScreenShotSuccess and SaveImageToCache both prune week-old files from that directory before
 * sending an image through SendImageFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;
using System.IO;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        private string BuildMessageText(WXMsg msg, string msgContent)
        {
            var result = "";
            // Message types 10000 and 10002 become a single broadcast block with no avatar, name
            // or time, and the method returns early.
            if (msg.MsgType == 10000 || msg.MsgType == 10002)
            {
                result += "<div class='broadcast'><div><span>" + msgContent + "</span></div></div>";
                return result;
            }

            result += BoxInt(148578);
            WXUser member = null;
            // A sender is looked up as a group member only if its name starts with this prefix and
            // the chat has group members. The regex runs on the raw Content, and its group 1 is
            // the sender id, which is then stripped from the displayed text.
            if (msg.FromUserName.StartsWith(BoxInt(8098)) && chatUser.GroupMembers.Count > 0)
            {
                var from = "";
                var match = Regex.Match(msg.Content, BoxInt(9388), RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    from = match.Groups[1].Value;
                    msgContent = Regex.Replace(msgContent, BoxInt(9388), "", RegexOptions.IgnoreCase);
                    msgContent = msgContent.Replace(BoxInt(29780), BoxInt(29786));
                }
                // If the pattern fails or captures an empty id, member stays null, so the chat's
                // own name and the separator are used below.
                if (!string.IsNullOrEmpty(from))
                    member = GetUserGroupMember(chatUser, from) as WXUser;
            }

            if (member == null)
            {
                result += separator;
            }
            else if (GlobalHelper.HeadImages.ContainsKey(member.UserName))
            {
                // On a cache hit the stored data URI is reused without encoding the image again.
                result += GlobalHelper.HeadImages[member.UserName].ToString();
            }
            else
            {
                // If no ChatService is returned, nothing is appended for the avatar and the markup
                // goes straight on to the name part.
                var cs = GetGlobalService(MeUser.Owner) as ChatService;
                if (cs != null)
                {
                    var img1 = GetChatIcon(cs, member.UserName) as Image;
                    // When no icon is found for the member, a resource image is used instead, so
                    // an image is always saved below.
                    if (img1 == null)
                        img1 = GetResourceImage() as Image;
                    var data = "";
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        img1.Save(ms, ImageFormat.Png);
                        data = "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
                        // The key is checked again before Add because Dictionary.Add throws on a
                        // duplicate key.
                        if (!GlobalHelper.HeadImages.ContainsKey(member.UserName))
                            GlobalHelper.HeadImages.Add(member.UserName, data);
                    }
                    finally
                    {
                        if (ms != null)
                            ms.Dispose();
                    }
                    result += data;
                }
            }

            result += BoxInt(148734);
            result += member == null ? chatUser.ShowName : member.ShowName;
            result += BoxInt(65730) + msg.CreateTime.ToString(BoxInt(147402));
            // Puts the message id, the login user's Uin, the type, the app type and the content
            // between fixed fragments. Types 62 and 43 get an extra fragment in their slot, and
            // every other type gets an empty string there.
            result += string.Concat(new object[]
            {
                BoxInt(148838), msg.MsgId,
                BoxInt(147844), loginUser.Uin,
                BoxInt(147862), msg.MsgType,
                BoxInt(147888), msg.AppMsgType,
                BoxInt(147920), (msg.MsgType == 62 || msg.MsgType == 43) ? BoxInt(147968) : "",
                BoxInt(75132), msgContent,
                BoxInt(66404)
            });
            return result;
        }

        private void OnInputKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
            }
        }

        private void ShowFaceLayer(object sender, EventArgs e)
        {
            try
            {
                // The popup is built once and reused, and is rebuilt only if it was disposed. So
                // OnFaceSelected is attached once per instance and does not stack up on repeated
                // clicks.
                if (faceLayer == null || faceLayer.IsDisposed)
                {
                    faceLayer = new frmFace();
                    SetFloatLayerBorderType(faceLayer, BorderStyle.FixedSingle);
                    SetFloatLayerBorder3DStyle(faceLayer, Border3DStyle.RaisedInner);
                    SetFloatLayerBorderSingleStyle(faceLayer, ButtonBorderStyle.Solid);
                    SetFloatLayerBorderColor(faceLayer, GetDefaultBorderColor());
                    faceLayer.Width = 500;
                    faceLayer.Height = 290;
                    AddFaceSelectHandler((frmFace)faceLayer, new SelctChatFaceHandler(OnFaceSelected));
                }
                // Places the popup above the clicked control: with the 290-pixel height, the
                // offset is -295, which is its full height plus a 5-pixel gap.
                ShowFloatLayerAt(faceLayer, sender as Control, 0, -faceLayer.Height - 5);
            }
            catch (Exception ex)
            {
                LogMessage("加载表情出错:" + ex.ToString());
            }
        }

        private void OnFaceSelected(string png)
        {
            // The original text is kept so the catch block can rebuild the input from it.
            string txt = inputBox.Text;
            try
            {
                // Inserts at the caret and moves the caret past the insert. For example, caret 3
                // and a 6-character code leave the caret at 9.
                var start = inputBox.SelectionStart;
                inputBox.Text = inputBox.Text.Insert(start, png);
                inputBox.SelectionStart = start + png.Length;
            }
            catch
            {
                // If the insert throws, the code is appended to the saved text and the caret moves
                // to the end.
                inputBox.Text = txt + png;
                inputBox.SelectionStart = inputBox.Text.Length;
            }

            inputBox.Focus();
        }

        public void ScreenCapture()
        {
            try
            {
                // Capture needs both an open chat and a logged-in user; otherwise it does nothing.
                if (chatUser == null || loginUser == null)
                {
                    return;
                }
                // This is the same cache directory that OnScreenShotSuccess and SaveImageToCache
                // prune and read.
                string dir = string.Concat(GetCacheDir(), Config.FullSiteID, BoxInt(149018));
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                string exe = Path.Combine(Application.StartupPath, BoxInt(149052));
                // If the helper program is missing, the method returns without any message or log.
                if (!File.Exists(exe))
                    return;

                string processName = Process.GetCurrentProcess().ProcessName;
                string args = "";
                // The argument string is the current process name, then an URL-encoded four-value
                // string, then the URL-encoded directory, joined by fixed fragments.
                args = args + processName + BoxInt(149084);
                args = args + UrlEncodeText(FormatFourArgs(GetHelperValueL(), GetServiceHelperValue(), Config.SiteID, Config.UserName)) + BoxInt(826);
                args = args + UrlEncodeText(dir);
                // Process.Start returns without waiting for the capture to finish.
                Process.Start(exe, args);
            }
            catch (Exception ex)
            {
                LogMessage("保存图片出错:" + ex.ToString());
            }
        }

        public void OnScreenShotSuccess(string name)
        {
            /*
             * 7天删除一次
             */
            try
            {
                var dir = string.Concat(GetCacheDir(), Config.FullSiteID, BoxInt(149018));

                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                var currDir = new DirectoryInfo(dir);
                var fis = currDir.GetFiles();
                // Deletes each file created more than 7 days ago; for example, a file created 8
                // days back is removed. If a delete throws, the catch logs the error and no image
                // is sent.
                for (int i = 0; i < fis.Length; i++)
                {
                    var fileDate = fis[i].CreationTime;
                    if (fileDate.AddDays(7) < DateTime.Now)
                        File.Delete(fis[i].FullName);
                }

                dir = Path.Combine(dir, name);
                // Nothing is sent if the named file is not in the cache directory.
                if (!File.Exists(dir))
                    return;
                SendImageFile(dir, "");
            }
            catch (Exception ex)
            {
                LogMessage("保存图片出错:" + ex.ToString());
            }
        }

        private void SaveImageToCache(Image img)
        {
            /*
             * 7天删除一次
             */
            try
            {
                var isEmpty = img == null;
                if (isEmpty)
                    return;

                var dir = string.Concat(GetCacheDir(), Config.FullSiteID, BoxInt(149018));

                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                var currDir = new DirectoryInfo(dir);
                var fis = currDir.GetFiles();
                for (int i = 0; i < fis.Length; i++)
                {
                    var fileDate = fis[i].CreationTime;
                    if (fileDate.AddDays(7) < DateTime.Now)
                        File.Delete(fis[i].FullName);
                }

                // The file is named by DateTime.Now.Ticks so that successive saves get distinct
                // names.
                dir = dir + DateTime.Now.Ticks + ".bmp";

                img.Save(dir, ImageFormat.Jpeg);
                // Sends the saved path with an empty second argument, the same call
                // OnScreenShotSuccess makes.
                SendImageFile(dir, "");
            }
            catch (Exception ex)
            {
                LogMessage("保存图片出错:" + ex.ToString());
            }
        }

        private void OnScreenCaptureClick(object sender, EventArgs e)
        {
            ScreenCapture();
        }
    }
}
