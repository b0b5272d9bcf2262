namespace PriceMatcher
{
    partial class VersionUpgradeDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionUpgradeDialog));
            this.UpgradeLabel = new DevComponents.DotNetBar.LabelX();
            this.CurrentVersionLabel = new DevComponents.DotNetBar.LabelX();
            this.CurrentVersionBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.NeedVersionBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.NeedVersionLabel = new DevComponents.DotNetBar.LabelX();
            this.WhatsNewLabel = new DevComponents.DotNetBar.LabelX();
            this.WhatsNewBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.OKButton = new DevComponents.DotNetBar.ButtonX();
            this.CancelUpgradeButton = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // UpgradeLabel
            // 
            this.UpgradeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UpgradeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UpgradeLabel.Location = new System.Drawing.Point(12, 12);
            this.UpgradeLabel.Name = "UpgradeLabel";
            this.UpgradeLabel.Size = new System.Drawing.Size(495, 42);
            this.UpgradeLabel.TabIndex = 0;
            this.UpgradeLabel.Text = resources.GetString("UpgradeLabel.Text");
            this.UpgradeLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.UpgradeLabel.WordWrap = true;
            // 
            // CurrentVersionLabel
            // 
            this.CurrentVersionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CurrentVersionLabel.Location = new System.Drawing.Point(98, 70);
            this.CurrentVersionLabel.Name = "CurrentVersionLabel";
            this.CurrentVersionLabel.Size = new System.Drawing.Size(143, 23);
            this.CurrentVersionLabel.TabIndex = 1;
            this.CurrentVersionLabel.Text = "Текущая версия проекта:";
            // 
            // CurrentVersionBox
            // 
            // 
            // 
            // 
            this.CurrentVersionBox.Border.Class = "TextBoxBorder";
            this.CurrentVersionBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CurrentVersionBox.Location = new System.Drawing.Point(247, 73);
            this.CurrentVersionBox.Name = "CurrentVersionBox";
            this.CurrentVersionBox.ReadOnly = true;
            this.CurrentVersionBox.Size = new System.Drawing.Size(46, 20);
            this.CurrentVersionBox.TabIndex = 2;
            // 
            // NeedVersionBox
            // 
            this.NeedVersionBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.NeedVersionBox.Border.Class = "TextBoxBorder";
            this.NeedVersionBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.NeedVersionBox.Location = new System.Drawing.Point(461, 73);
            this.NeedVersionBox.Name = "NeedVersionBox";
            this.NeedVersionBox.ReadOnly = true;
            this.NeedVersionBox.Size = new System.Drawing.Size(46, 20);
            this.NeedVersionBox.TabIndex = 4;
            // 
            // NeedVersionLabel
            // 
            this.NeedVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NeedVersionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.NeedVersionLabel.Location = new System.Drawing.Point(312, 70);
            this.NeedVersionLabel.Name = "NeedVersionLabel";
            this.NeedVersionLabel.Size = new System.Drawing.Size(143, 23);
            this.NeedVersionLabel.TabIndex = 3;
            this.NeedVersionLabel.Text = "Требуемая версия проекта:";
            // 
            // WhatsNewLabel
            // 
            this.WhatsNewLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WhatsNewLabel.Location = new System.Drawing.Point(12, 96);
            this.WhatsNewLabel.Name = "WhatsNewLabel";
            this.WhatsNewLabel.Size = new System.Drawing.Size(80, 23);
            this.WhatsNewLabel.TabIndex = 5;
            this.WhatsNewLabel.Text = "Что нового:";
            // 
            // WhatsNewBox
            // 
            this.WhatsNewBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.WhatsNewBox.Border.Class = "TextBoxBorder";
            this.WhatsNewBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WhatsNewBox.Location = new System.Drawing.Point(98, 99);
            this.WhatsNewBox.Multiline = true;
            this.WhatsNewBox.Name = "WhatsNewBox";
            this.WhatsNewBox.ReadOnly = true;
            this.WhatsNewBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.WhatsNewBox.Size = new System.Drawing.Size(409, 121);
            this.WhatsNewBox.TabIndex = 6;
            // 
            // OKButton
            // 
            this.OKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.OKButton.Location = new System.Drawing.Point(351, 226);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "Продолжить";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelUpgradeButton
            // 
            this.CancelUpgradeButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CancelUpgradeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelUpgradeButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.CancelUpgradeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelUpgradeButton.Location = new System.Drawing.Point(432, 226);
            this.CancelUpgradeButton.Name = "CancelUpgradeButton";
            this.CancelUpgradeButton.Size = new System.Drawing.Size(75, 23);
            this.CancelUpgradeButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CancelUpgradeButton.TabIndex = 8;
            this.CancelUpgradeButton.Text = "Отмена";
            // 
            // VersionUpgradeDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelUpgradeButton;
            this.ClientSize = new System.Drawing.Size(519, 261);
            this.Controls.Add(this.CancelUpgradeButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.WhatsNewBox);
            this.Controls.Add(this.WhatsNewLabel);
            this.Controls.Add(this.NeedVersionBox);
            this.Controls.Add(this.NeedVersionLabel);
            this.Controls.Add(this.CurrentVersionBox);
            this.Controls.Add(this.CurrentVersionLabel);
            this.Controls.Add(this.UpgradeLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(535, 300);
            this.Name = "VersionUpgradeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поднятие версии проекта";
            this.Load += new System.EventHandler(this.VersionUpgradeDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX UpgradeLabel;
        private DevComponents.DotNetBar.LabelX CurrentVersionLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX CurrentVersionBox;
        private DevComponents.DotNetBar.Controls.TextBoxX NeedVersionBox;
        private DevComponents.DotNetBar.LabelX NeedVersionLabel;
        private DevComponents.DotNetBar.LabelX WhatsNewLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX WhatsNewBox;
        private DevComponents.DotNetBar.ButtonX OKButton;
        private DevComponents.DotNetBar.ButtonX CancelUpgradeButton;
    }
}
