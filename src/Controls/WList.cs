/*
 * Handles the contact panel's menu and selection events. Each handler first finds the selected
 * contact: it reads the directory list when dirty is set and the contact grid otherwise. It then
 * opens a modal dialog owned by this control. Confirmed name and remark edits are packed into a
 * JObject on a ContactUpdate, and update.SaveRemarkName is queued through BeginInvokeAction. Picking a
 * contact goes through ApplyUserUpdate, which sets dirty, so later menu actions read the directory
 * selection.
 */
using System;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;
using Newtonsoft.Json.Linq;

namespace WeChat.Controls
{
    public partial class WList : UserControl
    {
        #region 右键点击事件

        /// <summary>
        /// 编辑分组
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void OnCategoryEditClick(object b, EventArgs c)
        {
            // 设置分组
            var idx = -1;
            WXUser user = null;
            // dirty chooses which list holds the current selection; a selected index of -1 ends
            // the handler silently.
            if (dirty)
            {
                idx = GetSelectedIndex(directory);
                if (idx == -1) return;
                user = GetListItemAt(GetListItems(directory), idx) as WXUser;
            }
            else
            {
                idx = GetSelectedIndex(contactGrid);
                if (idx == -1) return;
                user = GetListItemAt(GetListItems(contactGrid), idx) as WXUser;
            }
            // Brand contacts, room contacts and items that are not WXUser get no group dialog.
            if (user == null || IsBrandContact(user) || IsRoomContact(user)) return;
            // The category is read before the dialog opens, so ApplyUserTag receives the value the
            // contact had before editing.
            var c1 = (string)GetCategory(user);
            var form = new Forms.frmEditCategory();
            SetEditCategorySelectedUser(form, user);
            if (ShowDialogOwned(form, this) == DialogResult.OK)
            {
                // The grid changes only after OK, and InvalidateControl forces a repaint so the
                // new group shows; Cancel leaves the grid untouched.
                ApplyUserTag(contactGrid, user, c1);
                InvalidateControl(contactGrid);
            }
            form.Dispose();
        }

        /// <summary>
        /// 好友 菜单被点击了
        /// </summary>
        private void OnTagsEditClick(object b, EventArgs c)
        {
            // 设置标签
            try
            {
                var idx = -1;
                WXUser user = null;
                // Same list choice as the group editor, but brand and room contacts are not
                // excluded here.
                if (dirty)
                {
                    idx = GetSelectedIndex(directory);
                    if (idx < 0) return;
                    user = GetListItemAt(GetListItems(directory), idx) as WXUser;
                }
                else
                {
                    idx = GetSelectedIndex(contactGrid);
                    if (idx < 0) return;
                    user = GetListItemAt(GetListItems(contactGrid), idx) as WXUser;
                }
                if (idx == -1 || user == null) return;
                var form = new Forms.frmEditTags();
                SetEditTagsSelectedUser(form, user);
                // The dialog result is ignored, and this control does not repaint the grid
                // afterwards.
                ShowDialogOwned(form, this);
                form.Dispose();
                return;
            }
            catch (Exception ex)
            {
                // Any exception from finding the contact or showing the dialog is logged with its
                // full text and swallowed.
                LogMessage(ConcatStrings(BoxInt(152244), ex.ToString()));
            }
        }

