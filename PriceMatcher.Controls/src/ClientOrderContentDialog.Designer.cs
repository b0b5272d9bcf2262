namespace PriceMatcher.Controls
{
	partial class ClientOrderContentDialog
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
			this.ContentBox = new System.Windows.Forms.ListView();
			this.ArticleColumn = new System.Windows.Forms.ColumnHeader();
			this.NameColumn = new System.Windows.Forms.ColumnHeader();
			this.QuantityColumn = new System.Windows.Forms.ColumnHeader();
			this.PriceColumn = new System.Windows.Forms.ColumnHeader();
			this.SumColumn = new System.Windows.Forms.ColumnHeader();
			this.CommentColumn = new System.Windows.Forms.ColumnHeader();
			this.CountLabel = new System.Windows.Forms.Label();
			this.SumLabel = new System.Windows.Forms.Label();
			this.SumBox = new System.Windows.Forms.TextBox();
			this.CloseDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ContentBox
			// 
			this.ContentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ContentBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ArticleColumn,
			this.NameColumn,
			this.QuantityColumn,
			this.PriceColumn,
			this.SumColumn,
			this.CommentColumn});
			this.ContentBox.FullRowSelect = true;
			this.ContentBox.GridLines = true;
			this.ContentBox.HideSelection = false;
			this.ContentBox.Location = new System.Drawing.Point(12, 12);
			this.ContentBox.Name = "ContentBox";
			this.ContentBox.Size = new System.Drawing.Size(660, 290);
			this.ContentBox.TabIndex = 0;
			this.ContentBox.UseCompatibleStateImageBehavior = false;
			this.ContentBox.View = System.Windows.Forms.View.Details;
			// 
			// ArticleColumn
			// 
			this.ArticleColumn.Text = "Артикул";
			this.ArticleColumn.Width = 90;
			// 
			// NameColumn
			// 
			this.NameColumn.Text = "Наименование";
			this.NameColumn.Width = 250;
			// 
			// QuantityColumn
			// 
			this.QuantityColumn.Text = "Количество";
			this.QuantityColumn.Width = 75;
			// 
			// PriceColumn
			// 
			this.PriceColumn.Text = "Цена";
			this.PriceColumn.Width = 70;
			// 
			// SumColumn
			// 
			this.SumColumn.Text = "Сумма";
			this.SumColumn.Width = 75;
			// 
			// CommentColumn
			// 
			this.CommentColumn.Text = "Комментарий";
			this.CommentColumn.Width = 95;
			// 
			// CountLabel
			// 
			this.CountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CountLabel.AutoSize = true;
			this.CountLabel.Location = new System.Drawing.Point(12, 317);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Size = new System.Drawing.Size(0, 13);
			this.CountLabel.TabIndex = 1;
			// 
			// SumLabel
			// 
			this.SumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SumLabel.AutoSize = true;
			this.SumLabel.Location = new System.Drawing.Point(180, 317);
			this.SumLabel.Name = "SumLabel";
			this.SumLabel.Size = new System.Drawing.Size(83, 13);
			this.SumLabel.TabIndex = 2;
			this.SumLabel.Text = "Сумма заказа:";
			// 
			// SumBox
			// 
			this.SumBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SumBox.Location = new System.Drawing.Point(269, 314);
			this.SumBox.Name = "SumBox";
			this.SumBox.ReadOnly = true;
			this.SumBox.Size = new System.Drawing.Size(110, 20);
			this.SumBox.TabIndex = 3;
			this.SumBox.TabStop = false;
			// 
			// CloseDialogButton
			// 
			this.CloseDialogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseDialogButton.Location = new System.Drawing.Point(597, 312);
			this.CloseDialogButton.Name = "CloseDialogButton";
			this.CloseDialogButton.Size = new System.Drawing.Size(75, 23);
			this.CloseDialogButton.TabIndex = 4;
			this.CloseDialogButton.Text = "Закрыть";
			this.CloseDialogButton.UseVisualStyleBackColor = true;
			this.CloseDialogButton.Click += new System.EventHandler(this.CloseDialogButton_Click);
			// 
			// ClientOrderContentDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseDialogButton;
			this.ClientSize = new System.Drawing.Size(684, 347);
			this.Controls.Add(this.CloseDialogButton);
			this.Controls.Add(this.SumBox);
			this.Controls.Add(this.SumLabel);
			this.Controls.Add(this.CountLabel);
			this.Controls.Add(this.ContentBox);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 250);
			this.Name = "ClientOrderContentDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Содержимое заказа клиента";
			this.Load += new System.EventHandler(this.ClientOrderContentDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView ContentBox;
		private System.Windows.Forms.ColumnHeader ArticleColumn;
		private System.Windows.Forms.ColumnHeader NameColumn;
		private System.Windows.Forms.ColumnHeader QuantityColumn;
		private System.Windows.Forms.ColumnHeader PriceColumn;
		private System.Windows.Forms.ColumnHeader SumColumn;
		private System.Windows.Forms.ColumnHeader CommentColumn;
		private System.Windows.Forms.Label CountLabel;
		private System.Windows.Forms.Label SumLabel;
		private System.Windows.Forms.TextBox SumBox;
		private System.Windows.Forms.Button CloseDialogButton;
	}
}
