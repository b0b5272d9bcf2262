namespace PriceMatcher
{
    partial class DistributorOrderContentDialog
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

        private void InitializeComponent()
        {
            this.DealersBox = new System.Windows.Forms.ListBox();
            this.RowsGrid = new System.Windows.Forms.DataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientOrderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BasePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PurchasePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefundColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HiddenColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HangColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SplitButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RowsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DealersBox
            // 
            this.DealersBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DealersBox.IntegralHeight = false;
            this.DealersBox.Location = new System.Drawing.Point(12, 12);
            this.DealersBox.Name = "DealersBox";
            this.DealersBox.Size = new System.Drawing.Size(180, 440);
            this.DealersBox.TabIndex = 0;
            this.DealersBox.SelectedIndexChanged += new System.EventHandler(this.DealersBox_SelectedIndexChanged);
            // 
            // RowsGrid
            // 
            this.RowsGrid.AllowUserToAddRows = false;
            this.RowsGrid.AllowUserToDeleteRows = false;
            this.RowsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RowsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.ClientOrderColumn,
            this.StockColumn,
            this.BasePriceColumn,
            this.PurchaseColumn,
            this.PurchasePriceColumn,
            this.RefundColumn,
            this.HiddenColumn,
            this.HangColumn,
            this.CommentColumn});
            this.RowsGrid.Location = new System.Drawing.Point(198, 12);
            this.RowsGrid.MultiSelect = false;
            this.RowsGrid.Name = "RowsGrid";
            this.RowsGrid.RowHeadersVisible = false;
            this.RowsGrid.Size = new System.Drawing.Size(790, 440);
            this.RowsGrid.TabIndex = 1;
            this.RowsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.RowsGrid_CellValueChanged);
            this.RowsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RowsGrid_CellContentClick);
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "Товар";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Width = 220;
            // 
            // ClientOrderColumn
            // 
            this.ClientOrderColumn.HeaderText = "Заказ";
            this.ClientOrderColumn.Name = "ClientOrderColumn";
            this.ClientOrderColumn.ReadOnly = true;
            this.ClientOrderColumn.Width = 60;
            // 
            // StockColumn
            // 
            this.StockColumn.HeaderText = "Кол-во";
            this.StockColumn.Name = "StockColumn";
            this.StockColumn.ReadOnly = true;
            this.StockColumn.Width = 55;
            // 
            // BasePriceColumn
            // 
            this.BasePriceColumn.HeaderText = "Цена";
            this.BasePriceColumn.Name = "BasePriceColumn";
            this.BasePriceColumn.ReadOnly = true;
            this.BasePriceColumn.Width = 60;
            // 
            // PurchaseColumn
            // 
            this.PurchaseColumn.HeaderText = "Закуплено";
            this.PurchaseColumn.Name = "PurchaseColumn";
            this.PurchaseColumn.Width = 70;
            // 
            // PurchasePriceColumn
            // 
            this.PurchasePriceColumn.HeaderText = "Цена закупки";
            this.PurchasePriceColumn.Name = "PurchasePriceColumn";
            this.PurchasePriceColumn.Width = 85;
            // 
            // RefundColumn
            // 
            this.RefundColumn.HeaderText = "Возврат";
            this.RefundColumn.Name = "RefundColumn";
            this.RefundColumn.Width = 60;
            // 
            // HiddenColumn
            // 
            this.HiddenColumn.HeaderText = "Скрыть";
            this.HiddenColumn.Name = "HiddenColumn";
            this.HiddenColumn.Width = 55;
            // 
            // HangColumn
            // 
            this.HangColumn.HeaderText = "Отложено";
            this.HangColumn.Name = "HangColumn";
            this.HangColumn.Width = 70;
            // 
            // CommentColumn
            // 
            this.CommentColumn.HeaderText = "Комментарий";
            this.CommentColumn.Name = "CommentColumn";
            this.CommentColumn.ReadOnly = true;
            this.CommentColumn.Width = 200;
            // 
            // SplitButton
            // 
            this.SplitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SplitButton.Location = new System.Drawing.Point(198, 462);
            this.SplitButton.Name = "SplitButton";
            this.SplitButton.Size = new System.Drawing.Size(100, 23);
            this.SplitButton.TabIndex = 2;
            this.SplitButton.Text = "Разделить...";
            this.SplitButton.UseVisualStyleBackColor = true;
            this.SplitButton.Click += new System.EventHandler(this.SplitButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(832, 462);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "Сохранить";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(913, 462);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "Отмена";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // DistributorOrderContentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(1000, 497);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.SplitButton);
            this.Controls.Add(this.RowsGrid);
            this.Controls.Add(this.DealersBox);
            this.MinimizeBox = false;
            this.Name = "DistributorOrderContentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DistributorOrderContentDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RowsGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox DealersBox;
        private System.Windows.Forms.DataGridView RowsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientOrderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BasePriceColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PurchaseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePriceColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RefundColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HiddenColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn HangColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommentColumn;
        private System.Windows.Forms.Button SplitButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
