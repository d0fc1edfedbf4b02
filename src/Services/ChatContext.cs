/*
 * Maintains the signed-in account's contact collections Contact_Latest, Contact_All and
 * pinnedContacts, matching entries by UserName string rather than by object identity. Additions to
 * the two main lists check for an existing UserName first. Additions to Contact_Latest also skip
 * subscription public accounts, and skip room contacts while IsRoomContactHidden() is true.
 * Entries are held as object, so every scan casts to WXUser and skips anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeChat.Code;
using WeChat.Models;
using WeChat.Properties;

namespace WeChat.Services
{
    /// <summary>
    /// 登陆者账号的所有数据都在里面
    /// </summary>
    public partial class ChatContext
    {
        /// <summary>
        /// Moves a contact to the head of the recent list. Every entry with the same UserName is
        /// removed, then user is inserted at position 0, so the list keeps one copy with the newest
        /// at the front. Returns false without changing the list when the filters below reject the
        /// user.
        /// </summary>
        public bool InsertToLatest(int index, WXUser user)
        {
            lock (Contact_Latest)
            {
                if (user.IsPublicAccount() && user.IsSubscription())
                {
                    return false;
                }
                if (user.IsRoomContact() && IsRoomContactHidden())
                {
                    return false;
                }
                // Iterates backwards so RemoveAt(i) does not shift entries still to be checked.
                // For example, with matches at 1 and 3, removing 3 first leaves index 1 valid.
                for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                {
                    var latestUser = Contact_Latest[i] as WXUser;
                    if (latestUser == null)
                    {
                        continue;
                    }
                    if (string.Compare(latestUser.UserName, user.UserName) != 0)
                    {
                        continue;
                    }
                    Contact_Latest.RemoveAt(i);
                }
                Contact_Latest.Insert(0, user);
                return true;
            }
        }

        /// <summary>
        /// An existing entry stays in place and keeps its object: only its last message time is
        /// copied from user, and the method returns false. A new user is appended at the end rather
        /// than inserted at the front, and true means the list grew.
        /// </summary>
        public bool AddToLatestUpdateLastMsgTime(WXUser user)
        {
            lock (Contact_Latest)
            {
                if (user.IsPublicAccount() && user.IsSubscription())
                {
                    return false;
                }
                if (user.IsRoomContact() && IsRoomContactHidden())
                {
                    return false;
                }
                for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                {
                    var tempUser = Contact_Latest[i] as WXUser;
                    if (tempUser == null)
                    {
                        continue;
                    }
                    if (string.Compare(tempUser.UserName, user.UserName) != 0)
                    {
                        continue;
                    }
                    // Stops at the first match found from the end, so if duplicates exist only the
                    // last one is updated.
                    tempUser.UpdateLastMsgTime(user.LastMsgTime);
                    return false;
                }
                Contact_Latest.Add(user);
                return true;
            }
        }

        /// <summary>
        /// Adds user unless it is the signed-in account itself or a WXUser with the same UserName
        /// is already present. Returns true only when the list grew.
        /// </summary>
        public bool AddToAll(WXUser user)
        {
            lock (Contact_All)
            {
                if (string.Compare(user.UserName, CurrentUser.UserName) == 0)
                {
                    return false;
                }
                if (Contact_All.Where(c => c is WXUser && string.Compare(((WXUser)c).UserName, user.UserName) == 0).Count() == 0)
                {
                    Contact_All.Add(user);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Removes every entry with user's UserName from the recent list only. A name that is
        /// absent leaves the list unchanged.
        /// </summary>
        public void RemoveFromLatest(WXUser user)
        {
            lock (Contact_Latest)
            {
                for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                {
                    var tempUser = Contact_Latest[i] as WXUser;
                    if (tempUser == null)
                    {
                        continue;
                    }
                    if (string.Compare(tempUser.UserName, user.UserName) == 0)
                    {
                        Contact_Latest.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="user"></param>
        public void Remove(WXUser user)
        {
            if (user == null)
            {
                return;
            }
            // Any exception from the scans is written to MyConsole after a resource prefix and
            // swallowed, so the caller gets no signal if removal stopped partway.
            try
            {
                lock (Contact_All)
                {
                    lock (Contact_Latest)
                    {
                        for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                        {
                            var userInList = Contact_Latest[i] as WXUser;
                            if (userInList == null)
                            {
                                continue;
                            }
                            if (string.Compare(userInList.UserName, user.UserName) != 0)
                            {
                                continue;
                            }
                            Contact_Latest.RemoveAt(i);
                        }
                    }
                    for (int j = Contact_All.Count - 1; j >= 0; j--)
                    {
                        var userInList = Contact_All[j] as WXUser;
                        if (userInList == null)
                        {
                            continue;
                        }
                        if (string.Compare(userInList.UserName, user.UserName) != 0)
                        {
                            continue;
                        }
                        Contact_All.RemoveAt(j);
                    }
                    // When pinnedContacts is null, only the other two lists are cleaned.
                    if (pinnedContacts != null)
                    {
                        for (int k = pinnedContacts.Count - 1; k >= 0; k--)
                        {
                            var userInList = pinnedContacts[k] as WXUser;
                            if (userInList == null)
                            {
                                continue;
                            }
                            if (string.Compare(userInList.UserName, user.UserName) != 0)
                            {
                                continue;
                            }
                            pinnedContacts.RemoveAt(k);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyConsole.Write(Resources.ContextClass_DeleteUser + ex);
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<object> SearchContact(string key)
        {
            // Uses string.IndexOf(string), which is case-sensitive and culture-sensitive. It
            // checks ShowName after CheckData.HtmlToText, then RemarkName, Remark and Tags, and
            // adds a user once even if several fields match. An empty key matches every user with
            // a non-empty field, because IndexOf of an empty string returns 0. For example, key
            // "li" matches Tags "client" but not "Li".
            List<object> searchList = new List<object>();
            lock (Contact_All)
            {
                foreach (var item in Contact_All)
                {
                    WXUser user = item as WXUser;
                    if (user == null)
                    {
                        continue;

                    }
                    if ((!string.IsNullOrEmpty(user.ShowName) && CheckData.HtmlToText(user.ShowName).IndexOf(key) > -1)
                        || (!string.IsNullOrEmpty(user.RemarkName) && user.RemarkName.IndexOf(key) > -1)
                        || (!string.IsNullOrEmpty(user.Remark) && user.Remark.IndexOf(key) > -1)
                        || (!string.IsNullOrEmpty(user.Tags) && user.Tags.IndexOf(key) > -1))
                    {
                        searchList.Add(item);
                    }
                }
            }
            return searchList;
        }

        /// <summary>
        /// Returns the first entry whose UserName equals username by ordinal ==, or null when none
        /// matches. Any exception during the query is logged and also yields null.
        /// </summary>
        public object GetContactInAll(string username)
        {
            try
            {
                lock (Contact_All)
                {
                    var list = (from c in Contact_All where (c as WXUser).UserName == username select c).ToList();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                MyConsole.Write(Resources.ContextClass_GetContectByUserName + ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the first recent WXUser whose UserName matches under string.Compare, or null
        /// when none matches.
        /// </summary>
        public object GetContactInLatest(string username)
        {

            lock (Contact_Latest)
            {
                foreach (var item in Contact_Latest)
                {
                    var wxUser = item as WXUser;
                    if (wxUser == null)
                    {
                        continue;
                    }
                    if (string.Compare(wxUser.UserName, username) == 0)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
    };
}
