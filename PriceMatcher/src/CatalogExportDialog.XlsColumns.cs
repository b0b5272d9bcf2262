/*
 * Sets up the XLS column checkboxes and boxes, the general options, the status strip and the
 * dialog window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FENVINEX.Basement;

namespace PriceMatcher
{
    public partial class CatalogExportDialog : RestorableForm
    {
        /// <summary>
        /// Layout resumes only at the end, after every property and handler is assigned.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CatalogExportDialog));

            XLSCurrencyBox.Size = new Size(87, 20);
            XLSCurrencyBox.TabIndex = 49;
            XLSCurrencyBox.Visible = false;

            XLSLoadIndex1Box.Location = new Point(350, 235);
            XLSLoadIndex1Box.Name = "XLSLoadIndex1Box";
            XLSLoadIndex1Box.Size = new Size(95, 20);
            XLSLoadIndex1Box.TabIndex = 47;
            XLSLoadIndex1Box.Visible = false;

            XLSDistributorBox.Location = new Point(143, 257);
            XLSDistributorBox.Name = "XLSDistributorBox";
            XLSDistributorBox.Size = new Size(87, 20);
            XLSDistributorBox.TabIndex = 45;
            XLSDistributorBox.Visible = false;

            XLSSeasonWordBox.Location = new Point(143, 284);
            XLSSeasonWordBox.Name = "XLSSeasonWordBox";
            XLSSeasonWordBox.Size = new Size(87, 20);
            XLSSeasonWordBox.TabIndex = 43;
            XLSSeasonWordBox.Visible = false;

            XLSCountryBox.Location = new Point(143, 311);
            XLSCountryBox.Name = "XLSCountryBox";
            XLSCountryBox.Size = new Size(87, 20);
            XLSCountryBox.TabIndex = 41;
            XLSCountryBox.Visible = false;

            XLSWarehouseBox.Location = new Point(143, 336);
            XLSWarehouseBox.Name = "XLSWarehouseBox";
            XLSWarehouseBox.Size = new Size(87, 20);
            XLSWarehouseBox.TabIndex = 39;
            XLSWarehouseBox.Visible = false;

            XLSCurrencyCheck.AutoSize = true;
            XLSCurrencyCheck.Checked = true;
            XLSCurrencyCheck.CheckState = CheckState.Checked;
            XLSCurrencyCheck.Location = new Point(18, 76);
            XLSCurrencyCheck.Name = "XLSCurrencyCheck";
            XLSCurrencyCheck.Size = new Size(67, 17);
            XLSCurrencyCheck.TabIndex = 48;
            XLSCurrencyCheck.Text = "Валюта:";
            XLSCurrencyCheck.Visible = false;

            XLSLoadIndex1Check.AutoSize = true;
            XLSLoadIndex1Check.Checked = true;
            XLSLoadIndex1Check.CheckState = CheckState.Checked;
            XLSLoadIndex1Check.Location = new Point(238, 236);
            XLSLoadIndex1Check.Name = "XLSLoadIndex1Check";
            XLSLoadIndex1Check.Size = new Size(104, 17);
            XLSLoadIndex1Check.TabIndex = 46;
            XLSLoadIndex1Check.Text = "Инд.нагрузки1:";
            XLSLoadIndex1Check.Visible = false;

            XLSDistributorCheck.AutoSize = true;
            XLSDistributorCheck.Checked = true;
            XLSDistributorCheck.CheckState = CheckState.Checked;
            XLSDistributorCheck.Location = new Point(18, 258);
            XLSDistributorCheck.Name = "XLSDistributorCheck";
            XLSDistributorCheck.Size = new Size(87, 17);
            XLSDistributorCheck.TabIndex = 44;
            XLSDistributorCheck.Text = "Поставщик:";
            XLSDistributorCheck.Visible = false;

            XLSSeasonWordCheck.AutoSize = true;
            XLSSeasonWordCheck.Checked = true;
            XLSSeasonWordCheck.CheckState = CheckState.Checked;
            XLSSeasonWordCheck.Location = new Point(18, 285);
            XLSSeasonWordCheck.Name = "XLSSeasonWordCheck";
            XLSSeasonWordCheck.Size = new Size(60, 17);
            XLSSeasonWordCheck.TabIndex = 42;
            XLSSeasonWordCheck.Text = "Сезон:";
            XLSSeasonWordCheck.Visible = false;

            XLSCountryCheck.AutoSize = true;
            XLSCountryCheck.Checked = true;
            XLSCountryCheck.CheckState = CheckState.Checked;
            XLSCountryCheck.Location = new Point(18, 311);
            XLSCountryCheck.Name = "XLSCountryCheck";
            XLSCountryCheck.Size = new Size(65, 17);
            XLSCountryCheck.TabIndex = 40;
            XLSCountryCheck.Text = "Страна:";
            XLSCountryCheck.Visible = false;

            XLSWarehouseCheck.AutoSize = true;
            XLSWarehouseCheck.Checked = true;
            XLSWarehouseCheck.CheckState = CheckState.Checked;
            XLSWarehouseCheck.Location = new Point(18, 338);
            XLSWarehouseCheck.Name = "XLSWarehouseCheck";
            XLSWarehouseCheck.Size = new Size(60, 17);
            XLSWarehouseCheck.TabIndex = 38;
            XLSWarehouseCheck.Text = "Склад:";
            XLSWarehouseCheck.Visible = false;

            XLSPictureBox.Location = new Point(350, 208);
            XLSPictureBox.Name = "XLSPictureBox";
            XLSPictureBox.ReadOnly = true;
            XLSPictureBox.Size = new Size(95, 20);
            XLSPictureBox.TabIndex = 13;

            XLSProductPublishBox.Location = new Point(143, 231);
            XLSProductPublishBox.Name = "XLSProductPublishBox";
            XLSProductPublishBox.Size = new Size(87, 20);
            XLSProductPublishBox.TabIndex = 25;

            XLSAttributeValuesBox.Location = new Point(350, 182);
            XLSAttributeValuesBox.Name = "XLSAttributeValuesBox";
            XLSAttributeValuesBox.Size = new Size(95, 20);
            XLSAttributeValuesBox.TabIndex = 23;

            XLSAttributesBox.Location = new Point(350, 154);
            XLSAttributesBox.Name = "XLSAttributesBox";
            XLSAttributesBox.Size = new Size(95, 20);
            XLSAttributesBox.TabIndex = 21;

            XLSLCurrencyBox.Location = new Point(350, 182);
            XLSLCurrencyBox.Name = "XLSLCurrencyBox";
            XLSLCurrencyBox.Size = new Size(95, 20);
            XLSLCurrencyBox.TabIndex = 23;

            XLSMainIDBox.Location = new Point(350, 154);
            XLSMainIDBox.Name = "XLSMainIDBox";
            XLSMainIDBox.Size = new Size(95, 20);
            XLSMainIDBox.TabIndex = 21;

            XLSChildOptionsBox.Location = new Point(350, 126);
            XLSChildOptionsBox.Name = "XLSChildOptionsBox";
            XLSChildOptionsBox.Size = new Size(95, 20);
            XLSChildOptionsBox.TabIndex = 19;

            XLSLVolumeBox.Location = new Point(350, 126);
            XLSLVolumeBox.Name = "XLSLVolumeBox";
            XLSLVolumeBox.Size = new Size(95, 20);
            XLSLVolumeBox.TabIndex = 19;

            XLSParentArticleBox.Location = new Point(350, 100);
            XLSParentArticleBox.Name = "XLSParentArticleBox";
            XLSParentArticleBox.Size = new Size(95, 20);
            XLSParentArticleBox.TabIndex = 17;

            XLSPictureCheck.AutoSize = true;
            XLSPictureCheck.Location = new Point(238, 210);
            XLSPictureCheck.Name = "XLSPictureCheck";
            XLSPictureCheck.Size = new Size(77, 17);
            XLSPictureCheck.TabIndex = 12;
            XLSPictureCheck.Text = "Картинка:";
            XLSPictureCheck.UseVisualStyleBackColor = true;
            XLSPictureCheck.CheckedChanged += new EventHandler(XLSPictureCheck_CheckedChanged);

            XLSArticleBox.Location = new Point(350, 74);
            XLSArticleBox.Name = "XLSArticleBox";
            XLSArticleBox.Size = new Size(95, 20);
            XLSArticleBox.TabIndex = 11;

            XLSStockBox.Location = new Point(143, 204);
            XLSStockBox.Name = "XLSStockBox";
            XLSStockBox.Size = new Size(87, 20);
            XLSStockBox.TabIndex = 9;

            XLSPriceBox.Location = new Point(143, 154);
            XLSPriceBox.Name = "XLSPriceBox";
            XLSPriceBox.Size = new Size(87, 20);
            XLSPriceBox.TabIndex = 7;

            XLSProductNameBox.Location = new Point(143, 127);
            XLSProductNameBox.Name = "XLSProductNameBox";
            XLSProductNameBox.Size = new Size(87, 20);
            XLSProductNameBox.TabIndex = 5;

            XLSBrendBox.Location = new Point(143, 101);
            XLSBrendBox.Name = "XLSBrendBox";
            XLSBrendBox.Size = new Size(87, 20);
            XLSBrendBox.TabIndex = 3;

            XLSCategoryBox.Location = new Point(143, 74);
            XLSCategoryBox.Name = "XLSCategoryBox";
            XLSCategoryBox.Size = new Size(87, 20);
            XLSCategoryBox.TabIndex = 15;

            XLSProductPublishCheck.AutoSize = true;
            XLSProductPublishCheck.Checked = true;
            XLSProductPublishCheck.CheckState = CheckState.Checked;
            XLSProductPublishCheck.Location = new Point(18, 232);
            XLSProductPublishCheck.Name = "XLSProductPublishCheck";
            XLSProductPublishCheck.Size = new Size(90, 17);
            XLSProductPublishCheck.TabIndex = 24;
            XLSProductPublishCheck.Text = "Публикация:";
            XLSProductPublishCheck.CheckedChanged += new EventHandler(XLSProductPublishCheck_CheckedChanged);

            XLSAttributeValuesCheck.AutoSize = true;
            XLSAttributeValuesCheck.Checked = true;
            XLSAttributeValuesCheck.CheckState = CheckState.Checked;
            XLSAttributeValuesCheck.Location = new Point(238, 183);
            XLSAttributeValuesCheck.Name = "XLSAttributeValuesCheck";
            XLSAttributeValuesCheck.Size = new Size(96, 17);
            XLSAttributeValuesCheck.TabIndex = 22;
            XLSAttributeValuesCheck.Text = "Знач-я атр-та:";
            XLSAttributeValuesCheck.CheckedChanged += new EventHandler(XLSAttributeValuesCheck_CheckedChanged);

            XLSAttributesCheck.AutoSize = true;
            XLSAttributesCheck.Checked = true;
            XLSAttributesCheck.CheckState = CheckState.Checked;
            XLSAttributesCheck.Location = new Point(238, 156);
            XLSAttributesCheck.Name = "XLSAttributesCheck";
            XLSAttributesCheck.Size = new Size(77, 17);
            XLSAttributesCheck.TabIndex = 20;
            XLSAttributesCheck.Text = "Атрибуты:";
            XLSAttributesCheck.CheckedChanged += new EventHandler(XLSAttributesCheck_CheckedChanged);

            XLSLCurrencyCheck.AutoSize = true;
            XLSLCurrencyCheck.Checked = true;
            XLSLCurrencyCheck.CheckState = CheckState.Checked;
            XLSLCurrencyCheck.Location = new Point(238, 183);
            XLSLCurrencyCheck.Name = "XLSLCurrencyCheck";
            XLSLCurrencyCheck.Size = new Size(96, 17);
            XLSLCurrencyCheck.TabIndex = 22;
            XLSLCurrencyCheck.Text = "Валюта:";
            XLSLCurrencyCheck.CheckedChanged += new EventHandler(XLSLCurrencyCheck_CheckedChanged);

            XLSMainIDCheck.AutoSize = true;
            XLSMainIDCheck.Checked = true;
            XLSMainIDCheck.CheckState = CheckState.Checked;
            XLSMainIDCheck.Location = new Point(238, 156);
            XLSMainIDCheck.Name = "XLSAttributesCheck";
            XLSMainIDCheck.Size = new Size(77, 17);
            XLSMainIDCheck.TabIndex = 20;
            XLSMainIDCheck.Text = "ID осн.товара:";
            XLSMainIDCheck.CheckedChanged += new EventHandler(XLSMainIDCheck_CheckedChanged);

            XLSChildOptionsCheck.AutoSize = true;
            XLSChildOptionsCheck.Checked = true;
            XLSChildOptionsCheck.CheckState = CheckState.Checked;
            XLSChildOptionsCheck.Location = new Point(238, 129);
            XLSChildOptionsCheck.Name = "XLSChildOptionsCheck";
            XLSChildOptionsCheck.Size = new Size(85, 17);
            XLSChildOptionsCheck.TabIndex = 18;
            XLSChildOptionsCheck.Text = "Доч. опции:";
            XLSChildOptionsCheck.CheckedChanged += new EventHandler(XLSChildOptionsCheck_CheckedChanged);

            XLSLVolumeCheck.AutoSize = true;
            XLSLVolumeCheck.Checked = true;
            XLSLVolumeCheck.CheckState = CheckState.Checked;
            XLSLVolumeCheck.Location = new Point(238, 129);
            XLSLVolumeCheck.Name = "XLSLVolumeCheck";
            XLSLVolumeCheck.Size = new Size(85, 17);
            XLSLVolumeCheck.TabIndex = 18;
            XLSLVolumeCheck.Text = "Объем:";
            XLSLVolumeCheck.CheckedChanged += new EventHandler(XLSLVolumeCheck_CheckedChanged);

            XLSParentArticleCheck.AutoSize = true;
            XLSParentArticleCheck.Checked = true;
            XLSParentArticleCheck.CheckState = CheckState.Checked;
            XLSParentArticleCheck.Location = new Point(238, 102);
            XLSParentArticleCheck.Name = "XLSParentArticleCheck";
            XLSParentArticleCheck.Size = new Size(105, 17);
            XLSParentArticleCheck.TabIndex = 16;
            XLSParentArticleCheck.Text = "Артикул родит.:";
            XLSParentArticleCheck.CheckedChanged += new EventHandler(XLSParentLabelCheck_CheckedChanged);

            XLSArticleCheck.AutoSize = true;
            XLSArticleCheck.Checked = true;
            XLSArticleCheck.CheckState = CheckState.Checked;
            XLSArticleCheck.Location = new Point(238, 76);
            XLSArticleCheck.Name = "XLSArticleCheck";
            XLSArticleCheck.Size = new Size(70, 17);
            XLSArticleCheck.TabIndex = 10;
            XLSArticleCheck.Text = "Артикул:";
            XLSArticleCheck.CheckedChanged += new EventHandler(XLSLabelCheck_CheckedChanged);

            XLSStockCheck.AutoSize = true;
            XLSStockCheck.Checked = true;
            XLSStockCheck.CheckState = CheckState.Checked;
            XLSStockCheck.Location = new Point(17, 205);
            XLSStockCheck.Name = "XLSStockCheck";
            XLSStockCheck.Size = new Size(88, 17);
            XLSStockCheck.TabIndex = 8;
            XLSStockCheck.Text = "Количество:";
            XLSStockCheck.CheckedChanged += new EventHandler(XLSStockCheck_CheckedChanged);

            XLSPriceCheck.AutoSize = true;
            XLSPriceCheck.Checked = true;
            XLSPriceCheck.CheckState = CheckState.Checked;
            XLSPriceCheck.Location = new Point(18, 156);
            XLSPriceCheck.Name = "XLSPriceCheck";
            XLSPriceCheck.Size = new Size(55, 17);
            XLSPriceCheck.TabIndex = 6;
            XLSPriceCheck.Text = "Цена:";
            XLSPriceCheck.CheckedChanged += new EventHandler(XLSPriceCheck_CheckedChanged);

            XLSProductNameCheck.AutoSize = true;
            XLSProductNameCheck.Checked = true;
            XLSProductNameCheck.CheckState = CheckState.Checked;
            XLSProductNameCheck.Location = new Point(18, 129);
            XLSProductNameCheck.Name = "XLSProductNameCheck";
            XLSProductNameCheck.Size = new Size(105, 17);
            XLSProductNameCheck.TabIndex = 4;
            XLSProductNameCheck.Text = "Наименование:";
            XLSProductNameCheck.CheckedChanged += new EventHandler(XLSProductNameCheck_CheckedChanged);

            XLSBrendCheck.AutoSize = true;
            XLSBrendCheck.Checked = true;
            XLSBrendCheck.CheckState = CheckState.Checked;
            XLSBrendCheck.Location = new Point(18, 102);
            XLSBrendCheck.Name = "XLSBrendCheck";
            XLSBrendCheck.Size = new Size(60, 17);
            XLSBrendCheck.TabIndex = 2;
            XLSBrendCheck.Text = "Бренд:";
            XLSBrendCheck.CheckedChanged += new EventHandler(XLSBrendCheck_CheckedChanged);

            XLSCategoryCheck.AutoSize = true;
            XLSCategoryCheck.Checked = true;
            XLSCategoryCheck.CheckState = CheckState.Checked;
            XLSCategoryCheck.Location = new Point(19, 76);
            XLSCategoryCheck.Name = "XLSCategoryCheck";
            XLSCategoryCheck.Size = new Size(82, 17);
            XLSCategoryCheck.TabIndex = 14;
            XLSCategoryCheck.Text = "Категория:";
            XLSCategoryCheck.CheckedChanged += new EventHandler(XLSCategoryCheck_CheckedChanged);

            XLSOrderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            XLSOrderLabel.AutoSize = true;
            XLSOrderLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            XLSOrderLabel.Location = new Point(6, 53);
            XLSOrderLabel.Name = "XLSOrderLabel";
            XLSOrderLabel.Size = new Size(199, 13);
            XLSOrderLabel.TabIndex = 103;
            XLSOrderLabel.Text = "Привязка столбцов (A,B,C...) в файле:";

            XLSDestinationButton.Location = new Point(477, 17);
            XLSDestinationButton.Name = "XLSDestinationButton";
            XLSDestinationButton.Size = new Size(29, 23);
            XLSDestinationButton.TabIndex = 1;
            XLSDestinationButton.Text = "...";
            XLSDestinationButton.UseVisualStyleBackColor = true;
            XLSDestinationButton.Click += new EventHandler(XLSDestinationButton_Click);

            XLSDestinationBox.Location = new Point(9, 19);
            XLSDestinationBox.Name = "XLSDestinationBox";
            XLSDestinationBox.ReadOnly = true;
            XLSDestinationBox.Size = new Size(462, 20);
            XLSDestinationBox.TabIndex = 0;

            XLSDestinationLabel.AutoSize = true;
            XLSDestinationLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            XLSDestinationLabel.Location = new Point(6, 3);
            XLSDestinationLabel.Name = "XLSDestinationLabel";
            XLSDestinationLabel.Size = new Size(84, 13);
            XLSDestinationLabel.TabIndex = 12;
            XLSDestinationLabel.Text = "Путь до файла:";

            XLSSaveDialog.DefaultExt = "*.xls";
            XLSSaveDialog.Filter = "Файлы MS Excel|*.xls;*.xlsx";
            XLSSaveDialog.Title = "Выбор размещения файла MS Excel";

            AdditionalGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AdditionalGroup.Controls.Add(OneColumnCheck);
            AdditionalGroup.Controls.Add(NotNullPriceAndStockOnlyCheck);
            AdditionalGroup.Controls.Add(AutoopenCheck);
            AdditionalGroup.Controls.Add(UserchangedOnly);
            AdditionalGroup.Location = new Point(8, 517);
            AdditionalGroup.Name = "AdditionalGroup";
            AdditionalGroup.Size = new Size(1005, 66);
            AdditionalGroup.TabIndex = 11;
            AdditionalGroup.TabStop = false;
            AdditionalGroup.Text = "Общие настройки";

            OneColumnCheck.AutoSize = true;
            OneColumnCheck.Location = new Point(219, 19);
            OneColumnCheck.Name = "OneColumnCheck";
            OneColumnCheck.Size = new Size(76, 17);
            OneColumnCheck.TabIndex = 4;
            OneColumnCheck.Text = "1 столбец";
            OneColumnCheck.UseVisualStyleBackColor = true;

            NotNullPriceAndStockOnlyCheck.AutoSize = true;
            NotNullPriceAndStockOnlyCheck.Location = new Point(219, 42);
            NotNullPriceAndStockOnlyCheck.Name = "NotNullPriceAndStockOnlyCheck";
            NotNullPriceAndStockOnlyCheck.Size = new Size(295, 17);
            NotNullPriceAndStockOnlyCheck.TabIndex = 3;
            NotNullPriceAndStockOnlyCheck.Text = "Только с ценами и количеством в позициях прайсов";
            NotNullPriceAndStockOnlyCheck.UseVisualStyleBackColor = true;
            NotNullPriceAndStockOnlyCheck.Visible = false;

            AutoopenCheck.AutoSize = true;
            AutoopenCheck.Checked = true;
            AutoopenCheck.CheckState = CheckState.Checked;
            AutoopenCheck.Location = new Point(13, 42);
            AutoopenCheck.Name = "AutoopenCheck";
            AutoopenCheck.Size = new Size(191, 17);
            AutoopenCheck.TabIndex = 1;
            AutoopenCheck.Text = "Открывать файл по завершении";
            AutoopenCheck.UseVisualStyleBackColor = true;

            UserchangedOnly.AutoSize = true;
            UserchangedOnly.Location = new Point(13, 19);
            UserchangedOnly.Name = "UserchangedOnly";
            UserchangedOnly.Size = new Size(175, 17);
            UserchangedOnly.TabIndex = 0;
            UserchangedOnly.Text = "Только измененные позиции";
            UserchangedOnly.UseVisualStyleBackColor = true;

            ExportStatus.Items.AddRange(new ToolStripItem[] { ExportStatusLabel, ExportProgress });
            ExportStatus.Location = new Point(0, 614);
            ExportStatus.Name = "ExportStatus";
            ExportStatus.Size = new Size(1019, 22);
            ExportStatus.SizingGrip = false;
            ExportStatus.TabIndex = 12;
            ExportStatus.Text = "statusStrip1";

            ExportStatusLabel.Name = "ExportStatusLabel";
            ExportStatusLabel.Size = new Size(48, 17);
            ExportStatusLabel.Text = "Готово.";

            ExportProgress.Name = "ExportProgress";
            ExportProgress.Size = new Size(100, 16);
            ExportProgress.Visible = false;

            LinksExistBox.Location = new Point(421, 338);
            LinksExistBox.Name = "LinksExistBox";
            LinksExistBox.Size = new Size(85, 20);
            LinksExistBox.TabIndex = 188;

            LinksExistCheck.AutoSize = true;
            LinksExistCheck.Checked = true;
            LinksExistCheck.CheckState = CheckState.Checked;
            LinksExistCheck.Location = new Point(319, 340);
            LinksExistCheck.Name = "LinksExistCheck";
            LinksExistCheck.Size = new Size(80, 17);
            LinksExistCheck.TabIndex = 187;
            LinksExistCheck.Text = "В наличии:";

            XLSLinksExistBox.Location = new Point(350, 360);
            XLSLinksExistBox.Name = "XLSLinksExistBox";
            XLSLinksExistBox.Size = new Size(95, 20);
            XLSLinksExistBox.TabIndex = 235;

            XLSLinksExistCheck.AutoSize = true;
            XLSLinksExistCheck.Checked = true;
            XLSLinksExistCheck.CheckState = CheckState.Checked;
            XLSLinksExistCheck.Location = new Point(238, 362);
            XLSLinksExistCheck.Name = "XLSLinksExistCheck";
            XLSLinksExistCheck.Size = new Size(80, 17);
            XLSLinksExistCheck.TabIndex = 234;
            XLSLinksExistCheck.Text = "В наличии:";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1019, 636);
            this.Controls.Add(ExportStatus);
            this.Controls.Add(AdditionalGroup);
            this.Controls.Add(SettingsTabs);
            this.Controls.Add(CancelExportButton);
            this.Controls.Add(OKButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1035, 675);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1035, 675);
            this.Name = "CatalogExportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Выгрузка каталога товаров";
            this.Load += new EventHandler(CatalogExportDialog_Load);

            SettingsTabs.ResumeLayout(false);
            CSVSettingsTab.ResumeLayout(false);
            CSVSettingsTab.PerformLayout();
            XLSSettingsTab.ResumeLayout(false);
            XLSSettingsTab.PerformLayout();
            UploadGroupBox.ResumeLayout(false);
            UploadGroupBox.PerformLayout();
            AdditionalGroup.ResumeLayout(false);
            AdditionalGroup.PerformLayout();
            ExportStatus.ResumeLayout(false);
            ExportStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
