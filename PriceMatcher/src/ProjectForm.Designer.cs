namespace PriceMatcher
{
    partial class ProjectForm
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            this.ClientOrdersSearchGroup.Controls.Add(this.ClientOrdersSearchButton);
            this.ClientOrdersSearchGroup.Controls.Add(this.ClientOrdersSearchBox);
            this.ClientOrdersSearchGroup.Controls.Add(this.ClientOrdersSearchPhoneBox);
            this.ClientOrdersSearchGroup.Controls.Add(this.ClientOrdersSearchKindBox);
            // 
            // ClientOrdersSearchGroup
            // 
            this.ClientOrdersSearchGroup.DrawTitleBox = false;
            this.ClientOrdersSearchGroup.Location = new System.Drawing.Point(402, 3);
            this.ClientOrdersSearchGroup.Name = "ClientOrdersSearchGroup";
            this.ClientOrdersSearchGroup.Size = new System.Drawing.Size(148, 88);
            this.ClientOrdersSearchGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientOrdersSearchGroup.Style.BackColorGradientAngle = 90;
            this.ClientOrdersSearchGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientOrdersSearchGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersSearchGroup.Style.BorderBottomWidth = 1;
            this.ClientOrdersSearchGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ClientOrdersSearchGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersSearchGroup.Style.BorderLeftWidth = 1;
            this.ClientOrdersSearchGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersSearchGroup.Style.BorderRightWidth = 1;
            this.ClientOrdersSearchGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersSearchGroup.Style.BorderTopWidth = 1;
            this.ClientOrdersSearchGroup.Style.CornerDiameter = 4;
            this.ClientOrdersSearchGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientOrdersSearchGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientOrdersSearchGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ClientOrdersSearchGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersSearchGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersSearchGroup.TabIndex = 3;
            this.ClientOrdersSearchGroup.Text = "Поиск";
            // 
            // ClientOrdersSearchButton
            // 
            this.ClientOrdersSearchButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrdersSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersSearchButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.ClientOrdersSearchButton.Location = new System.Drawing.Point(3, 46);
            this.ClientOrdersSearchButton.Name = "ClientOrdersSearchButton";
            this.ClientOrdersSearchButton.Size = new System.Drawing.Size(135, 20);
            this.ClientOrdersSearchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersSearchButton.TabIndex = 2;
            this.ClientOrdersSearchButton.Text = "Искать";
            this.ClientOrdersSearchButton.Click += new System.EventHandler(this.ClientOrdersSearchButton_Click);
            // 
            // ClientOrdersSearchBox
            // 
            this.ClientOrdersSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersSearchBox.BackColor = System.Drawing.Color.White;
            this.ClientOrdersSearchBox.Border.Class = "TextBoxBorder";
            this.ClientOrdersSearchBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersSearchBox.ForeColor = System.Drawing.Color.Black;
            this.ClientOrdersSearchBox.Location = new System.Drawing.Point(3, 23);
            this.ClientOrdersSearchBox.Name = "ClientOrdersSearchBox";
            this.ClientOrdersSearchBox.Size = new System.Drawing.Size(135, 20);
            this.ClientOrdersSearchBox.TabIndex = 1;
            this.ClientOrdersSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrdersSearchBox_KeyDown);
            // 
            // ClientOrdersSearchPhoneBox
            // 
            this.ClientOrdersSearchPhoneBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersSearchPhoneBox.Location = new System.Drawing.Point(3, 23);
            this.ClientOrdersSearchPhoneBox.Name = "ClientOrdersSearchPhoneBox";
            this.ClientOrdersSearchPhoneBox.ReadOnly = false;
            this.ClientOrdersSearchPhoneBox.Size = new System.Drawing.Size(135, 20);
            this.ClientOrdersSearchPhoneBox.TabIndex = 6;
            this.ClientOrdersSearchPhoneBox.Visible = false;
            this.ClientOrdersSearchPhoneBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ClientOrdersSearchPhoneBox_PreviewKeyDown);
            // 
            // ClientOrdersFiltersGroup
            // 
            this.ClientOrdersFiltersGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersFiltersGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ClientOrdersFiltersGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersStatusFilterBox);
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersStatusFilterLabel);
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersCreatorFilterBox);
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersSiteFilterBox);
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersCreatorFilterLabel);
            this.ClientOrdersFiltersGroup.Controls.Add(this.ClientOrdersSiteFilterLabel);
            this.ClientOrdersFiltersGroup.DrawTitleBox = false;
            this.ClientOrdersFiltersGroup.Location = new System.Drawing.Point(229, 3);
            this.ClientOrdersFiltersGroup.Name = "ClientOrdersFiltersGroup";
            this.ClientOrdersFiltersGroup.Size = new System.Drawing.Size(167, 88);
            this.ClientOrdersFiltersGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientOrdersFiltersGroup.Style.BackColorGradientAngle = 90;
            this.ClientOrdersFiltersGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientOrdersFiltersGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersFiltersGroup.Style.BorderBottomWidth = 1;
            this.ClientOrdersFiltersGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ClientOrdersFiltersGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersFiltersGroup.Style.BorderLeftWidth = 1;
            this.ClientOrdersFiltersGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersFiltersGroup.Style.BorderRightWidth = 1;
            this.ClientOrdersFiltersGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersFiltersGroup.Style.BorderTopWidth = 1;
            this.ClientOrdersFiltersGroup.Style.CornerDiameter = 4;
            this.ClientOrdersFiltersGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientOrdersFiltersGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientOrdersFiltersGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ClientOrdersFiltersGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersFiltersGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersFiltersGroup.TabIndex = 2;
            this.ClientOrdersFiltersGroup.Text = "Фильтры";
            // 
            // ClientOrdersStatusFilterBox
            // 
            this.ClientOrdersStatusFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersStatusFilterBox.DisplayMember = "Text";
            this.ClientOrdersStatusFilterBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrdersStatusFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrdersStatusFilterBox.FormattingEnabled = true;
            this.ClientOrdersStatusFilterBox.ItemHeight = 14;
            this.ClientOrdersStatusFilterBox.Items.AddRange(new object[] {
            this.ClientOrderStatusFilterNoneItem,
            this.ClientOrderStatusFilterCreatedItem,
            this.ClientOrderStatusFilterConfirmedItem,
            this.ClientOrderStatusFilterCancelledItem,
            this.ClientOrderStatusFilterPayedItem,
            this.ClientOrderStatusFilterObtainedByClientItem,
            this.ClientOrderStatusFilterReturnedItem,
            this.ClientOrderStatusFilterPrepayWaitItem,
            this.ClientOrderStatusFilterAnswerWaitItem,
            this.ClientOrderStatusFilterSentItem,
            this.ClientOrderStatusFilterReminderItem,
            this.ClientOrderStatusFilterProcessingItem,
            this.ClientOrderStatusFilterTransferredToShippingCompanyItem});
            this.ClientOrdersStatusFilterBox.Location = new System.Drawing.Point(70, 46);
            this.ClientOrdersStatusFilterBox.Name = "ClientOrdersStatusFilterBox";
            this.ClientOrdersStatusFilterBox.Size = new System.Drawing.Size(87, 20);
            this.ClientOrdersStatusFilterBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersStatusFilterBox.TabIndex = 5;
            this.ClientOrdersStatusFilterBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersStatusFilterBox_SelectedIndexChanged);
            // 
            // ClientOrderStatusFilterNoneItem
            // 
            this.ClientOrderStatusFilterNoneItem.Text = "[не важно]";
            // 
            // ClientOrderStatusFilterCreatedItem
            // 
            this.ClientOrderStatusFilterCreatedItem.Text = "Создан";
            // 
            // ClientOrderStatusFilterConfirmedItem
            // 
            this.ClientOrderStatusFilterConfirmedItem.Text = "Подтвержден";
            // 
            // ClientOrderStatusFilterCancelledItem
            // 
            this.ClientOrderStatusFilterCancelledItem.Text = "Отменен";
            // 
            // ClientOrderStatusFilterPayedItem
            // 
            this.ClientOrderStatusFilterPayedItem.Text = "Оплачен";
            // 
            // ClientOrderStatusFilterObtainedByClientItem
            // 
            this.ClientOrderStatusFilterObtainedByClientItem.Text = "Получен клиентом";
            // 
            // ClientOrderStatusFilterReturnedItem
            // 
            this.ClientOrderStatusFilterReturnedItem.Text = "Возвращен в магазин";
            // 
            // ClientOrderStatusFilterPrepayWaitItem
            // 
            this.ClientOrderStatusFilterPrepayWaitItem.Text = "Ожидает предоплаты";
            // 
            // ClientOrderStatusFilterAnswerWaitItem
            // 
            this.ClientOrderStatusFilterAnswerWaitItem.Text = "Ожидает ответ";
            // 
            // ClientOrderStatusFilterSentItem
            // 
            this.ClientOrderStatusFilterSentItem.Text = "Отправлен";
            // 
            // ClientOrderStatusFilterReminderItem
            // 
            this.ClientOrderStatusFilterReminderItem.Text = "Напоминание";
            // 
            // ClientOrderStatusFilterProcessingItem
            // 
            this.ClientOrderStatusFilterProcessingItem.Text = "Обрабатывается";
            // 
            // ClientOrderStatusFilterTransferredToShippingCompanyItem
            // 
            this.ClientOrderStatusFilterTransferredToShippingCompanyItem.Text = "Передан в ТК";
            // 
            // ClientOrdersStatusFilterLabel
            // 
            this.ClientOrdersStatusFilterLabel.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersStatusFilterLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersStatusFilterLabel.Location = new System.Drawing.Point(3, 47);
            this.ClientOrdersStatusFilterLabel.Name = "ClientOrdersStatusFilterLabel";
            this.ClientOrdersStatusFilterLabel.Size = new System.Drawing.Size(61, 15);
            this.ClientOrdersStatusFilterLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersStatusFilterLabel.TabIndex = 4;
            this.ClientOrdersStatusFilterLabel.Text = "Статус:";
            this.ClientOrdersStatusFilterLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ClientOrdersCreatorFilterLabel
            // 
            this.ClientOrdersCreatorFilterLabel.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersCreatorFilterLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersCreatorFilterLabel.Location = new System.Drawing.Point(3, 24);
            this.ClientOrdersCreatorFilterLabel.Name = "ClientOrdersCreatorFilterLabel";
            this.ClientOrdersCreatorFilterLabel.Size = new System.Drawing.Size(61, 15);
            this.ClientOrdersCreatorFilterLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersCreatorFilterLabel.TabIndex = 2;
            this.ClientOrdersCreatorFilterLabel.Text = "Менеджер:";
            this.ClientOrdersCreatorFilterLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ClientOrdersSiteFilterLabel
            // 
            this.ClientOrdersSiteFilterLabel.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersSiteFilterLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersSiteFilterLabel.Location = new System.Drawing.Point(3, 3);
            this.ClientOrdersSiteFilterLabel.Name = "ClientOrdersSiteFilterLabel";
            this.ClientOrdersSiteFilterLabel.Size = new System.Drawing.Size(61, 15);
            this.ClientOrdersSiteFilterLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersSiteFilterLabel.TabIndex = 0;
            this.ClientOrdersSiteFilterLabel.Text = "Сайт:";
            this.ClientOrdersSiteFilterLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ClientOrdersIntervalGroup
            // 
            this.ClientOrdersIntervalGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersIntervalGroup.CanvasColor = System.Drawing.Color.Transparent;
            this.ClientOrdersIntervalGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersIntervalGroup.Controls.Add(this.ClientOrdersMaxCountBox);
            this.ClientOrdersIntervalGroup.Controls.Add(this.ClientOrdersMaxCountLabel);
            this.ClientOrdersIntervalGroup.Controls.Add(this.ClientOrderDateFilterEndBox);
            this.ClientOrdersIntervalGroup.Controls.Add(this.ClientOrderDateFilterStartBox);
            this.ClientOrdersIntervalGroup.DrawTitleBox = false;
            this.ClientOrdersIntervalGroup.Location = new System.Drawing.Point(89, 3);
            this.ClientOrdersIntervalGroup.Name = "ClientOrdersIntervalGroup";
            this.ClientOrdersIntervalGroup.Size = new System.Drawing.Size(134, 88);
            this.ClientOrdersIntervalGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientOrdersIntervalGroup.Style.BackColorGradientAngle = 90;
            this.ClientOrdersIntervalGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientOrdersIntervalGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersIntervalGroup.Style.BorderBottomWidth = 1;
            this.ClientOrdersIntervalGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ClientOrdersIntervalGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersIntervalGroup.Style.BorderLeftWidth = 1;
            this.ClientOrdersIntervalGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersIntervalGroup.Style.BorderRightWidth = 1;
            this.ClientOrdersIntervalGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersIntervalGroup.Style.BorderTopWidth = 1;
            this.ClientOrdersIntervalGroup.Style.CornerDiameter = 4;
            this.ClientOrdersIntervalGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientOrdersIntervalGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientOrdersIntervalGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ClientOrdersIntervalGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersIntervalGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersIntervalGroup.TabIndex = 1;
            this.ClientOrdersIntervalGroup.Text = "Интервал";
            // 
            // ClientOrdersMaxCountLabel
            // 
            this.ClientOrdersMaxCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersMaxCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersMaxCountLabel.Location = new System.Drawing.Point(3, 43);
            this.ClientOrdersMaxCountLabel.Name = "ClientOrdersMaxCountLabel";
            this.ClientOrdersMaxCountLabel.Size = new System.Drawing.Size(59, 23);
            this.ClientOrdersMaxCountLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersMaxCountLabel.TabIndex = 0;
            this.ClientOrdersMaxCountLabel.Text = "Показать:";
            // 
            // ClientsTab
            // 
            this.ClientsTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientsTab.Controls.Add(this.ClientsActionsGroup);
            this.ClientsTab.Controls.Add(this.RefreshClientsButton);
            this.ClientsTab.Controls.Add(this.ClientsRefreshStopButton);
            this.ClientsTab.Controls.Add(this.ClientsRefreshProgress);
            this.ClientsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientsTab.Location = new System.Drawing.Point(0, 55);
            this.ClientsTab.Name = "ClientsTab";
            this.ClientsTab.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ClientsTab.Size = new System.Drawing.Size(1014, 96);
            this.ClientsTab.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsTab.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsTab.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsTab.TabIndex = 5;
            this.ClientsTab.Visible = false;
            // 
            // ClientsActionsGroup
            // 
            this.ClientsActionsGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientsActionsGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ClientsActionsGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientsActionsGroup.Controls.Add(this.EditClientButton);
            this.ClientsActionsGroup.Controls.Add(this.NewClientButton);
            this.ClientsActionsGroup.DrawTitleBox = false;
            this.ClientsActionsGroup.Location = new System.Drawing.Point(95, 3);
            this.ClientsActionsGroup.Name = "ClientsActionsGroup";
            this.ClientsActionsGroup.Size = new System.Drawing.Size(100, 88);
            this.ClientsActionsGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientsActionsGroup.Style.BackColorGradientAngle = 90;
            this.ClientsActionsGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientsActionsGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientsActionsGroup.Style.BorderBottomWidth = 1;
            this.ClientsActionsGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ClientsActionsGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientsActionsGroup.Style.BorderLeftWidth = 1;
            this.ClientsActionsGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientsActionsGroup.Style.BorderRightWidth = 1;
            this.ClientsActionsGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientsActionsGroup.Style.BorderTopWidth = 1;
            this.ClientsActionsGroup.Style.CornerDiameter = 4;
            this.ClientsActionsGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientsActionsGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientsActionsGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ClientsActionsGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsActionsGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsActionsGroup.TabIndex = 1;
            this.ClientsActionsGroup.Text = "Изменение";
            // 
            // EditClientButton
            // 
            this.EditClientButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.EditClientButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.EditClientButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.EditClientButton.Enabled = false;
            this.EditClientButton.Location = new System.Drawing.Point(3, 0);
            this.EditClientButton.Name = "EditClientButton";
            this.EditClientButton.Size = new System.Drawing.Size(88, 20);
            this.EditClientButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.EditClientButton.TabIndex = 0;
            this.EditClientButton.Text = "Изменить";
            this.EditClientButton.Click += new System.EventHandler(this.EditClientButton_Click);
            // 
            // NewClientButton
            // 
            this.NewClientButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.NewClientButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.NewClientButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.NewClientButton.Location = new System.Drawing.Point(3, 23);
            this.NewClientButton.Name = "NewClientButton";
            this.NewClientButton.Size = new System.Drawing.Size(88, 20);
            this.NewClientButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.NewClientButton.TabIndex = 1;
            this.NewClientButton.Text = "Новый клиент";
            this.NewClientButton.Click += new System.EventHandler(this.NewClientButton_Click);
            // 
            // RefreshClientsButton
            // 
            this.RefreshClientsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.RefreshClientsButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.RefreshClientsButton.Image = global::PriceMatcher.Properties.Resources.refresh26x26metro;
            this.RefreshClientsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.RefreshClientsButton.Location = new System.Drawing.Point(9, 12);
            this.RefreshClientsButton.Name = "RefreshClientsButton";
            this.RefreshClientsButton.Size = new System.Drawing.Size(75, 79);
            this.RefreshClientsButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.RefreshClientsButton.TabIndex = 0;
            this.RefreshClientsButton.Text = "Обновить";
            this.RefreshClientsButton.Click += new System.EventHandler(this.RefreshClientsButton_Click);
            // 
            // ClientsRefreshStopButton
            // 
            this.ClientsRefreshStopButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientsRefreshStopButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.ClientsRefreshStopButton.Location = new System.Drawing.Point(9, 68);
            this.ClientsRefreshStopButton.Name = "ClientsRefreshStopButton";
            this.ClientsRefreshStopButton.Size = new System.Drawing.Size(75, 23);
            this.ClientsRefreshStopButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientsRefreshStopButton.TabIndex = 11;
            this.ClientsRefreshStopButton.Text = "Отмена";
            this.ClientsRefreshStopButton.Visible = false;
            this.ClientsRefreshStopButton.Click += new System.EventHandler(this.ClientsRefreshStopButton_Click);
            // 
            // ClientsRefreshProgress
            // 
            this.ClientsRefreshProgress.BackColor = System.Drawing.Color.Transparent;
            this.ClientsRefreshProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientsRefreshProgress.Location = new System.Drawing.Point(9, 12);
            this.ClientsRefreshProgress.Name = "ClientsRefreshProgress";
            this.ClientsRefreshProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.ClientsRefreshProgress.ProgressText = "Обновляю список";
            this.ClientsRefreshProgress.Size = new System.Drawing.Size(75, 49);
            this.ClientsRefreshProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ClientsRefreshProgress.TabIndex = 10;
            this.ClientsRefreshProgress.Visible = false;
            // 
            // ApplicationButton
            // 
            this.ApplicationButton.AutoExpandOnClick = true;
            this.ApplicationButton.BackstageTab = this.Backstage;
            this.ApplicationButton.CanCustomize = false;
            this.ApplicationButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.ApplicationButton.Image = global::PriceMatcher.Properties.Resources.pricematcher_ribbon;
            this.ApplicationButton.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.ApplicationButton.ImagePaddingHorizontal = 0;
            this.ApplicationButton.ImagePaddingVertical = 1;
            this.ApplicationButton.Name = "ApplicationButton";
            this.ApplicationButton.ShowSubItems = false;
            this.ApplicationButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this.ApplicationButton.Text = "&Проект";
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.itemContainer6});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.ItemSpacing = 0;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ReloginButton,
            this.AdminButton});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ReloginButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ReloginButton.Image = ((System.Drawing.Image)(resources.GetObject("ReloginButton.Image")));
            this.ReloginButton.Name = "ReloginButton";
            this.ReloginButton.SubItemsExpandWidth = 24;
            this.ReloginButton.Text = "По&дключиться...";
            // 
            // AdminButton
            // 
            this.AdminButton.BeginGroup = true;
            this.AdminButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.AdminButton.Image = ((System.Drawing.Image)(resources.GetObject("AdminButton.Image")));
            this.AdminButton.Name = "AdminButton";
            this.AdminButton.SubItemsExpandWidth = 24;
            this.AdminButton.Text = "&Администрирование";
            this.itemContainer6.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.OptionsButton,
            this.ExitButton});
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OptionsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.OptionsButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.OptionsButton.Image = ((System.Drawing.Image)(resources.GetObject("OptionsButton.Image")));
            this.OptionsButton.Name = "OptionsButton";
            this.OptionsButton.SubItemsExpandWidth = 24;
            this.OptionsButton.Text = "&Параметры";
            this.ExitButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ExitButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitButton.Image")));
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.SubItemsExpandWidth = 24;
            this.ExitButton.Text = "&Отключиться";
            // 
            // CatalogTabItem
            // 
            this.CatalogTabItem.Checked = true;
            this.CatalogTabItem.Name = "CatalogTabItem";
            this.CatalogTabItem.Panel = this.CatalogTab;
            this.CatalogTabItem.Text = "Каталог";
            // 
            // OrdersTabItem
            // 
            this.OrdersTabItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.OrdersTabItem.Name = "OrdersTabItem";
            this.OrdersTabItem.Panel = this.OrdersTab;
            this.OrdersTabItem.Text = "Заказы";
            // 
            // ClientsTabItem
            // 
            this.ClientsTabItem.Name = "ClientsTabItem";
            this.ClientsTabItem.Panel = this.ClientsTab;
            this.ClientsTabItem.Text = "Клиенты";
            // 
            // DealersTabItem
            // 
            this.DealersTabItem.Name = "DealersTabItem";
            this.DealersTabItem.Panel = this.DealersTab;
            this.DealersTabItem.Text = "Поставщики";
            // 
            // ribbonTabItemGroup1
            // 
            this.ribbonTabItemGroup1.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Green;
            this.ribbonTabItemGroup1.GroupTitle = "Работа с новыми записями";
            this.ribbonTabItemGroup1.Name = "ribbonTabItemGroup1";
            this.ribbonTabItemGroup1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this.ribbonTabItemGroup1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this.ribbonTabItemGroup1.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup1.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.ribbonTabItemGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup1.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup1.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup1.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup1.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup1.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup1.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // ribbonTabItemGroup2
            // 
            this.ribbonTabItemGroup2.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Pink;
            this.ribbonTabItemGroup2.GroupTitle = "Работа с ненужными записями";
            this.ribbonTabItemGroup2.Name = "ribbonTabItemGroup2";
            this.ribbonTabItemGroup2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this.ribbonTabItemGroup2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this.ribbonTabItemGroup2.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup2.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.ribbonTabItemGroup2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup2.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup2.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.ribbonTabItemGroup2.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup2.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup2.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup2.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Ф.И.О.";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Логин";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Город";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Адрес";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Телефон";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Скидка";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Комментарий";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Ф.И.О.";
            this.columnHeader8.Width = 120;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Логин";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Город";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Адрес";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Телефон";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Скидка";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Комментарий";
            this.columnHeader14.Width = 100;
            // 
            // ProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 522);
            this.Controls.Add(this.Backstage);
            this.Controls.Add(this.CatalogPanel);
            this.Controls.Add(this.OrdersPanel);
            this.Controls.Add(this.ClientsPanel);
            this.Controls.Add(this.DealersPanel);
            this.Controls.Add(this.MainRibbon);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.RecordsCountPanel);
            this.Controls.Add(this.MainStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 522);
            this.Name = "ProjectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PriceMatcher 3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectForm_FormClosing);
            this.Load += new System.EventHandler(this.ProjectForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.CatalogPanel.ResumeLayout(false);
            this.CatalogPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductsBox)).EndInit();
            this.CatalogCombosPanel.ResumeLayout(false);
            this.CatalogCombosPanel.PerformLayout();
            this.ProductsFilterPanel.ResumeLayout(false);
            this.ProductsFilterPanel.PerformLayout();
            this.MainTools.ResumeLayout(false);
            this.MainTools.PerformLayout();
            this.PriceTabs.ResumeLayout(false);
            this.SelectedCatalogProductPricesTab.ResumeLayout(false);
            this.LinkedRecordsContainer.Panel1.ResumeLayout(false);
            this.LinkedRecordsContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkedRecordsContainer)).EndInit();
            this.LinkedRecordsContainer.ResumeLayout(false);
            this.BottomTabs.ResumeLayout(false);
            this.LinkedRecordsGraphTab.ResumeLayout(false);
            this.CurrentClientOrderContentTab.ResumeLayout(false);
            this.CurrentClientOrderContentTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentClientOrderContentBox)).EndInit();
            this.CurrentClientOrderContentContext.ResumeLayout(false);
            this.CurrentClientOrderContentTools.ResumeLayout(false);
            this.CurrentClientOrderContentTools.PerformLayout();
            this.PricesStatisticsGroup.ResumeLayout(false);
            this.PriceKindTabs.ResumeLayout(false);
            this.OriginalPriceTab.ResumeLayout(false);
            this.OriginalPriceTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraBox)).EndInit();
            this.RetailPriceTab.ResumeLayout(false);
            this.AddToClientOrderGroup.ResumeLayout(false);
            this.AddToClientOrderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderNumberBox)).EndInit();
            this.SitesRetailPricesGroup.ResumeLayout(false);
            this.SitesRetailPricesGroup.PerformLayout();
            this.UnprocessedTab.ResumeLayout(false);
            this.UnprocessedTab.PerformLayout();
            this.UnusedTab.ResumeLayout(false);
            this.UnusedTab.PerformLayout();
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.RecordsCountPanel.ResumeLayout(false);
            this.RecordsCountPanel.PerformLayout();
            this.OrdersPanel.ResumeLayout(false);
            this.ClientsPanel.ResumeLayout(false);
            this.DealersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderDateFilterStartBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderDateFilterEndBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistributorOrderDateFilterEndBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistributorOrderDateFilterStartBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Backstage)).EndInit();
            this.Backstage.ResumeLayout(false);
            this.HelpTab.ResumeLayout(false);
            this.HelpTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.RetailPricesGroup.ResumeLayout(false);
            this.RetailPricesGroup.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentClientOrderContentProductsBox)).EndInit();
            this.MainRibbon.ResumeLayout(false);
            this.MainRibbon.PerformLayout();
            this.CatalogTab.ResumeLayout(false);
            this.DealersTab.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.DealersOrdersGroup.ResumeLayout(false);
            this.DistributorsDictionaryGroup.ResumeLayout(false);
            this.DistributorOrdersIntervalGroup.ResumeLayout(false);
            this.OrdersTab.ResumeLayout(false);
            this.ClientOrderStatusGroup.ResumeLayout(false);
            this.ClientOrdersGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogisticsBox)).EndInit();
            this.PrintGroup.ResumeLayout(false);
            this.ClientOrdersSearchGroup.ResumeLayout(false);
            this.ClientOrdersFiltersGroup.ResumeLayout(false);
            this.ClientOrdersIntervalGroup.ResumeLayout(false);
            this.ClientsTab.ResumeLayout(false);
            this.ClientsActionsGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
