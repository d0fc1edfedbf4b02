/*
 * Keeps a friend list view and its category picker in step. The check handlers change the Checked
 * state of every row in pendingItems, then enable categoryBox only if at least one row ends up
 * checked. The column-click handler rebuilds pendingItems from filteredUsers in a new order.
 * pendingItems is the row buffer that all handlers share, and each handler returns early while it
 * is null. Every successful sort flips sortAscending, so repeated clicks alternate direction
 * before the rows are handed to PopulateFriendList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmFriendManage : Form
    {
        /// <summary>
        /// Enables categoryBox only when some pending row is checked. The scan stops at the first
        /// checked row, and a null or empty buffer leaves the picker disabled.
        /// </summary>
        private void SetExportData()
        {
            bool flag = false;
            if (this.pendingItems != null)
            {
                foreach (ListViewItem item in this.pendingItems)
                {
                    if (item.Checked)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            this.categoryBox.Enabled = flag;
        }

        private void UncheckAllItems(object sender, EventArgs e)
        {
            if (this.pendingItems == null)
            {
                return;
            }
            foreach (ListViewItem item in this.pendingItems)
            {
                item.Checked = false;
            }
            // Every row is now unchecked, so the picker is disabled directly without scanning the
            // rows again.
            this.categoryBox.Enabled = false;
            this.friendListView.Refresh();
        }

        private void ToggleAllChecks(object sender, EventArgs e)
        {
            if (this.pendingItems == null)
            {
                return;
            }
            bool flag = false;
            bool flag2 = false;
            foreach (ListViewItem item in this.pendingItems)
            {
                // Each row is flipped. For example, rows checked as [on, off, off] become [off,
                // on, on].
                item.Checked = !item.Checked;
                if (flag)
                {
                    continue;
                }
                // Once one flipped row is seen checked, later rows are only flipped and no longer
                // tested.
                if (item.Checked)
                {
                    flag2 = true;
                    flag = true;
                }
            }
            // The picker stays disabled when every row was checked before the toggle, or when the
            // buffer is empty.
            this.categoryBox.Enabled = flag2;
            this.friendListView.Refresh();
        }

        private void CheckAllItems(object sender, EventArgs e)
        {
            if (this.pendingItems == null)
            {
                return;
            }
            bool flag = false;
            foreach (ListViewItem item in this.pendingItems)
            {
                item.Checked = true;
                if (flag)
                {
                    continue;
                }
                // The flag becomes true on the first row, so the picker is enabled exactly when
                // the buffer holds at least one row.
                flag = true;
            }
            this.categoryBox.Enabled = flag;
            this.friendListView.Refresh();
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if ((this.pendingItems == null) || (this.filteredUsers == null))
                {
                    return;
                }
                int index = e.Column;
                // Column 0 and any index above 6 have no sort key, so the click is ignored and the
                // sort direction is kept.
                if ((index < 1) || (index > 6))
                {
                    return;
                }
                string str = string.Empty;
                string str2 = string.Empty;
                string str3 = string.Empty;
                string str4 = string.Empty;
                string str5 = string.Empty;
                string str6 = string.Empty;
                IOrderedEnumerable<WXUser> sorted = null;
                if (sortAscending)
                {
                    if (index == 1)
                    {
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.RemarkName);
                    }
                    else if (index == 2)
                    {
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.NickName);
                    }
                    else if (index == 3)
                    {
                        // Sex is ordered by its text form, not by the ♂/♀ symbol shown in the row.
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.Sex.ToString());
                    }
                    else if (index == 4)
                    {
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.WeixinId);
                    }
                    else if (index == 5)
                    {
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.UserName);
                    }
                    else if (index == 6)
                    {
                        sorted = this.filteredUsers.OrderBy<WXUser, string>(x => x.LabelListStr);
                    }
                }
                else
                {
                    if (index == 1)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.RemarkName);
                    }
                    else if (index == 2)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.NickName);
                    }
                    else if (index == 3)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.Sex.ToString());
                    }
                    else if (index == 4)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.WeixinId);
                    }
                    else if (index == 5)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.UserName);
                    }
                    else if (index == 6)
                    {
                        sorted = this.filteredUsers.OrderByDescending<WXUser, string>(x => x.LabelListStr);
                    }
                }
                // This is reached only if no branch above assigned a key, which the range check
                // already rules out.
                if (sorted == null)
                {
                    return;
                }
                // The view and the buffer are emptied before the sorted sequence is read.
                // filteredUsers itself is untouched, so it can still supply every user.
                if (!this.friendListView.VirtualMode)
                    this.friendListView.Items.Clear();
                this.friendListView.VirtualListSize = 0;
                this.pendingItems.Clear();
                // OrderBy is deferred, so the sort actually runs here. If a key selector throws,
                // the exception lands in the catch with both the view and pendingItems already
                // empty.
                using (IEnumerator<WXUser> enumerator = sorted.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        WXUser user = enumerator.Current;
                        str = user.RemarkName;
                        str2 = user.NickName;
                        string sex = "";
                        // Sex 1 shows ♂ and 2 shows ♀. Any other value, such as 0, leaves the cell
                        // blank.
                        if (Convert.ToInt32(user.Sex) == 1)
                        {
                            sex = "♂";
                        }
                        else if (Convert.ToInt32(user.Sex) == 2)
                        {
                            sex = "♀";
                        }
                        str3 = sex;
                        str4 = user.WeixinId;
                        str5 = user.UserName;
                        str6 = user.LabelListStr;
                        // Tag keeps the WXUser, so a row can be mapped back to its user.
                        ListViewItem item = new ListViewItem();
                        item.Tag = user;
                        // A new item already holds one empty subitem. The six strings therefore
                        // fill subitems 1 to 6, and column 0 stays blank.
                        item.SubItems.AddRange(new string[] { str, str2, str3, str4, str5, str6 });
                        this.pendingItems.Add(item);
                    }
                }
                // The direction flips only after a successful rebuild, so the next click on any
                // column sorts the other way.
                this.sortAscending = !this.sortAscending;
                this.PopulateFriendList(this.pendingItems, true);
            }
            catch (Exception exception)
            {
                // Any failure during sorting or rebuilding is shown to the user instead of
                // propagating, and sortAscending keeps its old value.
                MessageBox.Show("设置查看的数据错误：#" + exception.ToString());
            }
        }

        /// <summary>
        /// Returns a fresh empty list on every call, so callers never share one instance.
        /// </summary>
        private List<ListViewItem> CreateItemList()
        {
            List<ListViewItem> list = new List<ListViewItem>();
            return list;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path,
            // where disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
