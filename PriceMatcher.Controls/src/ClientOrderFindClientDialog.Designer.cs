using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVINEX.Components;
using System.Drawing;
using System.ComponentModel;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
    partial class ClientOrderFindClientDialog
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientOrderFindClientDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.FindButton = new System.Windows.Forms.PictureBox();
            this.ClientOrdersContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.содержимоеЗаказаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.подробноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClientOrdersContextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.утвердитьСнятьУтверждениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.подготовитьКпечатиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отменитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.создатьПохожийНовыйЗаказToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.обновитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClientOrdersTools = new System.Windows.Forms.ToolStrip();
            this.ClientOrderMoreButton = new System.Windows.Forms.ToolStripButton();
            this.ClientOrderContentButton = new System.Windows.Forms.ToolStripButton();
            this.ClientOrdersToolsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ApproveClientOrderButton = new System.Windows.Forms.ToolStripButton();
            this.PrintClientOrderButton = new System.Windows.Forms.ToolStripButton();
            this.CreateCancellationButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteClientOrdersButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RefreshClientOrdersButton = new System.Windows.Forms.ToolStripButton();
            this.ClientOrdersBox = new SortableListView();
            this.ClientOrderApproveColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderKindColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderSiteColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderCreatorColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderDateColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderTimeColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderNumberColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderPhoneColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderSumColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ClientOrderCommentColumn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SumLabel = new System.Windows.Forms.Label();
            this.SearchTypeBox = new System.Windows.Forms.ComboBox();
            this.PhoneBox = new PriceMatcher.Controls.PhoneBox();
            this.SelectButton = new System.Windows.Forms.Button();
            this.SearchBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.FindButton)).BeginInit();
            this.ClientOrdersContext.SuspendLayout();
            this.ClientOrdersTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(774, 169);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "Закрыть";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // FindButton
            // 
            this.FindButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FindButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FindButton.Image = global::PriceMatcher.Controls.Properties.Resources.search_16x16;
            this.FindButton.Location = new System.Drawing.Point(832, 10);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(16, 16);
            this.FindButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.FindButton.TabIndex = 3;
            this.FindButton.TabStop = false;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // ClientOrdersContext
            // 
            this.ClientOrdersContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.содержимоеЗаказаToolStripMenuItem,
            this.подробноToolStripMenuItem,
            this.ClientOrdersContextSeparator,
            this.утвердитьСнятьУтверждениеToolStripMenuItem,
            this.подготовитьКпечатиToolStripMenuItem,
            this.отменитьToolStripMenuItem,
            this.удалитьToolStripMenuItem,
            this.toolStripMenuItem2,
            this.создатьПохожийНовыйЗаказToolStripMenuItem,
            this.toolStripMenuItem1,
            this.обновитьToolStripMenuItem});
            this.ClientOrdersContext.Name = "ClientOrdersContext";
            this.ClientOrdersContext.Size = new System.Drawing.Size(275, 198);
            // 
            // содержимоеЗаказаToolStripMenuItem
            // 
            this.содержимоеЗаказаToolStripMenuItem.Enabled = false;
            this.содержимоеЗаказаToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.содержимоеЗаказаToolStripMenuItem.Name = "содержимоеЗаказаToolStripMenuItem";
            this.содержимоеЗаказаToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.содержимоеЗаказаToolStripMenuItem.Text = "&Содержимое заказа...";
            this.содержимоеЗаказаToolStripMenuItem.Click += new System.EventHandler(this.содержимоеЗаказаToolStripMenuItem_Click);
            // 
            // подробноToolStripMenuItem
            // 
            this.подробноToolStripMenuItem.Enabled = false;
            this.подробноToolStripMenuItem.Name = "подробноToolStripMenuItem";
            this.подробноToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.подробноToolStripMenuItem.Text = "&Вся контактная информация бланка";
            this.подробноToolStripMenuItem.Click += new System.EventHandler(this.подробноToolStripMenuItem_Click);
            // 
            // ClientOrdersContextSeparator
            // 
            this.ClientOrdersContextSeparator.Name = "ClientOrdersContextSeparator";
            this.ClientOrdersContextSeparator.Size = new System.Drawing.Size(271, 6);
            // 
            // утвердитьСнятьУтверждениеToolStripMenuItem
            // 
            this.утвердитьСнятьУтверждениеToolStripMenuItem.Enabled = false;
            this.утвердитьСнятьУтверждениеToolStripMenuItem.Name = "утвердитьСнятьУтверждениеToolStripMenuItem";
            this.утвердитьСнятьУтверждениеToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.утвердитьСнятьУтверждениеToolStripMenuItem.Text = "У&твердить / снять утверждение";
            this.утвердитьСнятьУтверждениеToolStripMenuItem.Click += new System.EventHandler(this.утвердитьСнятьУтверждениеToolStripMenuItem_Click);
            // 
            // подготовитьКпечатиToolStripMenuItem
            // 
            this.подготовитьКпечатиToolStripMenuItem.Enabled = false;
            this.подготовитьКпечатиToolStripMenuItem.Name = "подготовитьКпечатиToolStripMenuItem";
            this.подготовитьКпечатиToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.подготовитьКпечатиToolStripMenuItem.Text = "&Подготовить к печати";
            this.подготовитьКпечатиToolStripMenuItem.Click += new System.EventHandler(this.подготовитьКпечатиToolStripMenuItem_Click);
            // 
            // отменитьToolStripMenuItem
            // 
            this.отменитьToolStripMenuItem.Enabled = false;
            this.отменитьToolStripMenuItem.Name = "отменитьToolStripMenuItem";
            this.отменитьToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.отменитьToolStripMenuItem.Text = "&Отменить";
            this.отменитьToolStripMenuItem.Click += new System.EventHandler(this.отменитьToolStripMenuItem_Click);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Enabled = false;
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.удалитьToolStripMenuItem.Text = "&Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(271, 6);
            // 
            // создатьПохожийНовыйЗаказToolStripMenuItem
            // 
            this.создатьПохожийНовыйЗаказToolStripMenuItem.Enabled = false;
            this.создатьПохожийНовыйЗаказToolStripMenuItem.Name = "создатьПохожийНовыйЗаказToolStripMenuItem";
            this.создатьПохожийНовыйЗаказToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.создатьПохожийНовыйЗаказToolStripMenuItem.Text = "Со&здать похожий новый заказ...";
            this.создатьПохожийНовыйЗаказToolStripMenuItem.Click += new System.EventHandler(this.создатьПохожийНовыйЗаказToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(271, 6);
            // 
            // обновитьToolStripMenuItem
            // 
            this.обновитьToolStripMenuItem.Name = "обновитьToolStripMenuItem";
            this.обновитьToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.обновитьToolStripMenuItem.Text = "О&бновить";
            this.обновитьToolStripMenuItem.Click += new System.EventHandler(this.обновитьToolStripMenuItem_Click);
            // 
            // ClientOrdersTools
            // 
            this.ClientOrdersTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersTools.AutoSize = false;
            this.ClientOrdersTools.Dock = System.Windows.Forms.DockStyle.None;
            this.ClientOrdersTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ClientOrdersTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClientOrderMoreButton,
            this.ClientOrderContentButton,
            this.ClientOrdersToolsSeparator,
            this.ApproveClientOrderButton,
            this.PrintClientOrderButton,
            this.CreateCancellationButton,
            this.DeleteClientOrdersButton,
            this.toolStripSeparator1,
            this.RefreshClientOrdersButton});
            this.ClientOrdersTools.Location = new System.Drawing.Point(15, 32);
            this.ClientOrdersTools.Name = "ClientOrdersTools";
            this.ClientOrdersTools.Size = new System.Drawing.Size(835, 25);
            this.ClientOrdersTools.TabIndex = 2;
            this.ClientOrdersTools.Text = "Инструменты для работы с заказами клиентов";
            // 
            // ClientOrderMoreButton
            // 
            this.ClientOrderMoreButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ClientOrderMoreButton.Enabled = false;
            this.ClientOrderMoreButton.Image = ((System.Drawing.Image)(resources.GetObject("ClientOrderMoreButton.Image")));
            this.ClientOrderMoreButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClientOrderMoreButton.Name = "ClientOrderMoreButton";
            this.ClientOrderMoreButton.Size = new System.Drawing.Size(208, 22);
            this.ClientOrderMoreButton.Text = "Показать контактную информацию";
            this.ClientOrderMoreButton.Click += new System.EventHandler(this.ClientOrderMoreButton_Click);
            // 
            // ClientOrderContentButton
            // 
            this.ClientOrderContentButton.Enabled = false;
            this.ClientOrderContentButton.Image = global::PriceMatcher.Controls.Properties.Resources.clientordercontent_16x16;
            this.ClientOrderContentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClientOrderContentButton.Name = "ClientOrderContentButton";
            this.ClientOrderContentButton.Size = new System.Drawing.Size(150, 22);
            this.ClientOrderContentButton.Text = "Показать содержимое";
            this.ClientOrderContentButton.ToolTipText = "Содержимое заказа (Enter)";
            this.ClientOrderContentButton.Click += new System.EventHandler(this.ClientOrderContentButton_Click);
            // 
            // ClientOrdersToolsSeparator
            // 
            this.ClientOrdersToolsSeparator.Name = "ClientOrdersToolsSeparator";
            this.ClientOrdersToolsSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // ApproveClientOrderButton
            // 
            this.ApproveClientOrderButton.Enabled = false;
            this.ApproveClientOrderButton.Image = global::PriceMatcher.Controls.Properties.Resources.processed_16x16;
            this.ApproveClientOrderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ApproveClientOrderButton.Name = "ApproveClientOrderButton";
            this.ApproveClientOrderButton.Size = new System.Drawing.Size(125, 22);
            this.ApproveClientOrderButton.Text = "Утвердить / Снять";
            this.ApproveClientOrderButton.Click += new System.EventHandler(this.ApproveClientOrderButton_Click);
            // 
            // PrintClientOrderButton
            // 
            this.PrintClientOrderButton.Enabled = false;
            this.PrintClientOrderButton.Image = global::PriceMatcher.Controls.Properties.Resources.print_16x16;
            this.PrintClientOrderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintClientOrderButton.Name = "PrintClientOrderButton";
            this.PrintClientOrderButton.Size = new System.Drawing.Size(147, 22);
            this.PrintClientOrderButton.Text = "Подготовить к печати";
            this.PrintClientOrderButton.Click += new System.EventHandler(this.PrintClientOrderButton_Click);
            // 
            // CreateCancellationButton
            // 
            this.CreateCancellationButton.Enabled = false;
            this.CreateCancellationButton.Image = global::PriceMatcher.Controls.Properties.Resources.cancellation_16x16;
            this.CreateCancellationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CreateCancellationButton.Name = "CreateCancellationButton";
            this.CreateCancellationButton.Size = new System.Drawing.Size(81, 22);
            this.CreateCancellationButton.Text = "Отменить";
            this.CreateCancellationButton.Click += new System.EventHandler(this.CreateCancellationButton_Click);
            // 
            // DeleteClientOrdersButton
            // 
            this.DeleteClientOrdersButton.Enabled = false;
            this.DeleteClientOrdersButton.Image = global::PriceMatcher.Controls.Properties.Resources.minus;
            this.DeleteClientOrdersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteClientOrdersButton.Name = "DeleteClientOrdersButton";
            this.DeleteClientOrdersButton.Size = new System.Drawing.Size(71, 22);
            this.DeleteClientOrdersButton.Text = "Удалить";
            this.DeleteClientOrdersButton.ToolTipText = "Удалить (Del)";
            this.DeleteClientOrdersButton.Click += new System.EventHandler(this.DeleteClientOrdersButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // RefreshClientOrdersButton
            // 
            this.RefreshClientOrdersButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefreshClientOrdersButton.Image = global::PriceMatcher.Controls.Properties.Resources.refresh16x16;
            this.RefreshClientOrdersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshClientOrdersButton.Name = "RefreshClientOrdersButton";
            this.RefreshClientOrdersButton.Size = new System.Drawing.Size(23, 22);
            this.RefreshClientOrdersButton.Text = "Обновить";
            this.RefreshClientOrdersButton.ToolTipText = "Обновить (F5)";
            this.RefreshClientOrdersButton.Click += new System.EventHandler(this.RefreshClientOrdersButton_Click);
            // 
            // ClientOrdersBox
            // 
            this.ClientOrdersBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                   | System.Windows.Forms.AnchorStyles.Left)
                                                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientOrdersBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClientOrderApproveColumn,
            this.ClientOrderKindColumn,
            this.ClientOrderSiteColumn,
            this.ClientOrderCreatorColumn,
            this.ClientOrderDateColumn,
            this.ClientOrderTimeColumn,
            this.ClientOrderNumberColumn,
            this.ClientOrderPhoneColumn,
            this.ClientOrderSumColumn,
            this.ClientOrderCommentColumn});
            this.ClientOrdersBox.ContextMenuStrip = this.ClientOrdersContext;
            this.ClientOrdersBox.DateTimeColumns = ((System.Collections.Generic.List<Int32>)(resources.GetObject("ClientOrdersBox.DateTimeColumns")));
            this.ClientOrdersBox.DefaultSearchField = null;
            this.ClientOrdersBox.FullRowSelect = true;
            this.ClientOrdersBox.HideSelection = false;
            this.ClientOrdersBox.IntegerColumns = ((System.Collections.Generic.List<Int32>)(resources.GetObject("ClientOrdersBox.IntegerColumns")));
            this.ClientOrdersBox.Location = new System.Drawing.Point(15, 60);
            this.ClientOrdersBox.Name = "ClientOrdersBox";
            this.ClientOrdersBox.Size = new System.Drawing.Size(834, 103);
            this.ClientOrdersBox.TabIndex = 3;
            this.ClientOrdersBox.UseCompatibleStateImageBehavior = false;
            this.ClientOrdersBox.View = System.Windows.Forms.View.Details;
            this.ClientOrdersBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersBox_SelectedIndexChanged);
            this.ClientOrdersBox.DoubleClick += new System.EventHandler(this.ClientOrdersBox_DoubleClick);
            this.ClientOrdersBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrdersBox_KeyDown);
            // 
            // ClientOrderApproveColumn
            // 
            this.ClientOrderApproveColumn.Text = "Утвержден";
            this.ClientOrderApproveColumn.Width = 70;
            // 
            // ClientOrderKindColumn
            // 
            this.ClientOrderKindColumn.Text = "Тип";
            this.ClientOrderKindColumn.Width = 50;
            // 
            // ClientOrderSiteColumn
            // 
            this.ClientOrderSiteColumn.Text = "Сайт";
            this.ClientOrderSiteColumn.Width = 80;
            // 
            // ClientOrderCreatorColumn
            // 
            this.ClientOrderCreatorColumn.Text = "Менеджер";
            this.ClientOrderCreatorColumn.Width = 100;
            // 
            // ClientOrderDateColumn
            // 
            this.ClientOrderDateColumn.Text = "Дата";
            this.ClientOrderDateColumn.Width = 80;
            // 
            // ClientOrderTimeColumn
            // 
            this.ClientOrderTimeColumn.Text = "Время";
            // 
            // ClientOrderNumberColumn
            // 
            this.ClientOrderNumberColumn.Text = "Номер";
            this.ClientOrderNumberColumn.Width = 80;
            // 
            // ClientOrderPhoneColumn
            // 
            this.ClientOrderPhoneColumn.Text = "Телефон";
            this.ClientOrderPhoneColumn.Width = 120;
            // 
            // ClientOrderSumColumn
            // 
            this.ClientOrderSumColumn.Text = "Сумма";
            // 
            // ClientOrderCommentColumn
            // 
            this.ClientOrderCommentColumn.Text = "Комментарий";
            this.ClientOrderCommentColumn.Width = 90;
            // 
            // SumLabel
            // 
            this.SumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SumLabel.Location = new System.Drawing.Point(12, 169);
            this.SumLabel.Name = "SumLabel";
            this.SumLabel.Size = new System.Drawing.Size(278, 20);
            this.SumLabel.TabIndex = 4;
            this.SumLabel.Text = "Итого: ";
            // 
            // SearchTypeBox
            // 
            this.SearchTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SearchTypeBox.FormattingEnabled = true;
            this.SearchTypeBox.Items.AddRange(new object[] {
            "Номер телефона клиента:",
            "Номер заказа клиента:"});
            this.SearchTypeBox.Location = new System.Drawing.Point(15, 8);
            this.SearchTypeBox.Name = "SearchTypeBox";
            this.SearchTypeBox.Size = new System.Drawing.Size(185, 21);
            this.SearchTypeBox.TabIndex = 0;
            this.SearchTypeBox.SelectedIndexChanged += new System.EventHandler(this.SearchTypeBox_SelectedIndexChanged);
            // 
            // PhoneBox
            // 
            this.PhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
            this.PhoneBox.Location = new System.Drawing.Point(205, 8);
            this.PhoneBox.Name = "PhoneBox";
            this.PhoneBox.ReadOnly = false;
            this.PhoneBox.Size = new System.Drawing.Size(621, 20);
            this.PhoneBox.TabIndex = 1;
            this.PhoneBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PhoneBox_PreviewKeyDown);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectButton.Location = new System.Drawing.Point(693, 169);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(75, 23);
            this.SelectButton.TabIndex = 5;
            this.SelectButton.Text = "Выбрать";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Visible = false;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // SearchBox
            // 
            this.SearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                           | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchBox.Location = new System.Drawing.Point(205, 8);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new System.Drawing.Size(620, 20);
            this.SearchBox.TabIndex = 8;
            this.SearchBox.Visible = false;
            // 
            // ClientOrderFindClientDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 204);
            this.Controls.Add(this.SearchBox);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.PhoneBox);
            this.Controls.Add(this.SearchTypeBox);
            this.Controls.Add(this.SumLabel);
            this.Controls.Add(this.ClientOrdersBox);
            this.Controls.Add(this.ClientOrdersTools);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(835, 240);
            this.Name = "ClientOrderFindClientDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поиск заказа клиента";
            this.Load += new System.EventHandler(this.ClientOrderFindByPhoneDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FindButton)).EndInit();
            this.ClientOrdersContext.ResumeLayout(false);
            this.ClientOrdersTools.ResumeLayout(false);
            this.ClientOrdersTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.PictureBox FindButton;
        private FENVINEX.Components.SortableListView ClientOrdersBox;
        private System.Windows.Forms.ColumnHeader ClientOrderApproveColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderKindColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderSiteColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderCreatorColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderDateColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderTimeColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderNumberColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderSumColumn;
        private System.Windows.Forms.ColumnHeader ClientOrderCommentColumn;
        private System.Windows.Forms.ToolStrip ClientOrdersTools;
        private System.Windows.Forms.ToolStripButton ClientOrderMoreButton;
        private System.Windows.Forms.ToolStripButton ClientOrderContentButton;
        private System.Windows.Forms.ToolStripSeparator ClientOrdersToolsSeparator;
        private System.Windows.Forms.ToolStripButton ApproveClientOrderButton;
        private System.Windows.Forms.ToolStripButton PrintClientOrderButton;
        private System.Windows.Forms.ToolStripButton CreateCancellationButton;
        private System.Windows.Forms.ToolStripButton DeleteClientOrdersButton;
        private System.Windows.Forms.ContextMenuStrip ClientOrdersContext;
        private System.Windows.Forms.ToolStripMenuItem содержимоеЗаказаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem подробноToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ClientOrdersContextSeparator;
        private System.Windows.Forms.ToolStripMenuItem утвердитьСнятьУтверждениеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem подготовитьКпечатиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem отменитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader ClientOrderPhoneColumn;
        private System.Windows.Forms.Label SumLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton RefreshClientOrdersButton;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem обновитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem создатьПохожийНовыйЗаказToolStripMenuItem;
        private System.Windows.Forms.ComboBox SearchTypeBox;
        private PriceMatcher.Controls.PhoneBox PhoneBox;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.TextBox SearchBox;
    }
}
