/*
 * Runs the background sync loop for one account, identified by uin, until isRunning is cleared.
 * Each round resolves a ChatService, calls CallWxSync, and reads the returned JSON. A result code
 * in SyncResult can mark the session offline. Otherwise the round queues contact fetching, applies
 * contact changes and deletions to the all and latest lists, and turns each added message into a
 * WXMsg. Media saves run on background threads, and the registered handlers are called on this
 * loop's thread. State shared with other members includes isRunning, chatStatus, BatchGetContacts,
 * NotifiedUsers, Recommends and GlobalHelper.HeadImages, and each completed round ends with a
 * five-second pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using WeChat.Models;
using WeChat.Code;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Threading;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        /// <summary>
        /// The loop ends in only three ways: a stop path that returns, a ThreadAbortException, or
        /// isRunning going false. Any other exception from a round is logged and the loop starts
        /// again.
        /// </summary>
        private void SyncChatSession()
        {
            // Counts failed attempts to resolve the service. The counter only grows while
            // chatService is null, and nothing in this method sets chatService back to null, so
            // counting stops once a service is found.
            var times = 0;
            // Resolved once before the loop; the retry block below takes over while this stays
            // null.
            ChatService chatService = (ChatService)ResolveService(uin);
            while (isRunning)
            {
                try
                {
                    // Retry path: each pass tries ResolveService again and then increments times.
                    // The check comes after the increment, so on the sixth retry (times becomes 6,
                    // which is greater than 5) the session is marked offline, even if that last
                    // attempt succeeded.
                    if (chatService == null)
                    {
                        chatService = (ChatService)ResolveService(uin);
                        times++;
                        //获取服务失败超过5次则判定为已掉线
                        if (times > 5)
                        {
                            // Both fields are set before syncStopHandler runs, so the handler sees
                            // the session already offline and the loop already flagged to stop.
                            chatStatus = ChatStatus.offline;
                            isRunning = false;
                            if (syncStopHandler != null)
                            {
                                syncStopHandler(uin);
                            }
                            return;
                        }
                        // A failed retry waits the same five seconds as a round before the next
                        // one, so the six retries span about half a minute.
                        if (chatService == null) { Thread.Sleep(5000); continue; }
                    }
                    #region

                    // A null result means there is nothing to apply this round, and the loop goes
                    // straight to the pause.
                    var o = (JObject)CallWxSync(chatService);
                    if (o != null)
                    {
                        //判断是否已掉线
                        if (o["SyncResult"] != null && (o["SyncResult"]["Code"].ToString() == "12" || o["SyncResult"]["Code"].ToString() == "13"))
                        {
                            // A SyncResult Code of "12" or "13", compared as text, is treated as a
                            // lost session. It takes the same stop sequence as the retry limit:
                            // offline status, isRunning false, then the stop handler.
                            chatStatus = ChatStatus.offline;
                            isRunning = false;
                            if (syncStopHandler != null)
                            {
                                syncStopHandler(uin);
                            }
                            return;
                        }
                        //批量获取联系人
                        if (BatchGetContacts.Count > 0)
                        {
                            // While BatchGetContacts still has names, each round starts a new
                            // background thread running SyncContacts, so one thread can start per
                            // round until the queue drains. Background threads do not keep the
                            // process alive on exit.
                            var thread = new Thread(new ThreadStart(SyncContacts));
                            thread.IsBackground = true;
                            thread.Start();
                        }
                        else
                        {
                            //通知联系人模块打开联系人
                            if (!IsSyncContactListFinished)
                            {
                                // The flag is set before the thread starts and is not reset in
                                // this method, so OpenContactHandler runs once, the first time a
                                // round finds the batch queue empty.
                                IsSyncContactListFinished = true;
                                var thread = new Thread(new ThreadStart(OpenContactHandler));
                                thread.IsBackground = true;
                                thread.Start();
                            }
                        }
                        // Holds only the contacts that this round created from ModContactList,
                        // keyed by UserName. The message loop below uses it to fire
                        // contactUpdatedHandler for those newly created contacts.
                        var users = new Dictionary<string, WXUser>();
                        //处理ModContactList，更改联系人昵称头像等
                        if (o["ModContactCount"] != null && o["ModContactCount"].ToString() != "0")
                        {
                            var userName = string.Empty;
                            object user = null;
                            // Each modified entry is matched by UserName against the full contact
                            // list. An unknown name builds a new WXUser, and a known one is
                            // updated in place.
                            foreach (JObject c in o["ModContactList"])
                            {
                                userName = c["UserName"].ToString();
                                user = GetContactInAll(userName);
                                if (user == null)
                                {
                                    // New contacts start with an empty HeadImgUrl and empty pinyin
                                    // fields. Seq is taken from the head image URL by
                                    // FetchHeadImgSeq when that field is present.
                                    var addMsgContact = new WXUser();
                                    addMsgContact.Owner = uin;
                                    addMsgContact.UserName = c["UserName"].ToString();
                                    addMsgContact.City = c["City"].ToString();
                                    addMsgContact.HeadImgUrl = string.Empty;
                                    addMsgContact.NickName = c["NickName"].ToString();
                                    addMsgContact.Province = c["Province"].ToString();
                                    addMsgContact.PYQuanPin = "";
                                    addMsgContact.RemarkName = c["RemarkName"].ToString();
                                    addMsgContact.RemarkPYQuanPin = "";
                                    addMsgContact.Sex = c["Sex"].ToString();
                                    addMsgContact.Signature = c["Signature"].ToString();
                                    addMsgContact.Alias = c["Alias"].ToString();
                                    // Convert.ToInt32 turns a missing numeric field into 0. A
                                    // missing text field instead throws on ToString(), and the
                                    // outer catch then drops the rest of this round.
                                    addMsgContact.ContactFlag = Convert.ToInt32(c["ContactFlag"]);
                                    addMsgContact.Status = Convert.ToInt32(c["Status"]);
                                    addMsgContact.VerifyFlag = Convert.ToInt32(c["VerifyFlag"]);
                                    if (c["HeadImgUrl"] != null) addMsgContact.Seq = FetchHeadImgSeq(c["HeadImgUrl"].ToString());
                                    // IsOwner is set to 1 only when OwnerUin is present and equals
                                    // the current user's UserName. Otherwise it keeps its default.
                                    if (c["OwnerUin"] != null && string.Compare(CurrentUser.UserName, c["OwnerUin"].ToString()) == 0)
                                    {
                                        addMsgContact.IsOwner = 1;
                                    }
                                    // A MemberCount above zero marks the contact as having
                                    // members. Each MemberList entry becomes a WXUser keyed by
                                    // UserName, and the first entry wins on duplicate names.
                                    if (Convert.ToInt32(c["MemberCount"]) > 0)
                                    {
                                        // sequence counts the member nicknames collected so far,
                                        // capped at three.
                                        int sequence = 0;
                                        string memberNickNames = string.Empty;
                                        foreach (JObject u in c["MemberList"])
                                        {
                                            var member = new WXUser();
                                            member.Uin = u["Uin"].ToString();
                                            member.UserName = u["UserName"].ToString();
                                            member.NickName = u["NickName"].ToString();
                                            member.DisplayName = u["DisplayName"].ToString();
                                            member.AttrStatus = Convert.ToInt32(u["AttrStatus"]);
                                            if (!addMsgContact.GroupMembers.ContainsKey(member.UserName))
                                            {
                                                addMsgContact.GroupMembers.Add(member.UserName, member);
                                            }
                                            //只取前三个成员的昵称
                                            if (!string.IsNullOrEmpty(member.NickName) && sequence < 3)
                                            {
                                                memberNickNames = memberNickNames + member.NickName + ",";
                                                sequence++;
                                            }
                                        }
                                        // The member summary is used only when the contact has no
                                        // nickname of its own. Example: members with nicknames
                                        // "A", "", "B", "C" and "D" give "A,B,C,", and after the
                                        // trailing comma is trimmed this becomes "A,B,C".
                                        if (string.IsNullOrEmpty(addMsgContact.NickName))
                                        {
                                            addMsgContact.NickName = memberNickNames.TrimEnd(',');
                                        }
                                    }
                                    else
                                    {
                                        // Contacts without members get Config.DefaultCategory only
                                        // when three things hold: CheckNormalUser is true,
                                        // IsConstantCharacter is false, and the default is
                                        // non-empty.
                                        if (CheckNormalUser(addMsgContact) && !IsConstantCharacter(addMsgContact) && !string.IsNullOrEmpty(Config.DefaultCategory))
                                        {
                                            addMsgContact.Category = Config.DefaultCategory;
                                        }
                                    }
                                    // New contacts go into both the latest and the all lists. The
                                    // users dictionary guards against the same UserName appearing
                                    // twice in one ModContactList.
                                    AddToLatest(addMsgContact);
                                    AddToAll(addMsgContact);
                                    if (!users.ContainsKey(addMsgContact.UserName))
                                    {
                                        users.Add(addMsgContact.UserName, addMsgContact);
                                    }
                                }
                                else
                                {
                                    var userContact = user as WXUser;
                                    // The old ContactFlag is kept so that the top-chat
                                    // notification fires only when the flag actually changes.
                                    var before = userContact.ContactFlag;
                                    userContact.UserName = c["UserName"].ToString();
                                    userContact.City = c["City"].ToString();
                                    userContact.HeadImgUrl = string.Empty;
                                    // NickName keeps its previous value when the incoming one is
                                    // empty. The other text fields are overwritten even with empty
                                    // strings.
                                    userContact.NickName = string.IsNullOrEmpty(c["NickName"].ToString()) ? userContact.NickName : c["NickName"].ToString();
                                    userContact.Province = c["Province"].ToString();
                                    userContact.RemarkName = c["RemarkName"].ToString();
                                    userContact.Sex = c["Sex"].ToString();
                                    userContact.Signature = c["Signature"].ToString();
                                    userContact.Alias = c["Alias"].ToString();
                                    userContact.ContactFlag = Convert.ToInt32(c["ContactFlag"]);
                                    userContact.Status = Convert.ToInt32(c["Status"]);
                                    userContact.VerifyFlag = Convert.ToInt32(c["VerifyFlag"]);
                                    if (c["HeadImgUrl"] != null) userContact.Seq = FetchHeadImgSeq(c["HeadImgUrl"].ToString());
                                    if (before != userContact.ContactFlag)
                                    {
                                        if (topChatHandler != null)
                                        {
                                            // The third argument is 1 when the new ContactFlag
                                            // equals 2051 and 0 for any other value.
                                            topChatHandler(uin, userContact, userContact.ContactFlag == 2051 ? 1 : 0);
                                        }
                                    }
                                    if (Convert.ToInt32(c["MemberCount"]) > 0)
                                    {
                                        int sequence = 0;
                                        string memberNickNames = string.Empty;
                                        // The member map is cleared and rebuilt, so members
                                        // missing from the new list are dropped. After the rule
                                        // above, the summary nickname applies only when both the
                                        // old and the new NickName are empty.
                                        userContact.GroupMembers.Clear();
                                        foreach (JObject u in c["MemberList"])
                                        {
                                            var member = new WXUser();
                                            member.Uin = u["Uin"].ToString();
                                            member.UserName = u["UserName"].ToString();
                                            member.NickName = u["NickName"].ToString();
                                            member.DisplayName = u["DisplayName"].ToString();
                                            member.AttrStatus = Convert.ToInt32(u["AttrStatus"]);
                                            if (!userContact.GroupMembers.ContainsKey(member.UserName))
                                            {
                                                userContact.GroupMembers.Add(member.UserName, member);
                                            }
                                            //只取前三个成员的昵称
                                            if (!string.IsNullOrEmpty(member.NickName) && sequence < 3)
                                            {
                                                memberNickNames = memberNickNames + member.NickName + ",";
                                                sequence++;
                                            }
                                        }
                                        if (string.IsNullOrEmpty(userContact.NickName))
                                        {
                                            userContact.NickName = memberNickNames.TrimEnd(',');
                                        }
                                    }
                                }
                            }
                        }
                        //处理DelContactList，退群或删除联系人
                        if (o["DelContactList"] != null && o["DelContactList"].ToString() != "0")
                        {
                            // Each deleted entry is looked up by UserName, and names not in the
                            // full contact list are skipped.
                            var delUserName = string.Empty;
                            object delContact;
                            foreach (JObject c in o["DelContactList"])
                            {
                                delUserName = c["UserName"].ToString();
                                delContact = GetContactInAll(delUserName);
                                if (delContact == null) continue;
                                var delUser = delContact as WXUser;
                                // The contact leaves the lists before contactRemovedHandler runs.
                                // The handler gets the object before DelFlag is set to 1, and
                                // CallSendRemoveMsg then gets the flagged object.
                                Remove(delUser);
                                if (contactRemovedHandler != null)
                                {
                                    contactRemovedHandler(uin, delContact as WXUser);
                                }
                                delUser.DelFlag = 1;
                                CallSendRemoveMsg(delUser);
                            }
                        }
                        //处理AddMsgList，新消息
                        if (o["AddMsgCount"] != null && o["AddMsgCount"].ToString() != "0")
                        {
                            // Records whether the latest-chat list changed while this round's
                            // messages were handled. chatListSyncHandler fires at most once, after
                            // every message is processed.
                            var doReload = false;
                            foreach (JObject c in o["AddMsgList"])
                            {
                                // The sender's name; for incoming messages it also becomes the
                                // conversation partner below.
                                var userName = c["FromUserName"].ToString();
                                var toUserName = c["ToUserName"].ToString();
                                var descWording = c["Content"].ToString();
                                // MsgType is parsed from text, so a missing MsgType throws and
                                // ends this round's message handling through the outer catch.
                                var msgType = Convert.ToInt32(c["MsgType"].ToString());
                                var appMsgType = Convert.ToInt32(c["AppMsgType"]);
                                var forwardFlag = Convert.ToInt32(c["ForwardFlag"]);
                                var wxMessage = new WXMsg();
                                wxMessage.MsgId = c["MsgId"].ToString();
                                // The server id is copied from MsgId, so both always hold the same
                                // value here.
                                wxMessage.MsgSvrId = wxMessage.MsgId;
                                // Decoding and the text-based checks below run only for non-empty
                                // content. Empty messages skip straight to the field copy and
                                // routing.
                                if (!string.IsNullOrEmpty(descWording))
                                {
                                    // Type 49 is split by AppMsgType. Value 5 yields text taken
                                    // from XML tags, value 2000 yields des with a bracketed
                                    // keyword, and any other app type clears the content.
                                    if (msgType == 49)
                                    {
                                        if (appMsgType == 5)
                                        {
                                            try
                                            {
                                                string title = string.Empty;
                                                // The content is HTML-decoded first so that
                                                // ReadXmlTagValue can find the title and des tags in
                                                // it.
                                                descWording = (string)DecodeHtml(descWording);
                                                string xmlTitle = string.Empty;
                                                string xmlDes = string.Empty;
                                                // When the text contains "KeyWord>", the result is
                                                // "title: " followed by des, or by the XML title
                                                // when des is empty. Otherwise the result is des,
                                                // falling back to the XML title.
                                                var match = Regex.Match(descWording, "KeyWord>", RegexOptions.IgnoreCase);
                                                if (match.Success)
                                                {
                                                    title = (string)ReadXmlTagValue(descWording, "KeyWord");
                                                    descWording = Regex.Replace(descWording, "KeyWord>", "", RegexOptions.IgnoreCase).Trim();
                                                    descWording = descWording.Replace("khmessage>", "");
                                                    xmlTitle = (string)ReadXmlTagValue(descWording, "title");
                                                    xmlDes = (string)ReadXmlTagValue(descWording, "des");
                                                    descWording = title + ": " + (string.IsNullOrEmpty(xmlDes) ? xmlTitle : xmlDes);
                                                }
                                                else
                                                {
                                                    descWording = descWording.Replace("khmessage>", "");
                                                    xmlTitle = (string)ReadXmlTagValue(descWording, "title");
                                                    xmlDes = (string)ReadXmlTagValue(descWording, "des");
                                                    descWording = string.IsNullOrEmpty(xmlDes) ? xmlTitle : xmlDes;
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                // On any parsing failure the raw text is logged and
                                                // the content is cleared, so the message still goes
                                                // on with empty text.
                                                WriteLog.WriteLogToTxt("非常规数据--------" + descWording + "--------" + e.ToString());
                                                descWording = "";
                                            }
                                        }
                                        else if (appMsgType == 2000)
                                        {
                                            descWording = (string)DecodeHtml(descWording);
                                            var keyword = (string)ReadXmlTagValue(descWording, "KeyWord");
                                            // des is stripped of the CDATA opener, and a non-empty
                                            // KeyWord is appended in brackets. Example: des
                                            // "hello" and keyword "k" give "hello[k]".
                                            descWording = ((string)ReadXmlTagValue(descWording, "des")).Replace("<![CDATA[", "");
                                            if (!string.IsNullOrEmpty(keyword))
                                            {
                                                descWording = descWording + "[" + keyword + "]";
                                            }
                                        }
                                        else
                                        {
                                            descWording = "";
                                        }
                                    }
                                    else if (msgType == 42)
                                    {
                                        // Unlike the type 49 path, a decoding failure here is only
                                        // logged and the undecoded content is kept.
                                        try
                                        {
                                            descWording = (string)DecodeHtml(descWording.Replace("khmessage>", ""));
                                        }
                                        catch (Exception e)
                                        {
                                            WriteLog.WriteLogToTxt("非常规数据--------" + descWording + "--------" + e.ToString());
                                        }
                                        // Explicit string casts yield null for missing fields and
                                        // Convert.ToInt32 yields 0, so a partly filled
                                        // RecommendInfo still builds a RecommendMsg.
                                        if (c["RecommendInfo"] != null)
                                        {
                                            var recommendMsg = new RecommendMsg();
                                            recommendMsg.UserName = (string)c["RecommendInfo"]["UserName"];
                                            recommendMsg.NickName = (string)c["RecommendInfo"]["NickName"];
                                            recommendMsg.QQNum = Convert.ToInt32(c["RecommendInfo"]["QQNum"]);
                                            recommendMsg.Province = (string)c["RecommendInfo"]["Province"];
                                            recommendMsg.City = (string)c["RecommendInfo"]["City"];
                                            recommendMsg.Content = (string)c["RecommendInfo"]["Content"];
                                            recommendMsg.Signature = (string)c["RecommendInfo"]["Signature"];
                                            recommendMsg.Alias = (string)c["RecommendInfo"]["Alias"];
                                            recommendMsg.Scene = Convert.ToInt32(c["RecommendInfo"]["Scene"]);
                                            recommendMsg.VerifyFlag = Convert.ToInt32(c["RecommendInfo"]["VerifyFlag"]);
                                            recommendMsg.AttrStatus = Convert.ToInt32(c["RecommendInfo"]["AttrStatus"]);
                                            recommendMsg.Sex = Convert.ToInt32(c["RecommendInfo"]["Sex"]);
                                            recommendMsg.Ticket = (string)c["RecommendInfo"]["Ticket"];
                                            recommendMsg.OpCode = Convert.ToInt32(c["RecommendInfo"]["OpCode"]);
                                            wxMessage.RecommendInfo = recommendMsg;
                                        }
                                    }
                                    else if (msgType == 10002)
                                    {
                                        // The msgid tag value is stored in Other, and the visible
                                        // content becomes the replacemsg tag text.
                                        descWording = (string)DecodeHtml(descWording.Replace("khmessage>", ""));
                                        wxMessage.Other = (string)ReadXmlTagValue(descWording, "msgid");
                                        descWording = (string)ReadXmlTagValue(descWording, "replacemsg");
                                    }
                                    else if (msgType == 47)
                                    {
                                        // Type 47 and every type not matched above use the same
                                        // DecodeCheckedHtml decoding.
                                        descWording = (string)DecodeCheckedHtml(descWording);
                                    }
                                    else
                                    {
                                        descWording = (string)DecodeCheckedHtml(descWording);
                                    }
                                    // Fires only for contacts created earlier in this round.
                                    // Because && binds tighter than ||, it fires for a type 1
                                    // message whose text equals GetCurrentSession(), or for a type
                                    // 10000 message containing either of the two fixed phrases.
                                    if (users.ContainsKey(userName))
                                    {
                                        if (msgType == 1 && string.Compare(descWording, (string)GetCurrentSession()) == 0 ||
                                            //如果群人数改变
                                            (msgType == 10000 && (descWording.IndexOf("邀请你") > -1 || descWording.IndexOf("移出了群聊") > -1)))
                                        {
                                            if (contactUpdatedHandler != null)
                                            {
                                                contactUpdatedHandler(uin, users[userName]);
                                            }
                                        }
                                    }
                                    // Type 10000 text with one fixed phrase reports the sender
                                    // with 2, and text with the other phrase reports with 1. Both
                                    // checks run, so a text containing both reports twice.
                                    if (msgType == 10000 && descWording.IndexOf("现在可以开始聊天了") > -1)
                                    {
                                        ReportBadFan(userName, 2);
                                    }
                                    if (msgType == 10000 && descWording.IndexOf("你还不是他（她）朋友") > -1)
                                    {
                                        ReportBadFan(userName, 1);
                                    }
                                }
                                // Image saving runs on its own background thread with only the
                                // MsgId, and only when Config.SitePermission passes
                                // HasSitePermission for k2.
                                if (msgType == 3 && HasSitePermission((SitePermission)Config.SitePermission, SitePermission.Bit1))
                                {
                                    var thread = new Thread(new ParameterizedThreadStart(SaveChatImage));
                                    thread.IsBackground = true;
                                    thread.Start(wxMessage.MsgId);
                                }
                                wxMessage.FromUserName = userName;
                                wxMessage.Content = descWording;
                                wxMessage.Readed = false;
                                wxMessage.CreateTime = DateTime.Now;
                                wxMessage.ToUserName = toUserName;
                                wxMessage.MsgType = msgType;
                                // Type 3 messages keep no text content, whatever was decoded
                                // above.
                                if (wxMessage.MsgType == 3)
                                {
                                    wxMessage.Content = string.Empty;
                                }
                                wxMessage.StatusNotifyCode = Convert.ToInt32(c["StatusNotifyCode"]);
                                wxMessage.StatusNotifyUserName = c["StatusNotifyUserName"].ToString();
                                // Unlike Convert.ToInt32, these explicit long casts throw when the
                                // field is missing or null, which ends the round's message
                                // handling. The string casts just give null.
                                wxMessage.VoiceLength = (long)c["VoiceLength"];
                                wxMessage.PlayLength = (long)c["PlayLength"];
                                wxMessage.FileName = (string)c["FileName"];
                                wxMessage.FileSize = (string)c["FileSize"];
                                wxMessage.MediaId = (string)c["MediaId"];
                                wxMessage.AppMsgType = appMsgType;
                                wxMessage.Url = (string)c["Url"];
                                wxMessage.ForwardFlag = forwardFlag;
                                // Video saving starts only for PlayLength of 20 or less and the k5
                                // permission; longer videos are recorded without a save.
                                if (wxMessage.MsgType == 43 && wxMessage.PlayLength <= 20L && HasSitePermission((SitePermission)Config.SitePermission, SitePermission.Bit4))
                                {
                                    var thread = new Thread(new ParameterizedThreadStart(SaveChatVideo));
                                    thread.IsBackground = true;
                                    thread.Start(wxMessage.MsgId);
                                }
                                // Type 34 messages are saved through SaveChatFile on a background
                                // thread when the k6 permission is present.
                                if (wxMessage.MsgType == 34 && HasSitePermission((SitePermission)Config.SitePermission, SitePermission.Bit5))
                                {
                                    var thread = new Thread(new ParameterizedThreadStart(SaveChatFile));
                                    thread.IsBackground = true;
                                    thread.Start(wxMessage.MsgId);
                                }
                                // Recommends keeps every recommended UserName already seen, so
                                // GetIndividualCardThread runs at most once per name. The name is
                                // recorded even when IsRecommendEnabled is false, so it is not
                                // retried if the setting later changes.
                                if (wxMessage.MsgType == 37 && c["RecommendInfo"] != null)
                                {
                                    RecommendMsg recommendMsg = new RecommendMsg();
                                    recommendMsg.UserName = (string)c["RecommendInfo"]["UserName"];
                                    recommendMsg.NickName = (string)c["RecommendInfo"]["NickName"];
                                    recommendMsg.QQNum = Convert.ToInt32(c["RecommendInfo"]["QQNum"]);
                                    recommendMsg.Province = (string)c["RecommendInfo"]["Province"];
                                    recommendMsg.City = (string)c["RecommendInfo"]["City"];
                                    recommendMsg.Content = (string)c["RecommendInfo"]["Content"];
                                    recommendMsg.Signature = (string)c["RecommendInfo"]["Signature"];
                                    recommendMsg.Alias = (string)c["RecommendInfo"]["Alias"];
                                    recommendMsg.Scene = Convert.ToInt32(c["RecommendInfo"]["Scene"]);
                                    recommendMsg.VerifyFlag = Convert.ToInt32(c["RecommendInfo"]["VerifyFlag"]);
                                    recommendMsg.AttrStatus = Convert.ToInt32(c["RecommendInfo"]["AttrStatus"]);
                                    recommendMsg.Sex = Convert.ToInt32(c["RecommendInfo"]["Sex"]);
                                    recommendMsg.Ticket = (string)c["RecommendInfo"]["Ticket"];
                                    recommendMsg.OpCode = Convert.ToInt32(c["RecommendInfo"]["OpCode"]);
                                    wxMessage.RecommendInfo = recommendMsg;
                                    if (!Recommends.Contains(recommendMsg.UserName))
                                    {
                                        Recommends.Add(recommendMsg.UserName);
                                        if (IsRecommendEnabled())
                                        {
                                            GetIndividualCardThread(wxMessage);
                                        }
                                    }
                                }
                                // Type 51 notifications only update the latest-chat list. They
                                // never reach messageReceivedHandler.
                                if (wxMessage.MsgType == 51)
                                {
                                    // StatusNotifyCode 2 stamps the named contact with the current
                                    // time. A contact already in the latest list always triggers a
                                    // reload, while one found only in the full list is added if
                                    // CheckNormalUser passes.
                                    if (wxMessage.StatusNotifyCode == 2 && !string.IsNullOrEmpty(wxMessage.StatusNotifyUserName))
                                    {
                                        //如果最近联系人列表不存在
                                        var fromUser = GetContactInLatest(wxMessage.StatusNotifyUserName);
                                        if (fromUser == null)
                                        {
                                            //从全部联系人列表获取，如果获取不到则忽略
                                            fromUser = GetContactInAll(wxMessage.StatusNotifyUserName);
                                            var user = fromUser as WXUser;
                                            if (user != null)
                                            {
                                                user.ContactLastChatTimeStamp = DateTime.Now;
                                                if (CheckNormalUser(user))
                                                {
                                                    // doReload is set when AddToLatest adds the contact,
                                                    // and an earlier true is kept, so a contact that is
                                                    // not added does not force a reload by itself.
                                                    doReload = AddToLatest(user) || doReload;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            var user = fromUser as WXUser;
                                            if (user != null)
                                            {
                                                user.ContactLastChatTimeStamp = DateTime.Now;
                                                doReload = true;
                                            }
                                        }
                                    }
                                    // Code 4 is handled only while RestoreChatList is false. Its
                                    // user-name text is split on commas with empty entries
                                    // removed; for example "a,,b" gives "a" and "b".
                                    if (!RestoreChatList && wxMessage.StatusNotifyCode == 4 && !string.IsNullOrEmpty(wxMessage.StatusNotifyUserName))
                                    {
                                        var TempList = wxMessage.StatusNotifyUserName.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                                        WXUser temp_user = null;
                                        foreach (string temp_userName in TempList)
                                        {
                                            // NotifiedUsers remembers every name handled this way,
                                            // so a name repeated in this or any later round is
                                            // skipped.
                                            if (!NotifiedUsers.Contains(temp_userName))
                                            {
                                                NotifiedUsers.Add(temp_userName);
                                            }
                                            else
                                            {
                                                continue;
                                            }

                                            // Names already in the latest list are left untouched.
                                            // Names found only in the full list are added when
                                            // they are normal and not constant, and unknown names
                                            // that pass IsUserName are queued for a batch fetch.
                                            var temp_fromUser = GetContactInLatest(temp_userName);
                                            if (temp_fromUser == null)
                                            {
                                                temp_fromUser = GetContactInAll(temp_userName);
                                                temp_user = temp_fromUser as WXUser;
                                                if (temp_user != null)
                                                {
                                                    if (CheckNormalUser(temp_user) && !IsConstantCharacter(temp_user))
                                                    {
                                                        doReload = AddToLatest(temp_user) || doReload;
                                                    }
                                                }
                                                else
                                                {
                                                    if (IsUserName(temp_userName))
                                                    {
                                                        // A queued name makes a later round's
                                                        // BatchGetContacts check start SyncContacts to fetch
                                                        // it.
                                                        AddToBatchGetContacts(temp_userName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Every other message type is routed to a conversation in the
                                    // latest list, and messageReceivedHandler then gets it unless
                                    // a filter below skips it.
                                    WXUser user = null;
                                    var hasUser = false;
                                    var sequence = 0;
                                    var tempName = string.Empty;
                                    // A message that the current user sends to themselves is filed
                                    // under CurrentUser, with true passed as the third argument.
                                    if (string.Compare(wxMessage.FromUserName, wxMessage.ToUserName) == 0 && string.Compare(wxMessage.FromUserName, CurrentUser.UserName) == 0)
                                    {
                                        AddToLatestCommand(CurrentUser, wxMessage, true);
                                        AddToLatest(CurrentUser);
                                        hasUser = true;
                                    }
                                    else
                                    {
                                        // sequence 1 marks an incoming message, where the partner
                                        // is the sender. sequence 0 marks an outgoing one, where
                                        // the partner is the receiver. It decides whether
                                        // AddToLatestCommand gets true as its third argument.
                                        if (string.Compare(wxMessage.ToUserName, CurrentUser.UserName) == 0)
                                        {
                                            sequence = 1;
                                            tempName = wxMessage.FromUserName;
                                        }
                                        else
                                        {
                                            sequence = 0;
                                            tempName = wxMessage.ToUserName;
                                        }
                                        // The partner is looked up first in the latest list and
                                        // then in the full list.
                                        user = GetContactInLatest(tempName) as WXUser;
                                        var exist = false;
                                        if (user == null)
                                        {
                                            exist = false;
                                            user = GetContactInAll(tempName) as WXUser;
                                        }
                                        if (user != null)
                                        {
                                            hasUser = true;
                                            // exist is never set to true in this method, so
                                            // AddToLatestCommand runs only when InsertToLatest(0,
                                            // user) returns true.
                                            if (exist || !exist && InsertToLatest(0, user))
                                            {
                                                if (sequence == 1)
                                                {
                                                    AddToLatestCommand(user, wxMessage);
                                                }
                                                else
                                                {
                                                    AddToLatestCommand(user, wxMessage, true);
                                                }
                                            }
                                        }
                                    }
                                    // With no contact found, only two kinds of message continue:
                                    // ones from "newsapp", and ones whose partner name passes
                                    // IsUserName.
                                    if (!hasUser)
                                    {
                                        if (string.Compare(wxMessage.FromUserName, "newsapp") == 0)
                                        {
                                            // The recommended user's head image is cached once per
                                            // UserName in GlobalHelper.HeadImages as a PNG data
                                            // URI. Any failure is only logged, and the message is
                                            // still handled.
                                            if (wxMessage.RecommendInfo != null && !GlobalHelper.HeadImages.ContainsKey(wxMessage.RecommendInfo.UserName))
                                            {
                                                try
                                                {
                                                    using (var source = chatService.GetHeadImages(wxMessage.RecommendInfo.UserName))
                                                    if (source != null)
                                                    {
                                                        var dataStreamToReturn = string.Empty;
                                                        using (var ms = new MemoryStream())
                                                        {
                                                            source.Save(ms, ImageFormat.Png);
                                                            dataStreamToReturn = "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
                                                            if (!GlobalHelper.HeadImages.ContainsKey(wxMessage.RecommendInfo.UserName))
                                                            {
                                                                GlobalHelper.HeadImages[wxMessage.RecommendInfo.UserName] = dataStreamToReturn;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    WriteLog.WriteLogToTxt("SaveHeadImages----" + e.ToString());
                                                }
                                            }
                                            // The GetNewsApp contact is moved to the top only for
                                            // messages it sends to the current user, and only then
                                            // is doReload set.
                                            var temp_user = GetNewsApp();
                                            if (temp_user != null)
                                            {
                                                if (temp_user.UserName == wxMessage.FromUserName && wxMessage.ToUserName == CurrentUser.UserName)
                                                {
                                                    InsertToLatest(0, temp_user);
                                                    AddToLatestCommand(temp_user, wxMessage);
                                                    doReload = true;
                                                }
                                            }
                                        }
                                        else if (IsUserName(tempName))
                                        {
                                            // Each continue here drops the message before
                                            // messageReceivedHandler, leaving the latest list
                                            // unchanged.
                                            var tempContact = FindContactInContract(tempName);
                                            if (tempContact == null) continue;
                                            if (IsConstantCharacter(tempName) && IsMe(tempContact)) continue;
                                            if (IsConstantCharacter(tempContact) && IsHideConstant()) continue;
                                            InsertToLatest(0, tempContact);
                                            if (sequence == 1)
                                            {
                                                AddToLatestCommand(tempContact, wxMessage);
                                            }
                                            else
                                            {
                                                AddToLatestCommand(tempContact, wxMessage, true);
                                            }
                                            // Cached remarks are looked up first with Seq when it
                                            // is above zero, then without Seq. A hit copies
                                            // Remarks, RemarkPYInitial and Category onto the
                                            // contact.
                                            UserItem userItem = null;
                                            if (tempContact.Seq > 0L)
                                            {
                                                userItem = GetCacheUserItem(tempContact.NickName, tempContact.Alias, tempContact.Seq, uin);
                                            }
                                            if (userItem == null)
                                            {
                                                userItem = GetCacheUserItem(tempContact.NickName, tempContact.Alias, uin);
                                            }
                                            if (userItem != null)
                                            {
                                                tempContact.Remarks = userItem.Remark;
                                                tempContact.RemarkPYInitial = userItem.RemarkPYInitial;
                                                tempContact.Category = userItem.Category;
                                            }
                                            // newChatHandler is called after the contact is at the
                                            // top of the list and its cached fields are applied.
                                            if (newChatHandler != null)
                                            {
                                                newChatHandler(uin, tempContact);
                                            }
                                        }
                                        else
                                        {
                                            // A partner name that fails IsUserName drops the
                                            // message entirely.
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // Known contacts face the same IsConstantCharacter, IsMe
                                        // and IsHideConstant filters before the message is passed
                                        // on.
                                        if (user != null)
                                        {
                                            if (IsConstantCharacter(tempName) && IsMe(user))
                                            {
                                                continue;
                                            }
                                            if (IsConstantCharacter(user) && IsHideConstant())
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    // Reached by every non-51 message that found a conversation
                                    // and passed the filters.
                                    if (messageReceivedHandler != null)
                                    {
                                        messageReceivedHandler(uin, wxMessage);
                                    }
                                }
                            }
                            // The chat list is reloaded once per round, after all of the round's
                            // messages, rather than after each one.
                            if (doReload && chatListSyncHandler != null)
                            {
                                chatListSyncHandler(uin);
                            }
                        }
                    }

                    #endregion
                    //5秒同步一次
                    Thread.Sleep(5000);
                    // Checked right after the pause so that a stop requested during it exits
                    // without another sync call.
                    if (!isRunning) return;
                }
                catch (ThreadAbortException)
                {
                    // A ThreadAbortException ends the loop without logging.
                    return;
                }
                catch (Exception e)
                {
                    // Any other exception is logged and the loop starts a new round after the
                    // same five-second pause.
                    WriteLog.WriteLogToTxt("ChatHandler----" + e.ToString());
                    Thread.Sleep(5000);
                }
            }
        }
    }
}
