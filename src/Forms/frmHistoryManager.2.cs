/*
 * Lets the user browse saved chat history and starts a history download for the chosen date range.
 * On load, the form sets up an embedded Chromium page with a script-bound history object, fills
 * the filter combo boxes and decides from the operator's permissions which filters are shown. It
 * then starts the first download and closes certain other open forms. Browser title changes and
 * department picks are passed to small context objects and run asynchronously. ReloadFilterOptions
 * rebuilds the account, department and operator lists, and finally attaches the department handler
 * and applies the filters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrowserHandlers;
using CefSharp;
using CefSharp.WinForms;
using WeChat.Code;
using WeChat.Code.JSBindObject;
using WeChat.Controls;
using WeChat.Models;
namespace WeChat.Forms
{
	public partial class frmHistoryManager : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDateChanged(object b, EventArgs c)
		{
			// Only an end date earlier than the start date is corrected; any other pair of dates
			// is left as picked.
			bool flag = IsEarlierThan(GetToolStripPickerValue(endDatePicker), GetToolStripPickerValue(startDatePicker));
			if (!flag)
			{
				return;
			}
			// Example: start at 10:30 on some day and end at 08:00 that same day gives an end of
			// 23:59:59 on the start's day, so the range covers that whole day.
			DateTime localVar8 = GetToolStripPickerValue(startDatePicker);
			SetPickerValue(endDatePicker, new DateTime(localVar8.Year, localVar8.Month, localVar8.Day, 23, 59, 59));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object b, EventArgs c)
		{
			// Any exception here is logged and the rest of the setup is skipped, so the form can
			// stay partly set up.
			try
			{
				SetFormIcon(this, GetAppIcon());
				ProgressBar = new DummyProgressbar(progressBar);
				SetPageSize(pagingToolStrip, 50);
				SetPageSize(mainToolStrip, 50);
				// The browser is created here, so it only exists after load; the title handler and
				// the script object both depend on this instance.
				Browser = new ChromiumWebBrowser((string)GetMessageText(36882));
				SetBrowserMenuHandler(Browser, new ContextMenuSuppressor());
				SetControlDock(Browser, DockStyle.Fill);
				AddControl(GetControls(browserPanel), Browser);
				BringControlToFront(Browser);
				Browser.TitleChanged += OnBrowserTitleChanged;
				RegisterBrowserJsObject(Browser, GetMessageText(73170), new JSHistoryBindObject(this));
				AddLostFocusHandler(searchTextBox, new EventHandler(OnSearchBoxLostFocus));
				AddPageChangingHandler(pagingToolStrip, new PageChangingEventHandler(OnPageChanging));
				AddComboBoxItem(GetComboBoxItems(pageSizeBox), GetSessionPermission());
				// Each '|'-separated entry of Config.FriendCategory is URL-decoded and added after
				// the first item; empty entries are dropped.
				bool flag3 = !IsNullOrEmptyText(Config.FriendCategory);
				if (flag3)
				{
					string[] array = (string[])SplitText(Config.FriendCategory, new char[]
					{
						'|'
					}, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < array.Length; i++)
					{
						string value = array[i];
						AddComboBoxItem(GetComboBoxItems(pageSizeBox), UrlDecodeText(value));
					}
				}
				SetComboBoxSelectedIndex(pageSizeBox, 0);
				SetToolStripItemText(searchTextBox, GetLoginInfo());
				SetToolStripItemForeColor(searchTextBox, GetGrayColor());
				SetControlText(filterTextBox, GetDefaultSetting());
				SetControlForeColor(filterTextBox, GetGrayColor());
				SetListSelectedIndex(rangeComboBox, 0);
				AddComboBoxItem(GetComboBoxItems(userBox), GetSessionPermission());
				SetComboBoxSelectedIndex(userBox, 0);
				AddComboBoxItem(GetComboBoxItems(operatorBox), GetSessionPermission());
				SetComboBoxSelectedIndex(operatorBox, 0);
				SetComboBoxSelectedIndex(statusBox, 0);
				SetComboBoxSelectedIndex(typeBox, 0);
				// OperatorId and DepartmentId are only changed when the operator ID differs from
				// this message text. Permission k8 clears OperatorId again, and k9 also sets the
				// department.
				bool flag2 = CompareStrings(PublicClass.OperatorID, GetMessageText(34218)) != 0;
				if (flag2)
				{
					OperatorId = PublicClass.OperatorID;
					if (HasPermission(PublicClass.OperatorPermission, Permission.k8))
					{
						OperatorId = string.Empty;
					}
					if (HasPermission(PublicClass.OperatorPermission, Permission.k9))
					{
						DepartmentId = PublicClass.DepartmentID;
					}
				}
				// The operator filter shows only when no operator is fixed. The department filter
				// shows only when neither an operator nor a department is fixed.
				bool flag5 = IsNullOrEmptyText(OperatorId);
				SetToolStripItemVisible(operatorBox, flag5);
				SetToolStripItemVisible(operatorLabel, flag5);
				bool flag4 = IsNullOrEmptyText(DepartmentId) && IsNullOrEmptyText(OperatorId);
				SetToolStripItemVisible(departmentBox, flag4);
				SetToolStripItemVisible(departmentLabel, flag4);
				SetToolStripItemVisible(moreButton, CompareStrings(PublicClass.OperatorID, GetMessageText(34218)) == 0 || HasPermission(PublicClass.OperatorPermission, Permission.k4));
				SetPagingConfig(pagingToolStrip, GetAppConfig());
				SetRecordCountTip(pagingToolStrip, GetDefaultConfig());
				StartDownload();
				// The live open-forms collection is walked from the end, so closing a form does not
				// shift the forms still to be checked.
				for (int num2 = GetCollectionCount(GetOpenForms()) - 1; num2 >= 0; num2--)
				{
					if (AreStringsEqual(GetControlName(GetFormAt(GetOpenForms(), num2)), GetMessageText(63126)))
					{
						CloseForm(GetFormAt(GetOpenForms(), num2));
					}
				}
			}
			catch (Exception ex)
			{
				LogMessage(ConcatStrings(GetMessageText(73190), ex.ToString()));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowserTitleChanged(object b, TitleChangedEventArgs c)
		{
			// The context object holds the sender so that its abp action can run later on the
			// form's thread.
			frmHistoryManager.TitleChangeContext eo = new frmHistoryManager.TitleChangeContext();
			eo.sender = b;
			try
			{
				// CefSharp raises TitleChanged off the UI thread, so the work is posted with
				// BeginInvoke instead of touching controls here.
				BeginInvokeDelegate(this, new Action(eo.abp));
			}
			catch (Exception ex)
			{
				LogMessage(ConcatStrings(GetMessageText(73268), ex.ToString()));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartDownload()
		{
			// Before the sync starts, the busy state is shown: the flag is set, a wait cursor and
			// status text appear, the progress bar shows and the download button is disabled.
			this.Downloading = true;
			SetControlCursor(this, GetWaitCursor());
			SetToolStripItemText(statusLabel, GetCaptionOne());
			SetToolStripItemVisible(progressBar, true);
			SetItemEnabled(downloadButton, false);
			StartHistorySync(GetToolStripPickerValue(startDatePicker), GetToolStripPickerValue(endDatePicker), GetMessageText(63156));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReloadFilterOptions()
		{
			try
			{
				// WinForms does not allow Items to be changed while a DataSource is bound, so the
				// source is cleared first.
				SetComboDataSource(GetComboBoxInner(userBox), null);
				ClearComboItems(GetComboItems(GetComboBoxInner(userBox)));
				List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
				// Every list starts with a key-0 entry, so index 0 is always that entry and never
				// a real account.
				KeyValuePair<int, string> item = new KeyValuePair<int, string>(0, (string)GetSessionPermission());
				list.Add(item);
				ClearUserDictionary(this.UserCache);
				if (this.OwnerList != null && GetUserListCount(this.OwnerList) > 0)
				{
					string empty = string.Empty;
					foreach (UserItem current in this.OwnerList)
					{
						// The contact name is used, or the nickname when it is empty. Items with
						// neither are skipped, and UserCache keeps only the first item for each
						// ID.
						empty = (string)(IsNullOrEmptyText(GetContactName(current)) ? GetNickName(current) : GetContactName(current));
						if (IsNullOrEmptyText(empty))
						{
							continue;
						}
						if (this.UserCache.ContainsKey(GetUserItemId(current)))
						{
							continue;
						}
						// Example: two owners with ID 7, named "A" and "B", give one entry, (7,
						// "A").
						KeyValuePair<int, string> item2 = new KeyValuePair<int, string>(GetUserItemId(current), empty);
						list.Add(item2);
						this.UserCache.Add(GetUserItemId(current), current);
					}
				}
				SetDisplayMember(GetComboBoxInner(userBox), GetMessageText(34204));
				SetValueMember(GetComboBoxInner(userBox), GetMessageText(16208));
				SetComboDataSource(GetComboBoxInner(userBox), list);
				SetComboBoxSelectedIndex(pageSizeBox, 0);
				SetComboDataSource(GetComboBoxInner(departmentBox), null);
				ClearComboItems(GetComboItems(GetComboBoxInner(departmentBox)));
				List<KeyValuePair<int, string>> list2 = new List<KeyValuePair<int, string>>();
				KeyValuePair<int, string> item3 = new KeyValuePair<int, string>(0, (string)GetSessionPermission());
				list2.Add(item3);
				// Departments are copied as they stand from GlobalHelper.AllDepartments after the
				// key-0 entry.
				foreach (KeyValuePair<int, string> current2 in GlobalHelper.AllDepartments)
				{
					KeyValuePair<int, string> item4 = new KeyValuePair<int, string>(current2.Key, current2.Value);
					list2.Add(item4);
				}
				SetDisplayMember(GetComboBoxInner(departmentBox), GetMessageText(34204));
				SetValueMember(GetComboBoxInner(departmentBox), GetMessageText(16208));
				SetComboDataSource(GetComboBoxInner(departmentBox), list2);
				this.PopulateOperatorBox(false);
				// The handler is attached only after the department source has been bound.
				AddSelectedValueChanged(GetComboBoxInner(departmentBox), new EventHandler(this.OnDepartmentSelected));
				this.ApplyFilterOptions();
			}
			catch (Exception ex)
			{
				LogMessage(ConcatStrings(GetMessageText(73366), ex.ToString()));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PopulateOperatorBox(bool b)
		{
			SetComboDataSource(GetComboBoxInner(operatorBox), null);
			ClearComboItems(GetComboItems(GetComboBoxInner(operatorBox)));
			List<KeyValuePair<int, string>> item = new List<KeyValuePair<int, string>>();
			KeyValuePair<int, string> keyValuePair = new KeyValuePair<int, string>(0, (string)GetSessionPermission());
			item.Add(keyValuePair);
			// With b false, the current operator is added right after the key-0 entry with
			// Config.UserName. The same ID is then skipped in ChatOperatorNames so it does not
			// appear twice.
			if (!b)
			{
				KeyValuePair<int, string> value = new KeyValuePair<int, string>(CheckInt(PublicClass.OperatorID), Config.UserName);
				item.Add(value);
			}
			if (this.ChatOperatorNames != null)
			{
				foreach (KeyValuePair<int, string> current in this.ChatOperatorNames)
				{
					// The key is compared as a string. Example: OperatorID "12" and names {12:"A",
					// 15:"B"} give [0, (12, UserName), (15, "B")].
					bool flag = !b && CompareStrings(current.Key.ToString(), PublicClass.OperatorID) == 0;
					if (flag)
					{
						continue;
					}
					keyValuePair = new KeyValuePair<int, string>(current.Key, current.Value);
					item.Add(keyValuePair);
				}
			}
			SetDisplayMember(GetComboBoxInner(operatorBox), GetMessageText(34204));
			SetValueMember(GetComboBoxInner(operatorBox), GetMessageText(16208));
			SetComboDataSource(GetComboBoxInner(operatorBox), item);
			SetListSelectedIndex(GetComboBoxInner(operatorBox), 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDepartmentSelected(object b, EventArgs c)
		{
			try
			{
				// A null selection, which occurs while the data source is being reset, is ignored.
				bool flag = GetSelectedValue(GetComboBoxInner(departmentBox)) != null;
				if (!flag)
				{
					return;
				}
				frmHistoryManager.DepartmentChangeContext ep = new frmHistoryManager.DepartmentChangeContext();
				ep.abq = this;
				// The chosen department ID is read now and stored in the context, so the
				// asynchronous abr action uses this value even if the selection changes later.
				ep.sel = CheckInt(GetSelectedValue(GetComboBoxInner(departmentBox)));
				BeginInvokeAction(new Action(ep.abr), null, null);
			}
			catch (Exception ex)
			{
				LogMessage(ConcatStrings(GetMessageText(73420), ex.ToString()));
			}
		}
	}
}
