namespace WeChat.Forms
{
    public partial class frmAddClient : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTip = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.ConsumeComboBox = new System.Windows.Forms.ComboBox();
            this.CategoryComboBox = new System.Windows.Forms.ComboBox();
            this.txtNickname = new System.Windows.Forms.TextBox();
            this.lblNickname = new System.Windows.Forms.Label();
            this.ManagerComboBox = new System.Windows.Forms.ComboBox();
            this.lblManager = new System.Windows.Forms.Label();
            this.OperatorComboBox = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtContactPhone = new System.Windows.Forms.TextBox();
            this.lblContactPhone = new System.Windows.Forms.Label();
            this.lblConsume = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.BirthdayPicker = new System.Windows.Forms.DateTimePicker();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.TagComboBox = new System.Windows.Forms.ComboBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.OwnerComboBox = new System.Windows.Forms.ComboBox();
            this.lblOwner = new System.Windows.Forms.Label();
            this.WxOwnerComboBox = new System.Windows.Forms.ComboBox();
            this.lblWxOwner = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtIdNumber = new System.Windows.Forms.TextBox();
            this.lblIdNumber = new System.Windows.Forms.Label();
            this.tabPersonal = new System.Windows.Forms.TabPage();
            this.txtPurchaseAmount = new System.Windows.Forms.TextBox();
            this.lblPurchaseAmount = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.txtConsumeRemark = new System.Windows.Forms.TextBox();
            this.lblConsumeRemark = new System.Windows.Forms.Label();
            this.txtPaymentMethod = new System.Windows.Forms.TextBox();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtPayer = new System.Windows.Forms.TextBox();
            this.lblPayer = new System.Windows.Forms.Label();
            this.txtReceipt = new System.Windows.Forms.TextBox();
            this.lblReceipt = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.lblStoreName = new System.Windows.Forms.Label();
            this.tabCircle = new System.Windows.Forms.TabPage();
            this.txtCircleNote = new System.Windows.Forms.TextBox();
            this.lblCircleNote = new System.Windows.Forms.Label();
            this.txtCircleTitle = new System.Windows.Forms.TextBox();
            this.lblCircleTitle = new System.Windows.Forms.Label();
            this.txtCircleSource = new System.Windows.Forms.TextBox();
            this.lblCircleSource = new System.Windows.Forms.Label();
            this.txtCircleLink = new System.Windows.Forms.TextBox();
            this.lblCircleLink = new System.Windows.Forms.Label();
            this.txtCircleAuthor = new System.Windows.Forms.TextBox();
            this.lblCircleAuthor = new System.Windows.Forms.Label();
            this.txtCircleContent = new System.Windows.Forms.TextBox();
            this.lblCircleContent = new System.Windows.Forms.Label();
            this.tabFriendCircle = new System.Windows.Forms.TabPage();
            this.txtDemandTitle = new System.Windows.Forms.TextBox();
            this.lblDemandTitle = new System.Windows.Forms.Label();
            this.txtDemandBudget = new System.Windows.Forms.TextBox();
            this.lblDemandBudget = new System.Windows.Forms.Label();
            this.txtDemandDetail = new System.Windows.Forms.TextBox();
            this.lblDemandDetail = new System.Windows.Forms.Label();
            this.txtDemandRemark = new System.Windows.Forms.TextBox();
            this.lblDemandRemark = new System.Windows.Forms.Label();
            this.txtDemandNote = new System.Windows.Forms.TextBox();
            this.lblDemandNote = new System.Windows.Forms.Label();
            this.tabTags = new System.Windows.Forms.TabPage();
            this.btnSetTags = new System.Windows.Forms.Button();
            this.flowTags = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControl.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.tabPersonal.SuspendLayout();
            this.tabCircle.SuspendLayout();
            this.tabFriendCircle.SuspendLayout();
            this.tabTags.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(255, 527);
            this.btnSave.Name = GetLocalizedString(31004);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = GetLocalizedString(31018);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(336, 527);
            this.btnCancel.Name = GetLocalizedString(31612);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = GetLocalizedString(31634);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = GetRedColor();
            this.lblTip.Location = new System.Drawing.Point(12, 538);
            this.lblTip.Name = GetLocalizedString(31808);
            this.lblTip.Size = new System.Drawing.Size(119, 12);
            this.lblTip.TabIndex = 45;
            this.lblTip.Text = GetLocalizedString(31842);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabBasic);
            this.tabControl.Controls.Add(this.tabPersonal);
            this.tabControl.Controls.Add(this.tabCircle);
            this.tabControl.Controls.Add(this.tabFriendCircle);
            this.tabControl.Controls.Add(this.tabTags);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = GetLocalizedString(31868);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(403, 498);
            this.tabControl.TabIndex = 46;
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.ConsumeComboBox);
            this.tabBasic.Controls.Add(this.CategoryComboBox);
            this.tabBasic.Controls.Add(this.txtNickname);
            this.tabBasic.Controls.Add(this.lblNickname);
            this.tabBasic.Controls.Add(this.ManagerComboBox);
            this.tabBasic.Controls.Add(this.lblManager);
            this.tabBasic.Controls.Add(this.OperatorComboBox);
            this.tabBasic.Controls.Add(this.lblOperator);
            this.tabBasic.Controls.Add(this.txtContactPhone);
            this.tabBasic.Controls.Add(this.lblContactPhone);
            this.tabBasic.Controls.Add(this.lblConsume);
            this.tabBasic.Controls.Add(this.lblCategory);
            this.tabBasic.Controls.Add(this.txtName);
            this.tabBasic.Controls.Add(this.lblName);
            this.tabBasic.Controls.Add(this.txtEmail);
            this.tabBasic.Controls.Add(this.lblEmail);
            this.tabBasic.Controls.Add(this.txtCompany);
            this.tabBasic.Controls.Add(this.lblCompany);
            this.tabBasic.Controls.Add(this.BirthdayPicker);
            this.tabBasic.Controls.Add(this.lblBirthday);
            this.tabBasic.Controls.Add(this.TagComboBox);
            this.tabBasic.Controls.Add(this.lblTag);
            this.tabBasic.Controls.Add(this.OwnerComboBox);
            this.tabBasic.Controls.Add(this.lblOwner);
            this.tabBasic.Controls.Add(this.WxOwnerComboBox);
            this.tabBasic.Controls.Add(this.lblWxOwner);
            this.tabBasic.Controls.Add(this.txtAddress);
            this.tabBasic.Controls.Add(this.lblAddress);
            this.tabBasic.Controls.Add(this.txtNote);
            this.tabBasic.Controls.Add(this.lblNote);
            this.tabBasic.Controls.Add(this.txtIdNumber);
            this.tabBasic.Controls.Add(this.lblIdNumber);
            this.tabBasic.Location = new System.Drawing.Point(4, 22);
            this.tabBasic.Name = GetLocalizedString(31886);
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(395, 472);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = GetLocalizedString(31914);
            this.tabBasic.UseVisualStyleBackColor = true;
            // 
            // ConsumeComboBox
            // 
            this.ConsumeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConsumeComboBox.FormattingEnabled = true;
            this.ConsumeComboBox.Location = new System.Drawing.Point(74, 284);
            this.ConsumeComboBox.Name = GetLocalizedString(31926);
            this.ConsumeComboBox.Size = new System.Drawing.Size(280, 20);
            this.ConsumeComboBox.TabIndex = 34;
            // 
            // CategoryComboBox
            // 
            this.CategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryComboBox.FormattingEnabled = true;
            this.CategoryComboBox.Location = new System.Drawing.Point(74, 258);
            this.CategoryComboBox.Name = GetLocalizedString(31946);
            this.CategoryComboBox.Size = new System.Drawing.Size(280, 20);
            this.CategoryComboBox.TabIndex = 33;
            // 
            // txtNickname
            // 
            this.txtNickname.Location = new System.Drawing.Point(74, 390);
            this.txtNickname.Multiline = true;
            this.txtNickname.Name = GetLocalizedString(31972);
            this.txtNickname.Size = new System.Drawing.Size(280, 65);
            this.txtNickname.TabIndex = 32;
            // 
            // lblNickname
            // 
            this.lblNickname.AutoSize = true;
            this.lblNickname.Location = new System.Drawing.Point(9, 390);
            this.lblNickname.Name = GetLocalizedString(31992);
            this.lblNickname.Size = new System.Drawing.Size(35, 12);
            this.lblNickname.TabIndex = 31;
            this.lblNickname.Text = GetLocalizedString(32010);
            // 
            // ManagerComboBox
            // 
            this.ManagerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ManagerComboBox.FormattingEnabled = true;
            this.ManagerComboBox.Location = new System.Drawing.Point(74, 364);
            this.ManagerComboBox.Name = GetLocalizedString(32020);
            this.ManagerComboBox.Size = new System.Drawing.Size(280, 20);
            this.ManagerComboBox.TabIndex = 30;
            // 
            // lblManager
            // 
            this.lblManager.AutoSize = true;
            this.lblManager.Location = new System.Drawing.Point(8, 367);
            this.lblManager.Name = GetLocalizedString(32044);
            this.lblManager.Size = new System.Drawing.Size(59, 12);
            this.lblManager.TabIndex = 29;
            this.lblManager.Text = GetLocalizedString(32062);
            // 
            // OperatorComboBox
            // 
            this.OperatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OperatorComboBox.FormattingEnabled = true;
            this.OperatorComboBox.Location = new System.Drawing.Point(74, 338);
            this.OperatorComboBox.Name = GetLocalizedString(32076);
            this.OperatorComboBox.Size = new System.Drawing.Size(280, 20);
            this.OperatorComboBox.TabIndex = 28;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(9, 341);
            this.lblOperator.Name = GetLocalizedString(32098);
            this.lblOperator.Size = new System.Drawing.Size(59, 12);
            this.lblOperator.TabIndex = 27;
            this.lblOperator.Text = GetLocalizedString(32116);
            // 
            // txtContactPhone
            // 
            this.txtContactPhone.Location = new System.Drawing.Point(74, 311);
            this.txtContactPhone.Name = GetLocalizedString(32130);
            this.txtContactPhone.Size = new System.Drawing.Size(280, 21);
            this.txtContactPhone.TabIndex = 26;
            // 
            // lblContactPhone
            // 
            this.lblContactPhone.AutoSize = true;
            this.lblContactPhone.Location = new System.Drawing.Point(8, 314);
            this.lblContactPhone.Name = GetLocalizedString(32152);
            this.lblContactPhone.Size = new System.Drawing.Size(59, 12);
            this.lblContactPhone.TabIndex = 25;
            this.lblContactPhone.Text = GetLocalizedString(32170);
            // 
            // lblConsume
            // 
            this.lblConsume.AutoSize = true;
            this.lblConsume.Location = new System.Drawing.Point(9, 287);
            this.lblConsume.Name = GetLocalizedString(32184);
            this.lblConsume.Size = new System.Drawing.Size(59, 12);
            this.lblConsume.TabIndex = 23;
            this.lblConsume.Text = GetLocalizedString(32202);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(8, 260);
            this.lblCategory.Name = GetLocalizedString(32216);
            this.lblCategory.Size = new System.Drawing.Size(59, 12);
            this.lblCategory.TabIndex = 21;
            this.lblCategory.Text = GetLocalizedString(32234);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(74, 230);
            this.txtName.Name = GetLocalizedString(32248);
            this.txtName.Size = new System.Drawing.Size(280, 21);
            this.txtName.TabIndex = 20;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(9, 233);
            this.lblName.Name = GetLocalizedString(32262);
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 19;
            this.lblName.Text = GetLocalizedString(32280);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(74, 203);
            this.txtEmail.Name = GetLocalizedString(32290);
            this.txtEmail.Size = new System.Drawing.Size(280, 21);
            this.txtEmail.TabIndex = 18;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(8, 206);
            this.lblEmail.Name = GetLocalizedString(32302);
            this.lblEmail.Size = new System.Drawing.Size(23, 12);
            this.lblEmail.TabIndex = 17;
            this.lblEmail.Text = GetLocalizedString(32318);
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(74, 176);
            this.txtCompany.Name = GetLocalizedString(32328);
            this.txtCompany.Size = new System.Drawing.Size(280, 21);
            this.txtCompany.TabIndex = 16;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(9, 179);
            this.lblCompany.Name = GetLocalizedString(32348);
            this.lblCompany.Size = new System.Drawing.Size(47, 12);
            this.lblCompany.TabIndex = 15;
            this.lblCompany.Text = GetLocalizedString(32364);
            // 
            // BirthdayPicker
            // 
            this.BirthdayPicker.Location = new System.Drawing.Point(74, 149);
            this.BirthdayPicker.Name = GetLocalizedString(32376);
            this.BirthdayPicker.Size = new System.Drawing.Size(280, 21);
            this.BirthdayPicker.TabIndex = 14;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Location = new System.Drawing.Point(8, 151);
            this.lblBirthday.Name = GetLocalizedString(32400);
            this.lblBirthday.Size = new System.Drawing.Size(59, 12);
            this.lblBirthday.TabIndex = 13;
            this.lblBirthday.Text = GetLocalizedString(32416);
            // 
            // TagComboBox
            // 
            this.TagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TagComboBox.FormattingEnabled = true;
            this.TagComboBox.Location = new System.Drawing.Point(273, 123);
            this.TagComboBox.Name = GetLocalizedString(32430);
            this.TagComboBox.Size = new System.Drawing.Size(81, 20);
            this.TagComboBox.TabIndex = 12;
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(222, 126);
            this.lblTag.Name = GetLocalizedString(32444);
            this.lblTag.Size = new System.Drawing.Size(47, 12);
            this.lblTag.TabIndex = 11;
            this.lblTag.Text = GetLocalizedString(32460);
            // 
            // OwnerComboBox
            // 
            this.OwnerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OwnerComboBox.FormattingEnabled = true;
            this.OwnerComboBox.Location = new System.Drawing.Point(74, 123);
            this.OwnerComboBox.Name = GetLocalizedString(32472);
            this.OwnerComboBox.Size = new System.Drawing.Size(81, 20);
            this.OwnerComboBox.TabIndex = 10;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(9, 127);
            this.lblOwner.Name = GetLocalizedString(32486);
            this.lblOwner.Size = new System.Drawing.Size(35, 12);
            this.lblOwner.TabIndex = 9;
            this.lblOwner.Text = GetLocalizedString(32502);
            // 
            // WxOwnerComboBox
            // 
            this.WxOwnerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WxOwnerComboBox.FormattingEnabled = true;
            this.WxOwnerComboBox.Location = new System.Drawing.Point(74, 97);
            this.WxOwnerComboBox.Name = GetLocalizedString(32512);
            this.WxOwnerComboBox.Size = new System.Drawing.Size(280, 20);
            this.WxOwnerComboBox.TabIndex = 8;
            // 
            // lblWxOwner
            // 
            this.lblWxOwner.AutoSize = true;
            this.lblWxOwner.Location = new System.Drawing.Point(8, 100);
            this.lblWxOwner.Name = GetLocalizedString(32534);
            this.lblWxOwner.Size = new System.Drawing.Size(59, 12);
            this.lblWxOwner.TabIndex = 6;
            this.lblWxOwner.Text = GetLocalizedString(32550);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(74, 70);
            this.txtAddress.Name = GetLocalizedString(32564);
            this.txtAddress.Size = new System.Drawing.Size(280, 21);
            this.txtAddress.TabIndex = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(9, 73);
            this.lblAddress.Name = GetLocalizedString(32582);
            this.lblAddress.Size = new System.Drawing.Size(47, 12);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = GetLocalizedString(32598);
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(74, 43);
            this.txtNote.Name = GetLocalizedString(32610);
            this.txtNote.Size = new System.Drawing.Size(280, 21);
            this.txtNote.TabIndex = 3;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(8, 46);
            this.lblNote.Name = GetLocalizedString(31690);
            this.lblNote.Size = new System.Drawing.Size(59, 12);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = GetLocalizedString(32634);
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Location = new System.Drawing.Point(74, 16);
            this.txtIdNumber.Name = GetLocalizedString(32648);
            this.txtIdNumber.Size = new System.Drawing.Size(280, 21);
            this.txtIdNumber.TabIndex = 1;
            // 
            // lblIdNumber
            // 
            this.lblIdNumber.AutoSize = true;
            this.lblIdNumber.Location = new System.Drawing.Point(9, 19);
            this.lblIdNumber.Name = GetLocalizedString(32676);
            this.lblIdNumber.Size = new System.Drawing.Size(47, 12);
            this.lblIdNumber.TabIndex = 0;
            this.lblIdNumber.Text = GetLocalizedString(32692);
            // 
            // tabPersonal
            // 
            this.tabPersonal.Controls.Add(this.txtPurchaseAmount);
            this.tabPersonal.Controls.Add(this.lblPurchaseAmount);
            this.tabPersonal.Controls.Add(this.txtProductName);
            this.tabPersonal.Controls.Add(this.lblProductName);
            this.tabPersonal.Controls.Add(this.txtOrderNo);
            this.tabPersonal.Controls.Add(this.lblOrderNo);
            this.tabPersonal.Controls.Add(this.txtConsumeRemark);
            this.tabPersonal.Controls.Add(this.lblConsumeRemark);
            this.tabPersonal.Controls.Add(this.txtPaymentMethod);
            this.tabPersonal.Controls.Add(this.lblPaymentMethod);
            this.tabPersonal.Controls.Add(this.txtAmount);
            this.tabPersonal.Controls.Add(this.lblAmount);
            this.tabPersonal.Controls.Add(this.txtDiscount);
            this.tabPersonal.Controls.Add(this.lblDiscount);
            this.tabPersonal.Controls.Add(this.txtPayer);
            this.tabPersonal.Controls.Add(this.lblPayer);
            this.tabPersonal.Controls.Add(this.txtReceipt);
            this.tabPersonal.Controls.Add(this.lblReceipt);
            this.tabPersonal.Controls.Add(this.txtItem);
            this.tabPersonal.Controls.Add(this.lblItem);
            this.tabPersonal.Controls.Add(this.txtStoreName);
            this.tabPersonal.Controls.Add(this.lblStoreName);
            this.tabPersonal.Location = new System.Drawing.Point(4, 22);
            this.tabPersonal.Name = GetLocalizedString(32704);
            this.tabPersonal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPersonal.Size = new System.Drawing.Size(395, 472);
            this.tabPersonal.TabIndex = 1;
            this.tabPersonal.Text = GetLocalizedString(32728);
            this.tabPersonal.UseVisualStyleBackColor = true;
            // 
            // txtPurchaseAmount
            // 
            this.txtPurchaseAmount.Location = new System.Drawing.Point(121, 286);
            this.txtPurchaseAmount.Multiline = true;
            this.txtPurchaseAmount.Name = GetLocalizedString(32740);
            this.txtPurchaseAmount.Size = new System.Drawing.Size(232, 89);
            this.txtPurchaseAmount.TabIndex = 23;
            // 
            // lblPurchaseAmount
            // 
            this.lblPurchaseAmount.AutoSize = true;
            this.lblPurchaseAmount.Location = new System.Drawing.Point(9, 291);
            this.lblPurchaseAmount.Name = GetLocalizedString(32756);
            this.lblPurchaseAmount.Size = new System.Drawing.Size(59, 12);
            this.lblPurchaseAmount.TabIndex = 22;
            this.lblPurchaseAmount.Text = GetLocalizedString(32774);
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(121, 259);
            this.txtProductName.Name = GetLocalizedString(32788);
            this.txtProductName.Size = new System.Drawing.Size(232, 21);
            this.txtProductName.TabIndex = 21;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(8, 263);
            this.lblProductName.Name = GetLocalizedString(32808);
            this.lblProductName.Size = new System.Drawing.Size(95, 12);
            this.lblProductName.TabIndex = 20;
            this.lblProductName.Text = GetLocalizedString(32826);
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(121, 232);
            this.txtOrderNo.Name = GetLocalizedString(32846);
            this.txtOrderNo.Size = new System.Drawing.Size(232, 21);
            this.txtOrderNo.TabIndex = 19;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Location = new System.Drawing.Point(9, 237);
            this.lblOrderNo.Name = GetLocalizedString(32866);
            this.lblOrderNo.Size = new System.Drawing.Size(83, 12);
            this.lblOrderNo.TabIndex = 18;
            this.lblOrderNo.Text = GetLocalizedString(32884);
            // 
            // txtConsumeRemark
            // 
            this.txtConsumeRemark.Location = new System.Drawing.Point(121, 205);
            this.txtConsumeRemark.Name = GetLocalizedString(32902);
            this.txtConsumeRemark.Size = new System.Drawing.Size(232, 21);
            this.txtConsumeRemark.TabIndex = 17;
            // 
            // lblConsumeRemark
            // 
            this.lblConsumeRemark.AutoSize = true;
            this.lblConsumeRemark.Location = new System.Drawing.Point(8, 211);
            this.lblConsumeRemark.Name = GetLocalizedString(32922);
            this.lblConsumeRemark.Size = new System.Drawing.Size(95, 12);
            this.lblConsumeRemark.TabIndex = 16;
            this.lblConsumeRemark.Text = GetLocalizedString(32940);
            // 
            // txtPaymentMethod
            // 
            this.txtPaymentMethod.Location = new System.Drawing.Point(121, 178);
            this.txtPaymentMethod.Name = GetLocalizedString(32960);
            this.txtPaymentMethod.Size = new System.Drawing.Size(232, 21);
            this.txtPaymentMethod.TabIndex = 15;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.Location = new System.Drawing.Point(9, 184);
            this.lblPaymentMethod.Name = GetLocalizedString(32980);
            this.lblPaymentMethod.Size = new System.Drawing.Size(83, 12);
            this.lblPaymentMethod.TabIndex = 14;
            this.lblPaymentMethod.Text = GetLocalizedString(32998);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(121, 151);
            this.txtAmount.Name = GetLocalizedString(33016);
            this.txtAmount.Size = new System.Drawing.Size(232, 21);
            this.txtAmount.TabIndex = 13;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(8, 155);
            this.lblAmount.Name = GetLocalizedString(33038);
            this.lblAmount.Size = new System.Drawing.Size(107, 12);
            this.lblAmount.TabIndex = 12;
            this.lblAmount.Text = GetLocalizedString(33056);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(121, 124);
            this.txtDiscount.Name = GetLocalizedString(33078);
            this.txtDiscount.Size = new System.Drawing.Size(232, 21);
            this.txtDiscount.TabIndex = 11;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(9, 129);
            this.lblDiscount.Name = GetLocalizedString(33100);
            this.lblDiscount.Size = new System.Drawing.Size(95, 12);
            this.lblDiscount.TabIndex = 10;
            this.lblDiscount.Text = GetLocalizedString(33118);
            // 
            // txtPayer
            // 
            this.txtPayer.Location = new System.Drawing.Point(121, 97);
            this.txtPayer.Name = GetLocalizedString(33138);
            this.txtPayer.Size = new System.Drawing.Size(232, 21);
            this.txtPayer.TabIndex = 9;
            // 
            // lblPayer
            // 
            this.lblPayer.AutoSize = true;
            this.lblPayer.Location = new System.Drawing.Point(9, 100);
            this.lblPayer.Name = GetLocalizedString(33160);
            this.lblPayer.Size = new System.Drawing.Size(107, 12);
            this.lblPayer.TabIndex = 8;
            this.lblPayer.Text = GetLocalizedString(33178);
            // 
            // txtReceipt
            // 
            this.txtReceipt.Location = new System.Drawing.Point(121, 70);
            this.txtReceipt.Name = GetLocalizedString(33200);
            this.txtReceipt.Size = new System.Drawing.Size(232, 21);
            this.txtReceipt.TabIndex = 7;
            // 
            // lblReceipt
            // 
            this.lblReceipt.AutoSize = true;
            this.lblReceipt.Location = new System.Drawing.Point(9, 73);
            this.lblReceipt.Name = GetLocalizedString(33222);
            this.lblReceipt.Size = new System.Drawing.Size(95, 12);
            this.lblReceipt.TabIndex = 6;
            this.lblReceipt.Text = GetLocalizedString(33240);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(121, 43);
            this.txtItem.Name = GetLocalizedString(33260);
            this.txtItem.Size = new System.Drawing.Size(232, 21);
            this.txtItem.TabIndex = 5;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(9, 46);
            this.lblItem.Name = GetLocalizedString(33278);
            this.lblItem.Size = new System.Drawing.Size(59, 12);
            this.lblItem.TabIndex = 4;
            this.lblItem.Text = GetLocalizedString(33296);
            // 
            // txtStoreName
            // 
            this.txtStoreName.Location = new System.Drawing.Point(121, 16);
            this.txtStoreName.Name = GetLocalizedString(33310);
            this.txtStoreName.Size = new System.Drawing.Size(232, 21);
            this.txtStoreName.TabIndex = 3;
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.Location = new System.Drawing.Point(9, 19);
            this.lblStoreName.Name = GetLocalizedString(33334);
            this.lblStoreName.Size = new System.Drawing.Size(59, 12);
            this.lblStoreName.TabIndex = 2;
            this.lblStoreName.Text = GetLocalizedString(33352);
            // 
            // tabCircle
            // 
            this.tabCircle.Controls.Add(this.txtCircleNote);
            this.tabCircle.Controls.Add(this.lblCircleNote);
            this.tabCircle.Controls.Add(this.txtCircleTitle);
            this.tabCircle.Controls.Add(this.lblCircleTitle);
            this.tabCircle.Controls.Add(this.txtCircleSource);
            this.tabCircle.Controls.Add(this.lblCircleSource);
            this.tabCircle.Controls.Add(this.txtCircleLink);
            this.tabCircle.Controls.Add(this.lblCircleLink);
            this.tabCircle.Controls.Add(this.txtCircleAuthor);
            this.tabCircle.Controls.Add(this.lblCircleAuthor);
            this.tabCircle.Controls.Add(this.txtCircleContent);
            this.tabCircle.Controls.Add(this.lblCircleContent);
            this.tabCircle.Location = new System.Drawing.Point(4, 22);
            this.tabCircle.Name = GetLocalizedString(33366);
            this.tabCircle.Size = new System.Drawing.Size(395, 472);
            this.tabCircle.TabIndex = 2;
            this.tabCircle.Text = GetLocalizedString(33400);
            this.tabCircle.UseVisualStyleBackColor = true;
            // 
            // txtCircleNote
            // 
            this.txtCircleNote.Location = new System.Drawing.Point(110, 326);
            this.txtCircleNote.Multiline = true;
            this.txtCircleNote.Name = GetLocalizedString(33414);
            this.txtCircleNote.Size = new System.Drawing.Size(247, 54);
            this.txtCircleNote.TabIndex = 69;
            // 
            // lblCircleNote
            // 
            this.lblCircleNote.AutoSize = true;
            this.lblCircleNote.Location = new System.Drawing.Point(9, 330);
            this.lblCircleNote.Name = GetLocalizedString(33436);
            this.lblCircleNote.Size = new System.Drawing.Size(65, 12);
            this.lblCircleNote.TabIndex = 68;
            this.lblCircleNote.Text = GetLocalizedString(33454);
            // 
            // txtCircleTitle
            // 
            this.txtCircleTitle.Location = new System.Drawing.Point(110, 264);
            this.txtCircleTitle.Multiline = true;
            this.txtCircleTitle.Name = GetLocalizedString(33470);
            this.txtCircleTitle.Size = new System.Drawing.Size(247, 54);
            this.txtCircleTitle.TabIndex = 65;
            // 
            // lblCircleTitle
            // 
            this.lblCircleTitle.AutoSize = true;
            this.lblCircleTitle.Location = new System.Drawing.Point(9, 267);
            this.lblCircleTitle.Name = GetLocalizedString(33492);
            this.lblCircleTitle.Size = new System.Drawing.Size(65, 12);
            this.lblCircleTitle.TabIndex = 64;
            this.lblCircleTitle.Text = GetLocalizedString(33510);
            // 
            // txtCircleSource
            // 
            this.txtCircleSource.Location = new System.Drawing.Point(110, 202);
            this.txtCircleSource.Multiline = true;
            this.txtCircleSource.Name = GetLocalizedString(33526);
            this.txtCircleSource.Size = new System.Drawing.Size(247, 54);
            this.txtCircleSource.TabIndex = 61;
            // 
            // lblCircleSource
            // 
            this.lblCircleSource.AutoSize = true;
            this.lblCircleSource.Location = new System.Drawing.Point(9, 205);
            this.lblCircleSource.Name = GetLocalizedString(33548);
            this.lblCircleSource.Size = new System.Drawing.Size(65, 12);
            this.lblCircleSource.TabIndex = 60;
            this.lblCircleSource.Text = GetLocalizedString(33566);
            // 
            // txtCircleLink
            // 
            this.txtCircleLink.Location = new System.Drawing.Point(110, 140);
            this.txtCircleLink.Multiline = true;
            this.txtCircleLink.Name = GetLocalizedString(33582);
            this.txtCircleLink.Size = new System.Drawing.Size(247, 54);
            this.txtCircleLink.TabIndex = 57;
            // 
            // lblCircleLink
            // 
            this.lblCircleLink.AutoSize = true;
            this.lblCircleLink.Location = new System.Drawing.Point(9, 143);
            this.lblCircleLink.Name = GetLocalizedString(33602);
            this.lblCircleLink.Size = new System.Drawing.Size(83, 12);
            this.lblCircleLink.TabIndex = 56;
            this.lblCircleLink.Text = GetLocalizedString(33620);
            // 
            // txtCircleAuthor
            // 
            this.txtCircleAuthor.Location = new System.Drawing.Point(110, 78);
            this.txtCircleAuthor.Multiline = true;
            this.txtCircleAuthor.Name = GetLocalizedString(33638);
            this.txtCircleAuthor.Size = new System.Drawing.Size(247, 54);
            this.txtCircleAuthor.TabIndex = 53;
            // 
            // lblCircleAuthor
            // 
            this.lblCircleAuthor.AutoSize = true;
            this.lblCircleAuthor.Location = new System.Drawing.Point(9, 81);
            this.lblCircleAuthor.Name = GetLocalizedString(33660);
            this.lblCircleAuthor.Size = new System.Drawing.Size(95, 12);
            this.lblCircleAuthor.TabIndex = 52;
            this.lblCircleAuthor.Text = GetLocalizedString(33678);
            // 
            // txtCircleContent
            // 
            this.txtCircleContent.Location = new System.Drawing.Point(110, 16);
            this.txtCircleContent.Multiline = true;
            this.txtCircleContent.Name = GetLocalizedString(33698);
            this.txtCircleContent.Size = new System.Drawing.Size(247, 54);
            this.txtCircleContent.TabIndex = 49;
            // 
            // lblCircleContent
            // 
            this.lblCircleContent.AutoSize = true;
            this.lblCircleContent.Location = new System.Drawing.Point(9, 19);
            this.lblCircleContent.Name = GetLocalizedString(33716);
            this.lblCircleContent.Size = new System.Drawing.Size(71, 12);
            this.lblCircleContent.TabIndex = 48;
            this.lblCircleContent.Text = GetLocalizedString(33734);
            // 
            // tabFriendCircle
            // 
            this.tabFriendCircle.Controls.Add(this.txtDemandTitle);
            this.tabFriendCircle.Controls.Add(this.lblDemandTitle);
            this.tabFriendCircle.Controls.Add(this.txtDemandBudget);
            this.tabFriendCircle.Controls.Add(this.lblDemandBudget);
            this.tabFriendCircle.Controls.Add(this.txtDemandDetail);
            this.tabFriendCircle.Controls.Add(this.lblDemandDetail);
            this.tabFriendCircle.Controls.Add(this.txtDemandRemark);
            this.tabFriendCircle.Controls.Add(this.lblDemandRemark);
            this.tabFriendCircle.Controls.Add(this.txtDemandNote);
            this.tabFriendCircle.Controls.Add(this.lblDemandNote);
            this.tabFriendCircle.Location = new System.Drawing.Point(4, 22);
            this.tabFriendCircle.Name = GetLocalizedString(33750);
            this.tabFriendCircle.Size = new System.Drawing.Size(395, 472);
            this.tabFriendCircle.TabIndex = 3;
            this.tabFriendCircle.Text = GetLocalizedString(33772);
            this.tabFriendCircle.UseVisualStyleBackColor = true;
            // 
            // txtDemandTitle
            // 
            this.txtDemandTitle.Location = new System.Drawing.Point(110, 264);
            this.txtDemandTitle.Multiline = true;
            this.txtDemandTitle.Name = GetLocalizedString(33784);
            this.txtDemandTitle.Size = new System.Drawing.Size(247, 54);
            this.txtDemandTitle.TabIndex = 82;
            // 
            // lblDemandTitle
            // 
            this.lblDemandTitle.AutoSize = true;
            this.lblDemandTitle.Location = new System.Drawing.Point(9, 267);
            this.lblDemandTitle.Name = GetLocalizedString(33810);
            this.lblDemandTitle.Size = new System.Drawing.Size(65, 12);
            this.lblDemandTitle.TabIndex = 81;
            this.lblDemandTitle.Text = GetLocalizedString(33454);
            // 
            // txtDemandBudget
            // 
            this.txtDemandBudget.Location = new System.Drawing.Point(110, 202);
            this.txtDemandBudget.Multiline = true;
            this.txtDemandBudget.Name = GetLocalizedString(33828);
            this.txtDemandBudget.Size = new System.Drawing.Size(247, 54);
            this.txtDemandBudget.TabIndex = 80;
            // 
            // lblDemandBudget
            // 
            this.lblDemandBudget.AutoSize = true;
            this.lblDemandBudget.Location = new System.Drawing.Point(9, 205);
            this.lblDemandBudget.Name = GetLocalizedString(33854);
            this.lblDemandBudget.Size = new System.Drawing.Size(65, 12);
            this.lblDemandBudget.TabIndex = 79;
            this.lblDemandBudget.Text = GetLocalizedString(33510);
            // 
            // txtDemandDetail
            // 
            this.txtDemandDetail.Location = new System.Drawing.Point(110, 140);
            this.txtDemandDetail.Multiline = true;
            this.txtDemandDetail.Name = GetLocalizedString(33872);
            this.txtDemandDetail.Size = new System.Drawing.Size(247, 54);
            this.txtDemandDetail.TabIndex = 78;
            // 
            // lblDemandDetail
            // 
            this.lblDemandDetail.AutoSize = true;
            this.lblDemandDetail.Location = new System.Drawing.Point(9, 143);
            this.lblDemandDetail.Name = GetLocalizedString(33898);
            this.lblDemandDetail.Size = new System.Drawing.Size(65, 12);
            this.lblDemandDetail.TabIndex = 77;
            this.lblDemandDetail.Text = GetLocalizedString(33566);
            // 
            // txtDemandRemark
            // 
            this.txtDemandRemark.Location = new System.Drawing.Point(110, 78);
            this.txtDemandRemark.Multiline = true;
            this.txtDemandRemark.Name = GetLocalizedString(33916);
            this.txtDemandRemark.Size = new System.Drawing.Size(247, 54);
            this.txtDemandRemark.TabIndex = 76;
            // 
            // lblDemandRemark
            // 
            this.lblDemandRemark.AutoSize = true;
            this.lblDemandRemark.Location = new System.Drawing.Point(9, 81);
            this.lblDemandRemark.Name = GetLocalizedString(33932);
            this.lblDemandRemark.Size = new System.Drawing.Size(59, 12);
            this.lblDemandRemark.TabIndex = 75;
            this.lblDemandRemark.Text = GetLocalizedString(33950);
            // 
            // txtDemandNote
            // 
            this.txtDemandNote.Location = new System.Drawing.Point(110, 16);
            this.txtDemandNote.Multiline = true;
            this.txtDemandNote.Name = GetLocalizedString(33964);
            this.txtDemandNote.Size = new System.Drawing.Size(247, 54);
            this.txtDemandNote.TabIndex = 74;
            // 
            // lblDemandNote
            // 
            this.lblDemandNote.AutoSize = true;
            this.lblDemandNote.Location = new System.Drawing.Point(9, 19);
            this.lblDemandNote.Name = GetLocalizedString(33982);
            this.lblDemandNote.Size = new System.Drawing.Size(71, 12);
            this.lblDemandNote.TabIndex = 73;
            this.lblDemandNote.Text = GetLocalizedString(34000);
            // 
            // tabTags
            // 
            this.tabTags.Controls.Add(this.btnSetTags);
            this.tabTags.Controls.Add(this.flowTags);
            this.tabTags.Location = new System.Drawing.Point(4, 22);
            this.tabTags.Name = GetLocalizedString(34016);
            this.tabTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabTags.Size = new System.Drawing.Size(395, 472);
            this.tabTags.TabIndex = 4;
            this.tabTags.Text = GetLocalizedString(34034);
            this.tabTags.UseVisualStyleBackColor = true;
            // 
            // btnSetTags
            // 
            this.btnSetTags.Location = new System.Drawing.Point(6, 6);
            this.btnSetTags.Name = GetLocalizedString(34042);
            this.btnSetTags.Size = new System.Drawing.Size(75, 25);
            this.btnSetTags.TabIndex = 98;
            this.btnSetTags.Text = GetLocalizedString(34068);
            this.btnSetTags.UseVisualStyleBackColor = true;
            this.btnSetTags.Click += new System.EventHandler(this.OnSetTagsClicked);
            // 
            // flowTags
            // 
            this.flowTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowTags.BackColor = GetWhiteColor();
            this.flowTags.Location = new System.Drawing.Point(6, 36);
            this.flowTags.Name = GetLocalizedString(34080);
            this.flowTags.Size = new System.Drawing.Size(382, 282);
            this.flowTags.TabIndex = 97;
            // 
            // frmAddClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = GetWhiteColor();
            this.ClientSize = new System.Drawing.Size(419, 562);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetLocalizedString(34098);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GetLocalizedString(34126);
            this.Load += new System.EventHandler(this.frmAddClient_Load);
            this.tabControl.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.tabBasic.PerformLayout();
            this.tabPersonal.ResumeLayout(false);
            this.tabPersonal.PerformLayout();
            this.tabCircle.ResumeLayout(false);
            this.tabCircle.PerformLayout();
            this.tabFriendCircle.ResumeLayout(false);
            this.tabFriendCircle.PerformLayout();
            this.tabTags.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.ComboBox ConsumeComboBox;
        private System.Windows.Forms.ComboBox CategoryComboBox;
        private System.Windows.Forms.TextBox txtNickname;
        private System.Windows.Forms.Label lblNickname;
        private System.Windows.Forms.ComboBox ManagerComboBox;
        private System.Windows.Forms.Label lblManager;
        private System.Windows.Forms.ComboBox OperatorComboBox;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtContactPhone;
        private System.Windows.Forms.Label lblContactPhone;
        private System.Windows.Forms.Label lblConsume;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.DateTimePicker BirthdayPicker;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.ComboBox TagComboBox;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.ComboBox OwnerComboBox;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.ComboBox WxOwnerComboBox;
        private System.Windows.Forms.Label lblWxOwner;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtIdNumber;
        private System.Windows.Forms.Label lblIdNumber;
        private System.Windows.Forms.TabPage tabPersonal;
        private System.Windows.Forms.TextBox txtPurchaseAmount;
        private System.Windows.Forms.Label lblPurchaseAmount;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.TextBox txtConsumeRemark;
        private System.Windows.Forms.Label lblConsumeRemark;
        private System.Windows.Forms.TextBox txtPaymentMethod;
        private System.Windows.Forms.Label lblPaymentMethod;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtPayer;
        private System.Windows.Forms.Label lblPayer;
        private System.Windows.Forms.TextBox txtReceipt;
        private System.Windows.Forms.Label lblReceipt;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.TextBox txtStoreName;
        private System.Windows.Forms.Label lblStoreName;
        private System.Windows.Forms.TabPage tabCircle;
        private System.Windows.Forms.TextBox txtCircleNote;
        private System.Windows.Forms.Label lblCircleNote;
        private System.Windows.Forms.TextBox txtCircleTitle;
        private System.Windows.Forms.Label lblCircleTitle;
        private System.Windows.Forms.TextBox txtCircleSource;
        private System.Windows.Forms.Label lblCircleSource;
        private System.Windows.Forms.TextBox txtCircleLink;
        private System.Windows.Forms.Label lblCircleLink;
        private System.Windows.Forms.TextBox txtCircleAuthor;
        private System.Windows.Forms.Label lblCircleAuthor;
        private System.Windows.Forms.TextBox txtCircleContent;
        private System.Windows.Forms.Label lblCircleContent;
        private System.Windows.Forms.TabPage tabFriendCircle;
        private System.Windows.Forms.TextBox txtDemandTitle;
        private System.Windows.Forms.Label lblDemandTitle;
        private System.Windows.Forms.TextBox txtDemandBudget;
        private System.Windows.Forms.Label lblDemandBudget;
        private System.Windows.Forms.TextBox txtDemandDetail;
        private System.Windows.Forms.Label lblDemandDetail;
        private System.Windows.Forms.TextBox txtDemandRemark;
        private System.Windows.Forms.Label lblDemandRemark;
        private System.Windows.Forms.TextBox txtDemandNote;
        private System.Windows.Forms.Label lblDemandNote;
        private System.Windows.Forms.TabPage tabTags;
        private System.Windows.Forms.Button btnSetTags;
        private System.Windows.Forms.FlowLayoutPanel flowTags;
    }
}
