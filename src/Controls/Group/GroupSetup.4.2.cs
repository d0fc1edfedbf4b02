using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WeChat.Services;
using WeChat.Models;

namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        void LoadFriends(object sender, EventArgs e)
        {
            // Without a session nothing is cleared, so the previous rows stay on screen.
            if (Session == null) return;
            try
            {
                // The items and the virtual size are both reset before the backing list is
                // dropped, so the view is empty while it is rebuilt.
                ContactList.Items.Clear();
                ContactList.VirtualListSize = 0;
                if (FirstItems != null) FirstItems.Clear();
                FirstItems = null;
                List<object> list = Session.GetFriendList();
                // With an empty friend list, FirstItems stays null and SetListItems is skipped,
                // but the counter below is still refreshed.
                if (list.Count > 0)
                {
                    string nackName = string.Empty;
                    string remarkName = string.Empty;
                    string sex = string.Empty;
                    string province = string.Empty;
                    string city = string.Empty;
                    string signature = string.Empty;
                    // The filter text is read once per load, so typing has no effect until this
                    // handler runs again.
                    string key = this.friendFilterBox.Text.Trim();
                    FirstItems = new List<ListViewItem>();
                    foreach (object model in list)
                    {
                        ListViewItem item;
                        WeChat.Models.WXUser user = model as WeChat.Models.WXUser;
                        nackName = user.NickName;
                        remarkName = user.RemarkName;
                        // Convert.ToInt32 turns a null Sex into 0, so null, 0 and any code other
                        // than 1 or 2 all show a blank sex column.
                        switch (Convert.ToInt32(user.Sex))
                        {
                            case 1:
                                sex = "男";
                                break;
                            case 2:
                                sex = "女";
                                break;
                            default:
                                sex = "";
                                break;
                        }
                        province = user.Province;
                        city = user.City;
                        signature = user.Signature;
                        bool isAddItem = false;
                        if (!string.IsNullOrEmpty(key))
                        {
                            // Matching is case-sensitive and uses the current culture. It checks
                            // nickname, remark, province and city; the signature is shown but
                            // never searched. A box that is empty or only whitespace keeps every
                            // contact.
                            if ((!string.IsNullOrEmpty(nackName) && nackName.IndexOf(key) > -1)
                            || (!string.IsNullOrEmpty(remarkName) && remarkName.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(province) && province.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(city) && city.IndexOf(key) > -1)) isAddItem = true;
                        }
                        else isAddItem = true;
                        if (!isAddItem) continue;
                        item = new ListViewItem();
                        // The row keeps its WXUser in Tag, so later actions can read the contact
                        // straight from a selected row.
                        item.Tag = user;
                        // A new ListViewItem already holds one empty subitem, so these six values
                        // fill the second through seventh columns and the first column stays
                        // blank.
                        item.SubItems.AddRange(new string[] { nackName, remarkName, sex, province, city, signature });
                        FirstItems.Add(item);
                    }
                    SetListItems(this.ContactList, FirstItems, true);
                }
                UpdateFirstCount();
            }
            catch (Exception ex)
            {
                WriteLog(string.Concat("好友查询事件触发时抛出异常", ex.ToString()));
            }
        }

        /// <summary>
        /// This fills InviteList from the same friend list, with the same sex mapping and filter
        /// rules, using recentFilterBox.
        /// </summary>
        void LoadRecentContacts(object sender, System.EventArgs e)
        {
            if (Session == null) return;
            try
            {
                InviteList.Items.Clear();
                InviteList.VirtualListSize = 0;
                if (ContactItems != null) ContactItems.Clear();
                ContactItems = null;
                List<object> list = Session.GetFriendList();
                if (list.Count > 0)
                {
                    ContactItems = new List<ListViewItem>();
                    ListViewItem item;
                    string nackName = string.Empty;
                    string remarkName = string.Empty;
                    string sex = string.Empty;
                    string province = string.Empty;
                    string city = string.Empty;
                    string signature = string.Empty;
                    string key = this.recentFilterBox.Text.Trim();
                    foreach (object model in list)
                    {
                        WeChat.Models.WXUser user = model as WeChat.Models.WXUser;
                        nackName = user.NickName;
                        remarkName = user.RemarkName;
                        switch (Convert.ToInt32(user.Sex))
                        {
                            case 1:
                                sex = "男";
                                break;
                            case 2:
                                sex = "女";
                                break;
                            default:
                                sex = "";
                                break;
                        }
                        province = user.Province;
                        city = user.City;
                        signature = user.Signature;
                        bool isAddItem = false;
                        if (!string.IsNullOrEmpty(key))
                        {
                            if ((!string.IsNullOrEmpty(nackName) && nackName.IndexOf(key) > -1)
                            || (!string.IsNullOrEmpty(remarkName) && remarkName.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(province) && province.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(city) && city.IndexOf(key) > -1)) isAddItem = true;
                        }
                        else isAddItem = true;
                        if (!isAddItem) continue;
                        item = new ListViewItem();
                        item.Tag = user;
                        item.SubItems.AddRange(new string[] { nackName, remarkName, sex, province, city, signature });
                        ContactItems.Add(item);
                    }
                    SetListItems(this.InviteList, ContactItems, true);
                }
                UpdateSecondCount();
            }
            catch (Exception ex)
            {
                WriteLog(string.Concat("成员查询事件触发时抛出异常", ex.ToString()));
            }
        }

        /// <summary>
        /// This fills MemberList from the same friend list, with the same sex mapping and filter
        /// rules, using memberFilterBox.
        /// </summary>
        void LoadTags(object sender, EventArgs e)
        {
            if (Session == null) return;
            try
            {
                MemberList.Items.Clear();
                MemberList.VirtualListSize = 0;
                if (MemberItems != null) MemberItems.Clear();
                MemberItems = null;
                List<object> list = Session.GetFriendList();
                if (list.Count > 0)
                {
                    MemberItems = new List<ListViewItem>();
                    ListViewItem item;
                    string nackName = string.Empty;
                    string remarkName = string.Empty;
                    string sex = string.Empty;
                    string province = string.Empty;
                    string city = string.Empty;
                    string signature = string.Empty;
                    string key = this.memberFilterBox.Text.Trim();
                    foreach (object model in list)
                    {
                        WeChat.Models.WXUser user = model as WeChat.Models.WXUser;
                        nackName = user.NickName;
                        remarkName = user.RemarkName;
                        switch (Convert.ToInt32(user.Sex))
                        {
                            case 1:
                                sex = "男";
                                break;
                            case 2:
                                sex = "女";
                                break;
                            default:
                                sex = "";
                                break;
                        }
                        province = user.Province;
                        city = user.City;
                        signature = user.Signature;
                        bool isAddItem = false;
                        if (!string.IsNullOrEmpty(key))
                        {
                            if ((!string.IsNullOrEmpty(nackName) && nackName.IndexOf(key) > -1)
                            || (!string.IsNullOrEmpty(remarkName) && remarkName.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(province) && province.IndexOf(key) > -1) ||
                            (!string.IsNullOrEmpty(city) && city.IndexOf(key) > -1)) isAddItem = true;
                        }
                        else isAddItem = true;
                        if (!isAddItem) continue;
                        item = new ListViewItem();
                        item.Tag = user;
                        item.SubItems.AddRange(new string[] { nackName, remarkName, sex, province, city, signature });
                        MemberItems.Add(item);
                    }
                    SetListItems(this.MemberList, MemberItems, true);
                }
                UpdateThirdCount();
            }
            catch (Exception ex)
            {
                WriteLog(string.Concat("黑名单查询事件触发时抛出异常", ex.ToString()));
            }
        }

        void LoadGroups(object sender, EventArgs e)
        {
            // Here the session check is inside the try, and no counter is refreshed after the list
            // is set.
            try
            {
                if (Session == null) return;
                GroupList.Items.Clear();
                GroupList.VirtualListSize = 0;
                if (groupItems != null) groupItems.Clear();
                groupItems = null;
                List<object> list = Session.GetGroupChatList();
                string key = this.groupFilterBox.Text.Trim();
                foreach (object model in list)
                {
                    WeChat.Models.WXUser user = model as WeChat.Models.WXUser;
                    bool isAddItem = false;
                    if (!string.IsNullOrEmpty(key))
                    {
                        // While a filter is typed, a group with an empty ShowName is still listed;
                        // only named groups must contain the typed text.
                        if (string.IsNullOrEmpty(user.ShowName) || user.ShowName.IndexOf(key) > -1) isAddItem = true;
                    }
                    else isAddItem = true;
                    if (!isAddItem) continue;
                    ListViewItem item = new ListViewItem();
                    item.Tag = user;
                    item.SubItems.AddRange(new string[] { user.ShowName });
                    // The list is created on the first match, so with no groups or no matches
                    // groupItems is still null when it is passed to SetListItems.
                    if (groupItems == null) groupItems = new List<ListViewItem>();
                    groupItems.Add(item);
                }
                SetListItems(this.GroupList, groupItems, true);
            }
            catch (Exception ex)
            {
                WriteLog(string.Concat("群事件触发时抛出异常", ex.ToString()));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
