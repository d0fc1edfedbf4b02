/*
 * Handles each incoming group message: it works out which group member sent it, then saves
 * pictures and short videos into a dated folder for the group, or reads an amount from text and
 * records it against the member in a dated spreadsheet. The table in dataGroupMonitor is kept
 * between calls and reloaded from disk when nothing is cached or today's file does not exist yet.
 * ToFileNamePart makes nicknames usable as path parts before any folder or file name is built. Any
 * failure is caught and logged, and the message is then dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Services;

namespace WeChat.Models
{
	//微信用户
	public partial class WXUser
	{
		//消息处理
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleMessage(WXMsg vWXMsg)
		{
			try
			{
				string strWXmemberNick = ToFileNamePart(this.NickName);
				string strSendMemberNickName = string.Empty;
				string strContent = string.Empty;
				string strFromMember = null;
				WXUser stuMember = null;
				//群消息：取发送者
				if (vWXMsg.FromUserName.StartsWith((string)LookupString(8098)) && this.GroupMembers.Count > 0)
				{
					// Empty rather than null, but either way a failed sender match skips the
					// member lookup and the method returns.
					strFromMember = string.Empty;
					Match matSender = Regex.Match(vWXMsg.Content, (string)LookupString(9388), RegexOptions.IgnoreCase);
					if (matSender.Success)
					{
						strFromMember = matSender.Groups[1].Value;
						// The sender match is removed, so only the message body is left;
						// strContent stays empty for messages that are not group messages.
						strContent = Regex.Replace(vWXMsg.Content, (string)LookupString(9388), "", RegexOptions.IgnoreCase);
						strContent = strContent.Replace((string)LookupString(29780), (string)LookupString(29786));
					}
				}
				if (!string.IsNullOrEmpty(strFromMember))
				{
					stuMember = GetGroupMember(strFromMember);
				}
				// Messages from senders who are not known group members, and all messages that are
				// not group messages, stop here.
				if (stuMember == null)
				{
					return;
				}
				// The member's group display name is preferred over the nickname, and this name is
				// also the row key in the spreadsheet.
				strSendMemberNickName = !string.IsNullOrEmpty(stuMember.DisplayName) ? stuMember.DisplayName : stuMember.NickName;
				if (string.IsNullOrEmpty(strSendMemberNickName))
				{
					return;
				}
				string strSendMemberFileName = ToFileNamePart(strSendMemberNickName);
				ChatContext vChatContext = (ChatContext)GetChatContext(this.Owner);
				ChatService vChatService = this.Owner == null ? null : WeChatHelper.GetChatServiceForWXUid(this.Owner);
				if (vChatContext == null || vChatService == null)
				{
					return;
				}
				//平台下的文件夹目录
				string strPlateUserFolder = Path.Combine(Application.StartupPath, ToFileNamePart(vChatContext.CurrentUser.NickName) + @"\" + strWXmemberNick + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\");
				if (!Directory.Exists(strPlateUserFolder))
				{
					Directory.CreateDirectory(strPlateUserFolder);
				}
				//图片消息
				if (vWXMsg.MsgType == 3)
				{
					// Six characters of a new GUID keep the names distinct when one member sends
					// several pictures on the same day.
					string strFileName = (string)LookupString(1926) + Guid.NewGuid().ToString((string)LookupString(2870)).Substring(0, 6);
					string strFilePath = Path.Combine(strPlateUserFolder, (string)LookupString(30096) + strSendMemberFileName + strFileName + (string)LookupString(2454));
					if (!Directory.Exists(Path.Combine(strPlateUserFolder, (string)LookupString(30096))))
					{
						Directory.CreateDirectory(Path.Combine(strPlateUserFolder, (string)LookupString(30096)));
					}
					if (File.Exists(strFilePath))
					{
						File.Delete(strFilePath);
					}
					// The image is fetched by message id and always saved as JPEG, whatever format
					// it came in.
					Image vImage = vChatService.GetImage(vWXMsg.MsgId, false);
					vImage.Save(strFilePath, ImageFormat.Jpeg);
					return;
				}
				//小视频
				if (vWXMsg.MsgType == 43)
				{
					string sLinkFileName = (string)LookupString(1926) + Guid.NewGuid().ToString((string)LookupString(2870)).Substring(0, 6);
					string sLinkFilePath = Path.Combine(strPlateUserFolder, (string)LookupString(30114) + strSendMemberFileName + sLinkFileName + (string)LookupString(10750));
					if (!Directory.Exists(Path.Combine(strPlateUserFolder, (string)LookupString(30114))))
					{
						Directory.CreateDirectory(Path.Combine(strPlateUserFolder, (string)LookupString(30114)));
					}
					if (File.Exists(sLinkFilePath))
					{
						File.Delete(sLinkFilePath);
					}
					// The service writes the video straight to this path, and no result is checked
					// here.
					vChatService.DownLoadVideoFile(vWXMsg.MsgId, sLinkFilePath, 0);
					return;
				}
				//文本消息：取数量
				strContent = strContent.Replace((string)LookupString(30132), (string)LookupString(30138));
				Match matAmount = Regex.Match(strContent, (string)LookupString(30144), RegexOptions.IgnoreCase);
				double dMsgCount = 0d;
				if (matAmount.Success)
				{
					dMsgCount = Convert.ToDouble(matAmount.Groups[1].Value);
				}
				// A parsed zero is treated like no match, so an amount of 0 is never recorded.
				if (dMsgCount == 0d)
				{
					return;
				}
				string strUserFolder = Path.Combine(Application.StartupPath, ToFileNamePart(vChatContext.CurrentUser.NickName) + @"\" + strWXmemberNick + @"\");
				//保存文件名
				string xlspath = Path.Combine(strUserFolder, DateTime.Now.ToString("yyyy-MM-dd") + (string)LookupString(30202));
				string[] files = Directory.GetFiles(strUserFolder, (string)LookupString(30214), SearchOption.TopDirectoryOnly);
				// True when the group folder holds no matching spreadsheet or holds only today's.
				// The amount then goes into the column named by LookupString(30282); otherwise it
				// goes into the one named by LookupString(30268).
				bool isSingleFile = files.Length == 0 || (files.Length == 1 && string.Compare(Path.GetFileName(xlspath), Path.GetFileName(files[0])) == 0);
				bool isInTime = false;
				// Both hours are inclusive. With 8-20, a message at 20:59 is in time and one at
				// 21:00 is not.
				string[] hourRange = GetMonitorHours().Split(new char[] { '-' });
				int iStartHour = Convert.ToInt32(hourRange[0]);
				int iEndHour = Convert.ToInt32(hourRange[1]);
				if (DateTime.Now.Hour >= iStartHour && DateTime.Now.Hour <= iEndHour)
				{
					isInTime = true;
				}
				//载入已有数据
				if (this.dataGroupMonitor == null || !File.Exists(xlspath))
				{
					this.dataGroupMonitor = new DataGroupMonitor();
					DataTable dtLoaded = null;
					if (File.Exists(xlspath))
					{
						dtLoaded = NPOIHelper.ExcelToDataTable(xlspath, (string)LookupString(30228));
					}
					else if (files.Length != 0)
					{
						// If there is no file for today, the first spreadsheet in GetFileTime
						// order seeds the table, which carries its members forward.
						List<string> orderedFiles = files.OrderBy(GetFileTime).ToList();
						dtLoaded = NPOIHelper.ExcelToDataTable(orderedFiles[0], (string)LookupString(30228));
					}
					if (dtLoaded != null)
					{
						for (int index = 0; index < dtLoaded.Columns.Count; index++)
						{
							string sColumnName = dtLoaded.Columns[index].ColumnName;
							// Spreadsheet headers are mapped back to the table's column names, and
							// any other header is renamed to empty before the merge.
							dtLoaded.Columns[index].ColumnName = sColumnName == (string)LookupString(30244) ? (string)LookupString(158)
								: sColumnName == (string)LookupString(30252) ? (string)LookupString(30282)
								: sColumnName == (string)LookupString(30260) ? (string)LookupString(30268)
								: "";
						}
						this.dataGroupMonitor.Tables[0].Merge(dtLoaded);
					}
				}
				//更新数据库数据
				DataTable monitorTable = this.dataGroupMonitor.Tables[0];
				DataRow vMsgRow = null;
				if (isSingleFile)
				{
					// Rows.Find searches by the table's primary key, so a later amount from the
					// same member overwrites the earlier one.
					vMsgRow = monitorTable.Rows.Find(strSendMemberNickName);
					if (vMsgRow != null)
					{
						// Amounts sent outside the hours get the LookupString(30302) prefix so
						// they can be told apart in the sheet.
						vMsgRow[(string)LookupString(30282)] = isInTime ? dMsgCount.ToString() : (string)LookupString(30302) + dMsgCount.ToString();
					}
					else
					{
						vMsgRow = monitorTable.NewRow();
						vMsgRow[(string)LookupString(158)] = strSendMemberNickName;
						vMsgRow[(string)LookupString(30282)] = isInTime ? dMsgCount.ToString() : (string)LookupString(30302) + dMsgCount.ToString();
						vMsgRow[(string)LookupString(30268)] = "";
						monitorTable.Rows.Add(vMsgRow);
					}
				}
				else
				{
					vMsgRow = monitorTable.Rows.Find(strSendMemberNickName);
					if (vMsgRow != null)
					{
						vMsgRow[(string)LookupString(30268)] = isInTime ? dMsgCount.ToString() : (string)LookupString(30302) + dMsgCount.ToString();
					}
					else
					{
						vMsgRow = monitorTable.NewRow();
						vMsgRow[(string)LookupString(158)] = strSendMemberNickName;
						vMsgRow[(string)LookupString(30268)] = isInTime ? dMsgCount.ToString() : (string)LookupString(30302) + dMsgCount.ToString();
						monitorTable.Rows.Add(vMsgRow);
					}
				}
				//保存表格
				Dictionary<string, string> dicColumns = new Dictionary<string, string>();
				dicColumns.Add((string)LookupString(158), (string)LookupString(30244));
				dicColumns.Add((string)LookupString(30282), (string)LookupString(30252));
				dicColumns.Add((string)LookupString(30268), (string)LookupString(30260));
				// The whole table is rewritten to today's file after every recorded amount.
				NPOIHelper.PageSaveToXls(xlspath, this.dataGroupMonitor.Tables[0], dicColumns);
			}
			catch (Exception e)
			{
				LogMessage(@"错误异常：" + e.ToString());
			}
		}

		//名称用作文件/文件夹名的一部分
		private static string ToFileNamePart(string name)
		{
			// Null or empty names are returned unchanged.
			if (string.IsNullOrEmpty(name))
			{
				return name;
			}
			// Each invalid file-name character becomes an underscore, so "a:/b" becomes "a__b".
			string part = string.Join("_", name.Split(Path.GetInvalidFileNameChars()));
			// A name made only of dots would become a folder reference such as "..", so its dots
			// are replaced: ".." becomes "__".
			if (part.Trim('.').Length == 0)
			{
				part = part.Replace('.', '_');
			}
			return part;
		}
	}
}
