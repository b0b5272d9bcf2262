namespace PriceMatcher.Controls
{
	partial class PhoneBox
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.CountryCodeBox = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
			this.CityCodeBox = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
			this.NumberBox = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
			this.SuspendLayout();
			// 
			// CountryCodeBox
			// 
			this.CountryCodeBox.AllowPromptAsInput = false;
			this.CountryCodeBox.BackgroundStyle.Class = "TextBoxBorder";
			this.CountryCodeBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.CountryCodeBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.CountryCodeBox.HidePromptOnLeave = true;
			this.CountryCodeBox.Location = new System.Drawing.Point(0, 0);
			this.CountryCodeBox.Mask = "###";
			this.CountryCodeBox.Name = "CountryCodeBox";
			this.CountryCodeBox.Size = new System.Drawing.Size(25, 23);
			this.CountryCodeBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.CountryCodeBox.TabIndex = 0;
			this.CountryCodeBox.Text = "8";
			// 
			// CityCodeBox
			// 
			this.CityCodeBox.AllowPromptAsInput = false;
			this.CityCodeBox.BackgroundStyle.Class = "TextBoxBorder";
			this.CityCodeBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.CityCodeBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.CityCodeBox.HidePromptOnLeave = true;
			this.CityCodeBox.Location = new System.Drawing.Point(25, 0);
			this.CityCodeBox.Mask = "9000";
			this.CityCodeBox.Name = "CityCodeBox";
			this.CityCodeBox.Size = new System.Drawing.Size(38, 23);
			this.CityCodeBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.CityCodeBox.TabIndex = 1;
			this.CityCodeBox.Text = "";
			this.CityCodeBox.WatermarkText = "Код";
			// 
			// NumberBox
			// 
			this.NumberBox.AllowPromptAsInput = false;
			this.NumberBox.BackgroundStyle.Class = "TextBoxBorder";
			this.NumberBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.NumberBox.ButtonClear.Visible = true;
			this.NumberBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NumberBox.HidePromptOnLeave = true;
			this.NumberBox.Location = new System.Drawing.Point(69, 0);
			this.NumberBox.Mask = "000-00-00";
			this.NumberBox.Name = "NumberBox";
			this.NumberBox.Size = new System.Drawing.Size(111, 23);
			this.NumberBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.NumberBox.TabIndex = 2;
			this.NumberBox.Text = "";
			this.NumberBox.WatermarkText = "Номер телефона";
			// 
			// PhoneBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.NumberBox);
			this.Controls.Add(this.CityCodeBox);
			this.Controls.Add(this.CountryCodeBox);
			this.Name = "PhoneBox";
			this.Size = new System.Drawing.Size(180, 23);
			this.ResumeLayout(false);
		}

		#endregion

		private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv CountryCodeBox;
		private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv CityCodeBox;
		private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv NumberBox;
	}
}
