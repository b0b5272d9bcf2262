namespace PriceMatcher.Controls
{
    partial class RegionsBox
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SpecialRegionButton = new DevComponents.DotNetBar.ButtonX();
            this.cbGeo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // SpecialRegionButton
            // 
            this.SpecialRegionButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SpecialRegionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecialRegionButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.SpecialRegionButton.Location = new System.Drawing.Point(152, 0);
            this.SpecialRegionButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SpecialRegionButton.Name = "SpecialRegionButton";
            this.SpecialRegionButton.Size = new System.Drawing.Size(20, 19);
            this.SpecialRegionButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SpecialRegionButton.TabIndex = 0;
            this.SpecialRegionButton.Text = "...";
            this.SpecialRegionButton.Click += new System.EventHandler(this.SpecialRegionButton_Click);
            // 
            // cbGeo
            // 
            this.cbGeo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGeo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGeo.FormattingEnabled = true;
            this.cbGeo.Location = new System.Drawing.Point(0, 0);
            this.cbGeo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbGeo.Name = "cbGeo";
            this.cbGeo.Size = new System.Drawing.Size(148, 21);
            this.cbGeo.TabIndex = 1;
            this.cbGeo.SelectedIndexChanged += new System.EventHandler(this.cbGeo_SelectedIndexChanged);
            // 
            // RegionsBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbGeo);
            this.Controls.Add(this.SpecialRegionButton);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "RegionsBox";
            this.Size = new System.Drawing.Size(173, 21);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.ButtonX SpecialRegionButton;
        private System.Windows.Forms.ComboBox cbGeo;
    }
}
