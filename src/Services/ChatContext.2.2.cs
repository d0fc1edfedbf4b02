using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
  public partial class ChatContext
  {
    /// <summary>
    /// The core method that carries out the synchronization of chat data.
    /// </summary>
    private void RunSyncLoop()
    {
      string json = "";
      ChatService cs = (ChatService)Global.WXServices[uin];
      int ex_count = 0;
      while (isRunning)
      {
        try
        {
          // The first pass fills the contact cache before the second thread starts, so that thread
          // never sees an empty cache.
          if (!threadStarted)
          {
            threadStarted = true;
            LoadChatList();

            syncThread = new Thread(SyncChatState);
            syncThread.IsBackground = true;
            syncThread.Start();
          }

          if (ex_count > 0)
          {
            // After a timeout or a reply-format error, the next pass skips the server call and
            // uses this stored reply instead; line 50 clears the counter, so only one pass is
            // skipped per failure.
            json = StringResources.StringTable.rLdcoQXjdLZ(8284);
          }
          else
          {
            json = cs.WxSyncCheck(30000);
          }
          ex_count = 0;
          // The sync check can block for up to 30 seconds, and isRunning may be cleared meanwhile,
          // so the reply is dropped.
          if (!isRunning)
          {
              return;
          }
          if (json != null)
          {
            JObject o = JsonConvert.DeserializeObject(json.Replace(StringResources.StringTable.rLdcoQXjdLZ(8340), "")) as JObject;
            // Any non-zero retcode, or status 4, ends the loop for good: the stop handler runs
            // once and nothing restarts it.
            if (int.Parse(o["retcode"].ToString()) != 0 || PublicClass.CurrentStatus == 4)
            {
              chatStatus = ChatStatus.offline;
              isRunning = false;
              if (syncStopHandler != null)
              {
                syncStopHandler(uin);
              }
              return;
            }
            // Keep-alive runs only in the last hour before expiry, on every pass. With expiry at
            // 12:00 it runs from 11:00 to 12:00, and never once the cookie has expired.
            if (DateTime.Now < cs.CookieExpireTime && DateTime.Now.AddHours(1.0) > cs.CookieExpireTime)
            {
              WXUser wx = GetRandomContact();
              if (wx != null)
              {
                cs.WxTopContact2(wx.ToClient(), wx.IsTop ? "StatusNotifyCode_READED" : "StatusNotifyCode_MODIFY_SIGNATURE", wx.RemarkName);
              }
            }

          }
          // This throttle runs on every pass, whether or not a reply came back.
          Thread.Sleep(1000);
        }
        catch (ThreadAbortException)
        {

        }
        catch (Exception ex)
        {
          // Only these two failures make the next pass skip the server; any other exception
          // retries with a real call after a short pause.
          if (ex.Message.Contains("The request timed out") || ex.Message.IndexOf("服务器返回的数据不是", StringComparison.OrdinalIgnoreCase)>-1)
          {
            ex_count++;
          }

          LogHelper.Log("[ChatContext.DoSync]" + ex.ToString());
          Thread.Sleep(1000);
        }
      }
    }

    /// <summary>
    /// 前置数据任务
    /// </summary>
    private void LoadChatList()
    {
      try
      {
        ChatService cs = (ChatService)Global.WXServices[uin];
        JObject o = null;
        Hashtable h = null;

        o = (JObject)cs.GetContactBySeq(0);
        if (AutoSaveLocalData)
        {
            h = (Hashtable)GetChatList(cs.Uin);
        }

        if (o != null)
        {
          foreach (JObject item in o["MemberList"])
          {
            WXUser wx = new WXUser();
            wx.Owner = (string)cs.Uin;
            wx.UserName = item["UserName"].ToString();
            wx.City = item["City"].ToString();
            wx.HeadImgUrl = string.Empty;
            wx.NickName = item["NickName"].ToString();
            wx.Province = item["Province"].ToString();
            wx.PYQuanPin = item[StringResources.StringTable.rLdcoQXjdLZ(2008)].ToString();
            wx.RemarkName = item["RemarkName"].ToString();
            wx.RemarkPYQuanPin = item[StringResources.StringTable.rLdcoQXjdLZ(2054)].ToString();
            wx.Sex = item[StringResources.StringTable.rLdcoQXjdLZ(2088)].ToString();
            wx.Signature = item["Signature"].ToString();
            wx.Alias = item["Alias"].ToString();
            wx.ContactFlag = CheckData.Check_Int(item[StringResources.StringTable.rLdcoQXjdLZ(8536)]);
            wx.Statues = CheckData.Check_Int(item[StringResources.StringTable.rLdcoQXjdLZ(8562)]);
            wx.VerifyFlag = CheckData.Check_Int(item[StringResources.StringTable.rLdcoQXjdLZ(8580)]);
            wx.LastUpdateTime = DateTime.Now;

            if (item["HeadImgUrl"] != null)
            {
              wx.Seq = GetHeadImgUrlSeq(item["HeadImgUrl"].ToString());
            }

            AddToAll(wx);
            if (h != null)
            {
              // Set as soon as a saved table exists and there is any contact, even if no name
              // matches.
              RestoreChatList = true;
              if (h.Contains(wx.UserName))
              {
                // The saved value is read as DateTime ticks and replaces the default of now.
                wx.LastUpdateTime = new DateTime(CheckData.Check_Longer(h[wx.UserName]));
                AddToLatestUpdateLastMsgTime(wx);
              }
            }
          }

          if (o["Seq"] != null)
          {
            seq = CheckData.Check_Int(o["Seq"]);

            ProcessSyncMessages();
          }

          if (syncLocalDataHandler != null)
          {
            syncLocalDataHandler(uin);
          }
          StartSyncLocal();
          if (RestoreChatList && chatListSyncHandler != null)
          {
            chatListSyncHandler(uin);
          }
        }
      }
      catch (Exception ex)
      {
        LogHelper.Log("[ChatService.AutoLocalData]" + ex.ToString());
      }
    }

    /// <summary>
    /// This function attempts to update user contacts that are group chats.
    /// It populates detailed information for group contacts identified by their UserName prefix “@@”
    /// </summary>
    /// <param name="wl">A list of WXUser objects containing group chat contacts and their details.</param>
    /// <param name="cs">The WeChat service used for fetching group contact information.</param>
    private void FillGroupMembers(List<WXUser> wl, ChatService cs)
    {
      if (wl == null)
      {
        return;
      }

      try
      {
        Dictionary<string, WXUser> d = new Dictionary<string, WXUser>();
        foreach (WXUser w in wl)
        {
          // A "@@" prefix marks a group chat; duplicates are dropped so each group is requested
          // once in a single batch.
          if (w.UserName.StartsWith("@@") && !d.ContainsKey(w.UserName))
          {
            d.Add(w.UserName, w);
          }
        }
        if (d.Count == 0) return;

        JObject batchresult = cs.GetGroupContact(d.Keys.ToList());
        if (batchresult == null) return;

        if (CheckData.Check_Int(batchresult["Count"]) == 0) return;
        string username = string.Empty;
        foreach (JObject o in batchresult["ContactList"])
        {
          username = o["UserName"].ToString();
          if (!d.ContainsKey(username))
          {
            continue;
          }

          WXUser wxu = d[username];
          // Cleared first, so a repeat call replaces the members rather than adding to them; a
          // duplicate member keeps its first entry.
          wxu.GroupMembers.Clear();

          wxu.IsOwner = CheckData.Check_Int(o["IsOwner"]);
          foreach (JObject item in o["MemberList"])
          {
            WXUser wx = new WXUser();
            wx.UserName = item["UserName"].ToString();
            wx.NickName = item["NickName"].ToString();
            wx.DisplayName = item["DisplayName"].ToString();
            wx.AttrStatus = CheckData.Check_Int(item["AttrStatus"]);
            if (!wxu.GroupMembers.ContainsKey(wx.UserName))
            {
              wxu.GroupMembers.Add(wx.UserName, wx);
            }
          }
        }
      }
      catch (Exception ex)
      {
        LogHelper.Log("[ChatService.GetGroups]" + ex.ToString());
      }
    }
  }
}
