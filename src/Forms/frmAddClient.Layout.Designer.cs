using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    public partial class frmAddClient : Form
    {
        /// <summary>
        /// Builds the five tabs plus the save, cancel and hint controls. Layout stays suspended
        /// until every child is added and placed, so the form lays out once. Sizes assume a 6x12
        /// font base and rescale with the font. Cancel closes a modal dialog through its
        /// DialogResult. Save sets none, so clicking it does not close the dialog by itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.SaveButton = new Button();
            this.CancelAddButton = new Button();
            this.HintLabel = new Label();
            this.MainTabControl = new TabControl();
            this.BasicInfoTab = new TabPage();
            this.JobTitleComboBox = new ComboBox();
            this.IndustryComboBox = new ComboBox();
            this.NoteTextBox = new TextBox();
            this.NoteLabel = new Label();
            this.GenderComboBox = new ComboBox();
            this.GenderLabel = new Label();
            this.GroupComboBox = new ComboBox();
            this.GroupLabel = new Label();
            this.PhoneTextBox = new TextBox();
            this.PhoneLabel = new Label();
            this.JobTitleLabel = new Label();
            this.IndustryLabel = new Label();
            this.NameTextBox = new TextBox();
            this.NameLabel = new Label();
            this.NicknameTextBox = new TextBox();
            this.NicknameLabel = new Label();
            this.WeChatIdTextBox = new TextBox();
            this.WeChatIdLabel = new Label();
            this.BirthDatePicker = new DateTimePicker();
            this.BirthDateLabel = new Label();
            this.ProvinceComboBox = new ComboBox();
            this.ProvinceLabel = new Label();
            this.CityComboBox = new ComboBox();
            this.CityLabel = new Label();
            this.DistrictComboBox = new ComboBox();
            this.DistrictLabel = new Label();
            this.EmailTextBox = new TextBox();
            this.EmailLabel = new Label();
            this.AliasTextBox = new TextBox();
            this.AliasLabel = new Label();
            this.TagTextBox = new TextBox();
            this.TagLabel = new Label();
            this.FriendCircleTab = new TabPage();
            this.OrderNumberTextBox = new TextBox();
            this.OrderNumberLabel = new Label();
            this.ProductNameTextBox = new TextBox();
            this.ProductNameLabel = new Label();
            this.ProductCodeTextBox = new TextBox();
            this.ProductCodeLabel = new Label();
            this.PriceTextBox = new TextBox();
            this.PriceLabel = new Label();
            this.PaymentMethodTextBox = new TextBox();
            this.PaymentMethodLabel = new Label();
            this.QuantityTextBox = new TextBox();
            this.QuantityLabel = new Label();
            this.ConsumeDateTextBox = new TextBox();
            this.ConsumeDateLabel = new Label();
            this.StoreNameTextBox = new TextBox();
            this.StoreNameLabel = new Label();
            this.ShopAddressTextBox = new TextBox();
            this.ShopAddressLabel = new Label();
            this.ConsumeTypeTextBox = new TextBox();
            this.ConsumeTypeLabel = new Label();
            this.ConsumeTitleTextBox = new TextBox();
            this.ConsumeTitleLabel = new Label();
            this.DemandTab = new TabPage();
            this.CircleNoteTextBox = new TextBox();
            this.CircleNoteLabel = new Label();
            this.CircleContentTextBox = new TextBox();
            this.CircleContentLabel = new Label();
            this.CircleImageTextBox = new TextBox();
            this.CircleImageLabel = new Label();
            this.CircleLocationTextBox = new TextBox();
            this.CircleLocationLabel = new Label();
            this.CirclePostTextBox = new TextBox();
            this.CirclePostLabel = new Label();
            this.CircleTimeTextBox = new TextBox();
            this.CircleTimeLabel = new Label();
            this.ConsumeTab = new TabPage();
            this.DemandTitleTextBox = new TextBox();
            this.DemandTitleLabel = new Label();
            this.DemandTypeTextBox = new TextBox();
            this.DemandTypeLabel = new Label();
            this.DemandBudgetTextBox = new TextBox();
            this.DemandBudgetLabel = new Label();
            this.DemandDescriptionTextBox = new TextBox();
            this.DemandDescriptionLabel = new Label();
            this.DemandDeadlineTextBox = new TextBox();
            this.DemandDeadlineLabel = new Label();
            this.TagsTab = new TabPage();
            this.EditTagsButton = new Button();
            this.TagsFlowPanel = new FlowLayoutPanel();
            this.MainTabControl.SuspendLayout();
            this.BasicInfoTab.SuspendLayout();
            this.FriendCircleTab.SuspendLayout();
            this.DemandTab.SuspendLayout();
            this.ConsumeTab.SuspendLayout();
            this.TagsTab.SuspendLayout();
            this.SuspendLayout();

            this.SaveButton.Location = new Point(255, 527);
            this.SaveButton.Name = GetLocalizedText(30422);
            this.SaveButton.Size = new Size(75, 25);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = GetLocalizedText(30436);
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.OnSaveClicked);

            this.CancelAddButton.DialogResult = DialogResult.Cancel;
            this.CancelAddButton.Location = new Point(336, 527);
            this.CancelAddButton.Name = GetLocalizedText(31030);
            this.CancelAddButton.Size = new Size(75, 25);
            this.CancelAddButton.TabIndex = 2;
            this.CancelAddButton.Text = GetLocalizedText(31052);
            this.CancelAddButton.UseVisualStyleBackColor = true;

            this.HintLabel.AutoSize = true;
            this.HintLabel.ForeColor = GetHintColor();
            this.HintLabel.Location = new Point(12, 538);
            this.HintLabel.Name = GetLocalizedText(31226);
            this.HintLabel.Size = new Size(119, 12);
            this.HintLabel.TabIndex = 45;
            this.HintLabel.Text = GetLocalizedText(31260);

            this.MainTabControl.Controls.Add(this.BasicInfoTab);
            this.MainTabControl.Controls.Add(this.FriendCircleTab);
            this.MainTabControl.Controls.Add(this.DemandTab);
            this.MainTabControl.Controls.Add(this.ConsumeTab);
            this.MainTabControl.Controls.Add(this.TagsTab);
            this.MainTabControl.Location = new Point(8, 8);
            this.MainTabControl.Name = GetLocalizedText(31286);
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new Size(403, 498);
            this.MainTabControl.TabIndex = 46;

            this.BasicInfoTab.Controls.Add(this.JobTitleComboBox);
            this.BasicInfoTab.Controls.Add(this.IndustryComboBox);
            this.BasicInfoTab.Controls.Add(this.NoteTextBox);
            this.BasicInfoTab.Controls.Add(this.NoteLabel);
            this.BasicInfoTab.Controls.Add(this.GenderComboBox);
            this.BasicInfoTab.Controls.Add(this.GenderLabel);
            this.BasicInfoTab.Controls.Add(this.GroupComboBox);
            this.BasicInfoTab.Controls.Add(this.GroupLabel);
            this.BasicInfoTab.Controls.Add(this.PhoneTextBox);
            this.BasicInfoTab.Controls.Add(this.PhoneLabel);
            this.BasicInfoTab.Controls.Add(this.JobTitleLabel);
            this.BasicInfoTab.Controls.Add(this.IndustryLabel);
            this.BasicInfoTab.Controls.Add(this.NameTextBox);
            this.BasicInfoTab.Controls.Add(this.NameLabel);
            this.BasicInfoTab.Controls.Add(this.NicknameTextBox);
            this.BasicInfoTab.Controls.Add(this.NicknameLabel);
            this.BasicInfoTab.Controls.Add(this.WeChatIdTextBox);
            this.BasicInfoTab.Controls.Add(this.WeChatIdLabel);
            this.BasicInfoTab.Controls.Add(this.BirthDatePicker);
            this.BasicInfoTab.Controls.Add(this.BirthDateLabel);
            this.BasicInfoTab.Controls.Add(this.ProvinceComboBox);
            this.BasicInfoTab.Controls.Add(this.ProvinceLabel);
            this.BasicInfoTab.Controls.Add(this.CityComboBox);
            this.BasicInfoTab.Controls.Add(this.CityLabel);
            this.BasicInfoTab.Controls.Add(this.DistrictComboBox);
            this.BasicInfoTab.Controls.Add(this.DistrictLabel);
            this.BasicInfoTab.Controls.Add(this.EmailTextBox);
            this.BasicInfoTab.Controls.Add(this.EmailLabel);
            this.BasicInfoTab.Controls.Add(this.AliasTextBox);
            this.BasicInfoTab.Controls.Add(this.AliasLabel);
            this.BasicInfoTab.Controls.Add(this.TagTextBox);
            this.BasicInfoTab.Controls.Add(this.TagLabel);
            this.BasicInfoTab.Location = new Point(4, 22);
            this.BasicInfoTab.Name = GetLocalizedText(31304);
            this.BasicInfoTab.Padding = new Padding(3);
            this.BasicInfoTab.Size = new Size(395, 472);
            this.BasicInfoTab.TabIndex = 0;
            this.BasicInfoTab.Text = GetLocalizedText(31332);
            this.BasicInfoTab.UseVisualStyleBackColor = true;

            this.JobTitleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.JobTitleComboBox.FormattingEnabled = true;
            this.JobTitleComboBox.Location = new Point(74, 284);
            this.JobTitleComboBox.Name = GetLocalizedText(31344);
            this.JobTitleComboBox.Size = new Size(280, 20);
            this.JobTitleComboBox.TabIndex = 34;

            this.IndustryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.IndustryComboBox.FormattingEnabled = true;
            this.IndustryComboBox.Location = new Point(74, 258);
            this.IndustryComboBox.Name = GetLocalizedText(31364);
            this.IndustryComboBox.Size = new Size(280, 20);
            this.IndustryComboBox.TabIndex = 33;

            this.NoteTextBox.Location = new Point(74, 390);
            this.NoteTextBox.Multiline = true;
            this.NoteTextBox.Name = GetLocalizedText(31390);
            this.NoteTextBox.Size = new Size(280, 65);
            this.NoteTextBox.TabIndex = 32;

            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Location = new Point(9, 390);
            this.NoteLabel.Name = GetLocalizedText(31410);
            this.NoteLabel.Size = new Size(35, 12);
            this.NoteLabel.TabIndex = 31;
            this.NoteLabel.Text = GetLocalizedText(31428);

            this.GenderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GenderComboBox.FormattingEnabled = true;
            this.GenderComboBox.Location = new Point(74, 364);
            this.GenderComboBox.Name = GetLocalizedText(31438);
            this.GenderComboBox.Size = new Size(280, 20);
            this.GenderComboBox.TabIndex = 30;

            this.GenderLabel.AutoSize = true;
            this.GenderLabel.Location = new Point(8, 367);
            this.GenderLabel.Name = GetLocalizedText(31462);
            this.GenderLabel.Size = new Size(59, 12);
            this.GenderLabel.TabIndex = 29;
            this.GenderLabel.Text = GetLocalizedText(31480);

            this.GroupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GroupComboBox.FormattingEnabled = true;
            this.GroupComboBox.Location = new Point(74, 338);
            this.GroupComboBox.Name = GetLocalizedText(31494);
            this.GroupComboBox.Size = new Size(280, 20);
            this.GroupComboBox.TabIndex = 28;

            this.GroupLabel.AutoSize = true;
            this.GroupLabel.Location = new Point(9, 341);
            this.GroupLabel.Name = GetLocalizedText(31516);
            this.GroupLabel.Size = new Size(59, 12);
            this.GroupLabel.TabIndex = 27;
            this.GroupLabel.Text = GetLocalizedText(31534);

            this.PhoneTextBox.Location = new Point(74, 311);
            this.PhoneTextBox.Name = GetLocalizedText(31548);
            this.PhoneTextBox.Size = new Size(280, 21);
            this.PhoneTextBox.TabIndex = 26;

            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new Point(8, 314);
            this.PhoneLabel.Name = GetLocalizedText(31570);
            this.PhoneLabel.Size = new Size(59, 12);
            this.PhoneLabel.TabIndex = 25;
            this.PhoneLabel.Text = GetLocalizedText(31588);

            this.JobTitleLabel.AutoSize = true;
            this.JobTitleLabel.Location = new Point(9, 287);
            this.JobTitleLabel.Name = GetLocalizedText(31602);
            this.JobTitleLabel.Size = new Size(59, 12);
            this.JobTitleLabel.TabIndex = 23;
            this.JobTitleLabel.Text = GetLocalizedText(31620);

            this.IndustryLabel.AutoSize = true;
            this.IndustryLabel.Location = new Point(8, 260);
            this.IndustryLabel.Name = GetLocalizedText(31634);
            this.IndustryLabel.Size = new Size(59, 12);
            this.IndustryLabel.TabIndex = 21;
            this.IndustryLabel.Text = GetLocalizedText(31652);

            this.NameTextBox.Location = new Point(74, 230);
            this.NameTextBox.Name = GetLocalizedText(31666);
            this.NameTextBox.Size = new Size(280, 21);
            this.NameTextBox.TabIndex = 20;

            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new Point(9, 233);
            this.NameLabel.Name = GetLocalizedText(31680);
            this.NameLabel.Size = new Size(35, 12);
            this.NameLabel.TabIndex = 19;
            this.NameLabel.Text = GetLocalizedText(31698);

            this.NicknameTextBox.Location = new Point(74, 203);
            this.NicknameTextBox.Name = GetLocalizedText(31708);
            this.NicknameTextBox.Size = new Size(280, 21);
            this.NicknameTextBox.TabIndex = 18;

            this.NicknameLabel.AutoSize = true;
            this.NicknameLabel.Location = new Point(8, 206);
            this.NicknameLabel.Name = GetLocalizedText(31720);
            this.NicknameLabel.Size = new Size(23, 12);
            this.NicknameLabel.TabIndex = 17;
            this.NicknameLabel.Text = GetLocalizedText(31736);

            this.WeChatIdTextBox.Location = new Point(74, 176);
            this.WeChatIdTextBox.Name = GetLocalizedText(31746);
            this.WeChatIdTextBox.Size = new Size(280, 21);
            this.WeChatIdTextBox.TabIndex = 16;

            this.WeChatIdLabel.AutoSize = true;
            this.WeChatIdLabel.Location = new Point(9, 179);
            this.WeChatIdLabel.Name = GetLocalizedText(31766);
            this.WeChatIdLabel.Size = new Size(47, 12);
            this.WeChatIdLabel.TabIndex = 15;
            this.WeChatIdLabel.Text = GetLocalizedText(31782);

            this.BirthDatePicker.Location = new Point(74, 149);
            this.BirthDatePicker.Name = GetLocalizedText(31794);
            this.BirthDatePicker.Size = new Size(280, 21);
            this.BirthDatePicker.TabIndex = 14;

            this.BirthDateLabel.AutoSize = true;
            this.BirthDateLabel.Location = new Point(8, 151);
            this.BirthDateLabel.Name = GetLocalizedText(31818);
            this.BirthDateLabel.Size = new Size(59, 12);
            this.BirthDateLabel.TabIndex = 13;
            this.BirthDateLabel.Text = GetLocalizedText(31834);

            this.ProvinceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ProvinceComboBox.FormattingEnabled = true;
            this.ProvinceComboBox.Location = new Point(273, 123);
            this.ProvinceComboBox.Name = GetLocalizedText(31848);
            this.ProvinceComboBox.Size = new Size(81, 20);
            this.ProvinceComboBox.TabIndex = 12;

            this.ProvinceLabel.AutoSize = true;
            this.ProvinceLabel.Location = new Point(222, 126);
            this.ProvinceLabel.Name = GetLocalizedText(31862);
            this.ProvinceLabel.Size = new Size(47, 12);
            this.ProvinceLabel.TabIndex = 11;
            this.ProvinceLabel.Text = GetLocalizedText(31878);

            this.CityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CityComboBox.FormattingEnabled = true;
            this.CityComboBox.Location = new Point(74, 123);
            this.CityComboBox.Name = GetLocalizedText(31890);
            this.CityComboBox.Size = new Size(81, 20);
            this.CityComboBox.TabIndex = 10;

            this.CityLabel.AutoSize = true;
            this.CityLabel.Location = new Point(9, 127);
            this.CityLabel.Name = GetLocalizedText(31904);
            this.CityLabel.Size = new Size(35, 12);
            this.CityLabel.TabIndex = 9;
            this.CityLabel.Text = GetLocalizedText(31920);

            this.DistrictComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DistrictComboBox.FormattingEnabled = true;
            this.DistrictComboBox.Location = new Point(74, 97);
            this.DistrictComboBox.Name = GetLocalizedText(31930);
            this.DistrictComboBox.Size = new Size(280, 20);
            this.DistrictComboBox.TabIndex = 8;

            this.DistrictLabel.AutoSize = true;
            this.DistrictLabel.Location = new Point(8, 100);
            this.DistrictLabel.Name = GetLocalizedText(31952);
            this.DistrictLabel.Size = new Size(59, 12);
            this.DistrictLabel.TabIndex = 6;
            this.DistrictLabel.Text = GetLocalizedText(31968);

            this.EmailTextBox.Location = new Point(74, 70);
            this.EmailTextBox.Name = GetLocalizedText(31982);
            this.EmailTextBox.Size = new Size(280, 21);
            this.EmailTextBox.TabIndex = 5;

            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Location = new Point(9, 73);
            this.EmailLabel.Name = GetLocalizedText(32000);
            this.EmailLabel.Size = new Size(47, 12);
            this.EmailLabel.TabIndex = 4;
            this.EmailLabel.Text = GetLocalizedText(32016);

            this.AliasTextBox.Location = new Point(74, 43);
            this.AliasTextBox.Name = GetLocalizedText(32028);
            this.AliasTextBox.Size = new Size(280, 21);
            this.AliasTextBox.TabIndex = 3;

            this.AliasLabel.AutoSize = true;
            this.AliasLabel.Location = new Point(8, 46);
            this.AliasLabel.Name = GetLocalizedText(31108);
            this.AliasLabel.Size = new Size(59, 12);
            this.AliasLabel.TabIndex = 2;
            this.AliasLabel.Text = GetLocalizedText(32052);

            this.TagTextBox.Location = new Point(74, 16);
            this.TagTextBox.Name = GetLocalizedText(32066);
            this.TagTextBox.Size = new Size(280, 21);
            this.TagTextBox.TabIndex = 1;

            this.TagLabel.AutoSize = true;
            this.TagLabel.Location = new Point(9, 19);
            this.TagLabel.Name = GetLocalizedText(32094);
            this.TagLabel.Size = new Size(47, 12);
            this.TagLabel.TabIndex = 0;
            this.TagLabel.Text = GetLocalizedText(32110);

            this.FriendCircleTab.Controls.Add(this.OrderNumberTextBox);
            this.FriendCircleTab.Controls.Add(this.OrderNumberLabel);
            this.FriendCircleTab.Controls.Add(this.ProductNameTextBox);
            this.FriendCircleTab.Controls.Add(this.ProductNameLabel);
            this.FriendCircleTab.Controls.Add(this.ProductCodeTextBox);
            this.FriendCircleTab.Controls.Add(this.ProductCodeLabel);
            this.FriendCircleTab.Controls.Add(this.PriceTextBox);
            this.FriendCircleTab.Controls.Add(this.PriceLabel);
            this.FriendCircleTab.Controls.Add(this.PaymentMethodTextBox);
            this.FriendCircleTab.Controls.Add(this.PaymentMethodLabel);
            this.FriendCircleTab.Controls.Add(this.QuantityTextBox);
            this.FriendCircleTab.Controls.Add(this.QuantityLabel);
            this.FriendCircleTab.Controls.Add(this.ConsumeDateTextBox);
            this.FriendCircleTab.Controls.Add(this.ConsumeDateLabel);
            this.FriendCircleTab.Controls.Add(this.StoreNameTextBox);
            this.FriendCircleTab.Controls.Add(this.StoreNameLabel);
            this.FriendCircleTab.Controls.Add(this.ShopAddressTextBox);
            this.FriendCircleTab.Controls.Add(this.ShopAddressLabel);
            this.FriendCircleTab.Controls.Add(this.ConsumeTypeTextBox);
            this.FriendCircleTab.Controls.Add(this.ConsumeTypeLabel);
            this.FriendCircleTab.Controls.Add(this.ConsumeTitleTextBox);
            this.FriendCircleTab.Controls.Add(this.ConsumeTitleLabel);
            this.FriendCircleTab.Location = new Point(4, 22);
            this.FriendCircleTab.Name = GetLocalizedText(32122);
            this.FriendCircleTab.Padding = new Padding(3);
            this.FriendCircleTab.Size = new Size(395, 472);
            this.FriendCircleTab.TabIndex = 1;
            this.FriendCircleTab.Text = GetLocalizedText(32146);
            this.FriendCircleTab.UseVisualStyleBackColor = true;

            this.OrderNumberTextBox.Location = new Point(121, 286);
            this.OrderNumberTextBox.Multiline = true;
            this.OrderNumberTextBox.Name = GetLocalizedText(32158);
            this.OrderNumberTextBox.Size = new Size(232, 89);
            this.OrderNumberTextBox.TabIndex = 23;

            this.OrderNumberLabel.AutoSize = true;
            this.OrderNumberLabel.Location = new Point(9, 291);
            this.OrderNumberLabel.Name = GetLocalizedText(32174);
            this.OrderNumberLabel.Size = new Size(59, 12);
            this.OrderNumberLabel.TabIndex = 22;
            this.OrderNumberLabel.Text = GetLocalizedText(32192);

            this.ProductNameTextBox.Location = new Point(121, 259);
            this.ProductNameTextBox.Name = GetLocalizedText(32206);
            this.ProductNameTextBox.Size = new Size(232, 21);
            this.ProductNameTextBox.TabIndex = 21;

            this.ProductNameLabel.AutoSize = true;
            this.ProductNameLabel.Location = new Point(8, 263);
            this.ProductNameLabel.Name = GetLocalizedText(32226);
            this.ProductNameLabel.Size = new Size(95, 12);
            this.ProductNameLabel.TabIndex = 20;
            this.ProductNameLabel.Text = GetLocalizedText(32244);

            this.ProductCodeTextBox.Location = new Point(121, 232);
            this.ProductCodeTextBox.Name = GetLocalizedText(32264);
            this.ProductCodeTextBox.Size = new Size(232, 21);
            this.ProductCodeTextBox.TabIndex = 19;

            this.ProductCodeLabel.AutoSize = true;
            this.ProductCodeLabel.Location = new Point(9, 237);
            this.ProductCodeLabel.Name = GetLocalizedText(32284);
            this.ProductCodeLabel.Size = new Size(83, 12);
            this.ProductCodeLabel.TabIndex = 18;
            this.ProductCodeLabel.Text = GetLocalizedText(32302);

            this.PriceTextBox.Location = new Point(121, 205);
            this.PriceTextBox.Name = GetLocalizedText(32320);
            this.PriceTextBox.Size = new Size(232, 21);
            this.PriceTextBox.TabIndex = 17;

            this.PriceLabel.AutoSize = true;
            this.PriceLabel.Location = new Point(8, 211);
            this.PriceLabel.Name = GetLocalizedText(32340);
            this.PriceLabel.Size = new Size(95, 12);
            this.PriceLabel.TabIndex = 16;
            this.PriceLabel.Text = GetLocalizedText(32358);

            this.PaymentMethodTextBox.Location = new Point(121, 178);
            this.PaymentMethodTextBox.Name = GetLocalizedText(32378);
            this.PaymentMethodTextBox.Size = new Size(232, 21);
            this.PaymentMethodTextBox.TabIndex = 15;

            this.PaymentMethodLabel.AutoSize = true;
            this.PaymentMethodLabel.Location = new Point(9, 184);
            this.PaymentMethodLabel.Name = GetLocalizedText(32398);
            this.PaymentMethodLabel.Size = new Size(83, 12);
            this.PaymentMethodLabel.TabIndex = 14;
            this.PaymentMethodLabel.Text = GetLocalizedText(32416);

            this.QuantityTextBox.Location = new Point(121, 151);
            this.QuantityTextBox.Name = GetLocalizedText(32434);
            this.QuantityTextBox.Size = new Size(232, 21);
            this.QuantityTextBox.TabIndex = 13;

            this.QuantityLabel.AutoSize = true;
            this.QuantityLabel.Location = new Point(8, 155);
            this.QuantityLabel.Name = GetLocalizedText(32456);
            this.QuantityLabel.Size = new Size(107, 12);
            this.QuantityLabel.TabIndex = 12;
            this.QuantityLabel.Text = GetLocalizedText(32474);

            this.ConsumeDateTextBox.Location = new Point(121, 124);
            this.ConsumeDateTextBox.Name = GetLocalizedText(32496);
            this.ConsumeDateTextBox.Size = new Size(232, 21);
            this.ConsumeDateTextBox.TabIndex = 11;

            this.ConsumeDateLabel.AutoSize = true;
            this.ConsumeDateLabel.Location = new Point(9, 129);
            this.ConsumeDateLabel.Name = GetLocalizedText(32518);
            this.ConsumeDateLabel.Size = new Size(95, 12);
            this.ConsumeDateLabel.TabIndex = 10;
            this.ConsumeDateLabel.Text = GetLocalizedText(32536);

            this.StoreNameTextBox.Location = new Point(121, 97);
            this.StoreNameTextBox.Name = GetLocalizedText(32556);
            this.StoreNameTextBox.Size = new Size(232, 21);
            this.StoreNameTextBox.TabIndex = 9;

            this.StoreNameLabel.AutoSize = true;
            this.StoreNameLabel.Location = new Point(9, 100);
            this.StoreNameLabel.Name = GetLocalizedText(32578);
            this.StoreNameLabel.Size = new Size(107, 12);
            this.StoreNameLabel.TabIndex = 8;
            this.StoreNameLabel.Text = GetLocalizedText(32596);

            this.ShopAddressTextBox.Location = new Point(121, 70);
            this.ShopAddressTextBox.Name = GetLocalizedText(32618);
            this.ShopAddressTextBox.Size = new Size(232, 21);
            this.ShopAddressTextBox.TabIndex = 7;

            this.ShopAddressLabel.AutoSize = true;
            this.ShopAddressLabel.Location = new Point(9, 73);
            this.ShopAddressLabel.Name = GetLocalizedText(32640);
            this.ShopAddressLabel.Size = new Size(95, 12);
            this.ShopAddressLabel.TabIndex = 6;
            this.ShopAddressLabel.Text = GetLocalizedText(32658);

            this.ConsumeTypeTextBox.Location = new Point(121, 43);
            this.ConsumeTypeTextBox.Name = GetLocalizedText(32678);
            this.ConsumeTypeTextBox.Size = new Size(232, 21);
            this.ConsumeTypeTextBox.TabIndex = 5;

            this.ConsumeTypeLabel.AutoSize = true;
            this.ConsumeTypeLabel.Location = new Point(9, 46);
            this.ConsumeTypeLabel.Name = GetLocalizedText(32696);
            this.ConsumeTypeLabel.Size = new Size(59, 12);
            this.ConsumeTypeLabel.TabIndex = 4;
            this.ConsumeTypeLabel.Text = GetLocalizedText(32714);

            this.ConsumeTitleTextBox.Location = new Point(121, 16);
            this.ConsumeTitleTextBox.Name = GetLocalizedText(32728);
            this.ConsumeTitleTextBox.Size = new Size(232, 21);
            this.ConsumeTitleTextBox.TabIndex = 3;

            this.ConsumeTitleLabel.AutoSize = true;
            this.ConsumeTitleLabel.Location = new Point(9, 19);
            this.ConsumeTitleLabel.Name = GetLocalizedText(32752);
            this.ConsumeTitleLabel.Size = new Size(59, 12);
            this.ConsumeTitleLabel.TabIndex = 2;
            this.ConsumeTitleLabel.Text = GetLocalizedText(32770);

            this.DemandTab.Controls.Add(this.CircleNoteTextBox);
            this.DemandTab.Controls.Add(this.CircleNoteLabel);
            this.DemandTab.Controls.Add(this.CircleContentTextBox);
            this.DemandTab.Controls.Add(this.CircleContentLabel);
            this.DemandTab.Controls.Add(this.CircleImageTextBox);
            this.DemandTab.Controls.Add(this.CircleImageLabel);
            this.DemandTab.Controls.Add(this.CircleLocationTextBox);
            this.DemandTab.Controls.Add(this.CircleLocationLabel);
            this.DemandTab.Controls.Add(this.CirclePostTextBox);
            this.DemandTab.Controls.Add(this.CirclePostLabel);
            this.DemandTab.Controls.Add(this.CircleTimeTextBox);
            this.DemandTab.Controls.Add(this.CircleTimeLabel);
            this.DemandTab.Location = new Point(4, 22);
            this.DemandTab.Name = GetLocalizedText(32784);
            this.DemandTab.Size = new Size(395, 472);
            this.DemandTab.TabIndex = 2;
            this.DemandTab.Text = GetLocalizedText(32818);
            this.DemandTab.UseVisualStyleBackColor = true;

            this.CircleNoteTextBox.Location = new Point(110, 326);
            this.CircleNoteTextBox.Multiline = true;
            this.CircleNoteTextBox.Name = GetLocalizedText(32832);
            this.CircleNoteTextBox.Size = new Size(247, 54);
            this.CircleNoteTextBox.TabIndex = 69;

            this.CircleNoteLabel.AutoSize = true;
            this.CircleNoteLabel.Location = new Point(9, 330);
            this.CircleNoteLabel.Name = GetLocalizedText(32854);
            this.CircleNoteLabel.Size = new Size(65, 12);
            this.CircleNoteLabel.TabIndex = 68;
            this.CircleNoteLabel.Text = GetLocalizedText(32872);

            this.CircleContentTextBox.Location = new Point(110, 264);
            this.CircleContentTextBox.Multiline = true;
            this.CircleContentTextBox.Name = GetLocalizedText(32888);
            this.CircleContentTextBox.Size = new Size(247, 54);
            this.CircleContentTextBox.TabIndex = 65;

            this.CircleContentLabel.AutoSize = true;
            this.CircleContentLabel.Location = new Point(9, 267);
            this.CircleContentLabel.Name = GetLocalizedText(32910);
            this.CircleContentLabel.Size = new Size(65, 12);
            this.CircleContentLabel.TabIndex = 64;
            this.CircleContentLabel.Text = GetLocalizedText(32928);

            this.CircleImageTextBox.Location = new Point(110, 202);
            this.CircleImageTextBox.Multiline = true;
            this.CircleImageTextBox.Name = GetLocalizedText(32944);
            this.CircleImageTextBox.Size = new Size(247, 54);
            this.CircleImageTextBox.TabIndex = 61;

            this.CircleImageLabel.AutoSize = true;
            this.CircleImageLabel.Location = new Point(9, 205);
            this.CircleImageLabel.Name = GetLocalizedText(32966);
            this.CircleImageLabel.Size = new Size(65, 12);
            this.CircleImageLabel.TabIndex = 60;
            this.CircleImageLabel.Text = GetLocalizedText(32984);

            this.CircleLocationTextBox.Location = new Point(110, 140);
            this.CircleLocationTextBox.Multiline = true;
            this.CircleLocationTextBox.Name = GetLocalizedText(33000);
            this.CircleLocationTextBox.Size = new Size(247, 54);
            this.CircleLocationTextBox.TabIndex = 57;

            this.CircleLocationLabel.AutoSize = true;
            this.CircleLocationLabel.Location = new Point(9, 143);
            this.CircleLocationLabel.Name = GetLocalizedText(33020);
            this.CircleLocationLabel.Size = new Size(83, 12);
            this.CircleLocationLabel.TabIndex = 56;
            this.CircleLocationLabel.Text = GetLocalizedText(33038);

            this.CirclePostTextBox.Location = new Point(110, 78);
            this.CirclePostTextBox.Multiline = true;
            this.CirclePostTextBox.Name = GetLocalizedText(33056);
            this.CirclePostTextBox.Size = new Size(247, 54);
            this.CirclePostTextBox.TabIndex = 53;

            this.CirclePostLabel.AutoSize = true;
            this.CirclePostLabel.Location = new Point(9, 81);
            this.CirclePostLabel.Name = GetLocalizedText(33078);
            this.CirclePostLabel.Size = new Size(95, 12);
            this.CirclePostLabel.TabIndex = 52;
            this.CirclePostLabel.Text = GetLocalizedText(33096);

            this.CircleTimeTextBox.Location = new Point(110, 16);
            this.CircleTimeTextBox.Multiline = true;
            this.CircleTimeTextBox.Name = GetLocalizedText(33116);
            this.CircleTimeTextBox.Size = new Size(247, 54);
            this.CircleTimeTextBox.TabIndex = 49;

            this.CircleTimeLabel.AutoSize = true;
            this.CircleTimeLabel.Location = new Point(9, 19);
            this.CircleTimeLabel.Name = GetLocalizedText(33134);
            this.CircleTimeLabel.Size = new Size(71, 12);
            this.CircleTimeLabel.TabIndex = 48;
            this.CircleTimeLabel.Text = GetLocalizedText(33152);

            this.ConsumeTab.Controls.Add(this.DemandTitleTextBox);
            this.ConsumeTab.Controls.Add(this.DemandTitleLabel);
            this.ConsumeTab.Controls.Add(this.DemandTypeTextBox);
            this.ConsumeTab.Controls.Add(this.DemandTypeLabel);
            this.ConsumeTab.Controls.Add(this.DemandBudgetTextBox);
            this.ConsumeTab.Controls.Add(this.DemandBudgetLabel);
            this.ConsumeTab.Controls.Add(this.DemandDescriptionTextBox);
            this.ConsumeTab.Controls.Add(this.DemandDescriptionLabel);
            this.ConsumeTab.Controls.Add(this.DemandDeadlineTextBox);
            this.ConsumeTab.Controls.Add(this.DemandDeadlineLabel);
            this.ConsumeTab.Location = new Point(4, 22);
            this.ConsumeTab.Name = GetLocalizedText(33168);
            this.ConsumeTab.Size = new Size(395, 472);
            this.ConsumeTab.TabIndex = 3;
            this.ConsumeTab.Text = GetLocalizedText(33190);
            this.ConsumeTab.UseVisualStyleBackColor = true;

            this.DemandTitleTextBox.Location = new Point(110, 264);
            this.DemandTitleTextBox.Multiline = true;
            this.DemandTitleTextBox.Name = GetLocalizedText(33202);
            this.DemandTitleTextBox.Size = new Size(247, 54);
            this.DemandTitleTextBox.TabIndex = 82;

            this.DemandTitleLabel.AutoSize = true;
            this.DemandTitleLabel.Location = new Point(9, 267);
            this.DemandTitleLabel.Name = GetLocalizedText(33228);
            this.DemandTitleLabel.Size = new Size(65, 12);
            this.DemandTitleLabel.TabIndex = 81;
            this.DemandTitleLabel.Text = GetLocalizedText(32872);

            this.DemandTypeTextBox.Location = new Point(110, 202);
            this.DemandTypeTextBox.Multiline = true;
            this.DemandTypeTextBox.Name = GetLocalizedText(33246);
            this.DemandTypeTextBox.Size = new Size(247, 54);
            this.DemandTypeTextBox.TabIndex = 80;

            this.DemandTypeLabel.AutoSize = true;
            this.DemandTypeLabel.Location = new Point(9, 205);
            this.DemandTypeLabel.Name = GetLocalizedText(33272);
            this.DemandTypeLabel.Size = new Size(65, 12);
            this.DemandTypeLabel.TabIndex = 79;
            this.DemandTypeLabel.Text = GetLocalizedText(32928);

            this.DemandBudgetTextBox.Location = new Point(110, 140);
            this.DemandBudgetTextBox.Multiline = true;
            this.DemandBudgetTextBox.Name = GetLocalizedText(33290);
            this.DemandBudgetTextBox.Size = new Size(247, 54);
            this.DemandBudgetTextBox.TabIndex = 78;

            this.DemandBudgetLabel.AutoSize = true;
            this.DemandBudgetLabel.Location = new Point(9, 143);
            this.DemandBudgetLabel.Name = GetLocalizedText(33316);
            this.DemandBudgetLabel.Size = new Size(65, 12);
            this.DemandBudgetLabel.TabIndex = 77;
            this.DemandBudgetLabel.Text = GetLocalizedText(32984);

            this.DemandDescriptionTextBox.Location = new Point(110, 78);
            this.DemandDescriptionTextBox.Multiline = true;
            this.DemandDescriptionTextBox.Name = GetLocalizedText(33334);
            this.DemandDescriptionTextBox.Size = new Size(247, 54);
            this.DemandDescriptionTextBox.TabIndex = 76;

            this.DemandDescriptionLabel.AutoSize = true;
            this.DemandDescriptionLabel.Location = new Point(9, 81);
            this.DemandDescriptionLabel.Name = GetLocalizedText(33350);
            this.DemandDescriptionLabel.Size = new Size(59, 12);
            this.DemandDescriptionLabel.TabIndex = 75;
            this.DemandDescriptionLabel.Text = GetLocalizedText(33368);

            this.DemandDeadlineTextBox.Location = new Point(110, 16);
            this.DemandDeadlineTextBox.Multiline = true;
            this.DemandDeadlineTextBox.Name = GetLocalizedText(33382);
            this.DemandDeadlineTextBox.Size = new Size(247, 54);
            this.DemandDeadlineTextBox.TabIndex = 74;

            this.DemandDeadlineLabel.AutoSize = true;
            this.DemandDeadlineLabel.Location = new Point(9, 19);
            this.DemandDeadlineLabel.Name = GetLocalizedText(33400);
            this.DemandDeadlineLabel.Size = new Size(71, 12);
            this.DemandDeadlineLabel.TabIndex = 73;
            this.DemandDeadlineLabel.Text = GetLocalizedText(33418);

            this.TagsTab.Controls.Add(this.EditTagsButton);
            this.TagsTab.Controls.Add(this.TagsFlowPanel);
            this.TagsTab.Location = new Point(4, 22);
            this.TagsTab.Name = GetLocalizedText(33434);
            this.TagsTab.Padding = new Padding(3);
            this.TagsTab.Size = new Size(395, 472);
            this.TagsTab.TabIndex = 4;
            this.TagsTab.Text = GetLocalizedText(33452);
            this.TagsTab.UseVisualStyleBackColor = true;

            this.EditTagsButton.Location = new Point(6, 6);
            this.EditTagsButton.Name = GetLocalizedText(33460);
            this.EditTagsButton.Size = new Size(75, 25);
            this.EditTagsButton.TabIndex = 98;
            this.EditTagsButton.Text = GetLocalizedText(33486);
            this.EditTagsButton.UseVisualStyleBackColor = true;
            this.EditTagsButton.Click += new EventHandler(this.OnEditTagsClicked);

            this.TagsFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TagsFlowPanel.BackColor = GetWhiteColor();
            this.TagsFlowPanel.Location = new Point(6, 36);
            this.TagsFlowPanel.Name = GetLocalizedText(33498);
            this.TagsFlowPanel.Size = new Size(382, 282);
            this.TagsFlowPanel.TabIndex = 97;

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = GetWhiteColor();
            this.ClientSize = new Size(419, 562);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.HintLabel);
            this.Controls.Add(this.CancelAddButton);
            this.Controls.Add(this.SaveButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetLocalizedText(33516);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GetLocalizedText(33544);
            this.Load += new EventHandler(this.frmAddClient_Load);
            this.MainTabControl.ResumeLayout(false);
            this.BasicInfoTab.ResumeLayout(false);
            this.BasicInfoTab.PerformLayout();
            this.FriendCircleTab.ResumeLayout(false);
            this.FriendCircleTab.PerformLayout();
            this.DemandTab.ResumeLayout(false);
            this.DemandTab.PerformLayout();
            this.ConsumeTab.ResumeLayout(false);
            this.ConsumeTab.PerformLayout();
            this.TagsTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button SaveButton;
        private Button CancelAddButton;
        private Label HintLabel;
        private TabControl MainTabControl;
        private TabPage BasicInfoTab;
        private ComboBox JobTitleComboBox;
        private ComboBox IndustryComboBox;
        private TextBox NoteTextBox;
        private Label NoteLabel;
        private ComboBox GenderComboBox;
        private Label GenderLabel;
        private ComboBox GroupComboBox;
        private Label GroupLabel;
        private TextBox PhoneTextBox;
        private Label PhoneLabel;
        private Label JobTitleLabel;
        private Label IndustryLabel;
        private TextBox NameTextBox;
        private Label NameLabel;
        private TextBox NicknameTextBox;
        private Label NicknameLabel;
        private TextBox WeChatIdTextBox;
        private Label WeChatIdLabel;
        private DateTimePicker BirthDatePicker;
        private Label BirthDateLabel;
        private ComboBox ProvinceComboBox;
        private Label ProvinceLabel;
        private ComboBox CityComboBox;
        private Label CityLabel;
        private ComboBox DistrictComboBox;
        private Label DistrictLabel;
        private TextBox EmailTextBox;
        private Label EmailLabel;
        private TextBox AliasTextBox;
        private Label AliasLabel;
        private TextBox TagTextBox;
        private Label TagLabel;
        /// <summary>
        /// This page holds the order, product, price and store fields, not the circle fields.
        /// </summary>
        private TabPage FriendCircleTab;
        private TextBox OrderNumberTextBox;
        private Label OrderNumberLabel;
        private TextBox ProductNameTextBox;
        private Label ProductNameLabel;
        private TextBox ProductCodeTextBox;
        private Label ProductCodeLabel;
        private TextBox PriceTextBox;
        private Label PriceLabel;
        private TextBox PaymentMethodTextBox;
        private Label PaymentMethodLabel;
        private TextBox QuantityTextBox;
        private Label QuantityLabel;
        private TextBox ConsumeDateTextBox;
        private Label ConsumeDateLabel;
        private TextBox StoreNameTextBox;
        private Label StoreNameLabel;
        private TextBox ShopAddressTextBox;
        private Label ShopAddressLabel;
        private TextBox ConsumeTypeTextBox;
        private Label ConsumeTypeLabel;
        private TextBox ConsumeTitleTextBox;
        private Label ConsumeTitleLabel;
        /// <summary>
        /// This page holds the circle fields: time, post, location, image, content and note.
        /// </summary>
        private TabPage DemandTab;
        private TextBox CircleNoteTextBox;
        private Label CircleNoteLabel;
        private TextBox CircleContentTextBox;
        private Label CircleContentLabel;
        private TextBox CircleImageTextBox;
        private Label CircleImageLabel;
        private TextBox CircleLocationTextBox;
        private Label CircleLocationLabel;
        private TextBox CirclePostTextBox;
        private Label CirclePostLabel;
        private TextBox CircleTimeTextBox;
        private Label CircleTimeLabel;
        /// <summary>
        /// This page holds the demand fields. Three of its labels reuse the circle labels' text
        /// keys, so editing those strings changes both tabs.
        /// </summary>
        private TabPage ConsumeTab;
        private TextBox DemandTitleTextBox;
        private Label DemandTitleLabel;
        private TextBox DemandTypeTextBox;
        private Label DemandTypeLabel;
        private TextBox DemandBudgetTextBox;
        private Label DemandBudgetLabel;
        private TextBox DemandDescriptionTextBox;
        private Label DemandDescriptionLabel;
        private TextBox DemandDeadlineTextBox;
        private Label DemandDeadlineLabel;
        private TabPage TagsTab;
        private Button EditTagsButton;
        private FlowLayoutPanel TagsFlowPanel;
    }
}
