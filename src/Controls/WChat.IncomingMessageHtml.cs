/*
 * Turns one incoming WXMsg into a rendered string by branching on its message type and, for some
 * types, on a sub-type or app type. Each branch joins fixed fragments from BoxInt with message
 * fields, the login user's Uin and entries from the shared GlobalHelper.MsgImages and HeadImages
 * tables. Inserted values are HTML-encoded or URL-encoded first. When a needed image, file or
 * video is not cached yet, a state object that shares the RenderState through Parent is queued
 * with BeginInvokeAction to fetch it, and a placeholder or empty string is returned for now. Two
 * small methods post view refreshes for a message through BeginInvokeDelegate.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        /// <summary>
        /// Returns the rendered text for message b, or an empty string when either user is missing,
        /// when a type 5 app message or a type 62/43 video is not cached yet, or when any step
        /// throws. Most paths finish by passing the built fragment through BuildMessageText.
        /// </summary>
        string BuildMessageContent2(WXMsg b)
        {
            // The context holds this control and the message, so the state objects created below
            // and the actions they queue can reach both after this method has returned.
            WChat.MessageContext3 c = new WChat.MessageContext3();
            c.Owner2 = this;
            c.Message2 = b;
            string result;
            try
            {
                // pop is the shared render state. content holds the fragment built so far, and
                // TempText holds the final text. Both start empty, so branches that append to
                // content begin from an empty string.
                WChat.RenderState pop = new WChat.RenderState();
                pop.Context = c;
                pop.content = string.Empty;
                pop.TempText = string.Empty;
                // Every branch reads loginUser or chatUser, so without both users the method
                // returns the empty content at once.
                if(this.loginUser == null || this.chatUser == null)
                {
                    result = pop.content;
                    return result;
                }
                // The type is re-read through GetMsgType at each test. Exactly one branch builds
                // content, chosen by the first matching type.
                if(GetMsgType(pop.Context.Message2) == 1)
                {
                    pop.content = GetMsgContent(pop.Context.Message2);
                    // Sub-type 48 takes the image path. Any other sub-type of a type 1 message has
                    // its raw content run through FormatEmoticon.
                    if(GetMsgSubMsgType(pop.Context.Message2) == 48)
                    {
                        WChat.ImageState kn = new WChat.ImageState();
                        kn.Parent = pop;
                        // Empty pieces are dropped, so Parts[0] is the first non-empty piece
                        // before the separator fragment. Parts[0] is later URL-encoded for the
                        // link and HTML-encoded for the visible text.
                        kn.Parts = SplitString(kn.Parent.content, new string[]
                        {
                            BoxInt(144624)
                        }, StringSplitOptions.RemoveEmptyEntries);
                        // If the separator does not split the content into at least two pieces,
                        // nothing below runs and content stays as the raw message content, without
                        // emoticon formatting.
                        if(kn.Parts.Length > 1)
                        {
                            // A cached entry for this message id lets the stored value from
                            // MsgImages be embedded right away, so no download is queued.
                            if(HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(kn.Parent.Context.Message2)))
                            {
                                // content is reset to a fixed fragment, which discards the raw
                                // text read above. The array concatenation then starts from that
                                // fragment.
                                kn.Parent.content = BoxInt(144640);
                                kn.Parent.content = ConcatStringArray(new string[]
                                {
                                    kn.Parent.content,
                                    BoxInt(144688),
                                    GetUserUin(this.loginUser),
                                    BoxInt(65628),
                                    GetMsgId(kn.Parent.Context.Message2),
                                    BoxInt(65628),
                                    UrlEncodeText(kn.Parts[0]),
                                    BoxInt(65628),
                                    UrlEncodeText(GetMsgUrl(kn.Parent.Context.Message2)),
                                    BoxInt(65118),
                                    HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(kn.Parent.Context.Message2)).ToString(),
                                    BoxInt(12488)
                                });
                                kn.Parent.content = ConcatStrings(kn.Parent.content, BoxInt(144782));
                                kn.Parent.content = ConcatFourStrings(kn.Parent.content, BoxInt(144790), WebUtility.HtmlEncode(kn.Parts[0]), BoxInt(144826));
                            }
                            else
                            {
                                // Not cached: the map_base64 placeholder is embedded next to the
                                // message id so the later download can replace it. The same Uin,
                                // id, Parts[0] and URL values as the cached branch follow.
                                kn.Parent.content = BoxInt(144640);
                                kn.Parent.content = ConcatStringArray(new string[]
                                {
                                    kn.Parent.content,
                                    BoxInt(64640),
                                    GetMsgId(kn.Parent.Context.Message2),
                                    BoxInt(64662),
                                    GlobalHelper.map_base64,
                                    BoxInt(144838),
                                    GetUserUin(this.loginUser),
                                    BoxInt(65628),
                                    GetMsgId(kn.Parent.Context.Message2),
                                    BoxInt(65628),
                                    UrlEncodeText(kn.Parts[0]),
                                    BoxInt(65628),
                                    UrlEncodeText(GetMsgUrl(kn.Parent.Context.Message2)),
                                    BoxInt(144926)
                                });
                                kn.Parent.content = ConcatFourStrings(kn.Parent.content, BoxInt(144790), WebUtility.HtmlEncode(kn.Parts[0]), BoxInt(144826));
                                // DownloadImage runs through BeginInvokeAction after this method
                                // has returned. It works on kn, whose Parent is pop, so it can see
                                // the message and the content built here.
                                BeginInvokeAction(new Action(kn.DownloadImage), null, null);
                            }
                        }
                    }
                    else
                    {
                        pop.content = (string)FormatEmoticon(pop.content);
                    }
                }
                else
                {
                    if(GetMsgType(pop.Context.Message2) == 3)
                    {
                        // ko keeps the cache file path for the OpenFile or DownloadFile action
                        // queued below.
                        WChat.FileState ko = new WChat.FileState();
                        ko.Parent = pop;
                        ko.filepath = (string)GetCacheImageDir();
                        // The cache file is named after the message id joined with a fixed suffix
                        // fragment, inside the directory from GetCacheImageDir.
                        ko.filepath = CombinePath(ko.filepath, ConcatStrings(GetMsgId(ko.Parent.Context.Message2), BoxInt(2454)));
                        // Three cases are checked in order: a file already on disk, then a
                        // MsgImages entry, then neither. Only the first and last cases queue an
                        // action.
                        if(FileExists(ko.filepath))
                        {
                            ko.Parent.content = ConcatStringArray(new string[]
                            {
                                ko.Parent.content,
                                BoxInt(64640),
                                GetMsgId(ko.Parent.Context.Message2),
                                BoxInt(64662),
                                GlobalHelper.tmpimage_base64,
                                BoxInt(12488)
                            });
                            ko.Parent.content = ConcatStrings(ko.Parent.content, BoxInt(64812));
                            BeginInvokeAction(new Action(ko.OpenFile), null, null);
                        }
                        else if(HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(ko.Parent.Context.Message2)))
                        {
                            // Cached case: the stored MsgImages value is embedded along with the
                            // Uin, the message id and chatUser's name. No action is queued.
                            ko.Parent.content = ConcatStringArray(new string[]
                            {
                                ko.Parent.content,
                                BoxInt(144942),
                                GetUserUin(this.loginUser),
                                BoxInt(65628),
                                GetMsgId(ko.Parent.Context.Message2),
                                BoxInt(65628),
                                GetUserName(this.chatUser),
                                BoxInt(65118),
                                HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(ko.Parent.Context.Message2)).ToString(),
                                BoxInt(12488)
                            });
                            ko.Parent.content = ConcatStrings(ko.Parent.content, BoxInt(64812));
                        }
                        else
                        {
                            // Neither on disk nor cached: the same tmpimage_base64 placeholder as
                            // the on-disk case is used, but DownloadFile is queued instead of
                            // OpenFile.
                            ko.Parent.content = ConcatStringArray(new string[]
                            {
                                ko.Parent.content,
                                BoxInt(64640),
                                GetMsgId(ko.Parent.Context.Message2),
                                BoxInt(64662),
                                GlobalHelper.tmpimage_base64,
                                BoxInt(12488)
                            });
                            ko.Parent.content = ConcatStrings(ko.Parent.content, BoxInt(64812));
                            BeginInvokeAction(new Action(ko.DownloadFile), null, null);
                        }
                    }
                    else if(GetMsgType(pop.Context.Message2) == 47)
                    {
                        // imgsrc stays empty unless extraction below succeeds. An empty imgsrc
                        // selects the fallback from GetHelperValueC.
                        string imgsrc = string.Empty;
                        if(!IsNullOrEmptyString(GetMsgContent(pop.Context.Message2)))
                        {
                            try
                            {
                                // A regex fragment is stripped case-insensitively first. Then the
                                // text between two fragments is taken by GetXmlTitleContent.
                                string content = RegexReplace(GetMsgContent(pop.Context.Message2), BoxInt(9388), "", RegexOptions.IgnoreCase);
                                // The loop body runs at most once because of the break, so it acts
                                // as an if on non-empty content.
                                while(!IsNullOrEmptyString(content))
                                {
                                    imgsrc = (string)GetXmlTitleContent(content, BoxInt(42632), BoxInt(145734));
                                    break;
                                }
                            }
                            catch(Exception e1)
                            {
                                // Parse failures are only logged. imgsrc then stays empty, and the
                                // fallback below is used instead of the exception reaching the
                                // outer catch.
                                LogMessage(ConcatStrings(BoxInt(147988), e1.ToString()));
                            }
                        }
                        if(IsNullOrEmptyString(imgsrc))
                        {
                            pop.content = (string)GetHelperValueC();
                        }
                        else
                        {
                            // imgsrc comes from message content, so it is HTML-encoded before it
                            // is placed between the fragments.
                            pop.content = ConcatFourStrings(pop.content, BoxInt(145800), WebUtility.HtmlEncode(imgsrc), BoxInt(12488));
                            pop.content = ConcatStrings(pop.content, BoxInt(125886));
                        }
                    }
                    else if(GetMsgType(pop.Context.Message2) == 34)
                    {
                        // Type 34 replaces content entirely with the Uin, the message id and the
                        // voice_guest_base64 image. No cache lookup or download is involved.
                        pop.content = ConcatStringArray(new string[]
                        {
                            BoxInt(125438),
                            GetUserUin(this.loginUser),
                            BoxInt(65628),
                            GetMsgId(pop.Context.Message2),
                            BoxInt(65118),
                            GlobalHelper.voice_guest_base64,
                            BoxInt(65142)
                        });
                    }
                    else if(GetMsgType(pop.Context.Message2) == 37)
                    {
                        // Type 37 builds content from scratch in a fixed order. Fragments are
                        // appended, then one of two middle sections, then the greeting, nickname
                        // and recommend content.
                        pop.content = BoxInt(148044);
                        pop.content = ConcatStrings(pop.content, BoxInt(145320));
                        pop.content = ConcatFourStrings(pop.content, BoxInt(115862), GetHelperValueI(), BoxInt(148084));
                        // The short form with GetHelperValueJ is used only when MsgOther is
                        // non-empty and CompareStrings returns 0 against the fragment. Otherwise
                        // the recommend user name, ticket, message id and GetHelperValueK are
                        // embedded.
                        if(!IsNullOrEmptyString(GetMsgOther(pop.Context.Message2)) && CompareStrings(GetMsgOther(pop.Context.Message2), BoxInt(8138)) == 0)
                        {
                            pop.content = ConcatFourStrings(pop.content, BoxInt(148156), GetHelperValueJ(), BoxInt(148212));
                        }
                        else
                        {
                            pop.content = ConcatStringArray(new string[]
                            {
                                pop.content,
                                BoxInt(148232),
                                (string)GetRecommendUserName(GetMsgRecommendInfo(pop.Context.Message2)),
                                BoxInt(65628),
                                (string)GetRecommendTicket(GetMsgRecommendInfo(pop.Context.Message2)),
                                BoxInt(65628),
                                GetMsgId(pop.Context.Message2),
                                BoxInt(148304),
                                (string)GetHelperValueK(),
                                BoxInt(148372)
                            });
                        }
                        pop.content = ConcatStrings(pop.content, BoxInt(115878));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(145366));
                        pop.content = ConcatStrings(pop.content, BoxInt(145412));
                        pop.content = ConcatStrings(pop.content, BoxInt(145466));
                        // The greeting comes from the message content after a fragment is removed
                        // and the text is HTML-decoded. Unlike type 42, it is decoded before
                        // extraction.
                        string greet = (string)GetXmlTitleContent(HtmlDecodeText(ReplaceText(GetMsgContent(pop.Context.Message2), BoxInt(9466), "")), BoxInt(5854), BoxInt(145514));
                        // With no greeting, the recommended user's HeadImages entry is appended if
                        // present, and nothing if absent. A found greeting is HTML-encoded
                        // instead.
                        if(IsNullOrEmptyString(greet))
                        {
                            if(HashtableContains(GlobalHelper.HeadImages, GetRecommendUserName(GetMsgRecommendInfo(pop.Context.Message2))))
                            {
                                pop.content = ConcatStrings(pop.content, HashtableGetItem(GlobalHelper.HeadImages, GetRecommendUserName(GetMsgRecommendInfo(pop.Context.Message2))).ToString());
                            }
                        }
                        else
                        {
                            pop.content = ConcatStrings(pop.content, WebUtility.HtmlEncode(greet));
                        }
                        pop.content = ConcatStrings(pop.content, BoxInt(75132));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(145548));
                        // The nickname passes through HtmlToPlainText and is embedded twice: once
                        // here and again, with the recommend content, in the array below.
                        pop.content = ConcatFourStrings(pop.content, BoxInt(145588), HtmlToPlainText(GetRecommendNickName(GetMsgRecommendInfo(pop.Context.Message2))), BoxInt(145664));
                        pop.content = ConcatStringArray(new string[]
                        {
                            pop.content,
                            BoxInt(148386),
                            (string)HtmlToPlainText(GetRecommendNickName(GetMsgRecommendInfo(pop.Context.Message2))),
                            BoxInt(148482),
                            (string)HtmlToPlainText(GetRecommendContent(GetMsgRecommendInfo(pop.Context.Message2))),
                            BoxInt(148552)
                        });
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                    }
                    else if(GetMsgType(pop.Context.Message2) == 42)
                    {
                        // Type 42 follows the same layout as type 37 but has no MsgOther choice
                        // and no greeting fallback. Its extracted text is HTML-encoded straight
                        // from the raw content.
                        pop.content = ConcatStringArray(new string[]
                        {
                            BoxInt(145168),
                            GetUserUin(this.loginUser),
                            BoxInt(65628),
                            GetMsgId(pop.Context.Message2),
                            BoxInt(74852)
                        });
                        pop.content = ConcatStrings(pop.content, BoxInt(145320));
                        pop.content = ConcatFourStrings(pop.content, BoxInt(115862), GetHelperValueB(), BoxInt(115878));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(145366));
                        pop.content = ConcatStrings(pop.content, BoxInt(145412));
                        pop.content = ConcatStrings(pop.content, BoxInt(145466));
                        pop.content = ConcatStrings(pop.content, WebUtility.HtmlEncode((string)GetXmlTitleContent(GetMsgContent(pop.Context.Message2), BoxInt(5854), BoxInt(145514))));
                        pop.content = ConcatStrings(pop.content, BoxInt(75132));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(145548));
                        pop.content = ConcatFourStrings(pop.content, BoxInt(145588), HtmlToPlainText(GetRecommendNickName(GetMsgRecommendInfo(pop.Context.Message2))), BoxInt(145664));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                    }
                    else if(GetMsgType(pop.Context.Message2) == 49 && GetMsgAppMsgType(pop.Context.Message2) == 6)
                    {
                        // App type 6 of type 49 builds a block with the wxfolder_base64 icon, the
                        // file name, the formatted size and a link.
                        pop.content = BoxInt(145858);
                        pop.content = ConcatStrings(pop.content, BoxInt(145902));
                        pop.content = ConcatStrings(pop.content, BoxInt(145952));
                        pop.content = ConcatFourStrings(pop.content, BoxInt(116338), GlobalHelper.wxfolder_base64, BoxInt(145994));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(146044));
                        // The file name is HTML-encoded for display here and URL-encoded
                        // separately in the link below.
                        pop.content = ConcatFourStrings(pop.content, BoxInt(146084), WebUtility.HtmlEncode((string)GetMsgFileName(pop.Context.Message2)), BoxInt(144826));
                        pop.content = ConcatStrings(pop.content, BoxInt(146122));
                        // GetMsgFileSize goes through CheckLong and then CheckSize to get the
                        // displayed size text.
                        pop.content = ConcatFourStrings(pop.content, BoxInt(146160), CheckSize(CheckLong(GetMsgFileSize(pop.Context.Message2))), BoxInt(115878));
                        pop.content = ConcatStrings(pop.content, BoxInt(146214));
                        // The link carries the sender's user name, the media id and the
                        // URL-encoded file name, joined by the same separator fragment used in
                        // other branches.
                        pop.content = ConcatStringArray(new string[]
                        {
                            pop.content,
                            BoxInt(146270),
                            GetFromUserName(pop.Context.Message2),
                            BoxInt(65628),
                            (string)GetMsgMediaId(pop.Context.Message2),
                            BoxInt(65628),
                            UrlEncodeText(GetMsgFileName(pop.Context.Message2)),
                            BoxInt(146346),
                            (string)GetHelperValueD(),
                            BoxInt(146450)
                        });
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                        pop.content = ConcatStrings(pop.content, BoxInt(75258));
                    }
                    else if(GetMsgType(pop.Context.Message2) == 49 && GetMsgAppMsgType(pop.Context.Message2) == 2000)
                    {
                        // App type 2000 shows the HTML-encoded content followed by the text from
                        // GetHelperValueE.
                        pop.content = ConcatStrings(WebUtility.HtmlEncode(GetMsgContent(pop.Context.Message2)), GetHelperValueE());
                    }
                    else if(GetMsgType(pop.Context.Message2) == 49 && GetMsgAppMsgType(pop.Context.Message2) == 5)
                    {
                        // App type 5 renders only when MsgImages has an entry for the id. The file
                        // name appears both URL-encoded and HTML-encoded, and the message content
                        // is HTML-encoded.
                        if(HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(pop.Context.Message2)))
                        {
                            pop.content = ConcatStringArray(new string[]
                            {
                                pop.content,
                                BoxInt(146462),
                                GetUserUin(this.loginUser),
                                BoxInt(65628),
                                GetMsgId(pop.Context.Message2),
                                BoxInt(65628),
                                UrlEncodeText(GetMsgFileName(pop.Context.Message2)),
                                BoxInt(65628),
                                UrlEncodeText(GetMsgUrl(pop.Context.Message2)),
                                BoxInt(146528)
                            });
                            pop.content = ConcatFourStrings(pop.content, BoxInt(146634), WebUtility.HtmlEncode((string)GetMsgFileName(pop.Context.Message2)), BoxInt(146674));
                            pop.content = ConcatFourStrings(pop.content, BoxInt(146688), HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(pop.Context.Message2)).ToString(), BoxInt(75132));
                            pop.content = ConcatFourStrings(pop.content, BoxInt(144790), WebUtility.HtmlEncode(GetMsgContent(pop.Context.Message2)), BoxInt(144826));
                            pop.content = ConcatStrings(pop.content, BoxInt(146450));
                        }
                        else
                        {
                            // Not cached: DownloadVideo is queued and the still-empty content is
                            // returned at once. BuildMessageText is skipped for this message.
                            BeginInvokeAction(new Action(pop.DownloadVideo), null, null);
                            result = pop.content;
                            return result;
                        }
                    }
                    else if(GetMsgType(pop.Context.Message2) == 62 || GetMsgType(pop.Context.Message2) == 43)
                    {
                        // kv carries filelength for the link and for the DownloadVideoFile action
                        // queued below.
                        WChat.VideoState kv = new WChat.VideoState();
                        kv.Parent = pop;
                        kv.Parent.content = "";
                        kv.filelength = 0;
                        // The first capture group of a case-insensitive regex over the content
                        // gives the length. filelength stays 0 when there is no match.
                        Match nm = MatchRegex(GetMsgContent(kv.Parent.Context.Message2), BoxInt(146740), RegexOptions.IgnoreCase);
                        // The loop runs at most once, so it acts as an if on the match succeeding.
                        // CheckInt converts the captured text.
                        while(IsGroupSuccess(nm))
                        {
                            kv.filelength = CheckInt(GetCaptureValue(GetGroupByIndex(GetMatchGroups(nm), 1)));
                            break;
                        }
                        // Cached: the link embeds the Uin, the id and filelength. ConcatObjects is
                        // used because filelength is an int. The MsgImages value and the
                        // videoplay_base64 overlay come next.
                        if(HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(kv.Parent.Context.Message2)))
                        {
                            kv.Parent.content = ConcatObjects(new object[]
                            {
                                kv.Parent.content,
                                BoxInt(146786),
                                GetUserUin(this.loginUser),
                                BoxInt(65628),
                                GetMsgId(kv.Parent.Context.Message2),
                                BoxInt(65628),
                                kv.filelength,
                                BoxInt(146856)
                            });
                            kv.Parent.content = ConcatFourStrings(kv.Parent.content, BoxInt(116338), HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(kv.Parent.Context.Message2)).ToString(), BoxInt(75132));
                            kv.Parent.content = ConcatStrings(kv.Parent.content, BoxInt(146968));
                            kv.Parent.content = ConcatFourStrings(kv.Parent.content, BoxInt(116338), GlobalHelper.videoplay_base64, BoxInt(147022));
                            kv.Parent.content = ConcatStrings(kv.Parent.content, BoxInt(146450));
                        }
                        else
                        {
                            // Not cached: DownloadVideoFile is queued and "" is returned without
                            // BuildMessageText, just like the type 5 branch.
                            BeginInvokeAction(new Action(kv.DownloadVideoFile), null, null);
                            result = kv.Parent.content;
                            return result;
                        }
                    }
                    else if(GetMsgType(pop.Context.Message2) == 53)
                    {
                        // Type 53 shows only the fixed value from GetHelperValueF.
                        pop.content = (string)GetHelperValueF();
                    }
                    else if(GetMsgType(pop.Context.Message2) == 10000 || GetMsgType(pop.Context.Message2) == 10002)
                    {
                        // Types 10000 and 10002 show the content with a regex fragment removed
                        // case-insensitively. The text is not HTML-encoded.
                        pop.content = RegexReplace(GetMsgContent(pop.Context.Message2), BoxInt(29794), "", RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        // Any type not matched above falls back to the value from GetHelperValueG.
                        pop.content = (string)GetHelperValueG();
                    }
                }
                // TempText is empty here, so the result is whatever BuildMessageText returns for
                // the message and the built content.
                pop.TempText = ConcatStrings(pop.TempText, BuildMessageText(pop.Context.Message2, pop.content));
                result = pop.TempText;
            }
            catch(Exception e2)
            {
                // Any exception above is logged with a fixed prefix, and the caller gets an empty
                // string instead of an exception.
                LogMessage(ConcatStrings(BoxInt(147988), e2.ToString()));
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Wraps the control and message b in a RefreshContext so RefreshView can be passed to
        /// BeginInvokeDelegate with this control as a parameterless Action.
        /// </summary>
        void InvokeRefreshView(WXMsg b)
        {
            WChat.RefreshContext kx = new WChat.RefreshContext();
            kx.Owner2 = this;
            kx.Message2 = b;
            try
            {
                // The try covers only the BeginInvokeDelegate call. A failure there is logged
                // under its own prefix instead of being thrown to the caller.
                BeginInvokeDelegate(this, new Action(kx.RefreshView));
            }
            catch(Exception e2)
            {
                LogMessage(ConcatStrings(BoxInt(89444), e2.ToString()));
            }
        }

        /// <summary>
        /// Same pattern as InvokeRefreshView, but RefreshDetailView is posted through a
        /// DetailRefreshContext, and failures are logged under a different prefix.
        /// </summary>
        void InvokeRefreshDetailView(WXMsg b)
        {
            WChat.DetailRefreshContext ky = new WChat.DetailRefreshContext();
            ky.Owner2 = this;
            ky.Message2 = b;
            try
            {
                BeginInvokeDelegate(this, new Action(ky.RefreshDetailView));
            }
            catch(Exception e2)
            {
                LogMessage(ConcatStrings(BoxInt(89756), e2.ToString()));
            }
        }
    }
}
