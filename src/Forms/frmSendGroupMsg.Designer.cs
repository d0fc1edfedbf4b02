using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    public partial class frmSendGroupMsg : Form
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// The interval box is wrapped in BeginInit/EndInit so its Minimum, Maximum and Value can
        /// be set in any order. Without that, a Value outside the current range could be rejected
        /// partway through setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.accountComboBox = new System.Windows.Forms.ComboBox();
            this.closeAfterSendCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalHintLabel = new System.Windows.Forms.Label();
            this.accountLabel = new System.Windows.Forms.Label();
            this.sendButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.friendPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupListView = new System.Windows.Forms.ListView();
            this.groupNameColumn = new System.Windows.Forms.ColumnHeader();
            this.memberColumn = new System.Windows.Forms.ColumnHeader();
            this.removeMemberButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.contactsRadioButton = new System.Windows.Forms.RadioButton();
            this.addGroupMsgButton = new System.Windows.Forms.Button();
            this.friendRadioButton = new System.Windows.Forms.RadioButton();
            this.recentMembersLabel = new System.Windows.Forms.Label();
            this.newMembersLabel = new System.Windows.Forms.Label();
            this.intervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupRadioButton = new System.Windows.Forms.RadioButton();
            this.refreshGroupsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.officialAccountRadioButton = new System.Windows.Forms.RadioButton();
            this.targetLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.intervalLabel = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).BeginInit();
            this.SuspendLayout();

            // accountComboBox
            this.accountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountComboBox.FormattingEnabled = true;
            this.accountComboBox.Location = new System.Drawing.Point(14, 30);
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.Size = new System.Drawing.Size(510, 20);
            this.accountComboBox.TabIndex = 1;
            this.accountComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.accountComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAccountSelectedIndexChanged);

            // closeAfterSendCheckBox
            this.closeAfterSendCheckBox.AutoSize = true;
            this.closeAfterSendCheckBox.ForeColor = System.Drawing.Color.Red;
            this.closeAfterSendCheckBox.Location = new System.Drawing.Point(15, 394);
            this.closeAfterSendCheckBox.Name = "closeAfterSendCheckBox";
            this.closeAfterSendCheckBox.Size = new System.Drawing.Size(336, 16);
            this.closeAfterSendCheckBox.TabIndex = 19;
            this.closeAfterSendCheckBox.Text = "发送后关闭窗口";
            this.closeAfterSendCheckBox.UseVisualStyleBackColor = true;

            // intervalHintLabel
            this.intervalHintLabel.AutoSize = true;
            this.intervalHintLabel.ForeColor = System.Drawing.Color.Red;
            this.intervalHintLabel.Location = new System.Drawing.Point(97, 419);
            this.intervalHintLabel.Name = "intervalHintLabel";
            this.intervalHintLabel.Size = new System.Drawing.Size(347, 12);
            this.intervalHintLabel.TabIndex = 18;
            this.intervalHintLabel.Text = "0秒防止死群";

            // accountLabel
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new System.Drawing.Point(13, 10);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(47, 12);
            this.accountLabel.TabIndex = 0;
            this.accountLabel.Text = "在线好友";

            // sendButton
            this.sendButton.Location = new System.Drawing.Point(370, 472);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 25);
            this.sendButton.TabIndex = 8;
            this.sendButton.Text = "开始发送";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sendButton.Click += new System.EventHandler(this.HandleSendClick);

            // cancelButton
            this.cancelButton.Location = new System.Drawing.Point(451, 472);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);

            // friendPanel
            this.friendPanel.AutoScroll = true;
            this.friendPanel.Location = new System.Drawing.Point(14, 81);
            this.friendPanel.Name = "friendPanel";
            this.friendPanel.Size = new System.Drawing.Size(510, 108);
            this.friendPanel.TabIndex = 3;
            this.friendPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.friendPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

            // groupListView
            this.groupListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.groupNameColumn,
                this.memberColumn});
            this.groupListView.CheckBoxes = true;
            this.groupListView.FullRowSelect = true;
            this.groupListView.Location = new System.Drawing.Point(14, 233);
            this.groupListView.MultiSelect = false;
            this.groupListView.Name = "groupListView";
            this.groupListView.Size = new System.Drawing.Size(509, 117);
            this.groupListView.TabIndex = 47;
            this.groupListView.UseCompatibleStateImageBehavior = false;
            this.groupListView.View = System.Windows.Forms.View.Details;
            this.groupListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

            // groupNameColumn
            this.groupNameColumn.Text = "群名称";
            this.groupNameColumn.Width = 300;

            // memberColumn
            this.memberColumn.Text = "成员";
            this.memberColumn.Width = 100;

            // removeMemberButton
            this.removeMemberButton.Location = new System.Drawing.Point(98, 354);
            this.removeMemberButton.Name = "removeMemberButton";
            this.removeMemberButton.Size = new System.Drawing.Size(75, 23);
            this.removeMemberButton.TabIndex = 49;
            this.removeMemberButton.Text = "全选";
            this.removeMemberButton.UseVisualStyleBackColor = true;
            this.removeMemberButton.Click += new System.EventHandler(this.OnRemoveMemberClick);

            // statusLabel
            this.statusLabel.AutoSize = true;
            this.statusLabel.ForeColor = System.Drawing.Color.Green;
            this.statusLabel.Location = new System.Drawing.Point(12, 476);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(119, 12);
            this.statusLabel.TabIndex = 10;
            this.statusLabel.Text = "自动添加到发送列表";
            this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;

            // contactsRadioButton
            this.contactsRadioButton.AutoSize = true;
            this.contactsRadioButton.Location = new System.Drawing.Point(306, 60);
            this.contactsRadioButton.Name = "contactsRadioButton";
            this.contactsRadioButton.Size = new System.Drawing.Size(113, 16);
            this.contactsRadioButton.TabIndex = 53;
            this.contactsRadioButton.Text = "通讯录";
            this.contactsRadioButton.UseVisualStyleBackColor = true;

            // addGroupMsgButton
            this.addGroupMsgButton.Location = new System.Drawing.Point(14, 354);
            this.addGroupMsgButton.Name = "addGroupMsgButton";
            this.addGroupMsgButton.Size = new System.Drawing.Size(75, 23);
            this.addGroupMsgButton.TabIndex = 48;
            this.addGroupMsgButton.Text = "刷新";
            this.addGroupMsgButton.UseVisualStyleBackColor = true;
            this.addGroupMsgButton.Click += new System.EventHandler(this.OnAddGroupMsgClick);

            // friendRadioButton
            this.friendRadioButton.AutoSize = true;
            this.friendRadioButton.Location = new System.Drawing.Point(228, 60);
            this.friendRadioButton.Name = "friendRadioButton";
            this.friendRadioButton.Size = new System.Drawing.Size(71, 16);
            this.friendRadioButton.TabIndex = 52;
            this.friendRadioButton.Text = "指定好友";
            this.friendRadioButton.UseVisualStyleBackColor = true;

            // recentMembersLabel
            this.recentMembersLabel.AutoSize = true;
            this.recentMembersLabel.Location = new System.Drawing.Point(13, 217);
            this.recentMembersLabel.Name = "recentMembersLabel";
            this.recentMembersLabel.Size = new System.Drawing.Size(185, 12);
            this.recentMembersLabel.TabIndex = 5;
            this.recentMembersLabel.Text = "自动添加最近登入群成员(最多5个)";

            // newMembersLabel
            this.newMembersLabel.AutoSize = true;
            this.newMembersLabel.ForeColor = System.Drawing.Color.Blue;
            this.newMembersLabel.Location = new System.Drawing.Point(13, 193);
            this.newMembersLabel.Name = "newMembersLabel";
            this.newMembersLabel.Size = new System.Drawing.Size(143, 12);
            this.newMembersLabel.TabIndex = 11;
            this.newMembersLabel.Text = "自动添加(最新加入群成员)";

            // intervalUpDown
            this.intervalUpDown.Location = new System.Drawing.Point(15, 438);
            this.intervalUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.intervalUpDown.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.intervalUpDown.Name = "intervalUpDown";
            this.intervalUpDown.Size = new System.Drawing.Size(72, 21);
            this.intervalUpDown.TabIndex = 13;
            this.intervalUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });

            // groupRadioButton
            this.groupRadioButton.AutoSize = true;
            this.groupRadioButton.Checked = true;
            this.groupRadioButton.Location = new System.Drawing.Point(72, 60);
            this.groupRadioButton.Name = "groupRadioButton";
            this.groupRadioButton.Size = new System.Drawing.Size(71, 16);
            this.groupRadioButton.TabIndex = 50;
            this.groupRadioButton.TabStop = true;
            this.groupRadioButton.Text = "指定群聊";
            this.groupRadioButton.UseVisualStyleBackColor = true;

            // refreshGroupsLinkLabel
            this.refreshGroupsLinkLabel.AutoSize = true;
            this.refreshGroupsLinkLabel.Location = new System.Drawing.Point(444, 63);
            this.refreshGroupsLinkLabel.Name = "refreshGroupsLinkLabel";
            this.refreshGroupsLinkLabel.Size = new System.Drawing.Size(83, 12);
            this.refreshGroupsLinkLabel.TabIndex = 7;
            this.refreshGroupsLinkLabel.TabStop = true;
            this.refreshGroupsLinkLabel.Text = "刷新群列表";
            this.refreshGroupsLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.refreshGroupsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRefreshGroupsLinkClicked);

            // officialAccountRadioButton
            this.officialAccountRadioButton.AutoSize = true;
            this.officialAccountRadioButton.Location = new System.Drawing.Point(150, 60);
            this.officialAccountRadioButton.Name = "officialAccountRadioButton";
            this.officialAccountRadioButton.Size = new System.Drawing.Size(71, 16);
            this.officialAccountRadioButton.TabIndex = 51;
            this.officialAccountRadioButton.Text = "公众号";
            this.officialAccountRadioButton.UseVisualStyleBackColor = true;

            // targetLabel
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(13, 62);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(47, 12);
            this.targetLabel.TabIndex = 2;
            this.targetLabel.Text = "发送目标";

            // hintLabel
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new System.Drawing.Point(90, 443);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(53, 12);
            this.hintLabel.TabIndex = 14;
            this.hintLabel.Text = "发送目标";

            // intervalLabel
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(13, 419);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(83, 12);
            this.intervalLabel.TabIndex = 12;
            this.intervalLabel.Text = "消息发送间隔";

            // frmSendGroupMsg
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(538, 505);
            this.Controls.Add(this.contactsRadioButton);
            this.Controls.Add(this.friendRadioButton);
            this.Controls.Add(this.officialAccountRadioButton);
            this.Controls.Add(this.groupRadioButton);
            this.Controls.Add(this.removeMemberButton);
            this.Controls.Add(this.addGroupMsgButton);
            this.Controls.Add(this.groupListView);
            this.Controls.Add(this.closeAfterSendCheckBox);
            this.Controls.Add(this.intervalHintLabel);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.intervalUpDown);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.newMembersLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.refreshGroupsLinkLabel);
            this.Controls.Add(this.recentMembersLabel);
            this.Controls.Add(this.friendPanel);
            this.Controls.Add(this.targetLabel);
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.accountLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSendGroupMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "群发助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSendGroupMsg_FormClosing);
            this.Load += new System.EventHandler(this.frmSendGroupMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox accountComboBox;
        private System.Windows.Forms.CheckBox closeAfterSendCheckBox;
        private System.Windows.Forms.Label intervalHintLabel;
        private System.Windows.Forms.Label accountLabel;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FlowLayoutPanel friendPanel;
        private System.Windows.Forms.ListView groupListView;
        private System.Windows.Forms.ColumnHeader groupNameColumn;
        private System.Windows.Forms.ColumnHeader memberColumn;
        private System.Windows.Forms.Button removeMemberButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.RadioButton contactsRadioButton;
        private System.Windows.Forms.Button addGroupMsgButton;
        private System.Windows.Forms.RadioButton friendRadioButton;
        private System.Windows.Forms.Label recentMembersLabel;
        private System.Windows.Forms.Label newMembersLabel;
        /// <summary>
        /// Holds the delay between messages. The allowed range is 3 to 3600 and the default is 10.
        /// </summary>
        private System.Windows.Forms.NumericUpDown intervalUpDown;
        /// <summary>
        /// Starts checked, so groups are the default send target.
        /// </summary>
        private System.Windows.Forms.RadioButton groupRadioButton;
        private System.Windows.Forms.LinkLabel refreshGroupsLinkLabel;
        private System.Windows.Forms.RadioButton officialAccountRadioButton;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.Label intervalLabel;
    }
}
