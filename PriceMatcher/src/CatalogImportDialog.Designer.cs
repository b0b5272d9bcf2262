namespace PriceMatcher
{
    partial class CatalogImportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.FileLabel = new System.Windows.Forms.Label();
            this.FileBox = new System.Windows.Forms.TextBox();
            this.FileButton = new System.Windows.Forms.Button();
            this.EncodingLabel = new System.Windows.Forms.Label();
            this.EncodingBox = new System.Windows.Forms.ComboBox();
            this.SeparatorLabel = new System.Windows.Forms.Label();
            this.SeparatorBox = new System.Windows.Forms.ComboBox();
            this.ValueBordersLabel = new System.Windows.Forms.Label();
            this.ValueBordersBox = new System.Windows.Forms.ComboBox();
            this.DecimalLabel = new System.Windows.Forms.Label();
            this.DecimalBox = new System.Windows.Forms.ComboBox();
            this.MethodLabel = new System.Windows.Forms.Label();
            this.MethodBox = new System.Windows.Forms.ComboBox();
            this.ColumnsGroup = new System.Windows.Forms.GroupBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.ComboBox();
            this.BrendLabel = new System.Windows.Forms.Label();
            this.BrendBox = new System.Windows.Forms.ComboBox();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.PriceBox = new System.Windows.Forms.ComboBox();
            this.StockLabel = new System.Windows.Forms.Label();
            this.StockBox = new System.Windows.Forms.ComboBox();
            this.ArticleLabel = new System.Windows.Forms.Label();
            this.ArticleBox = new System.Windows.Forms.ComboBox();
            this.ParentArticleLabel = new System.Windows.Forms.Label();
            this.ParentArticleBox = new System.Windows.Forms.ComboBox();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.CategoryBox = new System.Windows.Forms.ComboBox();
            this.ImageLabel = new System.Windows.Forms.Label();
            this.ImageBox = new System.Windows.Forms.ComboBox();
            this.ChildOptionsLabel = new System.Windows.Forms.Label();
            this.ChildOptionsBox = new System.Windows.Forms.ComboBox();
            this.AttributesLabel = new System.Windows.Forms.Label();
            this.AttributesBox = new System.Windows.Forms.ComboBox();
            this.AttributeValuesLabel = new System.Windows.Forms.Label();
            this.AttributeValuesBox = new System.Windows.Forms.ComboBox();
            this.PublishLabel = new System.Windows.Forms.Label();
            this.PublishBox = new System.Windows.Forms.ComboBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ImportButton = new System.Windows.Forms.Button();
            this.CancelImportButton = new System.Windows.Forms.Button();
            this.CSVOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.ColumnsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // FileLabel
            // 
            this.FileLabel.AutoSize = true;
            this.FileLabel.Location = new System.Drawing.Point(12, 15);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.TabIndex = 0;
            this.FileLabel.Text = "Файл:";
            // 
            // FileBox
            // 
            this.FileBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileBox.Location = new System.Drawing.Point(125, 12);
            this.FileBox.Name = "FileBox";
            this.FileBox.Size = new System.Drawing.Size(388, 20);
            this.FileBox.TabIndex = 1;
            this.FileBox.TextChanged += new System.EventHandler(this.FileSettings_Changed);
            // 
            // FileButton
            // 
            this.FileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FileButton.Location = new System.Drawing.Point(519, 10);
            this.FileButton.Name = "FileButton";
            this.FileButton.Size = new System.Drawing.Size(29, 23);
            this.FileButton.TabIndex = 2;
            this.FileButton.Text = "...";
            this.FileButton.UseVisualStyleBackColor = true;
            this.FileButton.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // EncodingLabel
            // 
            this.EncodingLabel.AutoSize = true;
            this.EncodingLabel.Location = new System.Drawing.Point(12, 42);
            this.EncodingLabel.Name = "EncodingLabel";
            this.EncodingLabel.TabIndex = 3;
            this.EncodingLabel.Text = "Кодировка:";
            // 
            // EncodingBox
            // 
            this.EncodingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EncodingBox.FormattingEnabled = true;
            this.EncodingBox.DisplayMember = "EncodingName";
            this.EncodingBox.Location = new System.Drawing.Point(125, 39);
            this.EncodingBox.Name = "EncodingBox";
            this.EncodingBox.Size = new System.Drawing.Size(200, 21);
            this.EncodingBox.TabIndex = 4;
            this.EncodingBox.SelectedIndexChanged += new System.EventHandler(this.FileSettings_Changed);
            // 
            // SeparatorLabel
            // 
            this.SeparatorLabel.AutoSize = true;
            this.SeparatorLabel.Location = new System.Drawing.Point(12, 69);
            this.SeparatorLabel.Name = "SeparatorLabel";
            this.SeparatorLabel.TabIndex = 5;
            this.SeparatorLabel.Text = "Разделитель:";
            // 
            // SeparatorBox
            // 
            this.SeparatorBox.FormattingEnabled = true;
            this.SeparatorBox.Items.AddRange(new object[] {
            ";",
            ",",
            "|",
            "\t"});
            this.SeparatorBox.MaxLength = 1;
            this.SeparatorBox.Text = ";";
            this.SeparatorBox.Location = new System.Drawing.Point(125, 66);
            this.SeparatorBox.Name = "SeparatorBox";
            this.SeparatorBox.Size = new System.Drawing.Size(51, 21);
            this.SeparatorBox.TabIndex = 6;
            this.SeparatorBox.TextChanged += new System.EventHandler(this.FileSettings_Changed);
            // 
            // ValueBordersLabel
            // 
            this.ValueBordersLabel.AutoSize = true;
            this.ValueBordersLabel.Location = new System.Drawing.Point(200, 69);
            this.ValueBordersLabel.Name = "ValueBordersLabel";
            this.ValueBordersLabel.TabIndex = 7;
            this.ValueBordersLabel.Text = "Ограничитель:";
            // 
            // ValueBordersBox
            // 
            this.ValueBordersBox.FormattingEnabled = true;
            this.ValueBordersBox.Items.AddRange(new object[] {
            "\"",
            "\'"});
            this.ValueBordersBox.MaxLength = 1;
            this.ValueBordersBox.Text = "\"";
            this.ValueBordersBox.Location = new System.Drawing.Point(290, 66);
            this.ValueBordersBox.Name = "ValueBordersBox";
            this.ValueBordersBox.Size = new System.Drawing.Size(51, 21);
            this.ValueBordersBox.TabIndex = 8;
            this.ValueBordersBox.TextChanged += new System.EventHandler(this.FileSettings_Changed);
            // 
            // DecimalLabel
            // 
            this.DecimalLabel.AutoSize = true;
            this.DecimalLabel.Location = new System.Drawing.Point(365, 69);
            this.DecimalLabel.Name = "DecimalLabel";
            this.DecimalLabel.TabIndex = 9;
            this.DecimalLabel.Text = "Десятичная точка:";
            // 
            // DecimalBox
            // 
            this.DecimalBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DecimalBox.FormattingEnabled = true;
            this.DecimalBox.Items.AddRange(new object[] {
            ",",
            "."});
            this.DecimalBox.Location = new System.Drawing.Point(497, 66);
            this.DecimalBox.Name = "DecimalBox";
            this.DecimalBox.Size = new System.Drawing.Size(51, 21);
            this.DecimalBox.TabIndex = 10;
            // 
            // MethodLabel
            // 
            this.MethodLabel.AutoSize = true;
            this.MethodLabel.Location = new System.Drawing.Point(12, 96);
            this.MethodLabel.Name = "MethodLabel";
            this.MethodLabel.TabIndex = 11;
            this.MethodLabel.Text = "Способ загрузки:";
            // 
            // MethodBox
            // 
            this.MethodBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MethodBox.FormattingEnabled = true;
            this.MethodBox.Items.AddRange(new object[] {
            "Добавить новые позиции и обновить имеющиеся",
            "Добавить новые позиции, обновить имеющиеся, удалить отсутствующие в файле",
            "Только добавить новые позиции",
            "Только обновить имеющиеся позиции",
            "Очистить каталог и загрузить заново"});
            this.MethodBox.Location = new System.Drawing.Point(125, 93);
            this.MethodBox.Name = "MethodBox";
            this.MethodBox.Size = new System.Drawing.Size(423, 21);
            this.MethodBox.TabIndex = 12;
            // 
            // ColumnsGroup
            // 
            this.ColumnsGroup.Controls.Add(this.NameLabel);
            this.ColumnsGroup.Controls.Add(this.NameBox);
            this.ColumnsGroup.Controls.Add(this.BrendLabel);
            this.ColumnsGroup.Controls.Add(this.BrendBox);
            this.ColumnsGroup.Controls.Add(this.PriceLabel);
            this.ColumnsGroup.Controls.Add(this.PriceBox);
            this.ColumnsGroup.Controls.Add(this.StockLabel);
            this.ColumnsGroup.Controls.Add(this.StockBox);
            this.ColumnsGroup.Controls.Add(this.ArticleLabel);
            this.ColumnsGroup.Controls.Add(this.ArticleBox);
            this.ColumnsGroup.Controls.Add(this.ParentArticleLabel);
            this.ColumnsGroup.Controls.Add(this.ParentArticleBox);
            this.ColumnsGroup.Controls.Add(this.CategoryLabel);
            this.ColumnsGroup.Controls.Add(this.CategoryBox);
            this.ColumnsGroup.Controls.Add(this.ImageLabel);
            this.ColumnsGroup.Controls.Add(this.ImageBox);
            this.ColumnsGroup.Controls.Add(this.ChildOptionsLabel);
            this.ColumnsGroup.Controls.Add(this.ChildOptionsBox);
            this.ColumnsGroup.Controls.Add(this.AttributesLabel);
            this.ColumnsGroup.Controls.Add(this.AttributesBox);
            this.ColumnsGroup.Controls.Add(this.AttributeValuesLabel);
            this.ColumnsGroup.Controls.Add(this.AttributeValuesBox);
            this.ColumnsGroup.Controls.Add(this.PublishLabel);
            this.ColumnsGroup.Controls.Add(this.PublishBox);
            this.ColumnsGroup.Location = new System.Drawing.Point(12, 124);
            this.ColumnsGroup.Name = "ColumnsGroup";
            this.ColumnsGroup.Size = new System.Drawing.Size(536, 192);
            this.ColumnsGroup.TabIndex = 13;
            this.ColumnsGroup.TabStop = false;
            this.ColumnsGroup.Text = "Столбцы файла";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(10, 25);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Наименование:";
            // 
            // NameBox
            // 
            this.NameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NameBox.FormattingEnabled = true;
            this.NameBox.Tag = "Наименование";
            this.NameBox.Location = new System.Drawing.Point(122, 22);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new System.Drawing.Size(142, 21);
            this.NameBox.TabIndex = 1;
            // 
            // BrendLabel
            // 
            this.BrendLabel.AutoSize = true;
            this.BrendLabel.Location = new System.Drawing.Point(10, 52);
            this.BrendLabel.Name = "BrendLabel";
            this.BrendLabel.TabIndex = 2;
            this.BrendLabel.Text = "Бренд:";
            // 
            // BrendBox
            // 
            this.BrendBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BrendBox.FormattingEnabled = true;
            this.BrendBox.Tag = "Бренд";
            this.BrendBox.Location = new System.Drawing.Point(122, 49);
            this.BrendBox.Name = "BrendBox";
            this.BrendBox.Size = new System.Drawing.Size(142, 21);
            this.BrendBox.TabIndex = 3;
            // 
            // PriceLabel
            // 
            this.PriceLabel.AutoSize = true;
            this.PriceLabel.Location = new System.Drawing.Point(10, 79);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.TabIndex = 4;
            this.PriceLabel.Text = "Цена:";
            // 
            // PriceBox
            // 
            this.PriceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriceBox.FormattingEnabled = true;
            this.PriceBox.Tag = "Цена";
            this.PriceBox.Location = new System.Drawing.Point(122, 76);
            this.PriceBox.Name = "PriceBox";
            this.PriceBox.Size = new System.Drawing.Size(142, 21);
            this.PriceBox.TabIndex = 5;
            // 
            // StockLabel
            // 
            this.StockLabel.AutoSize = true;
            this.StockLabel.Location = new System.Drawing.Point(10, 106);
            this.StockLabel.Name = "StockLabel";
            this.StockLabel.TabIndex = 6;
            this.StockLabel.Text = global::PriceMatcher.Properties.Resources.PM_CATALOG_IMPORT_STOCK_DISTRIBUTOR + ":";
            // 
            // StockBox
            // 
            this.StockBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StockBox.FormattingEnabled = true;
            this.StockBox.Tag = global::PriceMatcher.Properties.Resources.PM_CATALOG_IMPORT_STOCK_DISTRIBUTOR;
            this.StockBox.Location = new System.Drawing.Point(122, 103);
            this.StockBox.Name = "StockBox";
            this.StockBox.Size = new System.Drawing.Size(142, 21);
            this.StockBox.TabIndex = 7;
            // 
            // ArticleLabel
            // 
            this.ArticleLabel.AutoSize = true;
            this.ArticleLabel.Location = new System.Drawing.Point(10, 133);
            this.ArticleLabel.Name = "ArticleLabel";
            this.ArticleLabel.TabIndex = 8;
            this.ArticleLabel.Text = "Артикул:";
            // 
            // ArticleBox
            // 
            this.ArticleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArticleBox.FormattingEnabled = true;
            this.ArticleBox.Tag = "Артикул";
            this.ArticleBox.Location = new System.Drawing.Point(122, 130);
            this.ArticleBox.Name = "ArticleBox";
            this.ArticleBox.Size = new System.Drawing.Size(142, 21);
            this.ArticleBox.TabIndex = 9;
            // 
            // ParentArticleLabel
            // 
            this.ParentArticleLabel.AutoSize = true;
            this.ParentArticleLabel.Location = new System.Drawing.Point(10, 160);
            this.ParentArticleLabel.Name = "ParentArticleLabel";
            this.ParentArticleLabel.TabIndex = 10;
            this.ParentArticleLabel.Text = "Артикул родителя:";
            // 
            // ParentArticleBox
            // 
            this.ParentArticleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParentArticleBox.FormattingEnabled = true;
            this.ParentArticleBox.Tag = "Артикул родителя";
            this.ParentArticleBox.Location = new System.Drawing.Point(122, 157);
            this.ParentArticleBox.Name = "ParentArticleBox";
            this.ParentArticleBox.Size = new System.Drawing.Size(142, 21);
            this.ParentArticleBox.TabIndex = 11;
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(276, 25);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.TabIndex = 12;
            this.CategoryLabel.Text = "Категория:";
            // 
            // CategoryBox
            // 
            this.CategoryBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryBox.FormattingEnabled = true;
            this.CategoryBox.Tag = "Категория";
            this.CategoryBox.Location = new System.Drawing.Point(388, 22);
            this.CategoryBox.Name = "CategoryBox";
            this.CategoryBox.Size = new System.Drawing.Size(142, 21);
            this.CategoryBox.TabIndex = 13;
            // 
            // ImageLabel
            // 
            this.ImageLabel.AutoSize = true;
            this.ImageLabel.Location = new System.Drawing.Point(276, 52);
            this.ImageLabel.Name = "ImageLabel";
            this.ImageLabel.TabIndex = 14;
            this.ImageLabel.Text = "Картинка:";
            // 
            // ImageBox
            // 
            this.ImageBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ImageBox.FormattingEnabled = true;
            this.ImageBox.Tag = "Картинка";
            this.ImageBox.Location = new System.Drawing.Point(388, 49);
            this.ImageBox.Name = "ImageBox";
            this.ImageBox.Size = new System.Drawing.Size(142, 21);
            this.ImageBox.TabIndex = 15;
            // 
            // ChildOptionsLabel
            // 
            this.ChildOptionsLabel.AutoSize = true;
            this.ChildOptionsLabel.Location = new System.Drawing.Point(276, 79);
            this.ChildOptionsLabel.Name = "ChildOptionsLabel";
            this.ChildOptionsLabel.TabIndex = 16;
            this.ChildOptionsLabel.Text = "Опции:";
            // 
            // ChildOptionsBox
            // 
            this.ChildOptionsBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChildOptionsBox.FormattingEnabled = true;
            this.ChildOptionsBox.Tag = "Опции";
            this.ChildOptionsBox.Location = new System.Drawing.Point(388, 76);
            this.ChildOptionsBox.Name = "ChildOptionsBox";
            this.ChildOptionsBox.Size = new System.Drawing.Size(142, 21);
            this.ChildOptionsBox.TabIndex = 17;
            // 
            // AttributesLabel
            // 
            this.AttributesLabel.AutoSize = true;
            this.AttributesLabel.Location = new System.Drawing.Point(276, 106);
            this.AttributesLabel.Name = "AttributesLabel";
            this.AttributesLabel.TabIndex = 18;
            this.AttributesLabel.Text = "Атрибуты:";
            // 
            // AttributesBox
            // 
            this.AttributesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AttributesBox.FormattingEnabled = true;
            this.AttributesBox.Tag = "Атрибуты";
            this.AttributesBox.Location = new System.Drawing.Point(388, 103);
            this.AttributesBox.Name = "AttributesBox";
            this.AttributesBox.Size = new System.Drawing.Size(142, 21);
            this.AttributesBox.TabIndex = 19;
            // 
            // AttributeValuesLabel
            // 
            this.AttributeValuesLabel.AutoSize = true;
            this.AttributeValuesLabel.Location = new System.Drawing.Point(276, 133);
            this.AttributeValuesLabel.Name = "AttributeValuesLabel";
            this.AttributeValuesLabel.TabIndex = 20;
            this.AttributeValuesLabel.Text = "Значения атрибутов:";
            // 
            // AttributeValuesBox
            // 
            this.AttributeValuesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AttributeValuesBox.FormattingEnabled = true;
            this.AttributeValuesBox.Tag = "Значения атрибутов";
            this.AttributeValuesBox.Location = new System.Drawing.Point(388, 130);
            this.AttributeValuesBox.Name = "AttributeValuesBox";
            this.AttributeValuesBox.Size = new System.Drawing.Size(142, 21);
            this.AttributeValuesBox.TabIndex = 21;
            // 
            // PublishLabel
            // 
            this.PublishLabel.AutoSize = true;
            this.PublishLabel.Location = new System.Drawing.Point(276, 160);
            this.PublishLabel.Name = "PublishLabel";
            this.PublishLabel.TabIndex = 22;
            this.PublishLabel.Text = "Публикация:";
            // 
            // PublishBox
            // 
            this.PublishBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PublishBox.FormattingEnabled = true;
            this.PublishBox.Tag = "Публикация";
            this.PublishBox.Location = new System.Drawing.Point(388, 157);
            this.PublishBox.Name = "PublishBox";
            this.PublishBox.Size = new System.Drawing.Size(142, 21);
            this.PublishBox.TabIndex = 23;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(12, 331);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.TabIndex = 14;
            this.StatusLabel.Text = "";
            // 
            // ImportButton
            // 
            this.ImportButton.Location = new System.Drawing.Point(392, 326);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(75, 23);
            this.ImportButton.TabIndex = 15;
            this.ImportButton.Text = "Загрузить";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // CancelImportButton
            // 
            this.CancelImportButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelImportButton.Location = new System.Drawing.Point(473, 326);
            this.CancelImportButton.Name = "CancelImportButton";
            this.CancelImportButton.Size = new System.Drawing.Size(75, 23);
            this.CancelImportButton.TabIndex = 16;
            this.CancelImportButton.Text = "Отмена";
            this.CancelImportButton.UseVisualStyleBackColor = true;
            // 
            // CSVOpenDialog
            // 
            this.CSVOpenDialog.DefaultExt = "*.csv";
            this.CSVOpenDialog.Filter = "Файлы CSV|*.csv|Все файлы|*.*";
            // 
            // CatalogImportDialog
            // 
            this.AcceptButton = this.ImportButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelImportButton;
            this.ClientSize = new System.Drawing.Size(560, 361);
            this.Controls.Add(this.CancelImportButton);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.ColumnsGroup);
            this.Controls.Add(this.MethodBox);
            this.Controls.Add(this.MethodLabel);
            this.Controls.Add(this.DecimalBox);
            this.Controls.Add(this.DecimalLabel);
            this.Controls.Add(this.ValueBordersBox);
            this.Controls.Add(this.ValueBordersLabel);
            this.Controls.Add(this.SeparatorBox);
            this.Controls.Add(this.SeparatorLabel);
            this.Controls.Add(this.EncodingBox);
            this.Controls.Add(this.EncodingLabel);
            this.Controls.Add(this.FileButton);
            this.Controls.Add(this.FileBox);
            this.Controls.Add(this.FileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatalogImportDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Загрузка каталога из CSV-файла";
            this.Load += new System.EventHandler(this.CatalogImportDialog_Load);
            this.ColumnsGroup.ResumeLayout(false);
            this.ColumnsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label FileLabel;
        private System.Windows.Forms.TextBox FileBox;
        private System.Windows.Forms.Button FileButton;
        private System.Windows.Forms.Label EncodingLabel;
        private System.Windows.Forms.ComboBox EncodingBox;
        private System.Windows.Forms.Label SeparatorLabel;
        private System.Windows.Forms.ComboBox SeparatorBox;
        private System.Windows.Forms.Label ValueBordersLabel;
        private System.Windows.Forms.ComboBox ValueBordersBox;
        private System.Windows.Forms.Label DecimalLabel;
        private System.Windows.Forms.ComboBox DecimalBox;
        private System.Windows.Forms.Label MethodLabel;
        private System.Windows.Forms.ComboBox MethodBox;
        private System.Windows.Forms.GroupBox ColumnsGroup;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.ComboBox NameBox;
        private System.Windows.Forms.Label BrendLabel;
        private System.Windows.Forms.ComboBox BrendBox;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.ComboBox PriceBox;
        private System.Windows.Forms.Label StockLabel;
        private System.Windows.Forms.ComboBox StockBox;
        private System.Windows.Forms.Label ArticleLabel;
        private System.Windows.Forms.ComboBox ArticleBox;
        private System.Windows.Forms.Label ParentArticleLabel;
        private System.Windows.Forms.ComboBox ParentArticleBox;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.ComboBox CategoryBox;
        private System.Windows.Forms.Label ImageLabel;
        private System.Windows.Forms.ComboBox ImageBox;
        private System.Windows.Forms.Label ChildOptionsLabel;
        private System.Windows.Forms.ComboBox ChildOptionsBox;
        private System.Windows.Forms.Label AttributesLabel;
        private System.Windows.Forms.ComboBox AttributesBox;
        private System.Windows.Forms.Label AttributeValuesLabel;
        private System.Windows.Forms.ComboBox AttributeValuesBox;
        private System.Windows.Forms.Label PublishLabel;
        private System.Windows.Forms.ComboBox PublishBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.Button CancelImportButton;
        private System.Windows.Forms.OpenFileDialog CSVOpenDialog;
    }
}
