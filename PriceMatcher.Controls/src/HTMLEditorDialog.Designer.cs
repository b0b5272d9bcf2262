namespace PriceMatcher.Controls
{
	partial class HTMLEditorDialog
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
			this.HtmlLabel = new System.Windows.Forms.Label();
			this.HtmlBox = new System.Windows.Forms.TextBox();
			this.CommentLabel = new System.Windows.Forms.Label();
			this.CommentBox = new System.Windows.Forms.TextBox();
			this.CloseDialogButton = new System.Windows.Forms.Button();
			this.SendButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// HtmlLabel
			// 
			this.HtmlLabel.AutoSize = true;
			this.HtmlLabel.Location = new System.Drawing.Point(12, 9);
			this.HtmlLabel.Name = "HtmlLabel";
			this.HtmlLabel.Size = new System.Drawing.Size(80, 13);
			this.HtmlLabel.TabIndex = 0;
			this.HtmlLabel.Text = "Текст письма:";
			// 
			// HtmlBox
			// 
			this.HtmlBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.HtmlBox.Location = new System.Drawing.Point(12, 25);
			this.HtmlBox.Multiline = true;
			this.HtmlBox.Name = "HtmlBox";
			this.HtmlBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.HtmlBox.Size = new System.Drawing.Size(560, 300);
			this.HtmlBox.TabIndex = 1;
			this.HtmlBox.WordWrap = false;
			// 
			// CommentLabel
			// 
			this.CommentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CommentLabel.AutoSize = true;
			this.CommentLabel.Location = new System.Drawing.Point(12, 334);
			this.CommentLabel.Name = "CommentLabel";
			this.CommentLabel.Size = new System.Drawing.Size(80, 13);
			this.CommentLabel.TabIndex = 2;
			this.CommentLabel.Text = "Комментарий:";
			// 
			// CommentBox
			// 
			this.CommentBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.CommentBox.Location = new System.Drawing.Point(12, 350);
			this.CommentBox.Multiline = true;
			this.CommentBox.Name = "CommentBox";
			this.CommentBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.CommentBox.Size = new System.Drawing.Size(560, 50);
			this.CommentBox.TabIndex = 3;
			// 
			// CloseDialogButton
			// 
			this.CloseDialogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseDialogButton.Location = new System.Drawing.Point(497, 410);
			this.CloseDialogButton.Name = "CloseDialogButton";
			this.CloseDialogButton.Size = new System.Drawing.Size(75, 23);
			this.CloseDialogButton.TabIndex = 4;
			this.CloseDialogButton.Text = "Закрыть";
			this.CloseDialogButton.UseVisualStyleBackColor = true;
			this.CloseDialogButton.Click += new System.EventHandler(this.CloseDialogButton_Click);
			// 
			// SendButton
			// 
			this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SendButton.Location = new System.Drawing.Point(416, 410);
			this.SendButton.Name = "SendButton";
			this.SendButton.Size = new System.Drawing.Size(75, 23);
			this.SendButton.TabIndex = 5;
			this.SendButton.Text = "Отправить";
			this.SendButton.UseVisualStyleBackColor = true;
			this.SendButton.Visible = false;
			// 
			// HTMLEditorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseDialogButton;
			this.ClientSize = new System.Drawing.Size(584, 445);
			this.Controls.Add(this.SendButton);
			this.Controls.Add(this.CloseDialogButton);
			this.Controls.Add(this.CommentBox);
			this.Controls.Add(this.CommentLabel);
			this.Controls.Add(this.HtmlBox);
			this.Controls.Add(this.HtmlLabel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "HTMLEditorDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Письмо клиенту";
			this.Load += new System.EventHandler(this.HTMLEditorDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label HtmlLabel;
		private System.Windows.Forms.TextBox HtmlBox;
		private System.Windows.Forms.Label CommentLabel;
		private System.Windows.Forms.TextBox CommentBox;
		private System.Windows.Forms.Button CloseDialogButton;
		private System.Windows.Forms.Button SendButton;
	}
}
