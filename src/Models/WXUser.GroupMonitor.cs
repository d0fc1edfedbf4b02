using System;
using System.IO;
using System.Collections.Generic;

using System.Linq;

using System.Drawing;
using System.Drawing.Imaging;
using System.Data;

using WeChat.Services;
using WeChat.Code;
using System.Text.RegularExpressions;

using WeChat.DS;

namespace WeChat.Models
{
    public partial class WXUser
    {
        private void HandleIncomingMessage(WXMsg msg)
        {
            try
            {
                string me = NickName;
                string content = string.Empty;
                WXUser mem = null;

                if (((string)GetMsgFromUserName(msg)).StartsWith(GetResourceString(8098)) && this.GroupMembers.Count > 0)
                {
                    string mname = string.Empty;
                    Match match = Regex.Match(msg.Content, GetResourceString(9388), RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        mname = match.Groups[1].Value;
                        content = Regex.Replace(msg.Content, GetResourceString(9388), "", RegexOptions.IgnoreCase);
                        content = content.Replace(GetResourceString(29198), GetResourceString(29204));
                    }
                    if (!string.IsNullOrEmpty(mname))
                        mem = GetGroupMember(mname);
                }

                if (mem == null)
                    return;

                // The name is both the row key and part of media file names. A member with neither
                // a display name nor a nickname is skipped.
                string speaker = (string)GetUserDisplayName(mem);
                if (string.IsNullOrEmpty(speaker))
                    speaker = mem.NickName;
                if (string.IsNullOrEmpty(speaker))
                    return;

                ChatContext context = GlobalContext.GetChatContext(this.Owner);
                ChatService service = (ChatService)ResolveService(this.Owner);
                if (context == null || service == null)
                    return;

                string sep = GetResourceString(396);
                // The media folder is per account, chat and date, using the same format as the
                // sheet name.
                string dir = Path.Combine(PathUtils.WxDataPath, string.Concat(new string[] { context.me.NickName, sep, me, sep, DateTime.Now.ToString(GetResourceString(29498)), sep }));
                if (!IsPathInsideFolder(PathUtils.WxDataPath, dir))
                    return;
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                if (msg.Type == 3)
                {
                    // The first six characters of a new Guid keep names apart. Any clash is
                    // overwritten by the delete below.
                    string imgName = GetResourceString(1926) + Guid.NewGuid().ToString(GetResourceString(2870)).Substring(0, 6);
                    string imgPath = Path.Combine(dir, string.Concat(GetResourceString(29514), speaker, imgName, GetResourceString(2454)));
                    // The speaker's display name goes into the file name, so it may hold path
                    // segments. Any result that leaves dir is dropped silently.
                    if (!IsPathInsideFolder(dir, imgPath))
                        return;
                    if (!Directory.Exists(Path.Combine(dir, GetResourceString(29514))))
                        Directory.CreateDirectory(Path.Combine(dir, GetResourceString(29514)));
                    if (File.Exists(imgPath))
                        File.Delete(imgPath);
                    using (Image image = (Image)GetMsgImage(service, msg.MSGID, false))
                        image.Save(imgPath, ImageFormat.Jpeg);
                    return;
                }

                if (msg.Type == 43)
                {
                    string videoName = GetResourceString(1926) + Guid.NewGuid().ToString(GetResourceString(2870)).Substring(0, 6);
                    string savePath = Path.Combine(dir, string.Concat(GetResourceString(29532), speaker, videoName, GetResourceString(10750)));
                    if (!IsPathInsideFolder(dir, savePath))
                        return;
                    if (!Directory.Exists(Path.Combine(dir, GetResourceString(29532))))
                        Directory.CreateDirectory(Path.Combine(dir, GetResourceString(29532)));
                    if (File.Exists(savePath))
                        File.Delete(savePath);
                    service.DownLoadVideoFile(msg.MSGID, savePath, 0);
                    return;
                }

                content = content.Replace(GetResourceString(29550), GetResourceString(29556));
                Match numMatch = Regex.Match(content, GetResourceString(29562), RegexOptions.IgnoreCase);
                double value = 0d;
                if (numMatch.Success)
                    value = CheckDoubleValue(numMatch.Groups[1].Value);
                // A message with no numeric match, or whose number converts to 0, records nothing.
                if (value == 0d)
                    return;

                // The spreadsheets sit one level above the dated media folder. That folder was
                // created above, so this parent exists.
                dir = Path.Combine(PathUtils.WxDataPath, string.Concat(context.me.NickName, sep, me, sep));
                string file = Path.Combine(dir, DateTime.Now.ToString(GetResourceString(29498)) + GetResourceString(29620));
                string[] files = Directory.GetFiles(dir, GetResourceString(29632), SearchOption.TopDirectoryOnly);

                bool firstFile = false;
                // firstFile is true when no sheet exists yet, or when the only sheet is this one.
                // In that case the value goes into column 29700; otherwise it goes into 29686.
                if (files.Length == 0 || (files.Length == 1 && string.Compare(Path.GetFileName(file), Path.GetFileName(files[0])) == 0))
                    firstFile = true;

                bool inTime = false;
                string[] span = Convert.ToString(GetGroupMonitorTimeSpan()).Split(new char[] { '-' });
                int startHour = Convert.ToInt32(span[0]);
                int endHour = Convert.ToInt32(span[1]);
                // Both bounds are whole hours and inclusive. With "8-18", everything from 8:00
                // through 18:59 counts as in time. The setting must be "start-end", or the parse
                // throws into the catch below.
                if (DateTime.Now.Hour >= startHour && DateTime.Now.Hour <= endHour)
                    inTime = true;

                // The cached data is rebuilt when this file does not exist yet. It is then seeded
                // from the first existing sheet by sort key, so earlier rows carry over.
                if (groupMonitorData == null || !File.Exists(file))
                {
                    groupMonitorData = new DataGroupMonitor();
                    DataTable table = null;
                    if (File.Exists(file))
                        table = (DataTable)ReadExcelToDataTable(file, GetResourceString(29646));
                    else if (files.Length != 0)
                    {
                        List<string> sorted = files.OrderBy(SortKeyCache.Instance.GetSortKey).ToList();
                        table = (DataTable)ReadExcelToDataTable(sorted[0], GetResourceString(29646));
                    }

                    if (table != null)
                    {
                        // Sheet headers are mapped to internal column names. hashSheet below maps
                        // them back on save, so keep both in sync.
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            string col = table.Columns[i].ColumnName;
                            table.Columns[i].ColumnName = col == GetResourceString(29662) ? GetResourceString(158)
                                : col == GetResourceString(29670) ? GetResourceString(29700)
                                : col == GetResourceString(29678) ? GetResourceString(29686) : "";
                        }
                        ((DataTable)GetMonitorData(groupMonitorData)).Merge(table);
                    }
                }

                DataTable data = (DataTable)GetMonitorData(groupMonitorData);
                string text = inTime ? value.ToString() : GetResourceString(29720) + value.ToString();
                DataRow nr = (DataRow)FindMonitorByName(data, speaker);
                if (firstFile)
                {
                    if (nr != null)
                        nr[GetResourceString(29700)] = text;
                    else
                    {
                        nr = (DataRow)CreateMonitorRow(data);
                        nr[GetResourceString(158)] = speaker;
                        nr[GetResourceString(29700)] = text;
                        nr[GetResourceString(29686)] = "";
                        data.Rows.Add(nr);
                    }
                }
                else
                {
                    if (nr != null)
                        nr[GetResourceString(29686)] = text;
                    else
                    {
                        nr = (DataRow)CreateMonitorRow(data);
                        nr[GetResourceString(158)] = speaker;
                        nr[GetResourceString(29686)] = text;
                        data.Rows.Add(nr);
                    }
                }

                Dictionary<string, string> hashSheet = new Dictionary<string, string>();
                hashSheet.Add(GetResourceString(158), GetResourceString(29662));
                hashSheet.Add(GetResourceString(29700), GetResourceString(29670));
                hashSheet.Add(GetResourceString(29686), GetResourceString(29678));
                NPOIHelper.PageSaveToXls(file, data, hashSheet);
            }
            catch (Exception em)
            {
                // Every failure, whether IO, parsing or image, is shown to the user, and this
                // message is then dropped.
                MessageTip.ShowError(string.Format("保存聊天记录失败, 原因:{0}", em.ToString()) );
            }
        }

        private static bool IsPathInsideFolder(string baseDir, string path)
        {
            // The trailing separator keeps a sibling folder that shares the prefix from passing.
            // For example, "C:\d\a" becomes "C:\d\a\", so "C:\d\ab\x.jpg" fails. The ignore-case
            // comparison matches Windows path rules.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
