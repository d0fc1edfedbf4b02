using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 历史消息: the message history between MeUser and FriendUser, shown in place of the tabs.
    /// </summary>
    public class HistoryMsg : UserControl
    {
        private WXUser meUser;
        private WXUser friendUser;
        private Panel headerPanel;
        private Label titleLabel;
        private Button closeButton;
        private ListBox messageList;

        /// <summary>
        /// 历史消息关闭
        /// </summary>
        public event HistoryMsgClosedEventHandler OnHistoryMsgClosed;

        public HistoryMsg()
        {
            this.headerPanel = new Panel();
            this.titleLabel = new Label();
            this.closeButton = new Button();
            this.messageList = new ListBox();

            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.closeButton.Dock = DockStyle.Right;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.Text = "×";
            this.closeButton.Width = 32;
            this.closeButton.Click += new EventHandler(this.OnCloseButtonClick);

            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.closeButton);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 32;

            this.messageList.BorderStyle = BorderStyle.None;
            this.messageList.Dock = DockStyle.Fill;
            this.messageList.IntegralHeight = false;

            this.BackColor = Color.White;
            this.Controls.Add(this.messageList);
            this.Controls.Add(this.headerPanel);
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser MeUser
        {
            get { return meUser; }
            set { meUser = value; }
        }

        /// <summary>
        /// 聊天好友
        /// </summary>
        public WXUser FriendUser
        {
            get { return friendUser; }
            set { friendUser = value; }
        }

        /// <summary>
        /// 显示历史消息
        /// </summary>
        public void ShowHistoryMsg()
        {
            this.messageList.Items.Clear();
            if (friendUser == null)
            {
                this.titleLabel.Text = string.Empty;
                return;
            }
            this.titleLabel.Text = string.IsNullOrEmpty(friendUser.RemarkName) ? friendUser.NickName : friendUser.RemarkName;
            List<WXMsg> msgs;
            lock (friendUser.AllMsgs)
            {
                msgs = new List<WXMsg>(friendUser.AllMsgs);
            }
            string meName = meUser == null ? string.Empty : meUser.ShowName;
            foreach (WXMsg msg in msgs)
            {
                string sender = msg.Incoming == 1 ? friendUser.ShowName : meName;
                this.messageList.Items.Add(msg.CreateTime.ToString("yyyy-MM-dd HH:mm:ss") + "  " + sender + ": " + (msg.Type == 1 ? msg.Content : "[" + msg.Type + "]"));
            }
            if (this.messageList.Items.Count > 0)
                this.messageList.TopIndex = this.messageList.Items.Count - 1;
        }

        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            if (OnHistoryMsgClosed != null)
                OnHistoryMsgClosed(this);
        }
    }
}
