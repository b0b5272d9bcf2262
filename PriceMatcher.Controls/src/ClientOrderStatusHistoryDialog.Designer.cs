namespace PriceMatcher.Controls
{
    partial class ClientOrderStatusHistoryDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientOrderStatusHistoryDialog));
            this.ClientPanel = new System.Windows.Forms.Panel();
            this.ClientOrderBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ClientOrderLabel = new DevComponents.DotNetBar.LabelX();
            this.ClientBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ClientLabel = new DevComponents.DotNetBar.LabelX();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.CloseButton = new DevComponents.DotNetBar.ButtonX();
            this.HistoryBox = new FENVINEX.Components.SortableListView();
            this.DateColumn = new System.Windows.Forms.ColumnHeader();
            this.UserColumn = new System.Windows.Forms.ColumnHeader();
            this.StatusColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.ClientOrderBox);
            this.ClientPanel.Controls.Add(this.ClientOrderLabel);
            this.ClientPanel.Controls.Add(this.ClientBox);
            this.ClientPanel.Controls.Add(this.ClientLabel);
            this.ClientPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ClientPanel.Location = new System.Drawing.Point(0, 0);
            this.ClientPanel.Name = "ClientPanel";
            this.ClientPanel.Size = new System.Drawing.Size(444, 63);
            this.ClientPanel.TabIndex = 0;
            // 
            // ClientOrderBox
            // 
            this.ClientOrderBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderBox.BackColor = System.Drawing.Color.White;
            this.ClientOrderBox.Border.Class = "TextBoxBorder";
            this.ClientOrderBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderBox.ForeColor = System.Drawing.Color.Black;
            this.ClientOrderBox.Location = new System.Drawing.Point(75, 32);
            this.ClientOrderBox.Name = "ClientOrderBox";
            this.ClientOrderBox.ReadOnly = true;
            this.ClientOrderBox.Size = new System.Drawing.Size(357, 20);
            this.ClientOrderBox.TabIndex = 3;
            // 
            // ClientOrderLabel
            // 
            this.ClientOrderLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderLabel.Location = new System.Drawing.Point(12, 29);
            this.ClientOrderLabel.Name = "ClientOrderLabel";
            this.ClientOrderLabel.Size = new System.Drawing.Size(57, 23);
            this.ClientOrderLabel.TabIndex = 2;
            this.ClientOrderLabel.Text = "Заказ:";
            // 
            // ClientBox
            // 
            this.ClientBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientBox.BackColor = System.Drawing.Color.White;
            this.ClientBox.Border.Class = "TextBoxBorder";
            this.ClientBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientBox.ForeColor = System.Drawing.Color.Black;
            this.ClientBox.Location = new System.Drawing.Point(75, 6);
            this.ClientBox.Name = "ClientBox";
            this.ClientBox.ReadOnly = true;
            this.ClientBox.Size = new System.Drawing.Size(357, 20);
            this.ClientBox.TabIndex = 1;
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
            this.BottomPanel.Size = new System.Drawing.Size(444, 30);
            this.BottomPanel.TabIndex = 2;
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(366, 3);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Закрыть";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // HistoryBox
            // 
            this.HistoryBox.AllowColumnReorder = true;
            this.HistoryBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DateColumn,
            this.UserColumn,
            this.StatusColumn});
            this.HistoryBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("HistoryBox.DateTimeColumns")));
            this.HistoryBox.DefaultSearchField = null;
            this.HistoryBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HistoryBox.GridLines = true;
            this.HistoryBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("HistoryBox.IntegerColumns")));
            this.HistoryBox.Location = new System.Drawing.Point(0, 63);
            this.HistoryBox.Name = "HistoryBox";
            this.HistoryBox.OnColumnsChanged = null;
            this.HistoryBox.Size = new System.Drawing.Size(444, 169);
            this.HistoryBox.TabIndex = 1;
            this.HistoryBox.UseCompatibleStateImageBehavior = false;
            this.HistoryBox.View = System.Windows.Forms.View.Details;
            this.HistoryBox.DoubleClick += new System.EventHandler(this.HistoryBox_DoubleClick);
            // 
            // DateColumn
            // 
            this.DateColumn.Text = "Дата изменения";
            this.DateColumn.Width = 124;
            // 
            // UserColumn
            // 
            this.UserColumn.Text = "Автор изменения";
            this.UserColumn.Width = 125;
            // 
            // StatusColumn
            // 
            this.StatusColumn.Text = "Новый статус";
            this.StatusColumn.Width = 153;
            // 
            // ClientOrderStatusHistoryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(444, 262);
            this.Controls.Add(this.HistoryBox);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.ClientPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 300);
            this.Name = "ClientOrderStatusHistoryDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "История статусов заказа";
            this.Load += new System.EventHandler(this.ClientOrderStatusHistoryDialog_Load);
            this.ClientPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel ClientPanel;
        private DevComponents.DotNetBar.Controls.TextBoxX ClientOrderBox;
        private DevComponents.DotNetBar.LabelX ClientOrderLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX ClientBox;
        private DevComponents.DotNetBar.LabelX ClientLabel;
        private System.Windows.Forms.Panel BottomPanel;
        private DevComponents.DotNetBar.ButtonX CloseButton;
        private FENVINEX.Components.SortableListView HistoryBox;
        private System.Windows.Forms.ColumnHeader DateColumn;
        private System.Windows.Forms.ColumnHeader UserColumn;
        private System.Windows.Forms.ColumnHeader StatusColumn;
    }
}
