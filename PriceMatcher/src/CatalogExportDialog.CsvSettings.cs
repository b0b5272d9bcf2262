/*
 * Positions and sets defaults for the CSV column checkboxes, the separator choices and the Excel
 * tab controls, and wires their change handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.Editors;
using FENVINEX.Basement;

namespace PriceMatcher
{
  public partial class CatalogExportDialog : RestorableForm  {

        #region Код (C#), разбитый на конструктор

        /// <summary>
        /// Every control field must already be constructed before this runs, because each statement
        /// uses those fields.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // SeasonWordBox
            // 
            this.SeasonWordBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SeasonWordBox.Location = new System.Drawing.Point(587, 38);
            this.SeasonWordBox.Name = "SeasonWordBox";
            this.SeasonWordBox.Size = new System.Drawing.Size(75, 15);
            this.SeasonWordBox.TabIndex = 47;
            this.SeasonWordBox.Visible = false;
            // 
            // CountryBox
            // 
            this.CountryBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CountryBox.Location = new System.Drawing.Point(587, 22);
            this.CountryBox.Name = "CountryBox";
            this.CountryBox.Size = new System.Drawing.Size(75, 15);
            this.CountryBox.TabIndex = 45;
            this.CountryBox.Visible = false;
            // 
            // WarehouseBox
            // 
            this.WarehouseBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WarehouseBox.Location = new System.Drawing.Point(587, 6);
            this.WarehouseBox.Name = "WarehouseBox";
            this.WarehouseBox.Size = new System.Drawing.Size(75, 15);
            this.WarehouseBox.TabIndex = 43;
            this.WarehouseBox.Visible = false;
            // 
            // CurrencyCheck
            // 
            this.CurrencyCheck.AutoSize = true;
            this.CurrencyCheck.Checked = true;
            this.CurrencyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CurrencyCheck.Location = new System.Drawing.Point(319, 260);
            this.CurrencyCheck.Name = "CurrencyCheck";
            this.CurrencyCheck.Size = new System.Drawing.Size(67, 17);
            this.CurrencyCheck.TabIndex = 52;
            this.CurrencyCheck.Text = "Валюта:";
            this.CurrencyCheck.Visible = false;
            // 
            // LoadIndex1Check
            // 
            this.LoadIndex1Check.AutoSize = true;
            this.LoadIndex1Check.Checked = true;
            this.LoadIndex1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LoadIndex1Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LoadIndex1Check.Location = new System.Drawing.Point(510, 70);
            this.LoadIndex1Check.Name = "LoadIndex1Check";
            this.LoadIndex1Check.Size = new System.Drawing.Size(69, 14);
            this.LoadIndex1Check.TabIndex = 50;
            this.LoadIndex1Check.Text = "Инд.нагр-ки1:";
            this.LoadIndex1Check.Visible = false;
            // 
            // DistributorCheck
            // 
            this.DistributorCheck.AutoSize = true;
            this.DistributorCheck.Checked = true;
            this.DistributorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DistributorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DistributorCheck.Location = new System.Drawing.Point(510, 54);
            this.DistributorCheck.Name = "DistributorCheck";
            this.DistributorCheck.Size = new System.Drawing.Size(63, 14);
            this.DistributorCheck.TabIndex = 48;
            this.DistributorCheck.Text = "Поставщик:";
            this.DistributorCheck.Visible = false;
            // 
            // SeasonWordCheck
            // 
            this.SeasonWordCheck.AutoSize = true;
            this.SeasonWordCheck.Checked = true;
            this.SeasonWordCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SeasonWordCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SeasonWordCheck.Location = new System.Drawing.Point(510, 38);
            this.SeasonWordCheck.Name = "SeasonWordCheck";
            this.SeasonWordCheck.Size = new System.Drawing.Size(46, 14);
            this.SeasonWordCheck.TabIndex = 46;
            this.SeasonWordCheck.Text = "Сезон:";
            this.SeasonWordCheck.Visible = false;
            // 
            // CountryCheck
            // 
            this.CountryCheck.AutoSize = true;
            this.CountryCheck.Checked = true;
            this.CountryCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CountryCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CountryCheck.Location = new System.Drawing.Point(510, 22);
            this.CountryCheck.Name = "CountryCheck";
            this.CountryCheck.Size = new System.Drawing.Size(49, 14);
            this.CountryCheck.TabIndex = 44;
            this.CountryCheck.Text = "Страна:";
            this.CountryCheck.Visible = false;
            // 
            // WarehouseCheck
            // 
            this.WarehouseCheck.AutoSize = true;
            this.WarehouseCheck.Checked = true;
            this.WarehouseCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.WarehouseCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WarehouseCheck.Location = new System.Drawing.Point(510, 6);
            this.WarehouseCheck.Name = "WarehouseCheck";
            this.WarehouseCheck.Size = new System.Drawing.Size(46, 14);
            this.WarehouseCheck.TabIndex = 42;
            this.WarehouseCheck.Text = "Склад:";
            this.WarehouseCheck.Visible = false;
            // 
            // PictureBox
            // 
            this.PictureBox.Location = new System.Drawing.Point(421, 284);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.ReadOnly = true;
            this.PictureBox.Size = new System.Drawing.Size(85, 20);
            this.PictureBox.TabIndex = 17;
            // 
            // ProductPublishBox
            // 
            this.ProductPublishBox.Location = new System.Drawing.Point(421, 206);
            this.ProductPublishBox.Name = "ProductPublishBox";
            this.ProductPublishBox.Size = new System.Drawing.Size(85, 20);
            this.ProductPublishBox.TabIndex = 29;
            // 
            // AttributeValuesBox
            // 
            this.AttributeValuesBox.Location = new System.Drawing.Point(421, 258);
            this.AttributeValuesBox.Name = "AttributeValuesBox";
            this.AttributeValuesBox.Size = new System.Drawing.Size(85, 20);
            this.AttributeValuesBox.TabIndex = 27;
            // 
            // AttributesBox
            // 
            this.AttributesBox.Location = new System.Drawing.Point(421, 232);
            this.AttributesBox.Name = "AttributesBox";
            this.AttributesBox.Size = new System.Drawing.Size(85, 20);
            this.AttributesBox.TabIndex = 25;
            // 
            // LCurrencyBox
            // 
            this.LCurrencyBox.Location = new System.Drawing.Point(421, 258);
            this.LCurrencyBox.Name = "LCurrencyBox";
            this.LCurrencyBox.Size = new System.Drawing.Size(85, 20);
            this.LCurrencyBox.TabIndex = 27;
            this.LCurrencyBox.Visible = false;
            // 
            // MainIDBox
            // 
            this.MainIDBox.Location = new System.Drawing.Point(421, 232);
            this.MainIDBox.Name = "MainIDBox";
            this.MainIDBox.Size = new System.Drawing.Size(85, 20);
            this.MainIDBox.TabIndex = 25;
            this.MainIDBox.Visible = false;
            // 
            // ChildOptionsBox
            // 
            this.ChildOptionsBox.Location = new System.Drawing.Point(421, 311);
            this.ChildOptionsBox.Name = "ChildOptionsBox";
            this.ChildOptionsBox.Size = new System.Drawing.Size(85, 20);
            this.ChildOptionsBox.TabIndex = 23;
            this.ChildOptionsBox.Visible = false;
            // 
            // LVolumeBox
            // 
            this.LVolumeBox.Location = new System.Drawing.Point(421, 311);
            this.LVolumeBox.Name = "LVolumeBox";
            this.LVolumeBox.Size = new System.Drawing.Size(85, 20);
            this.LVolumeBox.TabIndex = 23;
            this.LVolumeBox.Visible = false;
            // 
            // ParentArticleBox
            // 
            this.ParentArticleBox.Location = new System.Drawing.Point(421, 152);
            this.ParentArticleBox.Name = "ParentArticleBox";
            this.ParentArticleBox.Size = new System.Drawing.Size(85, 20);
            this.ParentArticleBox.TabIndex = 21;
            // 
            // PictureCheck
            // 
            this.PictureCheck.AutoSize = true;
            this.PictureCheck.Location = new System.Drawing.Point(319, 286);
            this.PictureCheck.Name = "PictureCheck";
            this.PictureCheck.Size = new System.Drawing.Size(77, 17);
            this.PictureCheck.TabIndex = 16;
            this.PictureCheck.Text = "Картинка:";
            this.PictureCheck.UseVisualStyleBackColor = true;
            this.PictureCheck.CheckedChanged += new System.EventHandler(this.PictureCheck_CheckedChanged);
            // 
            // ArticleBox
            // 
            this.ArticleBox.Location = new System.Drawing.Point(421, 127);
            this.ArticleBox.Name = "ArticleBox";
            this.ArticleBox.Size = new System.Drawing.Size(85, 20);
            this.ArticleBox.TabIndex = 15;
            // 
            // StockBox
            // 
            this.StockBox.Location = new System.Drawing.Point(421, 179);
            this.StockBox.Name = "StockBox";
            this.StockBox.Size = new System.Drawing.Size(85, 20);
            this.StockBox.TabIndex = 13;
            // 
            // PriceBox
            // 
            this.PriceBox.Location = new System.Drawing.Point(421, 101);
            this.PriceBox.Name = "PriceBox";
            this.PriceBox.Size = new System.Drawing.Size(85, 20);
            this.PriceBox.TabIndex = 11;
            // 
            // ProductNameBox
            // 
            this.ProductNameBox.Location = new System.Drawing.Point(421, 74);
            this.ProductNameBox.Name = "ProductNameBox";
            this.ProductNameBox.Size = new System.Drawing.Size(85, 20);
            this.ProductNameBox.TabIndex = 9;
            // 
            // BrendBox
            // 
            this.BrendBox.Location = new System.Drawing.Point(421, 48);
            this.BrendBox.Name = "BrendBox";
            this.BrendBox.Size = new System.Drawing.Size(85, 20);
            this.BrendBox.TabIndex = 7;
            // 
            // CategoryBox
            // 
            this.CategoryBox.Location = new System.Drawing.Point(421, 23);
            this.CategoryBox.Name = "CategoryBox";
            this.CategoryBox.Size = new System.Drawing.Size(85, 20);
            this.CategoryBox.TabIndex = 19;
            // 
            // OrderLabel
            // 
            this.OrderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderLabel.AutoSize = true;
            this.OrderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OrderLabel.Location = new System.Drawing.Point(314, 3);
            this.OrderLabel.Name = "OrderLabel";
            this.OrderLabel.Size = new System.Drawing.Size(180, 13);
            this.OrderLabel.TabIndex = 78;
            this.OrderLabel.Text = "Наименования столбцов в файле:";
            // 
            // DecimalBox
            // 
            this.DecimalBox.FormattingEnabled = true;
            this.DecimalBox.Items.AddRange(new object[] {
            ",",
            "."});
            this.DecimalBox.Location = new System.Drawing.Point(127, 174);
            this.DecimalBox.MaxLength = 1;
            this.DecimalBox.Name = "DecimalBox";
            this.DecimalBox.Size = new System.Drawing.Size(51, 21);
            this.DecimalBox.TabIndex = 5;
            // 
            // DecimalLabel
            // 
            this.DecimalLabel.AutoSize = true;
            this.DecimalLabel.Location = new System.Drawing.Point(19, 177);
            this.DecimalLabel.Name = "DecimalLabel";
            this.DecimalLabel.Size = new System.Drawing.Size(102, 13);
            this.DecimalLabel.TabIndex = 75;
            this.DecimalLabel.Text = "Десятичная точка:";
            // 
            // ProductPublishCheck
            // 
            this.ProductPublishCheck.AutoSize = true;
            this.ProductPublishCheck.Checked = true;
            this.ProductPublishCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProductPublishCheck.Location = new System.Drawing.Point(319, 208);
            this.ProductPublishCheck.Name = "ProductPublishCheck";
            this.ProductPublishCheck.Size = new System.Drawing.Size(90, 17);
            this.ProductPublishCheck.TabIndex = 28;
            this.ProductPublishCheck.Text = "Публикация:";
            this.ProductPublishCheck.CheckedChanged += new System.EventHandler(this.ProductPublishCheck_CheckedChanged);
            // 
            // AttributeValuesCheck
            // 
            this.AttributeValuesCheck.AutoSize = true;
            this.AttributeValuesCheck.Checked = true;
            this.AttributeValuesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AttributeValuesCheck.Location = new System.Drawing.Point(319, 260);
            this.AttributeValuesCheck.Name = "AttributeValuesCheck";
            this.AttributeValuesCheck.Size = new System.Drawing.Size(97, 17);
            this.AttributeValuesCheck.TabIndex = 26;
            this.AttributeValuesCheck.Text = "Знач-я атриб.:";
            this.AttributeValuesCheck.CheckedChanged += new System.EventHandler(this.AttributeValuesCheck_CheckedChanged);
            // 
            // AttributesCheck
            // 
            this.AttributesCheck.AutoSize = true;
            this.AttributesCheck.Checked = true;
            this.AttributesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AttributesCheck.Location = new System.Drawing.Point(319, 234);
            this.AttributesCheck.Name = "AttributesCheck";
            this.AttributesCheck.Size = new System.Drawing.Size(77, 17);
            this.AttributesCheck.TabIndex = 24;
            this.AttributesCheck.Text = "Атрибуты:";
            this.AttributesCheck.CheckedChanged += new System.EventHandler(this.AttributesCheck_CheckedChanged);
            // 
            // LCurrencyCheck
            // 
            this.LCurrencyCheck.AutoSize = true;
            this.LCurrencyCheck.Checked = true;
            this.LCurrencyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LCurrencyCheck.Location = new System.Drawing.Point(319, 260);
            this.LCurrencyCheck.Name = "LCurrencyCheck";
            this.LCurrencyCheck.Size = new System.Drawing.Size(97, 17);
            this.LCurrencyCheck.TabIndex = 26;
            this.LCurrencyCheck.Text = "Валюта:";
            this.LCurrencyCheck.CheckedChanged += new System.EventHandler(this.LCurrencyCheck_CheckedChanged);
            // 
            // MainIDCheck
            // 
            this.MainIDCheck.AutoSize = true;
            this.MainIDCheck.Checked = true;
            this.MainIDCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MainIDCheck.Location = new System.Drawing.Point(319, 234);
            this.MainIDCheck.Name = "MainIDCheck";
            this.MainIDCheck.Size = new System.Drawing.Size(77, 17);
            this.MainIDCheck.TabIndex = 24;
            this.MainIDCheck.Text = "ID осн.товара:";
            this.MainIDCheck.CheckedChanged += new System.EventHandler(this.MainIDCheck_CheckedChanged);
            // 
            // ChildOptionsCheck
            // 
            this.ChildOptionsCheck.AutoSize = true;
            this.ChildOptionsCheck.Checked = true;
            this.ChildOptionsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChildOptionsCheck.Location = new System.Drawing.Point(319, 314);
            this.ChildOptionsCheck.Name = "ChildOptionsCheck";
            this.ChildOptionsCheck.Size = new System.Drawing.Size(85, 17);
            this.ChildOptionsCheck.TabIndex = 22;
            this.ChildOptionsCheck.Text = "Доч. опции:";
            this.ChildOptionsCheck.Visible = false;
            this.ChildOptionsCheck.CheckedChanged += new System.EventHandler(this.ChildOptionsCheck_CheckedChanged);
            // 
            // LVolumeCheck
            // 
            this.LVolumeCheck.AutoSize = true;
            this.LVolumeCheck.Checked = true;
            this.LVolumeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LVolumeCheck.Location = new System.Drawing.Point(319, 314);
            this.LVolumeCheck.Name = "LVolumeCheck";
            this.LVolumeCheck.Size = new System.Drawing.Size(85, 17);
            this.LVolumeCheck.TabIndex = 22;
            this.LVolumeCheck.Text = "Объем:";
            this.LVolumeCheck.Visible = false;
            this.LVolumeCheck.CheckedChanged += new System.EventHandler(this.LVolumeCheck_CheckedChanged);
            // 
            // ParentArticleCheck
            // 
            this.ParentArticleCheck.AutoSize = true;
            this.ParentArticleCheck.Checked = true;
            this.ParentArticleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ParentArticleCheck.Location = new System.Drawing.Point(319, 154);
            this.ParentArticleCheck.Name = "ParentArticleCheck";
            this.ParentArticleCheck.Size = new System.Drawing.Size(105, 17);
            this.ParentArticleCheck.TabIndex = 20;
            this.ParentArticleCheck.Text = "Артикул родит.:";
            this.ParentArticleCheck.CheckedChanged += new System.EventHandler(this.ParentLabelCheck_CheckedChanged);
            // 
            // ArticleCheck
            // 
            this.ArticleCheck.AutoSize = true;
            this.ArticleCheck.Checked = true;
            this.ArticleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ArticleCheck.Location = new System.Drawing.Point(319, 128);
            this.ArticleCheck.Name = "ArticleCheck";
            this.ArticleCheck.Size = new System.Drawing.Size(70, 17);
            this.ArticleCheck.TabIndex = 14;
            this.ArticleCheck.Text = "Артикул:";
            this.ArticleCheck.CheckedChanged += new System.EventHandler(this.LabelCheck_CheckedChanged);
            // 
            // StockCheck
            // 
            this.StockCheck.AutoSize = true;
            this.StockCheck.Checked = true;
            this.StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StockCheck.Location = new System.Drawing.Point(319, 180);
            this.StockCheck.Name = "StockCheck";
            this.StockCheck.Size = new System.Drawing.Size(88, 17);
            this.StockCheck.TabIndex = 12;
            this.StockCheck.Text = "Количество:";
            this.StockCheck.CheckedChanged += new System.EventHandler(this.StockCheck_CheckedChanged);
            // 
            // PriceCheck
            // 
            this.PriceCheck.AutoSize = true;
            this.PriceCheck.Checked = true;
            this.PriceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PriceCheck.Location = new System.Drawing.Point(319, 102);
            this.PriceCheck.Name = "PriceCheck";
            this.PriceCheck.Size = new System.Drawing.Size(55, 17);
            this.PriceCheck.TabIndex = 10;
            this.PriceCheck.Text = "Цена:";
            this.PriceCheck.CheckedChanged += new System.EventHandler(this.PriceCheck_CheckedChanged);
            // 
            // ProductNameCheck
            // 
            this.ProductNameCheck.AutoSize = true;
            this.ProductNameCheck.Checked = true;
            this.ProductNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProductNameCheck.Location = new System.Drawing.Point(319, 76);
            this.ProductNameCheck.Name = "ProductNameCheck";
            this.ProductNameCheck.Size = new System.Drawing.Size(105, 17);
            this.ProductNameCheck.TabIndex = 8;
            this.ProductNameCheck.Text = "Наименование:";
            this.ProductNameCheck.CheckedChanged += new System.EventHandler(this.ProductNameCheck_CheckedChanged);
            // 
            // BrendCheck
            // 
            this.BrendCheck.AutoSize = true;
            this.BrendCheck.Checked = true;
            this.BrendCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BrendCheck.Location = new System.Drawing.Point(319, 50);
            this.BrendCheck.Name = "BrendCheck";
            this.BrendCheck.Size = new System.Drawing.Size(60, 17);
            this.BrendCheck.TabIndex = 6;
            this.BrendCheck.Text = "Бренд:";
            this.BrendCheck.CheckedChanged += new System.EventHandler(this.BrendCheck_CheckedChanged);
            // 
            // CategoryCheck
            // 
            this.CategoryCheck.AutoSize = true;
            this.CategoryCheck.Checked = true;
            this.CategoryCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CategoryCheck.Location = new System.Drawing.Point(319, 24);
            this.CategoryCheck.Name = "CategoryCheck";
            this.CategoryCheck.Size = new System.Drawing.Size(82, 17);
            this.CategoryCheck.TabIndex = 18;
            this.CategoryCheck.Text = "Категория:";
            this.CategoryCheck.CheckedChanged += new System.EventHandler(this.CategoryCheck_CheckedChanged);
            // 
            // ValueBordersBox
            // 
            this.ValueBordersBox.FormattingEnabled = true;
            this.ValueBordersBox.Items.AddRange(new object[] {
            "\"",
            "\'",
            "*"});
            this.ValueBordersBox.Location = new System.Drawing.Point(127, 147);
            this.ValueBordersBox.MaxLength = 1;
            this.ValueBordersBox.Name = "ValueBordersBox";
            this.ValueBordersBox.Size = new System.Drawing.Size(51, 21);
            this.ValueBordersBox.TabIndex = 4;
            // 
            // ValueBordersLabel
            // 
            this.ValueBordersLabel.AutoSize = true;
            this.ValueBordersLabel.Location = new System.Drawing.Point(19, 150);
            this.ValueBordersLabel.Name = "ValueBordersLabel";
            this.ValueBordersLabel.Size = new System.Drawing.Size(81, 13);
            this.ValueBordersLabel.TabIndex = 58;
            this.ValueBordersLabel.Text = "Ограничитель:";
            // 
            // SeparatorBox
            // 
            this.SeparatorBox.FormattingEnabled = true;
            this.SeparatorBox.Items.AddRange(new object[] {
            ";",
            ",",
            "|",
            ".",
            "-"});
            this.SeparatorBox.Location = new System.Drawing.Point(127, 120);
            this.SeparatorBox.Name = "SeparatorBox";
            this.SeparatorBox.Size = new System.Drawing.Size(51, 21);
            this.SeparatorBox.TabIndex = 3;
            // 
            // SeparatorLabel
            // 
            this.SeparatorLabel.AutoSize = true;
            this.SeparatorLabel.Location = new System.Drawing.Point(19, 123);
            this.SeparatorLabel.Name = "SeparatorLabel";
            this.SeparatorLabel.Size = new System.Drawing.Size(76, 13);
            this.SeparatorLabel.TabIndex = 56;
            this.SeparatorLabel.Text = "Разделитель:";
            // 
            // ParametersLabel
            // 
            this.ParametersLabel.AutoSize = true;
            this.ParametersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ParametersLabel.Location = new System.Drawing.Point(6, 101);
            this.ParametersLabel.Name = "ParametersLabel";
            this.ParametersLabel.Size = new System.Drawing.Size(108, 13);
            this.ParametersLabel.TabIndex = 52;
            this.ParametersLabel.Text = "Параметры записи:";
            // 
            // EncodingBox
            // 
            this.EncodingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EncodingBox.FormattingEnabled = true;
            this.EncodingBox.Location = new System.Drawing.Point(9, 68);
            this.EncodingBox.Name = "EncodingBox";
            this.EncodingBox.Size = new System.Drawing.Size(297, 21);
            this.EncodingBox.TabIndex = 2;
            // 
            // EncodingLabel
            // 
            this.EncodingLabel.AutoSize = true;
            this.EncodingLabel.Location = new System.Drawing.Point(6, 52);
            this.EncodingLabel.Name = "EncodingLabel";
            this.EncodingLabel.Size = new System.Drawing.Size(65, 13);
            this.EncodingLabel.TabIndex = 10;
            this.EncodingLabel.Text = "Кодировка:";
            // 
            // DestinationButton
            // 
            this.DestinationButton.Location = new System.Drawing.Point(277, 17);
            this.DestinationButton.Name = "DestinationButton";
            this.DestinationButton.Size = new System.Drawing.Size(29, 23);
            this.DestinationButton.TabIndex = 1;
            this.DestinationButton.Text = "...";
            this.DestinationButton.UseVisualStyleBackColor = true;
            this.DestinationButton.Click += new System.EventHandler(this.DestinationButton_Click);
            // 
            // DestinationBox
            // 
            this.DestinationBox.Location = new System.Drawing.Point(9, 19);
            this.DestinationBox.Name = "DestinationBox";
            this.DestinationBox.ReadOnly = true;
            this.DestinationBox.Size = new System.Drawing.Size(262, 20);
            this.DestinationBox.TabIndex = 0;
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DestinationLabel.Location = new System.Drawing.Point(6, 3);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(84, 13);
            this.DestinationLabel.TabIndex = 9;
            this.DestinationLabel.Text = "Путь до файла:";
            // 
            // XLSSettingsTab
            // 
            this.XLSSettingsTab.Controls.Add(this.XLSLinksExistBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLinksExistCheck);
            this.XLSSettingsTab.Controls.Add(this.ParentNameTextBox);
            this.XLSSettingsTab.Controls.Add(this.ParentNameCheckBox);
            this.XLSSettingsTab.Controls.Add(this.RetailPricesTextBox);
            this.XLSSettingsTab.Controls.Add(this.RetailPricesCheckBox);
            this.XLSSettingsTab.Controls.Add(this.HierRadioButton);
            this.XLSSettingsTab.Controls.Add(this.FlatRadioButton);
            this.XLSSettingsTab.Controls.Add(this.WithHeadersCheckBox);
            this.XLSSettingsTab.Controls.Add(this.UploadGroupBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse5StockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse5NameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse5StockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse5NameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse4StockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse4NameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse4StockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse4NameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse3StockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse3NameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse3StockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse3NameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse2StockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse2NameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse2StockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse2NameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse1StockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse1NameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorProductNameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse1StockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouse1NameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorProductNameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorNomenclatureIdentifierBox);
            this.XLSSettingsTab.Controls.Add(this.XLSManufacturerIdentifierBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorNomenclatureIdentifierCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSManufacturerIdentifierCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWheelDiskTypeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWheelDiskTypeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorIdentifierBox);
            this.XLSSettingsTab.Controls.Add(this.XLSIdentifierBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWeightBox);
            this.XLSSettingsTab.Controls.Add(this.XLSVolumeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSProductionStateBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorIdentifierCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSIdentifierCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWeightCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSVolumeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSProductionStateCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSBoomETBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralMountingHoleDiameter2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSBoomETCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralMountingHoleDiameter2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralMountingHoleDiameterBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralHoleDiameterDIABox);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralMountingHoleDiameterCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralHoleDiameterDIACheck);
            this.XLSSettingsTab.Controls.Add(this.XLSMountingHolesCountBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCommentBox);
            this.XLSSettingsTab.Controls.Add(this.XLSMountingHolesCountCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCommentCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWheelTypeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSMaterialBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWheelTypeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSMaterialCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSProductionTypeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSColorBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralHoleDiameterBox);
            this.XLSSettingsTab.Controls.Add(this.XLSProductionTypeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSColorCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCentralHoleDiameterCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSBoomBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadBox);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureSmall2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSBoomCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureSmall2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSHolesCountBox);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedBox);
            this.XLSSettingsTab.Controls.Add(this.XLSHolesCountCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureBig2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureBigBox);
            this.XLSSettingsTab.Controls.Add(this.XLSRadius2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSRadiusBox);
            this.XLSSettingsTab.Controls.Add(this.XLSHolesCount2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureBig2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureBigCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSRadius2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSRadiusCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSHolesCount2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSCoverBox);
            this.XLSSettingsTab.Controls.Add(this.XLSBusClassBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCoverCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSBusClassCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorStockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorPriceBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorStockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorPriceCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSBusCategoryBox);
            this.XLSSettingsTab.Controls.Add(this.XLSNomenclatureBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCodeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSBusCategoryCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSNomenclatureCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCodeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureSmallBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDiameterBox);
            this.XLSSettingsTab.Controls.Add(this.XLSHeightBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWidthBox);
            this.XLSSettingsTab.Controls.Add(this.XLSSeasonBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDescriptionBox);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureSmallCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDiameterCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSHeightCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWidthCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSeasonCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSDescriptionCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLhwBox);
            this.XLSSettingsTab.Controls.Add(this.XLSStock2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSObsoleteBox);
            this.XLSSettingsTab.Controls.Add(this.XLSPrice2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSLhwCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSStock2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSObsoleteCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPrice2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadIndex2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadTranscript1Box);
            this.XLSSettingsTab.Controls.Add(this.XLSRadialBox);
            this.XLSSettingsTab.Controls.Add(this.XLSModelBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadIndex2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadTranscript1Check);
            this.XLSSettingsTab.Controls.Add(this.XLSRadialCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSModelCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSpikesBox);
            this.XLSSettingsTab.Controls.Add(this.XLSModificatorTranscriptBox);
            this.XLSSettingsTab.Controls.Add(this.XLSModificatorBox);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedTranscriptBox);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedIndexBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadTranscript2Box);
            this.XLSSettingsTab.Controls.Add(this.XLSSpikesCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSModificatorTranscriptCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSModificatorCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedTranscriptCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSpeedIndexCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadTranscript2Check);
            this.XLSSettingsTab.Controls.Add(this.XLSCurrencyBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadIndex1Box);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorBox);
            this.XLSSettingsTab.Controls.Add(this.XLSSeasonWordBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCountryBox);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouseBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCurrencyCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLoadIndex1Check);
            this.XLSSettingsTab.Controls.Add(this.XLSDistributorCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSSeasonWordCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCountryCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSWarehouseCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureBox);
            this.XLSSettingsTab.Controls.Add(this.XLSProductPublishBox);
            this.XLSSettingsTab.Controls.Add(this.XLSAttributeValuesBox);
            this.XLSSettingsTab.Controls.Add(this.XLSAttributesBox);
            this.XLSSettingsTab.Controls.Add(this.XLSChildOptionsBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLVolumeBox);
            this.XLSSettingsTab.Controls.Add(this.XLSLCurrencyBox);
            this.XLSSettingsTab.Controls.Add(this.XLSMainIDBox);
            this.XLSSettingsTab.Controls.Add(this.XLSParentArticleBox);
            this.XLSSettingsTab.Controls.Add(this.XLSPictureCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSArticleBox);
            this.XLSSettingsTab.Controls.Add(this.XLSStockBox);
            this.XLSSettingsTab.Controls.Add(this.XLSPriceBox);
            this.XLSSettingsTab.Controls.Add(this.XLSProductNameBox);
            this.XLSSettingsTab.Controls.Add(this.XLSBrendBox);
            this.XLSSettingsTab.Controls.Add(this.XLSCategoryBox);
            this.XLSSettingsTab.Controls.Add(this.XLSProductPublishCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSAttributeValuesCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSAttributesCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSChildOptionsCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLVolumeCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSLCurrencyCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSMainIDCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSParentArticleCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSArticleCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSStockCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSPriceCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSProductNameCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSBrendCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSCategoryCheck);
            this.XLSSettingsTab.Controls.Add(this.XLSOrderLabel);
            this.XLSSettingsTab.Controls.Add(this.XLSDestinationButton);
            this.XLSSettingsTab.Controls.Add(this.XLSDestinationBox);
            this.XLSSettingsTab.Controls.Add(this.XLSDestinationLabel);
            this.XLSSettingsTab.Location = new System.Drawing.Point(4, 22);
            this.XLSSettingsTab.Name = "XLSSettingsTab";
            this.XLSSettingsTab.Padding = new System.Windows.Forms.Padding(3);
            this.XLSSettingsTab.Size = new System.Drawing.Size(997, 473);
            this.XLSSettingsTab.TabIndex = 1;
            this.XLSSettingsTab.Text = "Выгрузка в MS Excel";
            this.XLSSettingsTab.UseVisualStyleBackColor = true;
            // 
            // ParentNameTextBox
            // 
            this.ParentNameTextBox.Location = new System.Drawing.Point(143, 362);
            this.ParentNameTextBox.Name = "ParentNameTextBox";
            this.ParentNameTextBox.Size = new System.Drawing.Size(87, 20);
            this.ParentNameTextBox.TabIndex = 233;
            // 
            // ParentNameCheckBox
            // 
            this.ParentNameCheckBox.AutoSize = true;
            this.ParentNameCheckBox.Checked = true;
            this.ParentNameCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ParentNameCheckBox.Location = new System.Drawing.Point(18, 362);
            this.ParentNameCheckBox.Name = "ParentNameCheckBox";
            this.ParentNameCheckBox.Size = new System.Drawing.Size(129, 17);
            this.ParentNameCheckBox.TabIndex = 232;
            this.ParentNameCheckBox.Text = "Название родителя:";
            // 
            // RetailPricesTextBox
            // 
            this.RetailPricesTextBox.Location = new System.Drawing.Point(143, 179);
            this.RetailPricesTextBox.Name = "RetailPricesTextBox";
            this.RetailPricesTextBox.Size = new System.Drawing.Size(87, 20);
            this.RetailPricesTextBox.TabIndex = 231;
            // 
            // RetailPricesCheckBox
            // 
            this.RetailPricesCheckBox.AutoSize = true;
            this.RetailPricesCheckBox.Checked = true;
            this.RetailPricesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RetailPricesCheckBox.Location = new System.Drawing.Point(17, 181);
            this.RetailPricesCheckBox.Name = "RetailPricesCheckBox";
            this.RetailPricesCheckBox.Size = new System.Drawing.Size(111, 17);
            this.RetailPricesCheckBox.TabIndex = 230;
            this.RetailPricesCheckBox.Text = "Розничные цены";
            this.RetailPricesCheckBox.UseVisualStyleBackColor = true;
            // 
            // HierRadioButton
            // 
            this.HierRadioButton.AutoSize = true;
            this.HierRadioButton.Location = new System.Drawing.Point(266, 425);
            this.HierRadioButton.Name = "HierRadioButton";
            this.HierRadioButton.Size = new System.Drawing.Size(152, 17);
            this.HierRadioButton.TabIndex = 229;
            this.HierRadioButton.TabStop = true;
            this.HierRadioButton.Text = "иерархическая выгрузка";
            this.HierRadioButton.UseVisualStyleBackColor = true;
            // 
            // FlatRadioButton
            // 
            this.FlatRadioButton.AutoSize = true;
            this.FlatRadioButton.Checked = true;
            this.FlatRadioButton.Location = new System.Drawing.Point(266, 405);
            this.FlatRadioButton.Name = "FlatRadioButton";
            this.FlatRadioButton.Size = new System.Drawing.Size(118, 17);
            this.FlatRadioButton.TabIndex = 228;
            this.FlatRadioButton.TabStop = true;
            this.FlatRadioButton.Text = "плоская выгрузка";
            this.FlatRadioButton.UseVisualStyleBackColor = true;
            // 
            // WithHeadersCheckBox
            // 
            this.WithHeadersCheckBox.AutoSize = true;
            this.WithHeadersCheckBox.Location = new System.Drawing.Point(266, 448);
            this.WithHeadersCheckBox.Name = "WithHeadersCheckBox";
            this.WithHeadersCheckBox.Size = new System.Drawing.Size(244, 17);
            this.WithHeadersCheckBox.TabIndex = 226;
            this.WithHeadersCheckBox.Text = "Выгрузить вместе с названиями столбцов";
            this.WithHeadersCheckBox.UseVisualStyleBackColor = true;
            // 
            // UploadGroupBox
            // 
            this.UploadGroupBox.Controls.Add(this.OnlyParentRadioButton);
            this.UploadGroupBox.Controls.Add(this.OnlyChildRadioButton);
            this.UploadGroupBox.Controls.Add(this.AllRadioButton);
            this.UploadGroupBox.Location = new System.Drawing.Point(17, 386);
            this.UploadGroupBox.Name = "UploadGroupBox";
            this.UploadGroupBox.Size = new System.Drawing.Size(243, 81);
            this.UploadGroupBox.TabIndex = 227;
            this.UploadGroupBox.TabStop = false;
            this.UploadGroupBox.Text = "Тип выгрузки";
            // 
            // OnlyParentRadioButton
            // 
            this.OnlyParentRadioButton.AutoSize = true;
            this.OnlyParentRadioButton.Location = new System.Drawing.Point(7, 19);
            this.OnlyParentRadioButton.Name = "OnlyParentRadioButton";
            this.OnlyParentRadioButton.Size = new System.Drawing.Size(235, 17);
            this.OnlyParentRadioButton.TabIndex = 223;
            this.OnlyParentRadioButton.Text = "выгрузить только родительские позиции";
            this.OnlyParentRadioButton.UseVisualStyleBackColor = true;
            this.OnlyParentRadioButton.CheckedChanged += new System.EventHandler(this.OnlyParentRadioButton_CheckedChanged);
            // 
            // OnlyChildRadioButton
            // 
            this.OnlyChildRadioButton.AutoSize = true;
            this.OnlyChildRadioButton.Checked = true;
            this.OnlyChildRadioButton.Location = new System.Drawing.Point(7, 39);
            this.OnlyChildRadioButton.Name = "OnlyChildRadioButton";
            this.OnlyChildRadioButton.Size = new System.Drawing.Size(211, 17);
            this.OnlyChildRadioButton.TabIndex = 224;
            this.OnlyChildRadioButton.TabStop = true;
            this.OnlyChildRadioButton.Text = "выгрузить только дочерние позиции";
            this.OnlyChildRadioButton.UseVisualStyleBackColor = true;
            this.OnlyChildRadioButton.CheckedChanged += new System.EventHandler(this.OnlyChildRadioButton_CheckedChanged);
            // 
            // AllRadioButton
            // 
            this.AllRadioButton.AutoSize = true;
            this.AllRadioButton.Location = new System.Drawing.Point(7, 58);
            this.AllRadioButton.Name = "AllRadioButton";
            this.AllRadioButton.Size = new System.Drawing.Size(144, 17);
            this.AllRadioButton.TabIndex = 225;
            this.AllRadioButton.Text = "выгрузить все позиции";
            this.AllRadioButton.UseVisualStyleBackColor = true;
            this.AllRadioButton.CheckedChanged += new System.EventHandler(this.AllRadioButton_CheckedChanged);
            // 
            // XLSWarehouse5StockBox
            // 
            this.XLSWarehouse5StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse5StockBox.Location = new System.Drawing.Point(890, 337);
            this.XLSWarehouse5StockBox.Name = "XLSWarehouse5StockBox";
            this.XLSWarehouse5StockBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse5StockBox.TabIndex = 222;
            this.XLSWarehouse5StockBox.Visible = false;
            // 
            // XLSWarehouse5NameBox
            // 
            this.XLSWarehouse5NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse5NameBox.Location = new System.Drawing.Point(890, 321);
            this.XLSWarehouse5NameBox.Name = "XLSWarehouse5NameBox";
            this.XLSWarehouse5NameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse5NameBox.TabIndex = 220;
            this.XLSWarehouse5NameBox.Visible = false;
            // 
            // XLSWarehouse5StockCheck
            // 
            this.XLSWarehouse5StockCheck.AutoSize = true;
            this.XLSWarehouse5StockCheck.Checked = true;
            this.XLSWarehouse5StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse5StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse5StockCheck.Location = new System.Drawing.Point(808, 337);
            this.XLSWarehouse5StockCheck.Name = "XLSWarehouse5StockCheck";
            this.XLSWarehouse5StockCheck.Size = new System.Drawing.Size(76, 14);
            this.XLSWarehouse5StockCheck.TabIndex = 221;
            this.XLSWarehouse5StockCheck.Text = "Склад 5 кол-во:";
            this.XLSWarehouse5StockCheck.Visible = false;
            // 
            // XLSWarehouse5NameCheck
            // 
            this.XLSWarehouse5NameCheck.AutoSize = true;
            this.XLSWarehouse5NameCheck.Checked = true;
            this.XLSWarehouse5NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse5NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse5NameCheck.Location = new System.Drawing.Point(808, 321);
            this.XLSWarehouse5NameCheck.Name = "XLSWarehouse5NameCheck";
            this.XLSWarehouse5NameCheck.Size = new System.Drawing.Size(72, 14);
            this.XLSWarehouse5NameCheck.TabIndex = 219;
            this.XLSWarehouse5NameCheck.Text = "Склад 5 назв.:";
            this.XLSWarehouse5NameCheck.Visible = false;
            // 
            // XLSWarehouse4StockBox
            // 
            this.XLSWarehouse4StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse4StockBox.Location = new System.Drawing.Point(890, 305);
            this.XLSWarehouse4StockBox.Name = "XLSWarehouse4StockBox";
            this.XLSWarehouse4StockBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse4StockBox.TabIndex = 218;
            this.XLSWarehouse4StockBox.Visible = false;
            // 
            // XLSWarehouse4NameBox
            // 
            this.XLSWarehouse4NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse4NameBox.Location = new System.Drawing.Point(890, 289);
            this.XLSWarehouse4NameBox.Name = "XLSWarehouse4NameBox";
            this.XLSWarehouse4NameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse4NameBox.TabIndex = 216;
            this.XLSWarehouse4NameBox.Visible = false;
            // 
            // XLSWarehouse4StockCheck
            // 
            this.XLSWarehouse4StockCheck.AutoSize = true;
            this.XLSWarehouse4StockCheck.Checked = true;
            this.XLSWarehouse4StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse4StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse4StockCheck.Location = new System.Drawing.Point(808, 305);
            this.XLSWarehouse4StockCheck.Name = "XLSWarehouse4StockCheck";
            this.XLSWarehouse4StockCheck.Size = new System.Drawing.Size(76, 14);
            this.XLSWarehouse4StockCheck.TabIndex = 217;
            this.XLSWarehouse4StockCheck.Text = "Склад 4 кол-во:";
            this.XLSWarehouse4StockCheck.Visible = false;
            // 
            // XLSWarehouse4NameCheck
            // 
            this.XLSWarehouse4NameCheck.AutoSize = true;
            this.XLSWarehouse4NameCheck.Checked = true;
            this.XLSWarehouse4NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse4NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse4NameCheck.Location = new System.Drawing.Point(808, 289);
            this.XLSWarehouse4NameCheck.Name = "XLSWarehouse4NameCheck";
            this.XLSWarehouse4NameCheck.Size = new System.Drawing.Size(72, 14);
            this.XLSWarehouse4NameCheck.TabIndex = 215;
            this.XLSWarehouse4NameCheck.Text = "Склад 4 назв.:";
            this.XLSWarehouse4NameCheck.Visible = false;
            // 
            // XLSWarehouse3StockBox
            // 
            this.XLSWarehouse3StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse3StockBox.Location = new System.Drawing.Point(890, 273);
            this.XLSWarehouse3StockBox.Name = "XLSWarehouse3StockBox";
            this.XLSWarehouse3StockBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse3StockBox.TabIndex = 214;
            this.XLSWarehouse3StockBox.Visible = false;
            // 
            // XLSWarehouse3NameBox
            // 
            this.XLSWarehouse3NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse3NameBox.Location = new System.Drawing.Point(890, 257);
            this.XLSWarehouse3NameBox.Name = "XLSWarehouse3NameBox";
            this.XLSWarehouse3NameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse3NameBox.TabIndex = 212;
            this.XLSWarehouse3NameBox.Visible = false;
            // 
            // XLSWarehouse3StockCheck
            // 
            this.XLSWarehouse3StockCheck.AutoSize = true;
            this.XLSWarehouse3StockCheck.Checked = true;
            this.XLSWarehouse3StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse3StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse3StockCheck.Location = new System.Drawing.Point(808, 273);
            this.XLSWarehouse3StockCheck.Name = "XLSWarehouse3StockCheck";
            this.XLSWarehouse3StockCheck.Size = new System.Drawing.Size(76, 14);
            this.XLSWarehouse3StockCheck.TabIndex = 213;
            this.XLSWarehouse3StockCheck.Text = "Склад 3 кол-во:";
            this.XLSWarehouse3StockCheck.Visible = false;
            // 
            // XLSWarehouse3NameCheck
            // 
            this.XLSWarehouse3NameCheck.AutoSize = true;
            this.XLSWarehouse3NameCheck.Checked = true;
            this.XLSWarehouse3NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse3NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse3NameCheck.Location = new System.Drawing.Point(808, 257);
            this.XLSWarehouse3NameCheck.Name = "XLSWarehouse3NameCheck";
            this.XLSWarehouse3NameCheck.Size = new System.Drawing.Size(72, 14);
            this.XLSWarehouse3NameCheck.TabIndex = 211;
            this.XLSWarehouse3NameCheck.Text = "Склад 3 назв.:";
            this.XLSWarehouse3NameCheck.Visible = false;
            // 
            // XLSWarehouse2StockBox
            // 
            this.XLSWarehouse2StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse2StockBox.Location = new System.Drawing.Point(890, 240);
            this.XLSWarehouse2StockBox.Name = "XLSWarehouse2StockBox";
            this.XLSWarehouse2StockBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse2StockBox.TabIndex = 210;
            this.XLSWarehouse2StockBox.Visible = false;
            // 
            // XLSWarehouse2NameBox
            // 
            this.XLSWarehouse2NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse2NameBox.Location = new System.Drawing.Point(890, 224);
            this.XLSWarehouse2NameBox.Name = "XLSWarehouse2NameBox";
            this.XLSWarehouse2NameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse2NameBox.TabIndex = 208;
            this.XLSWarehouse2NameBox.Visible = false;
            // 
            // XLSWarehouse2StockCheck
            // 
            this.XLSWarehouse2StockCheck.AutoSize = true;
            this.XLSWarehouse2StockCheck.Checked = true;
            this.XLSWarehouse2StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse2StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse2StockCheck.Location = new System.Drawing.Point(808, 240);
            this.XLSWarehouse2StockCheck.Name = "XLSWarehouse2StockCheck";
            this.XLSWarehouse2StockCheck.Size = new System.Drawing.Size(76, 14);
            this.XLSWarehouse2StockCheck.TabIndex = 209;
            this.XLSWarehouse2StockCheck.Text = "Склад 2 кол-во:";
            this.XLSWarehouse2StockCheck.Visible = false;
            // 
            // XLSWarehouse2NameCheck
            // 
            this.XLSWarehouse2NameCheck.AutoSize = true;
            this.XLSWarehouse2NameCheck.Checked = true;
            this.XLSWarehouse2NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse2NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse2NameCheck.Location = new System.Drawing.Point(808, 224);
            this.XLSWarehouse2NameCheck.Name = "XLSWarehouse2NameCheck";
            this.XLSWarehouse2NameCheck.Size = new System.Drawing.Size(72, 14);
            this.XLSWarehouse2NameCheck.TabIndex = 207;
            this.XLSWarehouse2NameCheck.Text = "Склад 2 назв.:";
            this.XLSWarehouse2NameCheck.Visible = false;
            // 
            // XLSWarehouse1StockBox
            // 
            this.XLSWarehouse1StockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse1StockBox.Location = new System.Drawing.Point(890, 208);
            this.XLSWarehouse1StockBox.Name = "XLSWarehouse1StockBox";
            this.XLSWarehouse1StockBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse1StockBox.TabIndex = 206;
            this.XLSWarehouse1StockBox.Visible = false;
            // 
            // XLSWarehouse1NameBox
            // 
            this.XLSWarehouse1NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse1NameBox.Location = new System.Drawing.Point(890, 192);
            this.XLSWarehouse1NameBox.Name = "XLSWarehouse1NameBox";
            this.XLSWarehouse1NameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSWarehouse1NameBox.TabIndex = 204;
            this.XLSWarehouse1NameBox.Visible = false;
            // 
            // XLSDistributorProductNameBox
            // 
            this.XLSDistributorProductNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSDistributorProductNameBox.Location = new System.Drawing.Point(890, 176);
            this.XLSDistributorProductNameBox.Name = "XLSDistributorProductNameBox";
            this.XLSDistributorProductNameBox.Size = new System.Drawing.Size(90, 15);
            this.XLSDistributorProductNameBox.TabIndex = 202;
            this.XLSDistributorProductNameBox.Visible = false;
            // 
            // XLSWarehouse1StockCheck
            // 
            this.XLSWarehouse1StockCheck.AutoSize = true;
            this.XLSWarehouse1StockCheck.Checked = true;
            this.XLSWarehouse1StockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse1StockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse1StockCheck.Location = new System.Drawing.Point(808, 208);
            this.XLSWarehouse1StockCheck.Name = "XLSWarehouse1StockCheck";
            this.XLSWarehouse1StockCheck.Size = new System.Drawing.Size(76, 14);
            this.XLSWarehouse1StockCheck.TabIndex = 205;
            this.XLSWarehouse1StockCheck.Text = "Склад 1 кол-во:";
            this.XLSWarehouse1StockCheck.Visible = false;
            // 
            // XLSWarehouse1NameCheck
            // 
            this.XLSWarehouse1NameCheck.AutoSize = true;
            this.XLSWarehouse1NameCheck.Checked = true;
            this.XLSWarehouse1NameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSWarehouse1NameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSWarehouse1NameCheck.Location = new System.Drawing.Point(808, 192);
            this.XLSWarehouse1NameCheck.Name = "XLSWarehouse1NameCheck";
            this.XLSWarehouse1NameCheck.Size = new System.Drawing.Size(72, 14);
            this.XLSWarehouse1NameCheck.TabIndex = 203;
            this.XLSWarehouse1NameCheck.Text = "Склад 1 назв.:";
            this.XLSWarehouse1NameCheck.Visible = false;
            // 
            // XLSDistributorProductNameCheck
            // 
            this.XLSDistributorProductNameCheck.AutoSize = true;
            this.XLSDistributorProductNameCheck.Checked = true;
            this.XLSDistributorProductNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSDistributorProductNameCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSDistributorProductNameCheck.Location = new System.Drawing.Point(808, 176);
            this.XLSDistributorProductNameCheck.Name = "XLSDistributorProductNameCheck";
            this.XLSDistributorProductNameCheck.Size = new System.Drawing.Size(75, 14);
            this.XLSDistributorProductNameCheck.TabIndex = 201;
            this.XLSDistributorProductNameCheck.Text = "Наим.тов.пост.:";
            this.XLSDistributorProductNameCheck.Visible = false;
            // 
            // XLSDistributorNomenclatureIdentifierBox
            // 
            this.XLSDistributorNomenclatureIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSDistributorNomenclatureIdentifierBox.Location = new System.Drawing.Point(890, 160);
            this.XLSDistributorNomenclatureIdentifierBox.Name = "XLSDistributorNomenclatureIdentifierBox";
            this.XLSDistributorNomenclatureIdentifierBox.Size = new System.Drawing.Size(90, 15);
            this.XLSDistributorNomenclatureIdentifierBox.TabIndex = 200;
            this.XLSDistributorNomenclatureIdentifierBox.Visible = false;
            // 
            // XLSManufacturerIdentifierBox
            // 
            this.XLSManufacturerIdentifierBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSManufacturerIdentifierBox.Location = new System.Drawing.Point(890, 144);
            this.XLSManufacturerIdentifierBox.Name = "XLSManufacturerIdentifierBox";
            this.XLSManufacturerIdentifierBox.Size = new System.Drawing.Size(90, 15);
            this.XLSManufacturerIdentifierBox.TabIndex = 198;
            this.XLSManufacturerIdentifierBox.Visible = false;
            // 
            // XLSDistributorNomenclatureIdentifierCheck
            // 
            this.XLSDistributorNomenclatureIdentifierCheck.AutoSize = true;
            this.XLSDistributorNomenclatureIdentifierCheck.Checked = true;
            this.XLSDistributorNomenclatureIdentifierCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XLSDistributorNomenclatureIdentifierCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.XLSDistributorNomenclatureIdentifierCheck.Location = new System.Drawing.Point(808, 160);
            this.XLSDistributorNomenclatureIdentifierCheck.Name = "XLSDistributorNomenclatureIdentifierCheck";
            this.XLSDistributorNomenclatureIdentifierCheck.Size = new System.Drawing.Size(84, 14);
            this.XLSDistributorNomenclatureIdentifierCheck.TabIndex = 199;
            this.XLSDistributorNomenclatureIdentifierCheck.Text = "Иден.ном.пост-ка:";
            this.XLSDistributorNomenclatureIdentifierCheck.Visible = false;
            // 
            // XLSManufacturerIdentifierCheck
            // 
            this.XLSManufacturerIdentifierCheck.AutoSize = true;
        }

        #endregion
    }
}
