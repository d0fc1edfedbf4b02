using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Services
{
    public partial class ChatContext
    {
        // 插入最近联系人
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool InsertToLatest(int index, WXUser user)
        {
            List<object> _lx217 = Contact_Latest;
            bool flag1 = false;
            bool flag2 = false;
            try
            {
                // The lock flag turns true only once the lock is actually taken, so the finally
                // block releases it only in that case. The list is held in a local so that Exit
                // runs on the same instance that Enter locked.
                System.Threading.Monitor.Enter(_lx217, ref flag1);
                // Shielded special contacts, and brand contacts while brand contacts are hidden,
                // are never placed in the recent list. The method then returns false and leaves
                // the list unchanged.
                if (user.IsSpecialContact() && user.IsShieldUser())
                {
                    flag2 = false;
                }
                else if (user.IsBrandContact() && ConfFun.HideBrandContact)
                {
                    flag2 = false;
                }
                else
                {
                    // The loop walks backwards so RemoveAt does not shift entries that have not
                    // been visited yet. Every duplicate is removed, not only the first.
                    for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                    {
                        WXUser _item = Contact_Latest[i] as WXUser;
                        // Entries that are not WXUser become null here and never match.
                        bool _isNull = _item == null;
                        bool _b2 = false;
                        if (!_isNull)
                        {
                            // String.CompareTo compares by the current culture, so equality here
                            // is culture-sensitive rather than ordinal.
                            _b2 = _item.UserName.CompareTo(user.UserName) == 0;
                        }
                        else
                        {
                            _b2 = false;
                        }
                        bool _b1 = _b2;
                        if (_b1)
                        {
                            Contact_Latest.RemoveAt(i);
                        }
                    }
                    // The user always ends up at the top exactly once, whether or not it was
                    // listed before.
                    Contact_Latest.Insert(0, user);
                    flag2 = true;
                }
            }
            finally
            {
                if (flag1) System.Threading.Monitor.Exit(_lx217);
            }
            return flag2;
        }
        // 添加并更新最后触发时间，如果存在，更新触发时间
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddToLatestUpdateLastMsgTime(WXUser user)
        {
            List<object> _lx218 = Contact_Latest;
            bool flag1 = false;
            bool flag2 = false;
            try
            {
                System.Threading.Monitor.Enter(_lx218, ref flag1);
                if (user.IsSpecialContact() && user.IsShieldUser())
                {
                    flag2 = false;
                }
                else if (user.IsBrandContact() && ConfFun.HideBrandContact)
                {
                    flag2 = false;
                }
                else
                {
                    bool _found = false;
                    // The first match from the end wins. Any other entries with the same user name
                    // are left untouched.
                    for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                    {
                        WXUser _item = Contact_Latest[i] as WXUser;
                        bool _isNull = _item == null;
                        bool _b2 = false;
                        if (!_isNull)
                        {
                            _b2 = _item.UserName.CompareTo(user.UserName) == 0;
                        }
                        else
                        {
                            _b2 = false;
                        }
                        bool _b1 = _b2;
                        if (_b1)
                        {
                            // The stored entry keeps its place and object, and only its time is
                            // copied. The passed object is not stored.
                            _item.LastMsgTime = user.LastMsgTime;
                            _found = true;
                            break;
                        }
                    }
                    if (!_found)
                    {
                        // A new user is appended at the end, not at the top. True means an entry
                        // was added, and an update alone returns false.
                        Contact_Latest.Add(user);
                        flag2 = true;
                    }
                    else
                    {
                        flag2 = false;
                    }
                }
            }
            finally
            {
                if (flag1) System.Threading.Monitor.Exit(_lx218);
            }
            return flag2;
        }
        // 添加一个用户到总的列表，这里需要注意重复，还有其他类型的加入
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddToAll(WXUser user)
        {
            List<object> _lx219 = Contact_All;
            bool flag1 = false;
            bool flag2 = false;
            try
            {
                System.Threading.Monitor.Enter(_lx219, ref flag1);
                // The signed-in account is never added to the full list.
                if (user.UserName.CompareTo(me.UserName) == 0)
                {
                    flag2 = false;
                }
                else
                {
                    // A user is added only when no entry with the same user name exists, so the
                    // list holds one entry per name.
                    var _cnt = this.Contact_All.Where((x) =>
                    {
                        WXUser _user = x as WXUser;
                        return (_user != null && _user.UserName.CompareTo(user.UserName) == 0);
                    }).Count();
                    if (_cnt == 0)
                    {
                        Contact_All.Add(user);
                        flag2 = true;
                    }
                    else
                    {
                        flag2 = false;
                    }
                }
            }
            finally
            {
                if (flag1) System.Threading.Monitor.Exit(_lx219);
            }
            return flag2;
        }
        // 从最近联系人列表移除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFromLatest(WXUser user)
        {
            List<object> _lx220 = Contact_Latest;
            bool flag1 = false;
            try
            {
                System.Threading.Monitor.Enter(_lx220, ref flag1);
                for (int i = Contact_Latest.Count - 1; i >= 0; i--)
                {
                    WXUser _item = Contact_Latest[i] as WXUser;
                    bool _isNull = _item == null;
                    bool _b2 = false;
                    if (!_isNull)
                    {
                        _b2 = _item.UserName.CompareTo(user.UserName) == 0;
                    }
                    else
                    {
                        _b2 = false;
                    }
                    bool _b1 = _b2;
                    if (_b1)
                    {
                        Contact_Latest.RemoveAt(i);
                    }
                }
            }
            finally
            {
                if (flag1) System.Threading.Monitor.Exit(_lx220);
            }
        }
        // 从总的列表移除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(WXUser user)
        {
            // Any exception is logged and swallowed, so callers never see a failure. A null user
            // is a no-op.
            try
            {
                if (user == null)
                {
                    return;
                }
                List<object> _lx221 = Contact_All;
                bool flag1 = false;
                try
                {
                    System.Threading.Monitor.Enter(_lx221, ref flag1);
                    // Matches are removed from the recent list, then the full list, then the
                    // archive. Every match is removed in each one.
                    lock (Contact_Latest)
                    for (int i = this.Contact_Latest.Count - 1; i >= 0; i--)
                    {
                        WXUser _user = Contact_Latest[i] as WXUser;
                        bool _isNull1 = _user == null;
                        bool _b3 = false;
                        if (!_isNull1)
                        {
                            _b3 = _user.UserName.CompareTo(user.UserName) == 0;
                        }
                        else
                        {
                            _b3 = false;
                        }
                        bool _b2 = _b3;
                        if (_b2)
                        {
                            Contact_Latest.RemoveAt(i);
                        }
                    }
                    for (int i = this.Contact_All.Count - 1; i >= 0; i--)
                    {
                        WXUser _user = Contact_All[i] as WXUser;
                        bool _isNull1 = _user == null;
                        bool _b3 = false;
                        if (!_isNull1)
                        {
                            _b3 = _user.UserName.CompareTo(user.UserName) == 0;
                        }
                        else
                        {
                            _b3 = false;
                        }
                        bool _b2 = _b3;
                        if (_b2)
                        {
                            Contact_All.RemoveAt(i);
                        }
                    }
                    // The archive may not exist yet and is then skipped.
                    bool _b1 = contactArchive != null;
                    if (_b1)
                    {
                        for (int i = this.contactArchive.Count - 1; i >= 0; i--)
                        {
                            WXUser _user = contactArchive[i] as WXUser;
                            bool _isNull1 = _user == null;
                            bool _b3 = false;
                            if (!_isNull1)
                            {
                                _b3 = _user.UserName.CompareTo(user.UserName) == 0;
                            }
                            else
                            {
                                _b3 = false;
                            }
                            bool _b2 = _b3;
                            if (_b2)
                            {
                                contactArchive.RemoveAt(i);
                            }
                        }
                    }
                }
                finally
                {
                    // This inner finally releases the lock before the outer catch logs.
                    if (flag1) System.Threading.Monitor.Exit(_lx221);
                }
            }
            catch (Exception e)
            {
                ConfFun.logger.Error("删除联系人出错：" + e.ToString());
            }
        }

        // 查找用户
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> SearchContact(string key)
        {
            List<object> list = new List<object>();
            // A contact matches when the key occurs in ShowName, RemarkName, Remark or Tags,
            // checked in that order. Each contact is added at most once. IndexOf is case-sensitive
            // and culture-sensitive. An empty key matches every contact with any non-empty field,
            // because IndexOf("") returns 0.
            lock (Contact_All)
            foreach (object _item in Contact_All)
            {
                WXUser user = _item as WXUser;
                if (user == null) continue;
                bool _b2 = false;
                bool _b1 = false;
                if (!String.IsNullOrEmpty(user.ShowName))
                {
                    // Only the display name is stripped of HTML before matching. The other fields
                    // are searched as stored.
                    _b2 = WeChat.Code.CheckData.HtmlToText(user.ShowName).IndexOf(key) > -1;
                }
                else
                {
                    _b2 = false;
                }
                if (!_b2)
                {
                    if (!String.IsNullOrEmpty(user.RemarkName))
                    {
                        _b1 = user.RemarkName.IndexOf(key) > -1;
                    }
                    else
                    {
                        _b1 = false;
                    }
                }
                else
                {
                    _b1 = _b2;
                }
                bool _b3 = _b1;
                bool _b0 = false;
                if (!_b3)
                {
                    if (!String.IsNullOrEmpty(user.Remark))
                    {
                        _b0 = user.Remark.IndexOf(key) > -1;
                    }
                    else
                    {
                        _b0 = false;
                    }
                }
                else
                {
                    _b0 = _b3;
                }
                if (_b0)
                {
                    list.Add(_item);
                }
                else
                {
                    // Tags are checked only when no earlier field matched, so no contact is added
                    // twice.
                    if (!String.IsNullOrEmpty(user.Tags))
                    {
                        _b2 = user.Tags.IndexOf(key) > -1;
                    }
                    else
                    {
                        _b2 = false;
                    }
                    if (_b2)
                    {
                        list.Add(_item);
                    }
                }
            }
            return list;
        }
        // 通过username查询联系人
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetContactInAll(string username)
        {
            List<object> list = new List<object>();
            try
            {
                List<object> _lx253 = Contact_All;
                bool flag1 = false;
                try
                {
                    System.Threading.Monitor.Enter(_lx253, ref flag1);
                    // All matches are collected, and only the first in list order is returned.
                    list = this.Contact_All.Where((x) =>
                    {
                        WXUser user = x as WXUser;
                        return (user != null && user.UserName.CompareTo(username) == 0);
                    }).ToList();
                    if (list.Count > 0)
                    {
                        // Returning here still runs the finally block, so the lock is released.
                        return list[0];
                    }
                }
                finally
                {
                    if (flag1) System.Threading.Monitor.Exit(_lx253);
                }
            }
            catch (Exception e)
            {
                ConfFun.logger.Error("查询联系人出错。：" + e.ToString());
            }
            // Null means no match, or that an error was logged.
            return null;
        }
        // 通过username查询最近联系人
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetContactInLatest(string username)
        {
            // Because InsertToLatest puts users at the top, the first match found here is the most
            // recently inserted entry.
            lock (Contact_Latest)
            foreach (object item in Contact_Latest)
            {
                WXUser user = item as WXUser;
                bool _isNull = user == null;
                bool _b1 = false;
                if (!_isNull)
                {
                    _b1 = user.UserName.CompareTo(username) == 0;
                }
                else
                {
                    _b1 = false;
                }
                if (_b1)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
