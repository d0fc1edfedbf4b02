/*
 * Fills four list views for the control: three independent friend lists and one group chat list,
 * each rebuilt from chatContext whenever its refresh handler runs. The three friend handlers share
 * the same steps and differ only in the list view, the backing item list, the filter box, the
 * counter update and the log prefix. Each handler first empties the view and discards its backing
 * list. It then rebuilds the rows from a fresh contact query, keeps only those that pass the
 * trimmed filter text, and hands the new list to FillListView. Any exception is caught and written
 * to LogMessage, so a failed refresh can leave the view cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        /// <summary>
        /// Rebuilds PrimaryListView and PrimaryItems from chatContext.GetFriendList(), filtered by
        /// friendFilterBox. It does nothing until chatContext is set.
        /// </summary>
        private void RefreshFriendList(object sender, EventArgs e)
        {
            if (chatContext == null) return;
            try
            {
                PrimaryListView.Items.Clear();
                // Drops the virtual row count to zero before the backing list is discarded, so the
                // view reports no rows while PrimaryItems is null.
                PrimaryListView.VirtualListSize = 0;
                if (PrimaryItems != null) PrimaryItems.Clear();
                // PrimaryItems stays null when the friend list is empty, because the new list is
                // only created inside the Count check below.
                PrimaryItems = null;
                var contacts = chatContext.GetFriendList();
                if (contacts.Count > 0)
                {
                    string nickName = String.Empty;
                    string remarkName = String.Empty;
                    string sex = String.Empty;
                    string province = String.Empty;
                    string city = String.Empty;
                    string signature = String.Empty;
                    // Trimming means a filter of only spaces counts as empty, and every friend is
                    // kept.
                    string queryFriend = friendFilterBox.Text.Trim();
                    PrimaryItems = new List<ListViewItem>();
                    foreach (var contact in contacts)
                    {
                        var user = contact;
                        // The field values are cast straight to string, so they must come back as
                        // strings or nulls for the cast to succeed.
                        nickName = (string)GetNickName(user);
                        remarkName = (string)GetRemarkName(user);
                        object sexText;
                        // A sex value of 1 and a value of 2 each get their own label from
                        // FormatIndex. Any other value leaves the sex cell empty.
                        if (CheckInt(GetSex(user)) == 1)
                        {
                            sexText = FormatIndex(47678);
                        }
                        else if (CheckInt(GetSex(user)) == 2)
                        {
                            sexText = FormatIndex(47672);
                        }
                        else
                        {
                            sexText = "";
                        }
                        sex = (string)sexText;
                        province = (string)GetProvince(user);
                        city = (string)GetCity(user);
                        signature = (string)GetSignature(user);
                        // The filter applies to nickname, remark, province and city only; sex and
                        // signature are never searched. Empty fields are skipped rather than
                        // matched.
                        if (!String.IsNullOrEmpty(queryFriend))
                        {
                            // IndexOf(string) is case-sensitive and culture-sensitive, so a query
                            // of "Bei" keeps a city of "Beijing" but not "beijing". A single
                            // matching field is enough to keep the row.
                            bool matched =
                                (!String.IsNullOrEmpty(nickName) && nickName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(remarkName) && remarkName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(province) && province.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(city) && city.IndexOf(queryFriend) > -1);
                            if (!matched) continue;
                        }
                        ListViewItem lvItem = new ListViewItem();
                        // Storing the WXUser in Tag keeps the contact object attached to its row
                        // for later use.
                        lvItem.Tag = user;
                        // A new ListViewItem already holds its own text as subitem 0, which is
                        // empty here. The six values therefore fill subitems 1 to 6, in the column
                        // order nickname, remark, sex, province, city, signature.
                        lvItem.SubItems.AddRange(new string[] { nickName, remarkName, sex, province, city, signature });
                        PrimaryItems.Add(lvItem);
                    }
                    // FillListView is only reached when the friend list is not empty. With no
                    // friends, the view stays cleared.
                    this.FillListView(PrimaryListView, PrimaryItems, true);
                }
                // The counter is refreshed even when no friends were returned, so it also reflects
                // the emptied list.
                UpdatePrimaryCount();
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is appended to the log
                // prefix.
                LogMessage("查询联系人时出错：" + ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as RefreshFriendList, but it drives SecondaryListView, SecondaryItems and
        /// friendFilterBoxSecond, and finishes with UpdateSecondaryCount.
        /// </summary>
        private void RefreshFriendListSecond(object sender, EventArgs e)
        {
            if (chatContext == null) return;
            try
            {
                SecondaryListView.Items.Clear();
                SecondaryListView.VirtualListSize = 0;
                if (SecondaryItems != null) SecondaryItems.Clear();
                SecondaryItems = null;
                var contacts = chatContext.GetFriendList();
                if (contacts.Count > 0)
                {
                    SecondaryItems = new List<ListViewItem>();
                    string nickName = String.Empty;
                    string remarkName = String.Empty;
                    string sex = String.Empty;
                    string province = String.Empty;
                    string city = String.Empty;
                    string signature = String.Empty;
                    string queryFriend = friendFilterBoxSecond.Text.Trim();
                    foreach (var contact in contacts)
                    {
                        var user = contact;
                        nickName = (string)GetNickName(user);
                        remarkName = (string)GetRemarkName(user);
                        object sexText;
                        if (CheckInt(GetSex(user)) == 1)
                        {
                            sexText = FormatIndex(47678);
                        }
                        else if (CheckInt(GetSex(user)) == 2)
                        {
                            sexText = FormatIndex(47672);
                        }
                        else
                        {
                            sexText = "";
                        }
                        sex = (string)sexText;
                        province = (string)GetProvince(user);
                        city = (string)GetCity(user);
                        signature = (string)GetSignature(user);
                        if (!String.IsNullOrEmpty(queryFriend))
                        {
                            bool matched =
                                (!String.IsNullOrEmpty(nickName) && nickName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(remarkName) && remarkName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(province) && province.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(city) && city.IndexOf(queryFriend) > -1);
                            if (!matched) continue;
                        }
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Tag = user;
                        lvItem.SubItems.AddRange(new string[] { nickName, remarkName, sex, province, city, signature });
                        SecondaryItems.Add(lvItem);
                    }
                    this.FillListView(SecondaryListView, SecondaryItems, true);
                }
                UpdateSecondaryCount();
            }
            catch (Exception ex)
            {
                LogMessage("查询公众号时出错：" + ex.ToString());
            }
        }

        /// <summary>
        /// Same steps again for TertiaryListView, TertiaryItems and friendFilterBoxThird. Its log
        /// prefix is taken from FormatIndex.
        /// </summary>
        private void RefreshFriendListThird(object sender, EventArgs e)
        {
            if (chatContext == null) return;
            try
            {
                TertiaryListView.Items.Clear();
                TertiaryListView.VirtualListSize = 0;
                if (TertiaryItems != null) TertiaryItems.Clear();
                TertiaryItems = null;
                var contacts = chatContext.GetFriendList();
                if (contacts.Count > 0)
                {
                    TertiaryItems = new List<ListViewItem>();
                    string nickName = String.Empty;
                    string remarkName = String.Empty;
                    string sex = String.Empty;
                    string province = String.Empty;
                    string city = String.Empty;
                    string signature = String.Empty;
                    string queryFriend = friendFilterBoxThird.Text.Trim();
                    foreach (var contact in contacts)
                    {
                        var user = contact;
                        nickName = (string)GetNickName(user);
                        remarkName = (string)GetRemarkName(user);
                        object sexText;
                        if (CheckInt(GetSex(user)) == 1)
                        {
                            sexText = FormatIndex(47678);
                        }
                        else if (CheckInt(GetSex(user)) == 2)
                        {
                            sexText = FormatIndex(47672);
                        }
                        else
                        {
                            sexText = "";
                        }
                        sex = (string)sexText;
                        province = (string)GetProvince(user);
                        city = (string)GetCity(user);
                        signature = (string)GetSignature(user);
                        if (!String.IsNullOrEmpty(queryFriend))
                        {
                            bool matched =
                                (!String.IsNullOrEmpty(nickName) && nickName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(remarkName) && remarkName.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(province) && province.IndexOf(queryFriend) > -1)
                                || (!String.IsNullOrEmpty(city) && city.IndexOf(queryFriend) > -1);
                            if (!matched) continue;
                        }
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Tag = user;
                        lvItem.SubItems.AddRange(new string[] { nickName, remarkName, sex, province, city, signature });
                        TertiaryItems.Add(lvItem);
                    }
                    this.FillListView(TertiaryListView, TertiaryItems, true);
                }
                UpdateTertiaryCount();
            }
            catch (Exception ex)
            {
                LogMessage(FormatIndex(173042) + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds QuaternaryListView from chatContext.GetGroupChatList(), filtered by the shown
        /// name only. Unlike the friend handlers, it updates no counter.
        /// </summary>
        private void RefreshGroupChatList(object sender, EventArgs e)
        {
            try
            {
                if (chatContext == null) return;
                QuaternaryListView.Items.Clear();
                QuaternaryListView.VirtualListSize = 0;
                if (groupItems != null) groupItems.Clear();
                // groupItems is created lazily inside the loop. If no group passes the filter, it
                // stays null, and that null is what FillListView receives.
                groupItems = null;
                var contacts = chatContext.GetGroupChatList();
                string queryGroup = groupFilterBox.Text.Trim();
                foreach (var contact in contacts)
                {
                    var user = contact;
                    // The filter test runs for every group, but it only does something when
                    // groupFilterBox holds non-blank text.
                    var flag = !String.IsNullOrEmpty(queryGroup);
                    if (flag)
                    {
                        string showName = (string)GetShowName(user);
                        // A group is dropped only when its shown name is non-empty and lacks the
                        // query, so a group with an empty shown name is always kept. For example,
                        // with the query "Team", "Team A" is kept, "Family" is dropped and "" is
                        // kept.
                        if (!String.IsNullOrEmpty(showName) && showName.IndexOf(queryGroup) == -1)
                        {
                            continue;
                        }
                    }
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Tag = user;
                    // The shown name is fetched a second time for the cell, including when no
                    // filter is set. As with friends, it lands in subitem 1 after the empty item
                    // text.
                    lvItem.SubItems.AddRange(new string[] { (string)GetShowName(user) });
                    if (groupItems == null)
                    {
                        groupItems = new List<ListViewItem>();
                    }
                    groupItems.Add(lvItem);
                }
                this.FillListView(QuaternaryListView, groupItems, true);
            }
            catch (Exception ex)
            {
                LogMessage("查询群聊时出错：" + ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only on the explicit disposing path and only if it is set. Base
            // disposal then always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
