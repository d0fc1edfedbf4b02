using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using WeChat.Services;

namespace WeChat.Controls
{
	public partial class WList : UserControl
	{
		private void OnSearchTextChanged(object sender, EventArgs e)
		{
			try
			{
				bool hasKeyword = false;
				// Text equal to the shared resource string, or text that becomes empty after
				// DL12TTohhyPvU1U71isA, counts as no keyword.
				if (CompareStrings(GetControlText(searchBox), GetSharedResource()) != 0 && !IsEmptyText(DL12TTohhyPvU1U71isA(GetControlText(searchBox))))
				{
					// A keyword alone is not enough: with El2caclQSUO null the search list is
					// hidden instead.
					hasKeyword = El2caclQSUO != null;
				}
				if (hasKeyword)
				{
					// Clear first, or matches for the previous keyword would stay above the new
					// ones.
					ClearItems(GetListItems(searchList));
					EjduPwohGxfQHDgmmycd(GetListItems(searchList), Wu1umvohAJYXk7LF8YcA(El2caclQSUO.Search_Contact_All_Format((string)DL12TTohhyPvU1U71isA(GetControlText(searchBox)))));
					searchList.SearhKeyWord = (string)DL12TTohhyPvU1U71isA(GetControlText(searchBox));
					SetControlVisible(searchList, true);
					spPbfPohaKSBZD7WeOVi(searchList);
				}
				else
				{
					// Resetting the keyword keeps a hidden list from holding a stale one.
					searchList.SearhKeyWord = string.Empty;
					SetControlVisible(searchList, false);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown, so a failed search never escapes the event
				// handler.
				LogMessage(SNgpeKooekes7g3pFfdA(BoxInt(151990), ex.ToString()));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are freed only when disposing. base.Dispose always runs.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponents()
		{
			headerPanel = new Panel();
			statusLabel = new Label();
			qubcai3PsH1 = new Panel();
			listPanel = new Panel();
			searchPanel = new Panel();
			searchBox = new TextBox();
			rightTabButton = new WTabButton();
			leftTabButton = new WTabButton();
			bbdjotohJAnOoBkJxfWQ(headerPanel);
			bbdjotohJAnOoBkJxfWQ(qubcai3PsH1);
			bbdjotohJAnOoBkJxfWQ(searchPanel);
			XY7iMUohv8IFKWTHxJnr(this);
			AddControl(GetControls(headerPanel), statusLabel);
			AddControl(GetControls(headerPanel), rightTabButton);
			AddControl(GetControls(headerPanel), leftTabButton);
			SetControlDock(headerPanel, DockStyle.Top);
			EstB1PohYpj4Q3c9A18X(headerPanel, new Point(0, 0));
			zU5Rp8ohbmA1asfMsRN5(headerPanel, BoxInt(30136));
			lnLw1ZohOZS3i3Qqs96k(headerPanel, new Size(200, 37));
			SetTabIndex(headerPanel, 0);
			cxoH92oh7Gia2LduGuLM(statusLabel, W1hTwkohnNuTOo3RjAVa());
			SetControlDock(statusLabel, DockStyle.Bottom);
			// The 1-pixel line sits at the bottom of the 37-high header: 37 - 1 = 36.
			EstB1PohYpj4Q3c9A18X(statusLabel, new Point(0, 36));
			zU5Rp8ohbmA1asfMsRN5(statusLabel, BoxInt(32094));
			lnLw1ZohOZS3i3Qqs96k(statusLabel, new Size(200, 1));
			SetTabIndex(statusLabel, 2);
			// The same rule applies here: searchPanel is added after listPanel, so the search
			// strip sits above the list.
			AddControl(GetControls(qubcai3PsH1), listPanel);
			AddControl(GetControls(qubcai3PsH1), searchPanel);
			SetControlDock(qubcai3PsH1, DockStyle.Fill);
			EstB1PohYpj4Q3c9A18X(qubcai3PsH1, new Point(0, 37));
			zU5Rp8ohbmA1asfMsRN5(qubcai3PsH1, BoxInt(151068));
			// The 37-high header plus this 441 makes up the control's 478.
			lnLw1ZohOZS3i3Qqs96k(qubcai3PsH1, new Size(200, 441));
			SetTabIndex(qubcai3PsH1, 1);
			SetControlDock(listPanel, DockStyle.Fill);
			EstB1PohYpj4Q3c9A18X(listPanel, new Point(0, 23));
			iYOMSkohUoLsO5L1DhWX(listPanel, new Padding(0));
			zU5Rp8ohbmA1asfMsRN5(listPanel, BoxInt(151086));
			// The 23-high search strip plus this 418 makes up the parent's 441.
			lnLw1ZohOZS3i3Qqs96k(listPanel, new Size(200, 418));
			SetTabIndex(listPanel, 0);
			AddControl(GetControls(searchPanel), searchBox);
			SetControlDock(searchPanel, DockStyle.Top);
			EstB1PohYpj4Q3c9A18X(searchPanel, new Point(0, 0));
			iYOMSkohUoLsO5L1DhWX(searchPanel, new Padding(0));
			zU5Rp8ohbmA1asfMsRN5(searchPanel, BoxInt(152048));
			lnLw1ZohOZS3i3Qqs96k(searchPanel, new Size(200, 23));
			SetTabIndex(searchPanel, 1);
			SetControlDock(searchBox, DockStyle.Top);
			EstB1PohYpj4Q3c9A18X(searchBox, new Point(0, 0));
			zU5Rp8ohbmA1asfMsRN5(searchBox, BoxInt(48232));
			lnLw1ZohOZS3i3Qqs96k(searchBox, new Size(200, 21));
			SetTabIndex(searchBox, 100);
			cFqPN1oh0r1HFvNwcmCm(searchBox, new EventHandler(OnSearchTextChanged));
			UkkJLjoh1TaT2tI4pIIf(searchBox, new EventHandler(CWUcqPbx3Fr));
			Pnpo7fohtQjVr4GgptTY(searchBox, new EventHandler(dnlcqTRrmjV));
			ifF4xGohMmmAQMdnVx6Y(searchBox, new MouseEventHandler(K7lcq96CFdg));
			NLywIaohgCT9JaXPydfb(rightTabButton, rCtxd3oh4wCyaLoRuRNn());
			// The left button covers 19 to 96, so this one starts after a 7-pixel gap and ends at
			// 180.
			EstB1PohYpj4Q3c9A18X(rightTabButton, new Point(103, 4));
			iYOMSkohUoLsO5L1DhWX(rightTabButton, new Padding(0));
			zU5Rp8ohbmA1asfMsRN5(rightTabButton, BoxInt(152070));
			lnLw1ZohOZS3i3Qqs96k(rightTabButton, new Size(77, 32));
			SetTabIndex(rightTabButton, 1);
			SetTabSelected(rightTabButton, false);
			SetTabText(rightTabButton, BoxInt(151132));
			RWSDZZohk4NeJqQydwoj(rightTabButton, new EventHandler(g6OcqkTtk7F));
			NLywIaohgCT9JaXPydfb(leftTabButton, rCtxd3oh4wCyaLoRuRNn());
			EstB1PohYpj4Q3c9A18X(leftTabButton, new Point(19, 4));
			iYOMSkohUoLsO5L1DhWX(leftTabButton, new Padding(0));
			zU5Rp8ohbmA1asfMsRN5(leftTabButton, BoxInt(151142));
			lnLw1ZohOZS3i3Qqs96k(leftTabButton, new Size(77, 32));
			SetTabIndex(leftTabButton, 1);
			SetTabSelected(leftTabButton, false);
			SetTabText(leftTabButton, BoxInt(151132));
			RWSDZZohk4NeJqQydwoj(leftTabButton, new EventHandler(WNvcqVBTvQv));
			CcoyXoohREgMqjlaqU6q(this, new SizeF(6f, 12f));
			tea62hohcFZ5wsHHmrw7(this, AutoScaleMode.Font);
			cxoH92oh7Gia2LduGuLM(this, BvGNWTohQbgxl3XNPyYt());
			// Order matters: the control added last is docked first, so headerPanel takes its top
			// strip before qubcai3PsH1 fills the rest. Swapping them would put the fill panel
			// under the header.
			AddControl(GJbOrCohqKLRKsP2lsNq(this), qubcai3PsH1);
			AddControl(GJbOrCohqKLRKsP2lsNq(this), headerPanel);
			HBJ2h4ohPKrbrmnyxJOc(this, BoxInt(152092));
			R4sfk0ohs6kmHFBXe8C8(this, new Size(200, 478));
			nv3s2Ioh2kwWrNhuOIyY(headerPanel, false);
			nv3s2Ioh2kwWrNhuOIyY(qubcai3PsH1, false);
			nv3s2Ioh2kwWrNhuOIyY(searchPanel, false);
			gbcRFSohN2fe9PJZohR1(searchPanel);
			pt5WWaohdSsORM48moBS(this, false);
		}

		private void LoadContactsOnWorker()
		{
			try
			{
				// Both queries run before anything is posted. If either throws, the error is
				// logged and the screen is not updated.
				ContactLoadState state = new ContactLoadState();
				state.aon = this;
				state.contactFormat = El2caclQSUO.Get_Contact_All_Format(false);
				state.latest = El2caclQSUO.GetLatestContacts();
				// The results reach the screen only through state.aoo, and this call does not wait
				// for it to run.
				BeginInvokeOnControl(this, new Action(state.aoo));
			}
			catch (Exception ex)
			{
				LogMessage(SNgpeKooekes7g3pFfdA(BoxInt(151458), ex.ToString()));
			}
		}

		private void RefreshLatestContacts()
		{
			try
			{
				LatestRefreshState state = new LatestRefreshState();
				state.aov = this;
				// Only the recent chats are reloaded here. The full contact list stays as it is.
				state.latest = El2caclQSUO.GetLatestContacts();
				BeginInvokeOnControl(this, new Action(state.aow));
			}
			catch (Exception ex)
			{
				LogMessage(SNgpeKooekes7g3pFfdA(BoxInt(151748), ex.ToString()));
			}
		}

		internal static object CombineDelegates(object first, object second)
		{
			// If either argument is null, the other one is returned. Delegates of different types
			// cause an ArgumentException.
			return Delegate.Combine((Delegate)first, (Delegate)second);
		}

		internal static object RemoveDelegate(object source, object value)
		{
			// This removes the last match of value. It returns null once the list is empty.
			return Delegate.Remove((Delegate)source, (Delegate)value);
		}

		internal static void ClearCachedState()
		{
			App.Bootstrap.Loader.Warmup();
		}

		internal static object GetSharedResourceA()
		{
			return Localization.ResourceStrings.Text008();
		}

		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void AddToolStripItemClick(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static int AddToolStripItem(object items, object item)
		{
			// This returns the index the item was placed at.
			return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
		}

		internal static object GetSharedResourceB()
		{
			return Localization.ResourceStrings.Text133();
		}

		internal static object GetSharedResourceC()
		{
			return Localization.ResourceStrings.Text168();
		}

		internal static object GetSharedResourceD()
		{
			return Localization.ResourceStrings.Text034();
		}

		internal static object GetSharedResourceE()
		{
			return Localization.ResourceStrings.Text068();
		}

		internal static object GetResourceObject()
		{
			return WeChat.Properties.Resources.o5ycN3CJw3();
		}

		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling scaling)
		{
			((ToolStripItem)item).ImageScaling = scaling;
		}

		internal static object GetSharedResourceF()
		{
			return Localization.ResourceStrings.Ne8p2jEFPR();
		}

		internal static object GetSharedResourceG()
		{
			return Localization.ResourceStrings.Text064();
		}

		internal static object GetSharedResourceH()
		{
			return Localization.ResourceStrings.Text023();
		}

		internal static void AddDropDownOpeningHandler(object dropDown, object handler)
		{
			((ToolStripDropDown)dropDown).Opening += (System.ComponentModel.CancelEventHandler)handler;
		}

		internal static void SetControlDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}
	}
}
