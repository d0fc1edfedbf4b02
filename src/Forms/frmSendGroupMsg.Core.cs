using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 群发助手: the window's core (constructor, fields, the handlers its designer hooks).
    /// </summary>
    public partial class frmSendGroupMsg : Form
    {
        private static frmSendGroupMsg instance;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 已上传文件: 文件名 → 媒体ID
        /// </summary>
        private Dictionary<string, string> uploadedFileIds = new Dictionary<string, string>();

        private bool sending;

        public frmSendGroupMsg()
        {
            InitializeComponent();
            limitOfflineCheckBox = closeAfterSendCheckBox;
        }

        private CheckBox limitOfflineCheckBox;

        public static frmSendGroupMsg Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new frmSendGroupMsg();
                }
                return instance;
            }
        }

        /// <summary>
        /// 打开群发助手
        /// </summary>
        public void SendGroupMsg()
        {
            if (!Visible)
            {
                Show();
            }
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// 发送一条消息给一个联系人 (已保存的群发消息亦经此发送)
        /// </summary>
        internal bool SendToUser(ChatContext cc, ChatService srv, WXUser user, int type, string content)
        {
            return SendGroupMessage(cc, srv, user, type, content, false);
        }

        /// <summary>
        /// 群发结束: 恢复发送按钮
        /// </summary>
        private void EndSending()
        {
            sending = false;
            statusLabel.Visible = false;
            sendButton.Enabled = true;
        }

        private void frmSendGroupMsg_Load(object sender, EventArgs e)
        {
            List<KeyValuePair<string, string>> accounts = new List<KeyValuePair<string, string>>();
            foreach (WXOwnerItem owner in GlobalContext.GetAllOnlineWXOwnerItem())
            {
                accounts.Add(new KeyValuePair<string, string>(owner.owneruin, owner.wxowner));
            }
            accountComboBox.DisplayMember = "Value";
            accountComboBox.ValueMember = "Key";
            accountComboBox.DataSource = accounts;
        }

        private void frmSendGroupMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sending)
            {
                e.Cancel = true;
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnAccountSelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTargets();
        }

        private void OnRefreshGroupsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowTargets();
        }

        /// <summary>
        /// 按发送目标填入接收者: 通讯录(2)、公众号(3) 为一个代码标签; 指定好友/指定群聊为每个联系人一个标签, 单击移除
        /// </summary>
        private void ShowTargets()
        {
            friendPanel.Controls.Clear();
            ChatContext cc = accountComboBox.SelectedValue == null ? null : ChatHelper.GetContext(accountComboBox.SelectedValue.ToString());
            if (cc == null)
            {
                return;
            }
            if (contactsRadioButton.Checked || officialAccountRadioButton.Checked)
            {
                RadioButton radio = contactsRadioButton.Checked ? contactsRadioButton : officialAccountRadioButton;
                AddTargetLabel(radio.Text, contactsRadioButton.Checked ? 2 : 3);
                return;
            }
            List<WXUser> users;
            lock (cc.Contact_All)
            {
                users = new List<WXUser>();
                foreach (object contact in cc.Contact_All)
                {
                    WXUser user = contact as WXUser;
                    if (user == null || (cc.me != null && user.UserName == cc.me.UserName))
                        continue;
                    if (groupRadioButton.Checked ? user.IsChatRoom : (user.IsFriend && !user.IsChatRoom && !user.IsOfficial))
                        users.Add(user);
                }
            }
            foreach (WXUser user in users)
            {
                AddTargetLabel(user.ShowName, user);
            }
        }

        private void AddTargetLabel(string text, object tag)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Tag = tag;
            label.Cursor = Cursors.Hand;
            label.Click += (s, e) => friendPanel.Controls.Remove((Control)s);
            friendPanel.Controls.Add(label);
        }

        /// <summary>
        /// 群发任务
        /// </summary>
        private class GroupSendState
        {
            public frmSendGroupMsg sendForm;
            public ChatContext cc;
            public string wxname;
            public GroupSendData senddata;
            public string receiver;

            internal void RunSend()
            {
                try
                {
                    sendForm.SendGroupMessages(senddata);
                }
                finally
                {
                    sendForm.BeginInvoke(new Action(sendForm.EndSending));
                }
            }
        }
    }
}
