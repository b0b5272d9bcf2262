namespace PriceMatcher.Controls
{
    partial class ClientOrderStartDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientOrderStartDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelCOIDButton = new System.Windows.Forms.Button();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.NumberBox = new System.Windows.Forms.NumericUpDown();
            this.SiteLabel = new System.Windows.Forms.Label();
            this.SiteBox = new System.Windows.Forms.ComboBox();
            this.KindBox = new System.Windows.Forms.ComboBox();
            this.KindLabel = new System.Windows.Forms.Label();
            this.ClientLabel = new System.Windows.Forms.Label();
            this.ClientBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.NumberBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(121, 120);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelCOIDButton
            // 
            this.CancelCOIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelCOIDButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCOIDButton.Location = new System.Drawing.Point(202, 120);
            this.CancelCOIDButton.Name = "CancelCOIDButton";
            this.CancelCOIDButton.Size = new System.Drawing.Size(75, 23);
            this.CancelCOIDButton.TabIndex = 9;
            this.CancelCOIDButton.Text = "Отмена";
            this.CancelCOIDButton.UseVisualStyleBackColor = true;
            this.CancelCOIDButton.Click += new System.EventHandler(this.CancelCOIDButton_Click);
            // 
            // NumberLabel
            // 
            this.NumberLabel.AutoSize = true;
            this.NumberLabel.Location = new System.Drawing.Point(12, 41);
            this.NumberLabel.Name = "NumberLabel";
            this.NumberLabel.Size = new System.Drawing.Size(83, 13);
            this.NumberLabel.TabIndex = 4;
            this.NumberLabel.Text = "Номер заказа:";
            // 
            // NumberBox
            // 
            this.NumberBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NumberBox.Location = new System.Drawing.Point(101, 39);
            this.NumberBox.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.NumberBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumberBox.Name = "NumberBox";
            this.NumberBox.Size = new System.Drawing.Size(176, 20);
            this.NumberBox.TabIndex = 6;
            this.NumberBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SiteLabel
            // 
            this.SiteLabel.AutoSize = true;
            this.SiteLabel.Location = new System.Drawing.Point(61, 68);
            this.SiteLabel.Name = "SiteLabel";
            this.SiteLabel.Size = new System.Drawing.Size(34, 13);
            this.SiteLabel.TabIndex = 5;
            this.SiteLabel.Text = "Сайт:";
            // 
            // SiteBox
            // 
            this.SiteBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SiteBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SiteBox.FormattingEnabled = true;
            this.SiteBox.Location = new System.Drawing.Point(101, 65);
            this.SiteBox.Name = "SiteBox";
            this.SiteBox.Size = new System.Drawing.Size(176, 21);
            this.SiteBox.TabIndex = 7;
            // 
            // KindBox
            // 
            this.KindBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KindBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KindBox.FormattingEnabled = true;
            this.KindBox.Items.AddRange(new object[] {
            "Заказ с телефона",
            "dravaRix",
            "Внутренний заказ"});
            this.KindBox.Location = new System.Drawing.Point(101, 12);
            this.KindBox.Name = "KindBox";
            this.KindBox.Size = new System.Drawing.Size(176, 21);
            this.KindBox.TabIndex = 1;
            this.KindBox.SelectedIndexChanged += new System.EventHandler(this.KindBox_SelectedIndexChanged);
            // 
            // KindLabel
            // 
            this.KindLabel.AutoSize = true;
            this.KindLabel.Location = new System.Drawing.Point(66, 15);
            this.KindLabel.Name = "KindLabel";
            this.KindLabel.Size = new System.Drawing.Size(29, 13);
            this.KindLabel.TabIndex = 0;
            this.KindLabel.Text = "Тип:";
            // 
            // ClientLabel
            // 
            this.ClientLabel.AutoSize = true;
            this.ClientLabel.Location = new System.Drawing.Point(49, 96);
            this.ClientLabel.Name = "ClientLabel";
            this.ClientLabel.Size = new System.Drawing.Size(46, 13);
            this.ClientLabel.TabIndex = 2;
            this.ClientLabel.Text = "Клиент:";
            // 
            // ClientBox
            // 
            this.ClientBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientBox.BackColor = System.Drawing.Color.White;
            this.ClientBox.Border.Class = "TextBoxBorder";
            this.ClientBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientBox.ButtonCustom.Image = global::PriceMatcher.Controls.Properties.Resources.minus;
            this.ClientBox.ButtonCustom2.Visible = true;
            this.ClientBox.ForeColor = System.Drawing.Color.Black;
            this.ClientBox.Location = new System.Drawing.Point(101, 94);
            this.ClientBox.Name = "ClientBox";
            this.ClientBox.ReadOnly = true;
            this.ClientBox.Size = new System.Drawing.Size(176, 20);
            this.ClientBox.TabIndex = 3;
            this.ClientBox.WatermarkText = "новый клиент";
            this.ClientBox.ButtonCustomClick += new System.EventHandler(this.ClientBox_ButtonCustomClick);
            this.ClientBox.ButtonCustom2Click += new System.EventHandler(this.ClientBox_ButtonCustom2Click);
            // 
            // ClientOrderStartDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCOIDButton;
            this.ClientSize = new System.Drawing.Size(292, 153);
            this.Controls.Add(this.ClientBox);
            this.Controls.Add(this.ClientLabel);
            this.Controls.Add(this.KindBox);
            this.Controls.Add(this.KindLabel);
            this.Controls.Add(this.SiteBox);
            this.Controls.Add(this.SiteLabel);
            this.Controls.Add(this.NumberBox);
            this.Controls.Add(this.NumberLabel);
            this.Controls.Add(this.CancelCOIDButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(308, 191);
            this.Name = "ClientOrderStartDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление нового заказа клиента";
            this.Load += new System.EventHandler(this.ClientOrderStartDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumberBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelCOIDButton;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.NumericUpDown NumberBox;
        private System.Windows.Forms.Label SiteLabel;
        private System.Windows.Forms.ComboBox SiteBox;
        private System.Windows.Forms.ComboBox KindBox;
        private System.Windows.Forms.Label KindLabel;
        private System.Windows.Forms.Label ClientLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX ClientBox;
    }
}
