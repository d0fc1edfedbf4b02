/*
 * The auto-reply page's fields, constructor and the handlers InitializeLayout hooks that the
 * other pieces lack. Load reads the page from Config; closing the settings window saves it back.
 * The reply rules are kept as JSON in Config.AutoReplyRules, and their texts are the messages that
 * WXUser.ReceiveMsg sends through Config.AutoMsgList while the auto reply is on; the reply content
 * answers a new friend (ChatContext accepting a friend request).
 */
namespace WeChat.Controls.Settings
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using WeChat.Code;
    using WeChat.Forms;

    public partial class AutoReply : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private string customReplyText = string.Empty;

        private Label replyContentLabel;
        private Label intervalLabel;
        private TextBox autoReplyTextBox;
        private TextBox timedReplyTextBox;
        private CheckBox enableAutoReplyCheckBox;
        private Button actionButton;
        private Label intervalHintLabel;
        private NumericUpDown intervalNumeric;
        private Label ruleHintLabel;
        private CheckBox idleReplyCheckBox;
        private Panel autoReplyPanel;
        private Button autoReplyButton;
        private RadioButton autoTextRadio;
        private RadioButton autoImageRadio;
        private LinkLabel autoHistoryLink;
        private Panel timedReplyPanel;
        private Button timedReplyButton;
        private RadioButton timedTextRadio;
        private RadioButton timedImageRadio;
        private LinkLabel timedHistoryLink;
        private Label ruleExampleLabel;
        private ListView replyListView;
        private ColumnHeader replyContentColumn;
        private ColumnHeader imagePathColumn;
        private Button addReplyButton;
        private Button selectImageButton;
        private Button editReplyButton;

        public AutoReply()
        {
            this.InitializeLayout();
        }

        private void OnAutoReplyLoad(object sender, EventArgs e)
        {
            this.enableAutoReplyCheckBox.Checked = Config.AutoReply;
            this.autoReplyTextBox.Text = Config.AutoReplyContent;
            this.idleReplyCheckBox.Checked = Config.IdleReply;
            this.timedReplyTextBox.Text = Config.IdleReplyContent;
            this.intervalNumeric.Value = Math.Min(Math.Max(Config.AutoReplyInterval, 0), 3600);
            this.customReplyText = Config.CustomReply;
            this.replyListView.Items.Clear();
            foreach (JToken rule in JArray.Parse(Config.AutoReplyRules))
            {
                ListViewItem listViewItem = new ListViewItem((string)rule["ReplyTxt"]);
                listViewItem.SubItems.Add((string)rule["TimeSpan"]);
                this.replyListView.Items.Add(listViewItem);
            }
            this.ParentForm.FormClosing += (s, a) => this.SavePage();
        }

        /// <summary>
        /// 删除: removes the selected rule.
        /// </summary>
        private void OnActionButtonClicked(object sender, EventArgs e)
        {
            if (GetSelectedCount(GetSelectedItems(this.replyListView)) == 0)
                return;
            RemoveListItem(GetSelectedItemAt(GetSelectedItems(this.replyListView), 0));
        }

        /// <summary>
        /// 保存: writes the page to Config.
        /// </summary>
        private void SavePage()
        {
            JArray rules = new JArray();
            string[] texts = new string[GetItemCount(GetListItems(this.replyListView))];
            int index = 0;
            foreach (ListViewItem listViewItem in this.replyListView.Items)
            {
                JObject rule = new JObject();
                AddJsonProperty(rule, "ReplyTxt", (JToken)listViewItem.Text);
                AddJsonProperty(rule, "TimeSpan", (JToken)listViewItem.SubItems[1].Text);
                AddJsonItem(rules, rule);
                texts[index++] = listViewItem.Text;
            }
            Config.AutoReply = IsCheckBoxChecked(this.enableAutoReplyCheckBox);
            Config.AutoReplyContent = (string)TrimText(GetControlText(this.autoReplyTextBox));
            Config.AutoReplyRules = rules.ToString(Newtonsoft.Json.Formatting.None);
            Config.AutoReplyInterval = (int)GetNumericValue(this.intervalNumeric);
            Config.IdleReply = IsCheckBoxChecked(this.idleReplyCheckBox);
            Config.IdleReplyContent = (string)TrimText(GetControlText(this.timedReplyTextBox));
            Config.CustomReply = this.customReplyText;
            Config.AutoMsgEnable = Config.AutoReply;
            Config.AutoMsgList = texts;
            Config.SaveConfig();
        }

        private void OnAutoReplyTextChanged(object sender, EventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnTimedReplyTextChanged(object sender, EventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnEnableAutoReplyChanged(object sender, EventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnIdleReplyChanged(object sender, EventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnIntervalValueChanged(object sender, EventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnIntervalKeyDown(object sender, KeyEventArgs e)
        {
            SetControlEnabled(this.actionButton, true);
        }

        private void OnAutoTextChecked(object sender, EventArgs e)
        {
            this.SwitchReplyKind(this.autoTextRadio, this.autoReplyTextBox, this.autoHistoryLink);
        }

        private void OnAutoImageChecked(object sender, EventArgs e)
        {
            this.SwitchReplyKind(this.autoTextRadio, this.autoReplyTextBox, this.autoHistoryLink);
        }

        private void OnTimedTextChecked(object sender, EventArgs e)
        {
            this.SwitchReplyKind(this.timedTextRadio, this.timedReplyTextBox, this.timedHistoryLink);
        }

        private void OnTimedImageChecked(object sender, EventArgs e)
        {
            this.SwitchReplyKind(this.timedTextRadio, this.timedReplyTextBox, this.timedHistoryLink);
        }

        /// <summary>
        /// Text: the box is typed in. Image: the box shows the picked file and the link picks it.
        /// </summary>
        private void SwitchReplyKind(RadioButton textRadio, TextBox textBox, LinkLabel link)
        {
            bool isText = IsRadioChecked(textRadio);
            SetTextBoxReadOnly(textBox, !isText);
            SetControlVisible(link, !isText);
            SetControlEnabled(this.actionButton, true);
        }

        /// <summary>
        /// 向上移动: moves the selected rule one row up.
        /// </summary>
        private void OnAutoReplyButtonClicked(object sender, EventArgs e)
        {
            this.MoveSelectedRuleUp();
        }

        private void OnTimedReplyButtonClicked(object sender, EventArgs e)
        {
            this.MoveSelectedRuleUp();
        }

        private void MoveSelectedRuleUp()
        {
            if (GetSelectedCount(GetSelectedItems(this.replyListView)) == 0)
                return;
            ListViewItem listViewItem = (ListViewItem)GetSelectedItemAt(GetSelectedItems(this.replyListView), 0);
            int index = listViewItem.Index;
            if (index == 0)
                return;
            RemoveListItem(listViewItem);
            this.replyListView.Items.Insert(index - 1, listViewItem);
            SetControlEnabled(this.actionButton, true);
        }

        /// <summary>
        /// Puts the picked image file into the text box of the link's panel.
        /// </summary>
        private void ApplyImageFile(LinkLabel linkLabel, FileInfo fileInfo, string file)
        {
            TextBox textBox = linkLabel == this.autoHistoryLink ? this.autoReplyTextBox : this.timedReplyTextBox;
            this.Invoke(new Action(() => SetControlText(textBox, file)));
        }
    }
}
