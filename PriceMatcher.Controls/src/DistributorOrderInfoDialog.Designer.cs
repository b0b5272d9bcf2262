namespace PriceMatcher.Controls
{
	partial class DistributorOrderInfoDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributorOrderInfoDialog));
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelCOIDButton = new System.Windows.Forms.Button();
			this.CodeLabel = new System.Windows.Forms.Label();
			this.CommentLabel = new System.Windows.Forms.Label();
			this.CommentBox = new System.Windows.Forms.TextBox();
			this.CodeBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(271, 122);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelCOIDButton
			// 
			this.CancelCOIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelCOIDButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelCOIDButton.Location = new System.Drawing.Point(352, 122);
			this.CancelCOIDButton.Name = "CancelCOIDButton";
			this.CancelCOIDButton.Size = new System.Drawing.Size(75, 23);
			this.CancelCOIDButton.TabIndex = 3;
			this.CancelCOIDButton.Text = "Отмена";
			this.CancelCOIDButton.UseVisualStyleBackColor = true;
			this.CancelCOIDButton.Click += new System.EventHandler(this.CancelCOIDButton_Click);
			// 
			// CodeLabel
			// 
			this.CodeLabel.AutoSize = true;
			this.CodeLabel.Location = new System.Drawing.Point(120, 10);
			this.CodeLabel.Name = "CodeLabel";
			this.CodeLabel.Size = new System.Drawing.Size(44, 13);
			this.CodeLabel.TabIndex = 2;
			this.CodeLabel.Text = "Номер:";
			// 
			// CommentLabel
			// 
			this.CommentLabel.AutoSize = true;
			this.CommentLabel.Location = new System.Drawing.Point(37, 36);
			this.CommentLabel.Name = "CommentLabel";
			this.CommentLabel.Size = new System.Drawing.Size(127, 13);
			this.CommentLabel.TabIndex = 4;
			this.CommentLabel.Text = "Комментарий к заказу:";
			// 
			// CommentBox
			// 
			this.CommentBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.CommentBox.Location = new System.Drawing.Point(170, 33);
			this.CommentBox.Multiline = true;
			this.CommentBox.Name = "CommentBox";
			this.CommentBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.CommentBox.Size = new System.Drawing.Size(257, 78);
			this.CommentBox.TabIndex = 1;
			// 
			// CodeBox
			// 
			this.CodeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.CodeBox.Location = new System.Drawing.Point(170, 7);
			this.CodeBox.Name = "CodeBox";
			this.CodeBox.Size = new System.Drawing.Size(257, 20);
			this.CodeBox.TabIndex = 0;
			// 
			// DistributorOrderInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelCOIDButton;
			this.ClientSize = new System.Drawing.Size(439, 157);
			this.Controls.Add(this.CodeBox);
			this.Controls.Add(this.CommentBox);
			this.Controls.Add(this.CommentLabel);
			this.Controls.Add(this.CodeLabel);
			this.Controls.Add(this.CancelCOIDButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(445, 185);
			this.Name = "DistributorOrderInfoDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Общая информация о заказе поставщикам";
			this.Load += new System.EventHandler(this.ClientOrderInfoDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelCOIDButton;
		private System.Windows.Forms.Label CodeLabel;
		private System.Windows.Forms.Label CommentLabel;
		private System.Windows.Forms.TextBox CommentBox;
		private System.Windows.Forms.TextBox CodeBox;
	}
}
