namespace WeChat.Controls.CRM
{
    partial class CRMTabInfo
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMTabInfo));
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.BasicPage = new System.Windows.Forms.TabPage();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.StageComboBox = new System.Windows.Forms.ComboBox();
            this.BasicStatusLabel = new System.Windows.Forms.Label();
            this.BasicLoadButton = new System.Windows.Forms.Button();
            this.BasicSeparatorLabel2 = new System.Windows.Forms.Label();
            this.FooterLabel8 = new System.Windows.Forms.Label();
            this.FooterLabel7 = new System.Windows.Forms.Label();
            this.FooterLabel6 = new System.Windows.Forms.Label();
            this.FooterLabel5 = new System.Windows.Forms.Label();
            this.FooterLabel4 = new System.Windows.Forms.Label();
            this.FooterLabel3 = new System.Windows.Forms.Label();
            this.FooterLabel2 = new System.Windows.Forms.Label();
            this.FooterLabel1 = new System.Windows.Forms.Label();
            this.BasicSeparatorLabel1 = new System.Windows.Forms.Label();
            this.NoteTextBox = new System.Windows.Forms.TextBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.CategoryComboBox = new System.Windows.Forms.ComboBox();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.OperatorFilterComboBox = new System.Windows.Forms.ComboBox();
            this.OperatorFilterLabel = new System.Windows.Forms.Label();
            this.BasicTextBox7 = new System.Windows.Forms.TextBox();
            this.BasicLabel7 = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.StageLabel = new System.Windows.Forms.Label();
            this.BasicTextBox6 = new System.Windows.Forms.TextBox();
            this.BasicLabel6 = new System.Windows.Forms.Label();
            this.BasicTextBox5 = new System.Windows.Forms.TextBox();
            this.BasicLabel5 = new System.Windows.Forms.Label();
            this.BasicTextBox4 = new System.Windows.Forms.TextBox();
            this.BasicLabel4 = new System.Windows.Forms.Label();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.DateLabel = new System.Windows.Forms.Label();
            this.SourceComboBox = new System.Windows.Forms.ComboBox();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.OperatorComboBox = new System.Windows.Forms.ComboBox();
            this.OperatorLabel = new System.Windows.Forms.Label();
            this.OwnerComboBox = new System.Windows.Forms.ComboBox();
            this.OwnerLabel = new System.Windows.Forms.Label();
            this.BasicTextBox3 = new System.Windows.Forms.TextBox();
            this.BasicLabel3 = new System.Windows.Forms.Label();
            this.BasicTextBox2 = new System.Windows.Forms.TextBox();
            this.BasicLabel2 = new System.Windows.Forms.Label();
            this.BasicTextBox1 = new System.Windows.Forms.TextBox();
            this.BasicLabel1 = new System.Windows.Forms.Label();
            this.DetailPage = new System.Windows.Forms.TabPage();
            this.DetailStatusLabel = new System.Windows.Forms.Label();
            this.DetailLoadButton = new System.Windows.Forms.Button();
            this.DetailSeparatorLabel = new System.Windows.Forms.Label();
            this.DetailTextBox11 = new System.Windows.Forms.TextBox();
            this.DetailLabel11 = new System.Windows.Forms.Label();
            this.DetailTextBox10 = new System.Windows.Forms.TextBox();
            this.DetailLabel10 = new System.Windows.Forms.Label();
            this.DetailTextBox9 = new System.Windows.Forms.TextBox();
            this.DetailLabel9 = new System.Windows.Forms.Label();
            this.DetailTextBox8 = new System.Windows.Forms.TextBox();
            this.DetailLabel8 = new System.Windows.Forms.Label();
            this.DetailTextBox7 = new System.Windows.Forms.TextBox();
            this.DetailLabel7 = new System.Windows.Forms.Label();
            this.DetailTextBox6 = new System.Windows.Forms.TextBox();
            this.DetailLabel6 = new System.Windows.Forms.Label();
            this.DetailTextBox5 = new System.Windows.Forms.TextBox();
            this.DetailLabel5 = new System.Windows.Forms.Label();
            this.DetailTextBox4 = new System.Windows.Forms.TextBox();
            this.DetailLabel4 = new System.Windows.Forms.Label();
            this.DetailTextBox3 = new System.Windows.Forms.TextBox();
            this.DetailLabel3 = new System.Windows.Forms.Label();
            this.DetailTextBox2 = new System.Windows.Forms.TextBox();
            this.DetailLabel2 = new System.Windows.Forms.Label();
            this.DetailTextBox1 = new System.Windows.Forms.TextBox();
            this.DetailLabel1 = new System.Windows.Forms.Label();
            this.ExtraPage = new System.Windows.Forms.TabPage();
            this.ExtraStatusLabel = new System.Windows.Forms.Label();
            this.ExtraLoadButton = new System.Windows.Forms.Button();
            this.ExtraSeparatorLabel = new System.Windows.Forms.Label();
            this.ExtraTextBox6 = new System.Windows.Forms.TextBox();
            this.ExtraLabel6 = new System.Windows.Forms.Label();
            this.ExtraTextBox5 = new System.Windows.Forms.TextBox();
            this.ExtraLabel5 = new System.Windows.Forms.Label();
            this.ExtraTextBox4 = new System.Windows.Forms.TextBox();
            this.ExtraLabel4 = new System.Windows.Forms.Label();
            this.ExtraTextBox3 = new System.Windows.Forms.TextBox();
            this.ExtraLabel3 = new System.Windows.Forms.Label();
            this.ExtraTextBox2 = new System.Windows.Forms.TextBox();
            this.ExtraLabel2 = new System.Windows.Forms.Label();
            this.ExtraTextBox1 = new System.Windows.Forms.TextBox();
            this.ExtraLabel1 = new System.Windows.Forms.Label();
            this.ProfilePage = new System.Windows.Forms.TabPage();
            this.ProfileStatusLabel = new System.Windows.Forms.Label();
            this.ProfileLoadButton = new System.Windows.Forms.Button();
            this.ProfileSeparatorLabel = new System.Windows.Forms.Label();
            this.ProfileTextBox5 = new System.Windows.Forms.TextBox();
            this.ProfileLabel5 = new System.Windows.Forms.Label();
            this.ProfileTextBox4 = new System.Windows.Forms.TextBox();
            this.ProfileLabel4 = new System.Windows.Forms.Label();
            this.ProfileTextBox3 = new System.Windows.Forms.TextBox();
            this.ProfileLabel3 = new System.Windows.Forms.Label();
            this.ProfileTextBox2 = new System.Windows.Forms.TextBox();
            this.ProfileLabel2 = new System.Windows.Forms.Label();
            this.ProfileTextBox1 = new System.Windows.Forms.TextBox();
            this.ProfileLabel1 = new System.Windows.Forms.Label();
            this.RecordPage = new System.Windows.Forms.TabPage();
            this.RecordPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.RecordStatusLabel = new System.Windows.Forms.Label();
            this.RecordLoadButton = new System.Windows.Forms.Button();
            this.RecordSeparatorLabel = new System.Windows.Forms.Label();
            this.RecordActionButton = new System.Windows.Forms.Button();
            this.MainTabControl.SuspendLayout();
            this.BasicPage.SuspendLayout();
            this.DetailPage.SuspendLayout();
            this.ExtraPage.SuspendLayout();
            this.ProfilePage.SuspendLayout();
            this.RecordPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.BasicPage);
            this.MainTabControl.Controls.Add(this.DetailPage);
            this.MainTabControl.Controls.Add(this.ExtraPage);
            this.MainTabControl.Controls.Add(this.ProfilePage);
            this.MainTabControl.Controls.Add(this.RecordPage);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(0, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(370, 617);
            this.MainTabControl.TabIndex = 0;
            // 
            // BasicPage
            // 
            this.BasicPage.Controls.Add(this.TypeComboBox);
            this.BasicPage.Controls.Add(this.StageComboBox);
            this.BasicPage.Controls.Add(this.BasicStatusLabel);
            this.BasicPage.Controls.Add(this.BasicLoadButton);
            this.BasicPage.Controls.Add(this.BasicSeparatorLabel2);
            this.BasicPage.Controls.Add(this.FooterLabel8);
            this.BasicPage.Controls.Add(this.FooterLabel7);
            this.BasicPage.Controls.Add(this.FooterLabel6);
            this.BasicPage.Controls.Add(this.FooterLabel5);
            this.BasicPage.Controls.Add(this.FooterLabel4);
            this.BasicPage.Controls.Add(this.FooterLabel3);
            this.BasicPage.Controls.Add(this.FooterLabel2);
            this.BasicPage.Controls.Add(this.FooterLabel1);
            this.BasicPage.Controls.Add(this.BasicSeparatorLabel1);
            this.BasicPage.Controls.Add(this.NoteTextBox);
            this.BasicPage.Controls.Add(this.NoteLabel);
            this.BasicPage.Controls.Add(this.CategoryComboBox);
            this.BasicPage.Controls.Add(this.CategoryLabel);
            this.BasicPage.Controls.Add(this.OperatorFilterComboBox);
            this.BasicPage.Controls.Add(this.OperatorFilterLabel);
            this.BasicPage.Controls.Add(this.BasicTextBox7);
            this.BasicPage.Controls.Add(this.BasicLabel7);
            this.BasicPage.Controls.Add(this.TypeLabel);
            this.BasicPage.Controls.Add(this.StageLabel);
            this.BasicPage.Controls.Add(this.BasicTextBox6);
            this.BasicPage.Controls.Add(this.BasicLabel6);
            this.BasicPage.Controls.Add(this.BasicTextBox5);
            this.BasicPage.Controls.Add(this.BasicLabel5);
            this.BasicPage.Controls.Add(this.BasicTextBox4);
            this.BasicPage.Controls.Add(this.BasicLabel4);
            this.BasicPage.Controls.Add(this.DatePicker);
            this.BasicPage.Controls.Add(this.DateLabel);
            this.BasicPage.Controls.Add(this.SourceComboBox);
            this.BasicPage.Controls.Add(this.SourceLabel);
            this.BasicPage.Controls.Add(this.OperatorComboBox);
            this.BasicPage.Controls.Add(this.OperatorLabel);
            this.BasicPage.Controls.Add(this.OwnerComboBox);
            this.BasicPage.Controls.Add(this.OwnerLabel);
            this.BasicPage.Controls.Add(this.BasicTextBox3);
            this.BasicPage.Controls.Add(this.BasicLabel3);
            this.BasicPage.Controls.Add(this.BasicTextBox2);
            this.BasicPage.Controls.Add(this.BasicLabel2);
            this.BasicPage.Controls.Add(this.BasicTextBox1);
            this.BasicPage.Controls.Add(this.BasicLabel1);
            this.BasicPage.Location = new System.Drawing.Point(4, 22);
            this.BasicPage.Name = "BasicPage";
            this.BasicPage.Padding = new System.Windows.Forms.Padding(3);
            this.BasicPage.Size = new System.Drawing.Size(362, 591);
            this.BasicPage.TabIndex = 0;
            this.BasicPage.Text = "";
            this.BasicPage.UseVisualStyleBackColor = true;
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Location = new System.Drawing.Point(74, 284);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(280, 20);
            this.TypeComboBox.TabIndex = 46;
            // 
            // StageComboBox
            // 
            this.StageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StageComboBox.FormattingEnabled = true;
            this.StageComboBox.Location = new System.Drawing.Point(74, 258);
            this.StageComboBox.Name = "StageComboBox";
            this.StageComboBox.Size = new System.Drawing.Size(280, 20);
            this.StageComboBox.TabIndex = 45;
            // 
            // BasicStatusLabel
            // 
            this.BasicStatusLabel.AutoSize = true;
            this.BasicStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.BasicStatusLabel.Location = new System.Drawing.Point(161, 538);
            this.BasicStatusLabel.Name = "BasicStatusLabel";
            this.BasicStatusLabel.Size = new System.Drawing.Size(119, 12);
            this.BasicStatusLabel.TabIndex = 44;
            this.BasicStatusLabel.Text = "2017-09-01";
            // 
            // BasicLoadButton
            // 
            this.BasicLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("BasicLoadButton.Image")));
            this.BasicLoadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BasicLoadButton.Location = new System.Drawing.Point(74, 528);
            this.BasicLoadButton.Name = "BasicLoadButton";
            this.BasicLoadButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.BasicLoadButton.Size = new System.Drawing.Size(81, 32);
            this.BasicLoadButton.TabIndex = 43;
            this.BasicLoadButton.Text = "          ";
            this.BasicLoadButton.UseVisualStyleBackColor = true;
            this.BasicLoadButton.Click += new System.EventHandler(this.LoadCrmTabData);
            // 
            // BasicSeparatorLabel2
            // 
            this.BasicSeparatorLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BasicSeparatorLabel2.Location = new System.Drawing.Point(9, 522);
            this.BasicSeparatorLabel2.Name = "BasicSeparatorLabel2";
            this.BasicSeparatorLabel2.Size = new System.Drawing.Size(348, 1);
            this.BasicSeparatorLabel2.TabIndex = 42;
            this.BasicSeparatorLabel2.Text = "BasicSeparatorLabel2";
            // 
            // FooterLabel8
            // 
            this.FooterLabel8.AutoSize = true;
            this.FooterLabel8.Location = new System.Drawing.Point(237, 498);
            this.FooterLabel8.Name = "FooterLabel8";
            this.FooterLabel8.Size = new System.Drawing.Size(65, 12);
            this.FooterLabel8.TabIndex = 41;
            this.FooterLabel8.Text = "";
            // 
            // FooterLabel7
            // 
            this.FooterLabel7.AutoSize = true;
            this.FooterLabel7.Location = new System.Drawing.Point(171, 498);
            this.FooterLabel7.Name = "FooterLabel7";
            this.FooterLabel7.Size = new System.Drawing.Size(59, 12);
            this.FooterLabel7.TabIndex = 40;
            this.FooterLabel7.Text = "";
            // 
            // FooterLabel6
            // 
            this.FooterLabel6.AutoSize = true;
            this.FooterLabel6.Location = new System.Drawing.Point(74, 498);
            this.FooterLabel6.Name = "FooterLabel6";
            this.FooterLabel6.Size = new System.Drawing.Size(29, 12);
            this.FooterLabel6.TabIndex = 39;
            this.FooterLabel6.Text = "备注";
            // 
            // FooterLabel5
            // 
            this.FooterLabel5.AutoSize = true;
            this.FooterLabel5.Location = new System.Drawing.Point(9, 498);
            this.FooterLabel5.Name = "FooterLabel5";
            this.FooterLabel5.Size = new System.Drawing.Size(59, 12);
            this.FooterLabel5.TabIndex = 38;
            this.FooterLabel5.Text = "";
            // 
            // FooterLabel4
            // 
            this.FooterLabel4.AutoSize = true;
            this.FooterLabel4.Location = new System.Drawing.Point(237, 476);
            this.FooterLabel4.Name = "FooterLabel4";
            this.FooterLabel4.Size = new System.Drawing.Size(65, 12);
            this.FooterLabel4.TabIndex = 37;
            this.FooterLabel4.Text = "";
            // 
            // FooterLabel3
            // 
            this.FooterLabel3.AutoSize = true;
            this.FooterLabel3.Location = new System.Drawing.Point(171, 476);
            this.FooterLabel3.Name = "FooterLabel3";
            this.FooterLabel3.Size = new System.Drawing.Size(59, 12);
            this.FooterLabel3.TabIndex = 36;
            this.FooterLabel3.Text = "维护人 :";
            // 
            // FooterLabel2
            // 
            this.FooterLabel2.AutoSize = true;
            this.FooterLabel2.Location = new System.Drawing.Point(74, 476);
            this.FooterLabel2.Name = "FooterLabel2";
            this.FooterLabel2.Size = new System.Drawing.Size(29, 12);
            this.FooterLabel2.TabIndex = 35;
            this.FooterLabel2.Text = "附件:";
            // 
            // FooterLabel1
            // 
            this.FooterLabel1.AutoSize = true;
            this.FooterLabel1.Location = new System.Drawing.Point(9, 476);
            this.FooterLabel1.Name = "FooterLabel1";
            this.FooterLabel1.Size = new System.Drawing.Size(47, 12);
            this.FooterLabel1.TabIndex = 34;
            this.FooterLabel1.Text = "可 补";
            // 
            // BasicSeparatorLabel1
            // 
            this.BasicSeparatorLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BasicSeparatorLabel1.Location = new System.Drawing.Point(9, 467);
            this.BasicSeparatorLabel1.Name = "BasicSeparatorLabel1";
            this.BasicSeparatorLabel1.Size = new System.Drawing.Size(348, 1);
            this.BasicSeparatorLabel1.TabIndex = 33;
            this.BasicSeparatorLabel1.Text = "BasicSeparatorLabel1";
            // 
            // NoteTextBox
            // 
            this.NoteTextBox.Location = new System.Drawing.Point(74, 390);
            this.NoteTextBox.Multiline = true;
            this.NoteTextBox.Name = "NoteTextBox";
            this.NoteTextBox.Size = new System.Drawing.Size(280, 65);
            this.NoteTextBox.TabIndex = 32;
            // 
            // NoteLabel
            // 
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Location = new System.Drawing.Point(9, 390);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(35, 12);
            this.NoteLabel.TabIndex = 31;
            this.NoteLabel.Text = "备注";
            // 
            // CategoryComboBox
            // 
            this.CategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryComboBox.FormattingEnabled = true;
            this.CategoryComboBox.Location = new System.Drawing.Point(74, 364);
            this.CategoryComboBox.Name = "CategoryComboBox";
            this.CategoryComboBox.Size = new System.Drawing.Size(280, 20);
            this.CategoryComboBox.TabIndex = 30;
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(8, 367);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Size = new System.Drawing.Size(53, 12);
            this.CategoryLabel.TabIndex = 29;
            this.CategoryLabel.Text = "开单员:";
            // 
            // OperatorFilterComboBox
            // 
            this.OperatorFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OperatorFilterComboBox.FormattingEnabled = true;
            this.OperatorFilterComboBox.Location = new System.Drawing.Point(74, 338);
            this.OperatorFilterComboBox.Name = "OperatorFilterComboBox";
            this.OperatorFilterComboBox.Size = new System.Drawing.Size(280, 20);
            this.OperatorFilterComboBox.TabIndex = 28;
            // 
            // OperatorFilterLabel
            // 
            this.OperatorFilterLabel.AutoSize = true;
            this.OperatorFilterLabel.Location = new System.Drawing.Point(9, 341);
            this.OperatorFilterLabel.Name = "OperatorFilterLabel";
            this.OperatorFilterLabel.Size = new System.Drawing.Size(59, 12);
            this.OperatorFilterLabel.TabIndex = 27;
            this.OperatorFilterLabel.Text = "领卡员:";
            // 
            // BasicTextBox7
            // 
            this.BasicTextBox7.Location = new System.Drawing.Point(74, 311);
            this.BasicTextBox7.Name = "BasicTextBox7";
            this.BasicTextBox7.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox7.TabIndex = 26;
            // 
            // BasicLabel7
            // 
            this.BasicLabel7.AutoSize = true;
            this.BasicLabel7.Location = new System.Drawing.Point(8, 314);
            this.BasicLabel7.Name = "BasicLabel7";
            this.BasicLabel7.Size = new System.Drawing.Size(59, 12);
            this.BasicLabel7.TabIndex = 25;
            this.BasicLabel7.Text = "优惠政策(备注):";
            // 
            // TypeLabel
            // 
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Location = new System.Drawing.Point(9, 287);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(59, 12);
            this.TypeLabel.TabIndex = 23;
            this.TypeLabel.Text = "";
            // 
            // StageLabel
            // 
            this.StageLabel.AutoSize = true;
            this.StageLabel.Location = new System.Drawing.Point(8, 260);
            this.StageLabel.Name = "StageLabel";
            this.StageLabel.Size = new System.Drawing.Size(59, 12);
            this.StageLabel.TabIndex = 21;
            this.StageLabel.Text = "领卡方式:";
            // 
            // BasicTextBox6
            // 
            this.BasicTextBox6.Location = new System.Drawing.Point(74, 230);
            this.BasicTextBox6.Name = "BasicTextBox6";
            this.BasicTextBox6.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox6.TabIndex = 20;
            // 
            // BasicLabel6
            // 
            this.BasicLabel6.AutoSize = true;
            this.BasicLabel6.Location = new System.Drawing.Point(9, 233);
            this.BasicLabel6.Name = "BasicLabel6";
            this.BasicLabel6.Size = new System.Drawing.Size(35, 12);
            this.BasicLabel6.TabIndex = 19;
            this.BasicLabel6.Text = "";
            // 
            // BasicTextBox5
            // 
            this.BasicTextBox5.Location = new System.Drawing.Point(74, 203);
            this.BasicTextBox5.Name = "BasicTextBox5";
            this.BasicTextBox5.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox5.TabIndex = 18;
            // 
            // BasicLabel5
            // 
            this.BasicLabel5.AutoSize = true;
            this.BasicLabel5.Location = new System.Drawing.Point(8, 206);
            this.BasicLabel5.Name = "BasicLabel5";
            this.BasicLabel5.Size = new System.Drawing.Size(23, 12);
            this.BasicLabel5.TabIndex = 17;
            this.BasicLabel5.Text = "";
            // 
            // BasicTextBox4
            // 
            this.BasicTextBox4.Location = new System.Drawing.Point(74, 176);
            this.BasicTextBox4.Name = "BasicTextBox4";
            this.BasicTextBox4.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox4.TabIndex = 16;
            // 
            // BasicLabel4
            // 
            this.BasicLabel4.AutoSize = true;
            this.BasicLabel4.Location = new System.Drawing.Point(9, 179);
            this.BasicLabel4.Name = "BasicLabel4";
            this.BasicLabel4.Size = new System.Drawing.Size(47, 12);
            this.BasicLabel4.TabIndex = 15;
            this.BasicLabel4.Text = "";
            // 
            // DatePicker
            // 
            this.DatePicker.Location = new System.Drawing.Point(74, 149);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new System.Drawing.Size(280, 21);
            this.DatePicker.TabIndex = 14;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(8, 151);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(59, 12);
            this.DateLabel.TabIndex = 13;
            this.DateLabel.Text = "会员编码";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Location = new System.Drawing.Point(273, 123);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(81, 20);
            this.SourceComboBox.TabIndex = 12;
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(222, 126);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(47, 12);
            this.SourceLabel.TabIndex = 11;
            this.SourceLabel.Text = "跟单员:";
            // 
            // OperatorComboBox
            // 
            this.OperatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OperatorComboBox.FormattingEnabled = true;
            this.OperatorComboBox.Location = new System.Drawing.Point(74, 123);
            this.OperatorComboBox.Name = "OperatorComboBox";
            this.OperatorComboBox.Size = new System.Drawing.Size(81, 20);
            this.OperatorComboBox.TabIndex = 10;
            // 
            // OperatorLabel
            // 
            this.OperatorLabel.AutoSize = true;
            this.OperatorLabel.Location = new System.Drawing.Point(9, 127);
            this.OperatorLabel.Name = "OperatorLabel";
            this.OperatorLabel.Size = new System.Drawing.Size(35, 12);
            this.OperatorLabel.TabIndex = 9;
            this.OperatorLabel.Text = "";
            // 
            // OwnerComboBox
            // 
            this.OwnerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OwnerComboBox.FormattingEnabled = true;
            this.OwnerComboBox.Location = new System.Drawing.Point(74, 97);
            this.OwnerComboBox.Name = "OwnerComboBox";
            this.OwnerComboBox.Size = new System.Drawing.Size(280, 20);
            this.OwnerComboBox.TabIndex = 8;
            // 
            // OwnerLabel
            // 
            this.OwnerLabel.AutoSize = true;
            this.OwnerLabel.Location = new System.Drawing.Point(8, 100);
            this.OwnerLabel.Name = "OwnerLabel";
            this.OwnerLabel.Size = new System.Drawing.Size(59, 12);
            this.OwnerLabel.TabIndex = 6;
            this.OwnerLabel.Text = "";
            // 
            // BasicTextBox3
            // 
            this.BasicTextBox3.Location = new System.Drawing.Point(74, 70);
            this.BasicTextBox3.Name = "BasicTextBox3";
            this.BasicTextBox3.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox3.TabIndex = 5;
            // 
            // BasicLabel3
            // 
            this.BasicLabel3.AutoSize = true;
            this.BasicLabel3.Location = new System.Drawing.Point(9, 73);
            this.BasicLabel3.Name = "BasicLabel3";
            this.BasicLabel3.Size = new System.Drawing.Size(47, 12);
            this.BasicLabel3.TabIndex = 4;
            this.BasicLabel3.Text = "负责人 :";
            // 
            // BasicTextBox2
            // 
            this.BasicTextBox2.Location = new System.Drawing.Point(74, 43);
            this.BasicTextBox2.Name = "BasicTextBox2";
            this.BasicTextBox2.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox2.TabIndex = 3;
            // 
            // BasicLabel2
            // 
            this.BasicLabel2.AutoSize = true;
            this.BasicLabel2.Location = new System.Drawing.Point(8, 46);
            this.BasicLabel2.Name = "BasicLabel2";
            this.BasicLabel2.Size = new System.Drawing.Size(59, 12);
            this.BasicLabel2.TabIndex = 2;
            this.BasicLabel2.Text = "";
            // 
            // BasicTextBox1
            // 
            this.BasicTextBox1.Location = new System.Drawing.Point(74, 16);
            this.BasicTextBox1.Name = "BasicTextBox1";
            this.BasicTextBox1.Size = new System.Drawing.Size(280, 21);
            this.BasicTextBox1.TabIndex = 1;
            // 
            // BasicLabel1
            // 
            this.BasicLabel1.AutoSize = true;
            this.BasicLabel1.Location = new System.Drawing.Point(9, 19);
            this.BasicLabel1.Name = "BasicLabel1";
            this.BasicLabel1.Size = new System.Drawing.Size(47, 12);
            this.BasicLabel1.TabIndex = 0;
            this.BasicLabel1.Text = "归属人:";
            // 
            // DetailPage
            // 
            this.DetailPage.Controls.Add(this.DetailStatusLabel);
            this.DetailPage.Controls.Add(this.DetailLoadButton);
            this.DetailPage.Controls.Add(this.DetailSeparatorLabel);
            this.DetailPage.Controls.Add(this.DetailTextBox11);
            this.DetailPage.Controls.Add(this.DetailLabel11);
            this.DetailPage.Controls.Add(this.DetailTextBox10);
            this.DetailPage.Controls.Add(this.DetailLabel10);
            this.DetailPage.Controls.Add(this.DetailTextBox9);
            this.DetailPage.Controls.Add(this.DetailLabel9);
            this.DetailPage.Controls.Add(this.DetailTextBox8);
            this.DetailPage.Controls.Add(this.DetailLabel8);
            this.DetailPage.Controls.Add(this.DetailTextBox7);
            this.DetailPage.Controls.Add(this.DetailLabel7);
            this.DetailPage.Controls.Add(this.DetailTextBox6);
            this.DetailPage.Controls.Add(this.DetailLabel6);
            this.DetailPage.Controls.Add(this.DetailTextBox5);
            this.DetailPage.Controls.Add(this.DetailLabel5);
            this.DetailPage.Controls.Add(this.DetailTextBox4);
            this.DetailPage.Controls.Add(this.DetailLabel4);
            this.DetailPage.Controls.Add(this.DetailTextBox3);
            this.DetailPage.Controls.Add(this.DetailLabel3);
            this.DetailPage.Controls.Add(this.DetailTextBox2);
            this.DetailPage.Controls.Add(this.DetailLabel2);
            this.DetailPage.Controls.Add(this.DetailTextBox1);
            this.DetailPage.Controls.Add(this.DetailLabel1);
            this.DetailPage.Location = new System.Drawing.Point(4, 22);
            this.DetailPage.Name = "DetailPage";
            this.DetailPage.Padding = new System.Windows.Forms.Padding(3);
            this.DetailPage.Size = new System.Drawing.Size(362, 591);
            this.DetailPage.TabIndex = 1;
            this.DetailPage.Text = "补贴折扣";
            this.DetailPage.UseVisualStyleBackColor = true;
            // 
            // DetailStatusLabel
            // 
            this.DetailStatusLabel.AutoSize = true;
            this.DetailStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.DetailStatusLabel.Location = new System.Drawing.Point(197, 433);
            this.DetailStatusLabel.Name = "DetailStatusLabel";
            this.DetailStatusLabel.Size = new System.Drawing.Size(119, 12);
            this.DetailStatusLabel.TabIndex = 47;
            this.DetailStatusLabel.Text = "尾款结清提醒时间:";
            // 
            // DetailLoadButton
            // 
            this.DetailLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("DetailLoadButton.Image")));
            this.DetailLoadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DetailLoadButton.Location = new System.Drawing.Point(110, 423);
            this.DetailLoadButton.Name = "DetailLoadButton";
            this.DetailLoadButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.DetailLoadButton.Size = new System.Drawing.Size(81, 32);
            this.DetailLoadButton.TabIndex = 46;
            this.DetailLoadButton.Text = "          ";
            this.DetailLoadButton.UseVisualStyleBackColor = true;
            this.DetailLoadButton.Click += new System.EventHandler(this.LoadCrmTabData);
            // 
            // DetailSeparatorLabel
            // 
            this.DetailSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DetailSeparatorLabel.Location = new System.Drawing.Point(9, 403);
            this.DetailSeparatorLabel.Name = "DetailSeparatorLabel";
            this.DetailSeparatorLabel.Size = new System.Drawing.Size(348, 1);
            this.DetailSeparatorLabel.TabIndex = 45;
            this.DetailSeparatorLabel.Text = "DetailSeparatorLabel";
            // 
            // DetailTextBox11
            // 
            this.DetailTextBox11.Location = new System.Drawing.Point(121, 286);
            this.DetailTextBox11.Multiline = true;
            this.DetailTextBox11.Name = "DetailTextBox11";
            this.DetailTextBox11.Size = new System.Drawing.Size(232, 89);
            this.DetailTextBox11.TabIndex = 23;
            // 
            // DetailLabel11
            // 
            this.DetailLabel11.AutoSize = true;
            this.DetailLabel11.Location = new System.Drawing.Point(9, 291);
            this.DetailLabel11.Name = "DetailLabel11";
            this.DetailLabel11.Size = new System.Drawing.Size(59, 12);
            this.DetailLabel11.TabIndex = 22;
            this.DetailLabel11.Text = "欠款总额";
            // 
            // DetailTextBox10
            // 
            this.DetailTextBox10.Location = new System.Drawing.Point(121, 259);
            this.DetailTextBox10.Name = "DetailTextBox10";
            this.DetailTextBox10.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox10.TabIndex = 21;
            // 
            // DetailLabel10
            // 
            this.DetailLabel10.AutoSize = true;
            this.DetailLabel10.Location = new System.Drawing.Point(8, 263);
            this.DetailLabel10.Name = "DetailLabel10";
            this.DetailLabel10.Size = new System.Drawing.Size(95, 12);
            this.DetailLabel10.TabIndex = 20;
            this.DetailLabel10.Text = "领卡时间（开卡）";
            // 
            // DetailTextBox9
            // 
            this.DetailTextBox9.Location = new System.Drawing.Point(121, 232);
            this.DetailTextBox9.Name = "DetailTextBox9";
            this.DetailTextBox9.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox9.TabIndex = 19;
            // 
            // DetailLabel9
            // 
            this.DetailLabel9.AutoSize = true;
            this.DetailLabel9.Location = new System.Drawing.Point(9, 237);
            this.DetailLabel9.Name = "DetailLabel9";
            this.DetailLabel9.Size = new System.Drawing.Size(83, 12);
            this.DetailLabel9.TabIndex = 18;
            this.DetailLabel9.Text = "订单优惠:";
            // 
            // DetailTextBox8
            // 
            this.DetailTextBox8.Location = new System.Drawing.Point(121, 205);
            this.DetailTextBox8.Name = "DetailTextBox8";
            this.DetailTextBox8.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox8.TabIndex = 17;
            // 
            // DetailLabel8
            // 
            this.DetailLabel8.AutoSize = true;
            this.DetailLabel8.Location = new System.Drawing.Point(8, 211);
            this.DetailLabel8.Name = "DetailLabel8";
            this.DetailLabel8.Size = new System.Drawing.Size(95, 12);
            this.DetailLabel8.TabIndex = 16;
            this.DetailLabel8.Text = "意向程度(备注):";
            // 
            // DetailTextBox7
            // 
            this.DetailTextBox7.Location = new System.Drawing.Point(121, 178);
            this.DetailTextBox7.Name = "DetailTextBox7";
            this.DetailTextBox7.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox7.TabIndex = 15;
            // 
            // DetailLabel7
            // 
            this.DetailLabel7.AutoSize = true;
            this.DetailLabel7.Location = new System.Drawing.Point(9, 184);
            this.DetailLabel7.Name = "DetailLabel7";
            this.DetailLabel7.Size = new System.Drawing.Size(83, 12);
            this.DetailLabel7.TabIndex = 14;
            this.DetailLabel7.Text = "客户需求(备注):";
            // 
            // DetailTextBox6
            // 
            this.DetailTextBox6.Location = new System.Drawing.Point(121, 151);
            this.DetailTextBox6.Name = "DetailTextBox6";
            this.DetailTextBox6.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox6.TabIndex = 13;
            // 
            // DetailLabel6
            // 
            this.DetailLabel6.AutoSize = true;
            this.DetailLabel6.Location = new System.Drawing.Point(8, 155);
            this.DetailLabel6.Name = "DetailLabel6";
            this.DetailLabel6.Size = new System.Drawing.Size(107, 12);
            this.DetailLabel6.TabIndex = 12;
            this.DetailLabel6.Text = "已购项目(备注):";
            // 
            // DetailTextBox5
            // 
            this.DetailTextBox5.Location = new System.Drawing.Point(121, 124);
            this.DetailTextBox5.Name = "DetailTextBox5";
            this.DetailTextBox5.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox5.TabIndex = 11;
            // 
            // DetailLabel5
            // 
            this.DetailLabel5.AutoSize = true;
            this.DetailLabel5.Location = new System.Drawing.Point(9, 129);
            this.DetailLabel5.Name = "DetailLabel5";
            this.DetailLabel5.Size = new System.Drawing.Size(95, 12);
            this.DetailLabel5.TabIndex = 10;
            this.DetailLabel5.Text = "";
            // 
            // DetailTextBox4
            // 
            this.DetailTextBox4.Location = new System.Drawing.Point(121, 97);
            this.DetailTextBox4.Name = "DetailTextBox4";
            this.DetailTextBox4.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox4.TabIndex = 9;
            // 
            // DetailLabel4
            // 
            this.DetailLabel4.AutoSize = true;
            this.DetailLabel4.Location = new System.Drawing.Point(9, 100);
            this.DetailLabel4.Name = "DetailLabel4";
            this.DetailLabel4.Size = new System.Drawing.Size(107, 12);
            this.DetailLabel4.TabIndex = 8;
            this.DetailLabel4.Text = "";
            // 
            // DetailTextBox3
            // 
            this.DetailTextBox3.Location = new System.Drawing.Point(121, 70);
            this.DetailTextBox3.Name = "DetailTextBox3";
            this.DetailTextBox3.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox3.TabIndex = 7;
            // 
            // DetailLabel3
            // 
            this.DetailLabel3.AutoSize = true;
            this.DetailLabel3.Location = new System.Drawing.Point(9, 73);
            this.DetailLabel3.Name = "DetailLabel3";
            this.DetailLabel3.Size = new System.Drawing.Size(95, 12);
            this.DetailLabel3.TabIndex = 6;
            this.DetailLabel3.Text = "包邮方式选择:";
            // 
            // DetailTextBox2
            // 
            this.DetailTextBox2.Location = new System.Drawing.Point(121, 43);
            this.DetailTextBox2.Name = "DetailTextBox2";
            this.DetailTextBox2.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox2.TabIndex = 5;
            // 
            // DetailLabel2
            // 
            this.DetailLabel2.AutoSize = true;
            this.DetailLabel2.Location = new System.Drawing.Point(9, 46);
            this.DetailLabel2.Name = "DetailLabel2";
            this.DetailLabel2.Size = new System.Drawing.Size(59, 12);
            this.DetailLabel2.TabIndex = 4;
            this.DetailLabel2.Text = "会员分类";
            // 
            // DetailTextBox1
            // 
            this.DetailTextBox1.Location = new System.Drawing.Point(121, 16);
            this.DetailTextBox1.Name = "DetailTextBox1";
            this.DetailTextBox1.Size = new System.Drawing.Size(232, 21);
            this.DetailTextBox1.TabIndex = 3;
            // 
            // DetailLabel1
            // 
            this.DetailLabel1.AutoSize = true;
            this.DetailLabel1.Location = new System.Drawing.Point(9, 19);
            this.DetailLabel1.Name = "DetailLabel1";
            this.DetailLabel1.Size = new System.Drawing.Size(59, 12);
            this.DetailLabel1.TabIndex = 2;
            this.DetailLabel1.Text = "";
            // 
            // ExtraPage
            // 
            this.ExtraPage.Controls.Add(this.ExtraStatusLabel);
            this.ExtraPage.Controls.Add(this.ExtraLoadButton);
            this.ExtraPage.Controls.Add(this.ExtraSeparatorLabel);
            this.ExtraPage.Controls.Add(this.ExtraTextBox6);
            this.ExtraPage.Controls.Add(this.ExtraLabel6);
            this.ExtraPage.Controls.Add(this.ExtraTextBox5);
            this.ExtraPage.Controls.Add(this.ExtraLabel5);
            this.ExtraPage.Controls.Add(this.ExtraTextBox4);
            this.ExtraPage.Controls.Add(this.ExtraLabel4);
            this.ExtraPage.Controls.Add(this.ExtraTextBox3);
            this.ExtraPage.Controls.Add(this.ExtraLabel3);
            this.ExtraPage.Controls.Add(this.ExtraTextBox2);
            this.ExtraPage.Controls.Add(this.ExtraLabel2);
            this.ExtraPage.Controls.Add(this.ExtraTextBox1);
            this.ExtraPage.Controls.Add(this.ExtraLabel1);
            this.ExtraPage.Location = new System.Drawing.Point(4, 22);
            this.ExtraPage.Name = "ExtraPage";
            this.ExtraPage.Size = new System.Drawing.Size(362, 591);
            this.ExtraPage.TabIndex = 2;
            this.ExtraPage.Text = "";
            this.ExtraPage.UseVisualStyleBackColor = true;
            // 
            // ExtraStatusLabel
            // 
            this.ExtraStatusLabel.AutoSize = true;
            this.ExtraStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.ExtraStatusLabel.Location = new System.Drawing.Point(197, 425);
            this.ExtraStatusLabel.Name = "ExtraStatusLabel";
            this.ExtraStatusLabel.Size = new System.Drawing.Size(119, 12);
            this.ExtraStatusLabel.TabIndex = 72;
            this.ExtraStatusLabel.Text = "2017-09-01";
            // 
            // ExtraLoadButton
            // 
            this.ExtraLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("ExtraLoadButton.Image")));
            this.ExtraLoadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ExtraLoadButton.Location = new System.Drawing.Point(110, 415);
            this.ExtraLoadButton.Name = "ExtraLoadButton";
            this.ExtraLoadButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.ExtraLoadButton.Size = new System.Drawing.Size(81, 32);
            this.ExtraLoadButton.TabIndex = 71;
            this.ExtraLoadButton.Text = "          ";
            this.ExtraLoadButton.UseVisualStyleBackColor = true;
            this.ExtraLoadButton.Click += new System.EventHandler(this.LoadCrmTabData);
            // 
            // ExtraSeparatorLabel
            // 
            this.ExtraSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ExtraSeparatorLabel.Location = new System.Drawing.Point(9, 395);
            this.ExtraSeparatorLabel.Name = "ExtraSeparatorLabel";
            this.ExtraSeparatorLabel.Size = new System.Drawing.Size(348, 1);
            this.ExtraSeparatorLabel.TabIndex = 70;
            this.ExtraSeparatorLabel.Text = "ExtraSeparatorLabel";
            // 
            // ExtraTextBox6
            // 
            this.ExtraTextBox6.Location = new System.Drawing.Point(110, 326);
            this.ExtraTextBox6.Multiline = true;
            this.ExtraTextBox6.Name = "ExtraTextBox6";
            this.ExtraTextBox6.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox6.TabIndex = 69;
            // 
            // ExtraLabel6
            // 
            this.ExtraLabel6.AutoSize = true;
            this.ExtraLabel6.Location = new System.Drawing.Point(9, 330);
            this.ExtraLabel6.Name = "ExtraLabel6";
            this.ExtraLabel6.Size = new System.Drawing.Size(65, 12);
            this.ExtraLabel6.TabIndex = 68;
            this.ExtraLabel6.Text = "订单优惠：";
            // 
            // ExtraTextBox5
            // 
            this.ExtraTextBox5.Location = new System.Drawing.Point(110, 264);
            this.ExtraTextBox5.Multiline = true;
            this.ExtraTextBox5.Name = "ExtraTextBox5";
            this.ExtraTextBox5.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox5.TabIndex = 65;
            // 
            // ExtraLabel5
            // 
            this.ExtraLabel5.AutoSize = true;
            this.ExtraLabel5.Location = new System.Drawing.Point(9, 267);
            this.ExtraLabel5.Name = "ExtraLabel5";
            this.ExtraLabel5.Size = new System.Drawing.Size(65, 12);
            this.ExtraLabel5.TabIndex = 64;
            this.ExtraLabel5.Text = "主动脸:";
            // 
            // ExtraTextBox4
            // 
            this.ExtraTextBox4.Location = new System.Drawing.Point(110, 202);
            this.ExtraTextBox4.Multiline = true;
            this.ExtraTextBox4.Name = "ExtraTextBox4";
            this.ExtraTextBox4.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox4.TabIndex = 61;
            // 
            // ExtraLabel4
            // 
            this.ExtraLabel4.AutoSize = true;
            this.ExtraLabel4.Location = new System.Drawing.Point(9, 205);
            this.ExtraLabel4.Name = "ExtraLabel4";
            this.ExtraLabel4.Size = new System.Drawing.Size(65, 12);
            this.ExtraLabel4.TabIndex = 60;
            this.ExtraLabel4.Text = "已完工：";
            // 
            // ExtraTextBox3
            // 
            this.ExtraTextBox3.Location = new System.Drawing.Point(110, 140);
            this.ExtraTextBox3.Multiline = true;
            this.ExtraTextBox3.Name = "ExtraTextBox3";
            this.ExtraTextBox3.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox3.TabIndex = 57;
            // 
            // ExtraLabel3
            // 
            this.ExtraLabel3.AutoSize = true;
            this.ExtraLabel3.Location = new System.Drawing.Point(9, 143);
            this.ExtraLabel3.Name = "ExtraLabel3";
            this.ExtraLabel3.Size = new System.Drawing.Size(83, 12);
            this.ExtraLabel3.TabIndex = 56;
            this.ExtraLabel3.Text = "客户阶段:";
            // 
            // ExtraTextBox2
            // 
            this.ExtraTextBox2.Location = new System.Drawing.Point(110, 78);
            this.ExtraTextBox2.Multiline = true;
            this.ExtraTextBox2.Name = "ExtraTextBox2";
            this.ExtraTextBox2.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox2.TabIndex = 53;
            // 
            // ExtraLabel2
            // 
            this.ExtraLabel2.AutoSize = true;
            this.ExtraLabel2.Location = new System.Drawing.Point(9, 81);
            this.ExtraLabel2.Name = "ExtraLabel2";
            this.ExtraLabel2.Size = new System.Drawing.Size(95, 12);
            this.ExtraLabel2.TabIndex = 52;
            this.ExtraLabel2.Text = "固定电话:——-------";
            // 
            // ExtraTextBox1
            // 
            this.ExtraTextBox1.Location = new System.Drawing.Point(110, 16);
            this.ExtraTextBox1.Multiline = true;
            this.ExtraTextBox1.Name = "ExtraTextBox1";
            this.ExtraTextBox1.Size = new System.Drawing.Size(247, 54);
            this.ExtraTextBox1.TabIndex = 49;
            // 
            // ExtraLabel1
            // 
            this.ExtraLabel1.AutoSize = true;
            this.ExtraLabel1.Location = new System.Drawing.Point(9, 19);
            this.ExtraLabel1.Name = "ExtraLabel1";
            this.ExtraLabel1.Size = new System.Drawing.Size(71, 12);
            this.ExtraLabel1.TabIndex = 48;
            this.ExtraLabel1.Text = "";
            // 
            // ProfilePage
            // 
            this.ProfilePage.Controls.Add(this.ProfileStatusLabel);
            this.ProfilePage.Controls.Add(this.ProfileLoadButton);
            this.ProfilePage.Controls.Add(this.ProfileSeparatorLabel);
            this.ProfilePage.Controls.Add(this.ProfileTextBox5);
            this.ProfilePage.Controls.Add(this.ProfileLabel5);
            this.ProfilePage.Controls.Add(this.ProfileTextBox4);
            this.ProfilePage.Controls.Add(this.ProfileLabel4);
            this.ProfilePage.Controls.Add(this.ProfileTextBox3);
            this.ProfilePage.Controls.Add(this.ProfileLabel3);
            this.ProfilePage.Controls.Add(this.ProfileTextBox2);
            this.ProfilePage.Controls.Add(this.ProfileLabel2);
            this.ProfilePage.Controls.Add(this.ProfileTextBox1);
            this.ProfilePage.Controls.Add(this.ProfileLabel1);
            this.ProfilePage.Location = new System.Drawing.Point(4, 22);
            this.ProfilePage.Name = "ProfilePage";
            this.ProfilePage.Size = new System.Drawing.Size(362, 591);
            this.ProfilePage.TabIndex = 3;
            this.ProfilePage.Text = "";
            this.ProfilePage.UseVisualStyleBackColor = true;
            // 
            // ProfileStatusLabel
            // 
            this.ProfileStatusLabel.AutoSize = true;
            this.ProfileStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.ProfileStatusLabel.Location = new System.Drawing.Point(197, 358);
            this.ProfileStatusLabel.Name = "ProfileStatusLabel";
            this.ProfileStatusLabel.Size = new System.Drawing.Size(119, 12);
            this.ProfileStatusLabel.TabIndex = 87;
            this.ProfileStatusLabel.Text = "2017-09-01";
            // 
            // ProfileLoadButton
            // 
            this.ProfileLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("ProfileLoadButton.Image")));
            this.ProfileLoadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProfileLoadButton.Location = new System.Drawing.Point(110, 348);
            this.ProfileLoadButton.Name = "ProfileLoadButton";
            this.ProfileLoadButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.ProfileLoadButton.Size = new System.Drawing.Size(81, 32);
            this.ProfileLoadButton.TabIndex = 86;
            this.ProfileLoadButton.Text = "          ";
            this.ProfileLoadButton.UseVisualStyleBackColor = true;
            this.ProfileLoadButton.Click += new System.EventHandler(this.LoadCrmTabData);
            // 
            // ProfileSeparatorLabel
            // 
            this.ProfileSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProfileSeparatorLabel.Location = new System.Drawing.Point(9, 328);
            this.ProfileSeparatorLabel.Name = "ProfileSeparatorLabel";
            this.ProfileSeparatorLabel.Size = new System.Drawing.Size(348, 1);
            this.ProfileSeparatorLabel.TabIndex = 85;
            this.ProfileSeparatorLabel.Text = "ProfileSeparatorLabel";
            // 
            // ProfileTextBox5
            // 
            this.ProfileTextBox5.Location = new System.Drawing.Point(110, 264);
            this.ProfileTextBox5.Multiline = true;
            this.ProfileTextBox5.Name = "ProfileTextBox5";
            this.ProfileTextBox5.Size = new System.Drawing.Size(247, 54);
            this.ProfileTextBox5.TabIndex = 82;
            // 
            // ProfileLabel5
            // 
            this.ProfileLabel5.AutoSize = true;
            this.ProfileLabel5.Location = new System.Drawing.Point(9, 267);
            this.ProfileLabel5.Name = "ProfileLabel5";
            this.ProfileLabel5.Size = new System.Drawing.Size(65, 12);
            this.ProfileLabel5.TabIndex = 81;
            this.ProfileLabel5.Text = "领卡日期:";
            // 
            // ProfileTextBox4
            // 
            this.ProfileTextBox4.Location = new System.Drawing.Point(110, 202);
            this.ProfileTextBox4.Multiline = true;
            this.ProfileTextBox4.Name = "ProfileTextBox4";
            this.ProfileTextBox4.Size = new System.Drawing.Size(247, 54);
            this.ProfileTextBox4.TabIndex = 80;
            // 
            // ProfileLabel4
            // 
            this.ProfileLabel4.AutoSize = true;
            this.ProfileLabel4.Location = new System.Drawing.Point(9, 205);
            this.ProfileLabel4.Name = "ProfileLabel4";
            this.ProfileLabel4.Size = new System.Drawing.Size(65, 12);
            this.ProfileLabel4.TabIndex = 79;
            this.ProfileLabel4.Text = "款项方式:";
            // 
            // ProfileTextBox3
            // 
            this.ProfileTextBox3.Location = new System.Drawing.Point(110, 140);
            this.ProfileTextBox3.Multiline = true;
            this.ProfileTextBox3.Name = "ProfileTextBox3";
            this.ProfileTextBox3.Size = new System.Drawing.Size(247, 54);
            this.ProfileTextBox3.TabIndex = 78;
            // 
            // ProfileLabel3
            // 
            this.ProfileLabel3.AutoSize = true;
            this.ProfileLabel3.Location = new System.Drawing.Point(9, 143);
            this.ProfileLabel3.Name = "ProfileLabel3";
            this.ProfileLabel3.Size = new System.Drawing.Size(65, 12);
            this.ProfileLabel3.TabIndex = 77;
            this.ProfileLabel3.Text = "已完工：";
            // 
            // ProfileTextBox2
            // 
            this.ProfileTextBox2.Location = new System.Drawing.Point(110, 78);
            this.ProfileTextBox2.Multiline = true;
            this.ProfileTextBox2.Name = "ProfileTextBox2";
            this.ProfileTextBox2.Size = new System.Drawing.Size(247, 54);
            this.ProfileTextBox2.TabIndex = 76;
            // 
            // ProfileLabel2
            // 
            this.ProfileLabel2.AutoSize = true;
            this.ProfileLabel2.Location = new System.Drawing.Point(9, 81);
            this.ProfileLabel2.Name = "ProfileLabel2";
            this.ProfileLabel2.Size = new System.Drawing.Size(59, 12);
            this.ProfileLabel2.TabIndex = 75;
            this.ProfileLabel2.Text = "会员卡号:";
            // 
            // ProfileTextBox1
            // 
            this.ProfileTextBox1.Location = new System.Drawing.Point(110, 16);
            this.ProfileTextBox1.Multiline = true;
            this.ProfileTextBox1.Name = "ProfileTextBox1";
            this.ProfileTextBox1.Size = new System.Drawing.Size(247, 54);
            this.ProfileTextBox1.TabIndex = 74;
            // 
            // ProfileLabel1
            // 
            this.ProfileLabel1.AutoSize = true;
            this.ProfileLabel1.Location = new System.Drawing.Point(9, 19);
            this.ProfileLabel1.Name = "ProfileLabel1";
            this.ProfileLabel1.Size = new System.Drawing.Size(71, 12);
            this.ProfileLabel1.TabIndex = 73;
            this.ProfileLabel1.Text = "客户名称 :";
            // 
            // RecordPage
            // 
            this.RecordPage.Controls.Add(this.RecordActionButton);
            this.RecordPage.Controls.Add(this.RecordStatusLabel);
            this.RecordPage.Controls.Add(this.RecordLoadButton);
            this.RecordPage.Controls.Add(this.RecordSeparatorLabel);
            this.RecordPage.Controls.Add(this.RecordPanel);
            this.RecordPage.Location = new System.Drawing.Point(4, 22);
            this.RecordPage.Name = "RecordPage";
            this.RecordPage.Padding = new System.Windows.Forms.Padding(3);
            this.RecordPage.Size = new System.Drawing.Size(362, 591);
            this.RecordPage.TabIndex = 4;
            this.RecordPage.Text = "欠款查询";
            this.RecordPage.UseVisualStyleBackColor = true;
            // 
            // RecordPanel
            // 
            this.RecordPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RecordPanel.BackColor = System.Drawing.Color.White;
            this.RecordPanel.Location = new System.Drawing.Point(6, 41);
            this.RecordPanel.Name = "RecordPanel";
            this.RecordPanel.Size = new System.Drawing.Size(350, 282);
            this.RecordPanel.TabIndex = 4;
            // 
            // RecordStatusLabel
            // 
            this.RecordStatusLabel.AutoSize = true;
            this.RecordStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.RecordStatusLabel.Location = new System.Drawing.Point(195, 366);
            this.RecordStatusLabel.Name = "RecordStatusLabel";
            this.RecordStatusLabel.Size = new System.Drawing.Size(119, 12);
            this.RecordStatusLabel.TabIndex = 90;
            this.RecordStatusLabel.Text = "跟进提醒时间:5天后";
            // 
            // RecordLoadButton
            // 
            this.RecordLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("RecordLoadButton.Image")));
            this.RecordLoadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RecordLoadButton.Location = new System.Drawing.Point(108, 356);
            this.RecordLoadButton.Name = "RecordLoadButton";
            this.RecordLoadButton.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.RecordLoadButton.Size = new System.Drawing.Size(81, 32);
            this.RecordLoadButton.TabIndex = 89;
            this.RecordLoadButton.Text = "          ";
            this.RecordLoadButton.UseVisualStyleBackColor = true;
            this.RecordLoadButton.Click += new System.EventHandler(this.LoadCrmTabData);
            // 
            // RecordSeparatorLabel
            // 
            this.RecordSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RecordSeparatorLabel.Location = new System.Drawing.Point(7, 336);
            this.RecordSeparatorLabel.Name = "RecordSeparatorLabel";
            this.RecordSeparatorLabel.Size = new System.Drawing.Size(348, 1);
            this.RecordSeparatorLabel.TabIndex = 88;
            this.RecordSeparatorLabel.Text = "RecordSeparatorLabel";
            // 
            // RecordActionButton
            // 
            this.RecordActionButton.Location = new System.Drawing.Point(7, 11);
            this.RecordActionButton.Name = "RecordActionButton";
            this.RecordActionButton.Size = new System.Drawing.Size(75, 25);
            this.RecordActionButton.TabIndex = 91;
            this.RecordActionButton.Text = "关闭[Esc]";
            this.RecordActionButton.UseVisualStyleBackColor = true;
            this.RecordActionButton.Click += new System.EventHandler(this.RecordActionButton_Click);
            // 
            // CRMTabInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MainTabControl);
            this.Name = "CRMTabInfo";
            this.Size = new System.Drawing.Size(370, 617);
            this.Load += new System.EventHandler(this.CRMTabInfo_Load);
            this.MainTabControl.ResumeLayout(false);
            this.BasicPage.ResumeLayout(false);
            this.BasicPage.PerformLayout();
            this.DetailPage.ResumeLayout(false);
            this.DetailPage.PerformLayout();
            this.ExtraPage.ResumeLayout(false);
            this.ExtraPage.PerformLayout();
            this.ProfilePage.ResumeLayout(false);
            this.ProfilePage.PerformLayout();
            this.RecordPage.ResumeLayout(false);
            this.RecordPage.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage BasicPage;
        private System.Windows.Forms.ComboBox TypeComboBox;
        private System.Windows.Forms.ComboBox StageComboBox;
        private System.Windows.Forms.Label BasicStatusLabel;
        private System.Windows.Forms.Button BasicLoadButton;
        private System.Windows.Forms.Label BasicSeparatorLabel2;
        private System.Windows.Forms.Label FooterLabel8;
        private System.Windows.Forms.Label FooterLabel7;
        private System.Windows.Forms.Label FooterLabel6;
        private System.Windows.Forms.Label FooterLabel5;
        private System.Windows.Forms.Label FooterLabel4;
        private System.Windows.Forms.Label FooterLabel3;
        private System.Windows.Forms.Label FooterLabel2;
        private System.Windows.Forms.Label FooterLabel1;
        private System.Windows.Forms.Label BasicSeparatorLabel1;
        private System.Windows.Forms.TextBox NoteTextBox;
        private System.Windows.Forms.Label NoteLabel;
        private System.Windows.Forms.ComboBox CategoryComboBox;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.ComboBox OperatorFilterComboBox;
        private System.Windows.Forms.Label OperatorFilterLabel;
        private System.Windows.Forms.TextBox BasicTextBox7;
        private System.Windows.Forms.Label BasicLabel7;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label StageLabel;
        private System.Windows.Forms.TextBox BasicTextBox6;
        private System.Windows.Forms.Label BasicLabel6;
        private System.Windows.Forms.TextBox BasicTextBox5;
        private System.Windows.Forms.Label BasicLabel5;
        private System.Windows.Forms.TextBox BasicTextBox4;
        private System.Windows.Forms.Label BasicLabel4;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.ComboBox SourceComboBox;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.ComboBox OperatorComboBox;
        private System.Windows.Forms.Label OperatorLabel;
        private System.Windows.Forms.ComboBox OwnerComboBox;
        private System.Windows.Forms.Label OwnerLabel;
        private System.Windows.Forms.TextBox BasicTextBox3;
        private System.Windows.Forms.Label BasicLabel3;
        private System.Windows.Forms.TextBox BasicTextBox2;
        private System.Windows.Forms.Label BasicLabel2;
        private System.Windows.Forms.TextBox BasicTextBox1;
        private System.Windows.Forms.Label BasicLabel1;
        private System.Windows.Forms.TabPage DetailPage;
        private System.Windows.Forms.Label DetailStatusLabel;
        private System.Windows.Forms.Button DetailLoadButton;
        private System.Windows.Forms.Label DetailSeparatorLabel;
        private System.Windows.Forms.TextBox DetailTextBox11;
        private System.Windows.Forms.Label DetailLabel11;
        private System.Windows.Forms.TextBox DetailTextBox10;
        private System.Windows.Forms.Label DetailLabel10;
        private System.Windows.Forms.TextBox DetailTextBox9;
        private System.Windows.Forms.Label DetailLabel9;
        private System.Windows.Forms.TextBox DetailTextBox8;
        private System.Windows.Forms.Label DetailLabel8;
        private System.Windows.Forms.TextBox DetailTextBox7;
        private System.Windows.Forms.Label DetailLabel7;
        private System.Windows.Forms.TextBox DetailTextBox6;
        private System.Windows.Forms.Label DetailLabel6;
        private System.Windows.Forms.TextBox DetailTextBox5;
        private System.Windows.Forms.Label DetailLabel5;
        private System.Windows.Forms.TextBox DetailTextBox4;
        private System.Windows.Forms.Label DetailLabel4;
        private System.Windows.Forms.TextBox DetailTextBox3;
        private System.Windows.Forms.Label DetailLabel3;
        private System.Windows.Forms.TextBox DetailTextBox2;
        private System.Windows.Forms.Label DetailLabel2;
        private System.Windows.Forms.TextBox DetailTextBox1;
        private System.Windows.Forms.Label DetailLabel1;
        private System.Windows.Forms.TabPage ExtraPage;
        private System.Windows.Forms.Label ExtraStatusLabel;
        private System.Windows.Forms.Button ExtraLoadButton;
        private System.Windows.Forms.Label ExtraSeparatorLabel;
        private System.Windows.Forms.TextBox ExtraTextBox6;
        private System.Windows.Forms.Label ExtraLabel6;
        private System.Windows.Forms.TextBox ExtraTextBox5;
        private System.Windows.Forms.Label ExtraLabel5;
        private System.Windows.Forms.TextBox ExtraTextBox4;
        private System.Windows.Forms.Label ExtraLabel4;
        private System.Windows.Forms.TextBox ExtraTextBox3;
        private System.Windows.Forms.Label ExtraLabel3;
        private System.Windows.Forms.TextBox ExtraTextBox2;
        private System.Windows.Forms.Label ExtraLabel2;
        private System.Windows.Forms.TextBox ExtraTextBox1;
        private System.Windows.Forms.Label ExtraLabel1;
        private System.Windows.Forms.TabPage ProfilePage;
        private System.Windows.Forms.Label ProfileStatusLabel;
        private System.Windows.Forms.Button ProfileLoadButton;
        private System.Windows.Forms.Label ProfileSeparatorLabel;
        private System.Windows.Forms.TextBox ProfileTextBox5;
        private System.Windows.Forms.Label ProfileLabel5;
        private System.Windows.Forms.TextBox ProfileTextBox4;
        private System.Windows.Forms.Label ProfileLabel4;
        private System.Windows.Forms.TextBox ProfileTextBox3;
        private System.Windows.Forms.Label ProfileLabel3;
        private System.Windows.Forms.TextBox ProfileTextBox2;
        private System.Windows.Forms.Label ProfileLabel2;
        private System.Windows.Forms.TextBox ProfileTextBox1;
        private System.Windows.Forms.Label ProfileLabel1;
        private System.Windows.Forms.TabPage RecordPage;
        private System.Windows.Forms.FlowLayoutPanel RecordPanel;
        private System.Windows.Forms.Label RecordStatusLabel;
        private System.Windows.Forms.Button RecordLoadButton;
        private System.Windows.Forms.Label RecordSeparatorLabel;
        private System.Windows.Forms.Button RecordActionButton;
    }
}
