namespace WeChat.Forms
{
    partial class frmFloatIcon
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.iconList = new System.Windows.Forms.ListView();
            this.addButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.groupShow = new System.Windows.Forms.GroupBox();
            this.optionOneRadio = new System.Windows.Forms.RadioButton();
            this.radioOptionOne = new System.Windows.Forms.RadioButton();
            this.enableCheckBox = new System.Windows.Forms.CheckBox();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.formatCombo = new System.Windows.Forms.ComboBox();
            this.widthNumeric = new System.Windows.Forms.NumericUpDown();
            this.heightNumeric = new System.Windows.Forms.NumericUpDown();
            this.groupScroll = new System.Windows.Forms.GroupBox();
            this.radioOn = new System.Windows.Forms.RadioButton();
            this.radioOff = new System.Windows.Forms.RadioButton();
            this.speedComboBox = new System.Windows.Forms.ComboBox();
            this.groupSide = new System.Windows.Forms.GroupBox();
            this.radioRight = new System.Windows.Forms.RadioButton();
            this.radioLeft = new System.Windows.Forms.RadioButton();
            this.positionCombo = new System.Windows.Forms.ComboBox();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.autoStartCheck = new System.Windows.Forms.CheckBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.groupTarget = new System.Windows.Forms.GroupBox();
            this.radioTargetList = new System.Windows.Forms.RadioButton();
            this.radioSelected = new System.Windows.Forms.RadioButton();
            this.targetListLabel = new System.Windows.Forms.Label();
            this.targetComboBox = new System.Windows.Forms.ComboBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.noticeLabel = new System.Windows.Forms.Label();
            this.customTextBox = new System.Windows.Forms.TextBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // iconList
            // 
            this.iconList.Location = new System.Drawing.Point(12, 12);
            this.iconList.Name = "iconList";
            this.iconList.Size = new System.Drawing.Size(560, 300);
            this.iconList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.iconList.FullRowSelect = true;
            this.iconList.HideSelection = false;
            this.iconList.MultiSelect = false;
            this.iconList.UseCompatibleStateImageBehavior = false;
            this.iconList.View = System.Windows.Forms.View.Details;
            this.iconList.SelectedIndexChanged += new System.EventHandler(this.iconList_SelectedIndexChanged);
            this.iconList.DoubleClick += new System.EventHandler(this.moveDownButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(584, 12);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(90, 26);
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(584, 44);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(90, 26);
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(584, 76);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 26);
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(584, 108);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(90, 26);
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(584, 140);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(90, 26);
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(584, 172);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(90, 26);
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Location = new System.Drawing.Point(584, 210);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(150, 102);
            this.previewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // groupShow
            // 
            this.groupShow.Location = new System.Drawing.Point(12, 320);
            this.groupShow.Name = "groupShow";
            this.groupShow.Size = new System.Drawing.Size(180, 50);
            // 
            // optionOneRadio
            // 
            this.optionOneRadio.Location = new System.Drawing.Point(10, 20);
            this.optionOneRadio.Name = "optionOneRadio";
            this.optionOneRadio.Size = new System.Drawing.Size(80, 20);
            // 
            // radioOptionOne
            // 
            this.radioOptionOne.Location = new System.Drawing.Point(95, 20);
            this.radioOptionOne.Name = "radioOptionOne";
            this.radioOptionOne.Size = new System.Drawing.Size(80, 20);
            // 
            // enableCheckBox
            // 
            this.enableCheckBox.Location = new System.Drawing.Point(200, 340);
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.Size = new System.Drawing.Size(120, 20);
            // 
            // modeComboBox
            // 
            this.modeComboBox.Location = new System.Drawing.Point(330, 338);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(120, 20);
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // formatCombo
            // 
            this.formatCombo.Location = new System.Drawing.Point(460, 338);
            this.formatCombo.Name = "formatCombo";
            this.formatCombo.Size = new System.Drawing.Size(120, 20);
            this.formatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // widthNumeric
            // 
            this.widthNumeric.Location = new System.Drawing.Point(590, 338);
            this.widthNumeric.Name = "widthNumeric";
            this.widthNumeric.Size = new System.Drawing.Size(70, 21);
            this.widthNumeric.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // heightNumeric
            // 
            this.heightNumeric.Location = new System.Drawing.Point(665, 338);
            this.heightNumeric.Name = "heightNumeric";
            this.heightNumeric.Size = new System.Drawing.Size(70, 21);
            this.heightNumeric.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // groupScroll
            // 
            this.groupScroll.Location = new System.Drawing.Point(12, 376);
            this.groupScroll.Name = "groupScroll";
            this.groupScroll.Size = new System.Drawing.Size(180, 50);
            // 
            // radioOn
            // 
            this.radioOn.Location = new System.Drawing.Point(10, 20);
            this.radioOn.Name = "radioOn";
            this.radioOn.Size = new System.Drawing.Size(80, 20);
            // 
            // radioOff
            // 
            this.radioOff.Location = new System.Drawing.Point(95, 20);
            this.radioOff.Name = "radioOff";
            this.radioOff.Size = new System.Drawing.Size(80, 20);
            // 
            // speedComboBox
            // 
            this.speedComboBox.Location = new System.Drawing.Point(200, 396);
            this.speedComboBox.Name = "speedComboBox";
            this.speedComboBox.Size = new System.Drawing.Size(120, 20);
            this.speedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupSide
            // 
            this.groupSide.Location = new System.Drawing.Point(330, 376);
            this.groupSide.Name = "groupSide";
            this.groupSide.Size = new System.Drawing.Size(180, 50);
            // 
            // radioRight
            // 
            this.radioRight.Location = new System.Drawing.Point(10, 20);
            this.radioRight.Name = "radioRight";
            this.radioRight.Size = new System.Drawing.Size(80, 20);
            // 
            // radioLeft
            // 
            this.radioLeft.Location = new System.Drawing.Point(95, 20);
            this.radioLeft.Name = "radioLeft";
            this.radioLeft.Size = new System.Drawing.Size(80, 20);
            // 
            // positionCombo
            // 
            this.positionCombo.Location = new System.Drawing.Point(520, 396);
            this.positionCombo.Name = "positionCombo";
            this.positionCombo.Size = new System.Drawing.Size(120, 20);
            this.positionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // urlTextBox
            // 
            this.urlTextBox.Location = new System.Drawing.Point(12, 436);
            this.urlTextBox.Name = "urlTextBox";
            this.urlTextBox.Size = new System.Drawing.Size(300, 21);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(320, 436);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(200, 21);
            // 
            // autoStartCheck
            // 
            this.autoStartCheck.Location = new System.Drawing.Point(530, 436);
            this.autoStartCheck.Name = "autoStartCheck";
            this.autoStartCheck.Size = new System.Drawing.Size(120, 20);
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(12, 464);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(508, 40);
            this.codeTextBox.Multiline = true;
            // 
            // groupTarget
            // 
            this.groupTarget.Location = new System.Drawing.Point(12, 510);
            this.groupTarget.Name = "groupTarget";
            this.groupTarget.Size = new System.Drawing.Size(180, 50);
            // 
            // radioTargetList
            // 
            this.radioTargetList.Location = new System.Drawing.Point(10, 20);
            this.radioTargetList.Name = "radioTargetList";
            this.radioTargetList.Size = new System.Drawing.Size(80, 20);
            this.radioTargetList.CheckedChanged += new System.EventHandler(this.targetRadio_CheckedChanged);
            // 
            // radioSelected
            // 
            this.radioSelected.Location = new System.Drawing.Point(95, 20);
            this.radioSelected.Name = "radioSelected";
            this.radioSelected.Size = new System.Drawing.Size(80, 20);
            this.radioSelected.CheckedChanged += new System.EventHandler(this.targetRadio_CheckedChanged);
            // 
            // targetListLabel
            // 
            this.targetListLabel.Location = new System.Drawing.Point(200, 530);
            this.targetListLabel.Name = "targetListLabel";
            this.targetListLabel.Size = new System.Drawing.Size(60, 20);
            // 
            // targetComboBox
            // 
            this.targetComboBox.Location = new System.Drawing.Point(330, 528);
            this.targetComboBox.Name = "targetComboBox";
            this.targetComboBox.Size = new System.Drawing.Size(200, 20);
            this.targetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(540, 530);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(120, 20);
            // 
            // noticeLabel
            // 
            this.noticeLabel.Location = new System.Drawing.Point(200, 566);
            this.noticeLabel.Name = "noticeLabel";
            this.noticeLabel.Size = new System.Drawing.Size(120, 20);
            // 
            // customTextBox
            // 
            this.customTextBox.Location = new System.Drawing.Point(330, 566);
            this.customTextBox.Name = "customTextBox";
            this.customTextBox.Size = new System.Drawing.Size(200, 21);
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 78;
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 78;
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 78;
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 78;
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 78;
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 78;
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 78;
            // 
            // frmFloatIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 604);
            this.Controls.Add(this.customTextBox);
            this.Controls.Add(this.noticeLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.targetComboBox);
            this.Controls.Add(this.targetListLabel);
            this.groupTarget.Controls.Add(this.radioSelected);
            this.groupTarget.Controls.Add(this.radioTargetList);
            this.Controls.Add(this.groupTarget);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.autoStartCheck);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.urlTextBox);
            this.Controls.Add(this.positionCombo);
            this.groupSide.Controls.Add(this.radioLeft);
            this.groupSide.Controls.Add(this.radioRight);
            this.Controls.Add(this.groupSide);
            this.Controls.Add(this.speedComboBox);
            this.groupScroll.Controls.Add(this.radioOff);
            this.groupScroll.Controls.Add(this.radioOn);
            this.Controls.Add(this.groupScroll);
            this.Controls.Add(this.heightNumeric);
            this.Controls.Add(this.widthNumeric);
            this.Controls.Add(this.formatCombo);
            this.Controls.Add(this.modeComboBox);
            this.Controls.Add(this.enableCheckBox);
            this.groupShow.Controls.Add(this.radioOptionOne);
            this.groupShow.Controls.Add(this.optionOneRadio);
            this.Controls.Add(this.groupShow);
            this.Controls.Add(this.previewPictureBox);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.moveUpButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.moveDownButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.iconList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFloatIcon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmFloatIcon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView iconList;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.GroupBox groupShow;
        private System.Windows.Forms.RadioButton optionOneRadio;
        private System.Windows.Forms.RadioButton radioOptionOne;
        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.ComboBox formatCombo;
        private System.Windows.Forms.NumericUpDown widthNumeric;
        private System.Windows.Forms.NumericUpDown heightNumeric;
        private System.Windows.Forms.GroupBox groupScroll;
        private System.Windows.Forms.RadioButton radioOn;
        private System.Windows.Forms.RadioButton radioOff;
        private System.Windows.Forms.ComboBox speedComboBox;
        private System.Windows.Forms.GroupBox groupSide;
        private System.Windows.Forms.RadioButton radioRight;
        private System.Windows.Forms.RadioButton radioLeft;
        private System.Windows.Forms.ComboBox positionCombo;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox autoStartCheck;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.GroupBox groupTarget;
        private System.Windows.Forms.RadioButton radioTargetList;
        private System.Windows.Forms.RadioButton radioSelected;
        private System.Windows.Forms.Label targetListLabel;
        private System.Windows.Forms.ComboBox targetComboBox;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label noticeLabel;
        private System.Windows.Forms.TextBox customTextBox;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
