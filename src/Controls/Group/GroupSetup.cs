/*
 * Event handlers for a partial UserControl with four list views whose rows come from the in-memory
 * item lists PrimaryItems, SecondaryItems, TertiaryItems and groupItems, supplied by index through
 * RetrieveVirtualItem. A column-header click sets the clicked column on that list's sorter, flips
 * its order and calls Sort. Check changes, tab switches and mouse-downs on a row all pass through
 * UpdateTabState, which recounts only the selected tab's list and writes "checked/total" to its
 * label. The fourth list has no count label here, and each handler logs exceptions with LogMessage
 * instead of rethrowing them.
 */
using System;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
namespace WeChat.Controls.Group
{
    public partial class GroupSetup : UserControl
    {
        private void HandleDrawItem(object sender, DrawListViewItemEventArgs e)
        {
			// The system draws the item itself, so this handler adds no custom painting.
			e.DrawDefault = true;
			if (!e.Item.Checked)
			{
				// Sets the unchecked item to checked and then back to unchecked, so it ends in the
				// state it started in.
				e.Item.Checked = true;
				e.Item.Checked = false;
			}
        }

        private void HandleListMouseDown(object sender, MouseEventArgs e)
        {
			ListView listView = (ListView)sender;
			// GetItemAt returns null when the press is not on a row, and then nothing is recounted
			// or repainted.
			ListViewItem listViewItem = listView.GetItemAt(e.X, e.Y);
			if (listViewItem != null)
			{
				UpdateTabState();
				// Repaints only the pressed row's bounds rather than the whole list.
				listView.Invalidate(listViewItem.Bounds);
			}
        }

        private void HandlePrimaryRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
			try
			{
				// With a null or empty list, e.Item is left unassigned; an index past the end
				// throws inside the try and is logged.
				if (PrimaryItems != null && PrimaryItems.Count != 0)
				{
					e.Item = PrimaryItems[e.ItemIndex];
				}
			}
			catch (Exception exception)
			{
				LogMessage("GroupSetup.listDetail_RetrieveVirtualItem的错误：" + exception.ToString());
			}
        }

