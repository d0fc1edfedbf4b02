using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Controls
{
    /// <summary>
    /// 聊天窗口: the chat pane between the signed-in account (MeUser) and one friend.
    /// </summary>
    public partial class WChat : UserControl
    {
        private WXUser loginUser;
        private WXUser chatUser;
        private ChatService chatService;
        private ChromiumWebBrowser browser;
        private FloatLayerBase faceLayer;
        private VoicePlayer voicePlayer;
        private PicturePlayer picturePlayer;
        private VideoPlayer videoPlayer;

        /// <summary>
        /// 当前页面的HTML
        /// </summary>
        private string pageHtml = string.Empty;

        /// <summary>
        /// 发送者头像
        /// </summary>
        private string senderName = string.Empty;

        /// <summary>
        /// 默认头像
        /// </summary>
        private string separator = string.Empty;

        private IContainer Components;
        private SplitContainer MainSplitContainer;
        private Panel ToolbarPanel;
        private Label StatusLabel;
        private Label ContactNameLabel;
        private RichTextBox inputBox;
        private ContextMenuStrip MessageContextMenu;
        private ToolStripMenuItem CopyMenuItem;
        private ToolStripMenuItem ForwardMenuItem;
        private ToolStripMenuItem DeleteMenuItem;
        private ToolStripMenuItem RecallMenuItem;
        private Panel HeaderPanel;
        private PictureBox ProfilePicture;
        private PictureBox AttachmentPicture;
        private Label TimeLabel;
        private PictureBox EmojiPicture;
        private PictureBox ActionPicture;
        private PictureBox ContactPicture;
        private Panel InputPanel;
        private Button SendButton;
        private ToolStripMenuItem SelectAllMenuItem;
        private ToolStripSeparator MenuSeparator;

        /// <summary>
        /// 消息处理完毕
        /// </summary>
        public event MsgDealFinishedEventHandler MsgDealFinished;

        /// <summary>
        /// 查看历史消息
        /// </summary>
        public event ViewHistoryMsgEventHandler ViewHistoryMsg;

        /// <summary>
        /// 消息发送之后
        /// </summary>
        public event MsgSentAfterEventHandler MsgSentAfter;

        public WChat()
        {
            InitializeComponent();
            this.browser = new ChromiumWebBrowser(string.Empty);
            this.browser.Dock = DockStyle.Fill;
            this.browser.TitleChanged += new EventHandler<TitleChangedEventArgs>(this.OnTitleChanged);
            this.MainSplitContainer.Panel1.Controls.Add(this.browser);
            this.browser.BringToFront();
            this.separator = ToBase64Png(GetResourceImage() as Image);
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser MeUser
        {
            get { return loginUser; }
            set
            {
                loginUser = value;
                chatService = loginUser == null ? null : ChatService.GetChatService(loginUser.Uin);
                senderName = loginUser == null ? string.Empty : ToBase64Png(loginUser.Icon ?? GetResourceImage() as Image);
            }
        }

        /// <summary>
        /// 聊天好友
        /// </summary>
        public WXUser FriendUser
        {
            get { return chatUser; }
            set
            {
                if (chatUser != null)
                {
                    chatUser.MsgReceived -= new MsgRecvedEventHandler(OnMsgReceived);
                    chatUser.MsgSent -= new MsgSentEventHandler(OnMsgSent);
                }
                chatUser = value;
                if (chatUser != null)
                {
                    chatUser.MsgReceived += new MsgRecvedEventHandler(OnMsgReceived);
                    chatUser.MsgSent += new MsgSentEventHandler(OnMsgSent);
                }
                this.ContactNameLabel.Text = chatUser == null ? string.Empty : chatUser.ShowName;
                SetChatEnabled(chatUser != null);
                RefreshMessages();
            }
        }

        /// <summary>
        /// 历史消息是否打开
        /// </summary>
        public bool OpenHistoryMsg { get; set; }

        /// <summary>
        /// 发送文本
        /// </summary>
        public void SendTextToUser(string text)
        {
            if (IsNullOrEmptyString(text) || loginUser == null || chatUser == null)
                return;
            WXMsg msg = new WXMsg();
            SetMsgFromUserName(msg, loginUser.UserName);
            SetMsgToUserName(msg, chatUser.UserName);
            SetMsgType(msg, 1);
            SetMsgContent(msg, text);
            SetMsgCreateTime(msg, GetCurrentTime());
            SetMsgId(msg, NewMsgId());
            SetMsgStatus(msg, 0);
            SendUserMsg(chatUser, msg, false);
            SetUserLastMsgTime(chatUser, GetCurrentTime());
            if (MsgSentAfter != null)
                InvokeMsgSentAfter(MsgSentAfter, chatUser);
        }

        /// <summary>
        /// 编辑后发送文本: the text goes into the input box for the operator to finish.
        /// </summary>
        public void EditSendText(string text)
        {
            inputBox.Text = text;
            inputBox.SelectionStart = inputBox.Text.Length;
            inputBox.Focus();
        }

        /// <summary>
        /// 发送图片
        /// </summary>
        public void SendImageToUser(string path)
        {
            SendImageFile(path, "");
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        public void SendFileToUser(string path)
        {
            if (loginUser == null || chatUser == null || !FileExists(path))
                return;
            FileInfo info = new FileInfo(path);
            if (GetFileLength(info) > GetDocSizeMax())
            {
                ShowMessageBox((string)GetDataHubValueA(), (string)GetDataHubValueB());
                return;
            }
            string ext = ToLowerText(GetFileExtension(info));
            if (ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp")
            {
                SendImageFile(path, "");
                return;
            }
            WXMsg msg = NewMediaMsg(49, path);
            msg.AppMsgType = 6;
            msg.FileName = info.Name;
            msg.FileSize = GetFileLength(info).ToString();
            chatUser.SendFile(msg, path);
            SetUserLastMsgTime(chatUser, GetCurrentTime());
            if (MsgSentAfter != null)
                InvokeMsgSentAfter(MsgSentAfter, chatUser);
        }

        /// <summary>
        /// 发送图片文件: a copy goes into the image cache under the message id, then it is uploaded
        /// and sent.
        /// </summary>
        private void SendImageFile(string path, string title)
        {
            if (loginUser == null || chatUser == null || !FileExists(path))
                return;
            WXMsg msg = NewMediaMsg(3, path);
            string cached = CombinePath(GetCacheImageDir(), msg.MsgId + Path.GetExtension(path));
            File.Copy(path, cached, true);
            SetMsgContent(msg, Path.GetFileName(cached));
            chatUser.SendFile(msg, path);
            SetUserLastMsgTime(chatUser, GetCurrentTime());
            if (MsgSentAfter != null)
                InvokeMsgSentAfter(MsgSentAfter, chatUser);
        }

        private WXMsg NewMediaMsg(int type, string path)
        {
            WXMsg msg = new WXMsg();
            SetMsgFromUserName(msg, loginUser.UserName);
            SetMsgToUserName(msg, chatUser.UserName);
            SetMsgType(msg, type);
            SetMsgCreateTime(msg, GetCurrentTime());
            SetMsgId(msg, NewMsgId());
            SetMsgStatus(msg, 0);
            return msg;
        }

        /// <summary>
        /// The designer leaves the buttons disabled until a chat is open.
        /// </summary>
        private void SetChatEnabled(bool enabled)
        {
            ContactPicture.Enabled = enabled;
            EmojiPicture.Enabled = enabled;
            ActionPicture.Enabled = enabled;
            ProfilePicture.Enabled = enabled;
            AttachmentPicture.Enabled = enabled;
            TimeLabel.Enabled = enabled;
            SendButton.Enabled = enabled;
        }

        private static string NewMsgId()
        {
            return DateTime.Now.Ticks.ToString();
        }

        /// <summary>
        /// 重新加载当前好友的全部消息
        /// </summary>
        private void RefreshMessages()
        {
            string html = string.Empty;
            if (chatUser != null)
            {
                List<WXMsg> msgs;
                lock (chatUser.AllMsgs)
                {
                    msgs = new List<WXMsg>(chatUser.AllMsgs);
                }
                foreach (WXMsg msg in msgs)
                    html += BuildMsgHtml(msg);
            }
            pageHtml = html;
            LoadBrowserHtml(browser, pageHtml, BoxInt(65840));
        }

        private string BuildMsgHtml(WXMsg msg)
        {
            return msg.Incoming == 1 ? BuildMessageContent2(msg) : BuildMessageContent(msg);
        }

        /// <summary>
        /// 追加一条消息到页面
        /// </summary>
        private void AppendMessage(WXMsg msg)
        {
            pageHtml = ConcatStrings(pageHtml, BuildMsgHtml(msg));
            LoadBrowserHtml(browser, pageHtml, BoxInt(65840));
            if (MsgDealFinished != null)
                MsgDealFinished(chatUser);
        }

        private void OnMsgReceived(WXMsg msg)
        {
            if (IsInvokeRequired(this) && IsHandleCreated)
                BeginInvoke(new Action<WXMsg>(AppendMessage), msg);
            else
                AppendMessage(msg);
        }

        private void OnMsgSent(WXMsg msg)
        {
            OnMsgReceived(msg);
        }

        /// <summary>
        /// 重发失败的消息
        /// </summary>
        private void ResendMsg(WXUser user, string msgId)
        {
            WXMsg msg = (WXMsg)GetUserMessage(user, msgId);
            if (msg == null)
                return;
            user.RemoveMsgFromAll(msg);
            SetMsgCreateTime(msg, GetCurrentTime());
            SetMsgStatus(msg, 0);
            SendUserMsg(user, msg, false);
        }

        /// <summary>
        /// 显示图片消息
        /// </summary>
        private void ShowImageMessage(WXMsg msg)
        {
            string file = CombinePath(GetCacheImageDir(), ConcatStrings(GetMsgId(msg), BoxInt(2454)));
            if (!FileExists(file))
                file = CombinePath(GetCacheImageDir(), GetMsgContent(msg));
            if (!FileExists(file) && chatService != null)
            {
                file = CombinePath(GetCacheImageDir(), GetMsgId(msg) + ".jpg");
                chatService.GetMsgImg(GetMsgId(msg), GetMsgId(msg) + ".jpg", GlobalHelper.NowUserName, loginUser.UserName, 3);
            }
            PicturePlayerPlay(GetPicturePlayer(), file);
        }

        private string GetCacheDir()
        {
            return Config.CacheImageDir;
        }

        private static string ToBase64Png(Image img)
        {
            if (img == null)
                return string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
            }
        }

        #region 界面事件

        private void OnWChatLoad(object sender, EventArgs e)
        {
        }

        private void OnSendButtonClick(object sender, EventArgs e)
        {
            string text = inputBox.Text;
            if (IsNullOrEmptyString(text.Trim()))
                return;
            SendTextToUser(text);
            inputBox.Clear();
            inputBox.Focus();
        }

        private void OnInputKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Shift && !e.Control)
            {
                e.SuppressKeyPress = true;
                OnSendButtonClick(sender, e);
            }
        }

        private void OnInputPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void OnInputTextChanged(object sender, EventArgs e)
        {
        }

        private void OnInputValidating(object sender, CancelEventArgs e)
        {
        }

        private void OnInputDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnInputDragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files == null)
                return;
            foreach (string file in files)
                SendFileToUser(file);
        }

        private void OnMessageContextMenuOpening(object sender, CancelEventArgs e)
        {
            CopyMenuItem.Enabled = inputBox.SelectionLength > 0;
            ForwardMenuItem.Enabled = Clipboard.ContainsText() || Clipboard.ContainsImage();
        }

        private void OnCopyMenuItemClick(object sender, EventArgs e)
        {
            inputBox.Copy();
        }

        /// <summary>
        /// Paste: a picture on the clipboard is sent, text is pasted.
        /// </summary>
        private void OnForwardMenuItemClick(object sender, EventArgs e)
        {
            if (Clipboard.ContainsImage())
                SaveImageToCache(Clipboard.GetImage());
            else if (Clipboard.ContainsText())
                inputBox.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
        }

        /// <summary>
        /// Clear screen
        /// </summary>
        private void OnDeleteMenuItemClick(object sender, EventArgs e)
        {
            pageHtml = string.Empty;
            LoadBrowserHtml(browser, pageHtml, BoxInt(65840));
        }

        /// <summary>
        /// 自动回复: the robot reply of the account whose chat is open (the mode its item shows)
        /// </summary>
        private void OnRecallMenuItemClick(object sender, EventArgs e)
        {
            if (loginUser != null)
                loginUser.RobotMode = !loginUser.RobotMode;
        }

        /// <summary>
        /// 清空历史记录: the open contact's kept messages and the page
        /// </summary>
        private void OnSelectAllMenuItemClick(object sender, EventArgs e)
        {
            if (chatUser != null)
                lock (chatUser.AllMsgs)
                    chatUser.AllMsgs.Clear();
            OnDeleteMenuItemClick(sender, e);
        }

        private void OnProfilePictureClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (ShowCommonDialog(dialog) == DialogResult.OK)
                SendFileToUser(dialog.FileName);
        }

        private void OnAttachmentPictureClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            if (ShowCommonDialog(dialog) == DialogResult.OK)
                SendImageFile(dialog.FileName, "");
        }

        private void OnEmojiPictureClick(object sender, EventArgs e)
        {
            ShowFaceLayer(sender, e);
        }

        private void OnTimeLabelClick(object sender, EventArgs e)
        {
            OpenHistoryMsg = true;
            if (ViewHistoryMsg != null)
                ViewHistoryMsg(this);
        }

        private void OnTimeLabelMouseLeave(object sender, EventArgs e)
        {
            TimeLabel.ForeColor = SystemColors.ControlText;
        }

        private void OnTimeLabelMouseMove(object sender, MouseEventArgs e)
        {
            TimeLabel.ForeColor = Color.SteelBlue;
        }

        #endregion

        #region 代理

        internal delegate void ProcessCallback();

        internal static string BoxInt(int id)
        {
            return StringResources.StringTable.rLdcoQXjdLZ(id);
        }

        internal static void LogMessage(object message)
        {
            LogHelper.Log((string)message);
        }

        internal static bool IsNullOrEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static string ConcatStrings(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static string ConcatStringArray(string[] values)
        {
            return string.Concat(values);
        }

        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        internal static bool StringStartsWith(string text, string value)
        {
            return text.StartsWith(value);
        }

        internal static string[] SplitString2(string text, char[] separators, StringSplitOptions options)
        {
            return text.Split(separators, options);
        }

        internal static string ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static string RegexReplace(object input, object pattern, string replacement, RegexOptions options)
        {
            return Regex.Replace((string)input, (string)pattern, replacement, options);
        }

        internal static string UrlDecodeText(string text)
        {
            return HttpUtility.UrlDecode(text);
        }

        internal static string HtmlDecodeText(string text)
        {
            return HttpUtility.HtmlDecode(text);
        }

        internal static int CheckInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static string CombinePath(object first, object second)
        {
            return Path.Combine((string)first, (string)second);
        }

        internal static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        internal static object HashtableGetItem(Hashtable table, object key)
        {
            return table[key];
        }

        internal static bool HashtableContains(Hashtable table, object key)
        {
            return table.Contains(key);
        }

        internal static int GetMsgType(WXMsg msg)
        {
            return msg.MsgType;
        }

        internal static string GetMsgContent(WXMsg msg)
        {
            return msg.Content;
        }

        internal static string GetMsgId(WXMsg msg)
        {
            return msg.MsgId;
        }

        internal static string GetSvrMsgId(WXMsg msg)
        {
            return msg.SvrMsgId;
        }

        internal static void SetMsgOther(WXMsg msg, string other)
        {
            msg.Other = other;
        }

        internal static string GetFromUserName(WXMsg msg)
        {
            return msg.FromUserName;
        }

        internal static string GetToUserName(WXMsg msg)
        {
            return msg.ToUserName;
        }

        internal static string GetUserUin(WXUser user)
        {
            return user.Uin;
        }

        internal static string GetUserName(WXUser user)
        {
            return user.UserName;
        }

        internal static string GetShowName(WXUser user)
        {
            return user.ShowName;
        }

        internal static string GetCName(WXUser user)
        {
            return user.CName;
        }

        internal static object GetUserMessage(WXUser user, string msgId)
        {
            lock (user.AllMsgs)
            {
                return user.AllMsgs.Find(m => m.MsgId == msgId);
            }
        }

        internal static int GetUserListCount(List<WXUser> users)
        {
            return users.Count;
        }

        internal static object GetGlobalService(string uin)
        {
            return ChatService.GetChatService(uin);
        }

        internal static object GetChatContext(string uin)
        {
            return GlobalContext.GetChatContext(uin);
        }

        internal static object FindContactInAll(ChatContext context, string userName)
        {
            return context.GetContactInAll(userName);
        }

        internal static bool VerifyUser(ChatService service, string userName, string ticket)
        {
            return service.WxVerifyUser(userName, ticket);
        }

        internal static object GetMediaUrl(ChatService service, string from, string mediaId, string fileName)
        {
            return service.GetMediaUrl(from, mediaId, fileName);
        }

        internal static IAsyncResult BeginInvokeAction(Action action, AsyncCallback callback, object state)
        {
            return action.BeginInvoke(callback, state);
        }

        internal static bool IsInvokeRequired(Control control)
        {
            return control.InvokeRequired;
        }

        internal static object InvokeOnControl(Control control, Delegate method)
        {
            return control.Invoke(method);
        }

        internal static string GetBrowserTitle(ChromiumWebBrowser b)
        {
            return b.Title;
        }

        internal static void LoadBrowserHtml(ChromiumWebBrowser b, string html, string url)
        {
            b.LoadHtml(html, url);
        }

        internal static void SetClipboardData(string text)
        {
            Clipboard.SetDataObject(text, true);
        }

        internal static void SetFileDialogFilter(FileDialog dialog, string filter)
        {
            dialog.Filter = filter;
        }

        internal static void SetFileDialogTitle(FileDialog dialog, string title)
        {
            dialog.Title = title;
        }

        internal static void SetFileDialogFileName(FileDialog dialog, string fileName)
        {
            dialog.FileName = fileName;
        }

        internal static DialogResult ShowCommonDialog(CommonDialog dialog)
        {
            return dialog.ShowDialog();
        }

        internal static object GetFileDialogFileName(FileDialog dialog)
        {
            return dialog.FileName;
        }

        internal static string GetSessionState()
        {
            return SessionProvider.ResourceProvider.Fn4imYNcMO();
        }

        internal static DialogResult ShowFormDialog(Form form, IWin32Window owner)
        {
            return form.ShowDialog(owner);
        }

        internal VoicePlayer GetVoicePlayer()
        {
            if (voicePlayer == null)
                voicePlayer = new VoicePlayer();
            return voicePlayer;
        }

        internal PicturePlayer GetPicturePlayer()
        {
            if (picturePlayer == null)
                picturePlayer = new PicturePlayer();
            return picturePlayer;
        }

        internal VideoPlayer GetVideoPlayer()
        {
            if (videoPlayer == null)
                videoPlayer = new VideoPlayer();
            return videoPlayer;
        }

        internal ChromiumWebBrowser GetBrowser()
        {
            return browser;
        }

        internal static void VoicePlayerPlay(VoicePlayer player, string uin, string msgId)
        {
            player.Play(uin, msgId);
        }

        internal static void PicturePlayerPlay(PicturePlayer player, string file)
        {
            player.Play(file);
        }

        internal static void PicturePlayerPlayWithTitle(PicturePlayer player, string uin, string msgId, string title)
        {
            player.Play(uin, msgId, title);
        }

        internal static void VideoPlayerPlay(VideoPlayer player, string uin, string msgId, int length)
        {
            player.Play(uin, msgId, length);
        }

        /// <summary>
        /// 内部浏览器打开链接
        /// </summary>
        internal static void OpenUrl(ChromiumWebBrowser b, string url, string title)
        {
            b.Load(url);
        }

        #endregion

        #region 异步状态

        /// <summary>
        /// 下载消息的媒体 (缩略图或图片) 到缓存, 成功后放进MsgImages并刷新页面
        /// </summary>
        private void CacheMsgImage(WXMsg msg, int type)
        {
            if (chatService == null || loginUser == null)
                return;
            string msgId = GetMsgId(msg);
            string data = null;
            if (type == 3 || type == 47)
            {
                string file = msgId + BoxInt(2454);
                if (IsNullOrEmptyString(BoxInt(2454)))
                    file = msgId + ".jpg";
                if (chatService.GetMsgImg(msgId, file, GlobalHelper.NowUserName, loginUser.UserName, type))
                    using (Image image = LoadImage(CombinePath(GetCacheImageDir(), file)))
                        data = ToBase64Png(image);
            }
            else
            {
                using (Image image = chatService.GetImage(msgId, true))
                    data = ToBase64Png(image);
            }
            if (IsNullOrEmptyString(data))
                return;
            SetHashtableValue(GlobalHelper.MsgImages, msgId, data);
            InvokeRefreshView(msg);
        }

        /// <summary>
        /// 本地缓存的图片放进MsgImages并刷新页面
        /// </summary>
        private void CacheLocalImage(WXMsg msg, string file)
        {
            string data = ToBase64Png(LoadImage(file));
            if (IsNullOrEmptyString(data))
                return;
            SetHashtableValue(GlobalHelper.MsgImages, GetMsgId(msg), data);
            InvokeRefreshView(msg);
        }

        private static Image LoadImage(string file)
        {
            if (!File.Exists(file))
                return null;
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    return new Bitmap(Image.FromStream(fs));
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private sealed class DownloadRequest
        {
            public WChat Owner;
            public string downurl;
        }

        private sealed class SaveRequest
        {
            public DownloadRequest Download;
            public string targetFile;

            internal void SaveFile()
            {
                try
                {
                    byte[] data = Download.Owner.chatService.httpService.GetBytes(Download.downurl);
                    File.WriteAllBytes(targetFile, data);
                }
                catch (Exception ex)
                {
                    LogMessage(ConcatStrings(BoxInt(143558), ex.ToString()));
                }
            }
        }

        private sealed class MessageContext
        {
            public WChat Owner;
            public WXMsg msg;

            /// <summary>
            /// 撤回
            /// </summary>
            internal void Revoke()
            {
                ChatService cs = Owner.chatService;
                if (cs == null || !cs.RevokeMsg(GetMsgId(msg), GetSvrMsgId(msg), GetToUserName(msg)))
                    return;
                RemoveMsgFromUser(Owner.chatUser, GetMsgId(msg));
                Owner.InvokeRefreshView(msg);
            }
        }

        private sealed class ForwardRequest
        {
            public WChat Owner;
            public WXMsg wmsg;
        }

        private sealed class ForwardPayload
        {
            public ForwardRequest Request;
            public ChatService cs;
        }

        private sealed class FriendSelection
        {
            public ForwardPayload Payload;
            public List<WXUser> friends;

            /// <summary>
            /// 转发给选中的好友
            /// </summary>
            internal void SendToFriends()
            {
                WXMsg wmsg = Payload.Request.wmsg;
                WXUser me = Payload.Request.Owner.loginUser;
                foreach (WXUser friend in friends)
                {
                    WXMsg msg = new WXMsg();
                    SetMsgFromUserName(msg, me.UserName);
                    SetMsgToUserName(msg, friend.UserName);
                    SetMsgType(msg, GetMsgType(wmsg));
                    SetMsgContent(msg, GetMsgContent(wmsg));
                    msg.AppMsgType = wmsg.AppMsgType;
                    msg.MediaId = wmsg.MediaId;
                    msg.FileName = wmsg.FileName;
                    msg.FileSize = wmsg.FileSize;
                    SetMsgCreateTime(msg, GetCurrentTime());
                    SetMsgId(msg, NewMsgId() + friends.IndexOf(friend));
                    if (GetMsgType(msg) == 1)
                    {
                        SendUserMsg(friend, msg, false);
                        continue;
                    }
                    string svrmsgid = string.Empty;
                    bool ok = GetMsgType(msg) == 3
                        ? Payload.cs.SendMsgImg(msg.MediaId, msg.FromUserName, msg.ToUserName, msg.MsgId, ref svrmsgid)
                        : Payload.cs.SendMediaMsg(msg, ref svrmsgid);
                    SetMsgStatus(msg, ok ? 1 : -1);
                    msg.SvrMsgId = svrmsgid;
                    friend.AddMsgToALL(msg);
                }
            }
        }

        private sealed class MessageContext2
        {
            public WChat Owner;
            public WXMsg msg;

            internal void DownloadImage()
            {
                Owner.CacheMsgImage(msg, 3);
            }
        }

        private sealed class ResultHolder
        {
            public MessageContext2 Context;
            public string tmpstr;
            public string content;

            internal void LoadLinkImage()
            {
                Context.Owner.CacheMsgImage(Context.msg, 49);
            }
        }

        private sealed class SplitContext
        {
            public ResultHolder Result;
            public string[] Parts;

            internal void LoadMapImage()
            {
                Result.Context.Owner.CacheMsgImage(Result.Context.msg, 48);
            }
        }

        private sealed class ImageContext
        {
            public ResultHolder Result;
            public string imgfile;
            public string picfile;

            internal void ShowLocalImage()
            {
                Result.Context.Owner.CacheLocalImage(Result.Context.msg, picfile);
            }
        }

        private sealed class VideoContext
        {
            public ResultHolder Result;
            public int filelength;

            internal void LoadVideo()
            {
                Result.Context.Owner.CacheMsgImage(Result.Context.msg, 43);
            }
        }

        internal sealed class MessageContext3
        {
            public WChat Owner2;
            public WXMsg Message2;
        }

        internal sealed class RenderState
        {
            public MessageContext3 Context;
            public string content;
            public string TempText;

            internal void DownloadVideo()
            {
                Context.Owner2.CacheMsgImage(Context.Message2, 49);
            }
        }

        internal sealed class ImageState
        {
            public RenderState Parent;
            public string[] Parts;

            internal void DownloadImage()
            {
                Parent.Context.Owner2.CacheMsgImage(Parent.Context.Message2, 48);
            }
        }

        internal sealed class FileState
        {
            public RenderState Parent;
            public string filepath;

            internal void OpenFile()
            {
                Parent.Context.Owner2.CacheLocalImage(Parent.Context.Message2, filepath);
            }

            internal void DownloadFile()
            {
                Parent.Context.Owner2.CacheMsgImage(Parent.Context.Message2, 3);
            }
        }

        internal sealed class VideoState
        {
            public RenderState Parent;
            public int filelength;

            internal void DownloadVideoFile()
            {
                Parent.Context.Owner2.CacheMsgImage(Parent.Context.Message2, 43);
            }
        }

        internal sealed class RefreshContext
        {
            public WChat Owner2;
            public WXMsg Message2;

            internal void RefreshView()
            {
                Owner2.RefreshMessages();
            }
        }

        internal sealed class DetailRefreshContext
        {
            public WChat Owner2;
            public WXMsg Message2;

            internal void RefreshDetailView()
            {
                Owner2.RefreshMessages();
            }
        }

        #endregion
    }
}
