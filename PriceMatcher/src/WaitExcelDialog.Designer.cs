namespace PriceMatcher
{
    partial class WaitExcelDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitExcelDialog));
            this.WaitExcelLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.CheckTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // WaitExcelLabel
            // 
            this.WaitExcelLabel.AutoSize = true;
            this.WaitExcelLabel.Location = new System.Drawing.Point(12, 9);
            this.WaitExcelLabel.Name = "WaitExcelLabel";
            this.WaitExcelLabel.Size = new System.Drawing.Size(357, 13);
            this.WaitExcelLabel.TabIndex = 0;
            this.WaitExcelLabel.Text = "Завершив работу с открытым процессом Excel, нажмите кнопку ОК.";
            // 
            // OKButton
            // 
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(161, 40);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CheckTimer
            // 
            this.CheckTimer.Interval = 500;
            this.CheckTimer.Tick += new System.EventHandler(this.CheckTimer_Tick);
            // 
            // WaitExcelDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 75);
            this.ControlBox = false;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.WaitExcelLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaitExcelDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ожидание Excel";
            this.Load += new System.EventHandler(this.WaitExcelDialog_Load);
            this.Shown += new System.EventHandler(this.WaitExcelDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label WaitExcelLabel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Timer CheckTimer;
    }
}
