namespace WeChat.Controls.Group
{
    partial class GroupAddFriend
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OwnerComboBox = new System.Windows.Forms.ComboBox();
            this.GroupComboBox = new System.Windows.Forms.ComboBox();
            this.pullMembersButton = new System.Windows.Forms.Button();
            this.showManCheck = new System.Windows.Forms.CheckBox();
            this.showWomanCheck = new System.Windows.Forms.CheckBox();
            this.filterFriends = new System.Windows.Forms.CheckBox();
            this.filterNamed = new System.Windows.Forms.CheckBox();
            this.filterMarked = new System.Windows.Forms.CheckBox();
            this.filterAvatar = new System.Windows.Forms.CheckBox();
            this.selectionCountLabel = new System.Windows.Forms.Label();
            this.friendList = new System.Windows.Forms.ListView();
            this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.templateTextBox = new System.Windows.Forms.TextBox();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.rtxtLog = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel: group, mode, pull, filters (男, 女, 好友, 非好友, 打招呼, 未打招呼), count
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.OwnerComboBox, this.GroupComboBox, this.pullMembersButton, this.showManCheck, this.showWomanCheck,
            this.filterFriends, this.filterNamed, this.filterMarked, this.filterAvatar, this.selectionCountLabel});
            this.OwnerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OwnerComboBox.Name = "OwnerComboBox";
            this.OwnerComboBox.Width = 200;
            this.OwnerComboBox.SelectedIndexChanged += new System.EventHandler(this.OnGroupComboChanged);
            this.GroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupComboBox.Name = "GroupComboBox";
            this.GroupComboBox.Width = 100;
            this.GroupComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            this.pullMembersButton.Name = "pullMembersButton";
            this.pullMembersButton.Size = new System.Drawing.Size(60, 23);
            this.pullMembersButton.Click += new System.EventHandler(this.OnPullClick);
            this.showManCheck.AutoSize = true;
            this.showManCheck.Name = "showManCheck";
            this.showManCheck.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.showWomanCheck.AutoSize = true;
            this.showWomanCheck.Name = "showWomanCheck";
            this.showWomanCheck.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.filterFriends.AutoSize = true;
            this.filterFriends.Name = "filterFriends";
            this.filterFriends.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.filterNamed.AutoSize = true;
            this.filterNamed.Name = "filterNamed";
            this.filterNamed.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.filterMarked.AutoSize = true;
            this.filterMarked.Name = "filterMarked";
            this.filterMarked.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.filterAvatar.AutoSize = true;
            this.filterAvatar.Name = "filterAvatar";
            this.filterAvatar.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            this.selectionCountLabel.AutoSize = true;
            this.selectionCountLabel.Name = "selectionCountLabel";
            // 
            // friendList: tick, 昵称, 备注, 群昵称, 好友, 性别, 省份, 城市, 签名, 打招呼
            // 
            this.friendList.CheckBoxes = true;
            this.friendList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.friendList.FullRowSelect = true;
            this.friendList.Name = "friendList";
            this.friendList.View = System.Windows.Forms.View.Details;
            for (int i = 0; i < 10; i++)
            {
                this.friendList.Columns.Add(string.Empty, i == 0 ? 30 : 80);
            }
            this.friendList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemChecked);
            // 
            // bottomPanel: template, interval, start, stop, status
            // 
            this.bottomPanel.AutoSize = true;
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.templateTextBox, this.intervalNumeric, this.startButton, this.stopButton, this.statusLabel});
            this.templateTextBox.Name = "templateTextBox";
            this.templateTextBox.Width = 300;
            this.templateTextBox.TextChanged += new System.EventHandler(this.OnTemplateChanged);
            this.intervalNumeric.Minimum = 1;
            this.intervalNumeric.Maximum = 3600;
            this.intervalNumeric.Name = "intervalNumeric";
            this.intervalNumeric.Width = 60;
            this.intervalNumeric.ValueChanged += new System.EventHandler(this.OnIntervalChanged);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(60, 23);
            this.startButton.Click += new System.EventHandler(this.OnStartClick);
            this.stopButton.Enabled = false;
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(60, 23);
            this.stopButton.Click += new System.EventHandler(this.OnStopClick);
            this.statusLabel.AutoSize = true;
            this.statusLabel.Name = "statusLabel";
            // 
            // rtxtLog
            // 
            this.rtxtLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxtLog.Height = 120;
            this.rtxtLog.Name = "rtxtLog";
            this.rtxtLog.ReadOnly = true;
            // 
            // GroupAddFriend
            // 
            this.Controls.Add(this.friendList);
            this.Controls.Add(this.rtxtLog);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "GroupAddFriend";
            this.Size = new System.Drawing.Size(880, 560);
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel topPanel;
        private System.Windows.Forms.ComboBox OwnerComboBox;
        private System.Windows.Forms.ComboBox GroupComboBox;
        private System.Windows.Forms.Button pullMembersButton;
        private System.Windows.Forms.CheckBox showManCheck;
        private System.Windows.Forms.CheckBox showWomanCheck;
        private System.Windows.Forms.CheckBox filterFriends;
        private System.Windows.Forms.CheckBox filterNamed;
        private System.Windows.Forms.CheckBox filterMarked;
        private System.Windows.Forms.CheckBox filterAvatar;
        private System.Windows.Forms.Label selectionCountLabel;
        private System.Windows.Forms.ListView friendList;
        private System.Windows.Forms.FlowLayoutPanel bottomPanel;
        private System.Windows.Forms.TextBox templateTextBox;
        private System.Windows.Forms.NumericUpDown intervalNumeric;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.RichTextBox rtxtLog;
    }
}
