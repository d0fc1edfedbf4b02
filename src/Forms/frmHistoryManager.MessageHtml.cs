/*
 * Builds the chat-history view as HTML. Each call to AppendMessageHtml turns one message into a
 * fragment chosen by its type code, picks a sender name, wraps both in fixed markup, and reloads
 * the whole accumulated document into HtmlView. That markup is kept in DocumentHtml, which starts
 * from TemplateHtml on the first append and is emptied by ClearDocumentText, which shows a
 * placeholder page instead. The constructor seeds the paging, filter and cache fields before
 * InitializeComponent, then adds two date pickers to the toolbar and sets up a hidden second pair
 * with the same month limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmHistoryManager : Form
    {
        /// <summary>
        /// Renders one message and appends it to the page. With AppendPrev false, a missing
        /// SelectedUser or PeerUser ends the call with nothing shown. With AppendPrev true,
        /// rendering goes on without them, the name is looked up in UserItemsById, and the owner,
        /// row id and sender id are added to the wrapper. Any exception is caught and logged rather
        /// than passed to the caller.
        /// </summary>
        private void AppendMessageHtml(MsgItem message, bool AppendPrev)
        {
            try
            {
                string contentHtml = string.Empty;
                if (SelectedUser == null || PeerUser == null)
                {
                    if (!AppendPrev) return;
                }

                string name = string.Empty;

                if (GetMsgType(message) == 1)
                {
                    contentHtml = (string)GetMsgContent(message);
                    // The text is HTML-encoded before line breaks are converted, so the break
                    // markup added afterwards is not escaped.
                    contentHtml = (string)ConvertLineBreaksToHtml(WebUtility.HtmlEncode(contentHtml));
                }
                else if (GetMsgType(message) == 3)
                {
                    contentHtml = "[图片]";
                    // The default thumbnail is the message id plus "_s.jpg" in the image cache.
                    // When the content itself names a picture, the placeholder prefix is removed
                    // and the rest is the file name, so "[图片]abc.jpg" maps to abc.jpg in the
                    // cache.
                    string image_url = Path.Combine((string)GetCacheImageDir(), GetMsgId(message) + "_s.jpg");
                    if (IsPictureContent(GetMsgContent(message)))
                    {
                        image_url = Path.Combine((string)GetCacheImageDir(), ((string)GetMsgContent(message)).Replace("[图片]", ""));
                    }
                    if (File.Exists(image_url))
                    {
                        string string_image = "";
                        // The image is re-encoded as JPEG whatever its file format and embedded as
                        // a base64 data URI. Both the image and the stream are disposed on
                        // leaving, so the cache file does not stay locked.
                        using (System.Drawing.Image image = System.Drawing.Image.FromFile(image_url))
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            image.Save(memoryStream, ImageFormat.Jpeg);

                            string base64 = Convert.ToBase64String(memoryStream.ToArray());
                            string_image = "data:image/jpeg;base64," + base64;

                            contentHtml = string.Concat(BoxInt32(64058), GetMsgId(message), BoxInt32(64080), string_image, BoxInt32(12488));

                            // A second cached file for the same id adds an extra fragment that
                            // carries the id.
                            bool image_exist = File.Exists(Path.Combine((string)GetCacheImageDir(), GetMsgId(message) + (string)BoxInt32(10630)));
                            if (image_exist)
                            {
                                contentHtml = contentHtml + BoxInt32(64098) + GetMsgId(message) + BoxInt32(65352);
                            }
                            contentHtml = contentHtml + BoxInt32(64230);
                        }
                    }
                    else
                    {
                        // With no cached file the plain placeholder stays, unless the site
                        // permission has Bit1, in which case the image is referenced through its
                        // site URL.
                        contentHtml = "[图片]";
                        if (HasSitePermission((SitePermission)Config.SitePermission, SitePermission.Bit1))
                        {
                            contentHtml = string.Concat(BoxInt32(64058), GetMsgId(message), BoxInt32(64080), GetSiteMsgImageUrl(GetMsgId(message)), BoxInt32(12488));
                            if (File.Exists(Path.Combine((string)GetCacheImageDir(), GetMsgId(message) + (string)BoxInt32(10630))))
                            {
                                contentHtml = contentHtml + BoxInt32(64098) + GetMsgId(message) + BoxInt32(64166);
                            }
                            else
                            {
                                // With no second cached file, the URL-encoded site URL goes into
                                // the markup instead of the id.
                                contentHtml = contentHtml + BoxInt32(64302) + UrlEncodeText(GetSiteMsgImageUrl(GetMsgId(message))) + BoxInt32(64376);
                            }
                            contentHtml = contentHtml + BoxInt32(64230);
                        }
                    }
                }
                else if (GetMsgType(message) == 34)
                {
                    contentHtml = "[语音]";
                    string filepath = Path.Combine((string)GetCacheVoiceDir(), GetMsgId(message) + ".mp3");

                    // The voice link appears when an mp3 named by the id is cached or Bit5 is
                    // granted. The link holds only the id in its file attribute, and its icon is
                    // an embedded base64 image.
                    if (File.Exists(filepath) || HasSitePermission((SitePermission)Config.SitePermission, SitePermission.Bit5))
                    {
                        contentHtml = "<a class=\"msg-voice\" file=\"" + GetMsgId(message) + "\" href=\"javascript:void(0);\"><img src=\"" + GlobalHelper.voice_guest_base64 + "\" width=40 height=40></a>";
                    }
                }
                else if (GetMsgType(message) == 49)
                {
                    // Only app subtype 2000 shows its content, encoded as text. Every other
                    // subtype shows the card placeholder.
                    if (GetAppMsgType(message) == 2000)
                    {
                        contentHtml = WebUtility.HtmlEncode((string)GetMsgContent(message));
                    }
                    else
                    {
                        contentHtml = "[卡片消息]";
                    }
                }
                else if (GetMsgType(message) == 62 || GetMsgType(message) == 43)
                {
                    // Types 62 and 43 both show the video placeholder and load nothing.
                    contentHtml = "[视频]";
                }
                else if (GetMsgType(message) == 53)
                {
                    contentHtml = (string)GetStoredValueOne();
                }
                else if (GetMsgType(message) == 10000 || GetMsgType(message) == 10002)
                {
                    // For these two types the content goes in as markup. Only that exact re-edit
                    // link is stripped, ignoring case.
                    contentHtml = Regex.Replace((string)GetMsgContent(message), "<a href=\"weixin://revokemsg\">重新编辑</a>", "", RegexOptions.IgnoreCase);
                }
                else
                {
                    contentHtml = (string)GetStoredValueTwo();
                }

                // This is the default name. Below it is replaced in every case except an unknown
                // sender when AppendPrev is true.
                name = (string)GetStoredValueThree();
                if (!AppendPrev)
                {
                    // Order of preference: the group-user name, then PeerUser's remark name, then
                    // PeerUser's nickname.
                    name = !string.IsNullOrEmpty((string)GetMsgGroupUser(message)) ? (string)GetMsgGroupUser(message) : (!string.IsNullOrEmpty((string)GetUserRemarkName(PeerUser)) ? (string)GetUserRemarkName(PeerUser) : (string)GetUserNickName(PeerUser));
                }
                else
                {
                    // UserItemsById is null after construction, so it must be assigned before any
                    // append with AppendPrev true.
                    if (UserItemsById.ContainsKey(GetMsgFromUserId(message)))
                    {
                        var userItem = UserItemsById[GetMsgFromUserId(message)];
                        name = !string.IsNullOrEmpty((string)GetMsgGroupUser(message)) ? (string)GetMsgGroupUser(message) : (!string.IsNullOrEmpty((string)GetUserRemarkName(userItem)) ? (string)GetUserRemarkName(userItem) : (string)GetUserNickName(userItem));
                    }
                    else
                    {
                        // The sender lookup is queued through BeginInvokeAction and not awaited,
                        // so this message keeps the default name.
                        BeginInvokeAction(new Action(() => LoadMessageUser(message)), null, null);
                        name = (string)GetStoredValueThree();
                    }
                }

                string htmlBody = (string)BoxInt32(65414);
                // These two types get a simpler wrapper with no sender name and no time.
                if (GetMsgType(message) == 10000 || GetMsgType(message) == 10002)
                {
                    htmlBody = htmlBody + BoxInt32(64726) + contentHtml + BoxInt32(64870);
                }
                else
                {
                    // The message's create time is read as DateTime ticks.
                    htmlBody = string.Concat(
                        htmlBody,
                        BoxInt32(65552),
                        !AppendPrev ? "" : string.Concat(BoxInt32(64972), GetMsgOwner(message), BoxInt32(65046), GetMsgRowId(message), BoxInt32(65046), GetMsgFromUserId(message), BoxInt32(65056)),
                        BoxInt32(65068),
                        WebUtility.HtmlEncode(name),
                        BoxInt32(65148),
                        new DateTime(GetMsgCreateTime(message)).ToString((string)BoxInt32(65116)),
                        BoxInt32(65164),
                        contentHtml,
                        BoxInt32(64870));
                }
                // The same closing fragment ends every body. Before the next body is added it is
                // removed from the whole document, so only one copy stays at the end. For example,
                // T+B1+X becomes T+B1+B2+X on the next append.
                htmlBody = htmlBody + BoxInt32(65224);

                // An empty document restarts from the template, so the first append after
                // ClearDocumentText brings the template back.
                if (DocumentHtml == "")
                {
                    DocumentHtml = TemplateHtml;
                }
                DocumentHtml = DocumentHtml.Replace((string)BoxInt32(65224), "") + htmlBody;

                // The whole document is reloaded on each append, so the amount loaded grows with
                // the number of messages.
                LoadHtmlContent(HtmlView, DocumentHtml, "http://localhost/");
            }
            catch (Exception e)
            {
                LogMessage("[ERROR]WriteDataToFile" + e.ToString());
            }
        }

        /// <summary>
        /// Empties DocumentHtml and shows the template followed by html. When html is null or
        /// empty, a placeholder page built from a resource image is shown instead.
        /// </summary>
        public void ClearDocumentText(string html)
        {
            DocumentHtml = "";

            if (string.IsNullOrEmpty(html))
            {
                // The resource image is encoded only the first time and kept in ImageHtml for
                // later calls.
                if (string.IsNullOrEmpty(ImageHtml))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        ((Image)GetResourceObject()).Save(memoryStream, ImageFormat.Png);
                        ImageHtml = "data:image/jpeg;base64," + Convert.ToBase64String(memoryStream.ToArray());
                    }
                }

                html = string.Concat(BoxInt32(65702), ImageHtml, BoxInt32(65778), GetSharedObjectOne(), BoxInt32(65822));
            }

            LoadHtmlContent(HtmlView, TemplateHtml + html, "http://localhost/");
        }

        public frmHistoryManager()
        {
            Downloading = false;
            Cancel = false;
            LoadState = 1;
            PageIndex = 0;
            SortOrder = 1;
            PageSize = 50;
            SearchText = string.Empty;
            ProgressBar = null;
            ContactFilter = string.Empty;
            GroupFilter = string.Empty;
            KeywordFilter = string.Empty;
            ExportPath = string.Empty;
            TitleText = string.Empty;
            operatorId = string.Empty;
            departmentId = string.Empty;
            PickerStartDate = DateTime.Now;
            PickerEndDate = DateTime.Now;
            FilterStartTime = DateTime.Now;
            FilterEndTime = DateTime.Now;
            CreatedTime = DateTime.Now;
            UserList = null;
            ItemCache = new Hashtable();
            UserItemsById = null;
            ContactsById = new Dictionary<int, UserItem>();
            NamesById = null;
            HtmlView = null;
            SelectedUser = null;
            PeerUser = null;
            ImageHtml = "";
            DocumentHtml = "";
            // TemplateHtml is fixed here, before any append can copy it into DocumentHtml.
            TemplateHtml = (string)BoxInt32(65850);
            Components = null;

            // Runs after the fields are seeded and creates the designer controls that the rest of
            // the constructor uses.
            InitializeComponent();

            DateTime start = DateTime.Now;

            rangeStartPicker = new ToolStripDateTimePicker();
            rangeEndPicker = new ToolStripDateTimePicker();

            rangeStartPicker.Format = DateTimePickerFormat.Custom;
            rangeEndPicker.Format = DateTimePickerFormat.Custom;
            rangeStartPicker.CustomFormat = (string)GetSharedObjectTwo();
            rangeEndPicker.CustomFormat = (string)GetSharedObjectTwo();

            rangeStartPicker.ImeMode = ImeMode.Off;
            rangeEndPicker.ImeMode = ImeMode.Off;

            // This is the last millisecond of the current month. On 14 March, 1 April minus 1 ms
            // gives 31 March 23:59:59.999. MaxDate is set before Value so the initial values fall
            // inside the limit.
            DateTime monthEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddMilliseconds(-1);
            rangeEndPicker.MaxDate = monthEnd;
            rangeStartPicker.MaxDate = monthEnd;

            // The handlers are attached before the initial values are assigned, so those
            // assignments can already raise SyncDateRange.
            rangeStartPicker.ValueChanged += new EventHandler(SyncDateRange);
            rangeEndPicker.ValueChanged += new EventHandler(SyncDateRange);

            var dt = new DateTime(start.Year, start.Month, 1, 0, 0, 0);

            rangeStartPicker.Value = dt;
            // The end value is today at 23:59:59 plus 1 millisecond.
            rangeEndPicker.Value = new DateTime(start.Year, start.Month, start.Day, 23, 59, 59, 1);

            // The second index counts the picker just inserted, so one existing toolbar item sits
            // between the two pickers.
            Toolbar.Items.Insert(3, rangeStartPicker);
            Toolbar.Items.Insert(5, rangeEndPicker);

            rangeStartPicker.Size = new Size(125, rangeStartPicker.Height);
            // Both widths use the start picker's height.
            rangeEndPicker.Size = new Size(125, rangeStartPicker.Height);

            // The filter-panel pair gets the same format and month limit, is checked by
            // ValidateDateRange, and is hidden below.
            startDatePicker.Format = DateTimePickerFormat.Custom;
            startDatePicker.CustomFormat = (string)GetSharedObjectTwo();
            endDatePicker.Format = DateTimePickerFormat.Custom;
            endDatePicker.CustomFormat = (string)GetSharedObjectTwo();

            monthEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddMilliseconds(-1);
            endDatePicker.MaxDate = monthEnd;
            startDatePicker.MaxDate = monthEnd;

            startDatePicker.ValueChanged += new EventHandler(ValidateDateRange);
            endDatePicker.ValueChanged += new EventHandler(ValidateDateRange);

            startDatePicker.Value = dt;
            endDatePicker.Value = new DateTime(start.Year, start.Month, start.Day, 23, 59, 59, 1);

            EndLabel.Visible = false;
            endDatePicker.Visible = false;
            startDatePicker.Visible = false;
            StartLabel.Visible = false;

            FilterPanel.Width = 293;
        }
    }
}