        private void HandleSecondaryRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
			try
			{
				if (SecondaryItems != null && SecondaryItems.Count != 0)
				{
					e.Item = SecondaryItems[e.ItemIndex];
				}
			}
			catch (Exception exception)
			{
				LogMessage("GroupSetup.listMember_RetrieveVirtualItem的错误：" + exception.ToString());
			}
        }

        private void HandleTertiaryRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
			try
			{
				if (TertiaryItems != null && TertiaryItems.Count != 0)
				{
					e.Item = TertiaryItems[e.ItemIndex];
				}
			}
			catch (Exception exception)
			{
				LogMessage("GroupSetup.listGzhList_RetrieveVirtualItem的错误：" + exception.ToString());
			}
        }

        private void HandleQuaternaryRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
        {
			try
			{
				// This handler reads groupItems, not a list named like the other three.
				if (groupItems != null && groupItems.Count != 0)
				{
					e.Item = groupItems[e.ItemIndex];
				}
			}
			catch (Exception exception)
			{
				LogMessage("GroupSetup.listQun_RetrieveVirtualItem的错误：" + exception.ToString());
			}
        }

		/// <summary>
		/// Only the first three tabs have a count; on any other tab this does nothing.
		/// </summary>
		private void UpdateTabState()
		{
			bool flag = MainTabControl.SelectedTab == FirstTabPage;
			bool flag2 = MainTabControl.SelectedTab == SecondTabPage;
			bool flag3 = MainTabControl.SelectedTab == ThirdTabPage;
			if (flag)
			{
				UpdatePrimaryCount();
			}
			if (flag2)
			{
				UpdateSecondaryCount();
			}
			if (flag3)
			{
				UpdateTertiaryCount();
			}
		}

		private void HandleTabSelected(object sender, EventArgs e)
		{
			UpdateTabState();
		}

        private void HandlePrimaryColumnClick(object sender, ColumnClickEventArgs e)
        {
			try
			{
				// The column is set before the order is toggled, and the toggle ignores which
				// column was clicked: after an ascending sort on one column, clicking a different
				// column sorts it descending. An order of None becomes Ascending.
				PrimaryColumnSorter.SortColumn = e.Column;
				if (PrimaryColumnSorter.Order == SortOrder.Ascending)
				{
					PrimaryColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					PrimaryColumnSorter.Order = SortOrder.Ascending;
				}
				// Re-sorts the list after the sorter's column and order have changed.
				PrimaryListView.Sort();
			}
			catch (Exception ex)
			{
				LogMessage("GroupSetup.listDetail_ColumnClick的错误： " + ex.ToString());
			}
        }

		private void HandleSecondaryColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				SecondaryColumnSorter.SortColumn = e.Column;
				if (SecondaryColumnSorter.Order == SortOrder.Ascending)
				{
					SecondaryColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					SecondaryColumnSorter.Order = SortOrder.Ascending;
				}
				SecondaryListView.Sort();
			}
			catch (Exception ex)
			{
				// The three remaining sort handlers follow the same pattern, each with its own
				// sorter and list view.
				LogMessage("AddressBook_MakeGroup.columnHeaderStatus_Click的错误： " + ex.ToString());
			}
		}

		private void HandleTertiaryColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				TertiaryColumnSorter.SortColumn = e.Column;
				if (TertiaryColumnSorter.Order == SortOrder.Ascending)
				{
					TertiaryColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					TertiaryColumnSorter.Order = SortOrder.Ascending;
				}
				TertiaryListView.Sort();
			}
			catch (Exception ex)
			{
				LogMessage("AddressBook_MakeGroup.lvChatroom_ColumnClick的错误： " + ex.ToString());
			}
		}

		private void HandleQuaternaryColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				QuaternaryColumnSorter.SortColumn = e.Column;
				if (QuaternaryColumnSorter.Order == SortOrder.Ascending)
				{
					QuaternaryColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					QuaternaryColumnSorter.Order = SortOrder.Ascending;
				}
				QuaternaryListView.Sort();
			}
			catch (Exception ex)
			{
				LogMessage("AddressBook_MakeGroup.columnHeaderStatus_Click的错误： " + ex.ToString());
			}
		}

		private void UpdatePrimaryCount()
		{
			try
			{
				// The total counts every entry, including null ones, but only non-null checked
				// items are counted: 5 entries with 2 checked gives "2/5".
				int num = (PrimaryItems == null) ? 0 : PrimaryItems.Count;
				int num2 = 0;
				if (PrimaryItems != null && PrimaryItems.Count > 0)
				{
					foreach (ListViewItem listViewItem in PrimaryItems)
					{
						if (listViewItem != null && listViewItem.Checked)
						{
							num2++;
						}
					}
					PrimaryCountLabel.Text = num2 + "/" + num;
				}
				else
				{
					// A null or empty list clears the label instead of showing "0/0".
					PrimaryCountLabel.Text = "";
				}
			}
			catch (Exception ex)
			{
				LogMessage("GroupSetup.SetListText的错误：" + ex.ToString());
			}
		}
		private void UpdateSecondaryCount()
		{
			try
			{
				// Same counting as UpdatePrimaryCount, applied to SecondaryItems and its label.
				int num = (SecondaryItems == null) ? 0 : SecondaryItems.Count;
				int num2 = 0;
				if (SecondaryItems != null && SecondaryItems.Count > 0)
				{
					foreach (ListViewItem listViewItem in SecondaryItems)
					{
						if (listViewItem != null && listViewItem.Checked)
						{
							num2++;
						}
					}
					SecondaryCountLabel.Text = num2 + "/" + num;
				}
				else
				{
					SecondaryCountLabel.Text = "";
				}
			}
			catch (Exception ex)
			{
				LogMessage("GroupSetup.SetListText的错误：" + ex.ToString());
			}
		}
		private void UpdateTertiaryCount()
		{
			try
			{
				// Same counting as UpdatePrimaryCount, applied to TertiaryItems and its label.
				int num = TertiaryItems != null ? TertiaryItems.Count : 0;
				int num2 = 0;
				if (TertiaryItems != null && TertiaryItems.Count > 0)
				{
					foreach (ListViewItem listViewItem in TertiaryItems)
					{
						bool flag = listViewItem != null && listViewItem.Checked;
						if (flag)
						{
							num2++;
						}
					}
					TertiaryCountLabel.Text = num2 + "/" + num;
				}
				else
				{
					TertiaryCountLabel.Text = "";
				}
			}
			catch (Exception ex)
			{
				LogMessage("GroupSetup.SetListText3的错误：" + ex.ToString());
			}
		}

		private void HandleItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Every check change recounts the whole list of the selected tab, not only the changed
			// item.
			UpdateTabState();
		}

		private void CheckAllPrimaryItems(object sender, EventArgs e)
		{
			if (PrimaryItems != null)
			{
				foreach (ListViewItem item in PrimaryItems)
				{
					// Every entry is dereferenced here, with no null check like the one in the
					// counting loops.
					item.Checked = true;
				}
				// Repaints the whole list so the new check marks appear, then recounts once after
				// the loop rather than per item.
				PrimaryListView.Invalidate();
				UpdateTabState();
			}
		}

		private void ToggleAllPrimaryItems(object sender, EventArgs e)
		{
			if (PrimaryItems != null)
			{
				foreach (ListViewItem item in PrimaryItems)
				{
					// Inverts each item, so 2 of 5 checked becomes 3 of 5.
					item.Checked = !item.Checked;
				}
				PrimaryListView.Invalidate();
				UpdateTabState();
			}
		}
    }
}
