using System;
using System.Collections.Concurrent;




namespace WeChat.Models
{
    public partial class WXUser
    {
        #region Processed User Fields

        public WXUser GetGroupMember(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                return null;
            }
            return GroupMembers.ContainsKey(username)?GroupMembers[username]:null;
        }
        public WXUser GetGroupMemberByNickName(string nickname)
        {
            foreach (var pair in GroupMembers)
            {
                if (nickname.CompareTo(pair.Value.NickName) == 0)
                {
                    return pair.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first member whose nickname contains kw. An empty kw matches the first
        /// member with any nickname, since IndexOf of an empty string returns 0.
        /// </summary>
        public WXUser SearchGroupMemberByKeyword(string kw)
        {
            foreach (var pair in GroupMembers)
            {
                    //搜索昵称
                    if (!string.IsNullOrEmpty(pair.Value.NickName) && pair.Value.NickName.IndexOf(kw) > -1)
                    {
                        return pair.Value;
                    }
            }
            return null;
        }
        public void AddGroupMember(WXUser user)
        {
            if (user==null||string.IsNullOrEmpty(user.UserName))
            {
                return;
            }
            // Only room contacts are stored. An existing entry with the same UserName is kept, not
            // replaced.
            if (user.isRoomContact() )
            {
                if(!GroupMembers.ContainsKey(user.UserName))
                {
                    GroupMembers.Add(user.UserName, user);
                }
            }
            return;
        }


        public SyncWXUser SyncUser
        {
            get
            {
                // Builds a new copy on every read. UserName is not among the copied fields.
                SyncWXUser user = new SyncWXUser();

                user.NickName = this.NickName;
                user.Sex = this.Sex;

                user.Alias = this.Alias;
                user.IconStr = this.IconStr;
                user.Owner = this.Owner;
                user.delflag = this.delflag;
                user.Seq = this.Seq;
                user.Category = this.Category;
                user.UserTag = this.UserTag;
                user.City = this.City;
                user.Signature = this.Signature;
                user.DisplayName = this.DisplayName;
                user.Province = this.Province;
                user.PYQuanPin = this.PYQuanPin;
                user.RemarkName = this.RemarkName;
                user.RemarkPYQuanPin = this.RemarkPYQuanPin;
               
                return user;
            }
        }
        #endregion

        /// <summary>
        /// Skips a message already queued, so the same message is never queued twice. The check and
        /// the enqueue share one lock, so no other thread can add it in between.
        /// </summary>
        void EnqueueMessage(WXMsg msg)
        {
            lock (syncLock)
            {
                if (!messageQueue.Contains(msg))
                {
                    messageQueue.Enqueue(msg);
                }
            }
        }
        int GetMessageCount()
        {
            lock (syncLock)
            {
                return messageQueue.Count;
            }
        }
        /// <summary>
        /// Returns null when the queue is empty instead of throwing. The count check and the
        /// dequeue happen under one lock.
        /// </summary>
        WXMsg DequeueMessage()
        {
            lock (syncLock)
            {
                if (messageQueue.Count <= 0)
                {
                    return null;
                }

                return messageQueue.Dequeue();
            }
        }

    }
}
