using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls.Settings
{
    /// <summary>
    /// 自动应答
    /// </summary>
    public partial class AutoReply : UserControl
    {
        /// <summary>
        /// Builds the page's controls; the interval accepts 0 to 3600, starting at 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.friendReplyLabel = new System.Windows.Forms.Label();
            this.superReplyLabel = new System.Windows.Forms.Label();
            this.friendReplyTextBox = new System.Windows.Forms.TextBox();
            this.superReplyTextBox = new System.Windows.Forms.TextBox();
            this.autoReplyCheckBox = new System.Windows.Forms.CheckBox();
            this.actionButton = new System.Windows.Forms.Button();
            this.poweredByLabel = new System.Windows.Forms.Label();
            this.intervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.intervalUnitLabel = new System.Windows.Forms.Label();
            this.newFriendsOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.friendReplyPanel = new System.Windows.Forms.Panel();
            this.friendTestButton = new System.Windows.Forms.Button();
            this.friendCurrentRadioButton = new System.Windows.Forms.RadioButton();
            this.friendAllRadioButton = new System.Windows.Forms.RadioButton();
            this.friendFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.superReplyPanel = new System.Windows.Forms.Panel();
            this.superTestButton = new System.Windows.Forms.Button();
            this.superCurrentRadioButton = new System.Windows.Forms.RadioButton();
            this.superAllRadioButton = new System.Windows.Forms.RadioButton();
            this.superFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.replyListLabel = new System.Windows.Forms.Label();
            this.replyListView = new System.Windows.Forms.ListView();
            this.keyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.addReplyButton = new System.Windows.Forms.Button();
            this.removeReplyButton = new System.Windows.Forms.Button();
            this.customReplyButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).BeginInit();
            this.friendReplyPanel.SuspendLayout();
            this.superReplyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // friendReplyLabel
            // 
            this.friendReplyLabel.AutoSize = true;
            this.friendReplyLabel.Location = new System.Drawing.Point(21, 56);
            this.friendReplyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.friendReplyLabel.Name = "friendReplyLabel";
            this.friendReplyLabel.Size = new System.Drawing.Size(195, 15);
            this.friendReplyLabel.TabIndex = 26;
            this.friendReplyLabel.Text = "新的好友添加应答";
            // 
            // superReplyLabel
            // 
            this.superReplyLabel.AutoSize = true;
            this.superReplyLabel.Location = new System.Drawing.Point(21, 418);
            this.superReplyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.superReplyLabel.Name = "superReplyLabel";
            this.superReplyLabel.Size = new System.Drawing.Size(127, 15);
            this.superReplyLabel.TabIndex = 27;
            this.superReplyLabel.Text = "打开超级应答开关";
            // 
            // friendReplyTextBox
            // 
            this.friendReplyTextBox.Location = new System.Drawing.Point(5, 34);
            this.friendReplyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.friendReplyTextBox.Multiline = true;
            this.friendReplyTextBox.Name = "friendReplyTextBox";
            this.friendReplyTextBox.Size = new System.Drawing.Size(555, 80);
            this.friendReplyTextBox.TabIndex = 28;
            this.friendReplyTextBox.TextChanged += new System.EventHandler(this.OnFriendReplyTextChanged);
            // 
            // superReplyTextBox
            // 
            this.superReplyTextBox.Location = new System.Drawing.Point(7, 32);
            this.superReplyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.superReplyTextBox.Multiline = true;
            this.superReplyTextBox.Name = "superReplyTextBox";
            this.superReplyTextBox.Size = new System.Drawing.Size(555, 80);
            this.superReplyTextBox.TabIndex = 29;
            this.superReplyTextBox.TextChanged += new System.EventHandler(this.OnSuperReplyTextChanged);
            // 
            // autoReplyCheckBox
            // 
            this.autoReplyCheckBox.AutoSize = true;
            this.autoReplyCheckBox.Location = new System.Drawing.Point(24, 22);
            this.autoReplyCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.autoReplyCheckBox.Name = "autoReplyCheckBox";
            this.autoReplyCheckBox.Size = new System.Drawing.Size(119, 19);
            this.autoReplyCheckBox.TabIndex = 30;
            this.autoReplyCheckBox.Text = "自动回复";
            this.autoReplyCheckBox.UseVisualStyleBackColor = true;
            this.autoReplyCheckBox.CheckedChanged += new System.EventHandler(this.OnAutoReplyCheckedChanged);
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(24, 631);
            this.actionButton.Margin = new System.Windows.Forms.Padding(4);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(100, 31);
            this.actionButton.TabIndex = 36;
            this.actionButton.Text = "清空输入";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.OnActionClicked);
            // 
            // poweredByLabel
            // 
            this.poweredByLabel.AutoSize = true;
            this.poweredByLabel.ForeColor = System.Drawing.Color.Gray;
            this.poweredByLabel.Location = new System.Drawing.Point(435, 418);
            this.poweredByLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.poweredByLabel.Name = "poweredByLabel";
            this.poweredByLabel.Size = new System.Drawing.Size(143, 15);
            this.poweredByLabel.TabIndex = 37;
            this.poweredByLabel.Text = "本应用由微信DevTools 强力驱动";
            // 
            // intervalUpDown
            // 
            this.intervalUpDown.Location = new System.Drawing.Point(160, 412);
            this.intervalUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.intervalUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.intervalUpDown.Name = "intervalUpDown";
            this.intervalUpDown.Size = new System.Drawing.Size(65, 25);
            this.intervalUpDown.TabIndex = 38;
            this.intervalUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.intervalUpDown.ValueChanged += new System.EventHandler(this.OnIntervalValueChanged);
            this.intervalUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnIntervalKeyDown);
            // 
            // intervalUnitLabel
            // 
            this.intervalUnitLabel.AutoSize = true;
            this.intervalUnitLabel.Location = new System.Drawing.Point(229, 418);
            this.intervalUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.intervalUnitLabel.Name = "intervalUnitLabel";
            this.intervalUnitLabel.Size = new System.Drawing.Size(120, 15);
            this.intervalUnitLabel.TabIndex = 39;
            this.intervalUnitLabel.Text = "";
            // 
            // newFriendsOnlyCheckBox
            // 
            this.newFriendsOnlyCheckBox.AutoSize = true;
            this.newFriendsOnlyCheckBox.Location = new System.Drawing.Point(24, 599);
            this.newFriendsOnlyCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.newFriendsOnlyCheckBox.Name = "newFriendsOnlyCheckBox";
            this.newFriendsOnlyCheckBox.Size = new System.Drawing.Size(269, 19);
            this.newFriendsOnlyCheckBox.TabIndex = 40;
            this.newFriendsOnlyCheckBox.Text = "仅接收添加时间在开启之后的";
            this.newFriendsOnlyCheckBox.UseVisualStyleBackColor = true;
            this.newFriendsOnlyCheckBox.CheckedChanged += new System.EventHandler(this.OnNewFriendsOnlyCheckedChanged);
            // 
            // friendReplyPanel
            // 
            this.friendReplyPanel.Controls.Add(this.customReplyButton);
            this.friendReplyPanel.Controls.Add(this.friendTestButton);
            this.friendReplyPanel.Controls.Add(this.friendCurrentRadioButton);
            this.friendReplyPanel.Controls.Add(this.friendAllRadioButton);
            this.friendReplyPanel.Controls.Add(this.friendFileLinkLabel);
            this.friendReplyPanel.Controls.Add(this.friendReplyTextBox);
            this.friendReplyPanel.Location = new System.Drawing.Point(19, 79);
            this.friendReplyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.friendReplyPanel.Name = "friendReplyPanel";
            this.friendReplyPanel.Size = new System.Drawing.Size(644, 156);
            this.friendReplyPanel.TabIndex = 41;
            // 
            // friendTestButton
            // 
            this.friendTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.friendTestButton.Location = new System.Drawing.Point(5, 120);
            this.friendTestButton.Margin = new System.Windows.Forms.Padding(4);
            this.friendTestButton.Name = "friendTestButton";
            this.friendTestButton.Size = new System.Drawing.Size(100, 31);
            this.friendTestButton.TabIndex = 32;
            this.friendTestButton.Text = "自动回复测试";
            this.friendTestButton.UseVisualStyleBackColor = true;
            this.friendTestButton.Click += new System.EventHandler(this.OnFriendTestClicked);
            // 
            // friendCurrentRadioButton
            // 
            this.friendCurrentRadioButton.AutoSize = true;
            this.friendCurrentRadioButton.Checked = true;
            this.friendCurrentRadioButton.Location = new System.Drawing.Point(7, 8);
            this.friendCurrentRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.friendCurrentRadioButton.Name = "friendCurrentRadioButton";
            this.friendCurrentRadioButton.Size = new System.Drawing.Size(58, 19);
            this.friendCurrentRadioButton.TabIndex = 29;
            this.friendCurrentRadioButton.TabStop = true;
            this.friendCurrentRadioButton.Text = "当前模块";
            this.friendCurrentRadioButton.UseVisualStyleBackColor = true;
            this.friendCurrentRadioButton.CheckedChanged += new System.EventHandler(this.OnFriendCurrentCheckedChanged);
            // 
            // friendAllRadioButton
            // 
            this.friendAllRadioButton.AutoSize = true;
            this.friendAllRadioButton.Location = new System.Drawing.Point(116, 8);
            this.friendAllRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.friendAllRadioButton.Name = "friendAllRadioButton";
            this.friendAllRadioButton.Size = new System.Drawing.Size(58, 19);
            this.friendAllRadioButton.TabIndex = 30;
            this.friendAllRadioButton.Text = "全部模块";
            this.friendAllRadioButton.UseVisualStyleBackColor = true;
            this.friendAllRadioButton.CheckedChanged += new System.EventHandler(this.OnFriendAllCheckedChanged);
            // 
            // friendFileLinkLabel
            // 
            this.friendFileLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.friendFileLinkLabel.AutoSize = true;
            this.friendFileLinkLabel.Location = new System.Drawing.Point(469, 10);
            this.friendFileLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.friendFileLinkLabel.Name = "friendFileLinkLabel";
            this.friendFileLinkLabel.Size = new System.Drawing.Size(91, 15);
            this.friendFileLinkLabel.TabIndex = 31;
            this.friendFileLinkLabel.TabStop = true;
            this.friendFileLinkLabel.Text = "刷新";
            this.friendFileLinkLabel.Visible = false;
            this.friendFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnFriendFileLabelClicked);
            // 
            // superReplyPanel
            // 
            this.superReplyPanel.Controls.Add(this.superTestButton);
            this.superReplyPanel.Controls.Add(this.superCurrentRadioButton);
            this.superReplyPanel.Controls.Add(this.superAllRadioButton);
            this.superReplyPanel.Controls.Add(this.superFileLinkLabel);
            this.superReplyPanel.Controls.Add(this.superReplyTextBox);
            this.superReplyPanel.Location = new System.Drawing.Point(19, 440);
            this.superReplyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.superReplyPanel.Name = "superReplyPanel";
            this.superReplyPanel.Size = new System.Drawing.Size(644, 155);
            this.superReplyPanel.TabIndex = 42;
            // 
            // superTestButton
            // 
            this.superTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.superTestButton.Location = new System.Drawing.Point(7, 118);
            this.superTestButton.Margin = new System.Windows.Forms.Padding(4);
            this.superTestButton.Name = "superTestButton";
            this.superTestButton.Size = new System.Drawing.Size(100, 31);
            this.superTestButton.TabIndex = 35;
            this.superTestButton.Text = "自动回复测试";
            this.superTestButton.UseVisualStyleBackColor = true;
            this.superTestButton.Click += new System.EventHandler(this.OnSuperTestClicked);
            // 
            // superCurrentRadioButton
            // 
            this.superCurrentRadioButton.AutoSize = true;
            this.superCurrentRadioButton.Checked = true;
            this.superCurrentRadioButton.Location = new System.Drawing.Point(7, 8);
            this.superCurrentRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.superCurrentRadioButton.Name = "superCurrentRadioButton";
            this.superCurrentRadioButton.Size = new System.Drawing.Size(58, 19);
            this.superCurrentRadioButton.TabIndex = 32;
            this.superCurrentRadioButton.TabStop = true;
            this.superCurrentRadioButton.Text = "当前模块";
            this.superCurrentRadioButton.UseVisualStyleBackColor = true;
            this.superCurrentRadioButton.CheckedChanged += new System.EventHandler(this.OnSuperCurrentCheckedChanged);
            // 
            // superAllRadioButton
            // 
            this.superAllRadioButton.AutoSize = true;
            this.superAllRadioButton.Location = new System.Drawing.Point(116, 8);
            this.superAllRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.superAllRadioButton.Name = "superAllRadioButton";
            this.superAllRadioButton.Size = new System.Drawing.Size(58, 19);
            this.superAllRadioButton.TabIndex = 33;
            this.superAllRadioButton.Text = "全部模块";
            this.superAllRadioButton.UseVisualStyleBackColor = true;
            this.superAllRadioButton.CheckedChanged += new System.EventHandler(this.OnSuperAllCheckedChanged);
            // 
            // superFileLinkLabel
            // 
            this.superFileLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.superFileLinkLabel.AutoSize = true;
            this.superFileLinkLabel.Location = new System.Drawing.Point(471, 10);
            this.superFileLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.superFileLinkLabel.Name = "superFileLinkLabel";
            this.superFileLinkLabel.Size = new System.Drawing.Size(91, 15);
            this.superFileLinkLabel.TabIndex = 34;
            this.superFileLinkLabel.TabStop = true;
            this.superFileLinkLabel.Text = "刷新";
            this.superFileLinkLabel.Visible = false;
            this.superFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnFileLabelClicked);
            // 
            // replyListLabel
            // 
            this.replyListLabel.AutoSize = true;
            this.replyListLabel.Location = new System.Drawing.Point(21, 244);
            this.replyListLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.replyListLabel.Name = "replyListLabel";
            this.replyListLabel.Size = new System.Drawing.Size(533, 15);
            this.replyListLabel.TabIndex = 43;
            this.replyListLabel.Text = "自动回复标题";
            // 
            // replyListView
            // 
            this.replyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.keyColumnHeader,
            this.valueColumnHeader});
            this.replyListView.FullRowSelect = true;
            this.replyListView.Location = new System.Drawing.Point(24, 264);
            this.replyListView.Margin = new System.Windows.Forms.Padding(4);
            this.replyListView.MultiSelect = false;
            this.replyListView.Name = "replyListView";
            this.replyListView.Size = new System.Drawing.Size(556, 104);
            this.replyListView.TabIndex = 44;
            this.replyListView.UseCompatibleStateImageBehavior = false;
            this.replyListView.View = System.Windows.Forms.View.Details;
            // 
            // keyColumnHeader
            // 
            this.keyColumnHeader.Text = "Key关键字";
            this.keyColumnHeader.Width = 247;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "Value参数";
            this.valueColumnHeader.Width = 122;
            // 
            // addReplyButton
            // 
            this.addReplyButton.Location = new System.Drawing.Point(24, 376);
            this.addReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.addReplyButton.Name = "addReplyButton";
            this.addReplyButton.Size = new System.Drawing.Size(100, 29);
            this.addReplyButton.TabIndex = 45;
            this.addReplyButton.Text = "";
            this.addReplyButton.UseVisualStyleBackColor = true;
            this.addReplyButton.Click += new System.EventHandler(this.OnAddReplyClicked);
            // 
            // removeReplyButton
            // 
            this.removeReplyButton.Location = new System.Drawing.Point(135, 376);
            this.removeReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.removeReplyButton.Name = "removeReplyButton";
            this.removeReplyButton.Size = new System.Drawing.Size(100, 29);
            this.removeReplyButton.TabIndex = 46;
            this.removeReplyButton.Text = "清空日志";
            this.removeReplyButton.UseVisualStyleBackColor = true;
            this.removeReplyButton.Click += new System.EventHandler(this.OnRemoveReplyClicked);
            // 
            // customReplyButton
            // 
            this.customReplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.customReplyButton.Location = new System.Drawing.Point(460, 120);
            this.customReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.customReplyButton.Name = "customReplyButton";
            this.customReplyButton.Size = new System.Drawing.Size(100, 31);
            this.customReplyButton.TabIndex = 33;
            this.customReplyButton.Text = ">";
            this.customReplyButton.UseVisualStyleBackColor = true;
            this.customReplyButton.Click += new System.EventHandler(this.OnCustomReplyClicked);
            // 
            // AutoReply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.removeReplyButton);
            this.Controls.Add(this.addReplyButton);
            this.Controls.Add(this.replyListView);
            this.Controls.Add(this.replyListLabel);
            this.Controls.Add(this.superReplyPanel);
            this.Controls.Add(this.superReplyLabel);
            this.Controls.Add(this.friendReplyPanel);
            this.Controls.Add(this.poweredByLabel);
            this.Controls.Add(this.newFriendsOnlyCheckBox);
            this.Controls.Add(this.intervalUnitLabel);
            this.Controls.Add(this.intervalUpDown);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.autoReplyCheckBox);
            this.Controls.Add(this.friendReplyLabel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "自动应答";
            this.Size = new System.Drawing.Size(667, 674);
            this.Load += new System.EventHandler(this.OnAutoReplyLoad);
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).EndInit();
            this.friendReplyPanel.ResumeLayout(false);
            this.friendReplyPanel.PerformLayout();
            this.superReplyPanel.ResumeLayout(false);
            this.superReplyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
