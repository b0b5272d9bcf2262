namespace PriceMatcher.Controls
{
	partial class ClientOrderDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ClientLabel = new System.Windows.Forms.Label();
			this.ClientBox = new System.Windows.Forms.TextBox();
			this.SiteLabel = new System.Windows.Forms.Label();
			this.SiteBox = new System.Windows.Forms.TextBox();
			this.DateLabel = new System.Windows.Forms.Label();
			this.DateBox = new System.Windows.Forms.TextBox();
			this.ContentBox = new System.Windows.Forms.ListView();
			this.ArticleColumn = new System.Windows.Forms.ColumnHeader();
			this.NameColumn = new System.Windows.Forms.ColumnHeader();
			this.QuantityColumn = new System.Windows.Forms.ColumnHeader();
			this.PriceColumn = new System.Windows.Forms.ColumnHeader();
			this.SumColumn = new System.Windows.Forms.ColumnHeader();
			this.QuantityLabel = new System.Windows.Forms.Label();
			this.QuantityBox = new System.Windows.Forms.NumericUpDown();
			this.ChangeQuantityButton = new System.Windows.Forms.Button();
			this.DeletePositionButton = new System.Windows.Forms.Button();
			this.AddPositionButton = new System.Windows.Forms.Button();
			this.CountLabel = new System.Windows.Forms.Label();
			this.SumLabel = new System.Windows.Forms.Label();
			this.SumBox = new System.Windows.Forms.TextBox();
			this.CloseDialogButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.QuantityBox)).BeginInit();
			this.SuspendLayout();
			// 
			// ClientLabel
			// 
			this.ClientLabel.AutoSize = true;
			this.ClientLabel.Location = new System.Drawing.Point(12, 15);
			this.ClientLabel.Name = "ClientLabel";
			this.ClientLabel.Size = new System.Drawing.Size(46, 13);
			this.ClientLabel.TabIndex = 0;
			this.ClientLabel.Text = "Клиент:";
			// 
			// ClientBox
			// 
			this.ClientBox.Location = new System.Drawing.Point(64, 12);
			this.ClientBox.Name = "ClientBox";
			this.ClientBox.ReadOnly = true;
			this.ClientBox.Size = new System.Drawing.Size(250, 20);
			this.ClientBox.TabIndex = 1;
			this.ClientBox.TabStop = false;
			// 
			// SiteLabel
			// 
			this.SiteLabel.AutoSize = true;
			this.SiteLabel.Location = new System.Drawing.Point(324, 15);
			this.SiteLabel.Name = "SiteLabel";
			this.SiteLabel.Size = new System.Drawing.Size(34, 13);
			this.SiteLabel.TabIndex = 2;
			this.SiteLabel.Text = "Сайт:";
			// 
			// SiteBox
			// 
			this.SiteBox.Location = new System.Drawing.Point(364, 12);
			this.SiteBox.Name = "SiteBox";
			this.SiteBox.ReadOnly = true;
			this.SiteBox.Size = new System.Drawing.Size(130, 20);
			this.SiteBox.TabIndex = 3;
			this.SiteBox.TabStop = false;
			// 
			// DateLabel
			// 
			this.DateLabel.AutoSize = true;
			this.DateLabel.Location = new System.Drawing.Point(504, 15);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(36, 13);
			this.DateLabel.TabIndex = 4;
			this.DateLabel.Text = "Дата:";
			// 
			// DateBox
			// 
			this.DateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.DateBox.Location = new System.Drawing.Point(546, 12);
			this.DateBox.Name = "DateBox";
			this.DateBox.ReadOnly = true;
			this.DateBox.Size = new System.Drawing.Size(126, 20);
			this.DateBox.TabIndex = 5;
			this.DateBox.TabStop = false;
			// 
			// ContentBox
			// 
			this.ContentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ContentBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ArticleColumn,
			this.NameColumn,
			this.QuantityColumn,
			this.PriceColumn,
			this.SumColumn});
			this.ContentBox.FullRowSelect = true;
			this.ContentBox.GridLines = true;
			this.ContentBox.HideSelection = false;
			this.ContentBox.Location = new System.Drawing.Point(12, 41);
			this.ContentBox.Name = "ContentBox";
			this.ContentBox.Size = new System.Drawing.Size(660, 260);
			this.ContentBox.TabIndex = 6;
			this.ContentBox.UseCompatibleStateImageBehavior = false;
			this.ContentBox.View = System.Windows.Forms.View.Details;
			this.ContentBox.SelectedIndexChanged += new System.EventHandler(this.ContentBox_SelectedIndexChanged);
			this.ContentBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContentBox_KeyDown);
			// 
			// ArticleColumn
			// 
			this.ArticleColumn.Text = "Артикул";
			this.ArticleColumn.Width = 90;
			// 
			// NameColumn
			// 
			this.NameColumn.Text = "Наименование";
			this.NameColumn.Width = 300;
			// 
			// QuantityColumn
			// 
			this.QuantityColumn.Text = "Количество";
			this.QuantityColumn.Width = 80;
			// 
			// PriceColumn
			// 
			this.PriceColumn.Text = "Цена";
			this.PriceColumn.Width = 80;
			// 
			// SumColumn
			// 
			this.SumColumn.Text = "Сумма";
			this.SumColumn.Width = 90;
			// 
			// QuantityLabel
			// 
			this.QuantityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.QuantityLabel.AutoSize = true;
			this.QuantityLabel.Location = new System.Drawing.Point(12, 314);
			this.QuantityLabel.Name = "QuantityLabel";
			this.QuantityLabel.Size = new System.Drawing.Size(69, 13);
			this.QuantityLabel.TabIndex = 7;
			this.QuantityLabel.Text = "Количество:";
			// 
			// QuantityBox
			// 
			this.QuantityBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.QuantityBox.Location = new System.Drawing.Point(87, 311);
			this.QuantityBox.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.QuantityBox.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.QuantityBox.Name = "QuantityBox";
			this.QuantityBox.Size = new System.Drawing.Size(70, 20);
			this.QuantityBox.TabIndex = 8;
			this.QuantityBox.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ChangeQuantityButton
			// 
			this.ChangeQuantityButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ChangeQuantityButton.Location = new System.Drawing.Point(163, 309);
			this.ChangeQuantityButton.Name = "ChangeQuantityButton";
			this.ChangeQuantityButton.Size = new System.Drawing.Size(90, 23);
			this.ChangeQuantityButton.TabIndex = 9;
			this.ChangeQuantityButton.Text = "Изменить";
			this.ChangeQuantityButton.UseVisualStyleBackColor = true;
			this.ChangeQuantityButton.Click += new System.EventHandler(this.ChangeQuantityButton_Click);
			// 
			// DeletePositionButton
			// 
			this.DeletePositionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DeletePositionButton.Location = new System.Drawing.Point(259, 309);
			this.DeletePositionButton.Name = "DeletePositionButton";
			this.DeletePositionButton.Size = new System.Drawing.Size(120, 23);
			this.DeletePositionButton.TabIndex = 10;
			this.DeletePositionButton.Text = "Удалить позиции";
			this.DeletePositionButton.UseVisualStyleBackColor = true;
			this.DeletePositionButton.Click += new System.EventHandler(this.DeletePositionButton_Click);
			// 
			// AddPositionButton
			// 
			this.AddPositionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddPositionButton.Location = new System.Drawing.Point(385, 309);
			this.AddPositionButton.Name = "AddPositionButton";
			this.AddPositionButton.Size = new System.Drawing.Size(180, 23);
			this.AddPositionButton.TabIndex = 11;
			this.AddPositionButton.Text = "Добавить позиции из каталога";
			this.AddPositionButton.UseVisualStyleBackColor = true;
			this.AddPositionButton.Click += new System.EventHandler(this.AddPositionButton_Click);
			// 
			// CountLabel
			// 
			this.CountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CountLabel.AutoSize = true;
			this.CountLabel.Location = new System.Drawing.Point(12, 347);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Size = new System.Drawing.Size(0, 13);
			this.CountLabel.TabIndex = 12;
			// 
			// SumLabel
			// 
			this.SumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SumLabel.AutoSize = true;
			this.SumLabel.Location = new System.Drawing.Point(180, 347);
			this.SumLabel.Name = "SumLabel";
			this.SumLabel.Size = new System.Drawing.Size(83, 13);
			this.SumLabel.TabIndex = 13;
			this.SumLabel.Text = "Сумма заказа:";
			// 
			// SumBox
			// 
			this.SumBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SumBox.Location = new System.Drawing.Point(269, 344);
			this.SumBox.Name = "SumBox";
			this.SumBox.ReadOnly = true;
			this.SumBox.Size = new System.Drawing.Size(110, 20);
			this.SumBox.TabIndex = 14;
			this.SumBox.TabStop = false;
			// 
			// CloseDialogButton
			// 
			this.CloseDialogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseDialogButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CloseDialogButton.Location = new System.Drawing.Point(597, 342);
			this.CloseDialogButton.Name = "CloseDialogButton";
			this.CloseDialogButton.Size = new System.Drawing.Size(75, 23);
			this.CloseDialogButton.TabIndex = 15;
			this.CloseDialogButton.Text = "Закрыть";
			this.CloseDialogButton.UseVisualStyleBackColor = true;
			this.CloseDialogButton.Click += new System.EventHandler(this.CloseDialogButton_Click);
			// 
			// ClientOrderDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseDialogButton;
			this.ClientSize = new System.Drawing.Size(684, 377);
			this.Controls.Add(this.CloseDialogButton);
			this.Controls.Add(this.SumBox);
			this.Controls.Add(this.SumLabel);
			this.Controls.Add(this.CountLabel);
			this.Controls.Add(this.AddPositionButton);
			this.Controls.Add(this.DeletePositionButton);
			this.Controls.Add(this.ChangeQuantityButton);
			this.Controls.Add(this.QuantityBox);
			this.Controls.Add(this.QuantityLabel);
			this.Controls.Add(this.ContentBox);
			this.Controls.Add(this.DateBox);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.SiteBox);
			this.Controls.Add(this.SiteLabel);
			this.Controls.Add(this.ClientBox);
			this.Controls.Add(this.ClientLabel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "ClientOrderDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Заказ клиента";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClientOrderDialog_FormClosing);
			this.Load += new System.EventHandler(this.ClientOrderDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.QuantityBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label ClientLabel;
		private System.Windows.Forms.TextBox ClientBox;
		private System.Windows.Forms.Label SiteLabel;
		private System.Windows.Forms.TextBox SiteBox;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.TextBox DateBox;
		private System.Windows.Forms.ListView ContentBox;
		private System.Windows.Forms.ColumnHeader ArticleColumn;
		private System.Windows.Forms.ColumnHeader NameColumn;
		private System.Windows.Forms.ColumnHeader QuantityColumn;
		private System.Windows.Forms.ColumnHeader PriceColumn;
		private System.Windows.Forms.ColumnHeader SumColumn;
		private System.Windows.Forms.Label QuantityLabel;
		private System.Windows.Forms.NumericUpDown QuantityBox;
		private System.Windows.Forms.Button ChangeQuantityButton;
		private System.Windows.Forms.Button DeletePositionButton;
		private System.Windows.Forms.Button AddPositionButton;
		private System.Windows.Forms.Label CountLabel;
		private System.Windows.Forms.Label SumLabel;
		private System.Windows.Forms.TextBox SumBox;
		private System.Windows.Forms.Button CloseDialogButton;
	}
}
