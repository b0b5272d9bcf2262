namespace PriceMatcher
{
	partial class AddProductDialog
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductDialog));
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelACPButton = new System.Windows.Forms.Button();
			this.AddProductLabel = new System.Windows.Forms.Label();
			this.NewProductGroup = new System.Windows.Forms.GroupBox();
			this.AutoupdateCheck = new System.Windows.Forms.CheckBox();
			this.AutonameTesterCheck = new System.Windows.Forms.CheckBox();
			this.AutonameVolumeBox = new System.Windows.Forms.ComboBox();
			this.AutonameKindBox = new System.Windows.Forms.ComboBox();
			this.UnisexRadio = new System.Windows.Forms.RadioButton();
			this.WomenRadio = new System.Windows.Forms.RadioButton();
			this.MenRadio = new System.Windows.Forms.RadioButton();
			this.RefreshBox = new System.Windows.Forms.PictureBox();
			this.PictureBox = new System.Windows.Forms.TextBox();
			this.PictureLabel = new System.Windows.Forms.Label();
			this.VolumeBox = new System.Windows.Forms.TextBox();
			this.VolumeLabel = new System.Windows.Forms.Label();
			this.MainIDBox = new System.Windows.Forms.TextBox();
			this.MainIDLabel = new System.Windows.Forms.Label();
			this.CurrencyBox = new System.Windows.Forms.TextBox();
			this.CurrencyLabel = new System.Windows.Forms.Label();
			this.AttributesBox = new System.Windows.Forms.TextBox();
			this.AttributesLabel = new System.Windows.Forms.Label();
			this.AttributeValuesBox = new System.Windows.Forms.TextBox();
			this.AttributeValues = new System.Windows.Forms.Label();
			this.ProductPublishBox = new System.Windows.Forms.TextBox();
			this.ProductPublishLabel = new System.Windows.Forms.Label();
			this.ChildOptionsBox = new System.Windows.Forms.TextBox();
			this.ChildOptionsLabel = new System.Windows.Forms.Label();
			this.ParentArticleBox = new System.Windows.Forms.ComboBox();
			this.ParentArticleLabel = new System.Windows.Forms.Label();
			this.ArticleLabel = new System.Windows.Forms.Label();
			this.ArticleBox = new System.Windows.Forms.TextBox();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.StockLabel = new System.Windows.Forms.Label();
			this.StockBox = new System.Windows.Forms.NumericUpDown();
			this.PriceBox = new System.Windows.Forms.TextBox();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.BrendBox = new System.Windows.Forms.ComboBox();
			this.BrendLabel = new System.Windows.Forms.Label();
			this.CategoryLabel = new System.Windows.Forms.Label();
			this.SetCategoryFlagsButton = new System.Windows.Forms.Button();
			this.CategoryBox = new System.Windows.Forms.ComboBox();
			this.NewProductGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RefreshBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StockBox)).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(412, 277);
			this.OKButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(100, 28);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "Добавить";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelACPButton
			// 
			this.CancelACPButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelACPButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelACPButton.Location = new System.Drawing.Point(520, 277);
			this.CancelACPButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.CancelACPButton.Name = "CancelACPButton";
			this.CancelACPButton.Size = new System.Drawing.Size(100, 28);
			this.CancelACPButton.TabIndex = 1;
			this.CancelACPButton.Text = "Отмена";
			this.CancelACPButton.UseVisualStyleBackColor = true;
			this.CancelACPButton.Click += new System.EventHandler(this.CancelACPButton_Click);
			// 
			// AddProductLabel
			// 
			this.AddProductLabel.AutoSize = true;
			this.AddProductLabel.Location = new System.Drawing.Point(16, 11);
			this.AddProductLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AddProductLabel.Name = "AddProductLabel";
			this.AddProductLabel.Size = new System.Drawing.Size(337, 17);
			this.AddProductLabel.TabIndex = 2;
			this.AddProductLabel.Text = "Заполните информацию о добавляемой позиции:";
			// 
			// NewProductGroup
			// 
			this.NewProductGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.NewProductGroup.Controls.Add(this.AutoupdateCheck);
			this.NewProductGroup.Controls.Add(this.AutonameTesterCheck);
			this.NewProductGroup.Controls.Add(this.AutonameVolumeBox);
			this.NewProductGroup.Controls.Add(this.AutonameKindBox);
			this.NewProductGroup.Controls.Add(this.UnisexRadio);
			this.NewProductGroup.Controls.Add(this.WomenRadio);
			this.NewProductGroup.Controls.Add(this.MenRadio);
			this.NewProductGroup.Controls.Add(this.RefreshBox);
			this.NewProductGroup.Controls.Add(this.PictureBox);
			this.NewProductGroup.Controls.Add(this.PictureLabel);
			this.NewProductGroup.Controls.Add(this.VolumeBox);
			this.NewProductGroup.Controls.Add(this.VolumeLabel);
			this.NewProductGroup.Controls.Add(this.MainIDBox);
			this.NewProductGroup.Controls.Add(this.MainIDLabel);
			this.NewProductGroup.Controls.Add(this.CurrencyBox);
			this.NewProductGroup.Controls.Add(this.CurrencyLabel);
			this.NewProductGroup.Controls.Add(this.AttributesBox);
			this.NewProductGroup.Controls.Add(this.AttributesLabel);
			this.NewProductGroup.Controls.Add(this.AttributeValuesBox);
			this.NewProductGroup.Controls.Add(this.AttributeValues);
			this.NewProductGroup.Controls.Add(this.ProductPublishBox);
			this.NewProductGroup.Controls.Add(this.ProductPublishLabel);
			this.NewProductGroup.Controls.Add(this.ChildOptionsBox);
			this.NewProductGroup.Controls.Add(this.ChildOptionsLabel);
			this.NewProductGroup.Controls.Add(this.ParentArticleBox);
			this.NewProductGroup.Controls.Add(this.ParentArticleLabel);
			this.NewProductGroup.Controls.Add(this.ArticleLabel);
			this.NewProductGroup.Controls.Add(this.ArticleBox);
			this.NewProductGroup.Controls.Add(this.NameBox);
			this.NewProductGroup.Controls.Add(this.StockLabel);
			this.NewProductGroup.Controls.Add(this.StockBox);
			this.NewProductGroup.Controls.Add(this.PriceBox);
			this.NewProductGroup.Controls.Add(this.PriceLabel);
			this.NewProductGroup.Controls.Add(this.NameLabel);
			this.NewProductGroup.Controls.Add(this.BrendBox);
			this.NewProductGroup.Controls.Add(this.BrendLabel);
			this.NewProductGroup.Controls.Add(this.CategoryLabel);
			this.NewProductGroup.Location = new System.Drawing.Point(20, 31);
			this.NewProductGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.NewProductGroup.Name = "NewProductGroup";
			this.NewProductGroup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.NewProductGroup.Size = new System.Drawing.Size(600, 239);
			this.NewProductGroup.TabIndex = 3;
			this.NewProductGroup.TabStop = false;
			// 
			// AutoupdateCheck
			// 
			this.AutoupdateCheck.AutoSize = true;
			this.AutoupdateCheck.Location = new System.Drawing.Point(12, 197);
			this.AutoupdateCheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AutoupdateCheck.Name = "AutoupdateCheck";
			this.AutoupdateCheck.Size = new System.Drawing.Size(150, 21);
			this.AutoupdateCheck.TabIndex = 10;
			this.AutoupdateCheck.Text = "Автоконтроль цен";
			this.AutoupdateCheck.UseVisualStyleBackColor = true;
			// 
			// AutonameTesterCheck
			// 
			this.AutonameTesterCheck.AutoSize = true;
			this.AutonameTesterCheck.Location = new System.Drawing.Point(505, 92);
			this.AutonameTesterCheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AutonameTesterCheck.Name = "AutonameTesterCheck";
			this.AutonameTesterCheck.Size = new System.Drawing.Size(77, 21);
			this.AutonameTesterCheck.TabIndex = 4;
			this.AutonameTesterCheck.Text = "Тестер";
			this.AutonameTesterCheck.UseVisualStyleBackColor = true;
			this.AutonameTesterCheck.Visible = false;
			this.AutonameTesterCheck.CheckedChanged += new System.EventHandler(this.AutonameTesterCheck_CheckedChanged);
			// 
			// AutonameVolumeBox
			// 
			this.AutonameVolumeBox.DropDownHeight = 300;
			this.AutonameVolumeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AutonameVolumeBox.DropDownWidth = 85;
			this.AutonameVolumeBox.FormattingEnabled = true;
			this.AutonameVolumeBox.IntegralHeight = false;
			this.AutonameVolumeBox.Items.AddRange(new object[] {
			"[Объем]",
			"200мл",
			"150мл",
			"150г",
			"125мл",
			"100мл",
			"90мл",
			"75мл",
			"75г",
			"60мл",
			"50мл",
			"45мл",
			"40мл",
			"35мл",
			"30мл",
			"25мл",
			"20мл",
			"15мл",
			"10мл",
			"7,5мл",
			"7мл"});
			this.AutonameVolumeBox.Location = new System.Drawing.Point(384, 90);
			this.AutonameVolumeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AutonameVolumeBox.Name = "AutonameVolumeBox";
			this.AutonameVolumeBox.Size = new System.Drawing.Size(112, 24);
			this.AutonameVolumeBox.TabIndex = 3;
			this.AutonameVolumeBox.Visible = false;
			this.AutonameVolumeBox.SelectedIndexChanged += new System.EventHandler(this.AutonameVolumeBox_SelectedIndexChanged);
			// 
			// AutonameKindBox
			// 
			this.AutonameKindBox.DropDownHeight = 300;
			this.AutonameKindBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AutonameKindBox.DropDownWidth = 179;
			this.AutonameKindBox.FormattingEnabled = true;
			this.AutonameKindBox.IntegralHeight = false;
			this.AutonameKindBox.Items.AddRange(new object[] {
			"[Вид]",
			"туалетная вода (edt)",
			"парфюмированная вода (edp)",
			"одеколон (edc, odc)",
			"духи (parfum)",
			"дезодорант (deo)",
			"дезодорант твердый (deo-stick)",
			"дезодорант ролик (deo-roll)",
			"гель для душа (sh\\gel, shower gel)",
			"лосьон для тела (b\\l, b\\lotion)",
			"бальзам после бритья (a\\sh\\balm)",
			"лосьон после бритья (a\\sh\\lotion)",
			"свеча (candle) ",
			"мыло (soap)",
			"набор ()",
			"винтаж ()"});
			this.AutonameKindBox.Location = new System.Drawing.Point(137, 90);
			this.AutonameKindBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AutonameKindBox.Name = "AutonameKindBox";
			this.AutonameKindBox.Size = new System.Drawing.Size(237, 24);
			this.AutonameKindBox.TabIndex = 2;
			this.AutonameKindBox.Visible = false;
			this.AutonameKindBox.SelectedIndexChanged += new System.EventHandler(this.AutonameKindBox_SelectedIndexChanged);
			// 
			// UnisexRadio
			// 
			this.UnisexRadio.AutoSize = true;
			this.UnisexRadio.Location = new System.Drawing.Point(249, 124);
			this.UnisexRadio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.UnisexRadio.Name = "UnisexRadio";
			this.UnisexRadio.Size = new System.Drawing.Size(38, 21);
			this.UnisexRadio.TabIndex = 8;
			this.UnisexRadio.TabStop = true;
			this.UnisexRadio.Text = "У";
			this.UnisexRadio.UseVisualStyleBackColor = true;
			this.UnisexRadio.Visible = false;
			// 
			// WomenRadio
			// 
			this.WomenRadio.AutoSize = true;
			this.WomenRadio.Location = new System.Drawing.Point(193, 124);
			this.WomenRadio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.WomenRadio.Name = "WomenRadio";
			this.WomenRadio.Size = new System.Drawing.Size(42, 21);
			this.WomenRadio.TabIndex = 7;
			this.WomenRadio.TabStop = true;
			this.WomenRadio.Text = "Ж";
			this.WomenRadio.UseVisualStyleBackColor = true;
			this.WomenRadio.Visible = false;
			// 
			// MenRadio
			// 
			this.MenRadio.AutoSize = true;
			this.MenRadio.Location = new System.Drawing.Point(137, 124);
			this.MenRadio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MenRadio.Name = "MenRadio";
			this.MenRadio.Size = new System.Drawing.Size(40, 21);
			this.MenRadio.TabIndex = 6;
			this.MenRadio.TabStop = true;
			this.MenRadio.Text = "М";
			this.MenRadio.UseVisualStyleBackColor = true;
			this.MenRadio.Visible = false;
			// 
			// RefreshBox
			// 
			this.RefreshBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RefreshBox.Image = global::PriceMatcher.Properties.Resources.refresh16x16;
			this.RefreshBox.Location = new System.Drawing.Point(605, 186);
			this.RefreshBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.RefreshBox.Name = "RefreshBox";
			this.RefreshBox.Size = new System.Drawing.Size(16, 16);
			this.RefreshBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.RefreshBox.TabIndex = 25;
			this.RefreshBox.TabStop = false;
			this.RefreshBox.Visible = false;
			this.RefreshBox.Click += new System.EventHandler(this.RefreshBox_Click);
			// 
			// PictureBox
			// 
			this.PictureBox.Location = new System.Drawing.Point(748, 220);
			this.PictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.PictureBox.Name = "PictureBox";
			this.PictureBox.ReadOnly = true;
			this.PictureBox.Size = new System.Drawing.Size(177, 22);
			this.PictureBox.TabIndex = 12;
			this.PictureBox.Visible = false;
			// 
			// PictureLabel
			// 
			this.PictureLabel.AutoSize = true;
			this.PictureLabel.Location = new System.Drawing.Point(599, 224);
			this.PictureLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.PictureLabel.Name = "PictureLabel";
			this.PictureLabel.Size = new System.Drawing.Size(75, 17);
			this.PictureLabel.TabIndex = 23;
			this.PictureLabel.Text = "Картинка:";
			this.PictureLabel.Visible = false;
			// 
			// AttributesBox
			// 
			this.AttributesBox.Location = new System.Drawing.Point(748, 119);
			this.AttributesBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AttributesBox.Name = "AttributesBox";
			this.AttributesBox.ReadOnly = true;
			this.AttributesBox.Size = new System.Drawing.Size(177, 22);
			this.AttributesBox.TabIndex = 9;
			this.AttributesBox.Visible = false;
			// 
			// AttributesLabel
			// 
			this.AttributesLabel.AutoSize = true;
			this.AttributesLabel.Location = new System.Drawing.Point(599, 123);
			this.AttributesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AttributesLabel.Name = "AttributesLabel";
			this.AttributesLabel.Size = new System.Drawing.Size(76, 17);
			this.AttributesLabel.TabIndex = 21;
			this.AttributesLabel.Text = "Атрибуты:";
			this.AttributesLabel.Visible = false;
			// 
			// CurrencyBox
			// 
			this.CurrencyBox.Location = new System.Drawing.Point(748, 119);
			this.CurrencyBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.CurrencyBox.Name = "CurrencyBox";
			this.CurrencyBox.ReadOnly = true;
			this.CurrencyBox.Size = new System.Drawing.Size(177, 22);
			this.CurrencyBox.TabIndex = 9;
			this.CurrencyBox.Visible = false;
			// 
			// CurrencyLabel
			// 
			this.CurrencyLabel.AutoSize = true;
			this.CurrencyLabel.Location = new System.Drawing.Point(599, 123);
			this.CurrencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.CurrencyLabel.Name = "CurrencyLabel";
			this.CurrencyLabel.Size = new System.Drawing.Size(76, 17);
			this.CurrencyLabel.TabIndex = 21;
			this.CurrencyLabel.Text = "Валюта:";
			this.CurrencyLabel.Visible = false;
			// 
			// AttributeValuesBox
			// 
			this.AttributeValuesBox.Location = new System.Drawing.Point(748, 153);
			this.AttributeValuesBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AttributeValuesBox.Name = "AttributeValuesBox";
			this.AttributeValuesBox.ReadOnly = true;
			this.AttributeValuesBox.Size = new System.Drawing.Size(177, 22);
			this.AttributeValuesBox.TabIndex = 10;
			this.AttributeValuesBox.Visible = false;
			// 
			// AttributeValues
			// 
			this.AttributeValues.AutoSize = true;
			this.AttributeValues.Location = new System.Drawing.Point(599, 156);
			this.AttributeValues.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AttributeValues.Name = "AttributeValues";
			this.AttributeValues.Size = new System.Drawing.Size(142, 17);
			this.AttributeValues.TabIndex = 19;
			this.AttributeValues.Text = "Значения атрибута:";
			this.AttributeValues.Visible = false;
			// 
			// MainIDBox
			// 
			this.MainIDBox.Location = new System.Drawing.Point(748, 153);
			this.MainIDBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MainIDBox.Name = "MainIDBox";
			this.MainIDBox.ReadOnly = true;
			this.MainIDBox.Size = new System.Drawing.Size(177, 22);
			this.MainIDBox.TabIndex = 10;
			this.MainIDBox.Visible = false;
			// 
			// MainIDLabel
			// 
			this.MainIDLabel.AutoSize = true;
			this.MainIDLabel.Location = new System.Drawing.Point(599, 156);
			this.MainIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.MainIDLabel.Name = "MainIDLabel";
			this.MainIDLabel.Size = new System.Drawing.Size(142, 17);
			this.MainIDLabel.TabIndex = 19;
			this.MainIDLabel.Text = "ID основного товара:";
			this.MainIDLabel.Visible = false;
			// 
			// ProductPublishBox
			// 
			this.ProductPublishBox.Location = new System.Drawing.Point(748, 186);
			this.ProductPublishBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ProductPublishBox.Name = "ProductPublishBox";
			this.ProductPublishBox.ReadOnly = true;
			this.ProductPublishBox.Size = new System.Drawing.Size(177, 22);
			this.ProductPublishBox.TabIndex = 11;
			this.ProductPublishBox.Visible = false;
			// 
			// ProductPublishLabel
			// 
			this.ProductPublishLabel.AutoSize = true;
			this.ProductPublishLabel.Location = new System.Drawing.Point(599, 190);
			this.ProductPublishLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ProductPublishLabel.Name = "ProductPublishLabel";
			this.ProductPublishLabel.Size = new System.Drawing.Size(92, 17);
			this.ProductPublishLabel.TabIndex = 17;
			this.ProductPublishLabel.Text = "Публикация:";
			this.ProductPublishLabel.Visible = false;
			// 
			// ChildOptionsBox
			// 
			this.ChildOptionsBox.Location = new System.Drawing.Point(748, 86);
			this.ChildOptionsBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ChildOptionsBox.Name = "ChildOptionsBox";
			this.ChildOptionsBox.ReadOnly = true;
			this.ChildOptionsBox.Size = new System.Drawing.Size(177, 22);
			this.ChildOptionsBox.TabIndex = 8;
			this.ChildOptionsBox.Visible = false;
			// 
			// ChildOptionsLabel
			// 
			this.ChildOptionsLabel.AutoSize = true;
			this.ChildOptionsLabel.Location = new System.Drawing.Point(599, 90);
			this.ChildOptionsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ChildOptionsLabel.Name = "ChildOptionsLabel";
			this.ChildOptionsLabel.Size = new System.Drawing.Size(123, 17);
			this.ChildOptionsLabel.TabIndex = 15;
			this.ChildOptionsLabel.Text = "Дочерние опции:";
			this.ChildOptionsLabel.Visible = false;
			// 
			// VolumeBox
			// 
			this.VolumeBox.Location = new System.Drawing.Point(748, 86);
			this.VolumeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.VolumeBox.Name = "VolumeBox";
			this.VolumeBox.ReadOnly = true;
			this.VolumeBox.Size = new System.Drawing.Size(177, 22);
			this.VolumeBox.TabIndex = 8;
			this.VolumeBox.Visible = false;
			// 
			// VolumeLabel
			// 
			this.VolumeLabel.AutoSize = true;
			this.VolumeLabel.Location = new System.Drawing.Point(599, 90);
			this.VolumeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.VolumeLabel.Name = "VolumeLabel";
			this.VolumeLabel.Size = new System.Drawing.Size(123, 17);
			this.VolumeLabel.TabIndex = 15;
			this.VolumeLabel.Text = "Объем (мл или гр):";
			this.VolumeLabel.Visible = false;
			// 
			// ParentArticleBox
			// 
			this.ParentArticleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ParentArticleBox.FormattingEnabled = true;
			this.ParentArticleBox.Location = new System.Drawing.Point(137, 57);
			this.ParentArticleBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ParentArticleBox.Name = "ParentArticleBox";
			this.ParentArticleBox.Size = new System.Drawing.Size(449, 24);
			this.ParentArticleBox.TabIndex = 1;
			this.ParentArticleBox.SelectedIndexChanged += new System.EventHandler(this.ParentLabelBox_SelectedIndexChanged);
			// 
			// ParentArticleLabel
			// 
			this.ParentArticleLabel.AutoSize = true;
			this.ParentArticleLabel.Location = new System.Drawing.Point(8, 60);
			this.ParentArticleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ParentArticleLabel.Name = "ParentArticleLabel";
			this.ParentArticleLabel.Size = new System.Drawing.Size(75, 17);
			this.ParentArticleLabel.TabIndex = 13;
			this.ParentArticleLabel.Text = "Родитель:";
			// 
			// ArticleLabel
			// 
			this.ArticleLabel.AutoSize = true;
			this.ArticleLabel.Location = new System.Drawing.Point(257, 198);
			this.ArticleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ArticleLabel.Name = "ArticleLabel";
			this.ArticleLabel.Size = new System.Drawing.Size(66, 17);
			this.ArticleLabel.TabIndex = 12;
			this.ArticleLabel.Text = "Артикул:";
			// 
			// ArticleBox
			// 
			this.ArticleBox.Location = new System.Drawing.Point(333, 194);
			this.ArticleBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ArticleBox.Name = "ArticleBox";
			this.ArticleBox.Size = new System.Drawing.Size(252, 22);
			this.ArticleBox.TabIndex = 13;
			// 
			// NameBox
			// 
			this.NameBox.Location = new System.Drawing.Point(137, 90);
			this.NameBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(449, 22);
			this.NameBox.TabIndex = 5;
			this.NameBox.TextChanged += new System.EventHandler(this.NameBox_TextChanged);
			// 
			// StockLabel
			// 
			this.StockLabel.AutoSize = true;
			this.StockLabel.Location = new System.Drawing.Point(673, 20);
			this.StockLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.StockLabel.Name = "StockLabel";
			this.StockLabel.Size = new System.Drawing.Size(90, 17);
			this.StockLabel.TabIndex = 9;
			this.StockLabel.Text = "Количество:";
			this.StockLabel.Visible = false;
			// 
			// StockBox
			// 
			this.StockBox.Location = new System.Drawing.Point(603, 18);
			this.StockBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.StockBox.Maximum = new decimal(new int[] {
			1410065407,
			2,
			0,
			0});
			this.StockBox.Name = "StockBox";
			this.StockBox.Size = new System.Drawing.Size(332, 22);
			this.StockBox.TabIndex = 6;
			this.StockBox.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.StockBox.Visible = false;
			// 
			// PriceBox
			// 
			this.PriceBox.Location = new System.Drawing.Point(137, 159);
			this.PriceBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.PriceBox.Name = "PriceBox";
			this.PriceBox.Size = new System.Drawing.Size(449, 22);
			this.PriceBox.TabIndex = 9;
			this.PriceBox.Text = "1";
			// 
			// PriceLabel
			// 
			this.PriceLabel.AutoSize = true;
			this.PriceLabel.Location = new System.Drawing.Point(8, 162);
			this.PriceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(98, 17);
			this.PriceLabel.TabIndex = 6;
			this.PriceLabel.Text = "Стоимость, $:";
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(8, 94);
			this.NameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(110, 17);
			this.NameLabel.TabIndex = 4;
			this.NameLabel.Text = "Наименование:";
			// 
			// BrendBox
			// 
			this.BrendBox.DropDownHeight = 300;
			this.BrendBox.FormattingEnabled = true;
			this.BrendBox.IntegralHeight = false;
			this.BrendBox.Location = new System.Drawing.Point(137, 23);
			this.BrendBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.BrendBox.Name = "BrendBox";
			this.BrendBox.Size = new System.Drawing.Size(449, 24);
			this.BrendBox.TabIndex = 0;
			this.BrendBox.TextChanged += new System.EventHandler(this.BrendBox_TextChanged);
			// 
			// BrendLabel
			// 
			this.BrendLabel.AutoSize = true;
			this.BrendLabel.Location = new System.Drawing.Point(8, 27);
			this.BrendLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.BrendLabel.Name = "BrendLabel";
			this.BrendLabel.Size = new System.Drawing.Size(53, 17);
			this.BrendLabel.TabIndex = 2;
			this.BrendLabel.Text = "Бренд:";
			// 
			// CategoryLabel
			// 
			this.CategoryLabel.AutoSize = true;
			this.CategoryLabel.Location = new System.Drawing.Point(8, 127);
			this.CategoryLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.CategoryLabel.Name = "CategoryLabel";
			this.CategoryLabel.Size = new System.Drawing.Size(81, 17);
			this.CategoryLabel.TabIndex = 0;
			this.CategoryLabel.Text = "Категория:";
			this.CategoryLabel.Visible = false;
			// 
			// SetCategoryFlagsButton
			// 
			this.SetCategoryFlagsButton.Location = new System.Drawing.Point(855, 10);
			this.SetCategoryFlagsButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.SetCategoryFlagsButton.Name = "SetCategoryFlagsButton";
			this.SetCategoryFlagsButton.Size = new System.Drawing.Size(100, 28);
			this.SetCategoryFlagsButton.TabIndex = 1;
			this.SetCategoryFlagsButton.Text = "М-Ж-У-Н-В";
			this.SetCategoryFlagsButton.UseVisualStyleBackColor = true;
			this.SetCategoryFlagsButton.Visible = false;
			this.SetCategoryFlagsButton.Click += new System.EventHandler(this.SetCategoryFlagsButton_Click);
			// 
			// CategoryBox
			// 
			this.CategoryBox.FormattingEnabled = true;
			this.CategoryBox.Location = new System.Drawing.Point(623, 10);
			this.CategoryBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.CategoryBox.Name = "CategoryBox";
			this.CategoryBox.Size = new System.Drawing.Size(223, 24);
			this.CategoryBox.TabIndex = 0;
			this.CategoryBox.Visible = false;
			// 
			// AddProductDialog
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelACPButton;
			this.ClientSize = new System.Drawing.Size(620, 294);
			this.Controls.Add(this.SetCategoryFlagsButton);
			this.Controls.Add(this.NewProductGroup);
			this.Controls.Add(this.AddProductLabel);
			this.Controls.Add(this.CancelACPButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CategoryBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(638, 341);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(638, 341);
			this.Name = "AddProductDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Добавление позиции в каталог";
			this.Load += new System.EventHandler(this.AddCatalogProductDialog_Load);
			this.NewProductGroup.ResumeLayout(false);
			this.NewProductGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RefreshBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StockBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelACPButton;
		private System.Windows.Forms.Label AddProductLabel;
		private System.Windows.Forms.GroupBox NewProductGroup;
		private System.Windows.Forms.ComboBox CategoryBox;
		private System.Windows.Forms.Label CategoryLabel;
		private System.Windows.Forms.Label StockLabel;
		private System.Windows.Forms.NumericUpDown StockBox;
		private System.Windows.Forms.TextBox PriceBox;
		private System.Windows.Forms.Label PriceLabel;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.ComboBox BrendBox;
		private System.Windows.Forms.Label BrendLabel;
		private System.Windows.Forms.Label ArticleLabel;
		private System.Windows.Forms.TextBox ArticleBox;
		private System.Windows.Forms.TextBox NameBox;
		private System.Windows.Forms.ComboBox ParentArticleBox;
		private System.Windows.Forms.Label ParentArticleLabel;
		private System.Windows.Forms.TextBox ChildOptionsBox;
		private System.Windows.Forms.Label ChildOptionsLabel;
		private System.Windows.Forms.TextBox VolumeBox;
		private System.Windows.Forms.Label VolumeLabel;
		private System.Windows.Forms.TextBox MainIDBox;
		private System.Windows.Forms.Label MainIDLabel;
		private System.Windows.Forms.TextBox CurrencyBox;
		private System.Windows.Forms.Label CurrencyLabel;
		private System.Windows.Forms.TextBox AttributesBox;
		private System.Windows.Forms.Label AttributesLabel;
		private System.Windows.Forms.TextBox AttributeValuesBox;
		private System.Windows.Forms.Label AttributeValues;
		private System.Windows.Forms.TextBox ProductPublishBox;
		private System.Windows.Forms.Label ProductPublishLabel;
		private System.Windows.Forms.TextBox PictureBox;
		private System.Windows.Forms.Label PictureLabel;
		private System.Windows.Forms.PictureBox RefreshBox;
		private System.Windows.Forms.Button SetCategoryFlagsButton;
		private System.Windows.Forms.RadioButton UnisexRadio;
		private System.Windows.Forms.RadioButton WomenRadio;
		private System.Windows.Forms.RadioButton MenRadio;
		private System.Windows.Forms.CheckBox AutonameTesterCheck;
		private System.Windows.Forms.ComboBox AutonameVolumeBox;
		private System.Windows.Forms.ComboBox AutonameKindBox;
		private System.Windows.Forms.CheckBox AutoupdateCheck;
	}
}
