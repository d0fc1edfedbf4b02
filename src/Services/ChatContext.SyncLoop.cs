/*
 * Keeps one account's session going by polling the server, and also loads its contact list,
 * restores recent chats and fills in group member lists. On its first pass RunSyncLoop runs
 * LoadChatList on its own thread and only then starts SyncChatSession in the background, so
 * contacts are already loaded when that thread begins. After that it polls WxSyncCheck until
 * isRunning is cleared. LoadChatList turns each contact into a WXUser and raises the ready and
 * chat-list handlers at the end. FillGroupMembers sends one batch request for the "@@" users it is
 * given and rebuilds their GroupMembers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        private void RunSyncLoop()
        {
            var service = (ChatService)ResolveService(uin);
            string result = "";
            var error = 0;
            while (isRunning)
            {
                try
                {
                    // threadStarted is set before LoadChatList runs, so the load and the thread
                    // start happen once per context. If LoadChatList fails, the next pass does not
                    // retry it.
                    if (!threadStarted)
                    {
                        threadStarted = true;
                        //读取本地数据
                        LoadChatList();
                        //开启线程处理本地数据
                        syncThread = new Thread(SyncChatSession);
                        syncThread.IsBackground = true;

                        syncThread.Start();
                    }
                    // After a counted network failure, the next pass skips the server call and
                    // parses a fixed string instead. error is reset right after, so each counted
                    // failure skips only one call.
                    if (error > 0)
                    {
                        result = "0-6";
                    }
                    else
                    {
                        result = service.WxSyncCheck(30000);
                    }
                    error = 0;
                    // Another thread may clear isRunning while WxSyncCheck is waiting, so the flag
                    // is checked again before the reply is used.
                    if (!isRunning)
                    {
                        return;
                    }
                    // A null reply makes the loop poll again after the one-second pause.
                    if (null == result)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    // If the reply does not parse to a JObject, json is null and the index below
                    // throws. The catch then logs it and the loop goes on.
                    var json = ParseJson(result.Replace(StringTable.StringLookup.HmSYV5FcJ9g(8340), "")) as JObject;
                    // Any retcode other than the expected looked-up value, or a CurrentStatus of
                    // 4, counts as logout. The loop stops for good and gives the uin to
                    // syncStopHandler. There is no retry.
                    if ((StringTable.StringLookup.HmSYV5FcJ9g(8378) != json[@"retcode"].ToString() || 4 == PublicClass.CurrentStatus))
                    {
                        //登出判断
                        chatStatus = ChatStatus.offline;
                        isRunning = false;
                        //事件
                        syncStopHandler?.Invoke(uin);
                        return;
                    }
                    // The nudge fires when the cookie expiry lies within the next hour. For
                    // example, an expiry at 14:30 is inside the window from 13:30 to 14:30.
                    // Nothing here limits it to one call, so it repeats on every pass within that
                    // hour.
                    if (IsEarlierThan(DateTime.Now, GetCookieExpireTime(service)) && IsLaterThan(DateTime.Now.AddHours(1), GetCookieExpireTime(service)))
                    {
                        var rand = GetRandomContact();
                        if ((null != rand))
                        {
                            // Top users get one looked-up flag string and all other contacts get a
                            // second one.
                            CallTopContact(service, rand.UserName, (IsTopUser(rand) ? StringTable.StringLookup.HmSYV5FcJ9g(8378) : StringTable.StringLookup.HmSYV5FcJ9g(8402)), GetRemarkName(rand));
                        }

                    }
                    // The pause runs after every pass; the catch below pauses too, so a failing
                    // call is not tried again at once.
                    Thread.Sleep(1000);
                }
                catch (ThreadAbortException )
                {
                    //exit thread
                }
                catch (Exception e)
                {
                    //网络异常的情况下，连续尝试
                    if (TextContains(e.Message, @"-1") || e.Message.IndexOf(@"WEB_REQUEST_ERROR_TOKEN", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        error++;
                    }
                    LogHelper.Log(@"SyncCheck:" + e.ToString());
                    Thread.Sleep(1000);
                }
            }
        }

        private void LoadChatList()
        {
            try
            {
                var service = (ChatService)ResolveService(uin);
                var json = (JObject)FindContact(service, 0);
                var hashtable = default(Hashtable);
                // The cache is read only when ShareFriendMsgOpen is set. Otherwise hashtable stays
                // null and no chat times are restored.
                if (ShareFriendMsgOpen)
                {
                    hashtable = (Hashtable)LoadChatList(GetServiceUin(service));
                }
                if (null != json)
                {
                    var userinfo = default(WXUser);
                    foreach (var contact in json[@"MemberList"])
                    {
                        userinfo = new WXUser();
                        userinfo.Owner = (string)GetServiceUin(service);
                        userinfo.UserName = ((JObject)contact)[@"UserName"].ToString();
                        SetUserCity(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(1932)].ToString());
                        // The head image URL is not kept. Only the seq taken from it is stored,
                        // and only when the field is present.
                        userinfo.HeadImgUrl = string.Empty;
                        userinfo.NickName = ((JObject)contact)[@"NickName"].ToString();
                        SetUserProvince(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(1988)].ToString());
                        SetUserPyQuanPin(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2008)].ToString());
                        SetUserRemarkName(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2030)].ToString());
                        SetUserRemarkPyQuanPin(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2054)].ToString());
                        SetUserSex(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2088)].ToString());
                        SetUserSignature(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2098)].ToString());
                        SetUserAlias(userinfo, ((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(2120)].ToString());
                        SetUserContactFlag(userinfo, CheckData.Check_Int(((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(8536)]));
                        SetUserStatus(userinfo, CheckData.Check_Int(((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(8562)]));
                        SetUserVerifyFlag(userinfo, CheckData.Check_Int(((JObject)contact)[StringTable.StringLookup.HmSYV5FcJ9g(8580)]));
                        // CreateTime defaults to now. It is replaced below for contacts found in
                        // the cache.
                        userinfo.CreateTime = DateTime.Now;
                        if (null != ((JObject)contact)[@"HeadImgUrl"])
                        {
                            SetUserSeq(userinfo, FetchHeadImgSeq(((JObject)contact)[@"HeadImgUrl"].ToString()));
                        }
                        // Every contact goes into the full list before the cache check, so
                        // contacts with no cached chat are still listed.
                        AddToAll(userinfo);
                        if (null == hashtable)
                        {
                            continue;
                        }
                        // This flag is set as soon as a cache exists and a contact is read, even
                        // if no contact matches a cache entry.
                        RestoreChatList = true;
                        if (hashtable.Contains(userinfo.UserName))
                        {
                            // The cached value is read as DateTime ticks. For example, a stored
                            // 630000000000000000 becomes a time in the year 1997.
                            userinfo.CreateTime = new DateTime(ToCheckedLong(GetHashtableValue(hashtable, userinfo.UserName)));
                            AddToLatestUpdateLastMsgTime(userinfo);
                        }
                    }
                    // The synced contact import runs only when the response carries a SyncKey.
                    if ((null != json[@"SyncKey"]))
                    {
                        seq = CheckData.Check_Int(json[@"SyncKey"]);
                        ImportSyncedContacts();
                    }
                    // The ready handler fires before the local sync starts. The chat-list handler
                    // fires last, and only if a restore took place.
                    WXSyncLocalData?.Invoke(uin);
                    StartSyncLocal();
                    if (RestoreChatList && null != chatListSyncHandler)
                    {
                        chatListSyncHandler(uin);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Log(@"ChatContext:" + e.ToString());
            }
        }

        private void FillGroupMembers(List<WXUser> contactslist, ChatService service)
        {
            if (null == contactslist)
            {
                return;
            }
            try
            {
                // A user whose name starts with "@@" is kept once, by its first occurrence, and
                // all other users are skipped. The dictionary then maps reply entries back to the
                // same WXUser objects.
                var hashtable = new Dictionary<string, WXUser>();
                foreach (var info in contactslist)
                {
                    if (!info.UserName.StartsWith(@"@@"))
                    {
                        continue;
                    }
                    if (!hashtable.ContainsKey(info.UserName))
                    {
                        hashtable.Add(info.UserName, info);
                    }
                }
                if (0 == hashtable.Count)
                {
                    return;
                }
                // All names go into a single request rather than one request per user.
                var json = service.GetGroupContact(hashtable.Keys.ToList());
                if (null == json)
                {
                    return;
                }
                // A null reply or a zero Count leaves each user's existing GroupMembers as they
                // were.
                if (0 == CheckData.Check_Int(json[@"Count"]))
                {
                    return;
                }
                var username = string.Empty;
                foreach (var g in json[@"ContactList"])
                {
                    var info = (JObject)g;
                    username = info[@"UserName"].ToString();
                    // Reply entries that were not asked for are ignored.
                    if (!hashtable.ContainsKey(username))
                    {
                        continue;
                    }

                    var user = hashtable[username];
                    // The member list is rebuilt from scratch. If a member name appears twice, the
                    // first entry is kept.
                    user.GroupMembers.Clear();
                    user.IsOwner = CheckData.Check_Int(info[@"OwnerUin"]);
                    foreach (var mem in info[@"MemberList"])
                    {
                        var item = (JObject)mem;
                        var member = new WXUser();
                        member.UserName = item[@"UserName"].ToString();
                        member.NickName = item[@"NickName"].ToString();
                        member.DisplayName = item[@"DisplayName"].ToString();
                        member.AttrStatus = CheckData.Check_Int(item[@"AttrStatus"]);
                        if (!user.GroupMembers.ContainsKey(member.UserName))
                        {
                            user.GroupMembers.Add(member.UserName, member);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception midway leaves the users handled earlier already updated. The user
                // being processed may have a partly filled member list.
                LogHelper.Log(@"ExecGroupMemberInfo:" + e.ToString());
            }
        }

    }
}
