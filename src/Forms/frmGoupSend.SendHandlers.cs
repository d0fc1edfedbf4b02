using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
	public partial class frmGoupSend : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only the tick column toggles. A click on the header row gives RowIndex -1 and is
				// ignored.
				if (e.ColumnIndex != 0 || e.RowIndex == -1)
				{
					return;
				}
				DataGridViewCell cell = msgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
				bool isChecked = (bool)GetEditedFormattedCellValue(cell);
				cell.Value = !isChecked;
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49264) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendGroupMessages(object sender, EventArgs e)
		{
			try
			{
				SendContext context = new SendContext();
				context.sendOwner = this;
				context.current = BuildMessageItem();
				if (context.current == null)
				{
					return;
				}
				context.ids = new List<long>();
				for (int i = 0; i < msgGrid.Rows.Count; i++)
				{
					// Only rows whose tick cell converts to 1 are queued. Column 1 holds the group
					// message id.
					if (ValidateInt(msgGrid.Rows[i].Cells[0].Value) == 1)
					{
						context.ids.Add(Convert.ToInt64(msgGrid.Rows[i].Cells[1].Value));
					}
				}
				// The message on screen is always sent, even when its box is unticked, and it is
				// added only once so it never goes out twice.
				if (!context.ids.Contains(GetMsgId(context.current)))
				{
					context.ids.Add(GetMsgId(context.current));
				}
				string caption = (string)GetConfirmCaption();
				string text = (string)GetSendConfirmText();
				// More than one id means other ticked groups go out with the current one, so the
				// wider confirmation text is shown.
				if (context.ids.Count > 1)
				{
					text = (string)GetSendAllConfirmText();
				}
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				// The second button (No) is the default, so pressing Enter never starts a send.
				DialogResult dialogResult = MessageBox.Show(this, text, caption, buttons,
															MessageBoxIcon.Exclamation,
															MessageBoxDefaultButton.Button2);
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}
				statusLabel.Text = (string)GetSendingStatusText();
				PrepareSending();
				// The send runs on a thread-pool thread. This handler returns at once, and nothing
				// here waits for it or reads its result.
				new Action(context.SendQueuedMessages).BeginInvoke(null, null);
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49328) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowBadFans(object sender, EventArgs e)
		{
			// If a window with this name is already open, it is brought forward instead of opening
			// a second one.
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				Form form = Application.OpenForms[i];
				if (form.Name == (string)GetEntryById(36198))
				{
					form.BringToFront();
					RestoreForm(form);
					ActivateForm(form);
					return;
				}
			}
			frmBadFans badFans = new frmBadFans();
			ShowForm(badFans);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0)
				{
					return;
				}
				bool isStatusColumn = string.Compare(msgGrid.Columns[e.ColumnIndex].Name, (string)GetEntryById(49382)) == 0;
				if (!isStatusColumn)
				{
					return;
				}
				int id = ValidateInt(msgGrid.Rows[e.RowIndex].Cells[1].Value);
				GroupSendData groupSendData = (GroupSendData)LoadGroupSend(id);
				// Rows with no send data show the idle status text.
				if (groupSendData != null)
				{
					e.Value = string.Concat(GetEntryById(49396), GetSendNumber(groupSendData), GetEntryById(16146),
											GetUserCount(groupSendData.Friends), GetEntryById(42044));
				}
				else
				{
					e.Value = GetEntryById(49410);
				}
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49416) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LocateDataRow(GroupSendData data)
		{
			try
			{
				if (data == null)
				{
					return;
				}
				DataRow dataRow = groupMsgsData.GroupMsgs.Rows.Find(GetGroupSendId(data));
				if (dataRow != null)
				{
					dataRow[(string)GetEntryById(49382)] = string.Concat(GetEntryById(49396), GetSendNumber(data),
																		 GetEntryById(16146), GetUserCount(data.Friends),
																		 GetEntryById(42044));
				}
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49490) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillRowData(GroupSendData data)
		{
			try
			{
				if (data == null)
				{
					return;
				}
				string text = string.Concat(GetEntryById(49584), GetUserCount(data.Friends), GetEntryById(634));
				text = string.Concat(text, GetEntryById(49596), GetSuccessCount(data), GetEntryById(634));
				text = string.Concat(text, GetEntryById(49610), GetFailCount(data));
				DataRow dataRow = groupMsgsData.GroupMsgs.Rows.Find(GetGroupSendId(data));
				if (dataRow != null)
				{
					dataRow[(string)GetEntryById(49382)] = GetEntryById(49410);
					dataRow[(string)GetEntryById(49044)] = text;
				}
				// The row is updated first. The server post comes last, so a failed post leaves
				// the grid showing the summary.
				PostMessageToServer(text, GetGroupSendId(data));
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49624) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PostMessageToServer(string message, int groupMsgId)
		{
			try
			{
				// Ids of zero or below are never posted.
				if (groupMsgId <= 0)
				{
					return;
				}
				HttpHelper helper = new HttpHelper();
				SetPostMode(helper, 2);
				SetHandleCookies(helper, false);
				SetKeepAlive(helper, true);
				SetHttpTimeout(helper, 60);
				AddPostParameter(helper, GetEntryById(5556), GetEntryById(49714));
				AddPostParameter(helper, GetEntryById(5968), groupMsgId.ToString());
				AddPostParameter(helper, GetEntryById(49044), message);
				string url = string.Concat(new string[]
				{
					Config.ServerURL, (string)GetEntryById(49750), Config.SiteID, (string)GetEntryById(49804),
					PublicClass.OperatorID, (string)GetEntryById(49832), PublicClass.SessionID
				});
				FetchUrl(helper, url);
				bool success = true;
				if (GetHttpError(helper))
				{
					success = false;
				}
				string header = string.Empty;
				if (success)
				{
					header = (string)GetNamedValue(GetResponseHeaders(GetWebResponse(helper)), GetEntryById(10482));
					// A reply counts as sent only if the header value ends with the expected
					// suffix. A failure is only logged and never retried.
					if (string.IsNullOrEmpty(header) || !header.EndsWith((string)GetEntryById(5846)))
					{
						success = false;
					}
				}
				if (!success)
				{
					LogMessage(GetEntryById(49858));
				}
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(49938) + ex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshSendState(object sender, EventArgs e)
		{
			try
			{
				GroupMsgItem currentRow = BuildMessageItem();
				if (currentRow == null)
				{
					return;
				}
				// With no send running for this message, the button is just disabled and no prompt
				// is shown.
				if (!IsSendRunning(GetMsgId(currentRow)))
				{
					cancelButton.Enabled = false;
					return;
				}
				string caption = (string)GetConfirmCaption();
				string text = (string)GetStopConfirmText();
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult dialogResult = MessageBox.Show(this, text, caption, buttons,
															MessageBoxIcon.Exclamation,
															MessageBoxDefaultButton.Button2);
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}
				StopGroupSend(GetMsgId(currentRow));
				DataRow dataRow = groupMsgsData.GroupMsgs.Rows.Find(GetMsgId(currentRow));
				if (dataRow != null)
				{
					dataRow[(string)GetEntryById(49382)] = GetEntryById(49410);
				}
				cancelButton.Enabled = false;
			}
			catch (Exception ex)
			{
				LogMessage(GetEntryById(50000) + ex.ToString());
			}
		}
	}
}
