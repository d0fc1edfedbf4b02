/*
 * Flags abusive followers and reports them to the server, saves contact media under a
 * per-operator, per-site folder tree and mirrors each saved file into a shared Static folder, and
 * posts abuse-state changes to the server. ReportBadFan optionally prefixes the follower's remark
 * on the chat service before it reports, so a failed rename stops the report. The three save
 * methods share one pattern: resolve the ChatService for uin, build the folder path, skip existing
 * files, fetch, write, then copy. Every failure is logged through PublicClass.AppendToLog and is
 * never rethrown to the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        #region 处理恶意粉丝进度

        /// <summary>
        /// Does nothing unless BadFansEnable is set and username resolves to a WXUser among all
        /// contacts; the whole method is wrapped so that any exception is logged instead of thrown.
        /// </summary>
        private void ReportBadFan(string username, int CountInterval)
        {
            try
            {
                if (!Config.BadFansEnable)
                    return;

                WXUser friend = GetContactInAll(username) as WXUser;

                if (friend == null)
                    return;

                string remark = string.Empty;

                bool b;
                // b decides whether to rename: an empty configured prefix never renames, an empty
                // remark always does, and otherwise only a remark not already carrying the prefix
                // is renamed. With prefix "BAD_", a remark "BAD_Tom" gives false, and "Tom" gives
                // true.
                if (string.IsNullOrEmpty(Config.BadFansRemark))
                    b = false;
                else if (string.IsNullOrEmpty(friend.RemarkName))
                    b = true;
                else
                    b = !friend.RemarkName.StartsWith(Config.BadFansRemark);

                if (b)
                {
                    // Uses the nickname when there is no remark. For example, prefix "BAD_" with
                    // an empty remark and nickname "Tom" gives "BAD_Tom".
                    remark = Config.BadFansRemark + (string.IsNullOrEmpty(friend.RemarkName) ? friend.NickName : friend.RemarkName);
                    ChatService svr = (ChatService)ResolveService(uin);
                    // If the rename fails on the service, the follower is not reported at all.
                    if (!svr.SetRemarkName(friend.UserName, remark))
                        return;
                }

                BadFanItem item = new BadFanItem();
                item.UserSeq = friend.Seq;
                item.Alias = friend.Alias;
                item.UserName = friend.NickName;
                item.Sex = friend.Ccontactsex;
                item.Province = friend.Province;
                item.City = friend.City;
                item.Signature = friend.Signature;
                // Reads RemarkName from the friend object at this point, not the local remark
                // string built above.
                item.Remark = friend.RemarkName;
                item.FromClient = uin;
                item.WXAccount = CurrentUser.NickName;
                item.WXRemark = CurrentUser.RemarkName;
                item.OperatorID = Convert.ToInt32(PublicClass.OperatorID);

                HttpHelper helper = null;
                helper = new HttpHelper();
                helper.RetryCount = 2;
                helper.KeepAlive = false;
                helper.AllowAutoRedirect = true;
                helper.AddPostKey("type", "putbadfan");
                helper.AddPostKey("siteid", Config.SiteID);
                helper.AddPostKey("operatorid", PublicClass.OperatorID);
                helper.AddPostKey("session", PublicClass.SessionID);
                helper.AddPostKey("baditem", JsonConvert.SerializeObject(item, Formatting.None));

                // remark is non-empty only when a rename happened in this call, so an
                // already-prefixed follower is reported without postdata.
                if (!string.IsNullOrEmpty(remark))
                {
                    JObject requestObject = new JObject();
                    requestObject.Add("badstate", friend.BadState);
                    requestObject.Add("Remark", remark);
                    // The full profile is attached only when BadState is 0; any other state sends
                    // just the state and the new remark.
                    if (friend.BadState == 0)
                    {
                        requestObject.Add("UserID", friend.Owner);
                        requestObject.Add("NickName", friend.NickName);
                        requestObject.Add("HeadImgUrl", friend.HeadImgUrl);
                        requestObject.Add("Alias", friend.Alias);
                        requestObject.Add("Sex", friend.Ccontactsex);
                        requestObject.Add("Province", friend.Province);
                        requestObject.Add("City", friend.City);
                        requestObject.Add("Signature", friend.Signature);
                        requestObject.Add("Country", friend.Country);
                        requestObject.Add("Source", friend.Source);
                        // Mobile is always sent as an empty string.
                        requestObject.Add("Mobile", "");
                        requestObject.Add("MsgType", friend.MsgType);
                        requestObject.Add("VerifyFlag", friend.VerifyFlag);
                        requestObject.Add("PYQuanPin", friend.PYQuanPin);
                        requestObject.Add("RemarkPYQuanPin", friend.RemarkPYQuanPin);
                        requestObject.Add("ActionTime", friend.AddTime);
                    }
                    helper.AddPostKey("postdata", JsonConvert.SerializeObject(requestObject, Formatting.None));
                }

                string url = Config.ServerURL + "HTTPPostHandle.ashx?action=putmixbadfan";
                string requestData = helper.GetUrl(url);
                // Parses helper.ResponseText rather than the returned string. A non-JSON body
                // makes JObject.Parse throw, which the catch below logs.
                string msg = JObject.Parse(helper.ResponseText).Value<string>("msg");
                // Any reply other than exactly "success", including a missing msg, is logged but
                // changes nothing locally.
                if (string.IsNullOrEmpty(msg) || !msg.Equals("success"))
                {
                    PublicClass.AppendToLog("恶意添加粉丝处理：" + msg);
                }
            }
            catch(Exception ebx70)
            {
                PublicClass.AppendToLog("恶意粉丝处理：" + ebx70.ToString());
            }
        }
        #endregion

        /// <summary>
        /// The object parameter matches the ParameterizedThreadStart signature, and its ToString
        /// value names both the head image to fetch and the saved file.
        /// </summary>
        private void SaveChatImage(object obj)
        {
            try
            {
                if (obj == null) return;
                string headName = obj.ToString();
                ChatService svr = ResolveService(uin) as ChatService;
                if (svr == null) return;
                // The paths are relative, so they resolve against the process's current directory,
                // under uier\<operator>\<FullSiteID>.
                string ueiface = "uier\\" + PublicClass.OperatorID;
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                ueiface = ueiface + @"\" + Config.FullSiteID + @"\头像";
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                string FileName = ueiface + @"\" + headName + ".png";
                // An existing file ends the method before any download, so each name is fetched at
                // most once per folder.
                if (File.Exists(FileName)){
                    return;
                }
                using (Image img = svr.GetHeadImage(headName, false))
                {
                    // Always written as PNG, whatever format GetHeadImage returned.
                    img.Save(FileName, ImageFormat.Png);
                }
                string StaticUrl = ("uier\\" + PublicClass.OperatorID + @"\" + Config.FullSiteID + @"\Static").ToString();
                if (!Directory.Exists(StaticUrl)){ Directory.CreateDirectory(StaticUrl); }
                // Copies without overwrite, so the Static folder gets the same file name as the
                // local save.
                File.Copy(FileName, StaticUrl + "\\" + headName + ".png");
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception)
            {
                PublicClass.AppendToLog("复制头像：" + exception.ToString());
            }
        }

        /// <summary>
        /// Uses the same per-operator, per-site path scheme as SaveChatImage but writes into the
        /// 大头像 folder with a .jpg extension.
        /// </summary>
        private void SaveChatVideo(object obj)
        {
            try
            {
                if (obj == null) return;
                string headName = obj.ToString();
                ChatService svr = ResolveService(uin) as ChatService;
                if (svr == null) return;
                string ueiface = "uier\\" + PublicClass.OperatorID;
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                ueiface = ueiface + @"\" + Config.FullSiteID + @"\大头像";
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                string FileName = ueiface + @"\" + headName + ".jpg";
                if (File.Exists(FileName)){
                    return;
                }
                // DownLoadVideoFile writes straight to FileName. The Static copy is made only when
                // it reports success.
                if (svr.DownLoadVideoFile(headName, FileName, 0))
                {
                    string StaticUrl = "uier\\" + PublicClass.OperatorID + @"\" + Config.FullSiteID + @"\Static";
                    if (!Directory.Exists(StaticUrl)){ Directory.CreateDirectory(StaticUrl); }
                    File.Copy(FileName, StaticUrl + "\\" + headName + ".jpg");
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception)
            {
                PublicClass.AppendToLog("复制头像：" + exception.ToString());
            }
        }

        /// <summary>
        /// Same scheme again, writing into the 小头像 folder with a .jpg extension and raw bytes from
        /// GetBigHeadImage.
        /// </summary>
        private void SaveChatFile(object obj)
        {
            try
            {
                if (obj == null) return;
                string headName = obj.ToString();
                ChatService svr = ResolveService(uin) as ChatService;
                if (svr == null) return;
                string ueiface = "uier\\" + PublicClass.OperatorID;
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                ueiface = ueiface + @"\" + Config.FullSiteID + @"\小头像";
                if (!Directory.Exists(ueiface)){ Directory.CreateDirectory(ueiface); }
                string FileName = ueiface + @"\" + headName + ".jpg";
                if (File.Exists(FileName)){
                    return;
                }
                byte[] imageData = svr.GetBigHeadImage(headName);
                // A null byte array means nothing is written and no Static copy is made.
                if (imageData != null)
                {
                    File.WriteAllBytes(FileName, imageData);
                    string StaticUrl = ("uier\\" + PublicClass.OperatorID + @"\" + Config.FullSiteID + @"\Static").ToString();
                    if (!Directory.Exists(StaticUrl)){ Directory.CreateDirectory(StaticUrl); }
                    File.Copy(FileName, StaticUrl + "\\" + headName + ".jpg");
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception)
            {
                PublicClass.AppendToLog("复制小头像：" + exception.ToString());
            }
        }

        /// <summary>
        /// Posts state as the new abuse state for the follower whose sequence number is seq. It has
        /// no return value, so callers only see the result in the log.
        /// </summary>
        private void SubmitSessionStatus(int state, long seq)
        {
            try
            {
                HttpHelper helper = new HttpHelper();
                helper.AddPostKey("type", "upbadstate");
                helper.AddPostKey("siteid", Config.SiteID);
                helper.AddPostKey("operatorid", PublicClass.OperatorID);
                helper.AddPostKey("session", PublicClass.SessionID);
                helper.AddPostKey("userseq", seq.ToString());
                helper.AddPostKey("badstate", state.ToString());
                string url = Config.ServerURL + "HTTPPostHandle.ashx?action=upmainbadstate";
                string requestData = helper.GetUrl(url);
                // Transport errors reported by HttpHelper are logged and end the call before the
                // body is parsed.
                if (helper.Error)
                {
                    PublicClass.AppendToLog("恶意好友操作错误：" + helper.ErrorMsg);
                    return;
                }
                // The as cast yields null for a body that deserializes to something other than a
                // JSON object, and that case is then skipped without logging.
                JObject result = JsonConvert.DeserializeObject(requestData) as JObject;
                bool b = result != null;
                // string.Compare is ordinal-insensitive culture comparison here, so only a msg
                // that compares equal to "success" counts as success, and every other value is
                // logged.
                if (b && string.Compare(result["msg"].ToString(), "success") != 0)
                {
                    PublicClass.AppendToLog("保存恶意粉丝状态\n" + result["msg"].ToString());
                }
            }
            catch (Exception exception)
            {
                PublicClass.AppendToLog("恶意好友操作错误：" + exception.ToString());
            }
        }
    }
}
