/*
 * Builds the member list of the group chosen in OwnerComboBox and shows it in friendList in
 * virtual mode, with a ticked/total counter. LoadGroupMembers walks the group's members and fills
 * each row from the member, the current user or a matching contact. It drops rows that fail the
 * friendship, gender and call filters and keeps the rest in loadedItems. SetListItems then
 * switches friendList to virtual, owner-drawn mode, so OnRetrieveVirtualItem serves rows from
 * loadedItems by index. Clicks near a row's left edge toggle its tick, and UpdateCountLabel
 * recounts ticks over loadedItems after each load or toggle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls.Group
{
    /// <summary>
    /// 群加好友
    /// </summary>
    public partial class GroupAddFriend : UserControl
    {
        /// <summary>
        /// 加载
        /// </summary>
        private void LoadGroupMembers()
        {
            // Any exception while building rows is logged and swallowed, and UpdateCountLabel is
            // then skipped, so the counter may keep its old text.
            try
            {
                //清理数据
                friendList.VirtualListSize = 0;
                // VirtualListSize goes to zero first so friendList stops asking
                // OnRetrieveVirtualItem for indexes into a list that is about to be cleared and
                // dropped.
                if (loadedItems != null) loadedItems.Clear();
                //项目为空
                loadedItems = null;
                //选择项目
                object obj = OwnerComboBox.SelectedValue;
                //判断项目是否为空
                if (obj != null && !IsNullOrEmptyText(obj.ToString()))
                {
                    // Filters come in pairs: friendship (onlyFriends/onlyNonFriends), gender
                    // (showMan/showWoman) and call state (onlyCall/onlyNonCall). In each pair,
                    // ticking one keeps only matching rows, and ticking both or neither keeps
                    // every row.
                    bool showMan = showManCheck.Checked;
                    bool showWoman = showWomanCheck.Checked;
                    bool onlyFriends = filterFriends.Checked;
                    bool onlyNonFriends = filterNamed.Checked;
                    bool onlyCall = filterMarked.Checked;
                    bool onlyNonCall = filterAvatar.Checked;
                    //判断是否存在此群聊
                    var user = GetContactByName(chatContext, obj.ToString()) as WXUser;
                    // A missing group or one with no members leaves loadedItems null, so the list
                    // stays empty and the counter is blanked.
                    if (user != null && user.GroupMembers.Count > 0)
                    {
                        //初始化列表
                        this.loadedItems = new List<ListViewItem>();
                        // Four labels come from GetOwnerByIndex: the first two are shown for sex
                        // codes 1 and 2, and the last two mark friendship and call state. The
                        // filters below compare against these same strings, so two equal labels
                        // would make their filter unable to tell the cases apart.
                        string male = (string)GetOwnerAt(47678);
                        string female = (string)GetOwnerAt(47672);
                        string yesText = (string)GetOwnerAt(168098);
                        string noText = (string)GetOwnerAt(168092);
                        //昵称
                        string nickname = string.Empty;
                        //备注
                        string remark = string.Empty;
                        //群昵称
                        string displayName = string.Empty;
                        //好友状态
                        string friendState = string.Empty;
                        //性别
                        string sex = string.Empty;
                        //省
                        string province = string.Empty;
                        //city
                        string city = string.Empty;
                        //签名
                        string signature = string.Empty;
                        string callState = string.Empty;
                        // 未解析成功的列表
                        List<string> unloadeds = new List<string>();
                        foreach (var item in user.GroupMembers)
                        {
                            WXUser member = item.Value;
                            // All per-member values are declared outside the loop and reset here
                            // on each pass, so nothing carries over from the previous member.
                            remark = string.Empty;
                            signature = string.Empty;
                            city = string.Empty;
                            province = string.Empty;
                            friendState = noText;
                            sex = string.Empty;
                            nickname = string.Empty;
                            if (!IsNullOrEmptyText(GetNickName(member)))
                                nickname = (string)CheckString(GetNickName(member));
                            displayName = (string)CheckString(GetDisplayName(member));
                            remark = (string)CheckString(GetRemarkName(member));
                            province = (string)CheckString(GetProvince(member));
                            city = (string)CheckString(GetCity(member));
                            // Sex codes other than 1 or 2 leave sex empty, and the gender filter
                            // skips empty sex, so such members pass any gender setting.
                            sex = (CheckInt(GetSex(member)) == 1 ? male : (CheckInt(GetSex(member)) == 2 ? female : ""));
                            signature = (string)CheckString(GetSignature(member));
                            callState = member.IsCall ? yesText : noText;
                            //判断是否自己
                            if (CompareStrings(GetUserName(chatContext.CurrentUser), GetUserName(member)) == 0)
                            {
                                // The member who is the current user is always marked as a friend,
                                // so ticking onlyNonFriends alone hides that row.
                                friendState = yesText;
                                //判断是否已经加载用户信息
                                if (!member.GroupUserInfoLoaded)
                                {
                                    // When group data for this member is not loaded, the row is
                                    // filled from chatContext.CurrentUser instead, while the
                                    // nickname stays the member's own and the member is still
                                    // queued as unloaded.
                                    WXUser me = chatContext.CurrentUser;
                                    sex = (CheckInt(GetSex(me)) == 1 ? male : (CheckInt(GetSex(me)) == 2 ? female : ""));
                                    displayName = (string)CheckString(GetDisplayName(me));
                                    remark = (string)CheckString(GetRemarkName(me));
                                    province = (string)CheckString(GetProvince(me));
                                    city = (string)CheckString(GetCity(me));
                                    signature = (string)CheckString(GetSignature(me));
                                    unloadeds.Add((string)GetUserName(member));
                                }
                            }
                            else
                            {
                                //获取好友
                                object contact = GetContactByName(chatContext, GetUserName(member));
                                // A member found among the contacts counts as a friend. The
                                // contact's fields replace the group values without CheckString,
                                // except displayName, which stays the group one, and nickname,
                                // which changes only when the contact has one.
                                if (contact != null)
                                {
                                    var friend = contact as WXUser;
                                    if (!IsNullOrEmptyText(GetNickName(friend)))
                                        nickname = (string)GetNickName(friend);
                                    remark = (string)GetRemarkName(friend);
                                    province = (string)GetProvince(friend);
                                    city = (string)GetCity(friend);
                                    friendState = yesText;
                                    sex = (CheckInt(GetSex(friend)) == 1 ? male : (CheckInt(GetSex(friend)) == 2 ? female : ""));
                                    signature = (string)GetSignature(friend);
                                }
                                else
                                {
                                    // Non-friends whose group data is not loaded are queued in
                                    // unloadeds, but their row is still built from whatever the
                                    // member holds.
                                    friendState = noText;
                                    //判断是否已经加载用户信息
                                    if (!member.GroupUserInfoLoaded)
                                    {
                                        unloadeds.Add((string)GetUserName(member));
                                    }
                                }
                            }
                            //判断好友状态
                            if (!(onlyFriends && onlyNonFriends))
                            {
                                // Example: with onlyFriends ticked alone and friendState noText,
                                // the compare is non-zero, so continue drops the row.
                                if (onlyFriends && CompareStrings(friendState, yesText) != 0)
                                    continue;
                                if (onlyNonFriends && CompareStrings(friendState, noText) != 0)
                                    continue;
                            }
                            //判断是否需要选择性别
                            if (!IsNullOrEmptyText(sex) && !(showMan && showWoman))
                            {
                                //判断是否显示男性
                                if (showMan && CompareStrings(sex, male) != 0)
                                    continue;
                                //判断是否显示女性
                                if (showWoman && CompareStrings(sex, female) != 0)
                                    continue;
                            }
                            // Call state follows the same pair rule. Example: with onlyNonCall
                            // ticked alone and member.IsCall true, callState is yesText, which
                            // differs from noText, so the row is dropped.
                            if (!(onlyCall && onlyNonCall))
                            {
                                if (onlyCall && CompareStrings(callState, yesText) != 0)
                                    continue;
                                if (onlyNonCall && CompareStrings(callState, noText) != 0)
                                    continue;
                            }
                            // Tag keeps the WXUser so code holding a row can reach its member. A
                            // new ListViewItem already has one empty subitem, its own text, so the
                            // nine values land at subitem indexes 1 to 9 in this order.
                            ListViewItem linfo = new ListViewItem();
                            linfo.Tag = member;
                            linfo.SubItems.AddRange(new string[] { nickname, remark, displayName, friendState, sex, province, city, signature, callState });
                            //添加项目
                            this.loadedItems.Add(linfo);
                        }
                        // 显示列表
                        SetListItems(this.loadedItems, true);
                        // 判断是否存在未加载的成员
                        if (unloadeds.Count > 0)
                        {
                            // When some members lack loaded data, OwnerComboBox, GroupComboBox and
                            // pullMembersButton are disabled and the label shows how many were not
                            // pulled. Nothing in this method enables them again.
                            var btn = pullMembersButton;
                            var cbo = GroupComboBox;
                            OwnerComboBox.Enabled = false;
                            cbo.Enabled = false;
                            btn.Enabled = false;
                            BeginInvokeAction(new Action(() =>
                            {
                                Invoke(new Action(() => SetControlText(selectionCountLabel, "请拉取更多群成员,共" + unloadeds.Count + "人未拉取")));
                            }), null, null);
                        }
                    }
                }
                // Runs on every path that does not throw, including an empty selection, so the
                // counter follows the new loadedItems.
                UpdateCountLabel();
            }
            catch (Exception ex)
            {
                LogMessage("加载显示群成员列表发生异常:" + ex.ToString());
            }
        }
        /// <summary>
        /// 列表设置
        /// </summary>
        private void SetListItems(List<ListViewItem> b, bool c)
        {
            // A null list leaves friendList empty and its mode unchanged. A virtual list is emptied
            // by its size, since Items.Clear throws in virtual mode.
            if (friendList.VirtualMode)
                friendList.VirtualListSize = 0;
            else
                friendList.Items.Clear();
            if (b == null) return;
            // With c true the list goes into virtual mode. Its rows then come from
            // OnRetrieveVirtualItem, which reads loadedItems rather than b, so b must be that same
            // list or the row count and the rows would not match.
            if (c)
            {
                // The row source is attached before the size and mode are set: Mono asks for rows
                // as soon as either changes.
                friendList.RetrieveVirtualItem -= OnRetrieveVirtualItem;
                this.friendList.RetrieveVirtualItem += this.OnRetrieveVirtualItem;
                friendList.View = System.Windows.Forms.View.Details;
                friendList.VirtualListSize = b.Count;
                friendList.OwnerDraw = true;
                friendList.VirtualMode = true;

                // 虚拟模式
                // DrawItem, MouseClick and RetrieveVirtualItem are removed before being added, so
                // repeated loads attach each of them only once.
                friendList.ColumnClick -= OnListColumnClick;
                friendList.DrawItem -= OnDrawItem;
                friendList.DrawItem += OnDrawItem;
                friendList.MouseClick -= OnListMouseClick;
                friendList.MouseClick += OnListMouseClick;
                friendList.MouseDoubleClick -= OnListDoubleClick;
                friendList.MouseDoubleClick += OnListDoubleClick;
                friendList.DrawColumnHeader -= OnDrawColumnHeader;
                friendList.DrawColumnHeader += OnDrawColumnHeader;
            }
            else
            {
                // 刷新列表项目
                friendList.BeginUpdate();
                // Without virtual mode, all rows are added in one batch between BeginUpdate and
                // EndUpdate instead of repainting once per row.
                friendList.Items.AddRange(b.ToArray());
                friendList.EndUpdate();
            }
        }
        /// <summary>
        /// 重新绘制事件
        /// </summary>
        private void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) => e.DrawDefault = true;
        /// <summary>
        /// 列表单击
        /// </summary>
        private void OnListMouseClick(object sender, MouseEventArgs e)
        {
            //点击Item
            var listview = (ListView)sender;
            ListViewItem liview = listview.GetItemAt(e.X, e.Y);
            if (liview == null)
                return;
            // Only clicks within 16 pixels of the row's left edge, where the check box sits,
            // toggle the tick. Example: with Left 0, a click at X 10 toggles and a click at X 20
            // does nothing.
            if (e.X < liview.Bounds.Left + 16)
            {//复选框
                liview.Checked = !liview.Checked;
                // The tick lives on the cached item, so the row is invalidated to repaint with its
                // new state before the counter is refreshed.
                listview.Invalidate(liview.Bounds);
                UpdateCountLabel();
            }
        }
        /// <summary>
        /// 重写
        /// </summary>
        private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            //绘制
            e.DrawDefault = true;
            // Windows draws no tick box for an unticked virtual row until its state is set; Mono
            // draws it by itself, and there every toggle asks for another draw, without end.
            if (!e.Item.Checked && Type.GetType("Mono.Runtime") == null)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }
        /// <summary>
        /// 双击
        /// </summary>
        private void OnListDoubleClick(object sender, MouseEventArgs e)
        {
            //点击Item
            var listview = (ListView)sender;
            ListViewItem liview = listview.GetItemAt(e.X, e.Y);
            if (liview == null)
                return;
            // A double-click changes no tick; it only refreshes the counter and repaints the row.
            UpdateCountLabel();
            listview.Invalidate(liview.Bounds);
        }
        /// <summary>
        /// 加载显示数据：虚拟模式
        /// </summary>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // With nothing loaded, e.Item is left unset.
                if (loadedItems == null || loadedItems.Count == 0)
                    return;
                // Rows are served by index from loadedItems, so every redraw shows the same
                // ListViewItem objects and their Checked state persists between redraws.
                e.Item = loadedItems[e.ItemIndex];
            }
            catch (Exception ex)
            {
                LogMessage("加载显示数据：虚拟模式发生异常:" + ex.ToString());
            }
        }
        /// <summary>
        /// 更新选择数
        /// </summary>
        private void UpdateCountLabel()
        {
            //更新选择数
            try
            {
                // Ticks are counted over all of loadedItems, which holds only rows that passed the
                // filters. Example: 12 rows with 3 ticked shows 3人/共12, and no rows blanks the
                // label.
                int count = loadedItems != null ? loadedItems.Count : 0;
                int selectcount = 0;
                if (loadedItems != null && loadedItems.Count > 0)
                {
                    foreach (ListViewItem item in loadedItems)
                    {
                        if (item == null || !item.Checked) continue;
                        selectcount++;
                    }
                    selectionCountLabel.Text = selectcount + "人/共" + count;
                }
                else
                {
                    //更新选择数
                    selectionCountLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                LogMessage("更新选择数发生异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 重写
        /// </summary>
        private void OnItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }
    }
}
