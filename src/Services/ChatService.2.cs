/*
 * Sends media messages over a web chat service's HTTP interface, using session cookies read from
 * the shared httpService object. The upload methods stage form fields and the file, or one chunk
 * of it, on httpService. They then pass that same object to UploadMediaFile with
 * webwxuploadmedia_url and return the parsed JSON reply. SendMediaMsg and SendVideoMsg each take a
 * media id, from the message object or a parameter, post a message body, and report success by the
 * reply's status field. Every public method catches all exceptions and returns false or null, so a
 * missing cookie, missing file, bad reply or network error all look alike to the caller.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatService
    {
        /// <summary>
        /// Builds the body by concatenating fragments with both cookie values, deviceId, the base
        /// request, and the file name, size, media id, extension, sender, receiver and message id
        /// taken from msg. svrmsgid is written only on success, so on failure it keeps the caller's
        /// value.
        /// </summary>
        public bool SendMediaMsg(WXMsg msg, ref string svrmsgid)
        {
            try
            {
                Cookie cookie = (Cookie)InvokeGetCookie(httpService, LookupString(15960));
                Cookie cookie2 = (Cookie)InvokeGetCookie(httpService, LookupString(15946));
                // Both cookies are required; without either, the method returns false before any
                // request is made.
                if (cookie == null || cookie2 == null)
                {
                    return false;
                }

                // GetMsgId(msg) is inserted twice, in two separate fields. The extension has one
                // fragment removed by ReplaceText before it is inserted.
                string text = string.Concat(new object[] { LookupString(16968), cookie2.Value, LookupString(17016), cookie.Value, LookupString(17036), deviceId, LookupString(17060), GetBaseRequestMsg(), LookupString(21004), GetFileName(msg), LookupString(21172), GetFileSize(msg), LookupString(21412), GetMediaId(msg), LookupString(21458), ReplaceText(GetFileExtension(GetFileName(msg)), LookupString(21502), ""), LookupString(21508), GetFromUserName(msg), LookupString(19190), GetToUserName(msg), LookupString(21648), GetMsgId(msg), LookupString(20008), GetMsgId(msg), LookupString(21678) });
                // baseUrl is URL-encoded here for the query string, while the upload methods put
                // it into a form field decoded.
                string addr = string.Concat(GetSendMediaMsgUrl(), LookupString(20444), UrlEncodeText(baseUrl));
                var msg2 = (string)InvokePostRequest(httpService, addr, text);
                // A reply that is not a JSON object gives null and falls through to return false.
                var json = JsonConvert.DeserializeObject(msg2) as JObject;
                if (json != null)
                {
                    // Success needs the outer key to be present and its nested value to compare
                    // equal to the expected string. If the outer object lacks the nested key,
                    // ToString on null throws and the catch returns false.
                    if (json[LookupString(8834)] != null && json[LookupString(8834)][LookupString(8862)].ToString().CompareTo(LookupString(8378)) == 0)
                    {
                        // The server message id passes through CheckString and is cast to string.
                        svrmsgid = (string)CheckString(json[LookupString(19870)]);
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
        /// Uses the same cookies, success rule and out-value handling as SendMediaMsg. Here the
        /// body is a positional format template, and the media id, sender, receiver and message id
        /// arrive as parameters.
        /// </summary>
        public bool SendVideoMsg(string mediaId, string from, string to, string msgid, ref string svrmsgid)
        {
            try
            {
                string text = string.Concat(LookupString(19404), GetBaseRequestMsg(), LookupString(21708));
                Cookie cookie = (Cookie)InvokeGetCookie(httpService, LookupString(15960));
                Cookie cookie2 = (Cookie)InvokeGetCookie(httpService, LookupString(15946));
                if (cookie == null || cookie2 == null)
                {
                    return false;
                }

                // Arguments fill placeholders {0} to {8} in order: the two cookie values, media
                // id, from, to, the constant 43, deviceId, and msgid twice. A FormatException here
                // is caught and returns false.
                text = string.Format(text, cookie.Value, cookie2.Value, mediaId, from, to, 43, deviceId, msgid, msgid);
                string addr = string.Concat(GetSendVideoMsgUrl(), LookupString(22100), UrlEncodeText(baseUrl));
                var msg = (string)InvokePostRequest(httpService, addr, text);
                var json = JsonConvert.DeserializeObject(msg) as JObject;
                if (json != null)
                {
                    if (json[LookupString(8834)] != null && json[LookupString(8834)][LookupString(8862)].ToString().CompareTo(LookupString(8378)) == 0)
                    {
                        svrmsgid = (string)CheckString(json[LookupString(19870)]);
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
        /// Uploads the whole file in one request, with no sender or receiver. Returns the parsed
        /// reply, or null on a missing cookie, failed file staging, empty reply or any exception.
        /// </summary>
        public JObject UploadMedia(string filename)
        {
            try
            {
                // Three cookies are needed here, and the first one is also sent as a form field.
                Cookie cookie = (Cookie)InvokeGetCookie(httpService, LookupString(16672));
                Cookie cookie2 = (Cookie)InvokeGetCookie(httpService, LookupString(15960));
                Cookie cookie3 = (Cookie)InvokeGetCookie(httpService, LookupString(15946));
                if (cookie == null || cookie2 == null || cookie3 == null)
                {
                    return null;
                }

                string format = string.Concat(LookupString(19404), GetBaseRequestMsg(), LookupString(22162));
                // Reading fileInfo.Length throws for a missing file, and the catch turns that into
                // null.
                FileInfo fileInfo = new FileInfo(filename);
                string request = string.Format(format, cookie2.Value, deviceId, cookie3.Value, GetClientMediaId(), fileInfo.Length.ToString(), LookupString(8378), fileInfo.Length.ToString());
                // Every field is staged on httpService, the same object later given to
                // UploadMediaFile, so all fields and the file are added before that call.
                AddPostKey4(httpService, LookupString(5954), "");
                // Only the seconds component of the current time, 0 to 59, is appended, so this
                // value repeats every minute.
                AddPostKey4(httpService, LookupString(5968), string.Concat(LookupString(22418), DateTime.Now.Second.ToString()));
                AddPostKey4(httpService, LookupString(158), fileInfo.Name);
                AddPostKey4(httpService, LookupString(22438), GetMimeType(filename));
                AddPostKey4(httpService, LookupString(5986), fileInfo.Length.ToString());
                AddPostKey4(httpService, LookupString(22450), ResolveMessageKind(fileInfo.Extension));
                AddPostKey4(httpService, LookupString(22472), request);
                AddPostKey4(httpService, LookupString(16672), cookie.Value);
                AddPostKey4(httpService, LookupString(13888), UrlDecodeText(baseUrl));
                // If the file cannot be attached, nothing is sent and null is returned.
                if (!AddPostFile2(httpService, LookupString(6070), filename))
                {
                    return null;
                }

                var text = (string)UploadMediaFile(httpService, webwxuploadmedia_url);
                return (!string.IsNullOrEmpty(text)) ? (JsonConvert.DeserializeObject(text) as JObject) : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works like the first overload, but the request also carries the sender, the receiver and
        /// the file's hash. Files over blockSize are sent as several uploads of one chunk each.
        /// </summary>
        public JObject UploadMedia(string filename, string from, string to)
        {
            try
            {
                Cookie cookie = (Cookie)InvokeGetCookie(httpService, LookupString(16672));
                Cookie cookie2 = (Cookie)InvokeGetCookie(httpService, LookupString(15960));
                Cookie cookie3 = (Cookie)InvokeGetCookie(httpService, LookupString(15946));
                if (cookie == null || cookie2 == null || cookie3 == null)
                {
                    return null;
                }

                FileInfo fileInfo = new FileInfo(filename);
                // The hash string from ComputeMd5Hash passes through ToLowerText before it is
                // embedded.
                string fileMd5 = (string)ToLowerText(ComputeMd5Hash(filename));
                string format = string.Concat(new object[] { LookupString(19404), GetBaseRequestMsg(), LookupString(22512), from, LookupString(19190), to, LookupString(22770), fileMd5, LookupString(22800) });
                string text = string.Format(format, cookie2.Value, deviceId, cookie3.Value, GetClientMediaId(), fileInfo.Length.ToString(), LookupString(8378), fileInfo.Length.ToString());
                string text2 = string.Empty;
                // 524288 is 512 × 1024. The test is strictly greater, so a file of exactly 524288
                // bytes goes in one request, while one of 524289 bytes takes the chunked path.
                int blockSize = 524288;
                if (fileInfo.Length > blockSize)
                {
                    int num2 = GetBlockCount(filename, blockSize);
                    // Computed once before the loop, so every chunk of the file carries the same
                    // value.
                    string lastModified = string.Concat(LookupString(22418), DateTime.Now.Second.ToString());
                    // The full field set is staged again for each chunk, plus the chunk count and
                    // the zero-based index num3. If num2 is 3, the indices sent are 0, 1 and 2.
                    for (int num3 = 0; num3 < num2; num3++)
                    {
                        AddPostKey4(httpService, LookupString(5954), "");
                        AddPostKey4(httpService, LookupString(5968), lastModified);
                        AddPostKey4(httpService, LookupString(158), fileInfo.Name);
                        AddPostKey4(httpService, LookupString(22438), GetMimeType(filename));
                        AddPostKey4(httpService, LookupString(5986), fileInfo.Length.ToString());
                        AddPostKey4(httpService, LookupString(22450), ResolveMessageKind(fileInfo.Extension));
                        AddPostKey4(httpService, LookupString(22472), text);
                        AddPostKey4(httpService, LookupString(16672), cookie.Value);
                        AddPostKey4(httpService, LookupString(13888), UrlDecodeText(baseUrl));
                        AddPostKey4(httpService, LookupString(6040), num2.ToString());
                        AddPostKey4(httpService, LookupString(6056), num3.ToString());
                        // ReadFileBlock takes the block size and index to select the chunk.
                        // Failing to stage any chunk returns null, and chunks sent before it stay
                        // uploaded.
                        if (!AddPostFileChunk2(httpService, LookupString(6070), fileInfo.Name, ReadFileBlock(filename, blockSize, num3)))
                        {
                            return null;
                        }

                        // Each reply overwrites text2, so only the last chunk's reply reaches the
                        // parser.
                        text2 = (string)UploadMediaFile(httpService, webwxuploadmedia_url);
                    }
                }
                else
                {
                    AddPostKey4(httpService, LookupString(5954), "");
                    AddPostKey4(httpService, LookupString(5968), string.Concat(LookupString(22418), DateTime.Now.Second.ToString()));
                    AddPostKey4(httpService, LookupString(158), fileInfo.Name);
                    AddPostKey4(httpService, LookupString(22438), GetMimeType(filename));
                    AddPostKey4(httpService, LookupString(5986), fileInfo.Length.ToString());
                    AddPostKey4(httpService, LookupString(22450), ResolveMessageKind(fileInfo.Extension));
                    AddPostKey4(httpService, LookupString(22472), text);
                    AddPostKey4(httpService, LookupString(16672), cookie.Value);
                    AddPostKey4(httpService, LookupString(13888), UrlDecodeText(baseUrl));
                    if (!AddPostFile2(httpService, LookupString(6070), filename))
                    {
                        return null;
                    }

                    text2 = (string)UploadMediaFile(httpService, webwxuploadmedia_url);
                }

                // Parses the reply from the single upload or from the last chunk; a reply that is
                // not a JSON object gives null.
                return JsonConvert.DeserializeObject(text2) as JObject;
            }
            catch
            {
                return null;
            }
        }
    }
}
