/*
 * Manages the main form's contact panel, chat launching and new-message alerts. Work that touches
 * the UI is packed into small context objects that carry the owner form and values, then queued
 * with BeginInvoke. ApplyLoginStatus may call VerifySession first, and VerifySession only returns
 * true when the server's JSON reply holds the expected value. NotifyNewMessage combines the
 * balloon, sound, popup and flash settings.
 */
namespace WeChat.Forms
{
	using System;
	using System.Windows.Forms;
	using Newtonsoft.Json.Linq;
	using WeChat.Code;
	using WeChat.Controls;
	using WeChat.Models;

	public partial class frmMain : Form
	{
		private void OpenChat(string uin, WXUser contact)
		{
			// Action takes no parameters, so the uin and contact ride on this context object and
			// BeginInvoke queues ShowChatForContact on the form's UI thread.
			ChatContext2 context = new ChatContext2();
			context.Owner2 = this;
			context.contact = contact;
			context.Uin = uin;
			BeginInvoke(new Action(context.ShowChatForContact));
		}

		private void OpenChatWindow(string uin)
		{
			ChatWindowContext context = new ChatWindowContext();
			context.Owner2 = this;
			context.Uin = uin;
			BeginInvoke(new Action(context.ActivateChatWindow));
		}

		private void ApplyLoginStatus(string uin)
		{
			LoginContext context = new LoginContext();
			context.Owner2 = this;
			context.Uin = uin;
			// With status 0 the session check runs synchronously on the calling thread before the
			// status update is queued.
			if (PublicClass.CurrentStatus == 0)
			{
				VerifySession(context.Uin);
			}
			BeginInvoke(new Action(context.ApplyStatusUpdate));
		}

		private WItem FindItemByName(string name)
		{
			WItem found = null;
			foreach (Control control in ContactPanel.Controls)
			{
				WItem item = control as WItem;
				// string.Compare here is case-sensitive; the first matching WItem wins, and null
				// is returned when none matches.
				if (item != null && string.Compare(item.Name, name) == 0)
				{
					found = item;
					break;
				}
			}
			return found;
		}

		private WItem GetSelectedItem()
		{
			WItem item = null;
			foreach (Control control in ContactPanel.Controls)
			{
				WItem candidate = control as WItem;
				// The loop stops at the first selected WItem.
				if (candidate != null && IsItemSelected(candidate))
				{
					item = candidate;
					break;
				}
			}
			return item;
		}

		private void RefreshContactItems()
		{
			try
			{
				foreach (Control control in ContactPanel.Controls)
				{
					// A new context per control gives each asynchronous refresh its own item
					// rather than a shared loop variable.
					ItemRefreshContext context = new ItemRefreshContext();
					context.Owner2 = this;
					context.Item = control as WItem;
					if (context.Item != null && IsItemOnline(context.Item) && string.Compare(context.Item.Name, GetStringResource(8378)) != 0)
					{
						// The item is marked offline right away; RefreshContactList then runs on a
						// thread-pool thread through the delegate's BeginInvoke.
						SetWItemOnline(context.Item, false);
						new Action(context.RefreshContactList).BeginInvoke(null, null);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the loop, so items after the failing one are left unchanged.
				LogMessage(string.Concat(GetStringResource(62888), ex.ToString()));
			}
		}

		private bool VerifySession(string uin)
		{
			bool result = false;
			try
			{
				HttpHelper httpHelper = new HttpHelper();
				// Five form keys are posted: a fixed value, the site, operator and session IDs,
				// and the uin.
				AddHttpPostKey(httpHelper, GetStringResource(5556), GetStringResource(62928));
				AddHttpPostKey(httpHelper, GetStringResource(5594), Config.SiteID);
				AddHttpPostKey(httpHelper, GetStringResource(5610), PublicClass.OperatorID);
				AddHttpPostKey(httpHelper, GetStringResource(5634), PublicClass.SessionID);
				AddHttpPostKey(httpHelper, GetStringResource(19318), uin);
				string url = string.Concat(Config.ServerURL, GetStringResource(10904));
				string text = (string)GetHttpUrl(httpHelper, url);
				if (GetHttpHasError(httpHelper))
				{
					LogMessage(string.Concat(GetStringResource(62948), GetHttpErrorMessage(httpHelper)));
				}
				else
				{
					JObject jObject = DeserializeJsonText(text) as JObject;
					if (jObject == null)
					{
						LogMessage(GetStringResource(63032));
					}
					else if (string.Compare(GetJsonValue(jObject, GetStringResource(10482)).ToString(), GetStringResource(5846)) == 0)
					{
						result = true;
					}
					else
					{
						LogMessage(string.Concat(GetStringResource(62986), text));
					}
				}
			}
			catch (Exception ex)
			{
				LogMessage(string.Concat(GetStringResource(62948), ex.ToString()));
			}
			return result;
		}

		private void NotifyNewMessage(string message)
		{
			try
			{
				// Balloon timeout in milliseconds.
				int timeout = 1000;
				string title = string.Concat(GetStateProvider(), GetStringResource(826), FetchCachedLoginState());
				bool tipShown = false;
				if (GetMsgNoticeTip())
				{
					tipShown = true;
					trayIcon.ShowBalloonTip(timeout, title, message, ToolTipIcon.Info);
				}
				string soundFile = string.Empty;
				if (GetMsgNoticeSound())
				{
					soundFile = (string)CombinePaths(GetStartupPath(), GetMsgNoticeSoundFile());
					// A sound file that does not exist is skipped silently.
					if (FileExists(soundFile))
					{
						PlayNoticeSoundFile(soundFile);
					}
				}
				// The popup takes precedence over flashing. For example, with the tip on and the
				// popup off, the balloon shows and the window flashes; with both off, nothing
				// flashes.
				if (GetMsgNoticePop())
				{
					ShowMessagePopup();
				}
				else if (tipShown)
				{
					WinAPI.FlashWindow(Handle, true);
				}
			}
			catch (Exception ex)
			{
				LogMessage(string.Concat(GetStringResource(63086), ex.ToString()));
			}
		}

		private bool IsApplicationActive()
		{
			int index = -1;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				string name = Application.OpenForms[i].Name;
				// Only the first open form whose name contains one of the three strings is
				// checked; when no form matches, the result is false.
				if (name.Contains(GetStringResource(63126)) || name.Contains(GetStringResource(63156)) || name.Contains(GetStringResource(63194)))
				{
					index = i;
					break;
				}
			}
			if (index == -1)
			{
				return false;
			}
			return WinAPI.GetActiveWindow() == Application.OpenForms[index].Handle;
		}

		private bool HasChildControls(Form form)
		{
			// Depth-first search: true as soon as this form or any form reached through
			// GetChildForms passes CheckForm, and false for an empty child list.
			if (CheckForm(form))
			{
				return true;
			}
			bool result = false;
			object[] childForms = (object[])GetChildForms(form);
			if (childForms.Length != 0)
			{
				for (int i = 0; i < childForms.Length; i++)
				{
					result = HasChildControls((Form)childForms[i]);
					if (result)
					{
						break;
					}
				}
			}
			return result;
		}
	}
}
