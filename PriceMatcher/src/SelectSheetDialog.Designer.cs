namespace PriceMatcher
{
    partial class SelectSheetDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSheetDialog));
            this.FileNotFoundLabel = new System.Windows.Forms.Label();
            this.BeforeLabel = new System.Windows.Forms.Label();
            this.NewLabel = new System.Windows.Forms.Label();
            this.BeforeBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.ExcelOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.NewBox = new System.Windows.Forms.ComboBox();
            this.PathLabel = new System.Windows.Forms.Label();
            this.PathBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // FileNotFoundLabel
            // 
            this.FileNotFoundLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileNotFoundLabel.Location = new System.Drawing.Point(12, 9);
            this.FileNotFoundLabel.Name = "FileNotFoundLabel";
            this.FileNotFoundLabel.Size = new System.Drawing.Size(500, 17);
            this.FileNotFoundLabel.TabIndex = 0;
            this.FileNotFoundLabel.Text = "Лист документа MS Excel не указан либо не существует. Пожалуйста, выберите один " +
    "из листов.";
            // 
            // BeforeLabel
            // 
            this.BeforeLabel.AutoSize = true;
            this.BeforeLabel.Location = new System.Drawing.Point(12, 65);
            this.BeforeLabel.Name = "BeforeLabel";
            this.BeforeLabel.Size = new System.Drawing.Size(88, 13);
            this.BeforeLabel.TabIndex = 1;
            this.BeforeLabel.Text = "Неверный лист:";
            // 
            // NewLabel
            // 
            this.NewLabel.AutoSize = true;
            this.NewLabel.Location = new System.Drawing.Point(12, 90);
            this.NewLabel.Name = "NewLabel";
            this.NewLabel.Size = new System.Drawing.Size(70, 13);
            this.NewLabel.TabIndex = 2;
            this.NewLabel.Text = "Новый лист:";
            // 
            // BeforeBox
            // 
            this.BeforeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BeforeBox.Location = new System.Drawing.Point(105, 62);
            this.BeforeBox.Name = "BeforeBox";
            this.BeforeBox.ReadOnly = true;
            this.BeforeBox.Size = new System.Drawing.Size(407, 20);
            this.BeforeBox.TabIndex = 3;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(437, 132);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "ОК";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ExcelOpenDialog
            // 
            this.ExcelOpenDialog.DefaultExt = "*.xls";
            this.ExcelOpenDialog.Filter = "Файлы MS Excel|*.xls,*.xlsx";
            // 
            // NewBox
            // 
            this.NewBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NewBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NewBox.FormattingEnabled = true;
            this.NewBox.Location = new System.Drawing.Point(105, 87);
            this.NewBox.Name = "NewBox";
            this.NewBox.Size = new System.Drawing.Size(407, 21);
            this.NewBox.TabIndex = 7;
            // 
            // PathLabel
            // 
            this.PathLabel.AutoSize = true;
            this.PathLabel.Location = new System.Drawing.Point(12, 39);
            this.PathLabel.Name = "PathLabel";
            this.PathLabel.Size = new System.Drawing.Size(39, 13);
            this.PathLabel.TabIndex = 8;
            this.PathLabel.Text = "Файл:";
            // 
            // PathBox
            // 
            this.PathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PathBox.Location = new System.Drawing.Point(105, 36);
            this.PathBox.Name = "PathBox";
            this.PathBox.ReadOnly = true;
            this.PathBox.Size = new System.Drawing.Size(407, 20);
            this.PathBox.TabIndex = 9;
            // 
            // SelectSheetDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 166);
            this.ControlBox = false;
            this.Controls.Add(this.PathBox);
            this.Controls.Add(this.PathLabel);
            this.Controls.Add(this.NewBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.BeforeBox);
            this.Controls.Add(this.NewLabel);
            this.Controls.Add(this.BeforeLabel);
            this.Controls.Add(this.FileNotFoundLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 192);
            this.Name = "SelectSheetDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Лист не найден";
            this.Load += new System.EventHandler(this.SelectSheetDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label FileNotFoundLabel;
        private System.Windows.Forms.Label BeforeLabel;
        private System.Windows.Forms.Label NewLabel;
        private System.Windows.Forms.TextBox BeforeBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.OpenFileDialog ExcelOpenDialog;
        private System.Windows.Forms.ComboBox NewBox;
        private System.Windows.Forms.Label PathLabel;
        private System.Windows.Forms.TextBox PathBox;
    }
}