        /// <summary>
        /// 修改备注和名字
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void OnUserInfoClick(object b, EventArgs c)
        {
            try
            {
                // The selection is held in a ContactSelection rather than in locals, so the
                // ContactUpdate built later can reach it through contactSelection.
                ContactSelection WeChatLocal = new ContactSelection();
                WeChatLocal.ownerList = this;
                var idx = -1;
                WeChatLocal.selUser = null;
                if (dirty)
                {
                    idx = GetSelectedIndex(directory);
                    if (idx < 0) return;
                    WeChatLocal.selUser = GetListItemAt(GetListItems(directory), idx) as WXUser;
                }
                else
                {
                    idx = GetSelectedIndex(contactGrid);
                    if (idx < 0) return;
                    WeChatLocal.selUser = GetListItemAt(GetListItems(contactGrid), idx) as WXUser;
                }
                if (idx == -1 || WeChatLocal.selUser == null) return;
                var form = new Forms.frmEditNameRemark();
                // The name box is filled with the remark name, or with the nickname when the
                // remark name is null or empty; e.g. remark name "" and nickname "Ann" shows
                // "Ann".
                SetEditRemarkName(form, IsNullOrEmptyString(GetRemarkName(WeChatLocal.selUser)) ? GetNickName(WeChatLocal.selUser) : GetRemarkName(WeChatLocal.selUser));
                SetEditRemark(form, GetRemark(WeChatLocal.selUser));
                if (ShowDialogOwned(form, this) == DialogResult.OK)
                {
                    ContactUpdate update = new ContactUpdate();
                    update.contactSelection = WeChatLocal;
                    update.name = (string)GetEditRemarkName(form);
                    update.remark = (string)GetEditRemark(form);
                    // The JObject always carries the user id, the edited name and the edited
                    // remark.
                    var o = new JObject();
                    update.jObject = o;
                    AddJsonProperty(o, BoxInt(5968), BoxIntAsJToken(GetUserId(update.contactSelection.selUser)));
                    AddJsonProperty(o, BoxInt(2030), StringToJToken(update.name));
                    AddJsonProperty(o, BoxInt(42062), StringToJToken(update.remark));
                    // When the user id is 0, the contact's whole profile is added as well: owner,
                    // names, sex, location, pinyin, tag, category, tags and seq.
                    if (GetUserId(update.contactSelection.selUser) == 0)
                    {
                        AddJsonProperty(o, BoxInt(10330), StringToJToken(update.contactSelection.selUser.Owner));
                        AddJsonProperty(o, BoxInt(1968), StringToJToken(GetNickName(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(8722), StringToJToken(GetDisplayName(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(2120), StringToJToken(GetAlias(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(2088), StringToJToken(GetSex(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(2098), StringToJToken(GetSignature(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(1932), StringToJToken(GetCity(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(1988), StringToJToken(GetProvince(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(2008), StringToJToken(GetPYQuanPin(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(2054), StringToJToken(GetRemarkPYQuanPin(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(10344), StringToJToken(""));
                        AddJsonProperty(o, BoxInt(10356), StringToJToken(GetUinUserName(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(10382), BoxIntAsJToken(GetUserTag(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(10400), StringToJToken(GetCategory(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(10420), StringToJToken(GetTags(update.contactSelection.selUser)));
                        AddJsonProperty(o, BoxInt(8604), BoxLongAsJToken(GetSeq(update.contactSelection.selUser)));
                    }

                    // The call is queued and not awaited, so this handler returns before
                    // update.SaveRemarkName runs.
                    BeginInvokeAction(new Action(update.SaveRemarkName), null, null);
                }
                form.Dispose();
            }
            catch (Exception ex)
            {
                LogMessage(ConcatStrings(BoxInt(152244), ex.ToString()));
            }
        }

        #endregion

        #region 双击事件
        /// <summary>
        /// RefreshUser and RequestUserUpdate only forward to ApplyUserUpdate.
        /// </summary>
        private void RefreshUser(WXUser user)
        {
            ApplyUserUpdate(user);
        }

        /// <summary>
        /// Does nothing for a null user or while chatContext is null.
        /// </summary>
        private void ApplyUserUpdate(WXUser user)
        {
            try
            {
                if (user == null) return;
                if (chatContext == null) return;
                // Once set, dirty makes every menu handler read the directory list instead of the
                // contact grid. ShowRecentChats runs after the flag is set and before the directory is
                // read.
                dirty = true;
                ShowRecentChats();
                if (GetItemCount(GetListItems(directory)) > 0)
                {
                    var first = GetListItemAt(GetListItems(directory), 0) as WXUser;
                    // If the directory already starts with a contact of the same user name, the
                    // method returns early: no time stamp, no reordering and no beginChatHandler
                    // call.
                    if (first != null && CompareStrings(GetUserName(first), GetUserName(user)) == 0)
                    {
                        return;
                    }
                }
                // The time is stamped before AddToLatestChats runs and before FindRecentInsertIndex picks
                // the insert position.
                SetLastMsgTime(user, GetNow());
                AddToLatestChats(chatContext, user);
                // An existing entry is removed first, so the contact never appears twice in the
                // directory.
                if (ContainsItem(GetListItems(directory), user))
                {
                    RemoveListItem(GetListItems(directory), user);
                }
                int i = FindRecentInsertIndex(user);
                InsertListItem(GetListItems(directory), i, user);
                // The insert index is also selected, so the directory highlight follows the moved
                // contact.
                SetSelectedIndex(directory, i);
                // beginChatHandler is optional; when it is set, it gets chatContext's current user
                // and the chosen contact.
                if (beginChatHandler != null)
                {
                    InvokeBeginChat(beginChatHandler, chatContext.CurrentUser, user);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; steps already done, such as setting dirty, are
                // not undone.
                LogMessage(ConcatStrings(BoxInt(152298), ex.ToString()));
            }
        }

        private void RequestUserUpdate(WXUser user)
        {
            ApplyUserUpdate(user);
        }

        private void OnContactSelected(object b, EventArgs c)
        {
            var index = GetSelectedIndex(contactGrid);
            if (index == -1) return;
            var user = GetListItemAt(GetListItems(contactGrid), index) as WXUser;
            // A grid item that is not a WXUser arrives as null and is ignored by ApplyUserUpdate.
            ApplyUserUpdate(user);
        }

        private void OnViewInfoClick(object b, EventArgs c)
        {
            var index = -1;
            WXUser user = null;
            // Uses the same list choice as the edit handlers, but shows frmViewInfo for any
            // WXUser, including brand and room contacts.
            if (dirty)
            {
                index = GetSelectedIndex(directory);
                if (index != -1)
                    user = GetListItemAt(GetListItems(directory), index) as WXUser;
            }
            else
            {
                index = GetSelectedIndex(contactGrid);
                if (index != -1)
                    user = GetListItemAt(GetListItems(contactGrid), index) as WXUser;
            }
            if (index == -1 || user == null) return;
            var form = new Forms.frmViewInfo();
            SetFriendUser(form, user);
            ShowDialogOwned(form, this);
            form.Dispose();
        }
        #endregion
    }
}
