/*
 * Shows a chat history viewer form that turns stored messages into one growing HTML transcript and
 * displays it in an embedded browser. The constructor sets defaults, puts two date pickers into
 * the toolbar and sets up two hidden pickers on the form, all limited to the current month.
 * RenderMessage picks a fragment for each message according to its numeric type, adds the sender
 * name and time, and appends the result to Transcript before reloading the whole transcript into
 * Browser. ClearDocumentText empties Transcript and shows TemplateHtml followed by either the
 * given HTML or a default body built from an embedded image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmHistoryManager : System.Windows.Forms.Form
    {
        public frmHistoryManager()
        {
            // Starts the form with empty strings, a null ProgressBar and the current time for
            // every date field, so no field is left unset before InitializeComponent runs.
            this.Downloading = false;
            this.Cancel = false;
            this.DownloadStage = 1;
            this.SelectedIndex = 0;
            this.PageNumber = 1;
            this.PageSize = 50;
            this.SearchKeyword = string.Empty;
            this.ProgressBar = null;
            this.StatusText = string.Empty;
            this.FilterText = string.Empty;
            this.SelectedUserName = string.Empty;
            this.TitleText = string.Empty;
            this.ExportPath = string.Empty;
            this.OperatorId = string.Empty;
            this.DepartmentId = string.Empty;
            this.LastSyncTime = System.DateTime.Now;
            this.StartDate = System.DateTime.Now;
            this.DownloadDate = System.DateTime.Now;
            this.FromDate = System.DateTime.Now;
            this.ToDate = System.DateTime.Now;
            this.OwnerList = null;
            // Only ResultCache and UserCache get fresh collections here; UsersById, OwnerList and
            // ChatOperatorNames stay null until they are assigned.
            this.ResultCache = new Hashtable();
            this.UsersById = null;
            this.UserCache = new Dictionary<int, UserItem>();
            this.ChatOperatorNames = null;
            this.Browser = null;
            this.SelfUser = null;
            this.TargetUser = null;
            this.DocumentText = "";
            this.Transcript = "";
            // TemplateHtml is read once here, before any message is rendered, because both
            // RenderMessage and ClearDocumentText put it at the start of everything they load into
            // the browser.
            this.TemplateHtml = (string)frmHistoryManager.GetMessageText(66432);
            this.Components = null;

            // The designer-created controls (ToolBar, StartDatePicker, EndDatePicker, labels,
            // FilterPanel) must exist before the code below changes them.
            this.InitializeComponent();

            System.DateTime now = System.DateTime.Now;

            this.ToolStartPicker = new ToolStripDateTimePicker();
            this.ToolEndPicker = new ToolStripDateTimePicker();
            this.ToolStartPicker.Format = DateTimePickerFormat.Custom;
            this.ToolEndPicker.Format = DateTimePickerFormat.Custom;
            this.ToolStartPicker.CustomFormat = (string)frmHistoryManager.GetDefaultDate();
            this.ToolEndPicker.CustomFormat = (string)frmHistoryManager.GetDefaultDate();
            this.ToolStartPicker.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ToolEndPicker.ImeMode = System.Windows.Forms.ImeMode.Off;

            // The last moment of the current month, found as the first of the month plus one month
            // minus one millisecond; in a 30-day month this gives day 30 at 23:59:59.999.
            System.DateTime monthEnd = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1).AddMonths(1).AddMilliseconds(-1d);
            // MaxDate is set before any Value is assigned, so the default values set below always
            // fall inside the allowed range.
            this.ToolEndPicker.MaxDate = monthEnd;
            this.ToolStartPicker.MaxDate = monthEnd;

            // The handlers are attached before the values are set, so the Value assignments below
            // already raise ValueChanged while the form is still being built.
            this.ToolStartPicker.ValueChanged += new EventHandler(this.OnDateChanged);
            this.ToolEndPicker.ValueChanged += new EventHandler(this.OnDateChanged);

            System.DateTime monthStart = new System.DateTime(now.Year, now.Month, 1, 0, 0, 0);
            this.ToolStartPicker.Value = monthStart;
            // The end defaults to today at 23:59:59 plus one millisecond, which still falls on
            // today and never passes monthEnd.
            this.ToolEndPicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 1);

            // The second index counts the start picker already inserted at 3, so the item that was
            // at index 3 now sits between the two pickers. ToolBar therefore needs at least four
            // items before these inserts, or Insert throws.
            this.ToolBar.Items.Insert(3, this.ToolStartPicker);
            this.ToolBar.Items.Insert(5, this.ToolEndPicker);

            // Both toolbar pickers get a fixed width of 125 and the start picker's height.
            this.ToolStartPicker.Size = new System.Drawing.Size(125, this.ToolStartPicker.Height);
            this.ToolEndPicker.Size = new System.Drawing.Size(125, this.ToolStartPicker.Height);

            this.StartDatePicker.Format = DateTimePickerFormat.Custom;
            this.StartDatePicker.CustomFormat = (string)frmHistoryManager.GetDefaultDate();
            this.EndDatePicker.Format = DateTimePickerFormat.Custom;
            this.EndDatePicker.CustomFormat = (string)frmHistoryManager.GetDefaultDate();

            // The same month-end bound is worked out again for the form pickers, so all four
            // pickers share one upper limit.
            monthEnd = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1).AddMonths(1).AddMilliseconds(-1d);
            this.EndDatePicker.MaxDate = monthEnd;
            this.StartDatePicker.MaxDate = monthEnd;

            this.StartDatePicker.ValueChanged += new EventHandler(this.OnDatePickerChanged);
            this.EndDatePicker.ValueChanged += new EventHandler(this.OnDatePickerChanged);

            // monthStart is the same midnight on the first day of the month that the toolbar start
            // picker received, so both pairs of pickers start out equal.
            this.StartDatePicker.Value = monthStart;
            this.EndDatePicker.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59, 1);

            // The form pickers and their labels start hidden, so the toolbar pickers are the ones
            // shown at first.
            this.StartLabel.Visible = this.StartDatePicker.Visible = this.EndDatePicker.Visible = this.ToLabel.Visible = false;

            this.FilterPanel.Width = 293;
        }

        #region handler
        /// <summary>
        /// Keeps the form pickers consistent: when DateTimeDifferenceDay returns true for end and
        /// start, the end is moved to 23:59:59 on the start's day. Setting EndDatePicker.Value
        /// raises ValueChanged again and runs this handler a second time.
        /// </summary>
        private void OnDatePickerChanged(object sender, System.EventArgs e)
        {
            if (!frmHistoryManager.DateTimeDifferenceDay(this.EndDatePicker.Value, this.StartDatePicker.Value))
            {
                return;
            }

            System.DateTime start = this.StartDatePicker.Value;
            // Unlike the constructor default, this end time has no extra millisecond.
            this.EndDatePicker.Value = new System.DateTime(start.Year, start.Month, start.Day, 23, 59, 59);
        }
        #endregion
        #region callback
        /// <summary>
        /// Builds the HTML for one message and appends it to the transcript. A MessageContext
        /// carries the form and the message, and NameContext reads it when a group sender is
        /// unknown. Any exception is logged and swallowed, so one bad message does not stop later
        /// messages from rendering.
        /// </summary>
        private void RenderMessage(MsgItem msg, bool isGroup)
        {
            MessageContext messageContext = new MessageContext();
            messageContext.Form = this;
            messageContext.msg = msg;
            try
            {
                NameContext nameContext = new NameContext();
                nameContext.Context = messageContext;

                // A one-to-one chat needs both SelfUser and TargetUser; without them the message
                // is skipped without a log entry. Group messages go on even when these are null.
                if ((this.SelfUser == null || this.TargetUser == null) && !isGroup)
                    return;

                string tag = string.Empty;
                // For type 1, the content is HTML-encoded first and then line breaks are
                // converted, so markup in the message text is shown as text rather than run.
                if (frmHistoryManager.GetMsgType(msg) == 1)
                {
                    tag = WebUtility.HtmlEncode((string)frmHistoryManager.GetMsgContent(msg));
                    tag = (string)frmHistoryManager.ToHtmlLineBreaks(tag);
                }
                else if (frmHistoryManager.GetMsgType(msg) == 3)
                {
                    tag = (string)frmHistoryManager.GetMessageText(5234);

                    // The default cache file name is the message id plus a fixed suffix; when
                    // IsPictureContent accepts the content, the name comes from the content
                    // instead, with a fixed marker replaced by an empty string.
                    string str = (string)frmHistoryManager.CombinePaths(frmHistoryManager.GetCacheImageDir(), frmHistoryManager.ConcatStrings(frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(2454)));
                    if (frmHistoryManager.IsPictureContent(frmHistoryManager.GetMsgContent(msg)))
                    {
                        str = (string)frmHistoryManager.CombinePaths(frmHistoryManager.GetCacheImageDir(), frmHistoryManager.ReplaceText(frmHistoryManager.GetMsgContent(msg), frmHistoryManager.GetMessageText(5234), ""));
                    }
                    if (frmHistoryManager.FileExists(str))
                    {
                        // A cached file is loaded and encoded again as JPEG into memory, then
                        // turned into an inline base64 value behind a fixed prefix, so the page
                        // does not depend on the file path.
                        Image image = (Image)frmHistoryManager.LoadImageFile(str);
                        string text = "";
                        MemoryStream memoryStream = new MemoryStream();
                        try
                        {
                            frmHistoryManager.SaveImage(image, memoryStream, frmHistoryManager.GetJpegFormat());
                            text = (string)frmHistoryManager.ConcatStrings(frmHistoryManager.GetMessageText(5246), frmHistoryManager.ToBase64(frmHistoryManager.ToByteArray(memoryStream)));
                            tag = (string)frmHistoryManager.ConcatStringArray(new string[]{
                                (string)frmHistoryManager.GetMessageText(64640),
                                (string)frmHistoryManager.GetMsgId(msg),
                                (string)frmHistoryManager.GetMessageText(64662),
                                text,
                                (string)frmHistoryManager.GetMessageText(12488)
                            });
                            // A second cache file (message id plus another suffix) adds extra
                            // markup around the message id when it exists.
                            if (frmHistoryManager.FileExists(frmHistoryManager.CombinePaths(frmHistoryManager.GetCacheImageDir(), frmHistoryManager.ConcatStrings(frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(10630)))))
                            {
                                tag = (string)frmHistoryManager.ConcatFourStrings(tag, frmHistoryManager.GetMessageText(64680), frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(65934));
                            }
                            tag = (string)frmHistoryManager.ConcatStrings(tag, frmHistoryManager.GetMessageText(64812));
                        }
                        finally
                        {
                            if (memoryStream != null) frmHistoryManager.DisposeObject(memoryStream);
                            if (image != null) image.Dispose();
                        }
                    }
                    else
                    {
                        // Without a cached file the placeholder stays in place unless the site
                        // permission includes k2, in which case the markup points at
                        // GetSiteImageUrl for the message id instead of inline data.
                        tag = (string)frmHistoryManager.GetMessageText(5234);

                        if (frmHistoryManager.HasSitePermission((SitePermission)Config.SitePermission, SitePermission.k2))
                        {
                            tag = (string)frmHistoryManager.ConcatStringArray(new string[]{
                                (string)frmHistoryManager.GetMessageText(64640),
                                (string)frmHistoryManager.GetMsgId(msg),
                                (string)frmHistoryManager.GetMessageText(64662),
                                (string)frmHistoryManager.GetSiteImageUrl(frmHistoryManager.GetMsgId(msg)),
                                (string)frmHistoryManager.GetMessageText(12488)
                            });
                            if (frmHistoryManager.FileExists(frmHistoryManager.CombinePaths(frmHistoryManager.GetCacheImageDir(), frmHistoryManager.ConcatStrings(frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(10630)))))
                            {
                                tag = (string)frmHistoryManager.ConcatFourStrings(tag, frmHistoryManager.GetMessageText(64680), frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(64748));
                            }
                            else
                            {
                                // When the second cache file is missing, the URL-encoded site
                                // image URL is embedded in place of the local reference.
                                tag = (string)frmHistoryManager.ConcatFourStrings(tag, frmHistoryManager.GetMessageText(64884), frmHistoryManager.UrlEncodeText(frmHistoryManager.GetSiteImageUrl(frmHistoryManager.GetMsgId(msg))), frmHistoryManager.GetMessageText(64958));
                            }
                            tag = (string)frmHistoryManager.ConcatStrings(tag, frmHistoryManager.GetMessageText(64812));
                        }
                    }
                }
                else if (frmHistoryManager.GetMsgType(msg) == 34)
                {
                    tag = (string)frmHistoryManager.GetMessageText(65006);
                    string str2 = (string)frmHistoryManager.CombinePaths(frmHistoryManager.GetCacheVoiceDir(), frmHistoryManager.ConcatStrings(frmHistoryManager.GetMsgId(msg), frmHistoryManager.GetMessageText(10792)));
                    // Either a cached file or permission k6 is enough. The markup always embeds
                    // GlobalHelper.voice_guest_base64 and the message id, never the cached file's
                    // contents.
                    if (frmHistoryManager.FileExists(str2) || frmHistoryManager.HasSitePermission((SitePermission)Config.SitePermission, SitePermission.k6))
                    {
                        tag = (string)frmHistoryManager.ConcatStringArray(new string[]{
                            (string)frmHistoryManager.GetMessageText(65018),
                            (string)frmHistoryManager.GetMsgId(msg),
                            (string)frmHistoryManager.GetMessageText(65118),
                            GlobalHelper.voice_guest_base64,
                            (string)frmHistoryManager.GetMessageText(65142)
                        });
                    }
                }
                else if (frmHistoryManager.GetMsgType(msg) == 49)
                {
                    // Type 49 content is HTML-encoded only when its app type is 2000, with no
                    // line-break conversion; every other app type gets one fixed text.
                    if (frmHistoryManager.GetAppMsgType(msg) == 2000)
                    {
                        tag = WebUtility.HtmlEncode((string)frmHistoryManager.GetMsgContent(msg));
                    }
                    else
                    {
                        tag = (string)frmHistoryManager.GetMessageText(30354);
                    }
                }
                else if (frmHistoryManager.GetMsgType(msg) == 62 || frmHistoryManager.GetMsgType(msg) == 43)
                {
                    tag = (string)frmHistoryManager.GetMessageText(65154);
                }
                else if (frmHistoryManager.GetMsgType(msg) == 53)
                {
                    tag = (string)frmHistoryManager.GetSessionObject();
                }
                else if (frmHistoryManager.GetMsgType(msg) == 10000 || frmHistoryManager.GetMsgType(msg) == 10002)
                {
                    // For types 10000 and 10002, a regex from the message table is removed from
                    // the content case-insensitively, and the result is not HTML-encoded.
                    tag = (string)frmHistoryManager.RegexReplace(frmHistoryManager.GetMsgContent(msg), frmHistoryManager.GetMessageText(29794), "", RegexOptions.IgnoreCase);
                }
                else
                {
                    tag = (string)frmHistoryManager.GetAppSetting();
                }

                // This default name is used for group messages whose sender is not in UsersById.
                nameContext.name = (string)frmHistoryManager.GetUserSetting();
                if (!isGroup)
                {
                    // The name is chosen in order: GetGroupUser if it is not empty, then the
                    // target's remark name, then the target's nick name.
                    nameContext.name = (string)(!frmHistoryManager.IsNullOrEmptyText(frmHistoryManager.GetGroupUser(msg))
                        ? frmHistoryManager.GetGroupUser(msg)
                        : (frmHistoryManager.IsNullOrEmptyText(frmHistoryManager.GetRemarkName(this.TargetUser))
                            ? frmHistoryManager.GetNickName(this.TargetUser)
                            : frmHistoryManager.GetRemarkName(this.TargetUser)));
                }
                else
                {
                    // Group rendering reads UsersById, which the constructor leaves null, so it
                    // must be assigned before a group message comes in.
                    if (this.UsersById.ContainsKey(frmHistoryManager.GetFromUserId(msg)))
                    {
                        UserItem chatTalker = this.UsersById[frmHistoryManager.GetFromUserId(msg)];

                        nameContext.name = (string)(!frmHistoryManager.IsNullOrEmptyText(frmHistoryManager.GetGroupUser(msg))
                           ? frmHistoryManager.GetGroupUser(msg)
                           : (frmHistoryManager.IsNullOrEmptyText(frmHistoryManager.GetRemarkName(chatTalker))
                              ? frmHistoryManager.GetNickName(chatTalker)
                               : frmHistoryManager.GetRemarkName(chatTalker)));
                    }
                    else
                    {
                        // BeginInvokeAction schedules OnUnknownSender to run later, and rendering
                        // does not wait for it, so this message keeps the default name.
                        frmHistoryManager.BeginInvokeAction(new Action(nameContext.OnUnknownSender), null, null);

                        nameContext.name = (string)frmHistoryManager.GetUserSetting();
                    }
                }

                string Message = (string)frmHistoryManager.GetMessageText(65996);
                // Types 10000 and 10002 produce a shorter row that holds only the tag, with no
                // name, time or group attributes.
                if (frmHistoryManager.GetMsgType(msg) == 10000 || frmHistoryManager.GetMsgType(msg) == 10002)
                {
                    Message = (string)frmHistoryManager.ConcatFourStrings(Message, frmHistoryManager.GetMessageText(65308), tag, frmHistoryManager.GetMessageText(65452));
                }
                else
                {
                    Message = (string)frmHistoryManager.ConcatStringArray(new string[]{
                        Message,
                        (string)frmHistoryManager.GetMessageText(66134),
                        (string)(!isGroup ? "" : frmHistoryManager.ConcatObjects(new object[]{
                            frmHistoryManager.GetMessageText(65554),
                            frmHistoryManager.GetOwner(msg),
                            frmHistoryManager.GetMessageText(65628),
                            frmHistoryManager.GetMsgRowId(msg),
                            frmHistoryManager.GetMessageText(65628),
                            frmHistoryManager.GetFromUserId(msg),
                            frmHistoryManager.GetMessageText(65638)
                        })),
                        (string)frmHistoryManager.GetMessageText(65650),
                        WebUtility.HtmlEncode(nameContext.name),
                        (string)frmHistoryManager.GetMessageText(65730),
                        new System.DateTime(frmHistoryManager.GetCreateTime(msg)).ToString((string)frmHistoryManager.GetMessageText(65698)),
                        (string)frmHistoryManager.GetMessageText(65746),
                        tag,
                        (string)frmHistoryManager.GetMessageText(65452)
                    });
                }
                // Every fragment ends with the same closing marker, which the transcript update
                // below relies on.
                Message = (string)frmHistoryManager.ConcatStrings(Message, frmHistoryManager.GetMessageText(65806));
                // An empty transcript, whether at first use or after ClearDocumentText, is seeded
                // with TemplateHtml before anything is appended.
                if (frmHistoryManager.AreStringsEqual(this.Transcript, ""))
                {
                    this.Transcript = this.TemplateHtml;
                }
                // The closing marker is replaced with an empty string in the existing transcript
                // and the new fragment, which carries its own marker, is appended. The marker
                // therefore ends up only at the end: a transcript T+A+M with a new B+M becomes
                // T+A+B+M.
                this.Transcript = (string)frmHistoryManager.ConcatStrings(frmHistoryManager.ReplaceText(this.Transcript, frmHistoryManager.GetMessageText(65806), ""), Message);

                // The whole transcript is loaded again for each message, so the cost of each load
                // grows with the number of messages already shown.
                frmHistoryManager.LoadBrowserHtml(this.Browser, this.Transcript, frmHistoryManager.GetMessageText(65840));
            }
            catch (Exception ex)
            {
                frmHistoryManager.LogMessage(frmHistoryManager.ConcatStrings(frmHistoryManager.GetMessageText(66214), ex.ToString()));
            }
        }

        /// <summary>
        /// Resets Transcript so the next RenderMessage starts again from TemplateHtml, then shows
        /// TemplateHtml followed by html, or by a default body when html is empty. A later
        /// RenderMessage replaces this page with the template and its own fragment only.
        /// </summary>
        public void ClearDocumentText(string html)
        {
            this.Transcript = "";

            if (frmHistoryManager.IsNullOrEmptyText(html))
            {
                // DocumentText serves as a cache: the resource image is encoded only on the first
                // call that needs the default body, and later calls reuse the stored string.
                bool b = frmHistoryManager.IsNullOrEmptyText(this.DocumentText);

                if (b)
                {
                    MemoryStream imageStream = new MemoryStream();
                    try
                    {
                        // The resource image is saved as PNG into memory and kept as a base64
                        // value behind the same prefix used for inline images in RenderMessage.
                        frmHistoryManager.SaveImage(frmHistoryManager.GetResourceObject(), imageStream, frmHistoryManager.GetPngFormat());
                        this.DocumentText = (string)frmHistoryManager.ConcatStrings(frmHistoryManager.GetMessageText(5246), frmHistoryManager.ToBase64(frmHistoryManager.ToByteArray(imageStream)));
                    }
                    finally
                    {
                        if (imageStream != null) frmHistoryManager.DisposeObject(imageStream);
                    }
                }
                // The default body combines fixed texts, the cached image value and
                // GetSharedResource; a non-empty html argument is passed through unchanged.
                html = (string)frmHistoryManager.ConcatStringArray(new string[]{
                    (string)frmHistoryManager.GetMessageText(66284),
                    this.DocumentText,
                    (string)frmHistoryManager.GetMessageText(66360),
                    (string)frmHistoryManager.GetSharedResource(),
                    (string)frmHistoryManager.GetMessageText(66404)
                });
            }

            // TemplateHtml is always placed first, matching how RenderMessage seeds its
            // transcript.
            frmHistoryManager.LoadBrowserHtml(this.Browser, frmHistoryManager.ConcatStrings(this.TemplateHtml, html), frmHistoryManager.GetMessageText(65840));
        }
        #endregion
    }
}
