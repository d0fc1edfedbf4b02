/*
 * Turns each change of the embedded browser's title into a command from the chat page: the title
 * is split on colons, and the first field's prefix picks one of several actions on the remaining
 * fields. These actions play media, verify an unknown contact, download a file, open a URL,
 * resend, copy, revoke or forward a message, show an image, or show a profile. OnTitleChanged
 * moves the call onto the browser control's thread before HandleChatCommands runs. Saving,
 * revoking and sending to friends are wrapped in small holder objects and deferred through
 * BeginInvokeAction. Failures are logged, not rethrown.
 */
namespace WeChat.Controls
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using CefSharp;
    using WeChat.Forms;
    using WeChat.Models;
    using WeChat.Services;

    public partial class WChat : UserControl
    {
        private void HandleChatCommands()
        {
            try
            {
                if (IsNullOrEmptyString(GetBrowserTitle(browser)))
                {
                    return;
                }

                // RemoveEmptyEntries drops empty fields, so later fields shift down; for example
                // "a::b:c:d" yields four parts (a, b, c, d), not five.
                string[] parts = SplitString2(GetBrowserTitle(browser), new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                // Every branch reads up to parts[3], so shorter titles are ignored; the URL branch
                // needs a fifth field and checks for it separately.
                if (parts.Length < 4)
                {
                    return;
                }

                // Branches are tested in order with a prefix match, and only the first match runs.
                if (StringStartsWith(parts[0], BoxInt(125146)))
                {
                    VoicePlayerPlay(GetVoicePlayer(), parts[1], parts[2]);
                }
                else if (StringStartsWith(parts[0], BoxInt(143502)))
                {
                    PicturePlayerPlayWithTitle(GetPicturePlayer(), parts[1], parts[2], parts[3]);
                }
                else if (StringStartsWith(parts[0], BoxInt(125088)))
                {
                    PicturePlayerPlay(GetPicturePlayer(), parts[2]);
                }
                else if (StringStartsWith(parts[0], BoxInt(143534)))
                {
                    // Verification only proceeds when a context exists for the logged-in user and
                    // parts[1] is not already among its contacts.
                    ChatContext context = (ChatContext)GetChatContext(GetUserUin(loginUser));
                    if (context == null)
                    {
                        return;
                    }
                    if (FindContactInAll(context, parts[1]) != null)
                    {
                        return;
                    }
                    string msgId = parts[3];
                    // On success, the message whose id is parts[3] is updated and the view is
                    // redrawn, but only if it exists and has type 37.
                    if (VerifyUser(chatService, parts[1], parts[2]))
                    {
                        WXMsg msg = (WXMsg)GetUserMessage(chatUser, msgId);
                        if (msg != null && GetMsgType(msg) == 37)
                        {
                            SetMsgOther(msg, BoxInt(8138));
                            RefreshMessages();
                        }
                    }
                }
                else if (StringStartsWith(parts[0], BoxInt(143558)))
                {
                    // The download URL is built from fields 1 to 3. The save dialog proposes the
                    // URL-decoded field 3 as the file name.
                    DownloadRequest download = new DownloadRequest();
                    download.Owner = this;
                    download.downurl = (string)GetMediaUrl(chatService, parts[1], parts[2], parts[3]);

                    SaveFileDialog dialog = new SaveFileDialog();
                    SetFileDialogFilter(dialog, BoxInt(143586));
                    SetFileDialogTitle(dialog, GetSessionState());
                    SetFileDialogFileName(dialog, UrlDecodeText(parts[3]));
                    if (ShowCommonDialog(dialog) == DialogResult.OK)
                    {
                        SaveRequest save = new SaveRequest();
                        save.Download = download;
                        save.targetFile = (string)GetFileDialogFileName(dialog);
                        // The save is queued only when the dialog returns OK; on cancel, the
                        // download holder is simply dropped.
                        BeginInvokeAction(new Action(save.SaveFile), null, null);
                    }
                }
                else if (StringStartsWith(parts[0], BoxInt(143616)))
                {
                    VideoPlayerPlay(GetVideoPlayer(), parts[1], parts[2], CheckInt(parts[3]));
                }
                else if (StringStartsWith(parts[0], BoxInt(143638)))
                {
                    if (parts.Length < 5)
                    {
                        return;
                    }
                    // Field 4 is URL-decoded and then HTML-decoded to form the address; field 3 is
                    // URL-decoded for the second argument.
                    OpenUrl(GetBrowser(), HtmlDecodeText(UrlDecodeText(parts[4])), UrlDecodeText(parts[3]));
                }
                else if (StringStartsWith(parts[0], BoxInt(143656)))
                {
                    if (chatUser != null)
                    {
                        // The cached page HTML is edited at the text following message id parts[2]
                        // and reloaded before the resend, so the page reflects the change. This
                        // only happens when a chat user is selected.
                        pageHtml = ReplaceText(pageHtml, ConcatStrings(parts[2], BoxInt(143672)), ConcatStrings(parts[2], BoxInt(143704)));
                        LoadBrowserHtml(browser, pageHtml, BoxInt(65840));
                        ResendMsg(chatUser, parts[2]);
                    }
                }
                else if (StringStartsWith(parts[0], BoxInt(143736)))
                {
                    WXMsg msg = (WXMsg)GetUserMessage(chatUser, parts[2]);
                    if (msg == null)
                    {
                        return;
                    }
                    // The message content is passed through a case-insensitive regex removal and a
                    // text replacement before reaching the clipboard.
                    string text = RegexReplace(GetMsgContent(msg), BoxInt(9388), "", RegexOptions.IgnoreCase);
                    text = ReplaceText(text, BoxInt(29780), BoxInt(29786));
                    SetClipboardData(text);
                }
                else if (StringStartsWith(parts[0], BoxInt(143756)))
                {
                    MessageContext context = new MessageContext();
                    context.Owner = this;
                    context.msg = (WXMsg)GetUserMessage(chatUser, parts[2]);
                    // A revoke is only queued for a found message with a non-empty server message
                    // id.
                    if (context.msg == null || IsNullOrEmptyString(GetSvrMsgId(context.msg)))
                    {
                        return;
                    }
                    BeginInvokeAction(new Action(context.Revoke), null, null);
                }
                else if (StringStartsWith(parts[0], BoxInt(143780)))
                {
                    WXMsg msg = (WXMsg)GetUserMessage(chatUser, parts[2]);
                    if (msg == null)
                    {
                        return;
                    }
                    ForwardMessage(msg);
                }
                else if (StringStartsWith(parts[0], BoxInt(143802)))
                {
                    WXMsg msg = (WXMsg)GetUserMessage(chatUser, parts[2]);
                    // Only type-3 messages are shown as images; any other type is ignored.
                    if (msg == null || GetMsgType(msg) != 3)
                    {
                        return;
                    }
                    ShowImageMessage(msg);
                }
                else if (StringStartsWith(parts[0], BoxInt(143822)))
                {
                    string uin = parts[1];
                    WXMsg msg = (WXMsg)GetUserMessage(chatUser, parts[2]);
                    // The profile dialog opens only for type-42 messages, with the uin taken from
                    // parts[1].
                    if (msg == null || GetMsgType(msg) != 42)
                    {
                        return;
                    }
                    frmViewProfile profile = new frmViewProfile();
                    profile.uin = uin;
                    profile.Msg = msg;
                    profile.meUser = loginUser;
                    ShowFormDialog(profile, this);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a command is logged with a prefix, so a malformed title
                // cannot break title-change handling.
                LogMessage(ConcatStrings(BoxInt(143848), ex.ToString()));
            }
        }

        /// <summary>
        /// TitleChanged may arrive off the control's thread; when IsInvokeRequired reports this,
        /// the command handler runs through InvokeOnControl on the browser instead of directly.
        /// </summary>
        private void OnTitleChanged(object sender, TitleChangedEventArgs e)
        {
            try
            {
                if (IsInvokeRequired(browser))
                {
                    InvokeOnControl(browser, new ProcessCallback(HandleChatCommands));
                }
                else
                {
                    HandleChatCommands();
                }
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(BoxInt(143894), ex.ToString()));
            }
        }

        /// <summary>
        /// Builds a chain of holders (request, then payload, then selection) that carries the
        /// message, the chat service and the chosen friends to SendToFriends. It returns without
        /// sending if there is no service for the login uin, if the friend picker is not confirmed
        /// with OK, or if no friends are selected. Otherwise the send is queued through
        /// BeginInvokeAction.
        /// </summary>
        private void ForwardMessage(WXMsg wmsg)
        {
            ForwardRequest request = new ForwardRequest();
            request.Owner = this;
            request.wmsg = wmsg;

            try
            {
                ForwardPayload payload = new ForwardPayload();
                payload.Request = request;
                payload.cs = (ChatService)GetGlobalService(GetUserUin(loginUser));
                if (payload.cs == null)
                {
                    return;
                }

                frmFriendsSelect friendsSelect = new frmFriendsSelect();
                friendsSelect.Uin = GetUserUin(loginUser);
                if (ShowFormDialog(friendsSelect, this) != DialogResult.OK)
                {
                    return;
                }

                FriendSelection selection = new FriendSelection();
                selection.Payload = payload;
                selection.friends = friendsSelect.SelectedFriends;
                if (GetUserListCount(selection.friends) == 0)
                {
                    return;
                }
                BeginInvokeAction(new Action(selection.SendToFriends), null, null);
            }
            catch (Exception ex)
            {
                // Exceptions while preparing the forward are logged, and nothing is sent.
                LogMessage(ConcatStrings(BoxInt(143952), ex.ToString()));
            }
        }
    }
}
