using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Utils;

namespace WeChat.Forms
{
    public partial class frmFriendManage : Form
    {
        private void OnCategoryTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode node = this.categoryTree.SelectedNode;
                if (node == null)
                {
                    return;
                }
                node.ForeColor = SystemColors.HighlightText;
                node.BackColor = SystemColors.Highlight;
                // The virtual size drops to zero before listItems is cleared. RetrieveVirtualItem
                // indexes listItems directly, so this stops it from being asked for rows that no
                // longer exist.
                this.friendList.Items.Clear();
                this.friendList.VirtualListSize = 0;
                if (listItems != null)
                {
                    listItems.Clear();
                }
                else
                {
                    listItems = new List<ListViewItem>();
                }

                string category = (string)node.Tag;
                string nickName = string.Empty;
                string reMarkName = string.Empty;
                string sex = string.Empty;
                string province = string.Empty;
                string city = string.Empty;
                string signature = string.Empty;
                var list = chatContext.GetFriendList();
                filteredUsers = new List<WXUser>();
                for (int i = 0; i < list.Count; i++)
                {
                    WXUser user = list[i] as WXUser;
                    if (string.Compare(category, AllCategoryName) != 0)
                    {
                        if (string.Compare(category, NoCategoryName) == 0)
                        {
                            // "No category" keeps users whose label is empty or is not one of
                            // memberIds. Users with a known label are skipped.
                            if (!string.IsNullOrEmpty(user.Label) && memberIds.IndexOf(user.Label) > -1)
                            {
                                continue;
                            }
                        }
                        else if (memberIds.IndexOf(user.Label) == -1 || string.Compare(category, user.Label) != 0)
                        {
                            continue;
                        }
                    }
                    // An empty search keeps everyone. Otherwise the text must appear in the
                    // nickname or the remark, ignoring case.
                    if (!string.IsNullOrEmpty(searchText)
                        && user.NickName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) == -1
                        && user.Remark.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        continue;
                    }

                    filteredUsers.Add(user);
                    nickName = user.NickName;
                    reMarkName = user.Remark;
                    // Only Sex values 1 and 2 get text. Any other value, including 0, leaves the
                    // column empty.
                    int sexValue = Convert.ToInt32(user.Sex);
                    if (sexValue == 1)
                    {
                        sex = "51680010527B5153500350750E08450F560B73505B505E7D1364177D115454540E7E010D7D7D0576530951036813";
                    }
                    else if (sexValue == 2)
                    {
                        sex = "51680010527B5153500350750E08450F560B73505F5652";
                    }
                    else
                    {
                        sex = "";
                    }
                    province = user.Province;
                    city = user.City;
                    signature = user.Signature;

                    ListViewItem item = new ListViewItem();
                    item.Tag = user;
                    item.SubItems.AddRange(new string[] { nickName, reMarkName, sex, province, city, signature });
                    listItems.Add(item);
                    FillFriendList(listItems, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("函数错误：" + ex.ToString());
            }
        }

