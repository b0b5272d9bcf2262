/*
 * Sets layout, text and event handlers for the form's price, client-order, supplier-record, client
 * and dealer controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVINEX;
using FENVINEX.Basement;
using FENVINEX.Components;
using PriceMatcher.Controls;
using ZedGraph;

namespace PriceMatcher
{
    public partial class ProjectForm : RibbonRestorableFormEx
    {
        #region Остальное

        #region Инициализация доп. компонентов.
        /// <summary>
        /// Only configures existing control fields and creates none, so they must be constructed
        /// before this call.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));

            //  LinkedRecordsGraph 
            LinkedRecordsGraph.EditButtons = System.Windows.Forms.MouseButtons.None;
            LinkedRecordsGraph.EditModifierKeys = System.Windows.Forms.Keys.None;
            LinkedRecordsGraph.IsAutoScrollRange = true;
            LinkedRecordsGraph.IsShowHScrollBar = true;
            LinkedRecordsGraph.IsShowPointValues = true;
            LinkedRecordsGraph.IsShowVScrollBar = true;
            LinkedRecordsGraph.Location = new System.Drawing.Point(3, 3);
            LinkedRecordsGraph.Name = "LinkedRecordsGraph";
            LinkedRecordsGraph.ScrollGrace = 0D;
            LinkedRecordsGraph.ScrollMaxX = 0D;
            LinkedRecordsGraph.ScrollMaxY = 0D;
            LinkedRecordsGraph.ScrollMaxY2 = 0D;
            LinkedRecordsGraph.ScrollMinX = 0D;
            LinkedRecordsGraph.ScrollMinY = 0D;
            LinkedRecordsGraph.ScrollMinY2 = 0D;
            LinkedRecordsGraph.SelectModifierKeys = System.Windows.Forms.Keys.None;
            LinkedRecordsGraph.Size = new System.Drawing.Size(531, 7);
            LinkedRecordsGraph.TabIndex = 1;
            LinkedRecordsGraph.ZoomModifierKeys = System.Windows.Forms.Keys.Alt;

            //  CurrentClientOrderContentTab 
            CurrentClientOrderContentTab.Controls.Add(CurrentClientOrderContentBox);
            CurrentClientOrderContentTab.Controls.Add(CurrentClientOrderContentTools);
            CurrentClientOrderContentTab.Location = new System.Drawing.Point(4, 22);
            CurrentClientOrderContentTab.Name = "CurrentClientOrderContentTab";
            CurrentClientOrderContentTab.Padding = new System.Windows.Forms.Padding(3);
            CurrentClientOrderContentTab.Size = new System.Drawing.Size(537, 13);
            CurrentClientOrderContentTab.TabIndex = 1;
            CurrentClientOrderContentTab.Text = "Текущий заказ клиента";
            CurrentClientOrderContentTab.UseVisualStyleBackColor = true;

            // CurrentClientOrderContentBox 
            CurrentClientOrderContentBox.AdditinalProductInfo = null;
            CurrentClientOrderContentBox.AllowUserToAddRows = false;
            CurrentClientOrderContentBox.BackgroundColor = System.Drawing.SystemColors.Window;
            CurrentClientOrderContentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            CurrentClientOrderContentBox.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            CurrentClientOrderContentBox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            CurrentClientOrderContentBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CurrentClientOrderContentBox.ContextMenuStrip = CurrentClientOrderContentContext;
            CurrentClientOrderContentBox.DefaultSearchField = null;
            CurrentClientOrderContentBox.DelForRowDeletingOnly = false;
            CurrentClientOrderContentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            CurrentClientOrderContentBox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            CurrentClientOrderContentBox.Location = new System.Drawing.Point(3, 3);
            CurrentClientOrderContentBox.Name = "CurrentClientOrderContentBox";
            CurrentClientOrderContentBox.ProcessedProductItemClick = null;
            CurrentClientOrderContentBox.ProductCellContentClick = null;
            CurrentClientOrderContentBox.ProductVisiblePropertyChanged = null;
            CurrentClientOrderContentBox.ProductVisiblePropertyChangeFailed = null;
            CurrentClientOrderContentBox.ProductVisiblePropertyChanging = null;
            CurrentClientOrderContentBox.ProgramCatalogBuild = false;
            CurrentClientOrderContentBox.RowHeadersVisible = false;
            CurrentClientOrderContentBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            CurrentClientOrderContentBox.ShowCellErrors = false;
            CurrentClientOrderContentBox.ShowCellToolTips = false;
            CurrentClientOrderContentBox.ShowEditingIcon = false;
            CurrentClientOrderContentBox.ShowRowErrors = false;
            CurrentClientOrderContentBox.Size = new System.Drawing.Size(531, 7);
            CurrentClientOrderContentBox.TabIndex = 14;
            CurrentClientOrderContentBox.OnBeforeDeleteSelectedRows += new System.ComponentModel.CancelEventHandler(this.CurrentClientOrderContentBox_OnBeforeDeleteSelectedRows);
            CurrentClientOrderContentBox.SelectionChanged += new System.EventHandler(this.CurrentClientOrderContentBox_SelectionChanged);
            CurrentClientOrderContentBox.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.CurrentClientOrderContentBox_UserDeletingRow);
            CurrentClientOrderContentBox.Visible = false;

            // CurrentClientOrderContentContext 
            CurrentClientOrderContentContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            убратьИзЗаказаToolStripMenuItem,
            toolStripMenuItem1,
            обновитьToolStripMenuItem});
            CurrentClientOrderContentContext.Name = "CurrentClientOrderContentContext";
            CurrentClientOrderContentContext.Size = new System.Drawing.Size(189, 54);

            // убратьИзЗаказаToolStripMenuItem 
            убратьИзЗаказаToolStripMenuItem.Enabled = false;
            убратьИзЗаказаToolStripMenuItem.Name = "убратьИзЗаказаToolStripMenuItem";
            убратьИзЗаказаToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            убратьИзЗаказаToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            убратьИзЗаказаToolStripMenuItem.Text = "&Убрать из заказа";
            убратьИзЗаказаToolStripMenuItem.Click += new System.EventHandler(убратьИзЗаказаToolStripMenuItem_Click);

            // toolStripMenuItem1 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(185, 6);

            // Обновить 
            обновитьToolStripMenuItem.Name = "обновитьToolStripMenuItem";
            обновитьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            обновитьToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            обновитьToolStripMenuItem.Text = "&Обновить";
            обновитьToolStripMenuItem.Click += new System.EventHandler(обновитьToolStripMenuItem_Click);

            // CurrentClientOrderContentTools 
            CurrentClientOrderContentTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            CurrentClientOrderContentTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            DeleteFromClientOrderButton,
            toolStripSeparator1,
            RefreshCurrentClientOrderContentButton});
            CurrentClientOrderContentTools.Location = new System.Drawing.Point(3, 3);
            CurrentClientOrderContentTools.Name = "CurrentClientOrderContentTools";
            CurrentClientOrderContentTools.Size = new System.Drawing.Size(566, 25);
            CurrentClientOrderContentTools.TabIndex = 15;
            CurrentClientOrderContentTools.Text = "Работа с записями в заявке";
            CurrentClientOrderContentTools.Visible = false;

            // DeleteFromClientOrderButton 
            DeleteFromClientOrderButton.Enabled = false;
            DeleteFromClientOrderButton.Image = global::PriceMatcher.Properties.Resources.minus;
            DeleteFromClientOrderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            DeleteFromClientOrderButton.Name = "DeleteFromClientOrderButton";
            DeleteFromClientOrderButton.Size = new System.Drawing.Size(117, 22);
            DeleteFromClientOrderButton.Text = "Убрать из заказа";
            DeleteFromClientOrderButton.ToolTipText = "Убрать из заказа (Del)";
            DeleteFromClientOrderButton.Click += new System.EventHandler(this.DeleteFromClientOrderButton_Click);

            // toolStripSeparator1 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

            // RefreshCurrentClientOrderContentButton 
            RefreshCurrentClientOrderContentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            RefreshCurrentClientOrderContentButton.Image = global::PriceMatcher.Properties.Resources.refresh16x16;
            RefreshCurrentClientOrderContentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            RefreshCurrentClientOrderContentButton.Name = "RefreshCurrentClientOrderContentButton";
            RefreshCurrentClientOrderContentButton.Size = new System.Drawing.Size(23, 22);
            RefreshCurrentClientOrderContentButton.Text = "Обновить";
            RefreshCurrentClientOrderContentButton.ToolTipText = "Обновить (F5)";
            RefreshCurrentClientOrderContentButton.Click += new System.EventHandler(this.RefreshCurrentClientOrderContentButton_Click);

            //  PricesStatisticsGroup 
            PricesStatisticsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            PricesStatisticsGroup.Controls.Add(PriceKindTabs);
            PricesStatisticsGroup.Location = new System.Drawing.Point(3, 3);
            PricesStatisticsGroup.Name = "PricesStatisticsGroup";
            PricesStatisticsGroup.Size = new System.Drawing.Size(551, 178);
            PricesStatisticsGroup.TabIndex = 3;
            PricesStatisticsGroup.TabStop = false;
            PricesStatisticsGroup.Text = "Статистика по ценам";
            PricesStatisticsGroup.Visible = false;
            
            /// 
            /// PriceKindTabs
            /// 
            PriceKindTabs.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            PriceKindTabs.Controls.Add(OriginalPriceTab);
            PriceKindTabs.Controls.Add(RetailPriceTab);
            PriceKindTabs.Location = new System.Drawing.Point(3, 16);
            PriceKindTabs.Name = "PriceKindTabs";
            PriceKindTabs.SelectedIndex = 0;
            PriceKindTabs.Size = new System.Drawing.Size(545, 162);
            PriceKindTabs.TabIndex = 0;
            PriceKindTabs.SelectedIndexChanged += new System.EventHandler(PriceKindTabs_SelectedIndexChanged);
            //
            //OriginalPriceTab
            //
            OriginalPriceTab.BackColor = System.Drawing.Color.White;
            OriginalPriceTab.Controls.Add(this.AutoupdateCheck);
            OriginalPriceTab.Controls.Add(CatalogPriceBox);
            OriginalPriceTab.Controls.Add(this.CatalogPriceLabel);
            OriginalPriceTab.Controls.Add(ExtraBrendBox);
            OriginalPriceTab.Controls.Add(ExtraBrendLabel);
            OriginalPriceTab.Controls.Add(this.MinimumPriceLabel);
            OriginalPriceTab.Controls.Add(ExtraCheck);
            OriginalPriceTab.Controls.Add(ExtraBox);
            OriginalPriceTab.Controls.Add(AveragePriceLabel);
            OriginalPriceTab.Controls.Add(SetMaximumAsCurrentButton);
            OriginalPriceTab.Controls.Add(this.MaximumPriceLabel);
            OriginalPriceTab.Controls.Add(SetAverageAsCurrentButton);
            OriginalPriceTab.Controls.Add(SetMinimumAsCurrentButton);
            OriginalPriceTab.Controls.Add(MinimumPriceBox);
            OriginalPriceTab.Controls.Add(AveragePriceBox);
            OriginalPriceTab.Controls.Add(MaximumPriceBox);
            OriginalPriceTab.Controls.Add(CurrentPriceLabel);
            OriginalPriceTab.Controls.Add(BasePriceBox);
            OriginalPriceTab.Location = new System.Drawing.Point(4, 22);
            OriginalPriceTab.Name = "OriginalPriceTab";
            OriginalPriceTab.Padding = new System.Windows.Forms.Padding(3);
            OriginalPriceTab.Size = new System.Drawing.Size(537, 136);
            OriginalPriceTab.TabIndex = 0;
            OriginalPriceTab.Text = "Закупочные цены";
            this.AutoupdateCheck.AutoSize = true;
            this.AutoupdateCheck.Location = new System.Drawing.Point(202, 86);
            this.AutoupdateCheck.Name = "AutoupdateCheck";
            this.AutoupdateCheck.Size = new System.Drawing.Size(185, 17);
            this.AutoupdateCheck.TabIndex = 18;
            this.AutoupdateCheck.Text = "Автоконтроль по поставщикам";
            this.AutoupdateCheck.UseVisualStyleBackColor = true;
            this.AutoupdateCheck.CheckedChanged += new System.EventHandler(this.AutoupdateCheck_CheckedChanged);

            // CatalogPriceBox 
            CatalogPriceBox.Location = new System.Drawing.Point(114, 110);
            CatalogPriceBox.Name = "CatalogPriceBox";
            CatalogPriceBox.ReadOnly = true;
            CatalogPriceBox.Size = new System.Drawing.Size(80, 20);
            CatalogPriceBox.TabIndex = 7;

            // CatalogPriceLabel 
            CatalogPriceLabel.AutoSize = true;
            CatalogPriceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            CatalogPriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CatalogPriceLabel.ForeColor = System.Drawing.Color.SteelBlue;
            CatalogPriceLabel.Location = new System.Drawing.Point(8, 113);
            CatalogPriceLabel.Name = "CatalogPriceLabel";
            CatalogPriceLabel.Size = new System.Drawing.Size(100, 13);
            CatalogPriceLabel.TabIndex = 17;
            CatalogPriceLabel.Text = "Цена каталога ($):";
            this.MainFormTooltip.SetToolTip(this.CatalogPriceLabel, "Цена каталога - это базовая цена с учетом скидок поставщика, а также ваших собств" +
                "енных скидок и наценок для конечных покупателей. Эти параметры задаются в диалоге" +
                " \"Политика цен\", вызываемом из ленты.");
            CatalogPriceLabel.Click += new System.EventHandler(this.CatalogPriceLabel_Click);

            // ExtraBrendBox 
            ExtraBrendBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ExtraBrendBox.Location = new System.Drawing.Point(486, 32);
            ExtraBrendBox.Name = "ExtraBrendBox";
            ExtraBrendBox.ReadOnly = true;
            ExtraBrendBox.Size = new System.Drawing.Size(45, 20);
            ExtraBrendBox.TabIndex = 11;

            // ExtraBrendLabel 
            ExtraBrendLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ExtraBrendLabel.AutoSize = true;
            ExtraBrendLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            ExtraBrendLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ExtraBrendLabel.ForeColor = System.Drawing.Color.SteelBlue;
            ExtraBrendLabel.Location = new System.Drawing.Point(348, 35);
            ExtraBrendLabel.Name = "ExtraBrendLabel";
            ExtraBrendLabel.Size = new System.Drawing.Size(129, 13);
            ExtraBrendLabel.TabIndex = 10;
            ExtraBrendLabel.Text = "Доп.наценка бренда, %:";
            ExtraBrendLabel.Click += new System.EventHandler(ExtraBrendLabel_Click);

            // MinimumPriceLabel 
            MinimumPriceLabel.AutoSize = true;
            MinimumPriceLabel.Location = new System.Drawing.Point(12, 9);
            MinimumPriceLabel.Name = "MinimumPriceLabel";
            MinimumPriceLabel.Size = new System.Drawing.Size(96, 13);
            MinimumPriceLabel.TabIndex = 2;
            MinimumPriceLabel.Text = "Минимальная ($):";

            // ExtraCheck 
            ExtraCheck.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ExtraCheck.AutoSize = true;
            ExtraCheck.Location = new System.Drawing.Point(305, 8);
            ExtraCheck.Name = "ExtraCheck";
            ExtraCheck.Size = new System.Drawing.Size(175, 17);
            ExtraCheck.TabIndex = 8;
            ExtraCheck.Text = "Собственная доп.наценка, %:";
            ExtraCheck.UseVisualStyleBackColor = true;
            ExtraCheck.CheckedChanged += new System.EventHandler(ExtraCheck_CheckedChanged);

            // ExtraBox 
            ExtraBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ExtraBox.Enabled = false;
            ExtraBox.Location = new System.Drawing.Point(486, 7);
            ExtraBox.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            ExtraBox.Name = "ExtraBox";
            ExtraBox.ReadOnly = true;
            ExtraBox.Size = new System.Drawing.Size(45, 20);
            ExtraBox.TabIndex = 9;
            ExtraBox.ValueChanged += new System.EventHandler(ExtraBox_ValueChanged);

            // AveragePriceLabel 
            AveragePriceLabel.AutoSize = true;
            AveragePriceLabel.ForeColor = System.Drawing.Color.SteelBlue;
            AveragePriceLabel.Location = new System.Drawing.Point(40, 35);
            AveragePriceLabel.Name = "AveragePriceLabel";
            AveragePriceLabel.Size = new System.Drawing.Size(68, 13);
            AveragePriceLabel.TabIndex = 3;
            AveragePriceLabel.Text = "Средняя ($):";
            this.MainFormTooltip.SetToolTip(this.AveragePriceLabel, "Средняя цена расчитывается как среднее арифметическое, только если в расчете уча" +
                    "ствует более трех цен. В противном случае она равна максимальной цене.");

            // SetMaximumAsCurrentButton 
            SetMaximumAsCurrentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            SetMaximumAsCurrentButton.Cursor = System.Windows.Forms.Cursors.Hand;
            SetMaximumAsCurrentButton.FlatAppearance.BorderSize = 0;
            SetMaximumAsCurrentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            SetMaximumAsCurrentButton.Image = global::PriceMatcher.Properties.Resources.setcurrent_16x16;
            SetMaximumAsCurrentButton.Location = new System.Drawing.Point(200, 57);
            SetMaximumAsCurrentButton.Name = "SetMaximumAsCurrentButton";
            SetMaximumAsCurrentButton.Size = new System.Drawing.Size(17, 17);
            SetMaximumAsCurrentButton.TabIndex = 5;
            this.MainFormTooltip.SetToolTip(this.SetMaximumAsCurrentButton, "Сделать текущей ценой");
            SetMaximumAsCurrentButton.UseVisualStyleBackColor = true;
            SetMaximumAsCurrentButton.Click += new System.EventHandler(SetMaximumAsCurrentButton_Click);

            // MaximumPriceLabel 
            MaximumPriceLabel.AutoSize = true;
            MaximumPriceLabel.Location = new System.Drawing.Point(6, 61);
            MaximumPriceLabel.Name = "MaximumPriceLabel";
            MaximumPriceLabel.Size = new System.Drawing.Size(102, 13);
            MaximumPriceLabel.TabIndex = 4;
            MaximumPriceLabel.Text = "Максимальная ($):";

            // SetAverageAsCurrentButton 
            SetAverageAsCurrentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            SetAverageAsCurrentButton.Cursor = System.Windows.Forms.Cursors.Hand;
            SetAverageAsCurrentButton.FlatAppearance.BorderSize = 0;
            SetAverageAsCurrentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            SetAverageAsCurrentButton.Image = global::PriceMatcher.Properties.Resources.setcurrent_16x16;
            SetAverageAsCurrentButton.Location = new System.Drawing.Point(200, 31);
            SetAverageAsCurrentButton.Name = "SetAverageAsCurrentButton";
            SetAverageAsCurrentButton.Size = new System.Drawing.Size(17, 17);
            SetAverageAsCurrentButton.TabIndex = 3;
            this.MainFormTooltip.SetToolTip(this.SetAverageAsCurrentButton, "Сделать текущей ценой");
            SetAverageAsCurrentButton.UseVisualStyleBackColor = true;
            SetAverageAsCurrentButton.Click += new System.EventHandler(SetAverageAsCurrentButton_Click);

            // SetMinimumAsCurrentButton 
            SetMinimumAsCurrentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            SetMinimumAsCurrentButton.Cursor = System.Windows.Forms.Cursors.Hand;
            SetMinimumAsCurrentButton.FlatAppearance.BorderSize = 0;
            SetMinimumAsCurrentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            SetMinimumAsCurrentButton.ForeColor = System.Drawing.SystemColors.ControlText;
            SetMinimumAsCurrentButton.Image = global::PriceMatcher.Properties.Resources.setcurrent_16x16;
            SetMinimumAsCurrentButton.Location = new System.Drawing.Point(200, 5);
            SetMinimumAsCurrentButton.Name = "SetMinimumAsCurrentButton";
            SetMinimumAsCurrentButton.Size = new System.Drawing.Size(17, 17);
            SetMinimumAsCurrentButton.TabIndex = 1;
            this.MainFormTooltip.SetToolTip(this.SetMinimumAsCurrentButton, "Сделать текущей ценой");
            SetMinimumAsCurrentButton.UseVisualStyleBackColor = true;
            SetMinimumAsCurrentButton.Click += new System.EventHandler(SetMinimumAsCurrentButton_Click);

            // MinimumPriceBox 
            MinimumPriceBox.Location = new System.Drawing.Point(114, 6);
            MinimumPriceBox.Name = "MinimumPriceBox";
            MinimumPriceBox.ReadOnly = true;
            MinimumPriceBox.Size = new System.Drawing.Size(80, 20);
            MinimumPriceBox.TabIndex = 0;

            // AveragePriceBox 
            AveragePriceBox.Location = new System.Drawing.Point(114, 32);
            AveragePriceBox.Name = "AveragePriceBox";
            AveragePriceBox.ReadOnly = true;
            AveragePriceBox.Size = new System.Drawing.Size(80, 20);
            AveragePriceBox.TabIndex = 2;

            // MaximumPriceBox 
            MaximumPriceBox.Location = new System.Drawing.Point(114, 58);
            MaximumPriceBox.Name = "MaximumPriceBox";
            MaximumPriceBox.ReadOnly = true;
            MaximumPriceBox.Size = new System.Drawing.Size(80, 20);
            MaximumPriceBox.TabIndex = 4;

            // CurrentPriceLabel 
            CurrentPriceLabel.AutoSize = true;
            CurrentPriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            CurrentPriceLabel.ForeColor = System.Drawing.Color.SteelBlue;
            CurrentPriceLabel.Location = new System.Drawing.Point(40, 87);
            CurrentPriceLabel.Name = "CurrentPriceLabel";
            CurrentPriceLabel.Size = new System.Drawing.Size(68, 13);
            CurrentPriceLabel.TabIndex = 9;
            CurrentPriceLabel.Text = "Базовая ($):";
            this.MainFormTooltip.SetToolTip(this.CurrentPriceLabel, "Базовая цена - это цена, по которой вы планируете покупать товар у поставщика без" +
                    " учета скидок, которые он вам предоставляет.");

            // BasePriceBox            
            this.BasePriceBox.Location = new System.Drawing.Point(114, 84);
            this.BasePriceBox.Name = "BasePriceBox";
            this.BasePriceBox.Size = new System.Drawing.Size(80, 20);
            this.BasePriceBox.TabIndex = 6;
            this.BasePriceBox.KeyDown += new KeyEventHandler(this.CurrentPriceBox_KeyDown);
            this.BasePriceBox.Validating += new CancelEventHandler(this.CurrentPriceBox_Validating);

            ///
            /// RetailPriceTab
            /// 
            this.RetailPriceTab.BackColor = System.Drawing.Color.White;
            this.RetailPriceTab.Controls.Add(this.AddToClientOrderGroup);
            this.RetailPriceTab.Controls.Add(this.SitesRetailPricesGroup);
            this.RetailPriceTab.Location = new System.Drawing.Point(4, 22);
            this.RetailPriceTab.Name = "RetailPriceTab";
            this.RetailPriceTab.Padding = new System.Windows.Forms.Padding(3);
            this.RetailPriceTab.Size = new System.Drawing.Size(537, 136);
            this.RetailPriceTab.TabIndex = 1;
            this.RetailPriceTab.Text = "Розничные цены";
            //
            //AddToClientOrderGroup
            //
            AddToClientOrderGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            AddToClientOrderGroup.Controls.Add(ClientOrderSiteNumberBox);
            AddToClientOrderGroup.Controls.Add(this.CreateClientOrderButton);
            AddToClientOrderGroup.Controls.Add(ClientOrderNumberSlash2Label);
            AddToClientOrderGroup.Controls.Add(this.AddToClientOrderButton);
            AddToClientOrderGroup.Controls.Add(ClientOrderNumberLabel);
            AddToClientOrderGroup.Controls.Add(ClientOrderNumberDateBox);
            AddToClientOrderGroup.Controls.Add(ClientOrderNumberSlash1Label);
            AddToClientOrderGroup.Controls.Add(this.ClientOrderNumberBox);
            AddToClientOrderGroup.Location = new System.Drawing.Point(230, 8);
            AddToClientOrderGroup.Name = "AddToClientOrderGroup";
            AddToClientOrderGroup.Size = new System.Drawing.Size(301, 122);
            AddToClientOrderGroup.TabIndex = 34;
            AddToClientOrderGroup.TabStop = false;
            AddToClientOrderGroup.Text = "Добавление в заказ клиента";
            AddToClientOrderGroup.Visible = false;
            //
            //ClientOrderSiteNumberBox
            //
            this.ClientOrderSiteNumberBox.Location = new System.Drawing.Point(166, 17);
            this.ClientOrderSiteNumberBox.Name = "ClientOrderSiteNumberBox";
            this.ClientOrderSiteNumberBox.Size = new System.Drawing.Size(45, 20);
            this.ClientOrderSiteNumberBox.TabIndex = 31;
            this.ClientOrderSiteNumberBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrderSiteNumberBox_KeyDown);
            this.ClientOrderSiteNumberBox.Validated += new System.EventHandler(this.ClientOrderSiteNumberBox_Validated);
            //
            // CreateClientOrderButton
            //
            this.CreateClientOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.CreateClientOrderButton.Location = new System.Drawing.Point(217, 93);
            this.CreateClientOrderButton.Name = "CreateClientOrderButton";
            this.CreateClientOrderButton.Size = new System.Drawing.Size(78, 23);
            this.CreateClientOrderButton.TabIndex = 30;
            this.CreateClientOrderButton.Text = "Создать заказ";
            this.CreateClientOrderButton.UseVisualStyleBackColor = true;
            this.CreateClientOrderButton.Click += new System.EventHandler(this.CreateClientOrderButton_Click);
            //
            //ClientOrderNumberSlash2Label
            //
            ClientOrderNumberSlash2Label.AutoSize = true;
            ClientOrderNumberSlash2Label.Location = new System.Drawing.Point(154, 20);
            ClientOrderNumberSlash2Label.Name = "ClientOrderNumberSlash2Label";
            ClientOrderNumberSlash2Label.Size = new System.Drawing.Size(12, 13);
            ClientOrderNumberSlash2Label.TabIndex = 28;
            ClientOrderNumberSlash2Label.Text = "/";
            //
            // AddToClientOrderButton
            // 
            this.AddToClientOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.AddToClientOrderButton.Enabled = false;
            this.AddToClientOrderButton.Location = new System.Drawing.Point(217, 15);
            this.AddToClientOrderButton.Name = "AddToClientOrderButton";
            this.AddToClientOrderButton.Size = new System.Drawing.Size(78, 23);
            this.AddToClientOrderButton.TabIndex = 7;
            this.AddToClientOrderButton.Text = "Добавить в заказ";
            this.AddToClientOrderButton.UseVisualStyleBackColor = true;
            this.AddToClientOrderButton.Click += new System.EventHandler(this.AddToClientOrderButton_Click);
            //
            //ClientOrderNumberLabel
            //
            ClientOrderNumberLabel.AutoSize = true;
            ClientOrderNumberLabel.Location = new System.Drawing.Point(6, 20);
            ClientOrderNumberLabel.Name = "ClientOrderNumberLabel";
            ClientOrderNumberLabel.Size = new System.Drawing.Size(41, 13);
            ClientOrderNumberLabel.TabIndex = 0;
            ClientOrderNumberLabel.Text = "Номер";
            //
            //ClientOrderNumberDateBox
            //
            this.ClientOrderNumberDateBox.Location = new System.Drawing.Point(47, 17);
            this.ClientOrderNumberDateBox.Name = "ClientOrderNumberDateBox";
            this.ClientOrderNumberDateBox.ReadOnly = true;
            this.ClientOrderNumberDateBox.Size = new System.Drawing.Size(49, 20);
            this.ClientOrderNumberDateBox.TabIndex = 1;
            //
            //ClientOrderNumberSlash1Label
            //
            this.ClientOrderNumberSlash1Label.AutoSize = true;
            this.ClientOrderNumberSlash1Label.Location = new System.Drawing.Point(96, 20);
            this.ClientOrderNumberSlash1Label.Name = "ClientOrderNumberSlash1Label";
            this.ClientOrderNumberSlash1Label.Size = new System.Drawing.Size(12, 13);
            this.ClientOrderNumberSlash1Label.TabIndex = 2;
            this.ClientOrderNumberSlash1Label.Text = "/";
            //
            //ClientOrderNumberBox
            //
            this.ClientOrderNumberBox.Location = new System.Drawing.Point(109, 17);
            this.ClientOrderNumberBox.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.ClientOrderNumberBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ClientOrderNumberBox.Name = "ClientOrderNumberBox";
            this.ClientOrderNumberBox.Size = new System.Drawing.Size(45, 20);
            this.ClientOrderNumberBox.TabIndex = 27;
            this.ClientOrderNumberBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ClientOrderNumberBox.ValueChanged += new System.EventHandler(this.ClientOrderNumberBox_ValueChanged);
            this.ClientOrderNumberBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrderNumberBox_KeyDown);
            //
            //SitesRetailPricesGroup
            //
            SitesRetailPricesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            SitesRetailPricesGroup.Controls.Add(this.RetailPrice3Radio);
            SitesRetailPricesGroup.Controls.Add(this.RetailPrice2Radio);
            SitesRetailPricesGroup.Controls.Add(this.RetailPriceInformation);
            SitesRetailPricesGroup.Controls.Add(this.RetailPrice1Radio);
            SitesRetailPricesGroup.Controls.Add(RetailPrice3Box);
            SitesRetailPricesGroup.Controls.Add(RetailPrice2Box);
            SitesRetailPricesGroup.Controls.Add(RetailPrice1Box);
            SitesRetailPricesGroup.Location = new System.Drawing.Point(8, 7);
            SitesRetailPricesGroup.Name = "SitesRetailPricesGroup";
            SitesRetailPricesGroup.Size = new System.Drawing.Size(216, 123);
            SitesRetailPricesGroup.TabIndex = 33;
            SitesRetailPricesGroup.TabStop = false;
            SitesRetailPricesGroup.Text = "Розничные цены по сайтам";
            //
            //RetailPrice3Radio
            //
            RetailPrice3Radio.Location = new System.Drawing.Point(6, 71);
            RetailPrice3Radio.Name = "RetailPrice3Radio";
            RetailPrice3Radio.Size = new System.Drawing.Size(100, 17);
            RetailPrice3Radio.TabIndex = 4;
            RetailPrice3Radio.Text = "сайт3, руб.:";
            RetailPrice3Radio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            RetailPrice3Radio.UseVisualStyleBackColor = true;
            RetailPrice3Radio.Visible = false;
            RetailPrice3Radio.CheckedChanged += new System.EventHandler(this.RetailPrice3Radio_CheckedChanged);
            //
            //RetailPrice2Radio
            //
            RetailPrice2Radio.Location = new System.Drawing.Point(6, 45);
            RetailPrice2Radio.Name = "RetailPrice2Radio";
            RetailPrice2Radio.Size = new System.Drawing.Size(100, 17);
            RetailPrice2Radio.TabIndex = 2;
            RetailPrice2Radio.Text = "сайт2, руб.:";
            RetailPrice2Radio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            RetailPrice2Radio.UseVisualStyleBackColor = true;
            RetailPrice2Radio.Visible = false;
            RetailPrice2Radio.CheckedChanged += new System.EventHandler(this.RetailPrice2Radio_CheckedChanged);
            //
            //RetailPriceInformation
            //
            RetailPriceInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            RetailPriceInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            RetailPriceInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            RetailPriceInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            RetailPriceInformation.LabelText = "Согласно выбранным параметрам.";
            RetailPriceInformation.Location = new System.Drawing.Point(6, 97);
            RetailPriceInformation.Name = "RetailPriceInformation";
            RetailPriceInformation.Size = new System.Drawing.Size(210, 20);
            RetailPriceInformation.TabIndex = 6;
            RetailPriceInformation.Click += new System.EventHandler(this.RetailPriceInformation_Click);
            //
            //RetailPrice1Radio
            //
            RetailPrice1Radio.Checked = true;
            RetailPrice1Radio.Location = new System.Drawing.Point(6, 15);
            RetailPrice1Radio.Name = "RetailPrice1Radio";
            RetailPrice1Radio.Size = new System.Drawing.Size(100, 24);
            RetailPrice1Radio.TabIndex = 0;
            RetailPrice1Radio.TabStop = true;
            RetailPrice1Radio.Text = "сайт1, руб.:";
            RetailPrice1Radio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            RetailPrice1Radio.UseVisualStyleBackColor = true;
            RetailPrice1Radio.CheckedChanged += new System.EventHandler(this.RetailPrice1Radio_CheckedChanged);
            //
            //RetailPrice3Box
            //
            RetailPrice3Box.Location = new System.Drawing.Point(112, 70);
            RetailPrice3Box.Name = "RetailPrice3Box";
            RetailPrice3Box.ReadOnly = true;
            RetailPrice3Box.Size = new System.Drawing.Size(80, 20);
            RetailPrice3Box.TabIndex = 5;
            RetailPrice3Box.Visible = false;
            //
            //RetailPrice2Box
            //
            RetailPrice2Box.Location = new System.Drawing.Point(112, 44);
            RetailPrice2Box.Name = "RetailPrice2Box";
            RetailPrice2Box.ReadOnly = true;
            RetailPrice2Box.Size = new System.Drawing.Size(80, 20);
            RetailPrice2Box.TabIndex = 3;
            RetailPrice2Box.Visible = false;
            //
            //RetailPrice1Box
            //
            RetailPrice1Box.Location = new System.Drawing.Point(112, 18);
            RetailPrice1Box.Name = "RetailPrice1Box";
            RetailPrice1Box.ReadOnly = true;
            RetailPrice1Box.Size = new System.Drawing.Size(80, 20);
            RetailPrice1Box.TabIndex = 1;
            RetailPrice1Box.Visible = false;

            // Tab UnprocessedTab
            UnprocessedTab.Controls.Add(AutoscanBox);
            UnprocessedTab.Controls.Add(this.UnprocessedRecordsBox);
            UnprocessedTab.Controls.Add(this.UnprocessedFilterButton);
            UnprocessedTab.Controls.Add(this.UnprocessedFilterBox);
            UnprocessedTab.Controls.Add(Unprocessed100Check);
            UnprocessedTab.Controls.Add(UnprocessedPriceBox);
            UnprocessedTab.Controls.Add(UnprocessedCountLabel);
            UnprocessedTab.Controls.Add(UnprocessedInformation);
            UnprocessedTab.Location = new System.Drawing.Point(4, 22);
            UnprocessedTab.Name = "UnprocessedTab";
            UnprocessedTab.Padding = new System.Windows.Forms.Padding(3);
            UnprocessedTab.Size = new System.Drawing.Size(557, 309);
            UnprocessedTab.TabIndex = 2;
            UnprocessedTab.Text = "Новые позиции поставщиков";
            UnprocessedTab.UseVisualStyleBackColor = true;

            // Autoscan 
            AutoscanBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            AutoscanBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            AutoscanBox.FormattingEnabled = true;
            AutoscanBox.Items.AddRange(new object[] { "Не подбирать позицию в каталоге", "Подбирать первую по каталогу", "Подбирать лучшую по каталогу", "Подбирать первую по сопоставленным позициям", "Подбирать лучшую по сопоставленным позициям", "Комбинированный подбор" });
            AutoscanBox.Location = new System.Drawing.Point(219, 3);
            AutoscanBox.Name = "AutoscanBox";
            AutoscanBox.Size = new System.Drawing.Size(322, 21);
            AutoscanBox.TabIndex = 24;
            AutoscanBox.SelectedIndexChanged += new System.EventHandler(this.AutoscanBox_SelectedIndexChanged);

            // UnprocessedListBox 
            UnprocessedRecordsBox.AllowColumnReorder = true;
            UnprocessedRecordsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            UnprocessedRecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UnprocessedRecordsBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("UnprocessedRecordsBox.DateTimeColumns")));
            UnprocessedRecordsBox.DefaultSearchField = null;
            UnprocessedRecordsBox.FullRowSelect = true;
            UnprocessedRecordsBox.GridLines = true;
            UnprocessedRecordsBox.HideSelection = false;
            UnprocessedRecordsBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("UnprocessedRecordsBox.IntegerColumns")));
            UnprocessedRecordsBox.Location = new System.Drawing.Point(3, 54);
            UnprocessedRecordsBox.Name = "UnprocessedRecordsBox";
            UnprocessedRecordsBox.OnColumnsChanged = null;
            UnprocessedRecordsBox.Size = new System.Drawing.Size(538, 187);
            UnprocessedRecordsBox.TabIndex = 23;
            UnprocessedRecordsBox.UseCompatibleStateImageBehavior = false;
            UnprocessedRecordsBox.View = System.Windows.Forms.View.Details;
            UnprocessedRecordsBox.ItemDrag += new ItemDragEventHandler(UnprocessedRecordsBox_ItemDrag);
            UnprocessedRecordsBox.SelectedIndexChanged += new System.EventHandler(this.UnprocessedRecordsBox_SelectedIndexChanged);

            // UnprocessedFilterButton            
            this.UnprocessedFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UnprocessedFilterButton.AutoSize = true;
            this.UnprocessedFilterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.UnprocessedFilterButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UnprocessedFilterButton.FlatAppearance.BorderSize = 0;
            this.UnprocessedFilterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnprocessedFilterButton.Image = global::PriceMatcher.Properties.Resources.search_16x16;
            this.UnprocessedFilterButton.Location = new System.Drawing.Point(519, 27);
            this.UnprocessedFilterButton.Name = "UnprocessedFilterButton";
            this.UnprocessedFilterButton.Size = new System.Drawing.Size(22, 22);
            this.UnprocessedFilterButton.TabIndex = 22;
            this.UnprocessedFilterButton.UseVisualStyleBackColor = true;
            this.UnprocessedFilterButton.Click += new System.EventHandler(this.UnprocessedFilterButton_Click);

            // UnprocessedFilterBox            
            this.UnprocessedFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.UnprocessedFilterBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UnprocessedFilterBox.Location = new System.Drawing.Point(219, 29);
            this.UnprocessedFilterBox.Name = "UnprocessedFilterBox";
            this.UnprocessedFilterBox.Size = new System.Drawing.Size(294, 20);
            this.UnprocessedFilterBox.TabIndex = 21;
            this.UnprocessedFilterBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchBox_KeyDown);

            // Unprocessed100Check 
            Unprocessed100Check.AutoSize = true;
            Unprocessed100Check.Checked = true;
            Unprocessed100Check.CheckState = System.Windows.Forms.CheckState.Checked;
            Unprocessed100Check.Location = new System.Drawing.Point(17, 31);
            Unprocessed100Check.Name = "Unprocessed100Check";
            Unprocessed100Check.Size = new System.Drawing.Size(196, 17);
            Unprocessed100Check.TabIndex = 9;
            Unprocessed100Check.Text = "Показывать первые 100 позиций";
            Unprocessed100Check.UseVisualStyleBackColor = true;
            Unprocessed100Check.CheckedChanged += new System.EventHandler(this.Unprocessed100Check_CheckedChanged);

            // UnprocessedPriceBox 
            UnprocessedPriceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            UnprocessedPriceBox.FormattingEnabled = true;
            UnprocessedPriceBox.Location = new System.Drawing.Point(3, 3);
            UnprocessedPriceBox.Name = "UnprocessedPriceBox";
            UnprocessedPriceBox.Size = new System.Drawing.Size(210, 21);
            UnprocessedPriceBox.TabIndex = 8;
            UnprocessedPriceBox.SelectedIndexChanged += new System.EventHandler(this.UnprocessedPriceBox_SelectedIndexChanged);

            // UnprocessedCountLabel 
            UnprocessedCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            UnprocessedCountLabel.AutoSize = true;
            UnprocessedCountLabel.Location = new System.Drawing.Point(6, 244);
            UnprocessedCountLabel.Name = "UnprocessedCountLabel";
            UnprocessedCountLabel.Size = new System.Drawing.Size(152, 13);
            UnprocessedCountLabel.TabIndex = 7;
            UnprocessedCountLabel.Text = "Отображено новых позиций:";

            // UnprocessedInformation 
            UnprocessedInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            UnprocessedInformation.LabelText = resources.GetString("UnprocessedInformation.LabelText");
            UnprocessedInformation.Location = new System.Drawing.Point(6, 271);
            UnprocessedInformation.Name = "UnprocessedInformation";
            UnprocessedInformation.Size = new System.Drawing.Size(535, 43);
            UnprocessedInformation.TabIndex = 6;

            // Tab UnusedTab
            this.UnusedTab.Controls.Add(this.UnusedFilterButton);
            this.UnusedTab.Controls.Add(this.UnusedFilterBox);
            this.UnusedTab.Controls.Add(this.UnusedRecordsBox);
            this.UnusedTab.Controls.Add(this.UnusedCountLabel);
            this.UnusedTab.Controls.Add(this.UnusedInformation);
            this.UnusedTab.Location = new System.Drawing.Point(4, 22);
            this.UnusedTab.Name = "UnusedTab";
            this.UnusedTab.Padding = new System.Windows.Forms.Padding(3);
            this.UnusedTab.Size = new System.Drawing.Size(557, 309);
            this.UnusedTab.TabIndex = 3;
            this.UnusedTab.Text = "Ненужные позиции поставщиков";
            this.UnusedTab.UseVisualStyleBackColor = true;

            // UnusedFilterButton            
            this.UnusedFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UnusedFilterButton.AutoSize = true;
            this.UnusedFilterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.UnusedFilterButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UnusedFilterButton.FlatAppearance.BorderSize = 0;
            this.UnusedFilterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnusedFilterButton.Image = global::PriceMatcher.Properties.Resources.search_16x16;
            this.UnusedFilterButton.Location = new System.Drawing.Point(519, 2);
            this.UnusedFilterButton.Name = "UnusedFilterButton";
            this.UnusedFilterButton.Size = new System.Drawing.Size(22, 22);
            this.UnusedFilterButton.TabIndex = 24;
            this.UnusedFilterButton.UseVisualStyleBackColor = true;
            this.UnusedFilterButton.Click += new System.EventHandler(this.UnusedFilterButton_Click);

            // UnusedFilterBox            
            this.UnusedFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.UnusedFilterBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UnusedFilterBox.Location = new System.Drawing.Point(3, 4);
            this.UnusedFilterBox.Name = "UnusedFilterBox";
            this.UnusedFilterBox.Size = new System.Drawing.Size(510, 20);
            this.UnusedFilterBox.TabIndex = 23;
            this.UnusedFilterBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnusedFilterBox_KeyDown);

            // UnusedListBox 
            this.UnusedRecordsBox.AllowColumnReorder = true;
            this.UnusedRecordsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UnusedRecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UnusedRecordsBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("UnusedRecordsBox.DateTimeColumns")));
            this.UnusedRecordsBox.DefaultSearchField = null;
            this.UnusedRecordsBox.FullRowSelect = true;
            this.UnusedRecordsBox.GridLines = true;
            this.UnusedRecordsBox.HideSelection = false;
            this.UnusedRecordsBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("UnusedRecordsBox.IntegerColumns")));
            this.UnusedRecordsBox.Location = new System.Drawing.Point(3, 30);
            this.UnusedRecordsBox.Name = "UnusedRecordsBox";
            this.UnusedRecordsBox.OnColumnsChanged = null;
            this.UnusedRecordsBox.Size = new System.Drawing.Size(538, 244);
            this.UnusedRecordsBox.TabIndex = 9;
            this.UnusedRecordsBox.UseCompatibleStateImageBehavior = false;
            this.UnusedRecordsBox.View = System.Windows.Forms.View.Details;
            this.UnusedRecordsBox.SelectedIndexChanged += new System.EventHandler(this.UnusedRecordsBox_SelectedIndexChanged);

            // UnusedCountLabel 
            UnusedCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            UnusedCountLabel.AutoSize = true;
            UnusedCountLabel.Location = new System.Drawing.Point(6, 277);
            UnusedCountLabel.Name = "UnusedCountLabel";
            UnusedCountLabel.Size = new System.Drawing.Size(171, 13);
            UnusedCountLabel.TabIndex = 8;
            UnusedCountLabel.Text = "Отображено ненужных позиций:";

            // UnusedInformation 
            UnusedInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            UnusedInformation.LabelText = "Ненужные позиции поставщиков никак не участвуют в расчете цен и отображаются толь" +
                "ко на этой вкладке.";
            UnusedInformation.Location = new System.Drawing.Point(6, 298);
            UnusedInformation.Name = "UnusedInformation";
            UnusedInformation.Size = new System.Drawing.Size(580, 19);
            UnusedInformation.TabIndex = 7;            
            //
            //MainStatus
            //
            MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            MainStatusProgress,
            MainStatusLabel});
            MainStatus.Location = new System.Drawing.Point(5, 498);
            MainStatus.Name = "MainStatus";
            MainStatus.Size = new System.Drawing.Size(1014, 22);
            MainStatus.TabIndex = 14;
            MainStatus.Text = "statusStrip1";                      
            //
            //MainStatusProgress
            //
            MainStatusProgress.Name = "MainStatusProgress";
            MainStatusProgress.Size = new System.Drawing.Size(100, 16);
            MainStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            MainStatusProgress.Visible = false;
            //
            //MainStatusLabel
            //
            MainStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            MainStatusLabel.Name = "MainStatusLabel";
            MainStatusLabel.Size = new System.Drawing.Size(48, 17);
            MainStatusLabel.Text = "Готово.";
            //
            // RecordsCountPanel
            //
            RecordsCountPanel.Controls.Add(RecordsCountLabel);
            RecordsCountPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            RecordsCountPanel.Location = new System.Drawing.Point(5, 483);
            RecordsCountPanel.Name = "RecordsCountPanel";
            RecordsCountPanel.Size = new System.Drawing.Size(1014, 15);
            RecordsCountPanel.TabIndex = 11;            
            //
            //RecordsCountLabel
            //
            RecordsCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            RecordsCountLabel.AutoSize = true;
            RecordsCountLabel.Location = new System.Drawing.Point(0, 1);
            RecordsCountLabel.Name = "RecordsCountLabel";
            RecordsCountLabel.Size = new System.Drawing.Size(127, 13);
            RecordsCountLabel.TabIndex = 11;
            RecordsCountLabel.Text = "Отображено позиций: 0";
            //
            //OrdersPanel
            //              
            OrdersPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            OrdersPanel.Controls.Add(ClientsOrdersBox);
            OrdersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            OrdersPanel.Location = new System.Drawing.Point(5, 155);
            OrdersPanel.MinimumSize = new System.Drawing.Size(1016, 335);
            OrdersPanel.Name = "OrdersPanel";
            OrdersPanel.Size = new System.Drawing.Size(1016, 335);
            OrdersPanel.TabIndex = 4;
            OrdersPanel.Visible = false;
            //
            //ClientsOrdersBox
            //            
            ClientsOrdersBox.AllowColumnReorder = true;
            ClientsOrdersBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ClientsOrdersBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("ClientsOrdersBox.DateTimeColumns")));
            ClientsOrdersBox.DefaultSearchField = null;
            ClientsOrdersBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ClientsOrdersBox.FullRowSelect = true;
            ClientsOrdersBox.GridLines = true;
            ClientsOrdersBox.HideSelection = false;
            ClientsOrdersBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("ClientsOrdersBox.IntegerColumns")));
            ClientsOrdersBox.Location = new System.Drawing.Point(0, 0);
            ClientsOrdersBox.Name = "ClientsOrdersBox";
            ClientsOrdersBox.OnColumnsChanged = null;
            ClientsOrdersBox.OnOrderReadyToBeExpanded = null;
            ClientsOrdersBox.OnProgress = null;
            ClientsOrdersBox.OnRefreshed = null;
            ClientsOrdersBox.OnRefreshing = null;
            ClientsOrdersBox.OnStop = null;
            ClientsOrdersBox.Size = new System.Drawing.Size(1016, 335);
            ClientsOrdersBox.TabIndex = 2;
            ClientsOrdersBox.UseCompatibleStateImageBehavior = false;
            ClientsOrdersBox.View = System.Windows.Forms.View.Details;
            ClientsOrdersBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersBox_SelectedIndexChanged);

            //
            //ClientsPanel
            //              
            ClientsPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientsPanel.Controls.Add(ClientsBox);
            ClientsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            ClientsPanel.Location = new System.Drawing.Point(5, 155);
            ClientsPanel.MinimumSize = new System.Drawing.Size(1016, 335);
            ClientsPanel.Name = "ClientsPanel";
            ClientsPanel.Size = new System.Drawing.Size(1016, 335);
            ClientsPanel.TabIndex = 4;
            ClientsPanel.Visible = false;
            //
            //ClientsBox
            //            
            ClientsBox.AllowColumnReorder = true;
            ClientsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ClientsBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            ClientNameColumn,
            ClientLastNameColumn,
            ClientFatherNameColumn,
            ClientZipCodeColumn,
            ClientCountryColumn,
            ClientRegionColumn,
            ClientCityColumn,
            ClientMetroColumn,
            ClientAddressColumn,
            ClientPhoneColumn,
            ClientMobilePhoneColumn,
            ClientEmailColumn,
            ClientSubscribeColumn,
            ClientDiscountColumn,
            ClientCommentColumn});
            ClientsBox.DateTimeColumns = null;
            ClientsBox.DefaultSearchField = null;
            ClientsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ClientsBox.FullRowSelect = true;
            ClientsBox.GridLines = true;
            ClientsBox.HideSelection = false;
            ClientsBox.IntegerColumns = null;
            ClientsBox.Location = new System.Drawing.Point(0, 0);
            ClientsBox.Name = "ClientsBox";
            ClientsBox.OnColumnsChanged = null;
            ClientsBox.Size = new System.Drawing.Size(1016, 335);
            ClientsBox.TabIndex = 19;
            ClientsBox.UseCompatibleStateImageBehavior = false;
            ClientsBox.View = System.Windows.Forms.View.Details;
            ClientsBox.SelectedIndexChanged += new System.EventHandler(this.ClientsBox_SelectedIndexChanged);
            ClientsBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientsBox_KeyDown);
            ClientsBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ClientsBox_MouseDoubleClick);

            // ClientNameColumn            
            this.ClientNameColumn.Text = "Имя";
            this.ClientNameColumn.Width = 120;

            // ClientLastNameColumn
            this.ClientLastNameColumn.Text = "Фамилия";
            this.ClientLastNameColumn.Width = 120;

            // ClientFatherNameColumn            
            this.ClientFatherNameColumn.Text = "Отчество";
            this.ClientFatherNameColumn.Width = 120;

            // ClientZipCodeColumn            
            this.ClientZipCodeColumn.Text = "Индекс";
            this.ClientZipCodeColumn.Width = 80;

            // ClientCountryColumn            
            this.ClientCountryColumn.Text = "Страна";
            this.ClientCountryColumn.Width = 100;

            // ClientRegionColumn            
            this.ClientRegionColumn.Text = "Область, край, республика";
            this.ClientRegionColumn.Width = 100;

            // ClientCityColumn           
            this.ClientCityColumn.Text = "Город";
            this.ClientCityColumn.Width = 100;

            // ClientMetroColumn            
            this.ClientMetroColumn.Text = "Станция метро";
            this.ClientMetroColumn.Width = 100;

            // ClientAddressColumn            
            this.ClientAddressColumn.Text = "Адрес";
            this.ClientAddressColumn.Width = 100;

            // ClientPhoneColumn            
            this.ClientPhoneColumn.Text = "Телефон";
            this.ClientPhoneColumn.Width = 80;

            // ClientMobilePhoneColumn            
            this.ClientMobilePhoneColumn.Text = "Мобильный";
            this.ClientMobilePhoneColumn.Width = 80;

            // ClientEmailColumn
            this.ClientEmailColumn.Text = "E-mail";
            this.ClientEmailColumn.Width = 120;

            // ClientSubscribeColumn            
            this.ClientSubscribeColumn.Text = "Рассылка";
            
            // ClientDiscountColumn            
            this.ClientDiscountColumn.Text = "Скидка";

            // ClientCommentColumn            
            this.ClientCommentColumn.Text = "Комментарий";
            this.ClientCommentColumn.Width = 100;                        
            //
            //DealersPanel
            //              
            DealersPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            DealersPanel.Controls.Add(DistributorOrdersSplitter);
            DealersPanel.Controls.Add(DistributorOrdersBox);
            DealersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            DealersPanel.Location = new System.Drawing.Point(5, 155);
            DealersPanel.MinimumSize = new System.Drawing.Size(1016, 335);
            DealersPanel.Name = "DealersPanel";
            DealersPanel.Size = new System.Drawing.Size(1016, 335);
            DealersPanel.TabIndex = 4;
            DealersPanel.Visible = false;
            //
            //DistributorOrdersSplitter
            //
            DistributorOrdersSplitter.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            DistributorOrdersSplitter.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            DistributorOrdersSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            DistributorOrdersSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;            
            DistributorOrdersSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;            
        }        
        #endregion
        #endregion   
    }
}
