using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using WeChat.Models;

namespace WeChat.Services
{
	/// <summary>
	/// 聊天服务类
	/// </summary>
	public partial class ChatService
	{
		/// <summary>
		/// 发送消息表情
		/// </summary>
		/// <param name="mediaId">媒体ID</param>
		/// <param name="from">消息来源</param>
		/// <param name="to">消息去处</param>
		/// <param name="msgid">消息ID</param>
		public bool SendEmoticon(string mediaId, string from, string to, string msgid,ref string svrmsgid)
		{
			try
			{
				string data = string.Concat(ResolveByIndex(19312), GetDeviceId(), ResolveByIndex(20436));
				var uin = (Cookie)GetHttpCookie(this.httpService, "wxuin");
				var sid = (Cookie)GetHttpCookie(this.httpService, "wxsid");
				// Both session cookies are required, and no request is sent without them.
				if (uin == null || sid == null)
				{
					return false;
				}
				// The nine arguments fill placeholders {0} to {8} in order, with msgid filling the
				// last two, so the template's placeholder order must match this list.
				data = string.Format(data, uin.Value, sid.Value, mediaId, from, to, 47, deviceId, msgid, msgid);
				string url = string.Concat(GetSendEmoticonUrl(), ResolveByIndex(20832), UrlEncodeText(baseUrl));
				var result = (string)SendPostData(this.httpService, url, data);
				var model = JsonConvert.DeserializeObject(result) as JObject;
				if (model != null)
				{
					// A missing Ret or MsgID makes the indexer yield null, and the ToString call
					// then throws. The catch below turns that into false.
					if (model["BaseResponse"] != null && model["BaseResponse"]["Ret"].ToString() == "0")
					{
						// svrmsgid is assigned only on success. On any failure the caller's value
						// is left unchanged.
						svrmsgid = model["MsgID"].ToString();
						return true;
					}
				}
				return false;
			}
			catch
			{
				// Cookie, network and parse errors all end here, so false does not say which step
				// failed.
				return false;
			}
		}

