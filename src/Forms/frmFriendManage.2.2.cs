using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeChat.Framework;
using WeChat.Models;
namespace WeChat.Forms
{
    public partial class frmFriendManage : Form
    {
        /// <summary>
        /// The combo is enabled only while at least one item is ticked, and the scan stops at the
        /// first one it finds.
        /// </summary>
        private void RefreshFilterState()
        {
            var bChecked = false;
            if (listItems != null)
            {
                foreach (var item in listItems)
                {
                    if (item.Checked)
                    {
                        bChecked = true;
                        break;
                    }
                }
            }
            categoryCombo.Enabled = bChecked;
        }

        private void CheckAllItems(object sender, EventArgs e)
        {
            if (listItems == null) return;
            var bChecked = false;
            foreach (var item in listItems)
            {
                item.Checked = true;
                // This stays false on an empty list, so ticking all of nothing leaves the combo
                // disabled.
                bChecked = true;
            }
            categoryCombo.Enabled = bChecked;
            // Redraw so the new tick states show.
            friendList.Refresh();
        }

        private void btnInverse_Click(object sender, EventArgs e)
        {
            var bChecked = false;
            if (listItems == null) return;
            foreach (var item in listItems)
            {
                if (item.Checked == false)
                {
                    item.Checked = true;
                    // This becomes true only when some item goes from unticked to ticked, which is
                    // the same as some item being ticked afterwards.
                    bChecked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
            categoryCombo.Enabled = bChecked;
            friendList.Refresh();
        }

        private void UncheckAllItems(object sender, EventArgs e)
        {
            if (listItems == null) return;
            foreach (var item in listItems)
            {
                item.Checked = false;
            }
            categoryCombo.Enabled = false;
            friendList.Refresh();
        }


        /// <summary>
        /// 列头排序
        /// </summary>
        private void SortByColumn(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (listItems == null || filteredUsers == null) return;

                int iTag = e.Column;
                // Column 0 never sorts, and neither does any index above 6.
                if (iTag < 1 || iTag > 6) return;

                string strPassportName = string.Empty;
                string strRemarkName = string.Empty;
                string strNickName = string.Empty;
                string strProvince = string.Empty;
                string strCity = string.Empty;
                string strHeadImgUrl = string.Empty;

                IOrderedEnumerable<WXUser> order = null;
                if (sortAscending)
                {
                    if (iTag == 1)
                    {
                        order = filteredUsers.OrderBy(item => item.Uin);
                    }
                    else if (iTag == 2)
                    {
                        order = filteredUsers.OrderBy(item => item.NickName);
                    }
                    else if (iTag == 3)
                    {
                        order = filteredUsers.OrderBy(item => item.Sex);
                    }
                    else if (iTag == 4)
                    {
                        order = filteredUsers.OrderBy(item => item.Signature);
                    }
                    else if (iTag == 5)
                    {
                        order = filteredUsers.OrderBy(item => item.City);
                    }
                    else if (iTag == 6)
                    {
                        order = filteredUsers.OrderBy(item => item.UserName);
                    }
                }
                else
                {
                    if (iTag == 1)
                    {
                        order = filteredUsers.OrderByDescending(item => item.Uin);
                    }
                    else if (iTag == 2)
                    {
                        order = filteredUsers.OrderByDescending(item => item.NickName);
                    }
                    else if (iTag == 3)
                    {
                        order = filteredUsers.OrderByDescending(item => item.Sex);
                    }
                    else if (iTag == 4)
                    {
                        order = filteredUsers.OrderByDescending(item => item.Signature);
                    }
                    else if (iTag == 5)
                    {
                        order = filteredUsers.OrderByDescending(item => item.City);
                    }
                    else if (iTag == 6)
                    {
                        order = filteredUsers.OrderByDescending(item => item.UserName);
                    }
                }

                if (order == null) return;

                // The virtual size drops to zero before listItems is emptied, so the list never
                // asks for a row that listItems no longer holds.
                friendList.Items.Clear();
                friendList.VirtualListSize = 0;
                listItems.Clear();
                foreach (WXUser item in order)
                {
                    strPassportName = item.Uin;
                    var lv = new ListViewItem();
                    listItems.Add(lv);
                    strNickName = item.Signature;
                    string nickname = "";
                    // Sex 2 shows a woman, 1 shows a man, and any other value leaves the cell
                    // empty.
                    if (item.Sex == Convert.ToUInt32(2))
                    {
                        nickname = "👩";
                    }
                    else if (item.Sex == Convert.ToUInt32(1))
                    {
                        nickname = "👨";
                    }
                    strHeadImgUrl = nickname;
                    strRemarkName = item.NickName;
                    strCity = item.City;

                    // The Tag keeps the WXUser so the row can be traced back to its user.
                    lv.Tag = item;
                    // A new ListViewItem already holds one empty sub-item, so this text starts at
                    // the second column and the first column stays blank.
                    lv.SubItems.AddRange(new string[] { strPassportName, strRemarkName, strHeadImgUrl, strNickName, strCity, item.UserName });
                }
                // The direction flips only after a rebuild that got this far, so the next header
                // click, on any column, sorts the other way.
                sortAscending = !sortAscending;

                FillFriendList(listItems, true);
            }
            catch (Exception ex)
            {
                // An exception thrown anywhere in the sort is shown here and does not leave the
                // click handler.
                MessageBox.Show("错误消息：" + ex.ToString());
            }
        }

        private List<ListViewItem> CreateItemList()
        {
            var items = new List<ListViewItem>();
            return items;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
