namespace PriceMatcher
{
    partial class AutoupdateByPricesDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoupdateByPricesDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelAUButton = new System.Windows.Forms.Button();
            this.ResultsInformation = new FENVINEX.Components.InformationLabel();
            this.ListGroup = new System.Windows.Forms.GroupBox();
            this.ResultsBox = new PriceMatcher.Controls.CatalogProductsBox(this.components);
            this.PricesGroup = new System.Windows.Forms.GroupBox();
            this.InvisiblePanel = new System.Windows.Forms.Panel();
            this.LinkedRecordsBox = new PriceMatcher.Controls.PriceRecordsBox();
            this.RetailLabel = new System.Windows.Forms.Label();
            this.ProposedPriceLabel = new System.Windows.Forms.Label();
            this.ProposedPriceBox = new System.Windows.Forms.TextBox();
            this.RetailPrice1Label = new System.Windows.Forms.Label();
            this.RetailPrice2Label = new System.Windows.Forms.Label();
            this.RetailPrice3Label = new System.Windows.Forms.Label();
            this.RetailPrice1Box = new System.Windows.Forms.TextBox();
            this.RetailPrice2Box = new System.Windows.Forms.TextBox();
            this.RetailPrice3Box = new System.Windows.Forms.TextBox();
            this.MinimumPriceLabel = new System.Windows.Forms.Label();
            this.AveragePriceLabel = new System.Windows.Forms.Label();
            this.MaximumPriceLabel = new System.Windows.Forms.Label();
            this.MinimumPriceBox = new System.Windows.Forms.TextBox();
            this.AveragePriceBox = new System.Windows.Forms.TextBox();
            this.MaximumPriceBox = new System.Windows.Forms.TextBox();
            this.CurrentPriceLabel = new System.Windows.Forms.Label();
            this.CurrentPriceBox = new System.Windows.Forms.TextBox();
            this.AutoupdateProgress = new System.Windows.Forms.ProgressBar();
            this.ListGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultsBox)).BeginInit();
            this.PricesGroup.SuspendLayout();
            this.InvisiblePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(606, 331);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(123, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "Установить цены";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelAUButton
            // 
            this.CancelAUButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelAUButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelAUButton.Location = new System.Drawing.Point(735, 331);
            this.CancelAUButton.Name = "CancelAUButton";
            this.CancelAUButton.Size = new System.Drawing.Size(75, 23);
            this.CancelAUButton.TabIndex = 1;
            this.CancelAUButton.Text = "Отмена";
            this.CancelAUButton.UseVisualStyleBackColor = true;
            this.CancelAUButton.Click += new System.EventHandler(this.CancelAUButton_Click);
            // 
            // ResultsInformation
            // 
            this.ResultsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsInformation.LabelText = "Ниже приведены позиции каталога, базовые цены которых проверены по ценам сопоставленных позиций поставщиков. Убедитесь в правильности предложенных базовых цен и нажмите кнопку \"Установить цены\".";
            this.ResultsInformation.Location = new System.Drawing.Point(12, 12);
            this.ResultsInformation.Name = "ResultsInformation";
            this.ResultsInformation.Size = new System.Drawing.Size(798, 29);
            this.ResultsInformation.TabIndex = 2;
            // 
            // ListGroup
            // 
            this.ListGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListGroup.Controls.Add(this.ResultsBox);
            this.ListGroup.Location = new System.Drawing.Point(12, 47);
            this.ListGroup.Name = "ListGroup";
            this.ListGroup.Size = new System.Drawing.Size(318, 278);
            this.ListGroup.TabIndex = 3;
            this.ListGroup.TabStop = false;
            this.ListGroup.Text = "Контролируемые позиции";
            // 
            // ResultsBox
            // 
            this.ResultsBox.AllowUserToAddRows = false;
            this.ResultsBox.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ResultsBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResultsBox.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.ResultsBox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ResultsBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultsBox.DefaultSearchField = null;
            this.ResultsBox.DelForRowDeletingOnly = false;
            this.ResultsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsBox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ResultsBox.Location = new System.Drawing.Point(3, 16);
            this.ResultsBox.MultiSelect = false;
            this.ResultsBox.Name = "ResultsBox";
            this.ResultsBox.ProcessedProductItemClick = null;
            this.ResultsBox.ProductCellContentClick = null;
            this.ResultsBox.ProductVisiblePropertyChanged = null;
            this.ResultsBox.ProductVisiblePropertyChangeFailed = null;
            this.ResultsBox.ProductVisiblePropertyChanging = null;
            this.ResultsBox.ProgramCatalogBuild = false;
            this.ResultsBox.RowHeadersVisible = false;
            this.ResultsBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ResultsBox.ShowCellErrors = false;
            this.ResultsBox.ShowCellToolTips = false;
            this.ResultsBox.ShowEditingIcon = false;
            this.ResultsBox.ShowRowErrors = false;
            this.ResultsBox.Size = new System.Drawing.Size(312, 259);
            this.ResultsBox.TabIndex = 0;
            this.ResultsBox.SelectionChanged += new System.EventHandler(this.ResultsBox_SelectionChanged);
            // 
            // PricesGroup
            // 
            this.PricesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PricesGroup.Controls.Add(this.InvisiblePanel);
            this.PricesGroup.Location = new System.Drawing.Point(336, 47);
            this.PricesGroup.Name = "PricesGroup";
            this.PricesGroup.Size = new System.Drawing.Size(474, 278);
            this.PricesGroup.TabIndex = 4;
            this.PricesGroup.TabStop = false;
            this.PricesGroup.Text = "Цены для выбранной позиции";
            // 
            // InvisiblePanel
            // 
            this.InvisiblePanel.Controls.Add(this.LinkedRecordsBox);
            this.InvisiblePanel.Controls.Add(this.RetailLabel);
            this.InvisiblePanel.Controls.Add(this.ProposedPriceLabel);
            this.InvisiblePanel.Controls.Add(this.ProposedPriceBox);
            this.InvisiblePanel.Controls.Add(this.RetailPrice1Label);
            this.InvisiblePanel.Controls.Add(this.RetailPrice2Label);
            this.InvisiblePanel.Controls.Add(this.RetailPrice3Label);
            this.InvisiblePanel.Controls.Add(this.RetailPrice1Box);
            this.InvisiblePanel.Controls.Add(this.RetailPrice2Box);
            this.InvisiblePanel.Controls.Add(this.RetailPrice3Box);
            this.InvisiblePanel.Controls.Add(this.MinimumPriceLabel);
            this.InvisiblePanel.Controls.Add(this.AveragePriceLabel);
            this.InvisiblePanel.Controls.Add(this.MaximumPriceLabel);
            this.InvisiblePanel.Controls.Add(this.MinimumPriceBox);
            this.InvisiblePanel.Controls.Add(this.AveragePriceBox);
            this.InvisiblePanel.Controls.Add(this.MaximumPriceBox);
            this.InvisiblePanel.Controls.Add(this.CurrentPriceLabel);
            this.InvisiblePanel.Controls.Add(this.CurrentPriceBox);
            this.InvisiblePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvisiblePanel.Location = new System.Drawing.Point(3, 16);
            this.InvisiblePanel.Name = "InvisiblePanel";
            this.InvisiblePanel.Size = new System.Drawing.Size(468, 259);
            this.InvisiblePanel.TabIndex = 0;
            // 
            // LinkedRecordsBox
            // 
            this.LinkedRecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LinkedRecordsBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("LinkedRecordsBox.DateTimeColumns")));
            this.LinkedRecordsBox.DefaultSearchField = null;
            this.LinkedRecordsBox.FullRowSelect = true;
            this.LinkedRecordsBox.GridLines = true;
            this.LinkedRecordsBox.HideSelection = false;
            this.LinkedRecordsBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("LinkedRecordsBox.IntegerColumns")));
            this.LinkedRecordsBox.Location = new System.Drawing.Point(11, 136);
            this.LinkedRecordsBox.Name = "LinkedRecordsBox";
            this.LinkedRecordsBox.Size = new System.Drawing.Size(450, 120);
            this.LinkedRecordsBox.TabIndex = 8;
            this.LinkedRecordsBox.UseCompatibleStateImageBehavior = false;
            this.LinkedRecordsBox.View = System.Windows.Forms.View.Details;
            this.LinkedRecordsBox.Visible = false;
            // 
            // RetailLabel
            // 
            this.RetailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.RetailLabel.Location = new System.Drawing.Point(272, 3);
            this.RetailLabel.Name = "RetailLabel";
            this.RetailLabel.Size = new System.Drawing.Size(189, 26);
            this.RetailLabel.TabIndex = 50;
            this.RetailLabel.Text = "Розничные цены при предлагаемой базовой цене:";
            // 
            // ProposedPriceLabel
            // 
            this.ProposedPriceLabel.AutoSize = true;
            this.ProposedPriceLabel.Location = new System.Drawing.Point(8, 110);
            this.ProposedPriceLabel.Name = "ProposedPriceLabel";
            this.ProposedPriceLabel.Size = new System.Drawing.Size(147, 13);
            this.ProposedPriceLabel.TabIndex = 49;
            this.ProposedPriceLabel.Text = "Базовая, предлагаемая ($):";
            // 
            // ProposedPriceBox
            // 
            this.ProposedPriceBox.Location = new System.Drawing.Point(161, 107);
            this.ProposedPriceBox.Name = "ProposedPriceBox";
            this.ProposedPriceBox.Size = new System.Drawing.Size(80, 20);
            this.ProposedPriceBox.TabIndex = 4;
            this.ProposedPriceBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProposedPriceBox_KeyDown);
            this.ProposedPriceBox.Validating += new System.ComponentModel.CancelEventHandler(this.ProposedPriceBox_Validating);
            // 
            // RetailPrice1Label
            // 
            this.RetailPrice1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice1Label.Location = new System.Drawing.Point(275, 58);
            this.RetailPrice1Label.Name = "RetailPrice1Label";
            this.RetailPrice1Label.Size = new System.Drawing.Size(86, 13);
            this.RetailPrice1Label.TabIndex = 45;
            this.RetailPrice1Label.Text = "сайт1, руб.:";
            this.RetailPrice1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.RetailPrice1Label.Visible = false;
            // 
            // RetailPrice2Label
            // 
            this.RetailPrice2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice2Label.Location = new System.Drawing.Point(275, 84);
            this.RetailPrice2Label.Name = "RetailPrice2Label";
            this.RetailPrice2Label.Size = new System.Drawing.Size(86, 13);
            this.RetailPrice2Label.TabIndex = 46;
            this.RetailPrice2Label.Text = "сайт2, руб.:";
            this.RetailPrice2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.RetailPrice2Label.Visible = false;
            // 
            // RetailPrice3Label
            // 
            this.RetailPrice3Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice3Label.Location = new System.Drawing.Point(273, 110);
            this.RetailPrice3Label.Name = "RetailPrice3Label";
            this.RetailPrice3Label.Size = new System.Drawing.Size(88, 13);
            this.RetailPrice3Label.TabIndex = 47;
            this.RetailPrice3Label.Text = "сайт3, руб.:";
            this.RetailPrice3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.RetailPrice3Label.Visible = false;
            // 
            // RetailPrice1Box
            // 
            this.RetailPrice1Box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice1Box.Enabled = false;
            this.RetailPrice1Box.Location = new System.Drawing.Point(367, 55);
            this.RetailPrice1Box.Name = "RetailPrice1Box";
            this.RetailPrice1Box.ReadOnly = true;
            this.RetailPrice1Box.Size = new System.Drawing.Size(94, 20);
            this.RetailPrice1Box.TabIndex = 5;
            // 
            // RetailPrice2Box
            // 
            this.RetailPrice2Box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice2Box.Enabled = false;
            this.RetailPrice2Box.Location = new System.Drawing.Point(367, 81);
            this.RetailPrice2Box.Name = "RetailPrice2Box";
            this.RetailPrice2Box.ReadOnly = true;
            this.RetailPrice2Box.Size = new System.Drawing.Size(94, 20);
            this.RetailPrice2Box.TabIndex = 6;
            // 
            // RetailPrice3Box
            // 
            this.RetailPrice3Box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetailPrice3Box.Enabled = false;
            this.RetailPrice3Box.Location = new System.Drawing.Point(367, 107);
            this.RetailPrice3Box.Name = "RetailPrice3Box";
            this.RetailPrice3Box.ReadOnly = true;
            this.RetailPrice3Box.Size = new System.Drawing.Size(94, 20);
            this.RetailPrice3Box.TabIndex = 7;
            // 
            // MinimumPriceLabel
            // 
            this.MinimumPriceLabel.AutoSize = true;
            this.MinimumPriceLabel.Location = new System.Drawing.Point(8, 6);
            this.MinimumPriceLabel.Name = "MinimumPriceLabel";
            this.MinimumPriceLabel.Size = new System.Drawing.Size(96, 13);
            this.MinimumPriceLabel.TabIndex = 34;
            this.MinimumPriceLabel.Text = "Минимальная ($):";
            // 
            // AveragePriceLabel
            // 
            this.AveragePriceLabel.AutoSize = true;
            this.AveragePriceLabel.Location = new System.Drawing.Point(8, 32);
            this.AveragePriceLabel.Name = "AveragePriceLabel";
            this.AveragePriceLabel.Size = new System.Drawing.Size(68, 13);
            this.AveragePriceLabel.TabIndex = 36;
            this.AveragePriceLabel.Text = "Средняя ($):";
            // 
            // MaximumPriceLabel
            // 
            this.MaximumPriceLabel.AutoSize = true;
            this.MaximumPriceLabel.Location = new System.Drawing.Point(8, 58);
            this.MaximumPriceLabel.Name = "MaximumPriceLabel";
            this.MaximumPriceLabel.Size = new System.Drawing.Size(102, 13);
            this.MaximumPriceLabel.TabIndex = 38;
            this.MaximumPriceLabel.Text = "Максимальная ($):";
            // 
            // MinimumPriceBox
            // 
            this.MinimumPriceBox.Location = new System.Drawing.Point(161, 3);
            this.MinimumPriceBox.Name = "MinimumPriceBox";
            this.MinimumPriceBox.ReadOnly = true;
            this.MinimumPriceBox.Size = new System.Drawing.Size(80, 20);
            this.MinimumPriceBox.TabIndex = 0;
            // 
            // AveragePriceBox
            // 
            this.AveragePriceBox.Location = new System.Drawing.Point(161, 29);
            this.AveragePriceBox.Name = "AveragePriceBox";
            this.AveragePriceBox.ReadOnly = true;
            this.AveragePriceBox.Size = new System.Drawing.Size(80, 20);
            this.AveragePriceBox.TabIndex = 1;
            // 
            // MaximumPriceBox
            // 
            this.MaximumPriceBox.Location = new System.Drawing.Point(161, 55);
            this.MaximumPriceBox.Name = "MaximumPriceBox";
            this.MaximumPriceBox.ReadOnly = true;
            this.MaximumPriceBox.Size = new System.Drawing.Size(80, 20);
            this.MaximumPriceBox.TabIndex = 2;
            // 
            // CurrentPriceLabel
            // 
            this.CurrentPriceLabel.AutoSize = true;
            this.CurrentPriceLabel.Location = new System.Drawing.Point(8, 84);
            this.CurrentPriceLabel.Name = "CurrentPriceLabel";
            this.CurrentPriceLabel.Size = new System.Drawing.Size(117, 13);
            this.CurrentPriceLabel.TabIndex = 40;
            this.CurrentPriceLabel.Text = "Базовая, текущая ($):";
            // 
            // CurrentPriceBox
            // 
            this.CurrentPriceBox.Location = new System.Drawing.Point(161, 81);
            this.CurrentPriceBox.Name = "CurrentPriceBox";
            this.CurrentPriceBox.ReadOnly = true;
            this.CurrentPriceBox.Size = new System.Drawing.Size(80, 20);
            this.CurrentPriceBox.TabIndex = 3;
            // 
            // AutoupdateProgress
            // 
            this.AutoupdateProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoupdateProgress.Location = new System.Drawing.Point(12, 331);
            this.AutoupdateProgress.Name = "AutoupdateProgress";
            this.AutoupdateProgress.Size = new System.Drawing.Size(318, 23);
            this.AutoupdateProgress.TabIndex = 5;
            this.AutoupdateProgress.Visible = false;
            // 
            // AutoupdateByPricesDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelAUButton;
            this.ClientSize = new System.Drawing.Size(822, 366);
            this.Controls.Add(this.AutoupdateProgress);
            this.Controls.Add(this.PricesGroup);
            this.Controls.Add(this.ListGroup);
            this.Controls.Add(this.ResultsInformation);
            this.Controls.Add(this.CancelAUButton);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(830, 375);
            this.Name = "AutoupdateByPricesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Результаты автоконтроля цен по сопоставленным позициям поставщиков";
            this.Load += new System.EventHandler(this.AutoupdateResultsDialog_Load);
            this.Shown += new System.EventHandler(this.AutoupdateResultsDialog_Shown);
            this.ListGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ResultsBox)).EndInit();
            this.PricesGroup.ResumeLayout(false);
            this.InvisiblePanel.ResumeLayout(false);
            this.InvisiblePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelAUButton;
        private FENVINEX.Components.InformationLabel ResultsInformation;
        private System.Windows.Forms.GroupBox ListGroup;
        private System.Windows.Forms.GroupBox PricesGroup;
        private System.Windows.Forms.Panel InvisiblePanel;
        private System.Windows.Forms.Label RetailLabel;
        private System.Windows.Forms.Label ProposedPriceLabel;
        private System.Windows.Forms.TextBox ProposedPriceBox;
        private System.Windows.Forms.Label RetailPrice1Label;
        private System.Windows.Forms.Label RetailPrice2Label;
        private System.Windows.Forms.Label RetailPrice3Label;
        private System.Windows.Forms.TextBox RetailPrice1Box;
        private System.Windows.Forms.TextBox RetailPrice2Box;
        private System.Windows.Forms.TextBox RetailPrice3Box;
        private System.Windows.Forms.Label MinimumPriceLabel;
        private System.Windows.Forms.Label AveragePriceLabel;
        private System.Windows.Forms.Label MaximumPriceLabel;
        private System.Windows.Forms.TextBox MinimumPriceBox;
        private System.Windows.Forms.TextBox AveragePriceBox;
        private System.Windows.Forms.TextBox MaximumPriceBox;
        private System.Windows.Forms.Label CurrentPriceLabel;
        private System.Windows.Forms.TextBox CurrentPriceBox;
        private System.Windows.Forms.ProgressBar AutoupdateProgress;
        private PriceMatcher.Controls.PriceRecordsBox LinkedRecordsBox;
        private PriceMatcher.Controls.CatalogProductsBox ResultsBox;
    }
}
