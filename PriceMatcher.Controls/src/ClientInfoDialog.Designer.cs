namespace PriceMatcher.Controls
{
    partial class ClientInfoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientInfoDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelCOIDButton = new System.Windows.Forms.Button();
            this.ClientCommentBox = new System.Windows.Forms.TextBox();
            this.ClientPanel = new System.Windows.Forms.Panel();
            this.City2Radio = new System.Windows.Forms.RadioButton();
            this.City1Radio = new System.Windows.Forms.RadioButton();
            this.rbCountry = new RegionsBox();
            this.rbCity = new RegionsBox();
            this.rbRegion = new RegionsBox();
            this.LoginBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.LoginLabel = new DevComponents.DotNetBar.LabelX();
            this.SubscribeBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SubscribeYesItem = new DevComponents.Editors.ComboItem();
            this.SubscribeNoItem = new DevComponents.Editors.ComboItem();
            this.SubscribeLabel = new DevComponents.DotNetBar.LabelX();
            this.MetroBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.MetroLabel = new DevComponents.DotNetBar.LabelX();
            this.RegionLabel = new DevComponents.DotNetBar.LabelX();
            this.CountryLabel = new DevComponents.DotNetBar.LabelX();
            this.PasswordBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.PasswordLabel = new DevComponents.DotNetBar.LabelX();
            this.ClientCommentLabel = new DevComponents.DotNetBar.LabelX();
            this.DiscountLabel = new DevComponents.DotNetBar.LabelX();
            this.ZipCodeBox = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.AddressBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.AddressLabel = new DevComponents.DotNetBar.LabelX();
            this.ZipCodeLabel = new DevComponents.DotNetBar.LabelX();
            this.CityLabel = new DevComponents.DotNetBar.LabelX();
            this.MobilePhoneBox = new PhoneBox();
            this.PhoneBox = new PhoneBox();
            this.MobilePhoneLabel = new DevComponents.DotNetBar.LabelX();
            this.PhoneLabel = new DevComponents.DotNetBar.LabelX();
            this.EMailBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.EMailLabel = new DevComponents.DotNetBar.LabelX();
            this.FatherNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.FatherNameLabel = new DevComponents.DotNetBar.LabelX();
            this.FirstNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.FirstNameLabel = new DevComponents.DotNetBar.LabelX();
            this.LastNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.LastNameLabel = new DevComponents.DotNetBar.LabelX();
            this.DiscountBox = new System.Windows.Forms.NumericUpDown();
            this.ClientFormTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiscountBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(244, 543);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelCOIDButton
            // 
            this.CancelCOIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelCOIDButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCOIDButton.Location = new System.Drawing.Point(325, 543);
            this.CancelCOIDButton.Name = "CancelCOIDButton";
            this.CancelCOIDButton.Size = new System.Drawing.Size(75, 23);
            this.CancelCOIDButton.TabIndex = 1;
            this.CancelCOIDButton.Text = "Отмена";
            this.CancelCOIDButton.UseVisualStyleBackColor = true;
            this.CancelCOIDButton.Click += new System.EventHandler(this.CancelCIDButton_Click);
            // 
            // ClientCommentBox
            // 
            this.ClientCommentBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientCommentBox.Location = new System.Drawing.Point(157, 450);
            this.ClientCommentBox.Multiline = true;
            this.ClientCommentBox.Name = "ClientCommentBox";
            this.ClientCommentBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ClientCommentBox.Size = new System.Drawing.Size(241, 78);
            this.ClientCommentBox.TabIndex = 34;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientPanel.Controls.Add(this.City2Radio);
            this.ClientPanel.Controls.Add(this.City1Radio);
            this.ClientPanel.Controls.Add(this.rbCountry);
            this.ClientPanel.Controls.Add(this.rbCity);
            this.ClientPanel.Controls.Add(this.rbRegion);
            this.ClientPanel.Controls.Add(this.LoginBox);
            this.ClientPanel.Controls.Add(this.LoginLabel);
            this.ClientPanel.Controls.Add(this.SubscribeBox);
            this.ClientPanel.Controls.Add(this.SubscribeLabel);
            this.ClientPanel.Controls.Add(this.MetroBox);
            this.ClientPanel.Controls.Add(this.MetroLabel);
            this.ClientPanel.Controls.Add(this.RegionLabel);
            this.ClientPanel.Controls.Add(this.CountryLabel);
            this.ClientPanel.Controls.Add(this.PasswordBox);
            this.ClientPanel.Controls.Add(this.PasswordLabel);
            this.ClientPanel.Controls.Add(this.ClientCommentLabel);
            this.ClientPanel.Controls.Add(this.DiscountLabel);
            this.ClientPanel.Controls.Add(this.ZipCodeBox);
            this.ClientPanel.Controls.Add(this.AddressBox);
            this.ClientPanel.Controls.Add(this.AddressLabel);
            this.ClientPanel.Controls.Add(this.ZipCodeLabel);
            this.ClientPanel.Controls.Add(this.CityLabel);
            this.ClientPanel.Controls.Add(this.MobilePhoneBox);
            this.ClientPanel.Controls.Add(this.PhoneBox);
            this.ClientPanel.Controls.Add(this.MobilePhoneLabel);
            this.ClientPanel.Controls.Add(this.PhoneLabel);
            this.ClientPanel.Controls.Add(this.EMailBox);
            this.ClientPanel.Controls.Add(this.EMailLabel);
            this.ClientPanel.Controls.Add(this.FatherNameBox);
            this.ClientPanel.Controls.Add(this.FatherNameLabel);
            this.ClientPanel.Controls.Add(this.FirstNameBox);
            this.ClientPanel.Controls.Add(this.FirstNameLabel);
            this.ClientPanel.Controls.Add(this.LastNameBox);
            this.ClientPanel.Controls.Add(this.LastNameLabel);
            this.ClientPanel.Controls.Add(this.DiscountBox);
            this.ClientPanel.Controls.Add(this.ClientCommentBox);
            this.ClientPanel.Location = new System.Drawing.Point(3, 7);
            this.ClientPanel.Name = "ClientPanel";
            this.ClientPanel.Size = new System.Drawing.Size(402, 530);
            this.ClientPanel.TabIndex = 6;
            // 
            // City2Radio
            // 
            this.City2Radio.AutoSize = true;
            this.City2Radio.Location = new System.Drawing.Point(226, 243);
            this.City2Radio.Name = "City2Radio";
            this.City2Radio.Size = new System.Drawing.Size(111, 17);
            this.City2Radio.TabIndex = 19;
            this.City2Radio.TabStop = true;
            this.City2Radio.Text = "Санкт-Петербург";
            this.City2Radio.UseVisualStyleBackColor = true;
            this.City2Radio.CheckedChanged += new System.EventHandler(this.City2Radio_CheckedChanged);
            // 
            // City1Radio
            // 
            this.City1Radio.AutoSize = true;
            this.City1Radio.Location = new System.Drawing.Point(156, 243);
            this.City1Radio.Name = "City1Radio";
            this.City1Radio.Size = new System.Drawing.Size(64, 17);
            this.City1Radio.TabIndex = 18;
            this.City1Radio.TabStop = true;
            this.City1Radio.Text = "Москва";
            this.City1Radio.UseVisualStyleBackColor = true;
            this.City1Radio.CheckedChanged += new System.EventHandler(this.City1Radio_CheckedChanged);
            // 
            // rbCountry
            // 
            this.rbCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rbCountry.Location = new System.Drawing.Point(156, 161);
            this.rbCountry.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCountry.Name = "rbCountry";
            this.rbCountry.OnChangeValue = null;
            this.rbCountry.Size = new System.Drawing.Size(241, 23);
            this.rbCountry.TabIndex = 13;
            // 
            // rbCity
            // 
            this.rbCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rbCity.Location = new System.Drawing.Point(156, 265);
            this.rbCity.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCity.Name = "rbCity";
            this.rbCity.OnChangeValue = null;
            this.rbCity.Size = new System.Drawing.Size(241, 23);
            this.rbCity.TabIndex = 20;
            // 
            // rbRegion
            // 
            this.rbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rbRegion.Location = new System.Drawing.Point(156, 214);
            this.rbRegion.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbRegion.Name = "rbRegion";
            this.rbRegion.OnChangeValue = null;
            this.rbRegion.Size = new System.Drawing.Size(241, 21);
            this.rbRegion.TabIndex = 17;
            // 
            // LoginBox
            // 
            this.LoginBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginBox.BackColor = System.Drawing.Color.White;
            this.LoginBox.Border.Class = "TextBoxBorder";
            this.LoginBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LoginBox.ForeColor = System.Drawing.Color.Black;
            this.LoginBox.Location = new System.Drawing.Point(157, 372);
            this.LoginBox.Name = "LoginBox";
            this.LoginBox.Size = new System.Drawing.Size(241, 20);
            this.LoginBox.TabIndex = 28;
            this.LoginBox.Enter += new System.EventHandler(this.LoginBox_Enter);
            // 
            // LoginLabel
            // 
            this.LoginLabel.BackColor = System.Drawing.Color.Transparent;
            this.LoginLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LoginLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.LoginLabel.Location = new System.Drawing.Point(4, 369);
            this.LoginLabel.Name = "LoginLabel";
            this.LoginLabel.Size = new System.Drawing.Size(147, 23);
            this.LoginLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientFormTooltip.SetSuperTooltip(this.LoginLabel, new DevComponents.DotNetBar.SuperTooltipInfo("Новый логин клиента на сайте", "", "При вводе нового логина не забудьте указать пароль", PriceMatcher.Controls.Properties.Resources.warning16x16, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.LoginLabel.TabIndex = 27;
            this.LoginLabel.Text = "Новый логин (?):";
            this.LoginLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // SubscribeBox
            // 
            this.SubscribeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SubscribeBox.DisplayMember = "Text";
            this.SubscribeBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SubscribeBox.FormattingEnabled = true;
            this.SubscribeBox.ItemHeight = 14;
            this.SubscribeBox.Items.AddRange(new object[] {
            this.SubscribeYesItem,
            this.SubscribeNoItem});
            this.SubscribeBox.Location = new System.Drawing.Point(157, 346);
            this.SubscribeBox.Name = "SubscribeBox";
            this.SubscribeBox.Size = new System.Drawing.Size(240, 20);
            this.SubscribeBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SubscribeBox.TabIndex = 26;
            // 
            // SubscribeYesItem
            // 
            this.SubscribeYesItem.Text = "Да";
            // 
            // SubscribeNoItem
            // 
            this.SubscribeNoItem.Text = "Нет";
            // 
            // SubscribeLabel
            // 
            this.SubscribeLabel.BackColor = System.Drawing.Color.Transparent;
            this.SubscribeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SubscribeLabel.Location = new System.Drawing.Point(2, 343);
            this.SubscribeLabel.Name = "SubscribeLabel";
            this.SubscribeLabel.Size = new System.Drawing.Size(147, 23);
            this.SubscribeLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SubscribeLabel.TabIndex = 25;
            this.SubscribeLabel.Text = "Получать рассылку:";
            this.SubscribeLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // MetroBox
            // 
            this.MetroBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MetroBox.BackColor = System.Drawing.Color.White;
            this.MetroBox.Border.Class = "TextBoxBorder";
            this.MetroBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MetroBox.ForeColor = System.Drawing.Color.Black;
            this.MetroBox.Location = new System.Drawing.Point(157, 320);
            this.MetroBox.Name = "MetroBox";
            this.MetroBox.Size = new System.Drawing.Size(240, 20);
            this.MetroBox.TabIndex = 24;
            // 
            // MetroLabel
            // 
            this.MetroLabel.BackColor = System.Drawing.Color.Transparent;
            this.MetroLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MetroLabel.Location = new System.Drawing.Point(4, 317);
            this.MetroLabel.Name = "MetroLabel";
            this.MetroLabel.Size = new System.Drawing.Size(147, 23);
            this.MetroLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MetroLabel.TabIndex = 23;
            this.MetroLabel.Text = "Станция метро:";
            this.MetroLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // RegionLabel
            // 
            this.RegionLabel.BackColor = System.Drawing.Color.Transparent;
            this.RegionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.RegionLabel.Location = new System.Drawing.Point(2, 213);
            this.RegionLabel.Name = "RegionLabel";
            this.RegionLabel.Size = new System.Drawing.Size(149, 23);
            this.RegionLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.RegionLabel.TabIndex = 16;
            this.RegionLabel.Text = "Область, край, республика:";
            this.RegionLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // CountryLabel
            // 
            this.CountryLabel.BackColor = System.Drawing.Color.Transparent;
            this.CountryLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CountryLabel.Location = new System.Drawing.Point(4, 161);
            this.CountryLabel.Name = "CountryLabel";
            this.CountryLabel.Size = new System.Drawing.Size(147, 23);
            this.CountryLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CountryLabel.TabIndex = 12;
            this.CountryLabel.Text = "Страна:";
            this.CountryLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // PasswordBox
            // 
            this.PasswordBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PasswordBox.BackColor = System.Drawing.Color.White;
            this.PasswordBox.Border.Class = "TextBoxBorder";
            this.PasswordBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PasswordBox.ForeColor = System.Drawing.Color.Black;
            this.PasswordBox.Location = new System.Drawing.Point(157, 398);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size(241, 20);
            this.PasswordBox.TabIndex = 30;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PasswordLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.PasswordLabel.Location = new System.Drawing.Point(4, 395);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(147, 23);
            this.PasswordLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientFormTooltip.SetSuperTooltip(this.PasswordLabel, new DevComponents.DotNetBar.SuperTooltipInfo("Новый пароль клиента на сайте", "", "При вводе нового пароля не забудьте указать логин", PriceMatcher.Controls.Properties.Resources.warning16x16, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.PasswordLabel.TabIndex = 29;
            this.PasswordLabel.Text = "Новый пароль (?):";
            this.PasswordLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ClientCommentLabel
            // 
            this.ClientCommentLabel.BackColor = System.Drawing.Color.Transparent;
            this.ClientCommentLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientCommentLabel.Location = new System.Drawing.Point(4, 448);
            this.ClientCommentLabel.Name = "ClientCommentLabel";
            this.ClientCommentLabel.Size = new System.Drawing.Size(147, 23);
            this.ClientCommentLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientCommentLabel.TabIndex = 33;
            this.ClientCommentLabel.Text = "Комментарий:";
            this.ClientCommentLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // DiscountLabel
            // 
            this.DiscountLabel.BackColor = System.Drawing.Color.Transparent;
            this.DiscountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DiscountLabel.Location = new System.Drawing.Point(4, 421);
            this.DiscountLabel.Name = "DiscountLabel";
            this.DiscountLabel.Size = new System.Drawing.Size(147, 23);
            this.DiscountLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DiscountLabel.TabIndex = 31;
            this.DiscountLabel.Text = "Скидка, %:";
            this.DiscountLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ZipCodeBox
            // 
            this.ZipCodeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ZipCodeBox.BackgroundStyle.Class = "TextBoxBorder";
            this.ZipCodeBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ZipCodeBox.ButtonClear.Visible = true;
            this.ZipCodeBox.HidePromptOnLeave = true;
            this.ZipCodeBox.Location = new System.Drawing.Point(157, 190);
            this.ZipCodeBox.Mask = "999999";
            this.ZipCodeBox.Name = "ZipCodeBox";
            this.ZipCodeBox.Size = new System.Drawing.Size(240, 19);
            this.ZipCodeBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ZipCodeBox.TabIndex = 15;
            this.ZipCodeBox.Text = "";
            // 
            // AddressBox
            // 
            this.AddressBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressBox.BackColor = System.Drawing.Color.White;
            this.AddressBox.Border.Class = "TextBoxBorder";
            this.AddressBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AddressBox.ForeColor = System.Drawing.Color.Black;
            this.AddressBox.Location = new System.Drawing.Point(157, 294);
            this.AddressBox.Name = "AddressBox";
            this.AddressBox.Size = new System.Drawing.Size(240, 20);
            this.AddressBox.TabIndex = 22;
            this.AddressBox.Enter += new System.EventHandler(this.AddressBox_Enter);
            // 
            // AddressLabel
            // 
            this.AddressLabel.BackColor = System.Drawing.Color.Transparent;
            this.AddressLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AddressLabel.Location = new System.Drawing.Point(2, 291);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(147, 23);
            this.AddressLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.AddressLabel.TabIndex = 21;
            this.AddressLabel.Text = "Адрес:";
            this.AddressLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ZipCodeLabel
            // 
            this.ZipCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ZipCodeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ZipCodeLabel.Location = new System.Drawing.Point(4, 186);
            this.ZipCodeLabel.Name = "ZipCodeLabel";
            this.ZipCodeLabel.Size = new System.Drawing.Size(147, 23);
            this.ZipCodeLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ZipCodeLabel.TabIndex = 14;
            this.ZipCodeLabel.Text = "Индекс:";
            this.ZipCodeLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // CityLabel
            // 
            this.CityLabel.BackColor = System.Drawing.Color.Transparent;
            this.CityLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CityLabel.Location = new System.Drawing.Point(2, 265);
            this.CityLabel.Name = "CityLabel";
            this.CityLabel.Size = new System.Drawing.Size(147, 23);
            this.CityLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CityLabel.TabIndex = 18;
            this.CityLabel.Text = "Город:";
            this.CityLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // MobilePhoneBox
            // 
            this.MobilePhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MobilePhoneBox.Location = new System.Drawing.Point(158, 135);
            this.MobilePhoneBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MobilePhoneBox.Name = "MobilePhoneBox";
            this.MobilePhoneBox.ReadOnly = false;
            this.MobilePhoneBox.Size = new System.Drawing.Size(239, 23);
            this.MobilePhoneBox.TabIndex = 11;
            // 
            // PhoneBox
            // 
            this.PhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PhoneBox.Location = new System.Drawing.Point(158, 106);
            this.PhoneBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PhoneBox.Name = "PhoneBox";
            this.PhoneBox.ReadOnly = false;
            this.PhoneBox.Size = new System.Drawing.Size(239, 23);
            this.PhoneBox.TabIndex = 9;
            // 
            // MobilePhoneLabel
            // 
            this.MobilePhoneLabel.BackColor = System.Drawing.Color.Transparent;
            this.MobilePhoneLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MobilePhoneLabel.Location = new System.Drawing.Point(5, 135);
            this.MobilePhoneLabel.Name = "MobilePhoneLabel";
            this.MobilePhoneLabel.Size = new System.Drawing.Size(147, 23);
            this.MobilePhoneLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MobilePhoneLabel.TabIndex = 10;
            this.MobilePhoneLabel.Text = "Мобильный:";
            this.MobilePhoneLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.BackColor = System.Drawing.Color.Transparent;
            this.PhoneLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PhoneLabel.Location = new System.Drawing.Point(3, 106);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(149, 23);
            this.PhoneLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PhoneLabel.TabIndex = 8;
            this.PhoneLabel.Text = "Телефон:";
            this.PhoneLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // EMailBox
            // 
            this.EMailBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EMailBox.BackColor = System.Drawing.Color.White;
            this.EMailBox.Border.Class = "TextBoxBorder";
            this.EMailBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EMailBox.ForeColor = System.Drawing.Color.Black;
            this.EMailBox.Location = new System.Drawing.Point(158, 81);
            this.EMailBox.Name = "EMailBox";
            this.EMailBox.Size = new System.Drawing.Size(239, 20);
            this.EMailBox.TabIndex = 7;
            this.EMailBox.Enter += new System.EventHandler(this.EMailBox_Enter);
            // 
            // EMailLabel
            // 
            this.EMailLabel.BackColor = System.Drawing.Color.Transparent;
            this.EMailLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EMailLabel.Location = new System.Drawing.Point(5, 78);
            this.EMailLabel.Name = "EMailLabel";
            this.EMailLabel.Size = new System.Drawing.Size(147, 23);
            this.EMailLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.EMailLabel.TabIndex = 6;
            this.EMailLabel.Text = "E-mail:";
            this.EMailLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // FatherNameBox
            // 
            this.FatherNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FatherNameBox.BackColor = System.Drawing.Color.White;
            this.FatherNameBox.Border.Class = "TextBoxBorder";
            this.FatherNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FatherNameBox.ForeColor = System.Drawing.Color.Black;
            this.FatherNameBox.Location = new System.Drawing.Point(157, 55);
            this.FatherNameBox.Name = "FatherNameBox";
            this.FatherNameBox.Size = new System.Drawing.Size(240, 20);
            this.FatherNameBox.TabIndex = 5;
            this.FatherNameBox.Enter += new System.EventHandler(this.FatherNameBox_Enter);
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.FatherNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FatherNameLabel.Location = new System.Drawing.Point(5, 52);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(147, 23);
            this.FatherNameLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FatherNameLabel.TabIndex = 4;
            this.FatherNameLabel.Text = "Отчество:";
            this.FatherNameLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // FirstNameBox
            // 
            this.FirstNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FirstNameBox.BackColor = System.Drawing.Color.White;
            this.FirstNameBox.Border.Class = "TextBoxBorder";
            this.FirstNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FirstNameBox.ForeColor = System.Drawing.Color.Black;
            this.FirstNameBox.Location = new System.Drawing.Point(157, 29);
            this.FirstNameBox.Name = "FirstNameBox";
            this.FirstNameBox.Size = new System.Drawing.Size(240, 20);
            this.FirstNameBox.TabIndex = 3;
            this.FirstNameBox.Enter += new System.EventHandler(this.FirstNameBox_Enter);
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.FirstNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FirstNameLabel.Location = new System.Drawing.Point(5, 26);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(147, 23);
            this.FirstNameLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FirstNameLabel.TabIndex = 2;
            this.FirstNameLabel.Text = "Имя:";
            this.FirstNameLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LastNameBox
            // 
            this.LastNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LastNameBox.BackColor = System.Drawing.Color.White;
            this.LastNameBox.Border.Class = "TextBoxBorder";
            this.LastNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LastNameBox.ForeColor = System.Drawing.Color.Black;
            this.LastNameBox.Location = new System.Drawing.Point(157, 3);
            this.LastNameBox.Name = "LastNameBox";
            this.LastNameBox.Size = new System.Drawing.Size(240, 20);
            this.LastNameBox.TabIndex = 1;
            this.LastNameBox.Enter += new System.EventHandler(this.LastNameBox_Enter);
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.LastNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LastNameLabel.Location = new System.Drawing.Point(5, 0);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(147, 23);
            this.LastNameLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.LastNameLabel.TabIndex = 0;
            this.LastNameLabel.Text = "Фамилия:";
            this.LastNameLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // DiscountBox
            // 
            this.DiscountBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DiscountBox.Location = new System.Drawing.Point(157, 424);
            this.DiscountBox.Name = "DiscountBox";
            this.DiscountBox.Size = new System.Drawing.Size(241, 20);
            this.DiscountBox.TabIndex = 32;
            // 
            // ClientFormTooltip
            // 
            this.ClientFormTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ClientInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCOIDButton;
            this.ClientSize = new System.Drawing.Size(406, 570);
            this.Controls.Add(this.ClientPanel);
            this.Controls.Add(this.CancelCOIDButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(422, 609);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(422, 609);
            this.Name = "ClientInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Информация о клиенте";
            this.Load += new System.EventHandler(this.ClientInfoDialog_Load);
            this.ClientPanel.ResumeLayout(false);
            this.ClientPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiscountBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelCOIDButton;
        private System.Windows.Forms.TextBox ClientCommentBox;
        private System.Windows.Forms.Panel ClientPanel;
        private System.Windows.Forms.NumericUpDown DiscountBox;
        private PhoneBox MobilePhoneBox;
        private PhoneBox PhoneBox;
        private DevComponents.DotNetBar.LabelX MobilePhoneLabel;
        private DevComponents.DotNetBar.LabelX PhoneLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX EMailBox;
        private DevComponents.DotNetBar.LabelX EMailLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX FatherNameBox;
        private DevComponents.DotNetBar.LabelX FatherNameLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX FirstNameBox;
        private DevComponents.DotNetBar.LabelX FirstNameLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX LastNameBox;
        private DevComponents.DotNetBar.LabelX LastNameLabel;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv ZipCodeBox;
        private DevComponents.DotNetBar.Controls.TextBoxX AddressBox;
        private DevComponents.DotNetBar.LabelX AddressLabel;
        private DevComponents.DotNetBar.LabelX ZipCodeLabel;
        private DevComponents.DotNetBar.LabelX CityLabel;
        private DevComponents.DotNetBar.LabelX ClientCommentLabel;
        private DevComponents.DotNetBar.LabelX DiscountLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX PasswordBox;
        private DevComponents.DotNetBar.LabelX PasswordLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx SubscribeBox;
        private DevComponents.Editors.ComboItem SubscribeYesItem;
        private DevComponents.Editors.ComboItem SubscribeNoItem;
        private DevComponents.DotNetBar.LabelX SubscribeLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX MetroBox;
        private DevComponents.DotNetBar.LabelX MetroLabel;
        private DevComponents.DotNetBar.LabelX RegionLabel;
        private DevComponents.DotNetBar.LabelX CountryLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX LoginBox;
        private DevComponents.DotNetBar.LabelX LoginLabel;
        private DevComponents.DotNetBar.SuperTooltip ClientFormTooltip;
        private RegionsBox rbCountry;
        private RegionsBox rbCity;
        private RegionsBox rbRegion;
        private System.Windows.Forms.RadioButton City2Radio;
        private System.Windows.Forms.RadioButton City1Radio;
    }
}
