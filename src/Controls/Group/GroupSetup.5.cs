using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeChat.Code;
using System.Text.RegularExpressions;


namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        // ========== 列表绘制与鼠标事件 ==========
        #region 列表绘制与鼠标事件

        /// <summary>
        /// 列表项绘制 - 使用默认绘制并刷新复选框状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Default drawing paints the text and checkbox, so this handler adds no drawing of its
            // own.
            e.DrawDefault = true;
            if (!e.Item.Checked)
            {
                // Setting Checked to true and straight back to false leaves the item unchecked but
                // assigns its check state again, so an unchecked box is drawn for it. Checked
                // items are left as they are.
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// 列表鼠标按下 - 更新统计并重绘点中的项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleListMouseDown(object sender, MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            // GetItemAt returns null when the click is on empty space below the rows or between
            // columns. Such clicks neither recount nor repaint.
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                RefreshTabCounts();
                // Only the clicked row is repainted, not the whole list.
                listView.Invalidate(item.Bounds);
            }
        }
        #endregion

        // ========== 列表虚拟化事件处理 ==========
        #region 列表虚拟化事件处理
        /// <summary>
        /// 第一个列表 - 数据虚拟化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFirstRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // An empty or null collection leaves e.Item unset. An index past the end of the
                // collection throws, and the exception is caught and logged here, so the list's
                // virtual size has to stay within the collection's count.
                if (FirstItems != null && FirstItems.Count > 0)
                {
                    e.Item = FirstItems[e.ItemIndex];
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第二个列表 - 数据虚拟化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleSecondRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (ContactItems != null && ContactItems.Count > 0)
                {
                    e.Item = ContactItems[e.ItemIndex];
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第三个列表 - 数据虚拟化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleThirdRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (MemberItems != null && MemberItems.Count > 0)
                {
                    e.Item = MemberItems[e.ItemIndex];
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第四个列表 - 数据虚拟化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFourthRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (groupItems != null && groupItems.Count > 0)
                {
                    e.Item = groupItems[e.ItemIndex];
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }
        #endregion

        // ========== 事件处理方法 ==========
        #region 事件处理方法

        /// <summary>
        /// 根据当前选中的Tab更新统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshTabCounts()
        {
            
            // Only the first three tabs have count labels. With any other tab selected, nothing is
            // updated.
            bool isFirst = MainTabs.SelectedTab == FirstTabPage;
            bool isSecond = MainTabs.SelectedTab == SecondTabPage;
            bool isThird = MainTabs.SelectedTab == ThirdTabPage;

            // 更新统计
            if (isFirst) UpdateCustomeListSelectedCount();
            else if (isSecond) UpdateSecondCount();
            else if (isThird) UpdateThirdCount();
            
        }

        /// <summary>
        /// Tab切换事件 - 更新选中Tab的统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTabSelectedChanged(object sender, EventArgs e)
        {
            RefreshTabCounts();
        }

        /// <summary>
        /// 第一个排序器列标题点击 - 排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFirstColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // The order flips on every header click, even when a different column is clicked.
                // For example, if column 0 was ascending, clicking column 2 sorts column 2
                // descending. The sort is only run after both the column and the order are set.
                FirstColumnSorter.SortColumn = e.Column;
                // 反转升序/降序
                if (FirstColumnSorter.Order == SortOrder.Ascending)
                {
                    FirstColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    FirstColumnSorter.Order = SortOrder.Ascending;
                }

                // 排序
                ContactList.Sort();
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// InviteList 列标题点击 - 排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleSecondColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                SecondColumnSorter.SortColumn = e.Column;
                // Same rule as the first list: a click on any header flips the order whatever the
                // previous column was.
                if (SecondColumnSorter.Order == SortOrder.Ascending)
                {
                    SecondColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    SecondColumnSorter.Order = SortOrder.Ascending;
                }
                InviteList.Sort();
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// MemberList 列标题点击 - 排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleThirdColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                ThirdColumnSorter.SortColumn = e.Column;
                if (ThirdColumnSorter.Order == SortOrder.Ascending)
                {
                    ThirdColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    ThirdColumnSorter.Order = SortOrder.Ascending;
                }
                MemberList.Sort();
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第四个列表列标题点击 - 排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFourthColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                FourthColumnSorter.SortColumn = e.Column;
                if (FourthColumnSorter.Order == SortOrder.Ascending)
                {
                    FourthColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    FourthColumnSorter.Order = SortOrder.Ascending;
                }
                pkacKa2UMC3.Sort();
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 选中状态变化时更新统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleItemChecked(object sender, ItemCheckedEventArgs e)
        {
            RefreshTabCounts();
        }


        /// <summary>
        /// 第一个列表 - 更新已选数量统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCustomeListSelectedCount()
        {
            try
            {
                int selectedCount = 0;
                // The total counts every slot, but only non-null checked items are counted as
                // selected. For example, 10 items with 3 checked shows "3/10".
                int totalCount = FirstItems != null ? FirstItems.Count : 0;
                // When the collection is empty or null, the label is cleared instead of showing
                // "0/0".
                if (FirstItems != null && FirstItems.Count > 0)
                {
                    foreach (ListViewItem item in FirstItems)
                    {
                        if (item != null && item.Checked) selectedCount++;
                    }
                    FirstCountLabel.Text = selectedCount + "/" + totalCount;
                }
                else
                {
                    FirstCountLabel.Text = "";
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第二个列表 - 更新已选数量统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSecondCount()
        {
            try
            {
                int selectedCount = 0;
                // Same counting as the first list: selected counts non-null checked items, and an
                // empty or null collection clears the label.
                int totalCount = ContactItems != null ? ContactItems.Count : 0;
                if (ContactItems != null && ContactItems.Count > 0)
                {
                    foreach (ListViewItem item in ContactItems)
                    {
                        if (item != null && item.Checked) selectedCount++;
                    }
                    SecondCountLabel.Text = selectedCount + "/" + totalCount;
                }
                else
                {
                    SecondCountLabel.Text = "";
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 第三个列表 - 更新已选数量统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateThirdCount()
        {
            try
            {
                int selectedCount = 0;
                // Same counting as the first list: selected counts non-null checked items, and an
                // empty or null collection clears the label.
                int totalCount = MemberItems != null ? MemberItems.Count : 0;
                if (MemberItems != null && MemberItems.Count > 0)
                {
                    foreach (ListViewItem item in MemberItems)
                    {
                        if (item != null && item.Checked) selectedCount++;
                    }
                    ThirdCountLabel.Text = selectedCount + "/" + totalCount;
                }
                else
                {
                    ThirdCountLabel.Text = "";
                }
            }
            catch (Exception err)
            { WeChat.Common.Logger.ErrMessage("==" + err); }
        }

        /// <summary>
        /// 全选按钮点击事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAllItems(object sender, EventArgs e)
        {
            // This works only on the first tab's items and repaints ContactList, whatever tab is
            // showing. RefreshTabCounts updates just the selected tab's label, so the first label
            // changes only while the first tab is selected.
            if (FirstItems == null) return;
            foreach (ListViewItem item in FirstItems)
            {
                item.Checked = true;
            }
            // The checks are set on the backing items, so the list is repainted to show the new
            // checkbox states.
            ContactList.Invalidate();
            RefreshTabCounts();
        }

        /// <summary>
        /// 反选按钮点击事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvertItemChecks(object sender, EventArgs e)
        {
            // This has the same scope as check-all: FirstItems and ContactList only, and the label
            // updates only while the first tab is selected.
            if (FirstItems == null) return;
            foreach (ListViewItem item in FirstItems)
            {
                // Each item is flipped on its own. For example, 3 of 10 checked becomes 7 of 10,
                // and running it twice restores the original checks.
                item.Checked = !item.Checked;
            }
            ContactList.Invalidate();
            RefreshTabCounts();
        }

        #endregion
    }
}
