namespace PriceMatcher
{
    partial class DistributorInfoDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributorInfoDialog));
            this.NameLabel = new DevComponents.DotNetBar.LabelX();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.GoInPurchaseSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.NotFirstAlwaysSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.DisabledSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.OrderBox = new DevComponents.Editors.IntegerInput();
            this.SendMailSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PhoneBox = new PriceMatcher.Controls.PhoneBox();
            this.PhoneLabel = new DevComponents.DotNetBar.LabelX();
            this.EMailBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.EMailLabel = new DevComponents.DotNetBar.LabelX();
            this.AddressLabel = new DevComponents.DotNetBar.LabelX();
            this.AddressBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.CommentLabel = new DevComponents.DotNetBar.LabelX();
            this.CommentBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.PrioritySlider = new DevComponents.DotNetBar.Controls.Slider();
            this.PriorityBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.OrderLabel = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.OrderBox)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.NameLabel.Location = new System.Drawing.Point(12, 8);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(27, 15);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Имя:";
            // 
            // NameBox
            // 
            this.NameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NameBox.Location = new System.Drawing.Point(50, 6);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new System.Drawing.Size(255, 20);
            this.NameBox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(517, 166);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 20;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // GoInPurchaseSwitch
            // 
            this.GoInPurchaseSwitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GoInPurchaseSwitch.Location = new System.Drawing.Point(50, 60);
            this.GoInPurchaseSwitch.Name = "GoInPurchaseSwitch";
            this.GoInPurchaseSwitch.OffText = "Не участвует в закупках";
            this.GoInPurchaseSwitch.OnText = "Участвует в закупках";
            this.GoInPurchaseSwitch.Size = new System.Drawing.Size(186, 22);
            this.GoInPurchaseSwitch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.GoInPurchaseSwitch.TabIndex = 3;
            this.GoInPurchaseSwitch.Value = true;
            this.GoInPurchaseSwitch.ValueObject = "Y";
            // 
            // NotFirstAlwaysSwitch
            // 
            this.NotFirstAlwaysSwitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.NotFirstAlwaysSwitch.Location = new System.Drawing.Point(50, 116);
            this.NotFirstAlwaysSwitch.Name = "NotFirstAlwaysSwitch";
            this.NotFirstAlwaysSwitch.OffText = "Всегда первый";
            this.NotFirstAlwaysSwitch.OnText = "Учитывать цены";
            this.NotFirstAlwaysSwitch.Size = new System.Drawing.Size(186, 22);
            this.NotFirstAlwaysSwitch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.NotFirstAlwaysSwitch.TabIndex = 5;
            this.NotFirstAlwaysSwitch.Value = true;
            this.NotFirstAlwaysSwitch.ValueObject = "Y";
            this.NotFirstAlwaysSwitch.ValueChanged += new System.EventHandler(this.NotFirstAlwaysSwitch_ValueChanged);
            // 
            // DisabledSwitch
            // 
            this.DisabledSwitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DisabledSwitch.Location = new System.Drawing.Point(50, 32);
            this.DisabledSwitch.Name = "DisabledSwitch";
            this.DisabledSwitch.OffText = "Неактивный";
            this.DisabledSwitch.OnText = "Активный";
            this.DisabledSwitch.Size = new System.Drawing.Size(186, 22);
            this.DisabledSwitch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DisabledSwitch.TabIndex = 2;
            this.DisabledSwitch.Value = true;
            this.DisabledSwitch.ValueObject = "Y";
            // 
            // OrderBox
            // 
            this.OrderBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.OrderBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OrderBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.OrderBox.Location = new System.Drawing.Point(173, 144);
            this.OrderBox.MaxValue = 99999;
            this.OrderBox.MinValue = 1;
            this.OrderBox.Name = "OrderBox";
            this.OrderBox.ShowUpDown = true;
            this.OrderBox.Size = new System.Drawing.Size(63, 20);
            this.OrderBox.TabIndex = 7;
            this.OrderBox.Value = 1;
            // 
            // SendMailSwitch
            // 
            this.SendMailSwitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SendMailSwitch.Location = new System.Drawing.Point(50, 88);
            this.SendMailSwitch.Name = "SendMailSwitch";
            this.SendMailSwitch.OffText = "Не отправлять письма";
            this.SendMailSwitch.OnText = "Отправлять письма";
            this.SendMailSwitch.Size = new System.Drawing.Size(186, 22);
            this.SendMailSwitch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SendMailSwitch.TabIndex = 4;
            this.SendMailSwitch.Value = true;
            this.SendMailSwitch.ValueObject = "Y";
            // 
            // PhoneBox
            // 
            this.PhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhoneBox.Location = new System.Drawing.Point(412, 6);
            this.PhoneBox.Name = "PhoneBox";
            this.PhoneBox.ReadOnly = false;
            this.PhoneBox.Size = new System.Drawing.Size(180, 23);
            this.PhoneBox.TabIndex = 11;
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PhoneLabel.Location = new System.Drawing.Point(354, 8);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(52, 15);
            this.PhoneLabel.TabIndex = 10;
            this.PhoneLabel.Text = "Телефон:";
            this.PhoneLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // EMailBox
            // 
            this.EMailBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EMailBox.Border.Class = "TextBoxBorder";
            this.EMailBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EMailBox.Location = new System.Drawing.Point(412, 34);
            this.EMailBox.Name = "EMailBox";
            this.EMailBox.Size = new System.Drawing.Size(180, 20);
            this.EMailBox.TabIndex = 13;
            // 
            // EMailLabel
            // 
            this.EMailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EMailLabel.AutoSize = true;
            this.EMailLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EMailLabel.Location = new System.Drawing.Point(369, 35);
            this.EMailLabel.Name = "EMailLabel";
            this.EMailLabel.Size = new System.Drawing.Size(37, 15);
            this.EMailLabel.TabIndex = 12;
            this.EMailLabel.Text = "E-mail:";
            this.EMailLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // AddressLabel
            // 
            this.AddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AddressLabel.Location = new System.Drawing.Point(369, 63);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(37, 15);
            this.AddressLabel.TabIndex = 14;
            this.AddressLabel.Text = "Адрес:";
            this.AddressLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // AddressBox
            // 
            this.AddressBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressBox.Border.Class = "TextBoxBorder";
            this.AddressBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AddressBox.Location = new System.Drawing.Point(412, 62);
            this.AddressBox.Name = "AddressBox";
            this.AddressBox.Size = new System.Drawing.Size(180, 20);
            this.AddressBox.TabIndex = 15;
            // 
            // CommentLabel
            // 
            this.CommentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommentLabel.AutoSize = true;
            this.CommentLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CommentLabel.Location = new System.Drawing.Point(329, 89);
            this.CommentLabel.Name = "CommentLabel";
            this.CommentLabel.Size = new System.Drawing.Size(77, 15);
            this.CommentLabel.TabIndex = 16;
            this.CommentLabel.Text = "Комментарий:";
            this.CommentLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // CommentBox
            // 
            this.CommentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommentBox.Border.Class = "TextBoxBorder";
            this.CommentBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CommentBox.Location = new System.Drawing.Point(412, 88);
            this.CommentBox.Name = "CommentBox";
            this.CommentBox.Size = new System.Drawing.Size(180, 20);
            this.CommentBox.TabIndex = 17;
            // 
            // PrioritySlider
            // 
            this.PrioritySlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrioritySlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PrioritySlider.LabelWidth = 68;
            this.PrioritySlider.Location = new System.Drawing.Point(347, 114);
            this.PrioritySlider.Maximum = 10;
            this.PrioritySlider.Minimum = 1;
            this.PrioritySlider.Name = "PrioritySlider";
            this.PrioritySlider.Size = new System.Drawing.Size(213, 23);
            this.PrioritySlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PrioritySlider.TabIndex = 18;
            this.PrioritySlider.Text = "Приоритет:";
            this.PrioritySlider.Value = 1;
            this.PrioritySlider.ValueChanged += new System.EventHandler(this.PrioritySlider_ValueChanged);
            // 
            // PriorityBox
            // 
            this.PriorityBox.Border.Class = "TextBoxBorder";
            this.PriorityBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PriorityBox.Location = new System.Drawing.Point(566, 116);
            this.PriorityBox.Name = "PriorityBox";
            this.PriorityBox.ReadOnly = true;
            this.PriorityBox.Size = new System.Drawing.Size(26, 20);
            this.PriorityBox.TabIndex = 19;
            this.PriorityBox.Text = "1";
            // 
            // OrderLabel
            // 
            this.OrderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderLabel.AutoSize = true;
            this.OrderLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OrderLabel.Location = new System.Drawing.Point(94, 144);
            this.OrderLabel.Name = "OrderLabel";
            this.OrderLabel.Size = new System.Drawing.Size(73, 15);
            this.OrderLabel.TabIndex = 6;
            this.OrderLabel.Text = "Очередность:";
            this.OrderLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // DistributorInfoDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 201);
            this.Controls.Add(this.OrderLabel);
            this.Controls.Add(this.PriorityBox);
            this.Controls.Add(this.PrioritySlider);
            this.Controls.Add(this.CommentLabel);
            this.Controls.Add(this.CommentBox);
            this.Controls.Add(this.AddressLabel);
            this.Controls.Add(this.AddressBox);
            this.Controls.Add(this.EMailLabel);
            this.Controls.Add(this.EMailBox);
            this.Controls.Add(this.PhoneLabel);
            this.Controls.Add(this.PhoneBox);
            this.Controls.Add(this.SendMailSwitch);
            this.Controls.Add(this.OrderBox);
            this.Controls.Add(this.DisabledSwitch);
            this.Controls.Add(this.NotFirstAlwaysSwitch);
            this.Controls.Add(this.GoInPurchaseSwitch);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.NameBox);
            this.Controls.Add(this.NameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 240);
            this.Name = "DistributorInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Информация о поставщике";
            this.Load += new System.EventHandler(this.DistributorInfoDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OrderBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.LabelX NameLabel;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.Button OKButton;
        private DevComponents.DotNetBar.Controls.SwitchButton GoInPurchaseSwitch;
        private DevComponents.DotNetBar.Controls.SwitchButton NotFirstAlwaysSwitch;
        private DevComponents.DotNetBar.Controls.SwitchButton DisabledSwitch;
        private DevComponents.Editors.IntegerInput OrderBox;
        private DevComponents.DotNetBar.Controls.SwitchButton SendMailSwitch;
        private PriceMatcher.Controls.PhoneBox PhoneBox;
        private DevComponents.DotNetBar.LabelX PhoneLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX EMailBox;
        private DevComponents.DotNetBar.LabelX EMailLabel;
        private DevComponents.DotNetBar.LabelX AddressLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX AddressBox;
        private DevComponents.DotNetBar.LabelX CommentLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX CommentBox;
        private DevComponents.DotNetBar.Controls.Slider PrioritySlider;
        private DevComponents.DotNetBar.Controls.TextBoxX PriorityBox;
        private DevComponents.DotNetBar.LabelX OrderLabel;
    }
}
