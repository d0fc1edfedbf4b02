using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{

    public partial class frmSendGroupMsg : Form
    {
        /// <summary>
        /// Sends one message to one recipient. Returns false when the file is missing, the upload
        /// fails or any exception is thrown.
        /// </summary>
        private bool SendGroupMessage(ChatContext ctxt, ChatService srv, WXUser user, int type, string content, bool withPrefix)
        {
            bool result = false;
            try
            {
                WXUser me = ctxt.me;

                WXMsg msg = new WXMsg();
                msg.MsgId = DateTime.Now.Ticks.ToString();
                msg.FromUserName = me.UserName;
                msg.Readed = false;
                msg.Type = type;
                msg.Content = content;
                msg.Status = 0;
                msg.CreateTime = DateTime.Now;
                msg.ToUserName = user.UserName;

                if (type == 3 || type == 47)
                {
                    // Keyed by the file name in content, so each file is uploaded once and its
                    // returned id is reused for every later recipient, with the same file details.
                    if (this.uploadedFileIds.ContainsKey(content))
                    {
                        msg.MediaId = this.uploadedFileIds[content];
                        FileInfo uploaded = new FileInfo(Path.Combine(String.Concat(Config.CacheDir, Config.FullSiteID, "\\FTP\\"), content));
                        msg.AppMsgType = 6;
                        msg.FileName = uploaded.Name;
                        msg.FileSize = uploaded.Length.ToString();
                    }
                    else
                    {
                        string path = Config.CacheDir;
                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);

                        path = String.Concat(path, Config.FullSiteID, "\\FTP\\");
                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);

                        path = Path.Combine(path, content);
                        // The file must already be in the site's FTP cache folder; otherwise
                        // nothing is sent.
                        if (!File.Exists(path))
                        {
                            Cursor.Current = Cursors.Default;
                            return false;
                        }

                        FileInfo fi = new FileInfo(path);
                        msg.AppMsgType = 6;
                        msg.FileName = fi.Name;
                        msg.FileSize = fi.Length.ToString();

                        JObject obj = srv.UploadMedia(path, msg.FromUserName, msg.ToUserName);
                        string hash = String.Empty;
                        // A reply without the media-id entry throws here, and the catch below logs it
                        // and returns false.
                        if (obj == null || String.IsNullOrEmpty(hash = obj[global::StringResources.StringTable.GetString(10138)].ToString()))
                        {
                            Cursor.Current = Cursors.Default;
                            return false;
                        }

                        msg.MediaId = hash;
                        // Dictionary.Add throws on a duplicate key, so it is checked again before
                        // adding.
                        if (!this.uploadedFileIds.ContainsKey(content))
                            this.uploadedFileIds.Add(content, hash);
                    }
                }

                if (msg.Type == 3 || msg.Type == 47)
                {
                    user.SendFileMsg(msg, "");
                }
                else
                {
                    // The prefix goes only to ordinary contacts, never to chat rooms or official
                    // accounts. For example, prefix "A" and content "hi" give "A:\nhi".
                    if (withPrefix && !String.IsNullOrEmpty(user.MsgPrefix) && !user.IsChatRoom && !user.IsOfficial)
                        msg.Content = String.Concat(user.MsgPrefix, ":\n", content);
                    else
                        msg.Content = content;

                    user.SendMsg(msg, false);
                }

                user.LastMsgTime = DateTime.Now;
                result = true;
            }
            catch (Exception ex)
            {
                LogHelper.Log(String.Concat("发送群消息出错: ", ex.ToString()));
                result = false;
            }
            return result;
        }

        private void OnAddGroupMsgClick(object sender, EventArgs e)
        {
            // The list holds at most five recipients.
            bool flag = this.groupListView.Items.Count >= 5;
            if (flag)
            {
                return;
            }

            frmAddGroupMsg frm = new frmAddGroupMsg();
            bool flag2 = frm.ShowDialog() == DialogResult.OK;
            if (flag2)
            {
                ListViewItem item = new ListViewItem();
                item.Text = frm.mUserName;
                item.SubItems.Add(frm.mType == 1 ? "群组" : "联系人");
                // Tag keeps the raw type, and 1 is shown as a group.
                item.Tag = frm.mType;
                this.groupListView.Items.Add(item);
            }
            frm.Dispose();
        }

        private void OnRemoveMemberClick(object sender, EventArgs e)
        {
            bool flag = this.groupListView.SelectedItems.Count == 0;
            if (flag)
            {
                return;
            }

            // Only the first selected item is removed.
            ListViewItem item = this.groupListView.SelectedItems[0];
            item.Remove();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
