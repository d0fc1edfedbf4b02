using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

#nullable disable
namespace WeChat.Models
{
  public partial class WXUser
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReceiveMsg(WXMsg msg)
    {
      WXUser.SessionState state = new WXUser.SessionState();
      state.User = this;
      state.context = (ChatContext) GetChatContext(this.Owner);
      // Bail out before the message is marked incoming, so nothing is marked or recorded when
      // there is no chat context, no own UinUserName or no own contact uin.
      if (state.context == null || IsNullOrEmpty(this.UinUserName) || IsNullOrEmpty(GetContactUin(state.context.me)))
        return;
      MarkMsgIncoming(msg, 1);
      try
      {
        // Only reads ReceivedMsgIds; a repeated id returns here, before sync, history, event and
        // replies.
        if (ReceivedMsgIds.Contains((string) GetMsgId(msg)))
          return;
        SyncWXMsg syncWXMsg = new SyncWXMsg();
        SetSyncMsgFlag(syncWXMsg, 1);
        SetSyncMsgId(syncWXMsg, GetMsgId(msg));
        SetSyncMsgContent(syncWXMsg, GetMsgContent(msg));
        SetSyncMsgCreateTime(syncWXMsg, GetMsgCreateTime(msg).Ticks);
        SetSyncMsgType(syncWXMsg, GetMsgType(msg));
        SetSyncMsgOwner(syncWXMsg, this.Owner);
        SetSyncMsgUserInfo(syncWXMsg, this.SyncUser);
        SetSyncMsgAppMsgType(syncWXMsg, GetMsgAppMsgType(msg));
        if (((string)GetMsgFromUserName(msg)).StartsWith((string)LookupString(8098)) && GetItemCount(this.GroupMembers) > 0)
        {
          string memberName = string.Empty;
          // Capture group 1 is taken as the member name; the prefix is stripped only from the
          // synced copy, not from msg.
          Match match = (Match) RegexMatch(GetMsgContent(msg), LookupString(9388), RegexOptions.IgnoreCase);
          if (IsMatchSuccess(match))
          {
            memberName = (string) GetCaptureValue(GetGroupByIndex(GetMatchGroups(match), 1));
            SetSyncMsgContent(syncWXMsg, RegexReplace(GetMsgContent(msg), LookupString(9388), "", RegexOptions.IgnoreCase));
            SetSyncMsgContent(syncWXMsg, StringReplace(GetSyncMsgContent(syncWXMsg), LookupString(29198), LookupString(29204)));
          }
          // The group user is set only when the captured name is a key of GroupMembers.
          if (!IsNullOrEmpty(memberName) && this.GroupMembers.ContainsKey(memberName))
          {
            SetSyncMsgGroupUser(syncWXMsg, GetMemberDisplayName(this.GroupMembers[memberName]));
            SetMsgGroupUser(msg, GetSyncMsgGroupUser(syncWXMsg));
          }
        }
        // Sync content rules: types 10000 and 10002 keep the original text minus a pattern, type
        // 49 with app type 2000 keeps its content, other non-type-1 messages sync with empty
        // content. Both replacements start again from the original text, not the group-stripped
        // text above.
        if (GetMsgType(msg) != 1)
        {
          if (GetMsgType(msg) == 10000 || GetMsgType(msg) == 10002)
            SetSyncMsgContent(syncWXMsg, RegexReplace(GetMsgContent(msg), LookupString(29212), "", RegexOptions.IgnoreCase));
          else if (GetMsgType(msg) != 49 || GetMsgAppMsgType(msg) != 2000)
            SetSyncMsgContent(syncWXMsg, "");
        }
        AddSyncMessage(GetSynchDataInstance(), syncWXMsg);
        this.AddMsgToALL(msg);
        LastReceiveTime = GetMsgCreateTime(msg);
        // The event fires after sync, history and LastReceiveTime are updated, and before any
        // reply is built.
        if ((object) MsgReceived != null)
          InvokeMsgReceived(MsgReceived, msg);
        if ((GetMsgType(msg) == 1 || GetMsgType(msg) == 34) && !IsNullOrEmpty(GetMsgContent(msg)) && !this.isBrandContact && (GetRobotReplyGroup() || !this.isRoomContact()) && state.context.me.RobotMode)
        {
          WXUser.ReplyDraft replyDraft = new WXUser.ReplyDraft();
          replyDraft.Session = state;
          replyDraft.answer = new WXMsg();
          SetMsgFromUserName(replyDraft.answer, GetContactUserName(replyDraft.Session.context.me));
          SetMsgReaded(replyDraft.answer, false);
          SetMsgToUserName(replyDraft.answer, this.UserName);
          SetMsgType(replyDraft.answer, 1);
          SetMsgCreateTime(replyDraft.answer, GetNow());
          SetMsgId(replyDraft.answer, GetNow().Ticks.ToString());
          SetMsgStatus(replyDraft.answer, 0);
          SetMsgIsRobotReply(replyDraft.answer, 1);
          // Only the first robot-handled message per user resets both counters and sends the enter
          // reply.
          if (!this.RobotReceived)
          {
            this.NoAnswerCount = 0;
            this.SoundAnswerCount = 0;
            this.RobotReceived = true;
            if (!IsNullOrEmpty(GetRobotEnterReply()))
            {
              WXMsg enterMsg = new WXMsg();
              SetMsgFromUserName(enterMsg, GetContactUserName(replyDraft.Session.context.me));
              SetMsgReaded(enterMsg, false);
              SetMsgToUserName(enterMsg, this.UserName);
              SetMsgType(enterMsg, 1);
              SetMsgCreateTime(enterMsg, GetNow());
              SetMsgId(enterMsg, GetNow().Ticks.ToString());
              SetMsgStatus(enterMsg, 0);
              SetMsgContent(enterMsg, StringReplace(GetRobotEnterReply(), LookupString(29298), GetRobotName()));
              SetMsgIsRobotReply(enterMsg, 1);
              this.SendMsg(enterMsg, false);
            }
          }
          replyDraft.kitem = null;
          if (GetMsgType(msg) == 34)
          {
            SetMsgContent(replyDraft.answer, GetRobotReceiveSoundReply());
            SetMsgReaded(msg, true);
            ++this.SoundAnswerCount;
            // With reply-once set, the count is raised first, so only the first sound message is
            // answered; at count 2 the answer is blanked.
            if (GetRobotAutoReplyOnce() == 1 && this.SoundAnswerCount > 1)
              SetMsgContent(replyDraft.answer, "");
          }
          else
          {
            replyDraft.kitem = ((SynchKnowledgeData) GetSynchKnowledgeInstance()).SearchAnswer((string) GetMsgContent(msg), (string) GetMsgFromUserName(msg));
            if (replyDraft.kitem == null || IsNullOrEmpty(GetKnowledgeAnswer(replyDraft.kitem)))
            {
              ++this.NoAnswerCount;
              SetMsgContent(replyDraft.answer, GetRobotNoAnswerReply());
              // An unanswered message stays unread.
              SetMsgReaded(msg, false);
              if (GetRobotAutoReplyOnce() == 1 && this.NoAnswerCount > 1)
                SetMsgContent(replyDraft.answer, "");
            }
            else
            {
              SetMsgContent(replyDraft.answer, GetKnowledgeAnswer(replyDraft.kitem));
              SetMsgReaded(msg, true);
            }
          }
          ChatService chatService = (ChatService) ResolveService(this.Owner);
          if (chatService != null)
            NotifyWxStatus(chatService, GetContactUserName(replyDraft.Session.context.me), this.UserName);
          // An empty answer, from reply-once or an empty canned reply, sends nothing.
          if (!IsNullOrEmpty(GetMsgContent(replyDraft.answer)))
            RunAsynchronous(new Action(replyDraft.Send), null, null);
        }
        if (GetMsgType(msg) == 1 && !IsNullOrEmpty(GetMsgContent(msg)) && this.isRoomContact() && this.IsOwner == 1 && !IsNullOrEmpty(GetDefenderGroups()))
          HandleDefenderMessage(msg, state.context, (string) GetMsgFromUserName(msg));
        if ((GetMsgType(msg) == 1 || GetMsgType(msg) == 10000) && this.isRoomContact() && !IsNullOrEmpty(GetGroupReplyGroups()))
          RunWithContext(msg, state.context);
        if (this.isRoomContact() && (GetMsgType(msg) == 1 || GetMsgType(msg) == 3 || GetMsgType(msg) == 43) && (StringEquals(WeChat.Code.Config.SiteID, LookupString(29316)) || CompareStrings(WeChat.Code.Config.SiteID, LookupString(2160)) == 0))
          HandleIncomingMessage(msg);
        if (WeChat.Code.Config.AutoReply && this.IsNewFriend && GetQueueCount(this.AutoReplyMsgQueue) > 0 && !this.isRoomContact() && !this.isBrandContact && GetMsgType(msg) != 10000 && GetMsgType(msg) != 10002)
        {
          WXUser.AutoReplyJob autoReplyJob = new WXUser.AutoReplyJob();
          autoReplyJob.Session = state;
          autoReplyJob.automsg = GetQueueCount(this.AutoReplyMsgQueue) > 0 ? this.AutoReplyMsgQueue.Dequeue() : null;
          // The key is logged before the async send, so a message dequeued again later is skipped.
          // At most one queued reply goes out per incoming message.
          if (!IsNullOrEmpty(autoReplyJob.automsg) && !IsAutoPushed(BuildPushKey( this.Seq, LookupString(29332), autoReplyJob.automsg)))
          {
            RecordAutoPushLog(BuildPushKey( this.Seq, LookupString(29332), autoReplyJob.automsg));
            RunAsynchronous(new Action(autoReplyJob.Send), null, null);
          }
        }
        if (WeChat.Code.Config.AutoMsgEnable && !this.isRoomContact() && !this.isBrandContact && IsNormalWxUser(this.UserName) && GetMsgType(msg) != 10000 && GetMsgType(msg) != 10002)
        {
          // Refill when never set or when the day of month differs from the last refill.
          if (AreDatesEqual(AutoMsgDate, DateTime.MinValue) || AutoMsgDate.Day != GetNow().Day)
          {
            // Leftover messages are dropped; keys already logged are not queued again.
            ClearQueue(this.AutoMsgQueue);
            if (GetAutoMsgList() != null && ((string[]) GetAutoMsgList()).Length != 0)
            {
              string[] autoMsgs = (string[]) GetAutoMsgList();
              for (int index = 0; index < autoMsgs.Length; ++index)
              {
                string autoMsg = autoMsgs[index];
                if (!IsAutoPushed(BuildPushKey( this.Seq, LookupString(29332), autoMsg)))
                  this.AutoMsgQueue.Enqueue(autoMsg);
              }
            }
            // The date is set even when the list is empty, so the list is read again only when the
            // day changes.
            AutoMsgDate = GetNow();
          }
          if (GetQueueCount(this.AutoMsgQueue) > 0)
          {
            WXUser.AutoMsgJob autoMsgJob = new WXUser.AutoMsgJob();
            autoMsgJob.Session = state;
            autoMsgJob.automsg = GetQueueCount(this.AutoMsgQueue) > 0 ? this.AutoMsgQueue.Dequeue() : null;
            if (!IsNullOrEmpty(autoMsgJob.automsg) && !IsAutoPushed(BuildPushKey( this.Seq, LookupString(29332), autoMsgJob.automsg)))
            {
              RecordAutoPushLog(BuildPushKey( this.Seq, LookupString(29332), autoMsgJob.automsg));
              RunAsynchronous(new Action(autoMsgJob.Send), null, null);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is logged and swallowed, and the steps after it are skipped.
        WriteLog(JoinStrings(LookupString(29338), ex.ToString()));
      }
    }
  }
}
