namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMMainTabInfo));
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.customerInfoPage = new System.Windows.Forms.TabPage();
            this.verifyTimeComboBox = new System.Windows.Forms.ComboBox();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.customerHintLabel = new System.Windows.Forms.Label();
            this.saveCustomerButton = new System.Windows.Forms.Button();
            this.separatorLine2 = new System.Windows.Forms.Label();
            this.valueLabel4 = new System.Windows.Forms.Label();
            this.captionLabel3 = new System.Windows.Forms.Label();
            this.valueLabel3 = new System.Windows.Forms.Label();
            this.captionLabel2 = new System.Windows.Forms.Label();
            this.valueLabel2 = new System.Windows.Forms.Label();
            this.captionLabel1 = new System.Windows.Forms.Label();
            this.valueLabel1 = new System.Windows.Forms.Label();
            this.backupNumberLabel = new System.Windows.Forms.Label();
            this.separatorLine1 = new System.Windows.Forms.Label();
            this.levelNoteTextBox = new System.Windows.Forms.TextBox();
            this.levelNoteLabel = new System.Windows.Forms.Label();
            this.remarkComboBox = new System.Windows.Forms.ComboBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.serviceComboBox = new System.Windows.Forms.ComboBox();
            this.serviceLabel = new System.Windows.Forms.Label();
            this.disputeFlagTextBox = new System.Windows.Forms.TextBox();
            this.disputeFlagLabel = new System.Windows.Forms.Label();
            this.verifyTimeLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupTextBox = new System.Windows.Forms.TextBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.boundCardTextBox = new System.Windows.Forms.TextBox();
            this.boundCardLabel = new System.Windows.Forms.Label();
            this.totalDisputeTextBox = new System.Windows.Forms.TextBox();
            this.totalDisputeLabel = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.contactCountComboBox = new System.Windows.Forms.ComboBox();
            this.contactCountLabel = new System.Windows.Forms.Label();
            this.customerLevelComboBox = new System.Windows.Forms.ComboBox();
            this.customerLevelLabel = new System.Windows.Forms.Label();
            this.zodiacComboBox = new System.Windows.Forms.ComboBox();
            this.zodiacLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.customerIdTextBox = new System.Windows.Forms.TextBox();
            this.customerIdLabel = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.page2HintLabel = new System.Windows.Forms.Label();
            this.savePage2Button = new System.Windows.Forms.Button();
            this.separatorLine3 = new System.Windows.Forms.Label();
            this.downloadTextBox = new System.Windows.Forms.TextBox();
            this.downloadLabel = new System.Windows.Forms.Label();
            this.workPhoneTextBox = new System.Windows.Forms.TextBox();
            this.workPhoneLabel = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.boundMobileTextBox = new System.Windows.Forms.TextBox();
            this.boundMobileLabel = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.servicePhoneTimeTextBox = new System.Windows.Forms.TextBox();
            this.servicePhoneTimeLabel = new System.Windows.Forms.Label();
            this.servicePhoneTextBox = new System.Windows.Forms.TextBox();
            this.servicePhoneLabel = new System.Windows.Forms.Label();
            this.nicknameTextBox = new System.Windows.Forms.TextBox();
            this.nicknameLabel = new System.Windows.Forms.Label();
            this.mobileTextBox = new System.Windows.Forms.TextBox();
            this.mobileLabel = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.page3HintLabel = new System.Windows.Forms.Label();
            this.savePage3Button = new System.Windows.Forms.Button();
            this.separatorLine4 = new System.Windows.Forms.Label();
            this.imageContactTextBox1 = new System.Windows.Forms.TextBox();
            this.imageContactLabel1 = new System.Windows.Forms.Label();
            this.cardNumberTextBox1 = new System.Windows.Forms.TextBox();
            this.cardNumberLabel1 = new System.Windows.Forms.Label();
            this.birthDateTextBox1 = new System.Windows.Forms.TextBox();
            this.birthDateLabel1 = new System.Windows.Forms.Label();
            this.regionTextBox = new System.Windows.Forms.TextBox();
            this.regionLabel = new System.Windows.Forms.Label();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.contactPage = new System.Windows.Forms.TabPage();
            this.contactHintLabel = new System.Windows.Forms.Label();
            this.saveContactButton = new System.Windows.Forms.Button();
            this.separatorLine5 = new System.Windows.Forms.Label();
            this.imageContactTextBox2 = new System.Windows.Forms.TextBox();
            this.imageContactLabel2 = new System.Windows.Forms.Label();
            this.cardNumberTextBox2 = new System.Windows.Forms.TextBox();
            this.cardNumberLabel2 = new System.Windows.Forms.Label();
            this.birthDateTextBox2 = new System.Windows.Forms.TextBox();
            this.birthDateLabel2 = new System.Windows.Forms.Label();
            this.occupationTextBox = new System.Windows.Forms.TextBox();
            this.occupationLabel = new System.Windows.Forms.Label();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.page5HintLabel = new System.Windows.Forms.Label();
            this.savePage5Button = new System.Windows.Forms.Button();
            this.separatorLine6 = new System.Windows.Forms.Label();
            this.tagsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.clientTagsButton = new System.Windows.Forms.Button();
            this.mainTabControl.SuspendLayout();
            this.customerInfoPage.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.contactPage.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.customerInfoPage);
            this.mainTabControl.Controls.Add(this.tabPage2);
            this.mainTabControl.Controls.Add(this.tabPage3);
            this.mainTabControl.Controls.Add(this.contactPage);
            this.mainTabControl.Controls.Add(this.tabPage5);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(370, 617);
            this.mainTabControl.TabIndex = 0;
            // 
            // customerInfoPage
            // 
            this.customerInfoPage.Controls.Add(this.verifyTimeComboBox);
            this.customerInfoPage.Controls.Add(this.comboBox11);
            this.customerInfoPage.Controls.Add(this.customerHintLabel);
            this.customerInfoPage.Controls.Add(this.saveCustomerButton);
            this.customerInfoPage.Controls.Add(this.separatorLine2);
            this.customerInfoPage.Controls.Add(this.valueLabel4);
            this.customerInfoPage.Controls.Add(this.captionLabel3);
            this.customerInfoPage.Controls.Add(this.valueLabel3);
            this.customerInfoPage.Controls.Add(this.captionLabel2);
            this.customerInfoPage.Controls.Add(this.valueLabel2);
            this.customerInfoPage.Controls.Add(this.captionLabel1);
            this.customerInfoPage.Controls.Add(this.valueLabel1);
            this.customerInfoPage.Controls.Add(this.backupNumberLabel);
            this.customerInfoPage.Controls.Add(this.separatorLine1);
            this.customerInfoPage.Controls.Add(this.levelNoteTextBox);
            this.customerInfoPage.Controls.Add(this.levelNoteLabel);
            this.customerInfoPage.Controls.Add(this.remarkComboBox);
            this.customerInfoPage.Controls.Add(this.remarkLabel);
            this.customerInfoPage.Controls.Add(this.serviceComboBox);
            this.customerInfoPage.Controls.Add(this.serviceLabel);
            this.customerInfoPage.Controls.Add(this.disputeFlagTextBox);
            this.customerInfoPage.Controls.Add(this.disputeFlagLabel);
            this.customerInfoPage.Controls.Add(this.verifyTimeLabel);
            this.customerInfoPage.Controls.Add(this.label11);
            this.customerInfoPage.Controls.Add(this.groupTextBox);
            this.customerInfoPage.Controls.Add(this.groupLabel);
            this.customerInfoPage.Controls.Add(this.boundCardTextBox);
            this.customerInfoPage.Controls.Add(this.boundCardLabel);
            this.customerInfoPage.Controls.Add(this.totalDisputeTextBox);
            this.customerInfoPage.Controls.Add(this.totalDisputeLabel);
            this.customerInfoPage.Controls.Add(this.dateTimePicker1);
            this.customerInfoPage.Controls.Add(this.label7);
            this.customerInfoPage.Controls.Add(this.contactCountComboBox);
            this.customerInfoPage.Controls.Add(this.contactCountLabel);
            this.customerInfoPage.Controls.Add(this.customerLevelComboBox);
            this.customerInfoPage.Controls.Add(this.customerLevelLabel);
            this.customerInfoPage.Controls.Add(this.zodiacComboBox);
            this.customerInfoPage.Controls.Add(this.zodiacLabel);
            this.customerInfoPage.Controls.Add(this.addressTextBox);
            this.customerInfoPage.Controls.Add(this.addressLabel);
            this.customerInfoPage.Controls.Add(this.textBox2);
            this.customerInfoPage.Controls.Add(this.label2);
            this.customerInfoPage.Controls.Add(this.customerIdTextBox);
            this.customerInfoPage.Controls.Add(this.customerIdLabel);
            this.customerInfoPage.Location = new System.Drawing.Point(4, 22);
            this.customerInfoPage.Name = "customerInfoPage";
            this.customerInfoPage.Padding = new System.Windows.Forms.Padding(3);
            this.customerInfoPage.Size = new System.Drawing.Size(362, 591);
            this.customerInfoPage.TabIndex = 0;
            this.customerInfoPage.Text = "客户信息";
            this.customerInfoPage.UseVisualStyleBackColor = true;
            // 
            // verifyTimeComboBox
            // 
            this.verifyTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verifyTimeComboBox.FormattingEnabled = true;
            this.verifyTimeComboBox.Location = new System.Drawing.Point(74, 284);
            this.verifyTimeComboBox.Name = "verifyTimeComboBox";
            this.verifyTimeComboBox.Size = new System.Drawing.Size(280, 20);
            this.verifyTimeComboBox.TabIndex = 46;
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Location = new System.Drawing.Point(74, 258);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(280, 20);
            this.comboBox11.TabIndex = 45;
            // 
            // customerHintLabel
            // 
            this.customerHintLabel.AutoSize = true;
            this.customerHintLabel.ForeColor = System.Drawing.Color.Red;
            this.customerHintLabel.Location = new System.Drawing.Point(161, 540);
            this.customerHintLabel.Name = "customerHintLabel";
            this.customerHintLabel.Size = new System.Drawing.Size(119, 12);
            this.customerHintLabel.TabIndex = 44;
            this.customerHintLabel.Text = "云客服流失天数提醒";
            // 
            // saveCustomerButton
            // 
            this.saveCustomerButton.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.saveCustomerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveCustomerButton.Location = new System.Drawing.Point(74, 530);
            this.saveCustomerButton.Name = "saveCustomerButton";
            this.saveCustomerButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.saveCustomerButton.Size = new System.Drawing.Size(81, 32);
            this.saveCustomerButton.TabIndex = 43;
            this.saveCustomerButton.Text = "保存";
            this.saveCustomerButton.UseVisualStyleBackColor = true;
            this.saveCustomerButton.Click += new System.EventHandler(this.SubmitCustomerUpdate);
            // 
            // separatorLine2
            // 
            this.separatorLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine2.Location = new System.Drawing.Point(9, 522);
            this.separatorLine2.Name = "separatorLine2";
            this.separatorLine2.Size = new System.Drawing.Size(348, 1);
            this.separatorLine2.TabIndex = 42;
            this.separatorLine2.Text = "separatorLine2";
            // 
            // valueLabel4
            // 
            this.valueLabel4.AutoSize = true;
            this.valueLabel4.Location = new System.Drawing.Point(237, 498);
            this.valueLabel4.Name = "valueLabel4";
            this.valueLabel4.Size = new System.Drawing.Size(65, 12);
            this.valueLabel4.TabIndex = 41;
            this.valueLabel4.Text = "最后到店";
            // 
            // captionLabel3
            // 
            this.captionLabel3.AutoSize = true;
            this.captionLabel3.Location = new System.Drawing.Point(171, 498);
            this.captionLabel3.Name = "captionLabel3";
            this.captionLabel3.Size = new System.Drawing.Size(59, 12);
            this.captionLabel3.TabIndex = 40;
            this.captionLabel3.Text = "captionLabel3";
            // 
            // valueLabel3
            // 
            this.valueLabel3.AutoSize = true;
            this.valueLabel3.Location = new System.Drawing.Point(74, 498);
            this.valueLabel3.Name = "valueLabel3";
            this.valueLabel3.Size = new System.Drawing.Size(29, 12);
            this.valueLabel3.TabIndex = 39;
            this.valueLabel3.Text = "消耗";
            // 
            // captionLabel2
            // 
            this.captionLabel2.AutoSize = true;
            this.captionLabel2.Location = new System.Drawing.Point(9, 498);
            this.captionLabel2.Name = "captionLabel2";
            this.captionLabel2.Size = new System.Drawing.Size(59, 12);
            this.captionLabel2.TabIndex = 38;
            this.captionLabel2.Text = "captionLabel2";
            // 
            // valueLabel2
            // 
            this.valueLabel2.AutoSize = true;
            this.valueLabel2.Location = new System.Drawing.Point(237, 476);
            this.valueLabel2.Name = "valueLabel2";
            this.valueLabel2.Size = new System.Drawing.Size(65, 12);
            this.valueLabel2.TabIndex = 37;
            this.valueLabel2.Text = "最后到店";
            // 
            // captionLabel1
            // 
            this.captionLabel1.AutoSize = true;
            this.captionLabel1.Location = new System.Drawing.Point(171, 476);
            this.captionLabel1.Name = "captionLabel1";
            this.captionLabel1.Size = new System.Drawing.Size(59, 12);
            this.captionLabel1.TabIndex = 36;
            this.captionLabel1.Text = "captionLabel1";
            // 
            // valueLabel1
            // 
            this.valueLabel1.AutoSize = true;
            this.valueLabel1.Location = new System.Drawing.Point(74, 476);
            this.valueLabel1.Name = "valueLabel1";
            this.valueLabel1.Size = new System.Drawing.Size(29, 12);
            this.valueLabel1.TabIndex = 35;
            this.valueLabel1.Text = "消耗";
            // 
            // backupNumberLabel
            // 
            this.backupNumberLabel.AutoSize = true;
            this.backupNumberLabel.Location = new System.Drawing.Point(9, 476);
            this.backupNumberLabel.Name = "backupNumberLabel";
            this.backupNumberLabel.Size = new System.Drawing.Size(47, 12);
            this.backupNumberLabel.TabIndex = 34;
            this.backupNumberLabel.Text = "备用号码";
            // 
            // separatorLine1
            // 
            this.separatorLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine1.Location = new System.Drawing.Point(9, 467);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(348, 1);
            this.separatorLine1.TabIndex = 33;
            this.separatorLine1.Text = "separatorLine1";
            // 
            // levelNoteTextBox
            // 
            this.levelNoteTextBox.Location = new System.Drawing.Point(74, 390);
            this.levelNoteTextBox.Multiline = true;
            this.levelNoteTextBox.Name = "levelNoteTextBox";
            this.levelNoteTextBox.Size = new System.Drawing.Size(280, 65);
            this.levelNoteTextBox.TabIndex = 32;
            // 
            // levelNoteLabel
            // 
            this.levelNoteLabel.AutoSize = true;
            this.levelNoteLabel.Location = new System.Drawing.Point(9, 390);
            this.levelNoteLabel.Name = "levelNoteLabel";
            this.levelNoteLabel.Size = new System.Drawing.Size(35, 12);
            this.levelNoteLabel.TabIndex = 31;
            this.levelNoteLabel.Text = "客户级";
            // 
            // remarkComboBox
            // 
            this.remarkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.remarkComboBox.FormattingEnabled = true;
            this.remarkComboBox.Location = new System.Drawing.Point(74, 364);
            this.remarkComboBox.Name = "remarkComboBox";
            this.remarkComboBox.Size = new System.Drawing.Size(280, 20);
            this.remarkComboBox.TabIndex = 30;
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new System.Drawing.Point(8, 367);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(53, 12);
            this.remarkLabel.TabIndex = 29;
            this.remarkLabel.Text = "备注";
            // 
            // serviceComboBox
            // 
            this.serviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serviceComboBox.FormattingEnabled = true;
            this.serviceComboBox.Location = new System.Drawing.Point(74, 338);
            this.serviceComboBox.Name = "serviceComboBox";
            this.serviceComboBox.Size = new System.Drawing.Size(280, 20);
            this.serviceComboBox.TabIndex = 28;
            // 
            // serviceLabel
            // 
            this.serviceLabel.AutoSize = true;
            this.serviceLabel.Location = new System.Drawing.Point(9, 341);
            this.serviceLabel.Name = "serviceLabel";
            this.serviceLabel.Size = new System.Drawing.Size(59, 12);
            this.serviceLabel.TabIndex = 27;
            this.serviceLabel.Text = "服务";
            // 
            // disputeFlagTextBox
            // 
            this.disputeFlagTextBox.Location = new System.Drawing.Point(74, 311);
            this.disputeFlagTextBox.Name = "disputeFlagTextBox";
            this.disputeFlagTextBox.Size = new System.Drawing.Size(280, 21);
            this.disputeFlagTextBox.TabIndex = 26;
            // 
            // disputeFlagLabel
            // 
            this.disputeFlagLabel.AutoSize = true;
            this.disputeFlagLabel.Location = new System.Drawing.Point(8, 314);
            this.disputeFlagLabel.Name = "disputeFlagLabel";
            this.disputeFlagLabel.Size = new System.Drawing.Size(59, 12);
            this.disputeFlagLabel.TabIndex = 25;
            this.disputeFlagLabel.Text = "纠纷标识";
            // 
            // verifyTimeLabel
            // 
            this.verifyTimeLabel.AutoSize = true;
            this.verifyTimeLabel.Location = new System.Drawing.Point(9, 287);
            this.verifyTimeLabel.Name = "verifyTimeLabel";
            this.verifyTimeLabel.Size = new System.Drawing.Size(59, 12);
            this.verifyTimeLabel.TabIndex = 23;
            this.verifyTimeLabel.Text = "认证时间";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 260);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "label11";
            // 
            // groupTextBox
            // 
            this.groupTextBox.Location = new System.Drawing.Point(74, 230);
            this.groupTextBox.Name = "groupTextBox";
            this.groupTextBox.Size = new System.Drawing.Size(280, 21);
            this.groupTextBox.TabIndex = 20;
            // 
            // groupLabel
            // 
            this.groupLabel.AutoSize = true;
            this.groupLabel.Location = new System.Drawing.Point(9, 233);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(35, 12);
            this.groupLabel.TabIndex = 19;
            this.groupLabel.Text = "集团";
            // 
            // boundCardTextBox
            // 
            this.boundCardTextBox.Location = new System.Drawing.Point(74, 203);
            this.boundCardTextBox.Name = "boundCardTextBox";
            this.boundCardTextBox.Size = new System.Drawing.Size(280, 21);
            this.boundCardTextBox.TabIndex = 18;
            // 
            // boundCardLabel
            // 
            this.boundCardLabel.AutoSize = true;
            this.boundCardLabel.Location = new System.Drawing.Point(8, 206);
            this.boundCardLabel.Name = "boundCardLabel";
            this.boundCardLabel.Size = new System.Drawing.Size(23, 12);
            this.boundCardLabel.TabIndex = 17;
            this.boundCardLabel.Text = "绑卡";
            // 
            // totalDisputeTextBox
            // 
            this.totalDisputeTextBox.Location = new System.Drawing.Point(74, 176);
            this.totalDisputeTextBox.Name = "totalDisputeTextBox";
            this.totalDisputeTextBox.Size = new System.Drawing.Size(280, 21);
            this.totalDisputeTextBox.TabIndex = 16;
            // 
            // totalDisputeLabel
            // 
            this.totalDisputeLabel.AutoSize = true;
            this.totalDisputeLabel.Location = new System.Drawing.Point(9, 179);
            this.totalDisputeLabel.Name = "totalDisputeLabel";
            this.totalDisputeLabel.Size = new System.Drawing.Size(47, 12);
            this.totalDisputeLabel.TabIndex = 15;
            this.totalDisputeLabel.Text = "总纠纷";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(74, 149);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(280, 21);
            this.dateTimePicker1.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "label7";
            // 
            // contactCountComboBox
            // 
            this.contactCountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contactCountComboBox.FormattingEnabled = true;
            this.contactCountComboBox.Location = new System.Drawing.Point(273, 123);
            this.contactCountComboBox.Name = "contactCountComboBox";
            this.contactCountComboBox.Size = new System.Drawing.Size(81, 20);
            this.contactCountComboBox.TabIndex = 12;
            // 
            // contactCountLabel
            // 
            this.contactCountLabel.AutoSize = true;
            this.contactCountLabel.Location = new System.Drawing.Point(222, 126);
            this.contactCountLabel.Name = "contactCountLabel";
            this.contactCountLabel.Size = new System.Drawing.Size(47, 12);
            this.contactCountLabel.TabIndex = 11;
            this.contactCountLabel.Text = "联系次数";
            // 
            // customerLevelComboBox
            // 
            this.customerLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customerLevelComboBox.FormattingEnabled = true;
            this.customerLevelComboBox.Location = new System.Drawing.Point(74, 123);
            this.customerLevelComboBox.Name = "customerLevelComboBox";
            this.customerLevelComboBox.Size = new System.Drawing.Size(81, 20);
            this.customerLevelComboBox.TabIndex = 10;
            // 
            // customerLevelLabel
            // 
            this.customerLevelLabel.AutoSize = true;
            this.customerLevelLabel.Location = new System.Drawing.Point(9, 127);
            this.customerLevelLabel.Name = "customerLevelLabel";
            this.customerLevelLabel.Size = new System.Drawing.Size(35, 12);
            this.customerLevelLabel.TabIndex = 9;
            this.customerLevelLabel.Text = "客户级";
            // 
            // zodiacComboBox
            // 
            this.zodiacComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zodiacComboBox.FormattingEnabled = true;
            this.zodiacComboBox.Location = new System.Drawing.Point(74, 97);
            this.zodiacComboBox.Name = "zodiacComboBox";
            this.zodiacComboBox.Size = new System.Drawing.Size(280, 20);
            this.zodiacComboBox.TabIndex = 8;
            // 
            // zodiacLabel
            // 
            this.zodiacLabel.AutoSize = true;
            this.zodiacLabel.Location = new System.Drawing.Point(8, 100);
            this.zodiacLabel.Name = "zodiacLabel";
            this.zodiacLabel.Size = new System.Drawing.Size(59, 12);
            this.zodiacLabel.TabIndex = 6;
            this.zodiacLabel.Text = "生肖1";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(74, 70);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(280, 21);
            this.addressTextBox.TabIndex = 5;
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(9, 73);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(47, 12);
            this.addressLabel.TabIndex = 4;
            this.addressLabel.Text = "家庭住址";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(74, 43);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(280, 21);
            this.textBox2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "label2";
            // 
            // customerIdTextBox
            // 
            this.customerIdTextBox.Location = new System.Drawing.Point(74, 16);
            this.customerIdTextBox.Name = "customerIdTextBox";
            this.customerIdTextBox.Size = new System.Drawing.Size(280, 21);
            this.customerIdTextBox.TabIndex = 1;
            // 
            // customerIdLabel
            // 
            this.customerIdLabel.AutoSize = true;
            this.customerIdLabel.Location = new System.Drawing.Point(9, 19);
            this.customerIdLabel.Name = "customerIdLabel";
            this.customerIdLabel.Size = new System.Drawing.Size(47, 12);
            this.customerIdLabel.TabIndex = 0;
            this.customerIdLabel.Text = "客户号";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.page2HintLabel);
            this.tabPage2.Controls.Add(this.savePage2Button);
            this.tabPage2.Controls.Add(this.separatorLine3);
            this.tabPage2.Controls.Add(this.downloadTextBox);
            this.tabPage2.Controls.Add(this.downloadLabel);
            this.tabPage2.Controls.Add(this.workPhoneTextBox);
            this.tabPage2.Controls.Add(this.workPhoneLabel);
            this.tabPage2.Controls.Add(this.textBox39);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.boundMobileTextBox);
            this.tabPage2.Controls.Add(this.boundMobileLabel);
            this.tabPage2.Controls.Add(this.textBox37);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.textBox36);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.textBox35);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.servicePhoneTimeTextBox);
            this.tabPage2.Controls.Add(this.servicePhoneTimeLabel);
            this.tabPage2.Controls.Add(this.servicePhoneTextBox);
            this.tabPage2.Controls.Add(this.servicePhoneLabel);
            this.tabPage2.Controls.Add(this.nicknameTextBox);
            this.tabPage2.Controls.Add(this.nicknameLabel);
            this.tabPage2.Controls.Add(this.mobileTextBox);
            this.tabPage2.Controls.Add(this.mobileLabel);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(362, 591);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // page2HintLabel
            // 
            this.page2HintLabel.AutoSize = true;
            this.page2HintLabel.ForeColor = System.Drawing.Color.Red;
            this.page2HintLabel.Location = new System.Drawing.Point(197, 433);
            this.page2HintLabel.Name = "page2HintLabel";
            this.page2HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page2HintLabel.TabIndex = 47;
            this.page2HintLabel.Text = "云客服流失天数提醒";
            // 
            // savePage2Button
            // 
            this.savePage2Button.Image = ((System.Drawing.Image)(resources.GetObject("savePage2Button.Image")));
            this.savePage2Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.savePage2Button.Location = new System.Drawing.Point(110, 423);
            this.savePage2Button.Name = "savePage2Button";
            this.savePage2Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.savePage2Button.Size = new System.Drawing.Size(81, 32);
            this.savePage2Button.TabIndex = 46;
            this.savePage2Button.Text = "保存";
            this.savePage2Button.UseVisualStyleBackColor = true;
            this.savePage2Button.Click += new System.EventHandler(this.SubmitCustomerUpdate);
            // 
            // separatorLine3
            // 
            this.separatorLine3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine3.Location = new System.Drawing.Point(9, 403);
            this.separatorLine3.Name = "separatorLine3";
            this.separatorLine3.Size = new System.Drawing.Size(348, 1);
            this.separatorLine3.TabIndex = 45;
            this.separatorLine3.Text = "separatorLine3";
            // 
            // downloadTextBox
            // 
            this.downloadTextBox.Location = new System.Drawing.Point(121, 286);
            this.downloadTextBox.Multiline = true;
            this.downloadTextBox.Name = "downloadTextBox";
            this.downloadTextBox.Size = new System.Drawing.Size(232, 89);
            this.downloadTextBox.TabIndex = 23;
            // 
            // downloadLabel
            // 
            this.downloadLabel.AutoSize = true;
            this.downloadLabel.Location = new System.Drawing.Point(9, 291);
            this.downloadLabel.Name = "downloadLabel";
            this.downloadLabel.Size = new System.Drawing.Size(59, 12);
            this.downloadLabel.TabIndex = 22;
            this.downloadLabel.Text = "下载";
            // 
            // workPhoneTextBox
            // 
            this.workPhoneTextBox.Location = new System.Drawing.Point(121, 259);
            this.workPhoneTextBox.Name = "workPhoneTextBox";
            this.workPhoneTextBox.Size = new System.Drawing.Size(232, 21);
            this.workPhoneTextBox.TabIndex = 21;
            // 
            // workPhoneLabel
            // 
            this.workPhoneLabel.AutoSize = true;
            this.workPhoneLabel.Location = new System.Drawing.Point(8, 263);
            this.workPhoneLabel.Name = "workPhoneLabel";
            this.workPhoneLabel.Size = new System.Drawing.Size(95, 12);
            this.workPhoneLabel.TabIndex = 20;
            this.workPhoneLabel.Text = "单位电话";
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(121, 232);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(232, 21);
            this.textBox39.TabIndex = 19;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(9, 237);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(83, 12);
            this.label39.TabIndex = 18;
            this.label39.Text = "label39";
            // 
            // boundMobileTextBox
            // 
            this.boundMobileTextBox.Location = new System.Drawing.Point(121, 205);
            this.boundMobileTextBox.Name = "boundMobileTextBox";
            this.boundMobileTextBox.Size = new System.Drawing.Size(232, 21);
            this.boundMobileTextBox.TabIndex = 17;
            // 
            // boundMobileLabel
            // 
            this.boundMobileLabel.AutoSize = true;
            this.boundMobileLabel.Location = new System.Drawing.Point(8, 211);
            this.boundMobileLabel.Name = "boundMobileLabel";
            this.boundMobileLabel.Size = new System.Drawing.Size(95, 12);
            this.boundMobileLabel.TabIndex = 16;
            this.boundMobileLabel.Text = "绑定客户手机";
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(121, 178);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(232, 21);
            this.textBox37.TabIndex = 15;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(9, 184);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(83, 12);
            this.label37.TabIndex = 14;
            this.label37.Text = "label37";
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(121, 151);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(232, 21);
            this.textBox36.TabIndex = 13;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 155);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(107, 12);
            this.label36.TabIndex = 12;
            this.label36.Text = "label36";
            // 
            // textBox35
            // 
            this.textBox35.Location = new System.Drawing.Point(121, 124);
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(232, 21);
            this.textBox35.TabIndex = 11;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(9, 129);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(95, 12);
            this.label35.TabIndex = 10;
            this.label35.Text = "label35";
            // 
            // servicePhoneTimeTextBox
            // 
            this.servicePhoneTimeTextBox.Location = new System.Drawing.Point(121, 97);
            this.servicePhoneTimeTextBox.Name = "servicePhoneTimeTextBox";
            this.servicePhoneTimeTextBox.Size = new System.Drawing.Size(232, 21);
            this.servicePhoneTimeTextBox.TabIndex = 9;
            // 
            // servicePhoneTimeLabel
            // 
            this.servicePhoneTimeLabel.AutoSize = true;
            this.servicePhoneTimeLabel.Location = new System.Drawing.Point(9, 100);
            this.servicePhoneTimeLabel.Name = "servicePhoneTimeLabel";
            this.servicePhoneTimeLabel.Size = new System.Drawing.Size(107, 12);
            this.servicePhoneTimeLabel.TabIndex = 8;
            this.servicePhoneTimeLabel.Text = "有效服务电话时间";
            // 
            // servicePhoneTextBox
            // 
            this.servicePhoneTextBox.Location = new System.Drawing.Point(121, 70);
            this.servicePhoneTextBox.Name = "servicePhoneTextBox";
            this.servicePhoneTextBox.Size = new System.Drawing.Size(232, 21);
            this.servicePhoneTextBox.TabIndex = 7;
            // 
            // servicePhoneLabel
            // 
            this.servicePhoneLabel.AutoSize = true;
            this.servicePhoneLabel.Location = new System.Drawing.Point(9, 73);
            this.servicePhoneLabel.Name = "servicePhoneLabel";
            this.servicePhoneLabel.Size = new System.Drawing.Size(95, 12);
            this.servicePhoneLabel.TabIndex = 6;
            this.servicePhoneLabel.Text = "有效服务电话";
            // 
            // nicknameTextBox
            // 
            this.nicknameTextBox.Location = new System.Drawing.Point(121, 43);
            this.nicknameTextBox.Name = "nicknameTextBox";
            this.nicknameTextBox.Size = new System.Drawing.Size(232, 21);
            this.nicknameTextBox.TabIndex = 5;
            // 
            // nicknameLabel
            // 
            this.nicknameLabel.AutoSize = true;
            this.nicknameLabel.Location = new System.Drawing.Point(9, 46);
            this.nicknameLabel.Name = "nicknameLabel";
            this.nicknameLabel.Size = new System.Drawing.Size(59, 12);
            this.nicknameLabel.TabIndex = 4;
            this.nicknameLabel.Text = "客户昵称1";
            // 
            // mobileTextBox
            // 
            this.mobileTextBox.Location = new System.Drawing.Point(121, 16);
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.Size = new System.Drawing.Size(232, 21);
            this.mobileTextBox.TabIndex = 3;
            // 
            // mobileLabel
            // 
            this.mobileLabel.AutoSize = true;
            this.mobileLabel.Location = new System.Drawing.Point(9, 19);
            this.mobileLabel.Name = "mobileLabel";
            this.mobileLabel.Size = new System.Drawing.Size(59, 12);
            this.mobileLabel.TabIndex = 2;
            this.mobileLabel.Text = "手机号码1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.page3HintLabel);
            this.tabPage3.Controls.Add(this.savePage3Button);
            this.tabPage3.Controls.Add(this.separatorLine4);
            this.tabPage3.Controls.Add(this.imageContactTextBox1);
            this.tabPage3.Controls.Add(this.imageContactLabel1);
            this.tabPage3.Controls.Add(this.cardNumberTextBox1);
            this.tabPage3.Controls.Add(this.cardNumberLabel1);
            this.tabPage3.Controls.Add(this.birthDateTextBox1);
            this.tabPage3.Controls.Add(this.birthDateLabel1);
            this.tabPage3.Controls.Add(this.regionTextBox);
            this.tabPage3.Controls.Add(this.regionLabel);
            this.tabPage3.Controls.Add(this.textBox52);
            this.tabPage3.Controls.Add(this.label52);
            this.tabPage3.Controls.Add(this.textBox51);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(362, 591);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // page3HintLabel
            // 
            this.page3HintLabel.AutoSize = true;
            this.page3HintLabel.ForeColor = System.Drawing.Color.Red;
            this.page3HintLabel.Location = new System.Drawing.Point(197, 425);
            this.page3HintLabel.Name = "page3HintLabel";
            this.page3HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page3HintLabel.TabIndex = 72;
            this.page3HintLabel.Text = "云客服流失天数提醒";
            // 
            // savePage3Button
            // 
            this.savePage3Button.Image = ((System.Drawing.Image)(resources.GetObject("savePage3Button.Image")));
            this.savePage3Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.savePage3Button.Location = new System.Drawing.Point(110, 415);
            this.savePage3Button.Name = "savePage3Button";
            this.savePage3Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.savePage3Button.Size = new System.Drawing.Size(81, 32);
            this.savePage3Button.TabIndex = 71;
            this.savePage3Button.Text = "保存";
            this.savePage3Button.UseVisualStyleBackColor = true;
            this.savePage3Button.Click += new System.EventHandler(this.SubmitCustomerUpdate);
            // 
            // separatorLine4
            // 
            this.separatorLine4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine4.Location = new System.Drawing.Point(9, 395);
            this.separatorLine4.Name = "separatorLine4";
            this.separatorLine4.Size = new System.Drawing.Size(348, 1);
            this.separatorLine4.TabIndex = 70;
            this.separatorLine4.Text = "separatorLine4";
            // 
            // imageContactTextBox1
            // 
            this.imageContactTextBox1.Location = new System.Drawing.Point(110, 326);
            this.imageContactTextBox1.Multiline = true;
            this.imageContactTextBox1.Name = "imageContactTextBox1";
            this.imageContactTextBox1.Size = new System.Drawing.Size(247, 54);
            this.imageContactTextBox1.TabIndex = 69;
            // 
            // imageContactLabel1
            // 
            this.imageContactLabel1.AutoSize = true;
            this.imageContactLabel1.Location = new System.Drawing.Point(9, 330);
            this.imageContactLabel1.Name = "imageContactLabel1";
            this.imageContactLabel1.Size = new System.Drawing.Size(65, 12);
            this.imageContactLabel1.TabIndex = 68;
            this.imageContactLabel1.Text = "影像联系人";
            // 
            // cardNumberTextBox1
            // 
            this.cardNumberTextBox1.Location = new System.Drawing.Point(110, 264);
            this.cardNumberTextBox1.Multiline = true;
            this.cardNumberTextBox1.Name = "cardNumberTextBox1";
            this.cardNumberTextBox1.Size = new System.Drawing.Size(247, 54);
            this.cardNumberTextBox1.TabIndex = 65;
            // 
            // cardNumberLabel1
            // 
            this.cardNumberLabel1.AutoSize = true;
            this.cardNumberLabel1.Location = new System.Drawing.Point(9, 267);
            this.cardNumberLabel1.Name = "cardNumberLabel1";
            this.cardNumberLabel1.Size = new System.Drawing.Size(65, 12);
            this.cardNumberLabel1.TabIndex = 64;
            this.cardNumberLabel1.Text = "当事人卡号";
            // 
            // birthDateTextBox1
            // 
            this.birthDateTextBox1.Location = new System.Drawing.Point(110, 202);
            this.birthDateTextBox1.Multiline = true;
            this.birthDateTextBox1.Name = "birthDateTextBox1";
            this.birthDateTextBox1.Size = new System.Drawing.Size(247, 54);
            this.birthDateTextBox1.TabIndex = 61;
            // 
            // birthDateLabel1
            // 
            this.birthDateLabel1.AutoSize = true;
            this.birthDateLabel1.Location = new System.Drawing.Point(9, 205);
            this.birthDateLabel1.Name = "birthDateLabel1";
            this.birthDateLabel1.Size = new System.Drawing.Size(65, 12);
            this.birthDateLabel1.TabIndex = 60;
            this.birthDateLabel1.Text = "出生日期2";
            // 
            // regionTextBox
            // 
            this.regionTextBox.Location = new System.Drawing.Point(110, 140);
            this.regionTextBox.Multiline = true;
            this.regionTextBox.Name = "regionTextBox";
            this.regionTextBox.Size = new System.Drawing.Size(247, 54);
            this.regionTextBox.TabIndex = 57;
            // 
            // regionLabel
            // 
            this.regionLabel.AutoSize = true;
            this.regionLabel.Location = new System.Drawing.Point(9, 143);
            this.regionLabel.Name = "regionLabel";
            this.regionLabel.Size = new System.Drawing.Size(83, 12);
            this.regionLabel.TabIndex = 56;
            this.regionLabel.Text = "地域";
            // 
            // textBox52
            // 
            this.textBox52.Location = new System.Drawing.Point(110, 78);
            this.textBox52.Multiline = true;
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new System.Drawing.Size(247, 54);
            this.textBox52.TabIndex = 53;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(9, 81);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(95, 12);
            this.label52.TabIndex = 52;
            this.label52.Text = "label52";
            // 
            // textBox51
            // 
            this.textBox51.Location = new System.Drawing.Point(110, 16);
            this.textBox51.Multiline = true;
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(247, 54);
            this.textBox51.TabIndex = 49;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(9, 19);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(71, 12);
            this.label51.TabIndex = 48;
            this.label51.Text = "label51";
            // 
            // contactPage
            // 
            this.contactPage.Controls.Add(this.contactHintLabel);
            this.contactPage.Controls.Add(this.saveContactButton);
            this.contactPage.Controls.Add(this.separatorLine5);
            this.contactPage.Controls.Add(this.imageContactTextBox2);
            this.contactPage.Controls.Add(this.imageContactLabel2);
            this.contactPage.Controls.Add(this.cardNumberTextBox2);
            this.contactPage.Controls.Add(this.cardNumberLabel2);
            this.contactPage.Controls.Add(this.birthDateTextBox2);
            this.contactPage.Controls.Add(this.birthDateLabel2);
            this.contactPage.Controls.Add(this.occupationTextBox);
            this.contactPage.Controls.Add(this.occupationLabel);
            this.contactPage.Controls.Add(this.textBox61);
            this.contactPage.Controls.Add(this.label61);
            this.contactPage.Location = new System.Drawing.Point(4, 22);
            this.contactPage.Name = "contactPage";
            this.contactPage.Size = new System.Drawing.Size(362, 591);
            this.contactPage.TabIndex = 3;
            this.contactPage.Text = "联系人";
            this.contactPage.UseVisualStyleBackColor = true;
            // 
            // contactHintLabel
            // 
            this.contactHintLabel.AutoSize = true;
            this.contactHintLabel.ForeColor = System.Drawing.Color.Red;
            this.contactHintLabel.Location = new System.Drawing.Point(197, 358);
            this.contactHintLabel.Name = "contactHintLabel";
            this.contactHintLabel.Size = new System.Drawing.Size(119, 12);
            this.contactHintLabel.TabIndex = 87;
            this.contactHintLabel.Text = "云客服流失天数提醒";
            // 
            // saveContactButton
            // 
            this.saveContactButton.Image = ((System.Drawing.Image)(resources.GetObject("saveContactButton.Image")));
            this.saveContactButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveContactButton.Location = new System.Drawing.Point(110, 348);
            this.saveContactButton.Name = "saveContactButton";
            this.saveContactButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.saveContactButton.Size = new System.Drawing.Size(81, 32);
            this.saveContactButton.TabIndex = 86;
            this.saveContactButton.Text = "保存";
            this.saveContactButton.UseVisualStyleBackColor = true;
            this.saveContactButton.Click += new System.EventHandler(this.SubmitCustomerUpdate);
            // 
            // separatorLine5
            // 
            this.separatorLine5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine5.Location = new System.Drawing.Point(9, 328);
            this.separatorLine5.Name = "separatorLine5";
            this.separatorLine5.Size = new System.Drawing.Size(348, 1);
            this.separatorLine5.TabIndex = 85;
            this.separatorLine5.Text = "separatorLine5";
            // 
            // imageContactTextBox2
            // 
            this.imageContactTextBox2.Location = new System.Drawing.Point(110, 264);
            this.imageContactTextBox2.Multiline = true;
            this.imageContactTextBox2.Name = "imageContactTextBox2";
            this.imageContactTextBox2.Size = new System.Drawing.Size(247, 54);
            this.imageContactTextBox2.TabIndex = 82;
            // 
            // imageContactLabel2
            // 
            this.imageContactLabel2.AutoSize = true;
            this.imageContactLabel2.Location = new System.Drawing.Point(9, 267);
            this.imageContactLabel2.Name = "imageContactLabel2";
            this.imageContactLabel2.Size = new System.Drawing.Size(65, 12);
            this.imageContactLabel2.TabIndex = 81;
            this.imageContactLabel2.Text = "影像联系人";
            // 
            // cardNumberTextBox2
            // 
            this.cardNumberTextBox2.Location = new System.Drawing.Point(110, 202);
            this.cardNumberTextBox2.Multiline = true;
            this.cardNumberTextBox2.Name = "cardNumberTextBox2";
            this.cardNumberTextBox2.Size = new System.Drawing.Size(247, 54);
            this.cardNumberTextBox2.TabIndex = 80;
            // 
            // cardNumberLabel2
            // 
            this.cardNumberLabel2.AutoSize = true;
            this.cardNumberLabel2.Location = new System.Drawing.Point(9, 205);
            this.cardNumberLabel2.Name = "cardNumberLabel2";
            this.cardNumberLabel2.Size = new System.Drawing.Size(65, 12);
            this.cardNumberLabel2.TabIndex = 79;
            this.cardNumberLabel2.Text = "当事人卡号";
            // 
            // birthDateTextBox2
            // 
            this.birthDateTextBox2.Location = new System.Drawing.Point(110, 140);
            this.birthDateTextBox2.Multiline = true;
            this.birthDateTextBox2.Name = "birthDateTextBox2";
            this.birthDateTextBox2.Size = new System.Drawing.Size(247, 54);
            this.birthDateTextBox2.TabIndex = 78;
            // 
            // birthDateLabel2
            // 
            this.birthDateLabel2.AutoSize = true;
            this.birthDateLabel2.Location = new System.Drawing.Point(9, 143);
            this.birthDateLabel2.Name = "birthDateLabel2";
            this.birthDateLabel2.Size = new System.Drawing.Size(65, 12);
            this.birthDateLabel2.TabIndex = 77;
            this.birthDateLabel2.Text = "出生日期2";
            // 
            // occupationTextBox
            // 
            this.occupationTextBox.Location = new System.Drawing.Point(110, 78);
            this.occupationTextBox.Multiline = true;
            this.occupationTextBox.Name = "occupationTextBox";
            this.occupationTextBox.Size = new System.Drawing.Size(247, 54);
            this.occupationTextBox.TabIndex = 76;
            // 
            // occupationLabel
            // 
            this.occupationLabel.AutoSize = true;
            this.occupationLabel.Location = new System.Drawing.Point(9, 81);
            this.occupationLabel.Name = "occupationLabel";
            this.occupationLabel.Size = new System.Drawing.Size(59, 12);
            this.occupationLabel.TabIndex = 75;
            this.occupationLabel.Text = "职业撇毛";
            // 
            // textBox61
            // 
            this.textBox61.Location = new System.Drawing.Point(110, 16);
            this.textBox61.Multiline = true;
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(247, 54);
            this.textBox61.TabIndex = 74;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(9, 19);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(71, 12);
            this.label61.TabIndex = 73;
            this.label61.Text = "label61";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.clientTagsButton);
            this.tabPage5.Controls.Add(this.page5HintLabel);
            this.tabPage5.Controls.Add(this.savePage5Button);
            this.tabPage5.Controls.Add(this.separatorLine6);
            this.tabPage5.Controls.Add(this.tagsFlowPanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(362, 591);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // page5HintLabel
            // 
            this.page5HintLabel.AutoSize = true;
            this.page5HintLabel.ForeColor = System.Drawing.Color.Red;
            this.page5HintLabel.Location = new System.Drawing.Point(195, 364);
            this.page5HintLabel.Name = "page5HintLabel";
            this.page5HintLabel.Size = new System.Drawing.Size(119, 12);
            this.page5HintLabel.TabIndex = 94;
            this.page5HintLabel.Text = "云客服流失天数提醒";
            // 
            // savePage5Button
            // 
            this.savePage5Button.Image = ((System.Drawing.Image)(resources.GetObject("savePage5Button.Image")));
            this.savePage5Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.savePage5Button.Location = new System.Drawing.Point(108, 354);
            this.savePage5Button.Name = "savePage5Button";
            this.savePage5Button.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.savePage5Button.Size = new System.Drawing.Size(81, 32);
            this.savePage5Button.TabIndex = 93;
            this.savePage5Button.Text = "保存";
            this.savePage5Button.UseVisualStyleBackColor = true;
            this.savePage5Button.Click += new System.EventHandler(this.SubmitCustomerUpdate);
            // 
            // separatorLine6
            // 
            this.separatorLine6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.separatorLine6.Location = new System.Drawing.Point(7, 334);
            this.separatorLine6.Name = "separatorLine6";
            this.separatorLine6.Size = new System.Drawing.Size(348, 1);
            this.separatorLine6.TabIndex = 92;
            this.separatorLine6.Text = "separatorLine6";
            // 
            // tagsFlowPanel
            // 
            this.tagsFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tagsFlowPanel.BackColor = System.Drawing.Color.White;
            this.tagsFlowPanel.Location = new System.Drawing.Point(6, 40);
            this.tagsFlowPanel.Name = "tagsFlowPanel";
            this.tagsFlowPanel.Size = new System.Drawing.Size(350, 282);
            this.tagsFlowPanel.TabIndex = 91;
            // 
            // clientTagsButton
            // 
            this.clientTagsButton.Location = new System.Drawing.Point(7, 10);
            this.clientTagsButton.Name = "clientTagsButton";
            this.clientTagsButton.Size = new System.Drawing.Size(75, 25);
            this.clientTagsButton.TabIndex = 95;
            this.clientTagsButton.Text = "标签";
            this.clientTagsButton.UseVisualStyleBackColor = true;
            this.clientTagsButton.Click += new System.EventHandler(this.ShowClientTagsDialog);
            // 
            // CRMMainTabInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainTabControl);
            this.Name = "CRMMainTabInfo";
            this.Size = new System.Drawing.Size(370, 617);
            this.Load += new System.EventHandler(this.CRMMainTabInfo_Load);
            this.mainTabControl.ResumeLayout(false);
            this.customerInfoPage.ResumeLayout(false);
            this.customerInfoPage.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.contactPage.ResumeLayout(false);
            this.contactPage.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage customerInfoPage;
        private System.Windows.Forms.ComboBox verifyTimeComboBox;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label customerHintLabel;
        private System.Windows.Forms.Button saveCustomerButton;
        private System.Windows.Forms.Label separatorLine2;
        private System.Windows.Forms.Label valueLabel4;
        private System.Windows.Forms.Label captionLabel3;
        private System.Windows.Forms.Label valueLabel3;
        private System.Windows.Forms.Label captionLabel2;
        private System.Windows.Forms.Label valueLabel2;
        private System.Windows.Forms.Label captionLabel1;
        private System.Windows.Forms.Label valueLabel1;
        private System.Windows.Forms.Label backupNumberLabel;
        private System.Windows.Forms.Label separatorLine1;
        private System.Windows.Forms.TextBox levelNoteTextBox;
        private System.Windows.Forms.Label levelNoteLabel;
        private System.Windows.Forms.ComboBox remarkComboBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.ComboBox serviceComboBox;
        private System.Windows.Forms.Label serviceLabel;
        private System.Windows.Forms.TextBox disputeFlagTextBox;
        private System.Windows.Forms.Label disputeFlagLabel;
        private System.Windows.Forms.Label verifyTimeLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox groupTextBox;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.TextBox boundCardTextBox;
        private System.Windows.Forms.Label boundCardLabel;
        private System.Windows.Forms.TextBox totalDisputeTextBox;
        private System.Windows.Forms.Label totalDisputeLabel;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox contactCountComboBox;
        private System.Windows.Forms.Label contactCountLabel;
        private System.Windows.Forms.ComboBox customerLevelComboBox;
        private System.Windows.Forms.Label customerLevelLabel;
        private System.Windows.Forms.ComboBox zodiacComboBox;
        private System.Windows.Forms.Label zodiacLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox customerIdTextBox;
        private System.Windows.Forms.Label customerIdLabel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label page2HintLabel;
        private System.Windows.Forms.Button savePage2Button;
        private System.Windows.Forms.Label separatorLine3;
        private System.Windows.Forms.TextBox downloadTextBox;
        private System.Windows.Forms.Label downloadLabel;
        private System.Windows.Forms.TextBox workPhoneTextBox;
        private System.Windows.Forms.Label workPhoneLabel;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox boundMobileTextBox;
        private System.Windows.Forms.Label boundMobileLabel;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox servicePhoneTimeTextBox;
        private System.Windows.Forms.Label servicePhoneTimeLabel;
        private System.Windows.Forms.TextBox servicePhoneTextBox;
        private System.Windows.Forms.Label servicePhoneLabel;
        private System.Windows.Forms.TextBox nicknameTextBox;
        private System.Windows.Forms.Label nicknameLabel;
        private System.Windows.Forms.TextBox mobileTextBox;
        private System.Windows.Forms.Label mobileLabel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label page3HintLabel;
        private System.Windows.Forms.Button savePage3Button;
        private System.Windows.Forms.Label separatorLine4;
        private System.Windows.Forms.TextBox imageContactTextBox1;
        private System.Windows.Forms.Label imageContactLabel1;
        private System.Windows.Forms.TextBox cardNumberTextBox1;
        private System.Windows.Forms.Label cardNumberLabel1;
        private System.Windows.Forms.TextBox birthDateTextBox1;
        private System.Windows.Forms.Label birthDateLabel1;
        private System.Windows.Forms.TextBox regionTextBox;
        private System.Windows.Forms.Label regionLabel;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TabPage contactPage;
        private System.Windows.Forms.Label contactHintLabel;
        private System.Windows.Forms.Button saveContactButton;
        private System.Windows.Forms.Label separatorLine5;
        private System.Windows.Forms.TextBox imageContactTextBox2;
        private System.Windows.Forms.Label imageContactLabel2;
        private System.Windows.Forms.TextBox cardNumberTextBox2;
        private System.Windows.Forms.Label cardNumberLabel2;
        private System.Windows.Forms.TextBox birthDateTextBox2;
        private System.Windows.Forms.Label birthDateLabel2;
        private System.Windows.Forms.TextBox occupationTextBox;
        private System.Windows.Forms.Label occupationLabel;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label page5HintLabel;
        private System.Windows.Forms.Button savePage5Button;
        private System.Windows.Forms.Label separatorLine6;
        private System.Windows.Forms.FlowLayoutPanel tagsFlowPanel;
        public System.Windows.Forms.Button clientTagsButton;
    }
}
