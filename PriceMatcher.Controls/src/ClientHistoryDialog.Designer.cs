namespace PriceMatcher.Controls
{
	partial class ClientHistoryDialog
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientHistoryDialog));
			this.ClientPanel = new System.Windows.Forms.Panel();
			this.ClientBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.PhoneBox = new PriceMatcher.Controls.PhoneBox();
			this.PhoneLabel = new DevComponents.DotNetBar.LabelX();
			this.AddressBox = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.AddressLabel = new DevComponents.DotNetBar.LabelX();
			this.ClientLabel = new DevComponents.DotNetBar.LabelX();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.CloseButton = new DevComponents.DotNetBar.ButtonX();
			this.HistoryBox = new ClientOrdersBox(this.components);
			this.ClientPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientPanel
			// 
			this.ClientPanel.Controls.Add(this.ClientBox);
			this.ClientPanel.Controls.Add(this.PhoneBox);
			this.ClientPanel.Controls.Add(this.PhoneLabel);
			this.ClientPanel.Controls.Add(this.AddressBox);
			this.ClientPanel.Controls.Add(this.AddressLabel);
			this.ClientPanel.Controls.Add(this.ClientLabel);
			this.ClientPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.ClientPanel.Location = new System.Drawing.Point(0, 0);
			this.ClientPanel.Name = "ClientPanel";
			this.ClientPanel.Size = new System.Drawing.Size(814, 89);
			this.ClientPanel.TabIndex = 0;
			// 
			// ClientBox
			// 
			this.ClientBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ClientBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ClientBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ClientBox.DisplayMember = "Text";
			this.ClientBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ClientBox.FormattingEnabled = true;
			this.ClientBox.ItemHeight = 14;
			this.ClientBox.Location = new System.Drawing.Point(75, 6);
			this.ClientBox.Name = "ClientBox";
			this.ClientBox.Size = new System.Drawing.Size(727, 20);
			this.ClientBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ClientBox.TabIndex = 1;
			this.ClientBox.WatermarkText = "Введите имя клиента или его часть либо выберите клиента из списка";
			this.ClientBox.SelectedIndexChanged += new System.EventHandler(this.ClientBox_SelectedIndexChanged);
			this.ClientBox.Validating += new System.ComponentModel.CancelEventHandler(this.ClientBox_Validating);
			// 
			// PhoneBox
			// 
			this.PhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PhoneBox.Location = new System.Drawing.Point(75, 58);
			this.PhoneBox.Name = "PhoneBox";
			this.PhoneBox.ReadOnly = true;
			this.PhoneBox.Size = new System.Drawing.Size(727, 20);
			this.PhoneBox.TabIndex = 5;
			// 
			// PhoneLabel
			// 
			this.PhoneLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.PhoneLabel.Location = new System.Drawing.Point(12, 55);
			this.PhoneLabel.Name = "PhoneLabel";
			this.PhoneLabel.Size = new System.Drawing.Size(57, 23);
			this.PhoneLabel.TabIndex = 4;
			this.PhoneLabel.Text = "Телефон:";
			// 
			// AddressBox
			// 
			this.AddressBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.AddressBox.BackColor = System.Drawing.Color.White;
			this.AddressBox.Border.Class = "TextBoxBorder";
			this.AddressBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.AddressBox.ForeColor = System.Drawing.Color.Black;
			this.AddressBox.Location = new System.Drawing.Point(75, 32);
			this.AddressBox.Name = "AddressBox";
			this.AddressBox.ReadOnly = true;
			this.AddressBox.Size = new System.Drawing.Size(727, 20);
			this.AddressBox.TabIndex = 3;
			// 
			// AddressLabel
			// 
			this.AddressLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.AddressLabel.Location = new System.Drawing.Point(12, 29);
			this.AddressLabel.Name = "AddressLabel";
			this.AddressLabel.Size = new System.Drawing.Size(57, 23);
			this.AddressLabel.TabIndex = 2;
			this.AddressLabel.Text = "Адрес:";
			// 
			// ClientLabel
			// 
			this.ClientLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ClientLabel.Location = new System.Drawing.Point(12, 3);
			this.ClientLabel.Name = "ClientLabel";
			this.ClientLabel.Size = new System.Drawing.Size(57, 23);
			this.ClientLabel.TabIndex = 0;
			this.ClientLabel.Text = "Клиент:";
			// 
			// BottomPanel
			// 
			this.BottomPanel.Controls.Add(this.CloseButton);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 232);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(814, 30);
			this.BottomPanel.TabIndex = 2;
			// 
			// CloseButton
			// 
			this.CloseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(736, 3);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.CloseButton.TabIndex = 0;
			this.CloseButton.Text = "Закрыть";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// HistoryBox
			// 
			this.HistoryBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HistoryBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("HistoryBox.DateTimeColumns")));
			this.HistoryBox.DefaultSearchField = null;
			this.HistoryBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HistoryBox.FullRowSelect = true;
			this.HistoryBox.GridLines = true;
			this.HistoryBox.HideSelection = false;
			this.HistoryBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("HistoryBox.IntegerColumns")));
			this.HistoryBox.Location = new System.Drawing.Point(0, 89);
			this.HistoryBox.Name = "HistoryBox";
			this.HistoryBox.OnOrderReadyToBeExpanded = null;
			this.HistoryBox.OnProgress = null;
			this.HistoryBox.OnRefreshed = null;
			this.HistoryBox.OnRefreshing = null;
			this.HistoryBox.OnStop = null;
			this.HistoryBox.Size = new System.Drawing.Size(814, 173);
			this.HistoryBox.TabIndex = 1;
			this.HistoryBox.UseCompatibleStateImageBehavior = false;
			this.HistoryBox.View = System.Windows.Forms.View.Details;
			// 
			// ClientHistoryDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(814, 262);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.HistoryBox);
			this.Controls.Add(this.ClientPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(830, 300);
			this.Name = "ClientHistoryDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Информация о заказах клиента";
			this.Load += new System.EventHandler(this.ClientHistoryDialog_Load);
			this.ClientPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private ClientOrdersBox HistoryBox;
		private System.Windows.Forms.Panel ClientPanel;
		private PhoneBox PhoneBox;
		private DevComponents.DotNetBar.LabelX PhoneLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX AddressBox;
		private DevComponents.DotNetBar.LabelX AddressLabel;
		private DevComponents.DotNetBar.LabelX ClientLabel;
		private System.Windows.Forms.Panel BottomPanel;
		private DevComponents.DotNetBar.ButtonX CloseButton;
		private DevComponents.DotNetBar.Controls.ComboBoxEx ClientBox;
	}
}
