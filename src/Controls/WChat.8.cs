/*
 * Turns changes to the embedded browser's page title into commands. OnTitleChanged moves the work
 * onto the browser's thread. ProcessChatCommand then splits the title on colons and picks a branch
 * by the first field's prefix: play voice, picture or video, open links, verify a contact, reload
 * and resend, copy text, forward a message, or show dialogs. Most message branches rebuild a WXMsg
 * from a JSON field through GetUserMessage on currentUser before acting. ForwardMessage asks the
 * user to pick friends and then queues the forward. Each entry point catches and logs exceptions
 * instead of letting them propagate.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CefSharp;
using WeChat.Models;
using WeChat.Services;
using WeChat.Forms;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        private void ProcessChatCommand()
        {
            string[] arrayRequest = null;
            string uin = string.Empty;
            string json = string.Empty;
            WXMsg wxmsg = null;

            try
            {
                if (IsEmptyString(GetBrowserTitle(browser)))
                {
                    return;
                }

                // Example: a title "cmd:a:b:c" gives ["cmd","a","b","c"]. Because empty entries
                // are dropped, "cmd::b:c" gives only three fields and is rejected below. A field
                // that itself contains a colon is split into extra fields.
                arrayRequest = (string[])SplitString(GetBrowserTitle(browser), new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);//解析传入的命令消息

                // Every branch reads up to index 3, so four fields is the minimum. One branch also
                // needs a fifth.
                if (arrayRequest.Length < 4)
                {
                    return;
                }

                // Matching is by prefix in this order, so if one command text were a prefix of
                // another, the earlier branch would take it.
                if (StartsWithText(arrayRequest[0], GetItemByIndex(124290)))
                {
                    PlayVoiceFile(GetVoicePlayer(), arrayRequest[1], arrayRequest[2]);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142646)))
                {
                    PlayPictureWithOptions(GetPicturePlayer(), arrayRequest[1], arrayRequest[2], arrayRequest[3]);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(124232)))
                {
                    PlayPictureFile(GetPicturePlayer(), arrayRequest[2]);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142678)))
                {
                    // Stops if the self user has no chat context or the contact in field 1 is
                    // already known. Only unknown contacts go on to verification.
                    ChatContext chatContext = (ChatContext)GetChatContextByName(GetUserUin(SelfUser));
                    if (chatContext == null)
                    {
                        return;
                    }

                    if (GetContactFromAll(chatContext, arrayRequest[1]) != null)
                    {
                        return;
                    }

                    json = arrayRequest[3];

                    if (VerifyUserWithChatService(chatService, arrayRequest[1], arrayRequest[2]))
                    {
                        wxmsg = (WXMsg)GetUserMessage(currentUser, json);

                        // Only a decoded message of type 37 gets its Other field set and the chat
                        // view redrawn.
                        if (wxmsg != null && GetMsgType(wxmsg) == 37)
                        {
                            SetMsgOther(wxmsg, GetItemByIndex(8138));
                            RefreshChatView();
                        }
                    }
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142702)))
                {
                    string url = (string)GetMediaUrl(chatService, arrayRequest[1], arrayRequest[2], arrayRequest[3]);
                    OpenNewIEUrl(url);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142730)))
                {
                    // Field 3 is converted to an integer by CheckInt before it is passed to the
                    // video player.
                    PlayVideoFile(GetVideoPlayer(), arrayRequest[1], arrayRequest[2], CheckInt(arrayRequest[3]));
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142752)))
                {
                    if (arrayRequest.Length < 5)
                    {
                        return;
                    }

                    // Field 4 is URL-decoded and then HTML-decoded. Field 3 is only URL-decoded.
                    OpenUrlInBrowser(GetBrowserForm(), HtmlDecodeText(UrlDecodeText(arrayRequest[4])), UrlDecodeText(arrayRequest[3]));
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142770)))
                {
                    if (currentUser != null)
                    {
                        // Rewrites the stored pageUrl in place, replacing field 2 plus one suffix
                        // with field 2 plus another. Later reloads use the changed text. The page
                        // is reloaded before the message is resent.
                        pageUrl = (string)ReplaceText(pageUrl, ConcatStrings(arrayRequest[2], GetItemByIndex(142786)), ConcatStrings(arrayRequest[2], GetItemByIndex(142818)));
                        LoadBrowserHtml(browser, pageUrl, GetItemByIndex(65258));
                        ResendUserMessage(currentUser, arrayRequest[2]);
                    }
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142850)))
                {
                    uin = arrayRequest[1];
                    json = arrayRequest[2];

                    wxmsg = (WXMsg)GetUserMessage(currentUser, json);
                    if (wxmsg == null)
                    {
                        return;
                    }

                    // Removes case-insensitive regex matches from the message content, swaps one
                    // substring for another, and puts the result on the clipboard.
                    string text = (string)RegexReplaceText(GetMsgContent(wxmsg), GetItemByIndex(9388), "", RegexOptions.IgnoreCase);
                    text = (string)ReplaceText(text, GetItemByIndex(29198), GetItemByIndex(29204));
                    SetClipboardData(text);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142870)))
                {
                    ChatState chatState = new ChatState();
                    chatState.Owner = this;

                    uin = arrayRequest[1];
                    json = arrayRequest[2];

                    chatState.msg = (WXMsg)GetUserMessage(currentUser, json);
                    // Messages without a server id are dropped. ChatState.Run is queued with
                    // BeginInvokeAction, so it runs after this title handler returns rather than
                    // inside it.
                    if (chatState.msg == null || IsEmptyString(GetMsgServerId(chatState.msg)))
                    {
                        return;
                    }

                    BeginInvokeAction(new Action(chatState.Run), null, null);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142894)))
                {
                    uin = arrayRequest[1];
                    json = arrayRequest[2];

                    wxmsg = (WXMsg)GetUserMessage(currentUser, json);
                    if (wxmsg == null)
                    {
                        return;
                    }

                    ForwardMessage(wxmsg);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142916)))
                {
                    uin = arrayRequest[1];
                    json = arrayRequest[2];

                    wxmsg = (WXMsg)GetUserMessage(currentUser, json);
                    // Only messages of type 3 open the image view.
                    if (wxmsg == null || GetMsgType(wxmsg) != 3)
                    {
                        return;
                    }

                    ShowImageMessage(wxmsg);
                }
                else if (StartsWithText(arrayRequest[0], GetItemByIndex(142936)))
                {
                    uin = arrayRequest[1];
                    json = arrayRequest[2];

                    wxmsg = (WXMsg)GetUserMessage(currentUser, json);
                    // Only messages of type 42 open the modal profile dialog. It receives the uin
                    // from field 1, the decoded message and the self user.
                    if (wxmsg == null || GetMsgType(wxmsg) != 42)
                    {
                        return;
                    }

                    frmViewProfile f = new frmViewProfile();

                    f.uin = uin;
                    f.Msg = wxmsg;
                    f.meUser = SelfUser;
                    ShowFormDialog(f, this);
                }
            }
            catch (Exception e)
            {
                LogMessage(ConcatStrings(GetItemByIndex(142962), e.ToString()));
            }
        }

        /// <summary>
        /// The title event may arrive on a thread other than the one that owns browser. The handler
        /// therefore marshals ProcessChatCommand onto that thread when needed and logs anything
        /// that escapes.
        /// </summary>
        private void OnTitleChanged(object sender, TitleChangedEventArgs args)
        {
            try
            {
                if (IsInvokeRequired(browser))
                {
                    InvokeOnControl(browser, new ProcessChatHandler(ProcessChatCommand));
                }
                else
                {
                    ProcessChatCommand();
                }
            }
            catch (Exception e)
            {
                LogMessage(ConcatStrings(GetItemByIndex(143008), e.ToString()));
            }
        }

        private void ForwardMessage(WXMsg msg)
        {
            // Carries the owner control and the message through ForwardRequest and FriendSelection
            // until Run performs the forward.
            ForwardState forwardState = new ForwardState();
            forwardState.Owner = this;
            forwardState.wmsg = msg;

            try
            {
                ForwardRequest request = new ForwardRequest();
                request.State = forwardState;
                // The chat service is looked up by the self user's uin. If none exists, the method
                // returns before any dialog is shown.
                request.cs = (ChatService)GetGlobalService(GetUserUin(SelfUser));

                if (request.cs == null)
                {
                    return;
                }

                frmFriendsSelect friendsSelect = new frmFriendsSelect();
                friendsSelect.Uin = (string)GetUserUin(SelfUser);

                if (ShowFormDialog(friendsSelect, this) == DialogResult.OK)
                {
                    FriendSelection selection = new FriendSelection();
                    selection.Request = request;
                    selection.friends = friendsSelect.SelectedFriends;

                    // An OK result with no friends selected ends without queuing anything.
                    if (GetUserListCount(selection.friends) == 0)
                    {
                        return;
                    }

                    // Selection.Run is queued rather than called, so the forward happens after the
                    // dialog has closed and this method has returned.
                    BeginInvokeAction(new Action(selection.Run), null, null);
                }
            }
            catch (Exception e)
            {
                LogMessage(ConcatStrings(GetItemByIndex(143066), e.ToString()));
            }
        }
    }
}
