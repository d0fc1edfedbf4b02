/*
 * Turns one message object into an HTML fragment for the chat view, choosing a body by the
 * message's type number and, for some types, its sub type or app type. Branches that already have
 * a cached file or a MsgImages entry inline it at once. Otherwise they emit a placeholder or
 * nothing and hand a loader method on a holder object to BeginInvokeAction, and that holder shares
 * the same result state. Each branch sets or keeps result.content. All paths except the early
 * returns then wrap it in an outer frame carrying sender, time, status and data values. Any
 * exception is logged and yields an empty string.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls
{
	public partial class WChat : UserControl
	{
		/// <summary>
		/// The context, result, split, image and video holders carry msg, the owning control and
		/// the growing content. The loader actions handed to BeginInvokeAction are methods on these
		/// holders, so they reach the same state this method built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildMessageContent(WXMsg msg)
		{
			MessageContext2 context = new MessageContext2();
			context.Owner = this;
			context.msg = msg;
			try
			{
				ResultHolder result = new ResultHolder();
				result.Context = context;
				result.tmpstr = string.Empty;
				result.content = string.Empty;
				// Without a logged-in user, a chat partner and a chat service there is nothing to
				// render, so an empty string returns before any type is examined.
				if (!(loginUser != null && chatUser != null) || chatService == null)
				{
					return result.content;
				}
				string html;
				// For type 1, sub type 48 splits the content and builds a linked preview block.
				// Any other sub type is treated as text and goes through emoticon formatting and
				// line-break conversion.
				if (GetMsgType(result.Context.msg) == 1)
				{
					result.content = GetMsgContent(result.Context.msg);
					if (GetMsgSubMsgType(result.Context.msg) == 48)
					{
						SplitContext split = new SplitContext();
						split.Result = result;
						// RemoveEmptyEntries drops blank pieces, so content without the separator
						// yields one part. In that case the branch below is skipped and
						// result.content stays the raw, unconverted message content.
						split.Parts = SplitString(split.Result.content, new string[] { BoxInt(144624) }, StringSplitOptions.RemoveEmptyEntries);
						if (split.Parts.Length > 1)
						{
							// When MsgImages holds an entry under the message id, its stored value
							// is inlined. Parts[0] appears twice: URL-encoded inside the link and
							// HTML-encoded as visible text.
							if (HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(split.Result.Context.msg)))
							{
								split.Result.content = BoxInt(144640);
								split.Result.content = ConcatStringArray(new string[]
								{
									split.Result.content,
									BoxInt(144688),
									GetUserUin(loginUser),
									BoxInt(65628),
									GetMsgId(split.Result.Context.msg),
									BoxInt(65628),
									UrlEncodeText(split.Parts[0]),
									BoxInt(65628),
									UrlEncodeText(GetMsgUrl(split.Result.Context.msg)),
									BoxInt(65118),
									HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(split.Result.Context.msg)).ToString(),
									BoxInt(12488)
								});
								split.Result.content = ConcatStrings(split.Result.content, BoxInt(144782));
								split.Result.content = ConcatFourStrings(split.Result.content, BoxInt(144790), WebUtility.HtmlEncode(split.Parts[0]), BoxInt(144826));
							}
							else
							{
								// Without a stored entry, the map_base64 placeholder is written
								// under an element keyed by the message id, and LoadMapImage on
								// the split holder is handed to BeginInvokeAction.
								split.Result.content = BoxInt(144640);
								split.Result.content = ConcatStringArray(new string[]
								{
									split.Result.content,
									BoxInt(64640),
									GetMsgId(split.Result.Context.msg),
									BoxInt(64662),
									GlobalHelper.map_base64,
									BoxInt(144838),
									GetUserUin(loginUser),
									BoxInt(65628),
									GetMsgId(split.Result.Context.msg),
									BoxInt(65628),
									UrlEncodeText(split.Parts[0]),
									BoxInt(65628),
									UrlEncodeText(GetMsgUrl(split.Result.Context.msg)),
									BoxInt(144926)
								});
								split.Result.content = ConcatFourStrings(split.Result.content, BoxInt(144790), WebUtility.HtmlEncode(split.Parts[0]), BoxInt(144826));
								BeginInvokeAction(new Action(split.LoadMapImage), null, null);
							}
						}
					}
					else
					{
						// FormatEmoticon runs before ConvertLineBreaksToHtml, so the emoticon step
						// still sees the original line breaks.
						result.content = (string)FormatEmoticon(result.content);
						result.content = (string)ConvertLineBreaksToHtml(result.content);
					}
				}
				else if (GetMsgType(result.Context.msg) == 3)
				{
					ImageContext image = new ImageContext();
					image.Result = result;
					// imgfile is the message content with the BoxInt(5234) string removed. It is
					// then looked up as a file name in the cache image directory.
					image.imgfile = ReplaceText(GetMsgContent(image.Result.Context.msg), BoxInt(5234), "");
					image.picfile = CombinePath(GetCacheImageDir(), image.imgfile);
					// Fallbacks are tried in order: a cached file on disk, then a MsgImages entry
					// by message id, then a MsgImages entry by the stripped content when
					// IsPicContent accepts it, and last a placeholder. The empty check comes first
					// so a message with no file name never probes the bare cache directory.
					if (!IsNullOrEmptyString(image.imgfile) && FileExists(image.picfile))
					{
						// Even when the file exists, the tmpimage_base64 placeholder is written
						// first and ShowLocalImage is handed off to fill it in.
						image.Result.content = ConcatStringArray(new string[]
						{
							image.Result.content,
							BoxInt(64640),
							GetMsgId(image.Result.Context.msg),
							BoxInt(64662),
							GlobalHelper.tmpimage_base64,
							BoxInt(12488)
						});
						image.Result.content = ConcatStrings(image.Result.content, BoxInt(64812));
						BeginInvokeAction(new Action(image.ShowLocalImage), null, null);
					}
					else if (HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(image.Result.Context.msg)))
					{
						image.Result.content = ConcatStringArray(new string[]
						{
							image.Result.content,
							BoxInt(144942),
							GetUserUin(loginUser),
							BoxInt(65628),
							GetMsgId(image.Result.Context.msg),
							BoxInt(65628),
							GetUserName(chatUser),
							BoxInt(65118),
							HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(image.Result.Context.msg)).ToString(),
							BoxInt(12488)
						});
						image.Result.content = ConcatStrings(image.Result.content, BoxInt(64812));
					}
					else if (IsPicContent(GetMsgContent(image.Result.Context.msg)) && HashtableHasKey(GlobalHelper.MsgImages, ReplaceText(GetMsgContent(image.Result.Context.msg), BoxInt(5234), "")))
					{
						image.Result.content = ConcatStringArray(new string[]
						{
							image.Result.content,
							BoxInt(145058),
							GetUserUin(loginUser),
							BoxInt(65628),
							ReplaceText(GetMsgContent(image.Result.Context.msg), BoxInt(5234), ""),
							BoxInt(65628),
							GetUserName(chatUser),
							BoxInt(65118),
							HashtableGetItem(GlobalHelper.MsgImages, ReplaceText(GetMsgContent(image.Result.Context.msg), BoxInt(5234), "")).ToString(),
							BoxInt(12488)
						});
						image.Result.content = ConcatStrings(image.Result.content, BoxInt(64812));
					}
					else
					{
						image.Result.content = ConcatStringArray(new string[]
						{
							image.Result.content,
							BoxInt(64640),
							GetMsgId(image.Result.Context.msg),
							BoxInt(64662),
							GlobalHelper.tmpimage_base64,
							BoxInt(12488)
						});
						image.Result.content = ConcatStrings(image.Result.content, BoxInt(64812));
						// Only this last fallback queues DownloadImage, which lives on the shared
						// context rather than on the image holder.
						BeginInvokeAction(new Action(image.Result.Context.DownloadImage), null, null);
					}
				}
				else if (GetMsgType(result.Context.msg) == 42)
				{
					// GetXmlTitleContent pulls a value out of the message XML using the two BoxInt
					// strings as its arguments. The recommended nickname passes through
					// HtmlToPlainText, so only its text reaches the block.
					result.content = ConcatStringArray(new string[]
					{
						BoxInt(145168),
						GetUserUin(loginUser),
						BoxInt(65628),
						GetMsgId(result.Context.msg),
						BoxInt(74852)
					});
					result.content = ConcatStrings(result.content, BoxInt(145320));
					result.content = ConcatFourStrings(result.content, BoxInt(115862), GetHelperValueB(), BoxInt(115878));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(145366));
					result.content = ConcatStrings(result.content, BoxInt(145412));
					result.content = ConcatStrings(result.content, BoxInt(145466));
					result.content = ConcatStrings(result.content, GetXmlTitleContent(GetMsgContent(result.Context.msg), BoxInt(5854), BoxInt(145514)));
					result.content = ConcatStrings(result.content, BoxInt(75132));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(145548));
					result.content = ConcatFourStrings(result.content, BoxInt(145588), HtmlToPlainText(GetRecommendNickName(GetMsgRecommendInfo(result.Context.msg))), BoxInt(145664));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(75258));
				}
				else if (GetMsgType(result.Context.msg) == 47)
				{
					// Follows the same order as the image branch, cached file first and then a
					// MsgImages entry by id. Here, though, the file is passed through ToBase64Gif
					// and inlined, and no loader is queued on any path.
					string imgfile = ReplaceText(GetMsgContent(result.Context.msg), BoxInt(5234), "");
					string picfile = CombinePath(GetCacheImageDir(), imgfile);
					if (!IsNullOrEmptyString(imgfile) && FileExists(picfile))
					{
						string base64File = (string)ToBase64Gif(picfile);
						result.content = ConcatFourStrings(result.content, BoxInt(145678), base64File, BoxInt(12488));
						result.content = ConcatStrings(result.content, BoxInt(125886));
					}
					else if (HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(result.Context.msg)))
					{
						result.content = ConcatFourStrings(result.content, BoxInt(145678), HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(result.Context.msg)).ToString(), BoxInt(12488));
						result.content = ConcatStrings(result.content, BoxInt(125886));
					}
					else
					{
						// When neither source exists, the XML content is queried for a value. A
						// parse failure is logged and leaves tmpstr empty, which makes
						// GetHelperValueC replace the content instead.
						string tmpstr = string.Empty;
						if (!IsNullOrEmptyString(GetMsgContent(result.Context.msg)))
						{
							try
							{
								tmpstr = (string)GetXmlTitleContent(GetMsgContent(result.Context.msg), BoxInt(42632), BoxInt(145734));
							}
							catch (Exception ee)
							{
								LogMessage(ConcatStrings(BoxInt(145750), ee.ToString()));
							}
						}
						if (IsNullOrEmptyString(tmpstr))
						{
							result.content = (string)GetHelperValueC();
						}
						else
						{
							result.content = ConcatFourStrings(result.content, BoxInt(145800), tmpstr, BoxInt(12488));
							result.content = ConcatStrings(result.content, BoxInt(125886));
						}
					}
				}
				else if (GetMsgType(result.Context.msg) == 34)
				{
					// The body uses the fixed voice_self_base64 icon plus the user uin and message
					// id; no audio data is read here.
					result.content = ConcatStringArray(new string[]
					{
						BoxInt(125438),
						GetUserUin(loginUser),
						BoxInt(65628),
						GetMsgId(result.Context.msg),
						BoxInt(65118),
						GlobalHelper.voice_self_base64,
						BoxInt(65142)
					});
				}
				else if (GetMsgType(result.Context.msg) == 49 && GetMsgAppMsgType(result.Context.msg) == 6)
				{
					// The file name is HTML-encoded for display and URL-encoded inside the link.
					// The size goes through CheckLong and then CheckSize before insertion.
					result.content = BoxInt(145858);
					result.content = ConcatStrings(result.content, BoxInt(145902));
					result.content = ConcatStrings(result.content, BoxInt(145952));
					result.content = ConcatFourStrings(result.content, BoxInt(116338), GlobalHelper.wxfolder_base64, BoxInt(145994));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(146044));
					result.content = ConcatFourStrings(result.content, BoxInt(146084), WebUtility.HtmlEncode((string)GetMsgFileName(result.Context.msg)), BoxInt(144826));
					result.content = ConcatStrings(result.content, BoxInt(146122));
					result.content = ConcatFourStrings(result.content, BoxInt(146160), CheckSize(CheckLong(GetMsgFileSize(result.Context.msg))), BoxInt(115878));
					result.content = ConcatStrings(result.content, BoxInt(146214));
					// The link pairs the sender's user name with the media id and the encoded file
					// name, then appends the GetHelperValueD text.
					result.content = ConcatStringArray(new string[]
					{
						result.content,
						BoxInt(146270),
						GetFromUserName(result.Context.msg),
						BoxInt(65628),
						(string)GetMsgMediaId(result.Context.msg),
						BoxInt(65628),
						UrlEncodeText(GetMsgFileName(result.Context.msg)),
						BoxInt(146346),
						(string)GetHelperValueD(),
						BoxInt(146450)
					});
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(75258));
					result.content = ConcatStrings(result.content, BoxInt(75258));
				}
				else if (GetMsgType(result.Context.msg) == 49 && GetMsgAppMsgType(result.Context.msg) == 2000)
				{
					// The raw content is HTML-encoded before the GetHelperValueE text is appended.
					result.content = ConcatStrings(WebUtility.HtmlEncode(GetMsgContent(result.Context.msg)), GetHelperValueE());
				}
				else if (GetMsgType(result.Context.msg) == 49 && GetMsgAppMsgType(result.Context.msg) == 5)
				{
					// The content starts empty. If the message id has no MsgImages entry,
					// LoadLinkImage is handed off and an empty string returns, so no outer frame
					// is built on that call.
					result.content = "";
					if (HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(result.Context.msg)))
					{
						result.content = ConcatStringArray(new string[]
						{
							result.content,
							BoxInt(146462),
							GetUserUin(loginUser),
							BoxInt(65628),
							GetMsgId(result.Context.msg),
							BoxInt(65628),
							UrlEncodeText(GetMsgFileName(result.Context.msg)),
							BoxInt(65628),
							UrlEncodeText(GetMsgUrl(result.Context.msg)),
							BoxInt(146528)
						});
						// The file name and the content are HTML-encoded as visible text, while
						// the stored MsgImages value is inserted unencoded.
						result.content = ConcatFourStrings(result.content, BoxInt(146634), WebUtility.HtmlEncode((string)GetMsgFileName(result.Context.msg)), BoxInt(146674));
						result.content = ConcatFourStrings(result.content, BoxInt(146688), HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(result.Context.msg)).ToString(), BoxInt(75132));
						result.content = ConcatFourStrings(result.content, BoxInt(144790), WebUtility.HtmlEncode(GetMsgContent(result.Context.msg)), BoxInt(144826));
						result.content = ConcatStrings(result.content, BoxInt(146450));
					}
					else
					{
						BeginInvokeAction(new Action(result.LoadLinkImage), null, null);
						return result.content;
					}
				}
				else if (GetMsgType(result.Context.msg) == 62 || GetMsgType(result.Context.msg) == 43)
				{
					VideoContext video = new VideoContext();
					video.Result = result;
					video.Result.content = "";
					video.filelength = 0;
					// Only group 1 of the first match is read, since the loop always breaks after
					// one pass. With no match, filelength stays 0. For example, a capture of
					// "1200" is stored as whatever CheckInt returns for it.
					Match match = MatchRegex(GetMsgContent(video.Result.Context.msg), BoxInt(146740), RegexOptions.IgnoreCase);
					while (IsGroupSuccess(match))
					{
						video.filelength = CheckInt(GetCaptureValue(GetGroupByIndex(GetMatchGroups(match), 1)));
						break;
					}
					if (HashtableHasKey(GlobalHelper.MsgImages, GetMsgId(video.Result.Context.msg)))
					{
						// ConcatObjects is used because filelength is an int and goes into the
						// markup as a number.
						video.Result.content = ConcatObjects(new object[]
						{
							video.Result.content,
							BoxInt(146786),
							GetUserUin(loginUser),
							BoxInt(65628),
							GetMsgId(video.Result.Context.msg),
							BoxInt(65628),
							video.filelength,
							BoxInt(146856)
						});
						video.Result.content = ConcatFourStrings(video.Result.content, BoxInt(116338), HashtableGetItem(GlobalHelper.MsgImages, GetMsgId(video.Result.Context.msg)).ToString(), BoxInt(75132));
						video.Result.content = ConcatStrings(video.Result.content, BoxInt(146968));
						// The videoplay_base64 icon is added after the stored thumbnail inside the
						// same block.
						video.Result.content = ConcatFourStrings(video.Result.content, BoxInt(116338), GlobalHelper.videoplay_base64, BoxInt(147022));
						video.Result.content = ConcatStrings(video.Result.content, BoxInt(146450));
					}
					else
					{
						// As in the link branch, a missing thumbnail hands off LoadVideo and
						// returns empty content without the outer frame.
						BeginInvokeAction(new Action(video.LoadVideo), null, null);
						return video.Result.content;
					}
				}
				else if (GetMsgType(result.Context.msg) == 53)
				{
					result.content = (string)GetHelperValueF();
				}
				else if (GetMsgType(result.Context.msg) == 10000 || GetMsgType(result.Context.msg) == 10002)
				{
					// For types 10000 and 10002, matches of the BoxInt(29794) pattern are removed
					// case-insensitively. These two types later get a short wrapper instead of the
					// full frame.
					result.content = RegexReplace(GetMsgContent(result.Context.msg), BoxInt(29794), "", RegexOptions.IgnoreCase);
				}
				else
				{
					// Any type not matched by the branches above gets the fixed text from
					// GetHelperValueG.
					result.content = (string)GetHelperValueG();
				}
				html = "";
				if (GetMsgType(result.Context.msg) == 10000 || GetMsgType(result.Context.msg) == 10002)
				{
					html = ConcatFourStrings(html, BoxInt(65308), result.content, BoxInt(65452));
				}
				else
				{
					// The display name prefers GetCName and falls back to GetShowName when
					// GetCName is null or empty.
					string showName = (IsNullOrEmptyString(GetCName(loginUser)) ? GetShowName(loginUser) : GetCName(loginUser));
					// An IsRobotReply value of exactly 1 inserts the BoxInt(3626) string; any
					// other value inserts nothing.
					html = ConcatFourStrings(html, BoxInt(147064), GetMsgIsRobotReply(result.Context.msg) == 1 ? BoxInt(3626) : "", BoxInt(75132));
					// senderName is a field of the control read as it stands. The creation time is
					// formatted with the BoxInt(147402) format string.
					html = ConcatStringArray(new string[]
					{
						html,
						BoxInt(147140),
						senderName,
						BoxInt(147220),
						GetMsgCreateTime(result.Context.msg).ToString(BoxInt(147402)),
						BoxInt(65730),
						showName,
						BoxInt(144826)
					});
					// Only type 1 messages with a status other than 1 get this extra block, keyed
					// by uin, message id and recipient. Status 5 selects BoxInt(147618) and every
					// other status selects BoxInt(147588).
					if (GetMsgType(result.Context.msg) == 1 && !(GetMsgStatus(result.Context.msg) == 1))
					{
						html = ConcatStringArray(new string[]
						{
							html,
							BoxInt(147422),
							GetUserUin(loginUser),
							BoxInt(65628),
							GetMsgId(result.Context.msg),
							BoxInt(65628),
							GetToUserName(result.Context.msg),
							BoxInt(147490),
							GlobalHelper.sendfail_base64,
							BoxInt(147566),
							GetMsgId(result.Context.msg),
							BoxInt(826),
							(GetMsgStatus(result.Context.msg) == 5 ? BoxInt(147618) : BoxInt(147588)),
							BoxInt(147648),
							(string)GetHelperValueH(),
							BoxInt(65142)
						});
					}
					// The outer element carries the chat user's tag, the time from
					// DateTimeToJsTicks, the id, uin, type and app type. The ternary adds
					// BoxInt(147968) exactly when the type is 62 or 43. result.content is placed
					// last, so each branch's body ends up inside this element.
					html = ConcatObjects(new object[]
					{
						html,
						BoxInt(147670),
						GetUserTag(chatUser),
						BoxInt(147716),
						DateTimeToJsTicks(GetMsgCreateTime(result.Context.msg)),
						BoxInt(147740),
						GetMsgId(result.Context.msg),
						BoxInt(147844),
						GetUserUin(loginUser),
						BoxInt(147862),
						GetMsgType(result.Context.msg),
						BoxInt(147888),
						GetMsgAppMsgType(result.Context.msg),
						BoxInt(147920),
						!(GetMsgType(result.Context.msg) != 62 && GetMsgType(result.Context.msg) != 43) ? BoxInt(147968) : "",
						BoxInt(75132),
						result.content,
						BoxInt(66404)
					});
				}
				return html;
			}
			catch (Exception ex)
			{
				// A failure anywhere in the branches is logged with the exception text, and the
				// caller receives empty HTML instead of an exception.
				LogMessage(ConcatStrings(BoxInt(145750), ex.ToString()));
				return "";
			}
		}
	}
}
