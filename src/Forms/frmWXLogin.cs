using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 微信登录: shows the sign-in QR code of a new ChatService, waits until it is confirmed, then
    /// initialises the account and loads its contacts; OK when the account is signed in.
    /// </summary>
    public partial class frmWXLogin : Form
    {
        public ChatService _chatservice;

        public WXUser _me;

        public int seq;

        /// <summary>
        /// 上次的聊天列表 (UserName → ticks), 或 null
        /// </summary>
        public Hashtable chatSets;

        public List<object> _contact_all = new List<object>();

        public List<object> _contact_latest = new List<object>();

        public bool RestoreChatList;

        private readonly PictureBox qrcode;

        private readonly Label state;

        private volatile bool cancelled;

        public frmWXLogin()
        {
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Bottom;
            qrcode = new PictureBox();
            qrcode.Dock = DockStyle.Fill;
            qrcode.SizeMode = PictureBoxSizeMode.CenterImage;
            state = new Label();
            state.Dock = DockStyle.Bottom;
            state.TextAlign = ContentAlignment.MiddleCenter;
            state.Height = 24;
            Controls.Add(qrcode);
            Controls.Add(state);
            Controls.Add(cancel);
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(300, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Shown += OnLoginShown;
            FormClosed += (s, e) => cancelled = true;
        }

        private void OnLoginShown(object sender, EventArgs e)
        {
            Thread thread = new Thread(LoginThread);
            thread.IsBackground = true;
            thread.Start();
        }

        private void LoginThread()
        {
            try
            {
                if (SignIn())
                {
                    OnUI(() => { DialogResult = DialogResult.OK; });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log("WXLogin:" + ex.ToString());
                OnUI(() => { state.Text = ex.Message; });
            }
        }

        private void OnUI(Action action)
        {
            if (!cancelled && IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(action);
            }
        }

        /// <summary>
        /// 扫码登录、初始化、读取联系人
        /// </summary>
        public bool SignIn()
        {
            ChatService service = new ChatService();
            string uuid = service.GetUUID();
            if (string.IsNullOrEmpty(uuid))
            {
                return false;
            }
            Image image = service.GetQRCode(uuid);
            OnUI(() => { qrcode.Image = image; });
            string redirect = null;
            while (!cancelled)
            {
                int code = service.WaitForLogin(uuid, out redirect);
                if (code == 200)
                {
                    break;
                }
                if (code != 201 && code != 408)
                {
                    return false;
                }
                Thread.Sleep(1000);
            }
            if (cancelled || !service.ConfirmLogin(redirect))
            {
                return false;
            }
            JObject init = service.WxInit();
            if (init == null)
            {
                return false;
            }
            _chatservice = service;
            _me = ToUser(init["User"], service.uin);
            _me.Uin = service.uin;
            foreach (JToken contact in init["ContactList"] ?? new JArray())
            {
                _contact_latest.Add(ToUser(contact, service.uin));
            }
            int page = 0;
            do
            {
                JObject contacts = service.GetContact(page);
                if (contacts == null)
                {
                    break;
                }
                foreach (JToken contact in contacts["MemberList"] ?? new JArray())
                {
                    _contact_all.Add(ToUser(contact, service.uin));
                }
                page = CheckData.Check_Int(contacts["Seq"]);
            }
            while (page != 0 && !cancelled);
            seq = page;
            chatSets = Config.GetChatList(service.uin);
            RestoreChatList = chatSets != null;
            return !cancelled;
        }

        private static WXUser ToUser(JToken json, string owner)
        {
            WXUser user = new WXUser();
            user.Owner = owner;
            user.UserName = CheckData.Check_String(json["UserName"]);
            user.NickName = CheckData.Check_String(json["NickName"]);
            user.RemarkName = CheckData.Check_String(json["RemarkName"]);
            user.PYQuanPin = CheckData.Check_String(json["PYQuanPin"]);
            user.RemarkPYQuanPin = CheckData.Check_String(json["RemarkPYQuanPin"]);
            user.Sex = CheckData.Check_String(json["Sex"]);
            user.Signature = CheckData.Check_String(json["Signature"]);
            user.Alias = CheckData.Check_String(json["Alias"]);
            user.Province = CheckData.Check_String(json["Province"]);
            user.City = CheckData.Check_String(json["City"]);
            user.ContactFlag = CheckData.Check_Int(json["ContactFlag"]);
            user.VerifyFlag = CheckData.Check_Int(json["VerifyFlag"]);
            user.IsOwner = CheckData.Check_Int(json["IsOwner"]);
            if (json["HeadImgUrl"] != null)
            {
                user.Seq = CheckData.GetHeadImgUrlSeq(json["HeadImgUrl"].ToString());
            }
            foreach (JToken member in json["MemberList"] ?? new JArray())
            {
                WXUser m = ToUser(member, owner);
                m.DisplayName = CheckData.Check_String(member["DisplayName"]);
                if (!user.GroupMembers.ContainsKey(m.UserName))
                {
                    user.GroupMembers.Add(m.UserName, m);
                }
            }
            return user;
        }
    }
}
