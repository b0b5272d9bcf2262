namespace PriceMatcher.Controls
{
    partial class ProductPhotoDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductPhotoDialog));
            this.CloseButton = new System.Windows.Forms.Button();
            this.PhotoBox = new System.Windows.Forms.PictureBox();
            this.PhotoButton = new System.Windows.Forms.Button();
            this.PhotoFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ClearPhotoButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(247, 277);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Закрыть";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // PhotoBox
            // 
            this.PhotoBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PhotoBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PhotoBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PhotoBox.Location = new System.Drawing.Point(12, 12);
            this.PhotoBox.Name = "PhotoBox";
            this.PhotoBox.Size = new System.Drawing.Size(310, 201);
            this.PhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PhotoBox.TabIndex = 2;
            this.PhotoBox.TabStop = false;
            this.PhotoBox.Click += new System.EventHandler(this.PhotoBox_Click);
            // 
            // PhotoButton
            // 
            this.PhotoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PhotoButton.Location = new System.Drawing.Point(12, 219);
            this.PhotoButton.Name = "PhotoButton";
            this.PhotoButton.Size = new System.Drawing.Size(310, 23);
            this.PhotoButton.TabIndex = 0;
            this.PhotoButton.Text = "Загрузить фотографию...";
            this.PhotoButton.UseVisualStyleBackColor = true;
            this.PhotoButton.Click += new System.EventHandler(this.PhotoButton_Click);
            // 
            // PhotoFileDialog
            // 
            this.PhotoFileDialog.DefaultExt = "*.jpg";
            this.PhotoFileDialog.Filter = "Картинки|*.jpg;*.jpeg;*.bmp;*.png|Все файлы|*.*";
            this.PhotoFileDialog.Title = "Выбор фотографии";
            // 
            // ClearPhotoButton
            // 
            this.ClearPhotoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearPhotoButton.Location = new System.Drawing.Point(12, 248);
            this.ClearPhotoButton.Name = "ClearPhotoButton";
            this.ClearPhotoButton.Size = new System.Drawing.Size(310, 23);
            this.ClearPhotoButton.TabIndex = 1;
            this.ClearPhotoButton.Text = "Убрать фотографию";
            this.ClearPhotoButton.UseVisualStyleBackColor = true;
            this.ClearPhotoButton.Click += new System.EventHandler(this.ClearPhotoButton_Click);
            // 
            // ProductPhotoDialog
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(334, 312);
            this.Controls.Add(this.ClearPhotoButton);
            this.Controls.Add(this.PhotoButton);
            this.Controls.Add(this.PhotoBox);
            this.Controls.Add(this.CloseButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 350);
            this.Name = "ProductPhotoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фотография";
            this.Load += new System.EventHandler(this.ProductPhotoDialog_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProductPhotoDialog_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProductPhotoDialog_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.PhotoBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.PictureBox PhotoBox;
        private System.Windows.Forms.Button PhotoButton;
        private System.Windows.Forms.OpenFileDialog PhotoFileDialog;
        private System.Windows.Forms.Button ClearPhotoButton;
    }
}
