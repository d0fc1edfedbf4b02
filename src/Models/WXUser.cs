/*
 * Looks up group members of this contact by account key, exact nickname or nickname substring,
 * adds members only when the contact is a group, and copies its profile fields into a new
 * SyncWXUser for syncing. Pending messages sit in pendingMsgQueue, which the enqueue, count and dequeue
 * helpers touch only while holding syncLock, so callers on different threads see consistent
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WeChat.Models
{
    /// <summary>
    /// 微信联系人
    /// </summary>
    public partial class WXUser
    {
        /// <summary>
        /// 通过用户名查找群成员
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public WXUser GetGroupMember(string username)
        {
            // A null or empty username returns null at once, without touching GroupMembers.
            if (!string.IsNullOrEmpty(username))
            {
                WXUser member=null;

                // Checking ContainsKey before the indexer turns a missing key into a null result
                // instead of an exception.
                if (GroupMembers.ContainsKey(username))
                    member = GroupMembers[username];
                else
                    member = null;

                return member;
            }

            return null;
        }

        /// <summary>
        /// 通过昵称查找成员
        /// </summary>
        /// <param name="nickname"></param>
        /// <returns></returns>
        public WXUser GetGroupMemberByNickName(string nickname)
        {
            // Scans every member and returns the first in enumeration order whose NickName equals
            // nickname under string.Compare, which is case-sensitive, so "Tom" does not match
            // "tom"; a null nickname matches a member whose NickName is also null.
            foreach (KeyValuePair<string, WXUser> i in GroupMembers)
            {
                WXUser membre;
                Boolean result = false;

                if (string.Compare(nickname, i.Value.NickName) == 0)
                    result = true;

                if (result == true)
                {
                    membre = i.Value;
                    return membre;
                }
            }

            return null;
        }

        /// <summary>
        /// 通过关键字搜索
        /// </summary>
        /// <param name="kw"></param>
        /// <returns></returns>
        public WXUser SearchGroupMemberByKeyword(string kw)
        {
            // Returns the first member whose NickName contains kw, so kw "om" finds "Tom"; members
            // with a null or empty NickName are skipped, and null comes back when nothing matches.
            foreach (KeyValuePair<string, WXUser> i in GroupMembers)
            {
                WXUser membre;
                Boolean result;

                if (string.IsNullOrEmpty(i.Value.NickName))
                {
                    result = false;
                }
                else
                    result = i.Value.NickName.IndexOf(kw) > -1;

                if (result == true)
                {
                    membre = i.Value;
                    return membre;
                }
            }

            return null;
        }

        /// <summary>
        /// 添加组成员
        /// </summary>
        /// <param name="user"></param>
        public void AddGroupMember(WXUser user)
        {
            // Members are only added when isRoomContact() is true; otherwise the call silently
            // does nothing.
            if (!isRoomContact())
                return;

            if (user==null || string.IsNullOrEmpty(user.UserName))
                return;

            // 在群里没有
            if(!GroupMembers.ContainsKey(user.UserName))
            {
                GroupMembers.Add(user.UserName,user);
            }
           
        }

        /// <summary>
        /// 获取用来同步更新信息的同步用户对象
        /// </summary>
        public SyncWXUser SyncUser
        {
            get
            {
                // Every read builds a fresh snapshot, so setting fields on it never changes this
                // contact.
                SyncWXUser syncUser = new SyncWXUser();
                syncUser.NickName = NickName;
                syncUser.Seq = Seq;
                syncUser.UserTag = UserTag;
                syncUser.RemarkName = RemarkName;
                syncUser.Signature = Signature;
                syncUser.Sex = Sex;
                syncUser.IconStr = IconStr;
                syncUser.Province = Province;
                syncUser.City = City;
                syncUser.PYQuanPin = PYQuanPin;
                syncUser.RemarkPYQuanPin = RemarkPYQuanPin;
                syncUser.Category = Category;
                syncUser.Owner = Owner;
                syncUser.Alias = Alias;
                syncUser.delflag = delflag;
                syncUser.DisplayName = DisplayName;
                return syncUser;
            }
        }

        private void EnqueueMessage(WXMsg msg)
        {
            // Contains and Enqueue run as one step under the lock, so two threads cannot both add
            // the same message.
            Monitor.Enter(syncLock);
            try
            {
                // A message already pending is not queued again.
                if (!pendingMsgQueue.Contains(msg))
                    pendingMsgQueue.Enqueue(msg);
            }
            finally
            {
                // Releasing in finally frees the lock even when Contains or Enqueue throws.
                Monitor.Exit(syncLock);
            }
        }

        private int GetPendingCount()
        {
            Monitor.Enter(syncLock);
            try
            {
                return pendingMsgQueue.Count;
            }
            finally
            {
                Monitor.Exit(syncLock);
            }
        }
        private WXMsg DequeueMessage()
        {
            Monitor.Enter(syncLock);
            try
            {
                // When nothing is pending, null is returned instead of calling Dequeue.
                if (pendingMsgQueue.Count > 0)
                    return pendingMsgQueue.Dequeue();
                else
                    return null;
            }
            finally
            {
                Monitor.Exit(syncLock);
            }
        }
    }
}
