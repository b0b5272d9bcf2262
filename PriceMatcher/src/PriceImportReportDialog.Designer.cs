namespace PriceMatcher
{
    partial class PriceImportReportDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceImportReportDialog));
            this.TimeLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.ReportGrid = new System.Windows.Forms.DataGridView();
            this.ResultIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.PriceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceImportResultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailsColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ResultsInformation = new FENVINEX.Components.InformationLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ReportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(12, 9);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(244, 13);
            this.TimeLabel.TabIndex = 0;
            this.TimeLabel.Text = "Загрузка завершена! Общее время загрузки: ";
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.Location = new System.Drawing.Point(518, 238);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "Закрыть";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ReportGrid
            // 
            this.ReportGrid.AllowUserToAddRows = false;
            this.ReportGrid.AllowUserToDeleteRows = false;
            this.ReportGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ReportGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ReportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReportGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ResultIconColumn,
            this.PriceNameColumn,
            this.PriceImportResultColumn,
            this.DetailsColumn});
            this.ReportGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ReportGrid.GridColor = System.Drawing.SystemColors.Control;
            this.ReportGrid.Location = new System.Drawing.Point(12, 62);
            this.ReportGrid.MultiSelect = false;
            this.ReportGrid.Name = "ReportGrid";
            this.ReportGrid.ReadOnly = true;
            this.ReportGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ReportGrid.RowHeadersVisible = false;
            this.ReportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReportGrid.Size = new System.Drawing.Size(581, 170);
            this.ReportGrid.TabIndex = 2;
            this.ReportGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportGrid_CellContentClick);
            // 
            // ResultIconColumn
            // 
            this.ResultIconColumn.Frozen = true;
            this.ResultIconColumn.HeaderText = "";
            this.ResultIconColumn.Name = "ResultIconColumn";
            this.ResultIconColumn.ReadOnly = true;
            this.ResultIconColumn.Width = 25;
            // 
            // PriceNameColumn
            // 
            this.PriceNameColumn.Frozen = true;
            this.PriceNameColumn.HeaderText = "Имя прайса";
            this.PriceNameColumn.Name = "PriceNameColumn";
            this.PriceNameColumn.ReadOnly = true;
            this.PriceNameColumn.Width = 200;
            // 
            // PriceImportResultColumn
            // 
            this.PriceImportResultColumn.HeaderText = "Результат";
            this.PriceImportResultColumn.Name = "PriceImportResultColumn";
            this.PriceImportResultColumn.ReadOnly = true;
            this.PriceImportResultColumn.Width = 200;
            // 
            // DetailsColumn
            // 
            this.DetailsColumn.HeaderText = "Подробности";
            this.DetailsColumn.Name = "DetailsColumn";
            this.DetailsColumn.ReadOnly = true;
            // 
            // ResultsInformation
            // 
            this.ResultsInformation.LabelText = "Сообщение об ошибках в результатах загрузки может быть результатом неправильного" +
    " выбора первой строки для загрузки. Нажмите \"Подробности\" для получения более по" +
    "дробной информации об ошибке.";
            this.ResultsInformation.Location = new System.Drawing.Point(12, 25);
            this.ResultsInformation.Name = "ResultsInformation";
            this.ResultsInformation.Size = new System.Drawing.Size(581, 31);
            this.ResultsInformation.TabIndex = 3;
            this.ResultsInformation.Visible = false;
            // 
            // PriceImportReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(605, 273);
            this.Controls.Add(this.ResultsInformation);
            this.Controls.Add(this.ReportGrid);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.TimeLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(621, 309);
            this.Name = "PriceImportReportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отчет о результатах загрузки";
            this.Load += new System.EventHandler(this.PriceImportReportDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ReportGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.DataGridView ReportGrid;
        private System.Windows.Forms.DataGridViewImageColumn ResultIconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceImportResultColumn;
        private System.Windows.Forms.DataGridViewButtonColumn DetailsColumn;
        private FENVINEX.Components.InformationLabel ResultsInformation;
    }
}
