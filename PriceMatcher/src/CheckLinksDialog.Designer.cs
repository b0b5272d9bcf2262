namespace PriceMatcher
{
	partial class CheckLinksDialog
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckLinksDialog));
			this.OKButton = new System.Windows.Forms.Button();
			this.AnalyzeButton = new System.Windows.Forms.Button();
			this.CheckLinksInformation = new FENVINEX.Components.InformationLabel();
			this.ListGroup = new System.Windows.Forms.GroupBox();
			this.ResultsBox = new PriceMatcher.Controls.CatalogProductsBox(this.components);
			this.ProductsCountLabel = new System.Windows.Forms.Label();
			this.PricesGroup = new System.Windows.Forms.GroupBox();
			this.InvisiblePanel = new System.Windows.Forms.Panel();
			this.LinkedRecordsGraph = new PriceMatcher.Controls.PriceRecordsChart();
			this.LinkedRecordsBox = new PriceMatcher.Controls.PriceRecordsBox();
			this.BrendsBox = new System.Windows.Forms.ComboBox();
			this.BrendsLabel = new System.Windows.Forms.Label();
			this.MaxAvgDifLabel = new System.Windows.Forms.Label();
			this.MaxAvgDifBox = new System.Windows.Forms.NumericUpDown();
			this.Bevel = new System.Windows.Forms.GroupBox();
			this.ListGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ResultsBox)).BeginInit();
			this.PricesGroup.SuspendLayout();
			this.InvisiblePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxAvgDifBox)).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OKButton.Location = new System.Drawing.Point(847, 438);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "Закрыть";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// AnalyzeButton
			// 
			this.AnalyzeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AnalyzeButton.Location = new System.Drawing.Point(398, 116);
			this.AnalyzeButton.Name = "AnalyzeButton";
			this.AnalyzeButton.Size = new System.Drawing.Size(206, 23);
			this.AnalyzeButton.TabIndex = 2;
			this.AnalyzeButton.Text = "Проверить связи автоматически";
			this.AnalyzeButton.UseVisualStyleBackColor = true;
			this.AnalyzeButton.Click += new System.EventHandler(this.AnalyzeButton_Click);
			// 
			// CheckLinksInformation
			// 
			this.CheckLinksInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.CheckLinksInformation.LabelText = resources.GetString("CheckLinksInformation.LabelText");
			this.CheckLinksInformation.Location = new System.Drawing.Point(12, 12);
			this.CheckLinksInformation.Name = "CheckLinksInformation";
			this.CheckLinksInformation.Size = new System.Drawing.Size(910, 43);
			this.CheckLinksInformation.TabIndex = 3;
			// 
			// ListGroup
			// 
			this.ListGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ListGroup.Controls.Add(this.ResultsBox);
			this.ListGroup.Controls.Add(this.ProductsCountLabel);
			this.ListGroup.Location = new System.Drawing.Point(31, 144);
			this.ListGroup.Name = "ListGroup";
			this.ListGroup.Size = new System.Drawing.Size(358, 288);
			this.ListGroup.TabIndex = 4;
			this.ListGroup.TabStop = false;
			this.ListGroup.Text = "Подозрительные позиции каталога";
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
			this.ResultsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResultsBox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.ResultsBox.Location = new System.Drawing.Point(3, 16);
			this.ResultsBox.MultiSelect = false;
			this.ResultsBox.Name = "ResultsBox";
			this.ResultsBox.RowHeadersVisible = false;
			this.ResultsBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ResultsBox.ShowCellErrors = false;
			this.ResultsBox.ShowCellToolTips = false;
			this.ResultsBox.ShowEditingIcon = false;
			this.ResultsBox.ShowRowErrors = false;
			this.ResultsBox.Size = new System.Drawing.Size(352, 256);
			this.ResultsBox.TabIndex = 0;
			this.ResultsBox.SelectionChanged += new System.EventHandler(this.ResultsBox_SelectionChanged);
			// 
			// ProductsCountLabel
			// 
			this.ProductsCountLabel.AutoSize = true;
			this.ProductsCountLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ProductsCountLabel.Location = new System.Drawing.Point(3, 272);
			this.ProductsCountLabel.Name = "ProductsCountLabel";
			this.ProductsCountLabel.Size = new System.Drawing.Size(94, 13);
			this.ProductsCountLabel.TabIndex = 12;
			this.ProductsCountLabel.Text = "Всего позиций: 0";
			// 
			// PricesGroup
			// 
			this.PricesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PricesGroup.Controls.Add(this.InvisiblePanel);
			this.PricesGroup.Location = new System.Drawing.Point(395, 144);
			this.PricesGroup.Name = "PricesGroup";
			this.PricesGroup.Size = new System.Drawing.Size(527, 288);
			this.PricesGroup.TabIndex = 5;
			this.PricesGroup.TabStop = false;
			this.PricesGroup.Text = "Связи выбранной позиции";
			// 
			// InvisiblePanel
			// 
			this.InvisiblePanel.Controls.Add(this.LinkedRecordsGraph);
			this.InvisiblePanel.Controls.Add(this.LinkedRecordsBox);
			this.InvisiblePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvisiblePanel.Location = new System.Drawing.Point(3, 16);
			this.InvisiblePanel.Name = "InvisiblePanel";
			this.InvisiblePanel.Size = new System.Drawing.Size(521, 269);
			this.InvisiblePanel.TabIndex = 0;
			this.InvisiblePanel.Visible = false;
			// 
			// LinkedRecordsGraph
			// 
			this.LinkedRecordsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LinkedRecordsGraph.EditButtons = System.Windows.Forms.MouseButtons.None;
			this.LinkedRecordsGraph.EditModifierKeys = System.Windows.Forms.Keys.None;
			this.LinkedRecordsGraph.IsAutoScrollRange = true;
			this.LinkedRecordsGraph.IsShowHScrollBar = true;
			this.LinkedRecordsGraph.IsShowPointValues = true;
			this.LinkedRecordsGraph.IsShowVScrollBar = true;
			this.LinkedRecordsGraph.Location = new System.Drawing.Point(0, 163);
			this.LinkedRecordsGraph.Name = "LinkedRecordsGraph";
			this.LinkedRecordsGraph.ScrollGrace = 0D;
			this.LinkedRecordsGraph.ScrollMaxX = 0D;
			this.LinkedRecordsGraph.ScrollMaxY = 0D;
			this.LinkedRecordsGraph.ScrollMaxY2 = 0D;
			this.LinkedRecordsGraph.ScrollMinX = 0D;
			this.LinkedRecordsGraph.ScrollMinY = 0D;
			this.LinkedRecordsGraph.ScrollMinY2 = 0D;
			this.LinkedRecordsGraph.SelectModifierKeys = System.Windows.Forms.Keys.None;
			this.LinkedRecordsGraph.Size = new System.Drawing.Size(521, 106);
			this.LinkedRecordsGraph.TabIndex = 1;
			this.LinkedRecordsGraph.Visible = false;
			this.LinkedRecordsGraph.ZoomModifierKeys = System.Windows.Forms.Keys.Alt;
			// 
			// LinkedRecordsBox
			// 
			this.LinkedRecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LinkedRecordsBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("LinkedRecordsBox.DateTimeColumns")));
			this.LinkedRecordsBox.DefaultSearchField = null;
			this.LinkedRecordsBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.LinkedRecordsBox.FullRowSelect = true;
			this.LinkedRecordsBox.GridLines = true;
			this.LinkedRecordsBox.HideSelection = false;
			this.LinkedRecordsBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("LinkedRecordsBox.IntegerColumns")));
			this.LinkedRecordsBox.Location = new System.Drawing.Point(0, 0);
			this.LinkedRecordsBox.Name = "LinkedRecordsBox";
			this.LinkedRecordsBox.Size = new System.Drawing.Size(521, 163);
			this.LinkedRecordsBox.TabIndex = 0;
			this.LinkedRecordsBox.UseCompatibleStateImageBehavior = false;
			this.LinkedRecordsBox.View = System.Windows.Forms.View.Details;
			this.LinkedRecordsBox.Visible = false;
			this.LinkedRecordsBox.SelectedIndexChanged += new System.EventHandler(this.LinkedRecordsBox_SelectedIndexChanged);
			// 
			// BrendsBox
			// 
			this.BrendsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BrendsBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BrendsBox.FormattingEnabled = true;
			this.BrendsBox.Location = new System.Drawing.Point(75, 117);
			this.BrendsBox.Name = "ManufacturersBox";
			this.BrendsBox.Size = new System.Drawing.Size(314, 21);
			this.BrendsBox.TabIndex = 1;
			// 
			// BrendsLabel
			// 
			this.BrendsLabel.AutoSize = true;
			this.BrendsLabel.Location = new System.Drawing.Point(28, 120);
			this.BrendsLabel.Name = "ManufacturersLabel";
			this.BrendsLabel.Size = new System.Drawing.Size(41, 13);
			this.BrendsLabel.TabIndex = 7;
			this.BrendsLabel.Text = "Бренд:";
			// 
			// MaxAvgDifLabel
			// 
			this.MaxAvgDifLabel.AutoSize = true;
			this.MaxAvgDifLabel.Location = new System.Drawing.Point(28, 69);
			this.MaxAvgDifLabel.Name = "MaxAvgDifLabel";
			this.MaxAvgDifLabel.Size = new System.Drawing.Size(289, 13);
			this.MaxAvgDifLabel.TabIndex = 8;
			this.MaxAvgDifLabel.Text = "Максималное отклонение от ср. цены поставщиков, %:";
			// 
			// MaxAvgDifBox
			// 
			this.MaxAvgDifBox.Location = new System.Drawing.Point(323, 67);
			this.MaxAvgDifBox.Name = "MaxAvgDifBox";
			this.MaxAvgDifBox.Size = new System.Drawing.Size(66, 20);
			this.MaxAvgDifBox.TabIndex = 0;
			this.MaxAvgDifBox.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.MaxAvgDifBox.ValueChanged += new System.EventHandler(this.MaxAvgDifBox_ValueChanged);
			// 
			// Bevel
			// 
			this.Bevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Bevel.Location = new System.Drawing.Point(31, 100);
			this.Bevel.Name = "Bevel";
			this.Bevel.Size = new System.Drawing.Size(888, 2);
			this.Bevel.TabIndex = 10;
			this.Bevel.TabStop = false;
			// 
			// CheckLinksDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(942, 473);
			this.Controls.Add(this.Bevel);
			this.Controls.Add(this.MaxAvgDifBox);
			this.Controls.Add(this.MaxAvgDifLabel);
			this.Controls.Add(this.BrendsLabel);
			this.Controls.Add(this.BrendsBox);
			this.Controls.Add(this.PricesGroup);
			this.Controls.Add(this.ListGroup);
			this.Controls.Add(this.CheckLinksInformation);
			this.Controls.Add(this.AnalyzeButton);
			this.Controls.Add(this.OKButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(950, 500);
			this.Name = "CheckLinksDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Проверка связей";
			this.Load += new System.EventHandler(this.ProposeLinksDialog_Load);
			this.ListGroup.ResumeLayout(false);
			this.ListGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ResultsBox)).EndInit();
			this.PricesGroup.ResumeLayout(false);
			this.InvisiblePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MaxAvgDifBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button AnalyzeButton;
		private FENVINEX.Components.InformationLabel CheckLinksInformation;
		private System.Windows.Forms.GroupBox ListGroup;
		private System.Windows.Forms.GroupBox PricesGroup;
		private System.Windows.Forms.Panel InvisiblePanel;
		private System.Windows.Forms.ComboBox BrendsBox;
		private System.Windows.Forms.Label BrendsLabel;
		private PriceMatcher.Controls.PriceRecordsBox LinkedRecordsBox;
		private PriceMatcher.Controls.CatalogProductsBox ResultsBox;
		private System.Windows.Forms.Label MaxAvgDifLabel;
		private System.Windows.Forms.NumericUpDown MaxAvgDifBox;
		private PriceMatcher.Controls.PriceRecordsChart LinkedRecordsGraph;
		private System.Windows.Forms.GroupBox Bevel;
		private System.Windows.Forms.Label ProductsCountLabel;
	}
}