		/// <summary>
		/// 发送多媒体消息
		/// </summary>
		public bool SendMediaMsg(WXMsg msg,ref string svrmsgid)
		{
			try
			{
				var cookie_uin = (Cookie)GetHttpCookie(this.httpService, "wxuin");
				var cookie_sid = (Cookie)GetHttpCookie(this.httpService, "wxsid");
				if (cookie_uin == null || cookie_sid == null)
				{
					return false;
				}
				string data = string.Concat(new string[]
				{
					ResolveByIndex(16876),
					cookie_sid.Value,
					ResolveByIndex(16924),
					cookie_uin.Value,
					ResolveByIndex(16944),
					deviceId,
					ResolveByIndex(16968),
					GetDeviceId(),
					ResolveByIndex(20912),
					(string)GetFileName(msg),
					ResolveByIndex(21080),
					(string)GetFileSize(msg),
					ResolveByIndex(21320),
					(string)GetMediaId(msg),
					ResolveByIndex(21366),
					Path.GetExtension((string)GetFileName(msg)).Replace(ResolveByIndex(21410), ""),
					ResolveByIndex(21416),
					(string)GetFromUserName(msg),
					"\",\"ToUserName\":\"",
					(string)GetToUserName(msg),
					ResolveByIndex(21556),
					(string)GetMsgId(msg),
					ResolveByIndex(19916),
					(string)GetMsgId(msg),
					ResolveByIndex(21586)
				});

				string url = string.Concat(GetSendMediaMsgUrl(), ResolveByIndex(20352), UrlEncodeText(baseUrl));
				string result = (string)SendPostData(this.httpService, url, data);
				var model = JsonConvert.DeserializeObject(result) as JObject;
				if (model != null)
				{
					if (model["BaseResponse"] != null && model["BaseResponse"]["Ret"].ToString() == "0")
					{
						svrmsgid = model["MsgID"].ToString();
						return true;
					}
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 上传附件
		/// </summary>
		public JObject UploadMedia(string filename)
		{
			try
			{
				var ticket = (Cookie)GetHttpCookie(this.httpService, ResolveByIndex(16590));
				var cookie_uin = (Cookie)GetHttpCookie(this.httpService, "wxuin");
				var cookie_sid = (Cookie)GetHttpCookie(this.httpService, "wxsid");
				if (ticket == null || cookie_uin == null || cookie_sid == null)
				{
					return null;
				}
				string request = string.Concat(ResolveByIndex(19312), GetDeviceId(), ResolveByIndex(21616));
				// If the file does not exist, fi.Length throws. The catch then makes the method
				// return null.
				FileInfo fi = new FileInfo(filename);
				request = string.Format(request, cookie_uin.Value, deviceId, cookie_sid.Value, GetClientMediaId(), fi.Length.ToString(), "0", fi.Length.ToString());
				AddPostKey4(this.httpService, ResolveByIndex(5954), "");
				// The suffix is DateTime.Now.Second (0 to 59), so uploads started in the same
				// second of different minutes get the same value.
				AddPostKey4(this.httpService, ResolveByIndex(5968), string.Concat(ResolveByIndex(21872), DateTime.Now.Second.ToString()));
				AddPostKey4(this.httpService, ResolveByIndex(158), fi.Name);
				AddPostKey4(this.httpService, ResolveByIndex(21892), GetMimeType(filename));
				AddPostKey4(this.httpService, ResolveByIndex(5986), fi.Length.ToString());
				AddPostKey4(this.httpService, ResolveByIndex(21904), GetMediaType(fi.Extension));
				AddPostKey4(this.httpService, ResolveByIndex(21926), request);
				AddPostKey4(this.httpService, ResolveByIndex(16590), ticket.Value);
				AddPostKey4(this.httpService, ResolveByIndex(13888), UrlDecodeText(baseUrl));
				if (!AddPostFile2(this.httpService, ResolveByIndex(6070), filename))
				{
					return null;
				}
				string result = (string)UploadMedia2(this.httpService, webwxuploadmedia_url);
				return JsonConvert.DeserializeObject(result) as JObject;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// 上传附件
		/// </summary>
		public JObject UploadMedia(string filename, string from, string to)
		{
			try
			{
				var ticket = (Cookie)GetHttpCookie(this.httpService, ResolveByIndex(16590));
				var cookie_uin = (Cookie)GetHttpCookie(this.httpService, "wxuin");
				var cookie_sid = (Cookie)GetHttpCookie(this.httpService, "wxsid");
				if (ticket == null || cookie_uin == null || cookie_sid == null)
				{
					return null;
				}
				FileInfo fi = new FileInfo(filename);
				// The hash is lower-cased before it goes into the request body.
				string hash = ((string)GetMd5Hash(filename)).ToLower();
				string request = string.Concat(new string[]
				{
					ResolveByIndex(19312),
					GetDeviceId(),
					ResolveByIndex(21966),
					from,
					"\",\"ToUserName\":\"",
					to,
					"\",\"FileMd5\":\"",
					hash,
					ResolveByIndex(22254)
				});
				// The file length fills two placeholders with "0" between them. For a 300000-byte
				// file that is "300000", "0", "300000".
				request = string.Format(request, cookie_uin.Value, deviceId, cookie_sid.Value, GetClientMediaId(), fi.Length.ToString(), "0", fi.Length.ToString());
				string result = string.Empty;
				// 1024 * 512 = 524288 bytes. A file of exactly 524288 bytes still goes in a single
				// request because the test is <=.
				int max_size = 1024 * 512;
				if (fi.Length <= max_size)
				{
					AddPostKey4(this.httpService, ResolveByIndex(5954), "");
					AddPostKey4(this.httpService, ResolveByIndex(5968), string.Concat(ResolveByIndex(21872), DateTime.Now.Second.ToString()));
					AddPostKey4(this.httpService, ResolveByIndex(158), fi.Name);
					AddPostKey4(this.httpService, ResolveByIndex(21892), GetMimeType(filename));
					AddPostKey4(this.httpService, ResolveByIndex(5986), fi.Length.ToString());
					AddPostKey4(this.httpService, ResolveByIndex(21904), GetMediaType(fi.Extension));
					AddPostKey4(this.httpService, ResolveByIndex(21926), request);
					AddPostKey4(this.httpService, ResolveByIndex(16590), ticket.Value);
					AddPostKey4(this.httpService, ResolveByIndex(13888), UrlDecodeText(baseUrl));
					if (!AddPostFile2(this.httpService, ResolveByIndex(6070), filename))
					{
						return null;
					}
					result = (string)UploadMedia2(this.httpService, webwxuploadmedia_url);
				}
				else
				{
					int chunks = GetBlockCount(filename, max_size);
					// The file id is computed once, outside the loop, so every chunk carries the
					// same id even if the clock's second changes mid-upload.
					string fileId = string.Concat(ResolveByIndex(21872), DateTime.Now.Second.ToString());
					for (int pos = 0; pos < chunks; pos++)
					{
						AddPostKey4(this.httpService, ResolveByIndex(5954), "");
						AddPostKey4(this.httpService, ResolveByIndex(5968), fileId);
						AddPostKey4(this.httpService, ResolveByIndex(158), fi.Name);
						AddPostKey4(this.httpService, ResolveByIndex(21892), GetMimeType(filename));
						AddPostKey4(this.httpService, ResolveByIndex(5986), fi.Length.ToString());
						AddPostKey4(this.httpService, ResolveByIndex(21904), GetMediaType(fi.Extension));
						AddPostKey4(this.httpService, ResolveByIndex(21926), request);
						AddPostKey4(this.httpService, ResolveByIndex(16590), ticket.Value);
						AddPostKey4(this.httpService, ResolveByIndex(13888), UrlDecodeText(baseUrl));
						AddPostKey4(this.httpService, ResolveByIndex(6040), chunks.ToString());
						// Chunk indexes are zero-based, running from 0 to chunks - 1, and are sent
						// alongside the total count.
						AddPostKey4(this.httpService, ResolveByIndex(6056), pos.ToString());
						if (!AddPostFileChunk2(this.httpService, ResolveByIndex(6070), fi.Name, ReadBlock(filename, max_size, pos)))
						{
							return null;
						}
						// The result is overwritten on every pass, so only the server's reply to
						// the final chunk is parsed and returned.
						result = (string)UploadMedia2(this.httpService, webwxuploadmedia_url);
					}
				}
				return JsonConvert.DeserializeObject(result) as JObject;
			}
			catch
			{
			}
			return null;
		}

		private string GetMediaType(string extension)
		{
			string[] imageTypes = new string[]
			{
				ResolveByIndex(22292),
				ResolveByIndex(22304),
				ResolveByIndex(22316),
				ResolveByIndex(2454)
			};
			// The match is exact and case-sensitive against FileInfo.Extension, which includes the
			// leading dot. An extension that differs only in case gets the second media type.
			if (Array.IndexOf<string>(imageTypes, extension) > -1)
			{
				return ResolveByIndex(22330);
			}
			return ResolveByIndex(22340);
		}
	}
}
