/*
 * Builds the HTML fragment that the chat view shows for one WXMsg. The markup is chosen by
 * MsgType, and for some types also by the sub-type or app-message type, then wrapped by
 * BuildMessageText. Images come from the GlobalHelper.MsgImages base64 cache when it holds the
 * message id. Otherwise a placeholder is embedded and WXService.GetMsgImage is started through
 * delegate BeginInvoke, so this method returns without waiting for the download. The method relies
 * on the shared fields currentUser and SelfUser and returns an empty string when either is unset
 * or when any step throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        /// <summary>
        /// Conversation partner: its NickName is passed to every background image fetch except the
        /// sub-type 48 one, and its UserName is passed to showimage for cached type 3 images.
        /// </summary>
        WXUser currentUser;

        /// <summary>
        /// Account whose GetUserUin value goes into the script calls and which is passed to
        /// WXService.GetMsgImage.
        /// </summary>
        WXUser SelfUser;

        //获取消息类型文本
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatMessage2(WXMsg msg)
        {
            // Any exception in the branches below, for example a null Content reaching Regex or
            // Replace, is logged at the catch and turns the result into an empty string.
            try
            {
                String MsgStr = string.Empty;
                string tmpstr = string.Empty;

                // Both users are needed for the links and fetches below; without them nothing is
                // built and BuildMessageText is not called.
                if (SelfUser == null || currentUser == null)
                    return MsgStr;

                //文本消息
                if (msg.MsgType == 1)
                {
                    MsgStr = msg.Content;
                    if (GetMsgSubType(msg) == 48)
                    {
                        // Content is expected as "sender:body", so rows[0] is used as the sender's
                        // nickname, e.g. "Tom:<br/>..." gives "Tom". With no colon there is one
                        // piece, and MsgStr keeps the raw Content without emoji conversion.
                        string[] rows = MsgStr.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                        if (rows.Length > 1)
                        {
                            // Cached image: the stored base64 is embedded directly and clicking
                            // opens it through showimage with the uin, id, encoded nickname and
                            // encoded URL.
                            if (WeChat.Code.GlobalHelper.MsgImages.Contains(msg.Msg_Id))
                            {
                                MsgStr = "[图片消息]";
                                MsgStr += "<img onerror=\"onImgError(this)\" onclick=\"showimage('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "','" + UrlEncodeText(rows[0]) + "','" + UrlEncodeText(GetMsgUrl(msg)) + "')\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.MsgImages[msg.Msg_Id].ToString() + "\">";
                                MsgStr += "<br/>";
                                MsgStr += "<span class=\"nickname\">" + WebUtility.HtmlEncode(rows[0]) + "</span>";
                            }
                            else
                            {
                                // Not cached yet: map_base64 is shown as a placeholder tagged
                                // img_<Msg_Id>, and the download is started below.
                                MsgStr = "[图片消息]";
                                MsgStr += "<img id=\"img_" + msg.Msg_Id + "\" onerror=\"onImgError(this)\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.map_base64 + "\" onclick=\"showimage('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "','" + UrlEncodeText(rows[0]) + "','" + UrlEncodeText(GetMsgUrl(msg)) + "')\">";
                                MsgStr += "<span class=\"nickname\">" + WebUtility.HtmlEncode(rows[0]) + "</span>";
                                // The anonymous delegate captures msg and rows, so it still has
                                // them after this method has returned.
                                Action myDelegate = delegate ()
                                {
                                    WXService.GetMsgImage(SelfUser, msg.Msg_Id, rows[0]);
                                };
                                myDelegate.BeginInvoke(null, null);
                            }
                        }
                    }
                    else
                    {
                        //解析表情
                        MsgStr = WXMsg.ConvertEmoji(MsgStr);
                    }
                }
                else if (msg.MsgType == 3)    //图片消息
                {
                    string filepath = string.Empty;
                    // Image files are looked up as "<Msg_Id>.jpg" inside the directory returned by
                    // GetCacheImageDir.
                    filepath = Convert.ToString(GetCacheImageDir());
                    filepath = Path.Combine(filepath, msg.Msg_Id + ".jpg");
                    // When the file exists on disk, the same placeholder and background fetch are
                    // used as in the final else; the in-memory MsgImages copy is only used when no
                    // file is found.
                    if (File.Exists(filepath))
                    {
                        MsgStr += "<img id=\"img_" + msg.Msg_Id + "\" onerror=\"onImgError(this)\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.tmpimage_base64 + "\">";
                        MsgStr += "<br/>";
                        Action myDelegate = delegate ()
                        {
                            WXService.GetMsgImage(SelfUser, msg.Msg_Id, currentUser.NickName);
                        };
                        myDelegate.BeginInvoke(null, null);
                    }
                    else if (WeChat.Code.GlobalHelper.MsgImages.Contains(msg.Msg_Id))
                    {
                        // Unlike sub-type 48, showimage gets only three arguments here, the third
                        // being currentUser.UserName.
                        MsgStr += "<img onerror=\"onImgError(this)\" onclick=\"showimage('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "','" + currentUser.UserName + "')\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.MsgImages[msg.Msg_Id].ToString() + "\">";
                        MsgStr += "<br/>";
                    }
                    else
                    {
                        MsgStr += "<img id=\"img_" + msg.Msg_Id + "\" onerror=\"onImgError(this)\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.tmpimage_base64 + "\">";
                        MsgStr += "<br/>";
                        Action myDelegate = delegate ()
                        {
                            WXService.GetMsgImage(SelfUser, msg.Msg_Id, currentUser.NickName);
                        };
                        myDelegate.BeginInvoke(null, null);
                    }
                }
                else if (msg.MsgType == 47)
                {
                    string tmpids = string.Empty;
                    if (!string.IsNullOrEmpty(msg.Content))
                    {
                        try
                        {
                            // Removes each "name:<br/>" prefix using a lazy match, e.g.
                            // "bob:<br/><msg cdnurl=\"u\"/>" becomes "<msg cdnurl=\"u\"/>", and
                            // then asks GetXmlTitleContent for the text delimited by cdnurl=" and
                            // the next quote.
                            string tmpcontent = Regex.Replace(msg.Content, @"(.+?)\:\<br/\>", "", RegexOptions.IgnoreCase);
                            if (!string.IsNullOrEmpty(tmpcontent))
                                tmpids = Convert.ToString(GetXmlTitleContent(tmpcontent, "cdnurl=\"", "\""));
                        }
                        catch (Exception ex)
                        {
                            // A parse failure only leaves tmpids empty, so the message still
                            // renders as plain text.
                            MyLogger.info("获取消息类型文本错误：" + ex.ToString());
                        }
                    }

                    // Without a URL only the text is shown; with one, the image is placed above
                    // it.
                    if (string.IsNullOrEmpty(tmpids))
                    {
                        MsgStr = "查看详情";
                    }
                    else
                    {
                        // The URL is HTML-encoded because it is placed inside an attribute.
                        MsgStr += "<img class=\"emoticon\" src=\"" + WebUtility.HtmlEncode(tmpids) + "\">";
                        MsgStr += "<br/>查看详情";
                    }
                }
                else if (msg.MsgType == 34)    //语音消息
                {
                    // The icon links to playvoice with the uin and message id; no audio is
                    // embedded.
                    MsgStr = "<a class=\"play\" href=\"javascript:playvoice('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "')\"><img width=\"20px\" height=\"20px\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.voice_guest_base64 + "\"></a>";
                }
                else if (msg.MsgType == 37)    //验证消息
                {
                    MsgStr = "[新好友请求]";
                    MsgStr += "<div class=\"card_head\">";
                    MsgStr += "<span class=\"title\">" + FetchProxyValueI() + "</span><span>";
                    // When GetMsgOther is exactly "1", the FetchProxyValueJ text replaces the
                    // button. Otherwise the button calls acceptuser with the recommended user
                    // name, ticket and message id.
                    if (!IsEmptyString(GetMsgOther(msg)) && CompareStrings(GetMsgOther(msg), "1") == 0)
                    {
                        MsgStr += "<span class=\"phiz\">" + FetchProxyValueJ() + "</span>";
                    }
                    else
                    {
                        MsgStr += "<input class=\"phiz\" type=\"button\" onclick=\"acceptuser('" + GetRecommendUserName(GetMsgRecommendInfo(msg)) + "','" + GetRecommendTicket(GetMsgRecommendInfo(msg)) + "','" + msg.Msg_Id + "')\" value=\"" + FetchProxyValueK() + "\" />";
                    }
                    MsgStr += "</span>";
                    MsgStr += "</div>";
                    MsgStr += "<div class=\"card_body\">";
                    MsgStr += "<div class=\"avatar\">";
                    MsgStr += "<img class=\"avatarNormal\" src=\"";
                    // The head image URL is searched in Content after removing "<br/>" and
                    // HTML-decoding it.
                    string headimg = Convert.ToString(GetXmlTitleContent(HtmlDecodeText(msg.Content.Replace("<br/>", "")), "bigheadimgurl=\"", "\""));
                    // With no URL in the content, the HeadImages entry for the recommended user
                    // name is used. If there is none, src stays empty.
                    if (string.IsNullOrEmpty(headimg))
                    {
                        if (WeChat.Code.GlobalHelper.HeadImages.ContainsKey(GetRecommendUserName(GetMsgRecommendInfo(msg))))
                            MsgStr += WeChat.Code.GlobalHelper.HeadImages[GetRecommendUserName(GetMsgRecommendInfo(msg))].ToString();
                    }
                    else
                    {
                        MsgStr += WebUtility.HtmlEncode(headimg);
                    }
                    MsgStr += "\" />";
                    MsgStr += "</div>";
                    MsgStr += "<div class=\"info\">";
                    // Nickname and remark both go through ConvertHtmlToText, and the nickname is
                    // also used as the remark's title.
                    MsgStr += "<p class=\"nickname\">" + ConvertHtmlToText(GetRecommendNickName(GetMsgRecommendInfo(msg))) + "</p>";
                    MsgStr += "<p class=\"remark\" title=\"" + ConvertHtmlToText(GetRecommendNickName(GetMsgRecommendInfo(msg))) + "\">" + ConvertHtmlToText(GetRecommendContent(GetMsgRecommendInfo(msg))) + "</p>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                }
                else if (msg.MsgType == 42)    //名片消息
                {
                    // The whole card is clickable and calls showcard with the uin and message id.
                    MsgStr = "<div class=\"card\" onclick=\"showcard('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "')\">";
                    MsgStr += "<div class=\"card_head\">";
                    MsgStr += "<span class=\"title\">" + FetchProxyValueB() + "</span>";
                    MsgStr += "</div>";
                    MsgStr += "<div class=\"card_body\">";
                    MsgStr += "<div class=\"avatar\">";
                    MsgStr += "<img class=\"avatarNormal\" src=\"";
                    // Here the head image URL is read from the raw Content, without the decode
                    // step used for type 37.
                    MsgStr += WebUtility.HtmlEncode(Convert.ToString(GetXmlTitleContent(msg.Content, "bigheadimgurl=\"", "\"")));
                    MsgStr += "\" />";
                    MsgStr += "</div>";
                    MsgStr += "<div class=\"info\">";
                    MsgStr += "<p class=\"nickname\">" + ConvertHtmlToText(GetRecommendNickName(GetMsgRecommendInfo(msg))) + "</p>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                }
                else if (msg.MsgType == 49 && GetMsgAppMsgType(msg) == 6)
                {
                    // File card: an icon, the encoded file name, a size formatted by CheckFileSize
                    // from the CheckLongValue result, and a link.
                    MsgStr = "<div class=\"file\">";
                    MsgStr += "<div class=\"file_head\">";
                    MsgStr += "<div class=\"file_icon\">";
                    MsgStr += "<img src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.wxfolder_base64 + "\" />";
                    MsgStr += "</div>";
                    MsgStr += "<div class=\"file_info\">";
                    MsgStr += "<span class=\"file_name\">" + WebUtility.HtmlEncode(Convert.ToString(GetMsgFileName(msg))) + "</span>";
                    MsgStr += "<br/>";
                    MsgStr += "<span class=\"size\">" + CheckFileSize(CheckLongValue(GetMsgFileSize(msg))) + "</span>";
                    MsgStr += "<div class=\"file_btns\">";
                    // The link passes From_UserName, the media id and the URL-encoded file name to
                    // downandopenfile.
                    MsgStr += "<a href=\"javascript:;\" onclick=\"downandopenfile('" + msg.From_UserName + "','" + GetMsgMediaId(msg) + "','" + UrlEncodeText(GetMsgFileName(msg)) + "')\">" + FetchProxyValueD() + "</a>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                    MsgStr += "</div>";
                }
                else if (msg.MsgType == 49 && GetMsgAppMsgType(msg) == 2000)
                {
                    // The encoded content is followed by the FetchProxyValueE text.
                    MsgStr = WebUtility.HtmlEncode(msg.Content) + FetchProxyValueE();
                }
                else if (msg.MsgType == 49 && GetMsgAppMsgType(msg) == 5)
                {
                    // App type 5 renders only once the thumbnail is cached; the link passes the
                    // uin, id, encoded file name and encoded URL to openlink.
                    if (WeChat.Code.GlobalHelper.MsgImages.Contains(msg.Msg_Id))
                    {
                        MsgStr += "<a href=\"javascript:;\" onclick=\"openlink('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "','" + UrlEncodeText(GetMsgFileName(msg)) + "','" + UrlEncodeText(GetMsgUrl(msg)) + "')\">";
                        MsgStr += "<span class=\"file_name\">" + WebUtility.HtmlEncode(Convert.ToString(GetMsgFileName(msg))) + "</span><br/>";
                        MsgStr += "<img onerror=\"onImgError(this)\" src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.MsgImages[msg.Msg_Id].ToString() + "\" />";
                        MsgStr += "<span class=\"nickname\">" + WebUtility.HtmlEncode(msg.Content) + "</span>";
                        MsgStr += "</a>";
                    }
                    else
                    {
                        Action myDelegate = delegate ()
                        {
                            WXService.GetMsgImage(SelfUser, msg.Msg_Id, currentUser.NickName);
                        };
                        myDelegate.BeginInvoke(null, null);
                        // Returns the still empty MsgStr straight away, skipping BuildMessageText,
                        // so the caller gets "" until the image is cached.
                        return MsgStr;
                    }
                }
                else if (msg.MsgType == 62 || msg.MsgType == 43)
                {
                    MsgStr = "";
                    int filelength = 0;
                    // Reads the digits of a playlength attribute, e.g. playlength = "15" gives 15.
                    // Without a match the length stays 0, and it becomes the third argument of
                    // downandopenfile.
                    Match match = Regex.Match(msg.Content, "playlength\\s*=\\s*\"(\\d+)\"", RegexOptions.IgnoreCase);
                    if (match.Success)
                        filelength = CheckInt(match.Groups[1].Value);
                    if (WeChat.Code.GlobalHelper.MsgImages.Contains(msg.Msg_Id))
                    {
                        MsgStr += "<a href=\"javascript:;\" onclick=\"downandopenfile('" + GetUserUin(SelfUser) + "','" + msg.Msg_Id + "','" + filelength + "')\"><div style=\"position: relative;\">";
                        MsgStr += "<img src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.MsgImages[msg.Msg_Id].ToString() + "\" />";
                        MsgStr += "<div class=\"play\">";
                        MsgStr += "<img src=\"data:image/png;base64," + WeChat.Code.GlobalHelper.videoplay_base64 + "\" /></div></div>";
                        MsgStr += "</a>";
                    }
                    else
                    {
                        Action myDelegate = delegate ()
                        {
                            WXService.GetMsgImage(SelfUser, msg.Msg_Id, currentUser.NickName);
                        };
                        myDelegate.BeginInvoke(null, null);
                        // As with app type 5, nothing is shown until the thumbnail is cached.
                        return MsgStr;
                    }
                }
                else if (msg.MsgType == 53)
                {
                    MsgStr = "[语音通话]";
                }
                else if (msg.MsgType == 10000 || msg.MsgType == 10002)
                {
                    // Strips every tag and keeps the text, e.g. "<a>Ann</a> joined" becomes "Ann
                    // joined".
                    MsgStr = Regex.Replace(msg.Content, "<[^>]*>", "", RegexOptions.IgnoreCase);
                }
                else
                {
                    MsgStr = "未知消息";
                }

                // tmpstr starts empty, so the result is exactly what BuildMessageText returns for
                // this message and fragment.
                tmpstr += BuildMessageText(msg, MsgStr);
                return tmpstr;
            }
            catch (Exception ex)
            {
                MyLogger.info("获取消息类型文本错误：" + ex.ToString());
            }
            // Reached only after an exception has been logged.
            return "";
        }
    }
}
