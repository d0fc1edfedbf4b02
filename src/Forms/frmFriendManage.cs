/*
 * Drives a contact-management form in which picking a category node rebuilds a filtered list of
 * contacts and shows it through a virtual-mode ListView. pendingItems is the shared backing store.
 * OnCategorySelected fills it, OnRetrieveVirtualItem serves rows from it by index, click handling
 * reads its check states to enable categoryBox, and ApplyCategoryChanges collects the checked
 * entries from it. The search box switches between a placeholder and real text, and committing a
 * changed keyword refreshes the all-contacts view. Applying a category builds a
 * CategoryUpdateContext and runs its update on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;
using System.Linq;

namespace WeChat.Forms
{
    public partial class frmFriendManage : Form
    {
        /// <summary>
        /// Rebuilds filteredUsers and pendingItems for the selected node's Tag. The all tag keeps
        /// every user. The ungrouped tag keeps users whose GroupID is empty or missing from
        /// groupedUserNames. Any other tag keeps users whose GroupID equals the tag and is listed
        /// in groupedUserNames. The search keyword is applied after the category filter.
        /// </summary>
        private void OnCategorySelected(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode treeNode = categoryTree.SelectedNode;
                if (treeNode == null)
                    return;

                // Selection colours are painted by hand here and undone in OnCategoryBeforeSelect
                // when the selection moves.
                treeNode.ForeColor = SystemColors.HighlightText;
                treeNode.BackColor = SystemColors.Highlight;
                if (!friendListView.VirtualMode)
                    friendListView.Items.Clear();
                // The virtual size drops to zero before pendingItems is emptied, so the list view
                // requests no row index that the emptied list lacks.
                friendListView.VirtualListSize = 0;
                if (pendingItems != null)
                    pendingItems.Clear();
                else
                    pendingItems = new List<ListViewItem>();

                string selectType = treeNode.Tag as string;
                var lstUser = chatContext.GetFriendList();
                filteredUsers = new List<WXUser>();
                WXUser user = null;
                for (int i = 0; i < lstUser.Count; i++)
                {
                    user = lstUser[i];
                    // Example: with tag "g1" and "g1" present in groupedUserNames, a user in "g1"
                    // is kept and a user in "g2" is skipped. Under the ungrouped tag, a user with
                    // GroupID "" is kept.
                    if (string.Compare(selectType, AllCategoryTag) != 0)
                    {
                        if (string.Compare(selectType, UngroupedCategoryTag) == 0)
                        {
                            if (!string.IsNullOrEmpty(user.GroupID) && groupedUserNames.IndexOf(user.GroupID) > -1)
                                continue;
                        }
                        else if (groupedUserNames.IndexOf(user.GroupID) == -1 || string.Compare(selectType, user.GroupID) != 0)
                        {
                            continue;
                        }
                    }
                    // Matching is a case-insensitive substring test against Remark or UserName, so
                    // "ab" matches a remark "xABy". With an empty keyword every user passes.
                    if (!string.IsNullOrEmpty(searchText) && (user.Remark.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) == -1 && user.UserName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) == -1))
                        continue;

                    filteredUsers.Add(user);
                    string remark = user.Remark;
                    string wxcode = user.UserName;
                    string type = string.Empty;
                    // Type goes through Convert.ToInt32 before the enum comparison. Any type other
                    // than the two listed leaves the type column empty.
                    if (Convert.ToInt32(user.Type) == (int)UserType.WXUser)
                    {
                        type = "好友";
                    }
                    else if (Convert.ToInt32(user.Type) == (int)UserType.WXGroup)
                    {
                        type = "群";
                    }
                    ListViewItem item = new ListViewItem();
                    item.Tag = user;
                    // A new ListViewItem already holds one empty subitem, so remark lands in the
                    // second column and the first stays blank beside the check box.
                    item.SubItems.AddRange(new string[] { remark, wxcode, type, user.NickName, user.Month, user.Language });
                    pendingItems.Add(item);
                    // Each call with newList true sets VirtualListSize to the current count, so
                    // after the last user the size equals filteredUsers.Count.
                    PopulateFriendList(pendingItems, true);
                }
            }
            catch (Exception ex)
            {
                SetState("刷新TVGroup_AfterSelect失败" + ex.ToString());
            }
        }

        /// <summary>
        /// Clears the hand-painted highlight from the outgoing node before the tree moves the
        /// selection.
        /// </summary>
        private void OnCategoryBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode last = categoryTree.SelectedNode;
            if (last != null)
            {
                last.BackColor = Color.Empty;
                last.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// With newList true, the list view switches to virtual owner-drawn detail mode sized to
        /// users.Count and rows come from OnRetrieveVirtualItem. With false, items are added
        /// directly, which the ListView accepts only outside virtual mode.
        /// </summary>
        private void PopulateFriendList(List<ListViewItem> users, bool newList)
        {
            if (!friendListView.VirtualMode)
                friendListView.Items.Clear();
            if (users == null)
                return;

            if (newList)
            {
                friendListView.View = View.Details;
                friendListView.VirtualListSize = users.Count;
                friendListView.VirtualMode = true;
                friendListView.OwnerDraw = true;
                // Unsubscribing before subscribing keeps repeated refreshes from stacking
                // duplicate handlers.
                friendListView.RetrieveVirtualItem -= new RetrieveVirtualItemEventHandler(OnRetrieveVirtualItem);
                friendListView.DrawItem -= OnFriendListDrawItem;
                friendListView.DrawItem += OnFriendListDrawItem;
                friendListView.MouseClick -= OnFriendListMouseClick;
                friendListView.MouseClick += OnFriendListMouseClick;
                friendListView.MouseDoubleClick -= OnFriendListDoubleClick;
                friendListView.MouseDoubleClick += OnFriendListDoubleClick;
                friendListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(OnRetrieveVirtualItem);
                friendListView.DrawColumnHeader -= OnDrawColumnHeader;
                friendListView.DrawColumnHeader += OnDrawColumnHeader;
            }
            else
            {
                friendListView.BeginUpdate();
                friendListView.Items.AddRange(users.ToArray());
                friendListView.EndUpdate();
            }
        }

        private void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        void OnFriendListMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView v = (ListView)sender;
                ListViewItem clickedItem = v.GetItemAt(e.X, e.Y);
                if (clickedItem != null)
                {
                    // The first 16 pixels of a row count as the check-box area. With Bounds.Left
                    // at 0, a click at X=10 toggles the check and a click at X=20 does not.
                    if (e.X < clickedItem.Bounds.Left + 16)
                    {
                        clickedItem.Checked = !clickedItem.Checked;
                        v.Invalidate(clickedItem.Bounds);
                        // categoryBox is enabled only while at least one entry in pendingItems is
                        // checked, so a category can be chosen only when there is something to
                        // move.
                        bool state = false;
                        foreach (ListViewItem kitem in pendingItems)
                        {
                            bool c = kitem.Checked;
                            if (!c)
                                continue;

                            state = true;
                            break;
                        }
                        categoryBox.Enabled = state;
                    }
                }
            }
            catch (Exception ex)
            {
                SetState("数据操作失败：" + ex.ToString());
            }
        }

        void OnFriendListDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            if (!e.Item.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        void OnFriendListDoubleClick(object sender, MouseEventArgs e)
        {
            ListView v = (ListView)sender;
            ListViewItem clickedItem = v.GetItemAt(e.X, e.Y);
            if (clickedItem != null)
            {
                v.Invalidate(clickedItem.Bounds);
            }
        }

        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // An empty backing list leaves e.Item unset.
                if (pendingItems == null || pendingItems.Count == 0)
                    return;

                // The row index maps straight into pendingItems because VirtualListSize was set
                // from its count.
                e.Item = pendingItems[e.ItemIndex];
            }
            catch (Exception ex)
            {
                SetState("数据操作失败：" + ex.ToString());
            }
        }

        private void OnSearchBoxTextChanged(object sender, EventArgs e)
        {
            // Only text equal to the placeholder is acted on. It is cleared and shown in black so
            // the user types into an empty box.
            if (string.Compare(searchBox.Text, SearchPlaceholder) != 0)
                return;

            searchBox.ForeColor = Color.Black;
            searchBox.Text = "";
        }

        private void OnSearchBoxLeave(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, and the gray placeholder is restored.
            if (!string.IsNullOrEmpty(searchBox.Text.Trim()))
                return;

            searchBox.Text = SearchPlaceholder;
            searchBox.ForeColor = Color.Gray;
        }

        private void OnSearchTextCommitted(object sender, EventArgs e)
        {
            // The placeholder counts as no keyword, and surrounding spaces are trimmed, so "  abc
            // " becomes "abc". An unchanged keyword skips the refresh.
            string kwd = string.Compare(searchBox.Text.Trim(), SearchPlaceholder) == 0 ? "" : searchBox.Text.Trim();
            if (string.Compare(kwd, searchText) == 0)
                return;

            searchText = kwd;

            RefreshCategory(AllCategoryTag);
        }

        /// <summary>
        /// chatContext and lastCategory are reset on every close attempt. While the form is
        /// visible, the close is cancelled and the form is only hidden. When it is already hidden,
        /// the close proceeds.
        /// </summary>
        private void OnClosingSaveState(object sender, FormClosingEventArgs e)
        {
            chatContext = null;
            lastCategory = string.Empty;
            if (!this.Visible)
                return;

            this.Visible = false;
            e.Cancel = true;
        }

        private void OnFriendItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        /// <summary>
        /// Moves the checked contacts to the category chosen in categoryBox. The ungrouped entry
        /// maps to an empty GroupID. Nothing happens with no tree selection, no chosen category or
        /// no contact needing a change.
        /// </summary>
        private void ApplyCategoryChanges(object sender, EventArgs e)
        {
            try
            {
                CategoryUpdateContext context = new CategoryUpdateContext();
                context.owner = this;
                if (pendingItems == null)
                    return;
                TreeNode node = categoryTree.SelectedNode;
                if (node == null)
                {
                    return;
                }
                object ob = categoryBox.SelectedItem;
                if (ob == null)
                    return;
                context.category = ob.ToString();
                if (string.Compare(context.category, UngroupedCategoryTag) == 0)
                    context.category = "";

                // The combo selection is reset after its value is read, so the next move needs a
                // fresh choice.
                categoryBox.SelectedIndex = -1;
                context.updatelist = new List<WXUser>();
                foreach (ListViewItem wx in pendingItems)
                {
                    if (!wx.Checked)
                        continue;
                    WXUser user = wx.Tag as WXUser;
                    // Contacts already in the target are left out. Moving to "g1" skips a user
                    // whose GroupID is "g1", which keeps the count of real changes accurate for
                    // the limit below.
                    if (string.Compare(user.GroupID, context.category) != 0)
                        context.updatelist.Add(user);
                }
                if (context.updatelist.Count == 0)
                    return;
                // More than 50 pending changes are refused as a whole with a message, and none are
                // applied.
                if (context.updatelist.Count > 50)
                {
                    MessageBox.Show("一次最多只能修改50个好友的分类", "提示");
                    return;
                }
                // ApplyUpdate runs on a thread-pool thread through the delegate's BeginInvoke, so
                // the catch below does not see its exceptions and this method returns immediately.
                new Action(context.ApplyUpdate).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                SetState("修改分类失败：" + ex.ToString());
            }
        }
    }
}
