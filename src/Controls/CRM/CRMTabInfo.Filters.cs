/*
 * Fills the tab's filter controls and provides small static helpers used elsewhere in the partial
 * class. LoadFilters hands PopulateFilters to InvokeOnUiThread so the work runs on the UI thread,
 * and logs any exception that comes back. PopulateFilters clears and rebuilds each filter list and
 * then selects index 0, so every filter starts on its first entry. Owner, operator and category
 * boxes are bound to key/value lists through DataSource, while the source, period, status and
 * option boxes hold plain item collections. The remaining static members each cast their object
 * arguments and perform one property access, string operation, enumerator step or model field read
 * or write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
	public partial class CRMTabInfo : UserControl
	{
		/// <summary>
		/// Entry point for filling the filters. An exception that reaches the catch is logged and
		/// not rethrown, so a failure partway through can leave some boxes filled and others still
		/// holding their old items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadFilters()
		{
			try
			{
				InvokeOnUiThread(this, new Action(PopulateFilters));
			}
			catch (Exception ex)
			{
				// The log line is a string-table prefix followed by ex.ToString(), which carries
				// the exception type, message and stack trace.
				WriteLog(ConcatStrings(GetResourceText(180406), ex.ToString()));
			}
		}

		/// <summary>
		/// Touches controls directly, so it is meant to run through LoadFilters on the UI thread.
		/// Each section clears or replaces its list before adding to it, so calling it again
		/// rebuilds the lists instead of appending to them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PopulateFilters()
		{
			List<KeyValuePair<string, string>> owners = new List<KeyValuePair<string, string>>();
			// The "all" entry has an empty key, so choosing it gives an empty owner value. Because
			// this entry is always present, index 0 exists even when no owners are loaded.
			owners.Add(new KeyValuePair<string, string>("", GetAllText()));
			// A null owner list leaves only the "all" entry.
			if (GlobalHelper.WXOwnerList != null)
			{
				foreach (WXOwnerItem owner in GlobalHelper.WXOwnerList)
				{
					owners.Add(new KeyValuePair<string, string>((string)GetOwnerKey(owner), (string)GetOwnerName(owner)));
				}
			}
			// The display and value member names come from the string table. The same two lookups
			// are reused for the operator and category boxes, so all three bound boxes are set up
			// the same way.
			SetDisplayMember(ownerComboBox, GetResourceText(34204));
			SetValueMember(ownerComboBox, GetResourceText(16208));
			// DataSource is assigned after DisplayMember and ValueMember, so the new binding picks
			// up both member names when it is created.
			SetDataSource(ownerComboBox, owners);
			ownerComboBox.SelectedIndex = 0;

			// Clearing first keeps repeated loads from stacking duplicate entries.
			ClearItems(sourceComboBox.Items);
			// Three fixed entries, with "all" first so that index 0 means no source filter.
			AddItemRange(sourceComboBox.Items, new object[] { GetAllText(), GetFirstSourceText(), GetSecondSourceText() });
			sourceComboBox.SelectedIndex = 0;

			ClearItems(periodComboBox.Items);
			AddItem(periodComboBox.Items, GetAllText());
			// The period entries come from one string split at each '|'. For example, text "A|B"
			// adds two entries after "all", making three items in total.
			AddItemRange(periodComboBox.Items, SplitText(GetPeriodOptions(), new char[] { '|' }));
			periodComboBox.SelectedIndex = 0;

			// DateTimePicker uses CustomFormat only while Format is Custom, so this call must stay
			// in place for the next line to take effect.
			SetPickerFormat(startDatePicker, DateTimePickerFormat.Custom);
			SetCustomFormat(startDatePicker, GetDateFormat());
			// DateTime.Now includes the time of day. The picker shows only what the format string
			// shows, but Value keeps the full time.
			startDatePicker.Value = DateTime.Now;

			ClearItems(statusComboBox.Items);
			AddItem(statusComboBox.Items, GetAllText());
			AddItemRange(statusComboBox.Items, SplitText(GetStatusOptions(), new char[] { '|' }));
			statusComboBox.SelectedIndex = 0;

			ClearItems(optionComboBox.Items);
			AddItem(optionComboBox.Items, GetAllText());
			AddItemRange(optionComboBox.Items, SplitText(GetOptionItems(), new char[] { '|' }));
			optionComboBox.SelectedIndex = 0;

			List<KeyValuePair<int, string>> operators = new List<KeyValuePair<int, string>>();
			// The current operator goes first, keyed by the operator id converted through ToInt
			// and labelled with Config.UserName. Unlike the other bound boxes, this one has no
			// "all" entry, so index 0 selects the current operator.
			operators.Add(new KeyValuePair<int, string>(ToInt(PublicClass.OperatorID), Config.UserName));
			foreach (KeyValuePair<int, OperatorItem> op in GlobalHelper.AllOperators)
			{
				// The current operator is already in the list, so this skip keeps it from
				// appearing twice.
				if (op.Key == ToInt(PublicClass.OperatorID))
				{
					continue;
				}
				operators.Add(new KeyValuePair<int, string>(op.Key, (string)GetOperatorName(op.Value)));
			}
			SetDisplayMember(operatorComboBox, GetResourceText(34204));
			SetValueMember(operatorComboBox, GetResourceText(16208));
			SetDataSource(operatorComboBox, operators);
			operatorComboBox.SelectedIndex = 0;

			List<KeyValuePair<int, string>> categories = new List<KeyValuePair<int, string>>();
			// Key 0 is paired with the "all" text and is always at index 0.
			categories.Add(new KeyValuePair<int, string>(0, GetAllText()));
			if (GlobalHelper.Categorys != null)
			{
				foreach (KeyValuePair<int, DictionaryItem> category in GlobalHelper.Categorys)
				{
					categories.Add(new KeyValuePair<int, string>(category.Key, (string)GetDictionaryName(category.Value)));
				}
			}
			SetDisplayMember(categoryComboBox, GetResourceText(34204));
			SetValueMember(categoryComboBox, GetResourceText(16208));
			SetDataSource(categoryComboBox, categories);
			categoryComboBox.SelectedIndex = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTab(object P_0, object P_1)
		{
			((TabControl)P_0).SelectedTab = (TabPage)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object P_0, bool P_1)
		{
			((Control)P_0).Enabled = P_1;
		}

		/// <summary>
		/// Returns the string-table entry for the given id. The log prefix and the binding member
		/// names above are read through this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceText(int P_0)
		{
			return StringTable.StringLookup.GetString(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareStrings(object P_0, object P_1)
		{
			return string.Compare((string)P_0, (string)P_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPermission(Permission P_0, Permission P_1)
		{
			return PermissionHelper.CheckPermission(P_0, P_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object P_0, bool P_1)
		{
			((Control)P_0).Visible = P_1;
		}

		/// <summary>
		/// Starts the Action asynchronously through delegate BeginInvoke and returns the resulting
		/// IAsyncResult as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BeginInvokeAction(object P_0, object P_1, object P_2)
		{
			return ((Action)P_0).BeginInvoke((AsyncCallback)P_1, P_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object P_0)
		{
			return ((Control)P_0).Controls;
		}

		/// <summary>
		/// Control.ControlCollection derives from ArrangedElementCollection, so this method accepts
		/// the value returned by GetControls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildEnumerator(object P_0)
		{
			return ((ArrangedElementCollection)P_0).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object P_0)
		{
			return ((IEnumerator)P_0).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlName(object P_0)
		{
			return ((Control)P_0).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object P_0, object P_1, object P_2)
		{
			return string.Concat((string)P_0, (string)P_1, (string)P_2);
		}

		/// <summary>
		/// IEnumerator starts before the first element, so MoveNext must return true before
		/// GetCurrent is read. It returns false once the collection is exhausted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object P_0)
		{
			return ((IEnumerator)P_0).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object P_0)
		{
			((IDisposable)P_0).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearControls(object P_0)
		{
			((Control.ControlCollection)P_0).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmptyString(object P_0)
		{
			return string.IsNullOrEmpty((string)P_0);
		}

		/// <summary>
		/// Unlike SplitText above, this lets the caller choose StringSplitOptions. For example,
		/// RemoveEmptyEntries turns "a||b" into two parts instead of three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object P_0, object P_1, StringSplitOptions P_2)
		{
			return ((string)P_0).Split((char[])P_1, P_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsControlKey(object P_0, object P_1)
		{
			return ((Control.ControlCollection)P_0).ContainsKey((string)P_1);
		}

		/// <summary>
		/// Integer conversion is delegated to CheckData.Check_Int, which is also how the operator
		/// ids in PopulateFilters are compared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object P_0)
		{
			return CheckData.Check_Int(P_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object P_0, bool P_1)
		{
			((Control)P_0).AutoSize = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object P_0, Color P_1)
		{
			((Control)P_0).ForeColor = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightGreenColor()
		{
			return Color.LightGreen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object P_0, Color P_1)
		{
			((Control)P_0).BackColor = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTagName(object P_0)
		{
			return ((TagItem)P_0).name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object P_0, object P_1)
		{
			((Control)P_0).Text = (string)P_1;
		}

		/// <summary>
		/// Casts to Label, so only labels can be passed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object P_0, BorderStyle P_1)
		{
			((Label)P_0).BorderStyle = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object P_0, Point P_1)
		{
			((Control)P_0).Location = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object P_0, Padding P_1)
		{
			((Control)P_0).Margin = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object P_0, Padding P_1)
		{
			((Control)P_0).Padding = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object P_0, object P_1)
		{
			((Control)P_0).Name = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object P_0, object P_1)
		{
			((Control.ControlCollection)P_0).Add((Control)P_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object P_0)
		{
			return ((ComboBox)P_0).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(object P_0)
		{
			return ((ComboBox.ObjectCollection)P_0).Count;
		}

		/// <summary>
		/// Takes a ListControl, so it works for both ComboBox and ListBox. A value of -1 clears the
		/// selection, and any other index outside the item range throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object P_0, int P_1)
		{
			((ListControl)P_0).SelectedIndex = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateValue(object P_0, DateTime P_1)
		{
			((DateTimePicker)P_0).Value = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object P_0)
		{
			return ((Control)P_0).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object P_0)
		{
			return ((string)P_0).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryFocus(object P_0)
		{
			return ((Control)P_0).Focus();
		}

		/// <summary>
		/// Returns the result of TextResources.StringResources.ResourceText7 unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentUserContext()
		{
			return TextResources.StringResources.ResourceText7();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedTab(object P_0)
		{
			return ((TabControl)P_0).SelectedTab;
		}

		/// <summary>
		/// Get and set pairs for the integer id field of BasicInfoItem, ConsumeItem,
		/// FriendCircleItem and DemandItem. The argument must be the named model type or the cast
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBasicInfoId(object P_0)
		{
			return ((BasicInfoItem)P_0).id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBasicInfoId(object P_0, int P_1)
		{
			((BasicInfoItem)P_0).id = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetConsumeId(object P_0)
		{
			return ((ConsumeItem)P_0).id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConsumeId(object P_0, int P_1)
		{
			((ConsumeItem)P_0).id = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFriendCircleId(object P_0)
		{
			return ((FriendCircleItem)P_0).id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFriendCircleId(object P_0, int P_1)
		{
			((FriendCircleItem)P_0).id = P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDemandId(object P_0)
		{
			return ((DemandItem)P_0).id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDemandId(object P_0, int P_1)
		{
			((DemandItem)P_0).id = P_1;
		}

		/// <summary>
		/// Writes the BasicInfoItem remarkname field. The nickname, wxnum and owneruin setters
		/// below follow the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRemarkName(object P_0, object P_1)
		{
			((BasicInfoItem)P_0).remarkname = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNickname(object P_0, object P_1)
		{
			((BasicInfoItem)P_0).nickname = (string)P_1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWxNum(object P_0, object P_1)
		{
			((BasicInfoItem)P_0).wxnum = (string)P_1;
		}

		/// <summary>
		/// When ValueMember is set, this returns that member of the selected item, such as an owner
		/// key or operator id from the lists built above. It returns null when nothing is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedValue(object P_0)
		{
			return ((ListControl)P_0).SelectedValue;
		}

		/// <summary>
		/// String conversion is delegated to CheckData.Check_String, for example to turn a
		/// SelectedValue into text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringValue(object P_0)
		{
			return CheckData.Check_String(P_0);
		}

		/// <summary>
		/// Pairs with ToStringValue and GetSelectedValue to copy an owner filter value into a
		/// BasicInfoItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwnerUin(object P_0, object P_1)
		{
			((BasicInfoItem)P_0).owneruin = (string)P_1;
		}
	}
}
