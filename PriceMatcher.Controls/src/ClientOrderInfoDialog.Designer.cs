namespace PriceMatcher.Controls
{
	partial class ClientOrderInfoDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ClientOrderInfoDialog ) );
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelCOIDButton = new System.Windows.Forms.Button();
			this.SiteNumberLabel = new System.Windows.Forms.Label();
			this.SiteNumberBox = new System.Windows.Forms.NumericUpDown();
			this.CommentLabel = new System.Windows.Forms.Label();
			this.CommentBox = new System.Windows.Forms.TextBox();
			this.SiteLabel = new System.Windows.Forms.Label();
			this.SiteBox = new System.Windows.Forms.ComboBox();
			this.PhoneRadio = new System.Windows.Forms.RadioButton();
			this.SiteRadio = new System.Windows.Forms.RadioButton();
			this.CityLabel = new System.Windows.Forms.Label();
			this.AddressLabel = new System.Windows.Forms.Label();
			this.PhoneLabel = new System.Windows.Forms.Label();
			this.ClientCommentLabel = new System.Windows.Forms.Label();
			this.DiscountLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.CityBox = new System.Windows.Forms.TextBox();
			this.AddressBox = new System.Windows.Forms.TextBox();
			this.PhoneBox = new PriceMatcher.Controls.PhoneBox();
			this.ClientCommentBox = new System.Windows.Forms.TextBox();
			this.ClientPanel = new System.Windows.Forms.Panel();
			this.DiscountBox = new System.Windows.Forms.NumericUpDown();
			this.City2Radio = new System.Windows.Forms.RadioButton();
			this.City1Radio = new System.Windows.Forms.RadioButton();
			this.DeliveryBox = new System.Windows.Forms.NumericUpDown();
			this.DeliveryLabel = new System.Windows.Forms.Label();
			this.InternalRadio = new System.Windows.Forms.RadioButton();
			( (System.ComponentModel.ISupportInitialize)( this.SiteNumberBox ) ).BeginInit();
			this.ClientPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.DiscountBox ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.DeliveryBox ) ).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.OKButton.Location = new System.Drawing.Point( 246, 449 );
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size( 75, 23 );
			this.OKButton.TabIndex = 12;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler( this.OKButton_Click );
			// 
			// CancelCOIDButton
			// 
			this.CancelCOIDButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CancelCOIDButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelCOIDButton.Location = new System.Drawing.Point( 327, 449 );
			this.CancelCOIDButton.Name = "CancelCOIDButton";
			this.CancelCOIDButton.Size = new System.Drawing.Size( 75, 23 );
			this.CancelCOIDButton.TabIndex = 13;
			this.CancelCOIDButton.Text = "Отмена";
			this.CancelCOIDButton.UseVisualStyleBackColor = true;
			this.CancelCOIDButton.Click += new System.EventHandler( this.CancelCOIDButton_Click );
			// 
			// SiteNumberLabel
			// 
			this.SiteNumberLabel.AutoSize = true;
			this.SiteNumberLabel.Location = new System.Drawing.Point( 21, 32 );
			this.SiteNumberLabel.Name = "SiteNumberLabel";
			this.SiteNumberLabel.Size = new System.Drawing.Size( 118, 13 );
			this.SiteNumberLabel.TabIndex = 3;
			this.SiteNumberLabel.Text = "№ заказа через сайт:";
			// 
			// SiteNumberBox
			// 
			this.SiteNumberBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.SiteNumberBox.Location = new System.Drawing.Point( 145, 30 );
			this.SiteNumberBox.Maximum = new decimal( new int[] { 1410065407, 2, 0, 0 } );
			this.SiteNumberBox.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.SiteNumberBox.Name = "SiteNumberBox";
			this.SiteNumberBox.Size = new System.Drawing.Size( 257, 20 );
			this.SiteNumberBox.TabIndex = 4;
			this.SiteNumberBox.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			// 
			// CommentLabel
			// 
			this.CommentLabel.AutoSize = true;
			this.CommentLabel.Location = new System.Drawing.Point( 12, 86 );
			this.CommentLabel.Name = "CommentLabel";
			this.CommentLabel.Size = new System.Drawing.Size( 127, 13 );
			this.CommentLabel.TabIndex = 7;
			this.CommentLabel.Text = "Комментарий к заказу:";
			// 
			// CommentBox
			// 
			this.CommentBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CommentBox.Location = new System.Drawing.Point( 145, 83 );
			this.CommentBox.Multiline = true;
			this.CommentBox.Name = "CommentBox";
			this.CommentBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.CommentBox.Size = new System.Drawing.Size( 257, 78 );
			this.CommentBox.TabIndex = 8;
			// 
			// SiteLabel
			// 
			this.SiteLabel.AutoSize = true;
			this.SiteLabel.Location = new System.Drawing.Point( 105, 59 );
			this.SiteLabel.Name = "SiteLabel";
			this.SiteLabel.Size = new System.Drawing.Size( 34, 13 );
			this.SiteLabel.TabIndex = 5;
			this.SiteLabel.Text = "Сайт:";
			// 
			// SiteBox
			// 
			this.SiteBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.SiteBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SiteBox.FormattingEnabled = true;
			this.SiteBox.Location = new System.Drawing.Point( 145, 56 );
			this.SiteBox.Name = "SiteBox";
			this.SiteBox.Size = new System.Drawing.Size( 257, 21 );
			this.SiteBox.TabIndex = 6;
			this.SiteBox.SelectedIndexChanged += new System.EventHandler( this.SiteBox_SelectedIndexChanged );
			// 
			// PhoneRadio
			// 
			this.PhoneRadio.AutoSize = true;
			this.PhoneRadio.Checked = true;
			this.PhoneRadio.Location = new System.Drawing.Point( 145, 7 );
			this.PhoneRadio.Name = "PhoneRadio";
			this.PhoneRadio.Size = new System.Drawing.Size( 90, 17 );
			this.PhoneRadio.TabIndex = 0;
			this.PhoneRadio.TabStop = true;
			this.PhoneRadio.Text = "По телефону";
			this.PhoneRadio.UseVisualStyleBackColor = true;
			this.PhoneRadio.CheckedChanged += new System.EventHandler( this.PhoneRadio_CheckedChanged );
			// 
			// SiteRadio
			// 
			this.SiteRadio.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.SiteRadio.AutoSize = true;
			this.SiteRadio.Location = new System.Drawing.Point( 252, 7 );
			this.SiteRadio.Name = "SiteRadio";
			this.SiteRadio.Size = new System.Drawing.Size( 83, 17 );
			this.SiteRadio.TabIndex = 1;
			this.SiteRadio.Text = "Через сайт";
			this.SiteRadio.UseVisualStyleBackColor = true;
			this.SiteRadio.CheckedChanged += new System.EventHandler( this.SiteRadio_CheckedChanged );
			// 
			// CityLabel
			// 
			this.CityLabel.AutoSize = true;
			this.CityLabel.Location = new System.Drawing.Point( 81, 36 );
			this.CityLabel.Name = "CityLabel";
			this.CityLabel.Size = new System.Drawing.Size( 40, 13 );
			this.CityLabel.TabIndex = 2;
			this.CityLabel.Text = "Город:";
			// 
			// AddressLabel
			// 
			this.AddressLabel.AutoSize = true;
			this.AddressLabel.Location = new System.Drawing.Point( 80, 85 );
			this.AddressLabel.Name = "AddressLabel";
			this.AddressLabel.Size = new System.Drawing.Size( 41, 13 );
			this.AddressLabel.TabIndex = 6;
			this.AddressLabel.Text = "Адрес:";
			// 
			// PhoneLabel
			// 
			this.PhoneLabel.AutoSize = true;
			this.PhoneLabel.Location = new System.Drawing.Point( 66, 111 );
			this.PhoneLabel.Name = "PhoneLabel";
			this.PhoneLabel.Size = new System.Drawing.Size( 55, 13 );
			this.PhoneLabel.TabIndex = 8;
			this.PhoneLabel.Text = "Телефон:";
			// 
			// ClientCommentLabel
			// 
			this.ClientCommentLabel.AutoSize = true;
			this.ClientCommentLabel.Location = new System.Drawing.Point( 41, 163 );
			this.ClientCommentLabel.Name = "ClientCommentLabel";
			this.ClientCommentLabel.Size = new System.Drawing.Size( 80, 13 );
			this.ClientCommentLabel.TabIndex = 12;
			this.ClientCommentLabel.Text = "Комментарий:";
			// 
			// DiscountLabel
			// 
			this.DiscountLabel.Location = new System.Drawing.Point( 6, 137 );
			this.DiscountLabel.Name = "DiscountLabel";
			this.DiscountLabel.Size = new System.Drawing.Size( 115, 13 );
			this.DiscountLabel.TabIndex = 10;
			this.DiscountLabel.Text = "Скидка, %:";
			this.DiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point( 75, 10 );
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size( 46, 13 );
			this.NameLabel.TabIndex = 0;
			this.NameLabel.Text = "Ф.И.О.:";
			// 
			// NameBox
			// 
			this.NameBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.NameBox.Location = new System.Drawing.Point( 127, 8 );
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size( 257, 20 );
			this.NameBox.TabIndex = 1;
			// 
			// CityBox
			// 
			this.CityBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CityBox.Location = new System.Drawing.Point( 127, 56 );
			this.CityBox.Name = "CityBox";
			this.CityBox.Size = new System.Drawing.Size( 257, 20 );
			this.CityBox.TabIndex = 5;
			// 
			// AddressBox
			// 
			this.AddressBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.AddressBox.Location = new System.Drawing.Point( 127, 83 );
			this.AddressBox.Name = "AddressBox";
			this.AddressBox.Size = new System.Drawing.Size( 257, 20 );
			this.AddressBox.TabIndex = 7;
			// 
			// PhoneBox
			// 
			this.PhoneBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.PhoneBox.Location = new System.Drawing.Point( 127, 109 );
			this.PhoneBox.Name = "PhoneBox";
			this.PhoneBox.ReadOnly = false;
			this.PhoneBox.Size = new System.Drawing.Size( 257, 20 );
			this.PhoneBox.TabIndex = 9;
			// 
			// ClientCommentBox
			// 
			this.ClientCommentBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ClientCommentBox.Location = new System.Drawing.Point( 127, 161 );
			this.ClientCommentBox.Multiline = true;
			this.ClientCommentBox.Name = "ClientCommentBox";
			this.ClientCommentBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ClientCommentBox.Size = new System.Drawing.Size( 257, 78 );
			this.ClientCommentBox.TabIndex = 13;
			// 
			// ClientPanel
			// 
			this.ClientPanel.Controls.Add( this.DiscountBox );
			this.ClientPanel.Controls.Add( this.City2Radio );
			this.ClientPanel.Controls.Add( this.City1Radio );
			this.ClientPanel.Controls.Add( this.NameBox );
			this.ClientPanel.Controls.Add( this.ClientCommentBox );
			this.ClientPanel.Controls.Add( this.CityLabel );
			this.ClientPanel.Controls.Add( this.AddressLabel );
			this.ClientPanel.Controls.Add( this.PhoneBox );
			this.ClientPanel.Controls.Add( this.PhoneLabel );
			this.ClientPanel.Controls.Add( this.AddressBox );
			this.ClientPanel.Controls.Add( this.ClientCommentLabel );
			this.ClientPanel.Controls.Add( this.CityBox );
			this.ClientPanel.Controls.Add( this.DiscountLabel );
			this.ClientPanel.Controls.Add( this.NameLabel );
			this.ClientPanel.Location = new System.Drawing.Point( 18, 198 );
			this.ClientPanel.Name = "ClientPanel";
			this.ClientPanel.Size = new System.Drawing.Size( 387, 249 );
			this.ClientPanel.TabIndex = 11;
			// 
			// DiscountBox
			// 
			this.DiscountBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.DiscountBox.Location = new System.Drawing.Point( 127, 135 );
			this.DiscountBox.Name = "DiscountBox";
			this.DiscountBox.Size = new System.Drawing.Size( 257, 20 );
			this.DiscountBox.TabIndex = 11;
			// 
			// City2Radio
			// 
			this.City2Radio.AutoSize = true;
			this.City2Radio.Location = new System.Drawing.Point( 206, 34 );
			this.City2Radio.Name = "City2Radio";
			this.City2Radio.Size = new System.Drawing.Size( 111, 17 );
			this.City2Radio.TabIndex = 4;
			this.City2Radio.TabStop = true;
			this.City2Radio.Text = "Санкт-Петербург";
			this.City2Radio.UseVisualStyleBackColor = true;
			this.City2Radio.CheckedChanged += new System.EventHandler( this.City2Radio_CheckedChanged );
			// 
			// City1Radio
			// 
			this.City1Radio.AutoSize = true;
			this.City1Radio.Location = new System.Drawing.Point( 127, 34 );
			this.City1Radio.Name = "City1Radio";
			this.City1Radio.Size = new System.Drawing.Size( 64, 17 );
			this.City1Radio.TabIndex = 3;
			this.City1Radio.TabStop = true;
			this.City1Radio.Text = "Москва";
			this.City1Radio.UseVisualStyleBackColor = true;
			this.City1Radio.CheckedChanged += new System.EventHandler( this.City1Radio_CheckedChanged );
			// 
			// DeliveryBox
			// 
			this.DeliveryBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.DeliveryBox.Location = new System.Drawing.Point( 145, 166 );
			this.DeliveryBox.Maximum = new decimal( new int[] { 1410065407, 2, 0, 0 } );
			this.DeliveryBox.Name = "DeliveryBox";
			this.DeliveryBox.Size = new System.Drawing.Size( 257, 20 );
			this.DeliveryBox.TabIndex = 10;
			// 
			// DeliveryLabel
			// 
			this.DeliveryLabel.AutoSize = true;
			this.DeliveryLabel.Location = new System.Drawing.Point( 12, 168 );
			this.DeliveryLabel.Name = "DeliveryLabel";
			this.DeliveryLabel.Size = new System.Drawing.Size( 127, 13 );
			this.DeliveryLabel.TabIndex = 9;
			this.DeliveryLabel.Text = "Стоимость доставки, $:";
			// 
			// InternalRadio
			// 
			this.InternalRadio.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.InternalRadio.AutoSize = true;
			this.InternalRadio.Location = new System.Drawing.Point( 345, 7 );
			this.InternalRadio.Name = "InternalRadio";
			this.InternalRadio.Size = new System.Drawing.Size( 57, 17 );
			this.InternalRadio.TabIndex = 2;
			this.InternalRadio.Text = "Внутр.";
			this.InternalRadio.UseVisualStyleBackColor = true;
			this.InternalRadio.CheckedChanged += new System.EventHandler( this.InternalRadio_CheckedChanged );
			// 
			// ClientOrderInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelCOIDButton;
			this.ClientSize = new System.Drawing.Size( 417, 482 );
			this.Controls.Add( this.InternalRadio );
			this.Controls.Add( this.DeliveryLabel );
			this.Controls.Add( this.DeliveryBox );
			this.Controls.Add( this.ClientPanel );
			this.Controls.Add( this.SiteRadio );
			this.Controls.Add( this.PhoneRadio );
			this.Controls.Add( this.SiteBox );
			this.Controls.Add( this.SiteLabel );
			this.Controls.Add( this.CommentBox );
			this.Controls.Add( this.CommentLabel );
			this.Controls.Add( this.SiteNumberBox );
			this.Controls.Add( this.SiteNumberLabel );
			this.Controls.Add( this.CancelCOIDButton );
			this.Controls.Add( this.OKButton );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 423, 510 );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 423, 265 );
			this.Name = "ClientOrderInfoDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Общая информация о заказе клиента";
			this.Load += new System.EventHandler( this.ClientOrderInfoDialog_Load );
			( (System.ComponentModel.ISupportInitialize)( this.SiteNumberBox ) ).EndInit();
			this.ClientPanel.ResumeLayout( false );
			this.ClientPanel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.DiscountBox ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.DeliveryBox ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelCOIDButton;
		private System.Windows.Forms.Label SiteNumberLabel;
		private System.Windows.Forms.NumericUpDown SiteNumberBox;
		private System.Windows.Forms.Label CommentLabel;
		private System.Windows.Forms.TextBox CommentBox;
		private System.Windows.Forms.Label SiteLabel;
		private System.Windows.Forms.ComboBox SiteBox;
		private System.Windows.Forms.RadioButton PhoneRadio;
		private System.Windows.Forms.RadioButton SiteRadio;
		private System.Windows.Forms.Label CityLabel;
		private System.Windows.Forms.Label AddressLabel;
		private System.Windows.Forms.Label PhoneLabel;
		private System.Windows.Forms.Label ClientCommentLabel;
		private System.Windows.Forms.Label DiscountLabel;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.TextBox NameBox;
		private System.Windows.Forms.TextBox CityBox;
		private System.Windows.Forms.TextBox AddressBox;
		private PriceMatcher.Controls.PhoneBox PhoneBox;
		private System.Windows.Forms.TextBox ClientCommentBox;
		private System.Windows.Forms.Panel ClientPanel;
		private System.Windows.Forms.RadioButton City2Radio;
		private System.Windows.Forms.RadioButton City1Radio;
		private System.Windows.Forms.NumericUpDown DiscountBox;
		private System.Windows.Forms.NumericUpDown DeliveryBox;
		private System.Windows.Forms.Label DeliveryLabel;
		private System.Windows.Forms.RadioButton InternalRadio;
	}
}
