/*
 * Turns one message from the signed-in user into a markup fragment for the chat view, choosing the
 * body by the message's type and, for some types, its sub-type or app-message type. Bodies for
 * image-like messages come from a ready image in GlobalHelper.MsgImages, keyed by message id or by
 * the stripped content, or from a file in the image cache directory. When neither exists, the body
 * holds a placeholder and chatService.GetMsgImg is queued through BeginInvokeAction to fetch the
 * picture. Apart from two branches that return early, each body is then wrapped in an outer block
 * carrying the sender name, timestamps and ids. The method returns an empty string when SelfUser,
 * currentUser or chatService is missing, and also when any step throws; in that case the exception
 * is logged.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Models;
using System.Data.SQLite;
using WeChat.Services;
using WeChat.Code;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        /// <summary>
        /// Returns the finished markup, or an empty string. Each piece of fixed text comes from
        /// GetItemByIndex and is joined with message fields. Text that the user supplies is passed
        /// through WebUtility.HtmlEncode or UrlEncodeText wherever the code encodes it.
        /// </summary>
        private string FormatMessage(WXMsg msg) {
            string content = string.Empty;
            try {
                // All three references are read inside the branches and queued lambdas. If any of
                // them is null, no markup is built and the method falls through to the final empty
                // return.
                if (this.SelfUser != null && this.currentUser != null && this.chatService != null)
                {
                    string tmpstr = string.Empty;
                    // Type 1 with sub-type 48 gets its own card layout. Any other type 1 message
                    // is shown as text, with emoticons expanded and line breaks converted.
                    if (GetMsgType(msg) == 1) {
                        content = (string)GetMsgContent(msg);
                        if(GetMsgSubType(msg) == 48) {
                            // The content is split on a separator string, and empty pieces are
                            // dropped. parts[0] is used as the displayed and encoded text. With
                            // only one piece, content stays the raw message text, so it is shown
                            // unformatted.
                            string[] parts = content.Split(new string[]{ (string)GetItemByIndex(143738) },StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length > 1) { 
                            // If an image is already held for this message id, it is embedded
                            // directly. Otherwise the branch below shows map_base64 as a
                            // placeholder and requests the image with kind 0.
                            if(GlobalHelper.MsgImages.ContainsKey(GetMsgId(msg))){
                                content = (string)GetItemByIndex(143754);
                                content = content + GetItemByIndex(143802) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + UrlEncodeText(parts[0]) + GetItemByIndex(65046) + UrlEncodeText(GetMsgUrl(msg)) + GetItemByIndex(64536) + GlobalHelper.MsgImages[GetMsgId(msg)].ToString() + GetItemByIndex(12488);
                                content += GetItemByIndex(143896);
                                content = content + GetItemByIndex(143904) + WebUtility.HtmlEncode(parts[0]) + GetItemByIndex(143940);
                            }else {
                                    content = (string)GetItemByIndex(143754);
                                    content = content + GetItemByIndex(64058) + GetMsgId(msg) + GetItemByIndex(64080) + GlobalHelper.map_base64 + GetItemByIndex(143952) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + UrlEncodeText(parts[0]) + GetItemByIndex(65046) + UrlEncodeText(GetMsgUrl(msg)) + GetItemByIndex(144040);
                                    content = content + GetItemByIndex(143904) + WebUtility.HtmlEncode(parts[0]) + GetItemByIndex(143940);
                                    // The download is queued instead of run inline, so this method
                                    // returns the placeholder right away. The fetched image
                                    // presumably arrives later in MsgImages, keyed by this message
                                    // id.
                                    BeginInvokeAction(new Action(() =>
                                    {
                                        this.chatService.GetMsgImg(parts[0], GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName.ToString(), this.SelfUser.UserName.ToString(), 0);
                                    }), null, null);
                                }
                            }

                        }else{
                            content = (string)FormatEmoticon(content);
                            content = (string)ConvertLineBreaksToHtml(content);
                        }
                                            
                    }
                    else if (GetMsgType(msg) == 3)
                    {
                        // The content is treated as a cache file name once the
                        // GetItemByIndex(5234) text is removed, and it is looked up in the image
                        // cache directory.
                        string imgfile = (string)ReplaceText(GetMsgContent(msg), GetItemByIndex(5234), "");
                        string picfile = (string)CombinePath(GetCacheImageDir(), imgfile);
                        // A cached file still produces the tmpimage_base64 placeholder and a fetch
                        // with kind 3. The file's bytes are not embedded here, unlike the type 47
                        // branch.
                        if (!IsEmptyString(imgfile) && FileExists(picfile))
                        {
                            content = content + GetItemByIndex(64058) + GetMsgId(msg) + GetItemByIndex(64080) + GlobalHelper.tmpimage_base64 + GetItemByIndex(12488);
                            content += GetItemByIndex(64230);
                            BeginInvokeAction(new Action(() =>
                            {
                                this.chatService.GetMsgImg(GetMsgId(msg), GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName.ToString(), this.SelfUser.UserName.ToString(), 3);
                            }), null, null);
                        }
                        else if (GlobalHelper.MsgImages.ContainsKey(GetMsgId(msg)))
                        {
                            // An image stored under the message id is embedded at once, with no
                            // fetch.
                            content = content + GetItemByIndex(144056) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + GetUserName(this.currentUser) + GetItemByIndex(64536) + GlobalHelper.MsgImages[GetMsgId(msg)].ToString() + GetItemByIndex(12488);
                            content += GetItemByIndex(64230);
                        }
                        else if (IsPictureContent(GetMsgContent(msg)) && GlobalHelper.MsgImages.ContainsKey(ReplaceText(GetMsgContent(msg), GetItemByIndex(5234), "")))
                        {
                            // Some content is recognized by IsPictureContent, and its stripped
                            // name is itself a MsgImages key. This is a second lookup path for
                            // images indexed by name rather than by message id.
                            content = content + GetItemByIndex(144172) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + ReplaceText(GetMsgContent(msg), GetItemByIndex(5234), "") + GetItemByIndex(65046) + GetUserName(this.currentUser) + GetItemByIndex(64536) + GlobalHelper.MsgImages[ReplaceText(GetMsgContent(msg), GetItemByIndex(5234), "")].ToString() + GetItemByIndex(12488);
                            content += GetItemByIndex(64230);
                        }
                        else
                        {
                            // No image is available by any route, so the output and the fetch
                            // match the cached-file case above.
                            content = content + GetItemByIndex(64058) + GetMsgId(msg) + GetItemByIndex(64080) + GlobalHelper.tmpimage_base64 + GetItemByIndex(12488);
                            content += GetItemByIndex(64230);
                            BeginInvokeAction(new Action(() =>
                            {
                                this.chatService.GetMsgImg(GetMsgId(msg), GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName.ToString(), this.SelfUser.UserName.ToString(), 3);
                            }), null, null);
                        }
                    }
                    else if (GetMsgType(msg) == 42)
                    {
                        // The card is assembled from fixed fragments. The only message data in it
                        // are the uin and message id, a title taken from the XML content, and the
                        // recommended nickname.
                        content = (string)GetItemByIndex(144282) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(74270);
                        content += GetItemByIndex(144434);
                        content = content + GetItemByIndex(115006) + FetchProxyValueB() + GetItemByIndex(115022);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(144480);
                        content += GetItemByIndex(144526);
                        content += GetItemByIndex(144580);
                        content += GetXmlTitleContent(GetMsgContent(msg), GetItemByIndex(5854), GetItemByIndex(144628));
                        content += GetItemByIndex(74550);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(144662);
                        // The nickname from the recommend info goes through ConvertHtmlToText
                        // before it is inserted.
                        content = content + GetItemByIndex(144702) + ConvertHtmlToText(GetRecommendNickName(GetMsgRecommendInfo(msg))) + GetItemByIndex(144778);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(74676);
                    }
                    else if (GetMsgType(msg) == 47)
                    {
                        string imgfile = (string)ReplaceText(GetMsgContent(msg), GetItemByIndex(5234), "");
                        string picfile = (string)CombinePath(GetCacheImageDir(), imgfile);
                        // A cached file for this type is read and embedded inline as base64
                        // through ConvertGifToBase64. A held image from MsgImages is the second
                        // choice.
                        if (!IsEmptyString(imgfile) && FileExists(picfile))
                        {
                            string tmps = (string)ConvertGifToBase64(picfile);
                            content = content + GetItemByIndex(144792) + tmps + GetItemByIndex(12488);
                            content += GetItemByIndex(125030);
                        }
                        else if (GlobalHelper.MsgImages.ContainsKey(GetMsgId(msg)))
                        {
                            content = content + GetItemByIndex(144792) + GlobalHelper.MsgImages[GetMsgId(msg)].ToString() + GetItemByIndex(12488);
                            content += GetItemByIndex(125030);
                        }
                        else
                        {
                            // The last fallback reads a URL out of the XML content. A parse
                            // failure is only logged, so cdnurl stays empty and the
                            // FetchProxyValueC text is used in its place.
                            string cdnurl = string.Empty;
                            if (!IsEmptyString(GetMsgContent(msg)))
                            {
                                try
                                {
                                    cdnurl = (string)GetXmlTitleContent(GetMsgContent(msg), GetItemByIndex(42050), GetItemByIndex(144848));
                                }
                                catch (Exception err) {
                                    LogMessage(GetItemByIndex(144864) + err.ToString());
                                }
                            }
                            if (IsEmptyString(cdnurl))
                            {
                                content = (string)FetchProxyValueC();
                            }
                            else
                            {
                                content = content + GetItemByIndex(144914) + cdnurl + GetItemByIndex(12488);
                                content += GetItemByIndex(125030);
                            }
                        }
                    }
                    else if (GetMsgType(msg) == 34)
                    {
                        // The body is fixed markup built from the uin, message id and the
                        // voice_self_base64 icon. The message content is not used.
                        content = (string)GetItemByIndex(124582) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(64536) + GlobalHelper.voice_self_base64 + GetItemByIndex(64560);
                    }
                    else if (GetMsgType(msg) == 49 && GetMsgAppMsgType(msg) == 6)
                    {
                        // App messages of type 6 show a card with the wxfolder icon, the
                        // HTML-encoded file name and a readable size. The file size is first
                        // checked with CheckLongValue and then formatted with CheckFileSize.
                        content = (string)GetItemByIndex(144972);
                        content += GetItemByIndex(145016);
                        content += GetItemByIndex(145066);
                        content = content + GetItemByIndex(115482) + GlobalHelper.wxfolder_base64 + GetItemByIndex(145108);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(145158);
                        content = content + GetItemByIndex(145198) + WebUtility.HtmlEncode(Convert.ToString(GetMsgFileName(msg))) + GetItemByIndex(143940);
                        content += GetItemByIndex(145236);
                        content = content + GetItemByIndex(145274) + CheckFileSize(CheckLongValue(GetMsgFileSize(msg))) + GetItemByIndex(115022);
                        content += GetItemByIndex(145328);
                        // This fragment carries the sender name, media id and URL-encoded file
                        // name, which are the values needed to request the file later.
                        content = content + GetItemByIndex(145384) + GetMsgFromUserName(msg) + GetItemByIndex(65046) + GetMsgMediaId(msg) + GetItemByIndex(65046) + UrlEncodeText(GetMsgFileName(msg)) + GetItemByIndex(145460) + FetchProxyValueD() + GetItemByIndex(145564);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(74676);
                        content += GetItemByIndex(74676);
                    }
                    else if (GetMsgType(msg) == 49 && GetMsgAppMsgType(msg) == 2000) {
                        // For app type 2000, the raw content is used unchanged, with the
                        // FetchProxyValueE text appended.
                        content = (string)GetMsgContent(msg) + FetchProxyValueE();
                    }
                    else if (GetMsgType(msg) == 49 && GetMsgAppMsgType(msg) == 5)
                    {
                        // content is reset so that a missing image returns an empty string from
                        // the early return below.
                        content = "";
                        if (GlobalHelper.MsgImages.ContainsKey(GetMsgId(msg)))
                        {
                            content = content + GetItemByIndex(145576) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + UrlEncodeText(GetMsgFileName(msg)) + GetItemByIndex(65046) + UrlEncodeText(GetMsgUrl(msg)) + GetItemByIndex(145642);
                            content = content + GetItemByIndex(145748) + GetMsgFileName(msg) + GetItemByIndex(145788);
                            content = content + GetItemByIndex(145802) + GlobalHelper.MsgImages[GetMsgId(msg)].ToString() + GetItemByIndex(74550);
                            content = content + GetItemByIndex(143904) + GetMsgContent(msg) + GetItemByIndex(143940);
                            content += GetItemByIndex(145564);
                        }
                        else
                        {
                            // No cached image exists, so a fetch with kind 5 is queued using the
                            // content as its source. The method then returns the empty content at
                            // once, which skips the outer wrapper, so nothing is displayed for
                            // now.
                            BeginInvokeAction(new Action(() =>
                            {
                                this.chatService.GetMsgImg(GetMsgContent(msg).ToString(), GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName.ToString(), this.SelfUser.UserName.ToString(), 5);
                            }), null, null);
                            return content;
                        }
                    }

                    else if (GetMsgType(msg) == 62 || GetMsgType(msg) == 43)
                    {
                        content = "";
                        // The pattern's first capture group is read as the video length. With no
                        // match, filelength stays 0.
                        string rep = (string)GetItemByIndex(145854);
                        int filelength = 0;
                        Regex re = new Regex(rep, RegexOptions.IgnoreCase);
                        Match ma = re.Match(GetMsgContent(msg).ToString());
                        // The loop always breaks on its first pass, so only the first match is
                        // used. If the captured text is not an integer, Convert.ToInt32 throws,
                        // the outer catch logs the error, and the whole method returns an empty
                        // string.
                        while (ma.Success)
                        {
                            filelength = Convert.ToInt32(ma.Groups[1].ToString());
                            break;
                        }
                        // A held preview image is shown with the videoplay_base64 overlay.
                        // Otherwise a fetch with kind 43 is queued and an empty string is returned
                        // unwrapped, as in the app type 5 branch.
                        if (GlobalHelper.MsgImages.ContainsKey(GetMsgId(msg)))
                        {
                            content = content + GetItemByIndex(145900) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + filelength + GetItemByIndex(145970);
                            content = content + GetItemByIndex(115482) + GlobalHelper.MsgImages[GetMsgId(msg)].ToString() + GetItemByIndex(74550);
                            content += GetItemByIndex(146082);
                            content = content + GetItemByIndex(115482) + GlobalHelper.videoplay_base64 + GetItemByIndex(146136);
                            content += GetItemByIndex(145564);
                        }
                        else
                        {
                            BeginInvokeAction(new Action(() =>
                            {
                                this.chatService.GetMsgImg(GetMsgContent(msg).ToString(), GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName.ToString(), this.SelfUser.UserName.ToString(), 43);
                            }), null, null);
                            return content;
                        }
                    }
                    else if (GetMsgType(msg) == 53)
                    {
                        // Type 53 has no message-specific body. It uses only the FetchProxyValueF
                        // text.
                        content = (string)FetchProxyValueF();
                    }
                    else if (GetMsgType(msg) == 10000 || GetMsgType(msg) == 10002)
                    {
                        // Types 10000 and 10002 are the only bodies stripped by a case-insensitive
                        // regex. They also get a different, simpler wrapper below.
                        content = Regex.Replace(GetMsgContent(msg).ToString(), GetItemByIndex(29212).ToString(), "", RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        // Any type not matched above falls back to the FetchProxyValueG text.
                        content = (string)FetchProxyValueG();
                    }
                    tmpstr = "";
                    // Types 10000 and 10002 are wrapped with just two fixed fragments, without the
                    // sender name, time or ids.
                    if (GetMsgType(msg) == 10000 || GetMsgType(msg) == 10002)
                    {
                         tmpstr = tmpstr + GetItemByIndex(64726) + content + GetItemByIndex(64870);
                    }
                    else
                    {
                        // The CName is preferred. The show name is used only when the CName is
                        // empty.
                        string showName = IsEmptyString(GetUserCName(this.SelfUser)) ? (string)GetUserShowName(this.SelfUser) : (string)GetUserCName(this.SelfUser);
                        // Robot-reply messages, those with IsRobotReply equal to 1, get an extra
                        // fragment in the header.
                        tmpstr = tmpstr + GetItemByIndex(146178) + (GetMsgIsRobotReply(msg) == 1 ? GetItemByIndex(3626) : "") + GetItemByIndex(74550);
                        tmpstr = tmpstr + GetItemByIndex(146254) + this.ownerName + GetItemByIndex(146334) + GetMsgCreateTime(msg).ToString((string)GetItemByIndex(146516)) + GetItemByIndex(65148) + showName + GetItemByIndex(143940);
                        // Only type 1 messages with a status other than 1 get the send-failure
                        // marker. Status 5 selects one label text, and every other status selects
                        // the other.
                        if (GetMsgType(msg) == 1 && GetMsgStatus(msg) != 1)
                        {
                            tmpstr = tmpstr + GetItemByIndex(146536) + GetUserUin(this.SelfUser) + GetItemByIndex(65046) + GetMsgId(msg) + GetItemByIndex(65046) + GetMsgToUserName(msg) + GetItemByIndex(146604) + GlobalHelper.sendfail_base64 + GetItemByIndex(146680) + GetMsgId(msg) + GetItemByIndex(826) + (GetMsgStatus(msg) == 5 ? GetItemByIndex(146732) : GetItemByIndex(146702)) + GetItemByIndex(146762) + FetchProxyValueH() + GetItemByIndex(64560);
                        }
                        // The outer block records the current user's tag, the create time as
                        // JavaScript ticks, and the message id, uin, type and app type. Types 62
                        // and 43 add one extra fragment.
                        tmpstr = tmpstr + GetItemByIndex(146784) + GetUserTag(this.currentUser) + GetItemByIndex(146830) + ConvertDateTimeToJsTicks(GetMsgCreateTime(msg)) + GetItemByIndex(146854) + GetMsgId(msg) + GetItemByIndex(146958) + GetUserUin(this.SelfUser) + GetItemByIndex(146976) + GetMsgType(msg) + GetItemByIndex(147002) + GetMsgAppMsgType(msg) + GetItemByIndex(147034) + ((GetMsgType(msg) == 62 || GetMsgType(msg) == 43) ? GetItemByIndex(147082) : "") + GetItemByIndex(74550) + content + GetItemByIndex(65822);
                    }
                    return tmpstr;                    
                }
            }
            catch (Exception e)
            {
                // Every failure is caught here and logged with the same prefix used in the type 47
                // branch, and the method then returns an empty string instead of throwing to its
                // caller.
                LogMessage(GetItemByIndex(144864) + e.ToString());
            }
            return "";
        }
    }
}
