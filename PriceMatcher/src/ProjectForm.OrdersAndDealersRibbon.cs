/*
 * Sets layout, styling and click handlers for the dealer and client order ribbon tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriceMatcher.Core;
using PriceMatcher.Controls;

namespace PriceMatcher
{
    public partial class ProjectForm : RibbonRestorableFormEx
    {
        /// <summary>
        /// Print, status and logistics controls start disabled; refresh spinners and cancel buttons
        /// start hidden.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.ExportCatalogButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ExportCatalogButton.Name = "ExportCatalogButton";
            this.ExportCatalogButton.SubItemsExpandWidth = 14;
            this.ExportCatalogButton.Text = "Выгрузить каталог";
            this.ExportCatalogButton.Click += new System.EventHandler(this.ExportCatalogButton_Click);
            // 
            // DealersTab
            // 
            this.DealersTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DealersTab.Controls.Add(this.groupPanel1);
            this.DealersTab.Controls.Add(this.DealersOrdersGroup);
            this.DealersTab.Controls.Add(this.DistributorsDictionaryGroup);
            this.DealersTab.Controls.Add(this.RefreshDistributorOrdersButton);
            this.DealersTab.Controls.Add(this.DistributorOrdersRefreshStopButton);
            this.DealersTab.Controls.Add(this.DistributorOrdersRefreshProgress);
            this.DealersTab.Controls.Add(this.DistributorOrdersIntervalGroup);
            this.DealersTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DealersTab.Location = new System.Drawing.Point(0, 55);
            this.DealersTab.Name = "DealersTab";
            this.DealersTab.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.DealersTab.Size = new System.Drawing.Size(1014, 96);
            this.DealersTab.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DealersTab.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DealersTab.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DealersTab.TabIndex = 2;
            this.DealersTab.Visible = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.groupPanel1.Controls.Add(this.btnBalanceJournal);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(676, 3);
            this.groupPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(161, 89);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 10;
            this.groupPanel1.Text = "Журнал ";
            // 
            // btnBalanceJournal
            // 
            this.btnBalanceJournal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBalanceJournal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBalanceJournal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBalanceJournal.Image = global::PriceMatcher.Properties.Resources.clienthistory_26x26_metro;
            this.btnBalanceJournal.Location = new System.Drawing.Point(4, 0);
            this.btnBalanceJournal.Margin = new System.Windows.Forms.Padding(4);
            this.btnBalanceJournal.Name = "btnBalanceJournal";
            this.btnBalanceJournal.Size = new System.Drawing.Size(147, 43);
            this.btnBalanceJournal.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnBalanceJournal.TabIndex = 0;
            this.btnBalanceJournal.Text = "Журнал расходов";
            this.btnBalanceJournal.Click += new System.EventHandler(this.btnBalanceJournal_Click);
            // 
            // DealersOrdersGroup
            // 
            this.DealersOrdersGroup.BackColor = System.Drawing.Color.Transparent;
            this.DealersOrdersGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.DealersOrdersGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DealersOrdersGroup.Controls.Add(this.SendMail);
            this.DealersOrdersGroup.Controls.Add(this.PrintDealerOrderButton);
            this.DealersOrdersGroup.Controls.Add(this.OpenDealerOrderButton);
            this.DealersOrdersGroup.Controls.Add(this.NewDealerOrderButton);
            this.DealersOrdersGroup.Controls.Add(this.DeleteDealerOrderButton);
            this.DealersOrdersGroup.DrawTitleBox = false;
            this.DealersOrdersGroup.Location = new System.Drawing.Point(502, 3);
            this.DealersOrdersGroup.Name = "DealersOrdersGroup";
            this.DealersOrdersGroup.Size = new System.Drawing.Size(167, 88);
            // 
            // 
            // 
            this.DealersOrdersGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DealersOrdersGroup.Style.BackColorGradientAngle = 90;
            this.DealersOrdersGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DealersOrdersGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DealersOrdersGroup.Style.BorderBottomWidth = 1;
            this.DealersOrdersGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DealersOrdersGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DealersOrdersGroup.Style.BorderLeftWidth = 1;
            this.DealersOrdersGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DealersOrdersGroup.Style.BorderRightWidth = 1;
            this.DealersOrdersGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DealersOrdersGroup.Style.BorderTopWidth = 1;
            this.DealersOrdersGroup.Style.CornerDiameter = 4;
            this.DealersOrdersGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.DealersOrdersGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DealersOrdersGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.DealersOrdersGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.DealersOrdersGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DealersOrdersGroup.TabIndex = 10;
            this.DealersOrdersGroup.Text = "Заказы";
            // 
            // DistributorsDictionaryGroup
            // 
            this.DistributorsDictionaryGroup.BackColor = System.Drawing.Color.Transparent;
            this.DistributorsDictionaryGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.DistributorsDictionaryGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DistributorsDictionaryGroup.Controls.Add(this.DistributorsDictionaryButton);
            this.DistributorsDictionaryGroup.DrawTitleBox = false;
            this.DistributorsDictionaryGroup.Location = new System.Drawing.Point(296, 3);
            this.DistributorsDictionaryGroup.Name = "DistributorsDictionaryGroup";
            this.DistributorsDictionaryGroup.Size = new System.Drawing.Size(200, 88);
            // 
            // 
            // 
            this.DistributorsDictionaryGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorsDictionaryGroup.Style.BackColorGradientAngle = 90;
            this.DistributorsDictionaryGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DistributorsDictionaryGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorsDictionaryGroup.Style.BorderBottomWidth = 1;
            this.DistributorsDictionaryGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DistributorsDictionaryGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorsDictionaryGroup.Style.BorderLeftWidth = 1;
            this.DistributorsDictionaryGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorsDictionaryGroup.Style.BorderRightWidth = 1;
            this.DistributorsDictionaryGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorsDictionaryGroup.Style.BorderTopWidth = 1;
            this.DistributorsDictionaryGroup.Style.CornerDiameter = 4;
            this.DistributorsDictionaryGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.DistributorsDictionaryGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DistributorsDictionaryGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.DistributorsDictionaryGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.DistributorsDictionaryGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorsDictionaryGroup.TabIndex = 2;
            this.DistributorsDictionaryGroup.Text = "Справочник";
            // 
            // DistributorsDictionaryButton
            // 
            this.DistributorsDictionaryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DistributorsDictionaryButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DistributorsDictionaryButton.Image = global::PriceMatcher.Properties.Resources.dealer_26x26_metro;
            this.DistributorsDictionaryButton.Location = new System.Drawing.Point(3, 0);
            this.DistributorsDictionaryButton.Name = "DistributorsDictionaryButton";
            this.DistributorsDictionaryButton.Size = new System.Drawing.Size(182, 43);
            this.DistributorsDictionaryButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DistributorsDictionaryButton.TabIndex = 0;
            this.DistributorsDictionaryButton.Text = "Справочник поставщиков";
            this.DistributorsDictionaryButton.Click += new System.EventHandler(this.DistributorsDictionaryButton_Click);
            // 
            // RefreshDistributorOrdersButton
            // 
            this.RefreshDistributorOrdersButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.RefreshDistributorOrdersButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.RefreshDistributorOrdersButton.Image = global::PriceMatcher.Properties.Resources.refresh26x26metro;
            this.RefreshDistributorOrdersButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.RefreshDistributorOrdersButton.Location = new System.Drawing.Point(9, 12);
            this.RefreshDistributorOrdersButton.Name = "RefreshDistributorOrdersButton";
            this.RefreshDistributorOrdersButton.Size = new System.Drawing.Size(75, 79);
            this.RefreshDistributorOrdersButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.RefreshDistributorOrdersButton.TabIndex = 0;
            this.RefreshDistributorOrdersButton.Text = "Обновить";
            this.RefreshDistributorOrdersButton.Click += new System.EventHandler(this.RefreshDistributorOrdersButton_Click);
            // 
            // DistributorOrdersRefreshStopButton
            // 
            this.DistributorOrdersRefreshStopButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DistributorOrdersRefreshStopButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DistributorOrdersRefreshStopButton.Location = new System.Drawing.Point(9, 68);
            this.DistributorOrdersRefreshStopButton.Name = "DistributorOrdersRefreshStopButton";
            this.DistributorOrdersRefreshStopButton.Size = new System.Drawing.Size(75, 23);
            this.DistributorOrdersRefreshStopButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DistributorOrdersRefreshStopButton.TabIndex = 9;
            this.DistributorOrdersRefreshStopButton.Text = "Отмена";
            this.DistributorOrdersRefreshStopButton.Visible = false;
            this.DistributorOrdersRefreshStopButton.Click += new System.EventHandler(this.DistributorOrdersRefreshStopButton_Click);
            // 
            // DistributorOrdersRefreshProgress
            // 
            this.DistributorOrdersRefreshProgress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.DistributorOrdersRefreshProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrdersRefreshProgress.Location = new System.Drawing.Point(9, 12);
            this.DistributorOrdersRefreshProgress.Name = "DistributorOrdersRefreshProgress";
            this.DistributorOrdersRefreshProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Spinner;
            this.DistributorOrdersRefreshProgress.ProgressText = "Обновляю список";
            this.DistributorOrdersRefreshProgress.Size = new System.Drawing.Size(75, 49);
            this.DistributorOrdersRefreshProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DistributorOrdersRefreshProgress.TabIndex = 8;
            this.DistributorOrdersRefreshProgress.Visible = false;
            // 
            // DistributorOrdersIntervalGroup
            // 
            this.DistributorOrdersIntervalGroup.BackColor = System.Drawing.Color.Transparent;
            this.DistributorOrdersIntervalGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.DistributorOrdersIntervalGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DistributorOrdersIntervalGroup.Controls.Add(this.DistributorOrderDateFilterEndBox);
            this.DistributorOrdersIntervalGroup.Controls.Add(this.DistributorOrderDateFilterStartBox);
            this.DistributorOrdersIntervalGroup.DrawTitleBox = false;
            this.DistributorOrdersIntervalGroup.Location = new System.Drawing.Point(90, 3);
            this.DistributorOrdersIntervalGroup.Name = "DistributorOrdersIntervalGroup";
            this.DistributorOrdersIntervalGroup.Size = new System.Drawing.Size(200, 88);
            // 
            // 
            // 
            this.DistributorOrdersIntervalGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorOrdersIntervalGroup.Style.BackColorGradientAngle = 90;
            this.DistributorOrdersIntervalGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DistributorOrdersIntervalGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrdersIntervalGroup.Style.BorderBottomWidth = 1;
            this.DistributorOrdersIntervalGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DistributorOrdersIntervalGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrdersIntervalGroup.Style.BorderLeftWidth = 1;
            this.DistributorOrdersIntervalGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrdersIntervalGroup.Style.BorderRightWidth = 1;
            this.DistributorOrdersIntervalGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrdersIntervalGroup.Style.BorderTopWidth = 1;
            this.DistributorOrdersIntervalGroup.Style.CornerDiameter = 4;
            this.DistributorOrdersIntervalGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.DistributorOrdersIntervalGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DistributorOrdersIntervalGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.DistributorOrdersIntervalGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.DistributorOrdersIntervalGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrdersIntervalGroup.TabIndex = 1;
            this.DistributorOrdersIntervalGroup.Text = "Интервал";
            // 
            // OrdersTab
            // 
            this.OrdersTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.OrdersTab.Controls.Add(this.ClientOrderStatusGroup);
            this.OrdersTab.Controls.Add(this.ClientOrdersGroup);
            this.OrdersTab.Controls.Add(this.PrintGroup);
            this.OrdersTab.Controls.Add(this.RefreshClientOrdersButton);
            this.OrdersTab.Controls.Add(this.ClientOrdersRefreshStopButton);
            this.OrdersTab.Controls.Add(this.ClientOrdersRefreshProgress);
            this.OrdersTab.Controls.Add(this.ClientOrdersSearchGroup);
            this.OrdersTab.Controls.Add(this.ClientOrdersFiltersGroup);
            this.OrdersTab.Controls.Add(this.ClientOrdersIntervalGroup);
            this.OrdersTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OrdersTab.Location = new System.Drawing.Point(0, 55);
            this.OrdersTab.Name = "OrdersTab";
            this.OrdersTab.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.OrdersTab.Size = new System.Drawing.Size(1014, 96);
            this.OrdersTab.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OrdersTab.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OrdersTab.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OrdersTab.TabIndex = 4;
            this.OrdersTab.Visible = false;
            // 
            // ClientOrderStatusGroup
            // 
            this.ClientOrderStatusGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrderStatusGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ClientOrderStatusGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderStatusGroup.Controls.Add(this.ClientOrderStatusHistoryButton);
            this.ClientOrderStatusGroup.Controls.Add(this.ClientOrderStatusSetButton);
            this.ClientOrderStatusGroup.Controls.Add(this.ClientOrderStatusBox);
            this.ClientOrderStatusGroup.Controls.Add(this.NoClientOrderLetterCheck);
            this.ClientOrderStatusGroup.DrawTitleBox = false;
            this.ClientOrderStatusGroup.Location = new System.Drawing.Point(733, 3);
            this.ClientOrderStatusGroup.Name = "ClientOrderStatusGroup";
            this.ClientOrderStatusGroup.Size = new System.Drawing.Size(106, 88);
            // 
            // 
            // 
            this.ClientOrderStatusGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ClientOrderStatusGroup.Style.BackColorGradientAngle = 90;
            this.ClientOrderStatusGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ClientOrderStatusGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderStatusGroup.Style.BorderBottomWidth = 1;
            this.ClientOrderStatusGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ClientOrderStatusGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderStatusGroup.Style.BorderLeftWidth = 1;
            this.ClientOrderStatusGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderStatusGroup.Style.BorderRightWidth = 1;
            this.ClientOrderStatusGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderStatusGroup.Style.BorderTopWidth = 1;
            this.ClientOrderStatusGroup.Style.CornerDiameter = 4;
            this.ClientOrderStatusGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientOrderStatusGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientOrderStatusGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.ClientOrderStatusGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ClientOrderStatusGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderStatusGroup.TabIndex = 5;
            this.ClientOrderStatusGroup.Text = "Статус заказа";
            // 
            // ClientOrderStatusHistoryButton
            // 
            this.ClientOrderStatusHistoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderStatusHistoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderStatusHistoryButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderStatusHistoryButton.Enabled = false;
            this.ClientOrderStatusHistoryButton.Location = new System.Drawing.Point(80, 46);
            this.ClientOrderStatusHistoryButton.Name = "ClientOrderStatusHistoryButton";
            this.ClientOrderStatusHistoryButton.Size = new System.Drawing.Size(17, 20);
            this.ClientOrderStatusHistoryButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderStatusHistoryButton.TabIndex = 3;
            this.ClientOrderStatusHistoryButton.Text = "...";
            this.ClientOrderStatusHistoryButton.Click += new System.EventHandler(this.ClientOrderStatusHistoryButton_Click);
            // 
            // ClientOrderStatusSetButton
            // 
            this.ClientOrderStatusSetButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderStatusSetButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderStatusSetButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderStatusSetButton.Enabled = false;
            this.ClientOrderStatusSetButton.Location = new System.Drawing.Point(3, 46);
            this.ClientOrderStatusSetButton.Name = "ClientOrderStatusSetButton";
            this.ClientOrderStatusSetButton.Size = new System.Drawing.Size(72, 20);
            this.ClientOrderStatusSetButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderStatusSetButton.TabIndex = 2;
            this.ClientOrderStatusSetButton.Text = "Установить";
            this.ClientOrderStatusSetButton.Click += new System.EventHandler(this.ClientOrderStatusSetButton_Click);
            // 
            // ClientOrderStatusBox
            // 
            this.ClientOrderStatusBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderStatusBox.DisplayMember = "Text";
            this.ClientOrderStatusBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrderStatusBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrderStatusBox.DropDownWidth = 250;
            this.ClientOrderStatusBox.Enabled = false;
            this.ClientOrderStatusBox.FormattingEnabled = true;
            this.ClientOrderStatusBox.ItemHeight = 14;
            this.ClientOrderStatusBox.Items.AddRange(new object[] {
            this.ClientOrderStatusCreatedItem,
            this.ClientOrderStatusConfirmedItem,
            this.ClientOrderStatusCancelledItem,
            this.ClientOrderStatusPayedItem,
            this.ClientOrderStatusObtainedByClientItem,
            this.ClientOrderStatusReturnedItem,
            this.ClientOrderStatusPrepayWaitItem,
            this.ClientOrderStatusAnswerWaitItem,
            this.ClientOrderStatusSentItem,
            this.ClientOrderStatusReminderItem,
            this.ClientOrderStatusProcessingItem,
            this.ClientOrderStatusTransferredToShippingCompanyItem});
            this.ClientOrderStatusBox.Location = new System.Drawing.Point(3, 0);
            this.ClientOrderStatusBox.Name = "ClientOrderStatusBox";
            this.ClientOrderStatusBox.Size = new System.Drawing.Size(94, 20);
            this.ClientOrderStatusBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderStatusBox.TabIndex = 0;
            // 
            // ClientOrderStatusCreatedItem
            // 
            this.ClientOrderStatusCreatedItem.Text = "Создан";
            // 
            // ClientOrderStatusConfirmedItem
            // 
            this.ClientOrderStatusConfirmedItem.Text = "Подтвержден";
            // 
            // ClientOrderStatusCancelledItem
            // 
            this.ClientOrderStatusCancelledItem.Text = "Отменен";
            // 
            // ClientOrderStatusPayedItem
            // 
            this.ClientOrderStatusPayedItem.Text = "Оплачен";
            // 
            // ClientOrderStatusObtainedByClientItem
            // 
            this.ClientOrderStatusObtainedByClientItem.Text = "Получен клиентом";
            // 
            // ClientOrderStatusReturnedItem
            // 
            this.ClientOrderStatusReturnedItem.Text = "Возвращен в магазин";
            // 
            // ClientOrderStatusPrepayWaitItem
            // 
            this.ClientOrderStatusPrepayWaitItem.Text = "Ожидает предоплаты";
            // 
            // ClientOrderStatusAnswerWaitItem
            // 
            this.ClientOrderStatusAnswerWaitItem.Text = "Ожидает ответ";
            // 
            // ClientOrderStatusSentItem
            // 
            this.ClientOrderStatusSentItem.Text = "Отправлен";
            // 
            // ClientOrderStatusReminderItem
            // 
            this.ClientOrderStatusReminderItem.Text = "Напоминание";
            // 
            // ClientOrderStatusProcessingItem
            // 
            this.ClientOrderStatusProcessingItem.Text = "Обрабатывается";
            // 
            // ClientOrderStatusTransferredToShippingCompanyItem
            // 
            this.ClientOrderStatusTransferredToShippingCompanyItem.Text = "Передан в ТК";
            // 
            // NoClientOrderLetterCheck
            // 
            // 
            // 
            // 
            this.NoClientOrderLetterCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.NoClientOrderLetterCheck.Location = new System.Drawing.Point(3, 20);
            this.NoClientOrderLetterCheck.Name = "NoClientOrderLetterCheck";
            this.NoClientOrderLetterCheck.Size = new System.Drawing.Size(100, 23);
            this.NoClientOrderLetterCheck.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.NoClientOrderLetterCheck.TabIndex = 1;
            this.NoClientOrderLetterCheck.Text = "Без письма";
            // 
            // ClientOrdersGroup
            // 
            this.ClientOrdersGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ClientOrdersGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrdersGroup.Controls.Add(this.LogisticsOKButton);
            this.ClientOrdersGroup.Controls.Add(this.LogisticsBox);
            this.ClientOrdersGroup.Controls.Add(this.DispatchNumberBox);
            this.ClientOrdersGroup.Controls.Add(this.DispatchNumberOKButton);
            this.ClientOrdersGroup.Controls.Add(this.ClientHistoryButton);
            this.ClientOrdersGroup.Controls.Add(this.NewClientOrderButton);
            this.ClientOrdersGroup.Controls.Add(this.ShowClientOrderContentButton);
            this.ClientOrdersGroup.Controls.Add(this.DeleteClientOrderButton);
            this.ClientOrdersGroup.Controls.Add(this.FindClientOrdersButton);
            this.ClientOrdersGroup.DrawTitleBox = false;
            this.ClientOrdersGroup.Location = new System.Drawing.Point(845, 3);
            this.ClientOrdersGroup.Name = "ClientOrdersGroup";
            this.ClientOrdersGroup.Size = new System.Drawing.Size(167, 88);
            // 
            // 
            // 
            this.ClientOrdersGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ClientOrdersGroup.Style.BackColorGradientAngle = 90;
            this.ClientOrdersGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ClientOrdersGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersGroup.Style.BorderBottomWidth = 1;
            this.ClientOrdersGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ClientOrdersGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersGroup.Style.BorderLeftWidth = 1;
            this.ClientOrdersGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersGroup.Style.BorderRightWidth = 1;
            this.ClientOrdersGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrdersGroup.Style.BorderTopWidth = 1;
            this.ClientOrdersGroup.Style.CornerDiameter = 4;
            this.ClientOrdersGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ClientOrdersGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ClientOrdersGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.ClientOrdersGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ClientOrdersGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersGroup.TabIndex = 6;
            this.ClientOrdersGroup.Text = "Заказы";
            // 
            // LogisticsOKButton
            // 
            this.LogisticsOKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.LogisticsOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogisticsOKButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.LogisticsOKButton.Enabled = false;
            this.LogisticsOKButton.Location = new System.Drawing.Point(136, 23);
            this.LogisticsOKButton.Name = "LogisticsOKButton";
            this.LogisticsOKButton.Size = new System.Drawing.Size(22, 20);
            this.LogisticsOKButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.LogisticsOKButton.TabIndex = 5;
            this.LogisticsOKButton.Text = "ОК";
            this.LogisticsOKButton.Click += new System.EventHandler(this.LogisticsOKButton_Click);
            // 
            // LogisticsBox
            // 
            // 
            // 
            // 
            this.LogisticsBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.LogisticsBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.LogisticsBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.LogisticsBox.Enabled = false;
            this.LogisticsBox.Increment = 1D;
            this.LogisticsBox.Location = new System.Drawing.Point(4, 23);
            this.LogisticsBox.MinValue = 0D;
            this.LogisticsBox.Name = "LogisticsBox";
            this.LogisticsBox.ShowUpDown = true;
            this.LogisticsBox.Size = new System.Drawing.Size(126, 20);
            this.LogisticsBox.TabIndex = 4;
            this.LogisticsBox.WatermarkText = "Логистика";
            this.LogisticsBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LogisticsBox_KeyDown);
            // 
            // DispatchNumberBox
            // 
            // 
            // 
            // 
            this.DispatchNumberBox.BackgroundStyle.Class = "TextBoxBorder";
            this.DispatchNumberBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DispatchNumberBox.Enabled = false;
            this.DispatchNumberBox.HidePromptOnLeave = true;
            this.DispatchNumberBox.Location = new System.Drawing.Point(4, 46);
            this.DispatchNumberBox.Mask = "aaaaaaaaaaaaaa";
            this.DispatchNumberBox.Name = "DispatchNumberBox";
            this.DispatchNumberBox.ReadOnly = true;
            this.DispatchNumberBox.Size = new System.Drawing.Size(126, 19);
            this.DispatchNumberBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DispatchNumberBox.TabIndex = 6;
            this.DispatchNumberBox.Text = "";
            this.DispatchNumberBox.WatermarkText = "Номер отправления";
            this.DispatchNumberBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DispatchNumberBox_KeyDown);
            // 
            // DispatchNumberOKButton
            // 
            this.DispatchNumberOKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DispatchNumberOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DispatchNumberOKButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DispatchNumberOKButton.Enabled = false;
            this.DispatchNumberOKButton.Location = new System.Drawing.Point(136, 46);
            this.DispatchNumberOKButton.Name = "DispatchNumberOKButton";
            this.DispatchNumberOKButton.Size = new System.Drawing.Size(22, 20);
            this.DispatchNumberOKButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.DispatchNumberOKButton.TabIndex = 7;
            this.DispatchNumberOKButton.Text = "ОК";
            this.DispatchNumberOKButton.Click += new System.EventHandler(this.DispatchNumberOKButton_Click);
            // 
            // PrintGroup
            // 
            this.PrintGroup.BackColor = System.Drawing.Color.Transparent;
            this.PrintGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.PrintGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.PrintGroup.Controls.Add(this.ClientOrderEMSPaymentButton);
            this.PrintGroup.Controls.Add(this.ClientOrderEMSButton);
            this.PrintGroup.Controls.Add(this.ClientOrderWrapperButton);
            this.PrintGroup.Controls.Add(this.ClientOrderPaymentButton);
            this.PrintGroup.Controls.Add(this.ClientOrderInventoryButton);
            this.PrintGroup.Controls.Add(this.ClientOrderBlankButton);
            this.PrintGroup.Controls.Add(this.ClientOrderPrintButton);
            this.PrintGroup.DrawTitleBox = false;
            this.PrintGroup.Location = new System.Drawing.Point(556, 3);
            this.PrintGroup.Name = "PrintGroup";
            this.PrintGroup.Size = new System.Drawing.Size(171, 88);
            // 
            // 
            // 
            this.PrintGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.PrintGroup.Style.BackColorGradientAngle = 90;
            this.PrintGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.PrintGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PrintGroup.Style.BorderBottomWidth = 1;
            this.PrintGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.PrintGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PrintGroup.Style.BorderLeftWidth = 1;
            this.PrintGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PrintGroup.Style.BorderRightWidth = 1;
            this.PrintGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PrintGroup.Style.BorderTopWidth = 1;
            this.PrintGroup.Style.CornerDiameter = 4;
            this.PrintGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PrintGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PrintGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.PrintGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.PrintGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PrintGroup.TabIndex = 4;
            this.PrintGroup.Text = "Печатные формы";
            // 
            // ClientOrderEMSPaymentButton
            // 
            this.ClientOrderEMSPaymentButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderEMSPaymentButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderEMSPaymentButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderEMSPaymentButton.Enabled = false;
            this.ClientOrderEMSPaymentButton.Location = new System.Drawing.Point(118, 23);
            this.ClientOrderEMSPaymentButton.Name = "ClientOrderEMSPaymentButton";
            this.ClientOrderEMSPaymentButton.Size = new System.Drawing.Size(44, 43);
            this.ClientOrderEMSPaymentButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderEMSPaymentButton.TabIndex = 4;
            this.ClientOrderEMSPaymentButton.Text = "Оплата EMS";
            this.ClientOrderEMSPaymentButton.Click += new System.EventHandler(this.ClientOrderEMSPaymentButton_Click);
            // 
            // ClientOrderEMSButton
            // 
            this.ClientOrderEMSButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderEMSButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderEMSButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderEMSButton.Enabled = false;
            this.ClientOrderEMSButton.Location = new System.Drawing.Point(118, 0);
            this.ClientOrderEMSButton.Name = "ClientOrderEMSButton";
            this.ClientOrderEMSButton.Size = new System.Drawing.Size(44, 20);
            this.ClientOrderEMSButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderEMSButton.TabIndex = 1;
            this.ClientOrderEMSButton.Text = "EMS";
            this.ClientOrderEMSButton.Click += new System.EventHandler(this.ClientOrderEMSButton_Click);
            // 
            // ClientOrderWrapperButton
            // 
            this.ClientOrderWrapperButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderWrapperButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderWrapperButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderWrapperButton.Enabled = false;
            this.ClientOrderWrapperButton.Location = new System.Drawing.Point(49, 46);
            this.ClientOrderWrapperButton.Name = "ClientOrderWrapperButton";
            this.ClientOrderWrapperButton.Size = new System.Drawing.Size(68, 20);
            this.ClientOrderWrapperButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderWrapperButton.TabIndex = 6;
            this.ClientOrderWrapperButton.Text = "Бандероль";
            this.ClientOrderWrapperButton.Click += new System.EventHandler(this.ClientOrderWrapperButton_Click);
            // 
            // ClientOrderPaymentButton
            // 
            this.ClientOrderPaymentButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderPaymentButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderPaymentButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderPaymentButton.Enabled = false;
            this.ClientOrderPaymentButton.Location = new System.Drawing.Point(4, 46);
            this.ClientOrderPaymentButton.Name = "ClientOrderPaymentButton";
            this.ClientOrderPaymentButton.Size = new System.Drawing.Size(45, 20);
            this.ClientOrderPaymentButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderPaymentButton.TabIndex = 5;
            this.ClientOrderPaymentButton.Text = "Оплата";
            this.ClientOrderPaymentButton.Click += new System.EventHandler(this.ClientOrderPaymentButton_Click);
            // 
            // ClientOrderInventoryButton
            // 
            this.ClientOrderInventoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderInventoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderInventoryButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderInventoryButton.Enabled = false;
            this.ClientOrderInventoryButton.Location = new System.Drawing.Point(78, 23);
            this.ClientOrderInventoryButton.Name = "ClientOrderInventoryButton";
            this.ClientOrderInventoryButton.Size = new System.Drawing.Size(39, 20);
            this.ClientOrderInventoryButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderInventoryButton.TabIndex = 3;
            this.ClientOrderInventoryButton.Text = "Опись";
            this.ClientOrderInventoryButton.Click += new System.EventHandler(this.ClientOrderInventoryButton_Click);
            // 
            // ClientOrderBlankButton
            // 
            this.ClientOrderBlankButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderBlankButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderBlankButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderBlankButton.Enabled = false;
            this.ClientOrderBlankButton.Location = new System.Drawing.Point(3, 23);
            this.ClientOrderBlankButton.Name = "ClientOrderBlankButton";
            this.ClientOrderBlankButton.Size = new System.Drawing.Size(75, 20);
            this.ClientOrderBlankButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderBlankButton.TabIndex = 2;
            this.ClientOrderBlankButton.Text = "Бланк заказа";
            this.ClientOrderBlankButton.Click += new System.EventHandler(this.ClientOrderBlankButton_Click);
            // 
            // ClientOrderPrintButton
            // 
            this.ClientOrderPrintButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrderPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderPrintButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrderPrintButton.Enabled = false;
            this.ClientOrderPrintButton.Location = new System.Drawing.Point(4, 0);
            this.ClientOrderPrintButton.Name = "ClientOrderPrintButton";
            this.ClientOrderPrintButton.Size = new System.Drawing.Size(113, 20);
            this.ClientOrderPrintButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrderPrintButton.TabIndex = 0;
            this.ClientOrderPrintButton.Text = "Бланк заказа по тел.";
            this.ClientOrderPrintButton.Click += new System.EventHandler(this.ClientOrderPrintButton_Click);
            // 
            // RefreshClientOrdersButton
            // 
            this.RefreshClientOrdersButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.RefreshClientOrdersButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.RefreshClientOrdersButton.Image = global::PriceMatcher.Properties.Resources.refresh26x26metro;
            this.RefreshClientOrdersButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.RefreshClientOrdersButton.Location = new System.Drawing.Point(9, 12);
            this.RefreshClientOrdersButton.Name = "RefreshClientOrdersButton";
            this.RefreshClientOrdersButton.Size = new System.Drawing.Size(75, 79);
            this.RefreshClientOrdersButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.RefreshClientOrdersButton.TabIndex = 0;
            this.RefreshClientOrdersButton.Text = "Обновить";
            this.RefreshClientOrdersButton.Click += new System.EventHandler(this.RefreshClientOrdersButton_Click);
            // 
            // ClientOrdersRefreshStopButton
            // 
            this.ClientOrdersRefreshStopButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientOrdersRefreshStopButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientOrdersRefreshStopButton.Location = new System.Drawing.Point(9, 68);
            this.ClientOrdersRefreshStopButton.Name = "ClientOrdersRefreshStopButton";
            this.ClientOrdersRefreshStopButton.Size = new System.Drawing.Size(75, 23);
            this.ClientOrdersRefreshStopButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ClientOrdersRefreshStopButton.TabIndex = 5;
            this.ClientOrdersRefreshStopButton.Text = "Отмена";
            this.ClientOrdersRefreshStopButton.Visible = false;
            this.ClientOrdersRefreshStopButton.Click += new System.EventHandler(this.ClientOrdersRefreshStopButton_Click);
            // 
            // ClientOrdersRefreshProgress
            // 
            this.ClientOrdersRefreshProgress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ClientOrdersRefreshProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrdersRefreshProgress.Location = new System.Drawing.Point(9, 12);
            this.ClientOrdersRefreshProgress.Name = "ClientOrdersRefreshProgress";
            this.ClientOrdersRefreshProgress.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Spinner;
            this.ClientOrdersRefreshProgress.ProgressText = "Обновляю список";
            this.ClientOrdersRefreshProgress.Size = new System.Drawing.Size(75, 49);
            this.ClientOrdersRefreshProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersRefreshProgress.TabIndex = 4;
            this.ClientOrdersRefreshProgress.Visible = false;
            // 
            // ClientOrdersSearchGroup
            // 
            this.ClientOrdersSearchGroup.BackColor = System.Drawing.Color.Transparent;
            this.ClientOrdersSearchGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ClientOrdersSearchGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
        }
    }
}
