/*
 * Builds the auto-reply settings control by creating every child control, setting its position,
 * size, caption and starting state, nesting the two reply editors into panels, and wiring each
 * user action to a handler method of the class. The upper panel edits the automatic reply. The
 * lower panel, below the interval spinner, edits the reply sent after inactivity. Between them sit
 * a two-column reply list with add and image buttons. Layout and the spinner's initialization are
 * suspended while properties are assigned and resumed together at the end.
 */
namespace WeChat.Controls.Settings
{
    public partial class AutoReply : System.Windows.Forms.UserControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// Every child field is null until its constructor call below, so this must run before any
        /// handler reads those fields. A second call would create a fresh set of controls and add
        /// them alongside the first set, because the old controls are never removed from the
        /// collections.
        /// </summary>
        private void InitializeLayout()
        {
            // All objects are created before any property is set, so later steps such as adding
            // children to panels or columns to the list always refer to existing instances.
            this.replyContentLabel = new System.Windows.Forms.Label();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.autoReplyTextBox = new System.Windows.Forms.TextBox();
            this.timedReplyTextBox = new System.Windows.Forms.TextBox();
            this.enableAutoReplyCheckBox = new System.Windows.Forms.CheckBox();
            this.actionButton = new System.Windows.Forms.Button();
            this.intervalHintLabel = new System.Windows.Forms.Label();
            this.intervalNumeric = new System.Windows.Forms.NumericUpDown();
            this.ruleHintLabel = new System.Windows.Forms.Label();
            this.idleReplyCheckBox = new System.Windows.Forms.CheckBox();
            this.autoReplyPanel = new System.Windows.Forms.Panel();
            this.autoReplyButton = new System.Windows.Forms.Button();
            this.autoTextRadio = new System.Windows.Forms.RadioButton();
            this.autoImageRadio = new System.Windows.Forms.RadioButton();
            this.autoHistoryLink = new System.Windows.Forms.LinkLabel();
            this.timedReplyPanel = new System.Windows.Forms.Panel();
            this.timedReplyButton = new System.Windows.Forms.Button();
            this.timedTextRadio = new System.Windows.Forms.RadioButton();
            this.timedImageRadio = new System.Windows.Forms.RadioButton();
            this.timedHistoryLink = new System.Windows.Forms.LinkLabel();
            this.ruleExampleLabel = new System.Windows.Forms.Label();
            // The column headers are separate objects and belong to the list only once
            // Columns.AddRange runs further down.
            this.replyListView = new System.Windows.Forms.ListView();
            this.replyContentColumn = new System.Windows.Forms.ColumnHeader();
            this.imagePathColumn = new System.Windows.Forms.ColumnHeader();
            this.addReplyButton = new System.Windows.Forms.Button();
            this.selectImageButton = new System.Windows.Forms.Button();
            this.editReplyButton = new System.Windows.Forms.Button();
            // BeginInit defers checking Value against Minimum and Maximum until EndInit, so the
            // order in which those properties are assigned below does not matter.
            this.intervalNumeric.BeginInit();
            // Both panels and the control itself suspend layout so that the many Location and Size
            // assignments do not each trigger a relayout; all three are resumed in the closing
            // block.
            this.autoReplyPanel.SuspendLayout();
            this.timedReplyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // replyContentLabel
            // 
            this.replyContentLabel.AutoSize = true;
            // Locations are pixels relative to the parent's client area: controls placed directly
            // on the user control use its coordinates, controls inside a panel use the panel's.
            this.replyContentLabel.Location = new System.Drawing.Point(21, 56);
            this.replyContentLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.replyContentLabel.Name = "replyContentLabel";
            // With AutoSize on, this stored Size is replaced by the size measured from the
            // caption, so changing the text changes the width without editing this line.
            this.replyContentLabel.Size = new System.Drawing.Size(195, 15);
            this.replyContentLabel.TabIndex = 26;
            this.replyContentLabel.Text = "回复内容（最多可以写128个字）：";
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            // Sits at y 418, below the reply list buttons and just above the lower panel, on the
            // same row as the spinner and both hint labels.
            this.intervalLabel.Location = new System.Drawing.Point(21, 418);
            this.intervalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(127, 15);
            this.intervalLabel.TabIndex = 27;
            this.intervalLabel.Text = "间隔时间(单位秒)：";
            // 
            // autoReplyTextBox
            // 
            this.autoReplyTextBox.Location = new System.Drawing.Point(5, 34);
            this.autoReplyTextBox.Margin = new System.Windows.Forms.Padding(4);
            // Multiline lets the reply span several lines in the 555 by 80 box; ScrollBars is left
            // at its default of none.
            this.autoReplyTextBox.Multiline = true;
            this.autoReplyTextBox.Name = "autoReplyTextBox";
            this.autoReplyTextBox.Size = new System.Drawing.Size(555, 80);
            this.autoReplyTextBox.TabIndex = 28;
            // TextChanged is raised for code assignments to Text as well as for typing, so
            // OnAutoReplyTextChanged also runs whenever the program fills this box.
            this.autoReplyTextBox.TextChanged += new System.EventHandler(this.OnAutoReplyTextChanged);
            // 
            // timedReplyTextBox
            // 
            this.timedReplyTextBox.Location = new System.Drawing.Point(7, 32);
            this.timedReplyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.timedReplyTextBox.Multiline = true;
            this.timedReplyTextBox.Name = "timedReplyTextBox";
            this.timedReplyTextBox.Size = new System.Drawing.Size(555, 80);
            this.timedReplyTextBox.TabIndex = 29;
            // Same as the upper box: OnTimedReplyTextChanged runs on every change to Text, whether
            // typed or assigned in code.
            this.timedReplyTextBox.TextChanged += new System.EventHandler(this.OnTimedReplyTextChanged);
            // 
            // enableAutoReplyCheckBox
            // 
            this.enableAutoReplyCheckBox.AutoSize = true;
            this.enableAutoReplyCheckBox.Location = new System.Drawing.Point(24, 22);
            this.enableAutoReplyCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.enableAutoReplyCheckBox.Name = "enableAutoReplyCheckBox";
            this.enableAutoReplyCheckBox.Size = new System.Drawing.Size(119, 19);
            this.enableAutoReplyCheckBox.TabIndex = 30;
            this.enableAutoReplyCheckBox.Text = "开启自动回复";
            this.enableAutoReplyCheckBox.UseVisualStyleBackColor = true;
            // CheckedChanged fires on user clicks and also whenever code assigns Checked a
            // different value, so OnEnableAutoReplyChanged runs in both cases.
            this.enableAutoReplyCheckBox.CheckedChanged += new System.EventHandler(this.OnEnableAutoReplyChanged);
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(24, 631);
            this.actionButton.Margin = new System.Windows.Forms.Padding(4);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(100, 31);
            this.actionButton.TabIndex = 36;
            // The caption is display text only; what a click does is decided entirely by
            // OnActionButtonClicked.
            this.actionButton.Text = "删除";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.OnActionButtonClicked);
            // 
            // intervalHintLabel
            // 
            this.intervalHintLabel.AutoSize = true;
            // Red text sets the default-value note apart from the neutral labels on the same row.
            this.intervalHintLabel.ForeColor = System.Drawing.Color.Red;
            this.intervalHintLabel.Location = new System.Drawing.Point(435, 418);
            this.intervalHintLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.intervalHintLabel.Name = "intervalHintLabel";
            this.intervalHintLabel.Size = new System.Drawing.Size(143, 15);
            this.intervalHintLabel.TabIndex = 37;
            this.intervalHintLabel.Text = "（默认为3600秒，即1小时）";
            // 
            // intervalNumeric
            // 
            this.intervalNumeric.Location = new System.Drawing.Point(160, 412);
            this.intervalNumeric.Margin = new System.Windows.Forms.Padding(4);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit words plus a
            // flags word for sign and scale, so {3600,0,0,0} is exactly 3600. Minimum is not set
            // and keeps the NumericUpDown default of 0, giving a range of 0 to 3600 seconds.
            this.intervalNumeric.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.intervalNumeric.Name = "intervalNumeric";
            this.intervalNumeric.Size = new System.Drawing.Size(65, 25);
            this.intervalNumeric.TabIndex = 38;
            // Same encoding: {60,0,0,0} is 60, the value shown when the control first appears.
            // DecimalPlaces and Increment keep their defaults, so the spinner steps in whole
            // seconds.
            this.intervalNumeric.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // ValueChanged fires only when Value is committed, which for typed digits happens on
            // Enter or validation rather than per keystroke. KeyDown lets OnIntervalKeyDown see
            // each key before that commit.
            this.intervalNumeric.ValueChanged += new System.EventHandler(this.OnIntervalValueChanged);
            this.intervalNumeric.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnIntervalKeyDown);
            // 
            // ruleHintLabel
            // 
            this.ruleHintLabel.AutoSize = false;
            this.ruleHintLabel.Location = new System.Drawing.Point(229, 418);
            this.ruleHintLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ruleHintLabel.Name = "ruleHintLabel";
            this.ruleHintLabel.Size = new System.Drawing.Size(120, 15);
            this.ruleHintLabel.TabIndex = 39;
            // Same caption as ruleExampleLabel: writing #Rule_Names# in the reply content makes
            // the reply use what the rule contains. AutoSize is off, so this label keeps its stored
            // 120 pixels and stays clear of the hint label at x 435.
            this.ruleHintLabel.Text = "规则，比如可以用以下规则，在回复内容中写上#Rule_Names#，就会回复规则中写的内容";
            // 
            // idleReplyCheckBox
            // 
            this.idleReplyCheckBox.AutoSize = true;
            // Placed at y 599, directly under the lower panel, which ends at 440 plus 155, that is
            // 595.
            this.idleReplyCheckBox.Location = new System.Drawing.Point(24, 599);
            this.idleReplyCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.idleReplyCheckBox.Name = "idleReplyCheckBox";
            this.idleReplyCheckBox.Size = new System.Drawing.Size(269, 19);
            this.idleReplyCheckBox.TabIndex = 40;
            this.idleReplyCheckBox.Text = "对话无活动一定时间后，回复以下内容：";
            this.idleReplyCheckBox.UseVisualStyleBackColor = true;
            this.idleReplyCheckBox.CheckedChanged += new System.EventHandler(this.OnIdleReplyChanged);
            // 
            // autoReplyPanel
            // 
            this.autoReplyPanel.Controls.Add(this.editReplyButton);
            this.autoReplyPanel.Controls.Add(this.autoReplyButton);
            this.autoReplyPanel.Controls.Add(this.autoTextRadio);
            this.autoReplyPanel.Controls.Add(this.autoImageRadio);
            this.autoReplyPanel.Controls.Add(this.autoHistoryLink);
            this.autoReplyPanel.Controls.Add(this.autoReplyTextBox);
            this.autoReplyPanel.Location = new System.Drawing.Point(19, 79);
            this.autoReplyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.autoReplyPanel.Name = "autoReplyPanel";
            this.autoReplyPanel.Size = new System.Drawing.Size(644, 156);
            this.autoReplyPanel.TabIndex = 41;
            // 
            // autoReplyButton
            // 
            this.autoReplyButton.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored Bottom and Right, so if the panel is resized the button keeps its distance
            // from the panel's lower-right corner.
            this.autoReplyButton.Location = new System.Drawing.Point(5, 120);
            this.autoReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.autoReplyButton.Name = "autoReplyButton";
            this.autoReplyButton.Size = new System.Drawing.Size(100, 31);
            this.autoReplyButton.TabIndex = 32;
            this.autoReplyButton.Text = "向上移动";
            this.autoReplyButton.UseVisualStyleBackColor = true;
            this.autoReplyButton.Click += new System.EventHandler(this.OnAutoReplyButtonClicked);
            // 
            // autoTextRadio
            // 
            this.autoTextRadio.AutoSize = true;
            // Checked is set before the CheckedChanged handler is attached, so OnAutoTextChecked
            // is not called for this starting state. Text is the initial choice, and the image
            // radio in the same panel starts unchecked.
            this.autoTextRadio.Checked = true;
            this.autoTextRadio.Location = new System.Drawing.Point(7, 8);
            this.autoTextRadio.Margin = new System.Windows.Forms.Padding(4);
            this.autoTextRadio.Name = "autoTextRadio";
            this.autoTextRadio.Size = new System.Drawing.Size(58, 19);
            this.autoTextRadio.TabIndex = 29;
            this.autoTextRadio.TabStop = true;
            this.autoTextRadio.Text = "文本";
            this.autoTextRadio.UseVisualStyleBackColor = true;
            // A radio raises CheckedChanged both when it gains and when it loses the check.
            // Switching from text to image therefore calls OnAutoTextChecked and
            // OnAutoImageChecked once each.
            this.autoTextRadio.CheckedChanged += new System.EventHandler(this.OnAutoTextChecked);
            // 
            // autoImageRadio
            // 
            this.autoImageRadio.AutoSize = true;
            this.autoImageRadio.Location = new System.Drawing.Point(116, 8);
            this.autoImageRadio.Margin = new System.Windows.Forms.Padding(4);
            this.autoImageRadio.Name = "autoImageRadio";
            this.autoImageRadio.Size = new System.Drawing.Size(58, 19);
            this.autoImageRadio.TabIndex = 30;
            this.autoImageRadio.Text = "图片";
            this.autoImageRadio.UseVisualStyleBackColor = true;
            this.autoImageRadio.CheckedChanged += new System.EventHandler(this.OnAutoImageChecked);
            // 
            // autoHistoryLink
            // 
            this.autoHistoryLink.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.autoHistoryLink.AutoSize = true;
            this.autoHistoryLink.Location = new System.Drawing.Point(469, 10);
            this.autoHistoryLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.autoHistoryLink.Name = "autoHistoryLink";
            this.autoHistoryLink.Size = new System.Drawing.Size(91, 15);
            this.autoHistoryLink.TabIndex = 31;
            this.autoHistoryLink.TabStop = true;
            this.autoHistoryLink.Text = "回复历史记录";
            // Starts hidden and takes no clicks or tab focus until code sets Visible to true.
            this.autoHistoryLink.Visible = false;
            this.autoHistoryLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnReplyLinkClicked);
            // 
            // timedReplyPanel
            // 
            this.timedReplyPanel.Controls.Add(this.timedReplyButton);
            this.timedReplyPanel.Controls.Add(this.timedTextRadio);
            this.timedReplyPanel.Controls.Add(this.timedImageRadio);
            this.timedReplyPanel.Controls.Add(this.timedHistoryLink);
            this.timedReplyPanel.Controls.Add(this.timedReplyTextBox);
            this.timedReplyPanel.Location = new System.Drawing.Point(19, 440);
            this.timedReplyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.timedReplyPanel.Name = "timedReplyPanel";
            this.timedReplyPanel.Size = new System.Drawing.Size(644, 155);
            this.timedReplyPanel.TabIndex = 42;
            // 
            // timedReplyButton
            // 
            this.timedReplyButton.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.timedReplyButton.Location = new System.Drawing.Point(7, 118);
            this.timedReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.timedReplyButton.Name = "timedReplyButton";
            this.timedReplyButton.Size = new System.Drawing.Size(100, 31);
            this.timedReplyButton.TabIndex = 35;
            this.timedReplyButton.Text = "向上移动";
            this.timedReplyButton.UseVisualStyleBackColor = true;
            this.timedReplyButton.Click += new System.EventHandler(this.OnTimedReplyButtonClicked);
            // 
            // timedTextRadio
            // 
            this.timedTextRadio.AutoSize = true;
            // As in the upper panel, the initial check is set before the handler is attached, so
            // OnTimedTextChecked is not invoked for it.
            this.timedTextRadio.Checked = true;
            this.timedTextRadio.Location = new System.Drawing.Point(7, 8);
            this.timedTextRadio.Margin = new System.Windows.Forms.Padding(4);
            this.timedTextRadio.Name = "timedTextRadio";
            this.timedTextRadio.Size = new System.Drawing.Size(58, 19);
            this.timedTextRadio.TabIndex = 32;
            this.timedTextRadio.TabStop = true;
            this.timedTextRadio.Text = "文本";
            this.timedTextRadio.UseVisualStyleBackColor = true;
            this.timedTextRadio.CheckedChanged += new System.EventHandler(this.OnTimedTextChecked);
            // 
            // timedImageRadio
            // 
            this.timedImageRadio.AutoSize = true;
            this.timedImageRadio.Location = new System.Drawing.Point(116, 8);
            this.timedImageRadio.Margin = new System.Windows.Forms.Padding(4);
            this.timedImageRadio.Name = "timedImageRadio";
            this.timedImageRadio.Size = new System.Drawing.Size(58, 19);
            this.timedImageRadio.TabIndex = 33;
            this.timedImageRadio.Text = "图片";
            this.timedImageRadio.UseVisualStyleBackColor = true;
            // Paired with timedTextRadio: one user switch produces two CheckedChanged calls, one
            // for each radio in this panel.
            this.timedImageRadio.CheckedChanged += new System.EventHandler(this.OnTimedImageChecked);
            // 
            // timedHistoryLink
            // 
            this.timedHistoryLink.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timedHistoryLink.AutoSize = true;
            this.timedHistoryLink.Location = new System.Drawing.Point(471, 10);
            this.timedHistoryLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.timedHistoryLink.Name = "timedHistoryLink";
            this.timedHistoryLink.Size = new System.Drawing.Size(91, 15);
            this.timedHistoryLink.TabIndex = 34;
            this.timedHistoryLink.TabStop = true;
            this.timedHistoryLink.Text = "回复历史记录";
            // Hidden at start like the upper history link; clicks go to OnImageLinkClicked once it
            // is shown.
            this.timedHistoryLink.Visible = false;
            this.timedHistoryLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnImageLinkClicked);
            // 
            // ruleExampleLabel
            // 
            this.ruleExampleLabel.AutoSize = true;
            // Placed at y 244, between the upper panel's bottom edge at 235 and the reply list at
            // 264.
            this.ruleExampleLabel.Location = new System.Drawing.Point(21, 244);
            this.ruleExampleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ruleExampleLabel.Name = "ruleExampleLabel";
            this.ruleExampleLabel.Size = new System.Drawing.Size(533, 15);
            this.ruleExampleLabel.TabIndex = 43;
            this.ruleExampleLabel.Text = "规则，比如可以用以下规则，在回复内容中写上#Rule_Names#，就会回复规则中写的内容";
            // 
            // replyListView
            // 
            this.replyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.replyContentColumn,
            this.imagePathColumn});
            // FullRowSelect highlights and hit-tests the whole row, including the image path
            // column. With MultiSelect off, SelectedItems holds zero or one entry at any time.
            this.replyListView.FullRowSelect = true;
            this.replyListView.Location = new System.Drawing.Point(24, 264);
            this.replyListView.Margin = new System.Windows.Forms.Padding(4);
            this.replyListView.MultiSelect = false;
            this.replyListView.Name = "replyListView";
            this.replyListView.Size = new System.Drawing.Size(556, 104);
            this.replyListView.TabIndex = 44;
            this.replyListView.UseCompatibleStateImageBehavior = false;
            // Details is the view that shows column headers. Columns are indexed in AddRange
            // order, so SubItems[0] is the reply content and SubItems[1] the image path.
            this.replyListView.View = System.Windows.Forms.View.Details;
            // 
            // replyContentColumn
            // 
            this.replyContentColumn.Text = "回复内容";
            this.replyContentColumn.Width = 247;
            // 
            // imagePathColumn
            // 
            this.imagePathColumn.Text = "图片路径";
            // Widths 247 plus 122 make 369 pixels, leaving unused space to the right inside the
            // 556-pixel-wide list.
            this.imagePathColumn.Width = 122;
            // 
            // addReplyButton
            // 
            this.addReplyButton.Location = new System.Drawing.Point(24, 376);
            this.addReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.addReplyButton.Name = "addReplyButton";
            this.addReplyButton.Size = new System.Drawing.Size(100, 29);
            this.addReplyButton.TabIndex = 45;
            this.addReplyButton.Text = "添加";
            this.addReplyButton.UseVisualStyleBackColor = true;
            this.addReplyButton.Click += new System.EventHandler(this.OnAddReplyClicked);
            // 
            // selectImageButton
            // 
            this.selectImageButton.Location = new System.Drawing.Point(135, 376);
            this.selectImageButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectImageButton.Name = "selectImageButton";
            this.selectImageButton.Size = new System.Drawing.Size(100, 29);
            this.selectImageButton.TabIndex = 46;
            this.selectImageButton.Text = "选择图片";
            this.selectImageButton.UseVisualStyleBackColor = true;
            // Routed to OnReplySelectionChanged, which therefore serves as a plain click handler
            // with the EventHandler signature.
            this.selectImageButton.Click += new System.EventHandler(this.OnReplySelectionChanged);
            // 
            // editReplyButton
            // 
            this.editReplyButton.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // At x 460 it lines up with the right edge of the reply text box (5 + 555). Its Bottom
            // and Right anchor keeps it there if the panel resizes.
            this.editReplyButton.Location = new System.Drawing.Point(460, 120);
            this.editReplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.editReplyButton.Name = "editReplyButton";
            this.editReplyButton.Size = new System.Drawing.Size(100, 31);
            this.editReplyButton.TabIndex = 33;
            this.editReplyButton.Text = "清空";
            this.editReplyButton.UseVisualStyleBackColor = true;
            this.editReplyButton.Click += new System.EventHandler(this.OnEditReplyClicked);
            // 
            // AutoReply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            // Earlier-added controls sit higher in the z-order, so where siblings overlap the
            // first-added one draws on top. Keyboard order follows TabIndex, not this order.
            this.Controls.Add(this.selectImageButton);
            this.Controls.Add(this.addReplyButton);
            this.Controls.Add(this.replyListView);
            this.Controls.Add(this.ruleExampleLabel);
            this.Controls.Add(this.timedReplyPanel);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.autoReplyPanel);
            this.Controls.Add(this.intervalHintLabel);
            this.Controls.Add(this.idleReplyCheckBox);
            this.Controls.Add(this.ruleHintLabel);
            this.Controls.Add(this.intervalNumeric);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.enableAutoReplyCheckBox);
            this.Controls.Add(this.replyContentLabel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AutoReply";
            // The 674-pixel height clears the lowest control, the action button, whose bottom edge
            // is at 631 plus 31, that is 662.
            this.Size = new System.Drawing.Size(667, 674);
            this.Load += new System.EventHandler(this.OnAutoReplyLoad);
            // EndInit now checks the value of 60 against the 0 to 3600 range; it lies inside, so
            // it is kept unchanged.
            this.intervalNumeric.EndInit();
            // ResumeLayout(false) re-enables layout without running it, and the following
            // PerformLayout forces one pass. The panels are resumed before the outer control, so
            // their children are arranged before the outer layout runs.
            this.autoReplyPanel.ResumeLayout(false);
            this.autoReplyPanel.PerformLayout();
            this.timedReplyPanel.ResumeLayout(false);
            this.timedReplyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