        /// <summary>
        /// AfterSelect paints the highlight colours by hand, so the node that is losing selection
        /// is reset here first.
        /// </summary>
        private void OnCategoryTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = this.categoryTree.SelectedNode;
            if (node == null)
            {
                return;
            }
            node.ForeColor = Color.Black;
            node.BackColor = Color.Empty;
        }

        private void FillFriendList(List<ListViewItem> items, bool virtualMode)
        {
            friendList.Items.Clear();
            if (items == null) return;
            if (virtualMode)
            {
                friendList.View = View.Details;
                friendList.VirtualListSize = items.Count;
                friendList.VirtualMode = true;
                friendList.OwnerDraw = true;
                // Each handler is removed before it is added, so repeated calls still attach it
                // only once.
                friendList.RetrieveVirtualItem -= new RetrieveVirtualItemEventHandler(OnFriendListRetrieveVirtualItem);
                friendList.DrawItem -= new DrawListViewItemEventHandler(OnFriendListDrawItem);
                friendList.DrawItem += new DrawListViewItemEventHandler(OnFriendListDrawItem);
                friendList.MouseClick -= new MouseEventHandler(OnFriendListMouseClick);
                friendList.MouseClick += new MouseEventHandler(OnFriendListMouseClick);
                friendList.MouseDoubleClick -= new MouseEventHandler(OnFriendListMouseDoubleClick);
                friendList.MouseDoubleClick += new MouseEventHandler(OnFriendListMouseDoubleClick);
                friendList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(OnFriendListRetrieveVirtualItem);
                friendList.DrawColumnHeader -= new DrawListViewColumnHeaderEventHandler(OnFriendListDrawColumnHeader);
                friendList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(OnFriendListDrawColumnHeader);
            }
            else
            {
                friendList.BeginUpdate();
                friendList.Items.AddRange(items.ToArray());
                friendList.EndUpdate();
            }
        }

        private void OnFriendListDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void OnFriendListMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView listView = (ListView)sender;
                ListViewItem item = listView.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    // A click within 16 pixels of the item's left edge counts as a hit on its
                    // checkbox. The list is in virtual mode, so the Checked state is toggled and
                    // repainted here.
                    if (e.X < item.Bounds.Left + 16)
                    {
                        item.Checked = !item.Checked;
                        listView.Invalidate(item.Bounds);

                        bool anyChecked = false;
                        // The combo stays enabled only while at least one item in listItems, the
                        // store behind the virtual list, is checked.
                        foreach (ListViewItem listItem in listItems)
                        {
                            if (listItem.Checked)
                            {
                                anyChecked = true;
                                break;
                            }
                        }
                        categoryCombo.Enabled = anyChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("函数错误：" + ex.ToString());
            }
        }

        private void OnFriendListDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            // The true-then-false round trip leaves unchecked items unchecked. It only makes the
            // Checked setter run before the default drawing.
            if (!e.Item.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        private void OnFriendListMouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            listView.Invalidate(item.Bounds);
        }

        private void OnFriendListRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // When there is nothing to show, e.Item is left unset.
                if (listItems == null || listItems.Count == 0)
                {
                    return;
                }
                e.Item = listItems[e.ItemIndex];
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("函数错误：" + ex.ToString());
            }
        }

        private void OnSearchBoxChanged(object sender, EventArgs e)
        {
            if (string.Compare(s75evikUs3.Text, SearchHint) == 0)
            {
                s75evikUs3.ForeColor = Color.Black;
                s75evikUs3.Text = "";
            }
        }

        private void OnSearchBoxLostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(s75evikUs3.Text.Trim()))
            {
                s75evikUs3.Text = SearchHint;
                s75evikUs3.ForeColor = Color.Gray;
            }
        }

        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            // The grey hint text counts as an empty search. The list is rebuilt only when the
            // effective text differs from searchText.
            string text = string.Compare(s75evikUs3.Text.Trim(), SearchHint) == 0 ? "" : s75evikUs3.Text.Trim();
            if (string.Compare(text, searchText) != 0)
            {
                TtgnrmcBdl((string)AllCategoryName);
            }
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            chatContext = null;
            lastClosingText = string.Empty;
            // A visible form is hidden and the close is cancelled, so it can be shown again. A
            // close while already hidden goes ahead.
            if (this.Visible)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }

        private void OnFriendListItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void OnUpdateCategoryClick(object sender, EventArgs e)
        {
            try
            {
                FriendUpdateBatch batch = new FriendUpdateBatch();
                batch.ve = this;
                if (listItems == null) return;
                TreeNode node = this.categoryTree.SelectedNode;
                if (node == null)
                {
                    return;
                }
                object selected = categoryCombo.SelectedItem;
                if (selected == null) return;
                batch.category = selected.ToString();
                // Choosing "no category" means the label is set to the empty string.
                if (string.Compare(batch.category, NoCategoryName) == 0)
                {
                    batch.category = "";
                }
                // The combo is cleared before the batch is built, so it is empty even when nothing
                // gets sent.
                categoryCombo.SelectedIndex = -1;
                batch.updatelist = new List<WXUser>();
                foreach (ListViewItem item in listItems)
                {
                    if (!item.Checked)
                    {
                        continue;
                    }
                    WXUser user = item.Tag as WXUser;
                    // Users already in the target label are left out, so the limit below counts
                    // only real changes.
                    if (string.Compare(user.Label, batch.category) != 0)
                    {
                        batch.updatelist.Add(user);
                    }
                }
                if (batch.updatelist.Count == 0) return;
                // Over fifty changes rejects the whole selection and nothing is moved. Exactly
                // fifty is allowed.
                if (batch.updatelist.Count > 50)
                {
                    MessageBox.Show(TooManySelectedText, MessageCaption);
                    return;
                }
                // BeginInvoke runs vf on a thread-pool thread and is not awaited. Any exception it
                // throws is not caught by the handler below.
                new Action(batch.vf).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("函数错误：" + ex.ToString());
            }
        }
    }
}
