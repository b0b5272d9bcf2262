namespace PriceMatcher
{
    partial class ImportErrorRecordsDialog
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
            this.ErrorsBox = new System.Windows.Forms.ListView();
            this.NumberColumn = new System.Windows.Forms.ColumnHeader();
            this.MessageColumn = new System.Windows.Forms.ColumnHeader();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ErrorsBox
            // 
            this.ErrorsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ErrorsBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NumberColumn,
            this.MessageColumn});
            this.ErrorsBox.FullRowSelect = true;
            this.ErrorsBox.GridLines = true;
            this.ErrorsBox.HideSelection = false;
            this.ErrorsBox.Location = new System.Drawing.Point(12, 12);
            this.ErrorsBox.Name = "ErrorsBox";
            this.ErrorsBox.Size = new System.Drawing.Size(560, 300);
            this.ErrorsBox.TabIndex = 0;
            this.ErrorsBox.UseCompatibleStateImageBehavior = false;
            this.ErrorsBox.View = System.Windows.Forms.View.Details;
            // 
            // NumberColumn
            // 
            this.NumberColumn.Text = "№";
            this.NumberColumn.Width = 40;
            // 
            // MessageColumn
            // 
            this.MessageColumn.Text = "Ошибка";
            this.MessageColumn.Width = 500;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.Location = new System.Drawing.Point(497, 322);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "Закрыть";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ImportErrorRecordsDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ErrorsBox);
            this.MinimizeBox = false;
            this.Name = "ImportErrorRecordsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ошибки загрузки прайс-листа";
            this.Load += new System.EventHandler(this.ImportErrorRecordsDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView ErrorsBox;
        private System.Windows.Forms.ColumnHeader NumberColumn;
        private System.Windows.Forms.ColumnHeader MessageColumn;
        private System.Windows.Forms.Button OKButton;
    }
}
