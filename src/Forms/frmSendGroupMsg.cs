/*
 * Sends one prepared message to one recipient and manages a list view of at most five pending
 * entries. For types 3 and 47, the named file is looked up in a per-site cache folder and uploaded
 * through the chat service. The returned media id is stored in Ixre5MnajI under the file name, so
 * later recipients reuse it without uploading again. Any other type is sent as text. The add and
 * remove handlers only edit msgListView, and each entry's type is kept in the item's Tag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using WeChat.Services;
using WeChat.Models;
using WeChat.Code.Http;
using WeChat.Code;
using WeChat.Code.Cmn;
using WeChat.Properties;
using Newtonsoft.Json.Linq;
using System.IO;

namespace WeChat.Forms
{
    public partial class frmSendGroupMsg : Form
    {
        /// <summary>
        /// Returns true once the message is handed to toUser. It returns false when the cached file
        /// is missing, the upload gives no id, or anything throws. For non-file types, fileName
        /// carries the text itself.
        /// </summary>
        private bool TrySendFileMessage(ChatContext ctx, ChatService cs, WXUser toUser, Int32 fileType, string fileName, bool isLast)
        {
            try
            {
                WXUser from = ctx.CurrentUser;
                WXMsg msg = new WXMsg();
                msg.MsgId = DateTime.Now.Ticks.ToString();
                msg.From = from.UserName;
                msg.Readed = false;
                msg.Type = fileType;
                msg.Msg = fileName;
                msg.Status = 0;
                msg.Time = DateTime.Now;
                msg.To = toUser.UserName;
                if (fileType == 3 || fileType == 47)
                {
                    if (!Ixre5MnajI.ContainsKey(fileName))
                    {
                        string path = Config.CacheDir;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // Paths are joined by plain concatenation, so each piece must supply its
                        // own separator.
                        path = path + Config.FullSiteID + "[10600]";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        path = path + fileName;
                        if (!File.Exists(path))
                        {
                            // The stack trace is traced and false returned, so the caller can skip
                            // this recipient without an exception.
                            Trace.WriteLine(Environment.StackTrace);
                            return false;
                        }
                        FileInfo file = new FileInfo(path);
                        msg.AppMsgType = 6;
                        msg.FileName = file.Name;
                        msg.FileSize = file.Length.ToString();
                        JObject data = (JObject)cs.UploadMedia(path, msg.From, msg.To);
                        string nextKey = string.Empty;
                        // The assignment inside the condition captures the id. If the key is
                        // absent, the JObject indexer yields null and ToString throws, which the
                        // catch below turns into false.
                        if (data == null || string.IsNullOrEmpty(nextKey = data["[10138]"].ToString()))
                        {
                            Trace.WriteLine(Environment.StackTrace);
                            return false;
                        }
                        msg.MediaId = nextKey;
                        // Re-checks before adding, so an id is recorded only once per file name.
                        if (!Ixre5MnajI.ContainsKey(fileName))
                        {
                            Ixre5MnajI.Add(fileName, nextKey);
                        }
                    }
                    else
                    {
                        // A cache hit skips the folder checks, the FileInfo fields and the upload.
                        msg.MediaId = Ixre5MnajI[fileName];
                    }
                }

                if (msg.Type == 3 || msg.Type == 47)
                {
                    toUser.SendFileMsg(msg, "");
                }
                else
                {
                    // The remark-name prefix is applied only when isLast is set and the recipient
                    // is an individual contact with a non-empty remark name; group chats and
                    // official accounts always get the plain text.
                    if (isLast && !string.IsNullOrEmpty(toUser.RemarkName) && !toUser.IsChatRoom && !toUser.IsOfficial)
                    {
                        msg.Msg = toUser.RemarkName + "[100458]" + fileName;
                    }
                    else
                    {
                        msg.Msg = fileName;
                    }
                    toUser.SendMsg(msg, false);
                }
                // Updated after either send path succeeds.
                toUser.LastMsgTime = DateTime.Now;
                return true;
            }
            catch (Exception ex)
            {
                LogBook.Log("send group msg failed!" + ex.ToString());
                return false;
            }
        }

        private void OnAddMsgClick(object sender, EventArgs e)
        {
            // Once five entries exist, further clicks are ignored silently.
            if (msgListView.Items.Count >= 5)
            {
                return;
            }
            frmAddGroupMsg frm = new frmAddGroupMsg();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ListViewItem item = new ListViewItem();
                item.Text = frm.MsgContent;
                // The second column's label depends only on whether MsgType is 1.
                item.SubItems.Add(frm.MsgType == 1 ? "[31510]" : "[31536]");
                item.Tag = (object)frm.MsgType;
                msgListView.Items.Add(item);
            }
            frm.Dispose();
        }

        private void OnRemoveMsgClick(object sender, EventArgs e)
        {
            if (msgListView.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected item is removed, even when several are selected.
            var listView = (ListViewItem)msgListView.SelectedItems[0];
            listView.Remove();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
