/*
 * Sets layout, look, tooltips and event wiring for part of the form's controls: the
 * distributor-orders splitter and list, ribbon buttons with their submenus, two contextual tab
 * groups, date and count filters, and the order toolbars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using FENVINEX.Basement;
using FENVINEX.Components;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using ZedGraph;
using ErrorEventArgs = PriceMatcher.Core.ErrorEventArgs;
using Point = System.Drawing.Point;
using Settings = PriceMatcher.Properties.Settings;

namespace PriceMatcher
{
    public partial class ProjectForm : RibbonRestorableFormEx
    {
        /// <summary>
        /// The typed date and integer column lists are read from the form's resource file, so
        /// changing those columns means editing the resources.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            this.DistributorOrdersSplitter.Expandable = false;
            this.DistributorOrdersSplitter.ExpandableControl = this.ClientsOrdersBox;
            this.DistributorOrdersSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.DistributorOrdersSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DistributorOrdersSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.DistributorOrdersSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DistributorOrdersSplitter.ForeColor = System.Drawing.Color.Black;
            this.DistributorOrdersSplitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.DistributorOrdersSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DistributorOrdersSplitter.GripLightColor = System.Drawing.Color.White;
            this.DistributorOrdersSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorOrdersSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.DistributorOrdersSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.DistributorOrdersSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.DistributorOrdersSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.DistributorOrdersSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.DistributorOrdersSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DistributorOrdersSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.DistributorOrdersSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.DistributorOrdersSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.DistributorOrdersSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DistributorOrdersSplitter.HotGripLightColor = System.Drawing.Color.White;
            this.DistributorOrdersSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorOrdersSplitter.Location = new System.Drawing.Point(0, 315);
            this.DistributorOrdersSplitter.Name = "DistributorOrdersSplitter";
            this.DistributorOrdersSplitter.Size = new System.Drawing.Size(1016, 20);
            this.DistributorOrdersSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Mobile;
            this.MainFormTooltipEx.SetSuperTooltip(this.DistributorOrdersSplitter, new DevComponents.DotNetBar.SuperTooltipInfo("Заказы клиентов в заявке поставщикам", "", "Ниже приводится список заказов клиентов, которые относятся к выбранной заявке пост" +
                        "авщикам.", global::PriceMatcher.Properties.Resources.clientorder_48x48, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.DistributorOrdersSplitter.TabIndex = 15;
            this.DistributorOrdersSplitter.TabStop = false;
            this.DistributorOrdersSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.DistributorOrdersSplitter_SplitterMoved);
            // DistributorOrdersBox
            this.DistributorOrdersBox.AllowColumnReorder = true;
            this.DistributorOrdersBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DistributorOrdersBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DistributorOrderApprovedColumn,
            this.DistributorOrderDateColumn,
            this.DistributorOrderCodeColumn,
            this.DistributorOrderCommentColumn,
            this.DistributorOrderPurchasedPercentColumn});
            this.DistributorOrdersBox.DateTimeColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("DistributorOrdersBox.DateTimeColumns")));
            this.DistributorOrdersBox.DefaultSearchField = null;
            this.DistributorOrdersBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DistributorOrdersBox.FullRowSelect = true;
            this.DistributorOrdersBox.GridLines = true;
            this.DistributorOrdersBox.HideSelection = false;
            this.DistributorOrdersBox.IntegerColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("DistributorOrdersBox.IntegerColumns")));
            this.DistributorOrdersBox.Location = new System.Drawing.Point(0, 0);
            this.DistributorOrdersBox.MultiSelect = false;
            this.DistributorOrdersBox.Name = "DistributorOrdersBox";
            this.DistributorOrdersBox.OnColumnsChanged = null;
            this.DistributorOrdersBox.Size = new System.Drawing.Size(1016, 335);
            this.DistributorOrdersBox.TabIndex = 11;
            this.DistributorOrdersBox.UseCompatibleStateImageBehavior = false;
            this.DistributorOrdersBox.View = System.Windows.Forms.View.Details;
            this.DistributorOrdersBox.SelectedIndexChanged += new System.EventHandler(this.DistributorOrdersBox_SelectedIndexChanged);
            this.DistributorOrdersBox.DoubleClick += new System.EventHandler(this.DistributorOrdersBox_DoubleClick);
            // DistributorOrderApprovedColumn
            this.DistributorOrderApprovedColumn.Text = "Утвержден";
            this.DistributorOrderApprovedColumn.Width = 80;
            // DistributorOrderDateColumn
            this.DistributorOrderDateColumn.Text = "Дата";
            this.DistributorOrderDateColumn.Width = 80;
            // DistributorOrderCodeColumn
            this.DistributorOrderCodeColumn.Text = "Номер";
            this.DistributorOrderCodeColumn.Width = 80;
            // DistributorOrderCommentColumn
            this.DistributorOrderCommentColumn.Text = "Комментарий";
            this.DistributorOrderCommentColumn.Width = 150;
            // DistributorOrderPurchasedPercentColumn
            this.DistributorOrderPurchasedPercentColumn.Text = "% закупки";
            this.DistributorOrderPurchasedPercentColumn.Width = 40;
            // AverageCompetitorPriceLabel
            this.AverageCompetitorPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AverageCompetitorPriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.AverageCompetitorPriceLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.AverageCompetitorPriceLabel.Location = new System.Drawing.Point(605, 46);
            this.AverageCompetitorPriceLabel.Name = "AverageCompetitorPriceLabel";
            this.AverageCompetitorPriceLabel.Size = new System.Drawing.Size(70, 13);
            this.AverageCompetitorPriceLabel.TabIndex = 3;
            this.AverageCompetitorPriceLabel.Text = "Сред.(руб.):";
            this.AverageCompetitorPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.MainFormTooltip.SetToolTip(this.AverageCompetitorPriceLabel, "Средняя цена расчитывается как среднее арифметическое, только если в расчете учас" +
                    "твует более трех цен. В противном случае она равна максимальной цене.");
            // DatasetProjectOpenDialog
            this.DatasetProjectOpenDialog.Filter = "Устаревшие файлы проекта PriceMathcer на датасете|*.Matcher";
            this.DatasetProjectOpenDialog.Title = "Выбор старого проекта";
            // UndoTimer
            this.UndoTimer.Enabled = true;
            this.UndoTimer.Interval = 800;
            this.UndoTimer.Tick += new System.EventHandler(this.UndoTimer_Tick);
            // ClearPixButton
            this.ClearPixButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ClearPixButton.Image = global::PriceMatcher.Properties.Resources.clearpix_26x26_metro;
            this.ClearPixButton.Name = "ClearPixButton";
            this.ClearPixButton.Text = "Очистить картинки";
            this.ClearPixButton.Click += new System.EventHandler(this.ClearPixButton_Click);
            // AutoupdateButton
            this.AutoupdateButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.AutoupdateButton.Image = global::PriceMatcher.Properties.Resources.autoprice_26x26_metro;
            this.AutoupdateButton.Name = "AutoupdateButton";
            this.AutoupdateButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AutoupdateByPricesButton,
            this.AutoupdateByChildsButton});
            this.AutoupdateButton.Text = "Запустить автоконтроль цен";
            this.AutoupdateButton.Click += new System.EventHandler(this.AutoupdateButton_Click);
            // AutoupdateByPricesButton
            this.AutoupdateByPricesButton.Name = "AutoupdateByPricesButton";
            this.AutoupdateByPricesButton.Text = "По сопоставленным позициям прайс-листов";
            this.AutoupdateByPricesButton.Click += new System.EventHandler(this.AutoupdateByPricesButton_Click);
            // AutoupdateByChildsButton
            this.AutoupdateByChildsButton.Name = "AutoupdateByChildsButton";
            this.AutoupdateByChildsButton.Text = "По дочерним позициям каталога";
            this.AutoupdateByChildsButton.Click += new System.EventHandler(this.AutoupdateByChildsButton_Click);
            // CommitShelvedButton
            this.CommitShelvedButton.AutoExpandOnClick = true;
            this.CommitShelvedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.CommitShelvedButton.Image = global::PriceMatcher.Properties.Resources.publish_26x26_metro;
            this.CommitShelvedButton.Name = "CommitShelvedButton";
            this.CommitShelvedButton.StopPulseOnMouseOver = false;
            this.CommitShelvedButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CommitShelvedLastOnlyButton,
            this.CommitShelvedAllButton});
            this.CommitShelvedButton.Text = "Опубликовать";
            // CommitShelvedLastOnlyButton
            this.CommitShelvedLastOnlyButton.Name = "CommitShelvedLastOnlyButton";
            this.CommitShelvedLastOnlyButton.Text = "Только последнее изменение цены";
            this.CommitShelvedLastOnlyButton.Click += new System.EventHandler(this.CommitShelvedLastOnlyButton_Click);
            // CommitShelvedAllButton
            this.CommitShelvedAllButton.Name = "CommitShelvedAllButton";
            this.CommitShelvedAllButton.Text = "Все отложенные изменения";
            this.CommitShelvedAllButton.Click += new System.EventHandler(this.CommitShelvedAllButton_Click);
            // buttonItem2
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "New Item";
            // buttonItem3
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "New Item";
            // UnprocessedContext
            this.UnprocessedContext.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Pink;
            this.UnprocessedContext.GroupTitle = "Работа с новыми записями";
            this.UnprocessedContext.Name = "UnprocessedContext";
            this.UnprocessedContext.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this.UnprocessedContext.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this.UnprocessedContext.Style.BackColorGradientAngle = 90;
            this.UnprocessedContext.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnprocessedContext.Style.BorderBottomWidth = 1;
            this.UnprocessedContext.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.UnprocessedContext.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnprocessedContext.Style.BorderLeftWidth = 1;
            this.UnprocessedContext.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnprocessedContext.Style.BorderRightWidth = 1;
            this.UnprocessedContext.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnprocessedContext.Style.BorderTopWidth = 1;
            this.UnprocessedContext.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UnprocessedContext.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.UnprocessedContext.Style.TextColor = System.Drawing.Color.White;
            this.UnprocessedContext.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.UnprocessedContext.Style.TextShadowColor = System.Drawing.Color.Black;
            this.UnprocessedContext.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // UnusedContext
            this.UnusedContext.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Orange;
            this.UnusedContext.GroupTitle = "Работа с ненужными записями";
            this.UnusedContext.Name = "UnusedContext";
            this.UnusedContext.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this.UnusedContext.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this.UnusedContext.Style.BackColorGradientAngle = 90;
            this.UnusedContext.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnusedContext.Style.BorderBottomWidth = 1;
            this.UnusedContext.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.UnusedContext.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnusedContext.Style.BorderLeftWidth = 1;
            this.UnusedContext.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnusedContext.Style.BorderRightWidth = 1;
            this.UnusedContext.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UnusedContext.Style.BorderTopWidth = 1;
            this.UnusedContext.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UnusedContext.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.UnusedContext.Style.TextColor = System.Drawing.Color.White;
            this.UnusedContext.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.UnusedContext.Style.TextShadowColor = System.Drawing.Color.Black;
            this.UnusedContext.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // DotNetBarStyleManager
            this.DotNetBarStyleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.DotNetBarStyleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // MainFormTooltipEx
            this.MainFormTooltipEx.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            // SetLinksButton
            this.SetLinksButton.Image = global::PriceMatcher.Properties.Resources.link_26x26_metro;
            this.SetLinksButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.SetLinksButton.Name = "SetLinksButton";
            this.SetLinksButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.SetLinksButton, new DevComponents.DotNetBar.SuperTooltipInfo("Сопоставить позиции собственного каталога и позиции прайс-листов", "", "Вызывает окно, в котором можно сопоставить позиции собственного каталога товар" +
                        "ов с позициями прайс-листов.", global::PriceMatcher.Properties.Resources.links_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.SetLinksButton.Text = "Сопоставить вручную";
            this.SetLinksButton.Click += new System.EventHandler(this.SetLinksButton_Click);
            // ProposeLinksButton
            this.ProposeLinksButton.Image = global::PriceMatcher.Properties.Resources.proposelinks_26x26_metro;
            this.ProposeLinksButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ProposeLinksButton.Name = "ProposeLinksButton";
            this.ProposeLinksButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.ProposeLinksButton, new DevComponents.DotNetBar.SuperTooltipInfo("Вызвать мастер автосопоставления позиций собственного каталога и позиций пр" +
                        "айс-листов", "", "Вызывает мастер, который подскажет, какие позиции каталога с какими позициями поста" +
                        "вщиков следует сопоставить.", global::PriceMatcher.Properties.Resources.proposelinks_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.ProposeLinksButton.Text = "Сопоставить автоматически";
            this.ProposeLinksButton.Click += new System.EventHandler(this.ProposeLinksButton_Click);
            // CheckLinksButton
            this.CheckLinksButton.Image = global::PriceMatcher.Properties.Resources.checklinks_26x26_metro;
            this.CheckLinksButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CheckLinksButton.Name = "CheckLinksButton";
            this.CheckLinksButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.CheckLinksButton, new DevComponents.DotNetBar.SuperTooltipInfo("Вызвать мастер проверки сопоставления каталога и прайс-листов", "", "Вызывает мастер, который подскажет, какие из позиций прайс-листов, возможно," +
                        " неверно сопоставлены с позициями каталога товаров, основываясь на ценах друг" +
                        "их поставщиков на те же позиции.", global::PriceMatcher.Properties.Resources.linkscheck_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.CheckLinksButton.Text = "Проверить связи";
            this.CheckLinksButton.Click += new System.EventHandler(this.CheckLinksButton_Click);
            // FindDoubleLinksButton
            this.FindDoubleLinksButton.Image = global::PriceMatcher.Properties.Resources.doublelinks_26x26_metro;
            this.FindDoubleLinksButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.FindDoubleLinksButton.Name = "FindDoubleLinksButton";
            this.FindDoubleLinksButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.FindDoubleLinksButton, new DevComponents.DotNetBar.SuperTooltipInfo("Проверяет каталог на наличие двойных связей", "", "Проверяет, есть ли в каталоге товаров позиции, которые имеют двойные связи (т." +
                        "е. одна и та же позиция прайс-листа связана с различными позициями каталога то" +
                        "варов).", global::PriceMatcher.Properties.Resources.doublelinks, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.FindDoubleLinksButton.Text = "Двойные связи";
            this.FindDoubleLinksButton.Click += new System.EventHandler(this.FindDoubleLinksButton_Click);
            // MarkAsProcessedButton
            this.MarkAsProcessedButton.AutoExpandOnClick = true;
            this.MarkAsProcessedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.MarkAsProcessedButton.Image = global::PriceMatcher.Properties.Resources.processed_26x26_metro;
            this.MarkAsProcessedButton.Name = "MarkAsProcessedButton";
            this.MarkAsProcessedButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MarkAsProcessedAllItem,
            this.MarkAsProcessedItem});
            this.MarkAsProcessedButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.MarkAsProcessedButton, new DevComponents.DotNetBar.SuperTooltipInfo("Убрать розовый фон с выбранных позиций каталога", "", resources.GetString("MarkAsProcessedButton.SuperTooltip"), global::PriceMatcher.Properties.Resources.processed_16x16, null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
            this.MarkAsProcessedButton.Text = "Позиции проверены";
            // MarkAsProcessedAllItem
            this.MarkAsProcessedAllItem.Name = "MarkAsProcessedAllItem";
            this.MarkAsProcessedAllItem.Text = "Все позиции каталога";
            this.MarkAsProcessedAllItem.Click += new System.EventHandler(this.MarkAsProcessedAllItem_Click);
            // MarkAsProcessedItem
            this.MarkAsProcessedItem.Name = "MarkAsProcessedItem";
            this.MarkAsProcessedItem.Text = "Выбранные позиции";
            this.MarkAsProcessedItem.Click += new System.EventHandler(this.MarkAsProcessedItem_Click);
            // MarkAsUnmodifiedButton
            this.MarkAsUnmodifiedButton.AutoExpandOnClick = true;
            this.MarkAsUnmodifiedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.MarkAsUnmodifiedButton.Image = global::PriceMatcher.Properties.Resources.unmodify_16x16_metro;
            this.MarkAsUnmodifiedButton.Name = "MarkAsUnmodifiedButton";
            this.MarkAsUnmodifiedButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.UnmodifyAllButton,
            this.UnmodifySelectedButton});
            this.MarkAsUnmodifiedButton.SubItemsExpandWidth = 14;
            this.MainFormTooltipEx.SetSuperTooltip(this.MarkAsUnmodifiedButton, new DevComponents.DotNetBar.SuperTooltipInfo("Убрать \"замочки\" с позиций каталога", "", "Убирает с позиций каталога товаров \"замочки\", обозначающие, что позиция недавн" +
                        "о была изменена.", global::PriceMatcher.Properties.Resources.unmodified_16x16, null, DevComponents.DotNetBar.eTooltipColor.Blue, true, false, new System.Drawing.Size(0, 0)));
            this.MarkAsUnmodifiedButton.Text = "Снять метки ручных изменений";
            // UnmodifyAllButton
            this.UnmodifyAllButton.Name = "UnmodifyAllButton";
            this.UnmodifyAllButton.Text = "Со всех позиций";
            this.UnmodifyAllButton.Click += new System.EventHandler(this.UnmodifyAllButton_Click);
            // UnmodifySelectedButton
            this.UnmodifySelectedButton.Name = "UnmodifySelectedButton";
            this.UnmodifySelectedButton.Text = "С выбранных позиций";
            this.UnmodifySelectedButton.Click += new System.EventHandler(this.UnmodifySelectedButton_Click);
            // ClientOrderDateFilterStartBox
            this.ClientOrderDateFilterStartBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderDateFilterStartBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ClientOrderDateFilterStartBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterStartBox.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.ClientOrderDateFilterStartBox.ButtonDropDown.Visible = true;
            this.ClientOrderDateFilterStartBox.IsPopupCalendarOpen = false;
            this.ClientOrderDateFilterStartBox.Location = new System.Drawing.Point(3, 0);
            this.ClientOrderDateFilterStartBox.LockUpdateChecked = false;
            this.ClientOrderDateFilterStartBox.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.ClientOrderDateFilterStartBox.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.ClientOrderDateFilterStartBox.MonthCalendar.ClearButtonVisible = true;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.ClientOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterStartBox.MonthCalendar.DisplayMonth = new System.DateTime(2012, 8, 1, 0, 0, 0, 0);
            this.ClientOrderDateFilterStartBox.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.ClientOrderDateFilterStartBox.MonthCalendar.MarkedDates = new DateTime[0];
            this.ClientOrderDateFilterStartBox.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.ClientOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.ClientOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterStartBox.MonthCalendar.TodayButtonVisible = true;
            this.ClientOrderDateFilterStartBox.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.ClientOrderDateFilterStartBox.Name = "ClientOrderDateFilterStartBox";
            this.ClientOrderDateFilterStartBox.ShowCheckBox = true;
            this.ClientOrderDateFilterStartBox.ShowUpDown = true;
            this.ClientOrderDateFilterStartBox.Size = new System.Drawing.Size(122, 20);
            this.ClientOrderDateFilterStartBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.ClientOrderDateFilterStartBox, new DevComponents.DotNetBar.SuperTooltipInfo("Начало интервала", "", "Дата, начиная с которой следует отображать элементы списка", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.ClientOrderDateFilterStartBox.TabIndex = 0;
            this.ClientOrderDateFilterStartBox.ValueChanged += new System.EventHandler(this.ClientOrderDateFilterStartBox_ValueChanged);
            this.ClientOrderDateFilterStartBox.LockUpdateChanged += new System.EventHandler(this.ClientOrderDateFilterStartBox_LockUpdateChanged);
            // ClientOrderDateFilterEndBox
            this.ClientOrderDateFilterEndBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrderDateFilterEndBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ClientOrderDateFilterEndBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterEndBox.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.ClientOrderDateFilterEndBox.ButtonDropDown.Visible = true;
            this.ClientOrderDateFilterEndBox.IsPopupCalendarOpen = false;
            this.ClientOrderDateFilterEndBox.Location = new System.Drawing.Point(3, 23);
            this.ClientOrderDateFilterEndBox.LockUpdateChecked = false;
            this.ClientOrderDateFilterEndBox.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.ClientOrderDateFilterEndBox.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.ClientOrderDateFilterEndBox.MonthCalendar.ClearButtonVisible = true;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.ClientOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterEndBox.MonthCalendar.DisplayMonth = new System.DateTime(2012, 8, 1, 0, 0, 0, 0);
            this.ClientOrderDateFilterEndBox.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.ClientOrderDateFilterEndBox.MonthCalendar.MarkedDates = new DateTime[0];
            this.ClientOrderDateFilterEndBox.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.ClientOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ClientOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.ClientOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ClientOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ClientOrderDateFilterEndBox.MonthCalendar.TodayButtonVisible = true;
            this.ClientOrderDateFilterEndBox.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.ClientOrderDateFilterEndBox.Name = "ClientOrderDateFilterEndBox";
            this.ClientOrderDateFilterEndBox.ShowCheckBox = true;
            this.ClientOrderDateFilterEndBox.ShowUpDown = true;
            this.ClientOrderDateFilterEndBox.Size = new System.Drawing.Size(122, 20);
            this.ClientOrderDateFilterEndBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.ClientOrderDateFilterEndBox, new DevComponents.DotNetBar.SuperTooltipInfo("Конец интервала", "", "Дата, до которой следует отображать элементы списка", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.ClientOrderDateFilterEndBox.TabIndex = 1;
            this.ClientOrderDateFilterEndBox.ValueChanged += new System.EventHandler(this.ClientOrderDateFilterEndBox_ValueChanged);
            this.ClientOrderDateFilterEndBox.LockUpdateChanged += new System.EventHandler(this.ClientOrderDateFilterEndBox_LockUpdateChanged);
            // ClientOrdersMaxCountBox
            this.ClientOrdersMaxCountBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersMaxCountBox.DisplayMember = "Text";
            this.ClientOrdersMaxCountBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrdersMaxCountBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrdersMaxCountBox.FormattingEnabled = true;
            this.ClientOrdersMaxCountBox.ItemHeight = 14;
            this.ClientOrdersMaxCountBox.Items.AddRange(new object[] {
            this.ClientOrdersMaxCountAllItem,
            this.ClientOrdersMaxCount1000Item,
            this.ClientOrdersMaxCount500Item});
            this.ClientOrdersMaxCountBox.Location = new System.Drawing.Point(68, 46);
            this.ClientOrdersMaxCountBox.Name = "ClientOrdersMaxCountBox";
            this.ClientOrdersMaxCountBox.Size = new System.Drawing.Size(57, 20);
            this.ClientOrdersMaxCountBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.ClientOrdersMaxCountBox, new DevComponents.DotNetBar.SuperTooltipInfo("Количество отображаемых элементов", "", "Максимальное количество одновременно подгружаемых и отображаемых элементов. И" +
                        "спользуйте для сокращения времени построения списка.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.ClientOrdersMaxCountBox.TabIndex = 1;
            this.ClientOrdersMaxCountBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersMaxCountBox_SelectedIndexChanged);
            // ClientOrdersMaxCountAllItem
            this.ClientOrdersMaxCountAllItem.Text = "Все";
            // ClientOrdersMaxCount1000Item
            this.ClientOrdersMaxCount1000Item.Text = "1000";
            // ClientOrdersMaxCount500Item
            this.ClientOrdersMaxCount500Item.Text = "500";
            // DistributorOrderDateFilterEndBox
            this.DistributorOrderDateFilterEndBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DistributorOrderDateFilterEndBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterEndBox.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.DistributorOrderDateFilterEndBox.ButtonDropDown.Visible = true;
            this.DistributorOrderDateFilterEndBox.IsPopupCalendarOpen = false;
            this.DistributorOrderDateFilterEndBox.Location = new System.Drawing.Point(3, 23);
            this.DistributorOrderDateFilterEndBox.LockUpdateChecked = false;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterEndBox.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.DistributorOrderDateFilterEndBox.MonthCalendar.ClearButtonVisible = true;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.DisplayMonth = new System.DateTime(2012, 8, 1, 0, 0, 0, 0);
            this.DistributorOrderDateFilterEndBox.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.MarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterEndBox.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.TodayButtonVisible = true;
            this.DistributorOrderDateFilterEndBox.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.DistributorOrderDateFilterEndBox.Name = "DistributorOrderDateFilterEndBox";
            this.DistributorOrderDateFilterEndBox.ShowCheckBox = true;
            this.DistributorOrderDateFilterEndBox.ShowUpDown = true;
            this.DistributorOrderDateFilterEndBox.Size = new System.Drawing.Size(188, 20);
            this.DistributorOrderDateFilterEndBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.DistributorOrderDateFilterEndBox, new DevComponents.DotNetBar.SuperTooltipInfo("Конец интервала", "", "Дата, до которой следует отображать элементы списка", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.DistributorOrderDateFilterEndBox.TabIndex = 1;
            this.DistributorOrderDateFilterEndBox.ValueChanged += new System.EventHandler(this.DistributorOrderDateFilterEndBox_ValueChanged);
            this.DistributorOrderDateFilterEndBox.LockUpdateChanged += new System.EventHandler(this.DistributorOrderDateFilterEndBox_LockUpdateChanged);
            // DistributorOrderDateFilterStartBox
            this.DistributorOrderDateFilterStartBox.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DistributorOrderDateFilterStartBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterStartBox.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.DistributorOrderDateFilterStartBox.ButtonDropDown.Visible = true;
            this.DistributorOrderDateFilterStartBox.IsPopupCalendarOpen = false;
            this.DistributorOrderDateFilterStartBox.Location = new System.Drawing.Point(3, 0);
            this.DistributorOrderDateFilterStartBox.LockUpdateChecked = false;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterStartBox.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.DistributorOrderDateFilterStartBox.MonthCalendar.ClearButtonVisible = true;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.DisplayMonth = new System.DateTime(2012, 8, 1, 0, 0, 0, 0);
            this.DistributorOrderDateFilterStartBox.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.MarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterStartBox.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.DistributorOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.TodayButtonVisible = true;
            this.DistributorOrderDateFilterStartBox.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.DistributorOrderDateFilterStartBox.Name = "DistributorOrderDateFilterStartBox";
            this.DistributorOrderDateFilterStartBox.ShowCheckBox = true;
            this.DistributorOrderDateFilterStartBox.ShowUpDown = true;
            this.DistributorOrderDateFilterStartBox.Size = new System.Drawing.Size(188, 20);
            this.DistributorOrderDateFilterStartBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.DistributorOrderDateFilterStartBox, new DevComponents.DotNetBar.SuperTooltipInfo("Начало интервала", "", "Дата, начиная с которой следует отображать элементы списка", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.DistributorOrderDateFilterStartBox.TabIndex = 0;
            this.DistributorOrderDateFilterStartBox.ValueChanged += new System.EventHandler(this.DistributorOrderDateFilterStartBox_ValueChanged);
            this.DistributorOrderDateFilterStartBox.LockUpdateChanged += new System.EventHandler(this.DistributorOrderDateFilterStartBox_LockUpdateChanged);
            // FindClientOrdersButton
            this.FindClientOrdersButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FindClientOrdersButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FindClientOrdersButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.FindClientOrdersButton.Image = global::PriceMatcher.Properties.Resources.search_26x26_metro;
            this.FindClientOrdersButton.Location = new System.Drawing.Point(128, 0);
            this.FindClientOrdersButton.Name = "FindClientOrdersButton";
            this.FindClientOrdersButton.Size = new System.Drawing.Size(28, 20);
            this.FindClientOrdersButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.FindClientOrdersButton, new DevComponents.DotNetBar.SuperTooltipInfo("Найти клиента", "", "Ищет клиента и показывает его заказы", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.FindClientOrdersButton.TabIndex = 8;
            this.FindClientOrdersButton.Click += new System.EventHandler(this.FindClientOrdersButton_Click);
            // ClientHistoryButton
            this.ClientHistoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ClientHistoryButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ClientHistoryButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ClientHistoryButton.Enabled = false;
            this.ClientHistoryButton.Image = global::PriceMatcher.Properties.Resources.clienthistory_16x16_metro;
            this.ClientHistoryButton.Location = new System.Drawing.Point(97, 0);
            this.ClientHistoryButton.Name = "ClientHistoryButton";
            this.ClientHistoryButton.Size = new System.Drawing.Size(28, 20);
            this.ClientHistoryButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.ClientHistoryButton, new DevComponents.DotNetBar.SuperTooltipInfo("История клиента", "", "Отображает историю предыдущих заказов клиента", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.ClientHistoryButton.TabIndex = 3;
            this.ClientHistoryButton.Click += new System.EventHandler(this.ClientHistoryButton_Click);
            // NewClientOrderButton
            this.NewClientOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.NewClientOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NewClientOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.NewClientOrderButton.Image = global::PriceMatcher.Properties.Resources.plus_16x16_metro;
            this.NewClientOrderButton.Location = new System.Drawing.Point(4, 0);
            this.NewClientOrderButton.Name = "NewClientOrderButton";
            this.NewClientOrderButton.Size = new System.Drawing.Size(28, 20);
            this.NewClientOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.NewClientOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Создать заказ клиента", "", "Вызывает диалог создания нового заказа клиента", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.NewClientOrderButton.TabIndex = 0;
            this.NewClientOrderButton.Click += new System.EventHandler(this.NewClientOrderButton_Click);
            // ShowClientOrderContentButton
            this.ShowClientOrderContentButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ShowClientOrderContentButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ShowClientOrderContentButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ShowClientOrderContentButton.Enabled = false;
            this.ShowClientOrderContentButton.Image = global::PriceMatcher.Properties.Resources.ordercontent_16x16_metro;
            this.ShowClientOrderContentButton.Location = new System.Drawing.Point(66, 0);
            this.ShowClientOrderContentButton.Name = "ShowClientOrderContentButton";
            this.ShowClientOrderContentButton.Size = new System.Drawing.Size(28, 20);
            this.ShowClientOrderContentButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.ShowClientOrderContentButton, new DevComponents.DotNetBar.SuperTooltipInfo("Содержимое заказа клиента", "", "Отображает все содержимое выбранного заказа клиента", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.ShowClientOrderContentButton.TabIndex = 2;
            this.ShowClientOrderContentButton.Click += new System.EventHandler(this.ShowClientOrderContentButton_Click);
            // DeleteClientOrderButton
            this.DeleteClientOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DeleteClientOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DeleteClientOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DeleteClientOrderButton.Enabled = false;
            this.DeleteClientOrderButton.Image = global::PriceMatcher.Properties.Resources.minus_16x16_metro;
            this.DeleteClientOrderButton.Location = new System.Drawing.Point(35, 0);
            this.DeleteClientOrderButton.Name = "DeleteClientOrderButton";
            this.DeleteClientOrderButton.Size = new System.Drawing.Size(28, 20);
            this.DeleteClientOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.DeleteClientOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Удалить заказ клиента", "", "Удаляет выбранный заказ клиента", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.DeleteClientOrderButton.TabIndex = 1;
            this.DeleteClientOrderButton.Click += new System.EventHandler(this.DeleteClientOrderButton_Click);
            // NewDealerOrderButton
            this.NewDealerOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.NewDealerOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NewDealerOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.NewDealerOrderButton.Image = global::PriceMatcher.Properties.Resources.plus_16x16_metro;
            this.NewDealerOrderButton.Location = new System.Drawing.Point(1, 0);
            this.NewDealerOrderButton.Name = "NewDealerOrderButton";
            this.NewDealerOrderButton.Size = new System.Drawing.Size(35, 20);
            this.NewDealerOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.NewDealerOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Создать заявку поставщикам", "", "Вызывает диалог создания новой заявки поставщикам", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.NewDealerOrderButton.TabIndex = 0;
            this.NewDealerOrderButton.Click += new System.EventHandler(this.NewDealerOrderButton_Click);
            // DeleteDealerOrderButton
            this.DeleteDealerOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DeleteDealerOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DeleteDealerOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DeleteDealerOrderButton.Enabled = false;
            this.DeleteDealerOrderButton.Image = global::PriceMatcher.Properties.Resources.minus_16x16_metro;
            this.DeleteDealerOrderButton.Location = new System.Drawing.Point(38, 0);
            this.DeleteDealerOrderButton.Name = "DeleteDealerOrderButton";
            this.DeleteDealerOrderButton.Size = new System.Drawing.Size(35, 20);
            this.DeleteDealerOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.DeleteDealerOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Удалить заявку поставщикам", "", "Удаляет выбранные заявки поставщикам", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.DeleteDealerOrderButton.TabIndex = 1;
            this.DeleteDealerOrderButton.Click += new System.EventHandler(this.DeleteDealerOrderButton_Click);
            // OpenDealerOrderButton
            this.OpenDealerOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OpenDealerOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OpenDealerOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.OpenDealerOrderButton.Enabled = false;
            this.OpenDealerOrderButton.Location = new System.Drawing.Point(79, 0);
            this.OpenDealerOrderButton.Name = "OpenDealerOrderButton";
            this.OpenDealerOrderButton.Size = new System.Drawing.Size(35, 20);
            this.OpenDealerOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.OpenDealerOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Открыть заявку поставщикам", "", "Открывает выбранную заявку поставщикам", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.OpenDealerOrderButton.Symbol = "\uF0D1";
            this.OpenDealerOrderButton.TabIndex = 2;
            this.OpenDealerOrderButton.Click += new System.EventHandler(this.OpenDealerOrderButton_Click);
            // PrintDealerOrderButton
            this.PrintDealerOrderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PrintDealerOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrintDealerOrderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PrintDealerOrderButton.Enabled = false;
            this.PrintDealerOrderButton.Location = new System.Drawing.Point(118, 0);
            this.PrintDealerOrderButton.Name = "PrintDealerOrderButton";
            this.PrintDealerOrderButton.Size = new System.Drawing.Size(35, 20);
            this.PrintDealerOrderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.PrintDealerOrderButton, new DevComponents.DotNetBar.SuperTooltipInfo("Печатать заявку поставщикам", "", "Печатает выбранную заявку поставщикам", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.PrintDealerOrderButton.Symbol = "\uF02F";
            this.PrintDealerOrderButton.TabIndex = 3;
            this.PrintDealerOrderButton.Click += new System.EventHandler(this.PrintDealerOrderButton_Click);
            // SendMail
            this.SendMail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SendMail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.SendMail.Image = global::PriceMatcher.Properties.Resources.distributororder_email_metro_16x16;
            this.SendMail.Location = new System.Drawing.Point(1, 25);
            this.SendMail.Name = "SendMail";
            this.SendMail.Size = new System.Drawing.Size(35, 20);
            this.SendMail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainFormTooltipEx.SetSuperTooltip(this.SendMail, new DevComponents.DotNetBar.SuperTooltipInfo("Разослать письма", "", "Отправляет письма поставщикам с содержанием заявок", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.SendMail.TabIndex = 4;
            this.SendMail.Click += new System.EventHandler(this.SendMail_Click);
            // ClientOrdersSiteFilterBox
            this.ClientOrdersSiteFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersSiteFilterBox.DisplayMember = "Text";
            this.ClientOrdersSiteFilterBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrdersSiteFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrdersSiteFilterBox.FormattingEnabled = true;
            this.ClientOrdersSiteFilterBox.ItemHeight = 14;
            this.ClientOrdersSiteFilterBox.Location = new System.Drawing.Point(70, 0);
            this.ClientOrdersSiteFilterBox.Name = "ClientOrdersSiteFilterBox";
            this.ClientOrdersSiteFilterBox.Size = new System.Drawing.Size(87, 20);
            this.ClientOrdersSiteFilterBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersSiteFilterBox.TabIndex = 1;
            this.ClientOrdersSiteFilterBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersSiteFilterBox_SelectedIndexChanged);
            this.ClientOrdersSiteFilterBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrdersSiteFilterBox_KeyDown);
            // ClientOrdersCreatorFilterBox
            this.ClientOrdersCreatorFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClientOrdersCreatorFilterBox.DisplayMember = "Text";
            this.ClientOrdersCreatorFilterBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrdersCreatorFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrdersCreatorFilterBox.FormattingEnabled = true;
            this.ClientOrdersCreatorFilterBox.ItemHeight = 14;
            this.ClientOrdersCreatorFilterBox.Location = new System.Drawing.Point(70, 23);
            this.ClientOrdersCreatorFilterBox.Name = "ClientOrdersCreatorFilterBox";
            this.ClientOrdersCreatorFilterBox.Size = new System.Drawing.Size(87, 20);
            this.ClientOrdersCreatorFilterBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersCreatorFilterBox.TabIndex = 3;
            this.ClientOrdersCreatorFilterBox.SelectedIndexChanged += new System.EventHandler(this.ClientOrdersCreatorFilterBox_SelectedIndexChanged);
            this.ClientOrdersCreatorFilterBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientOrdersCreatorFilterBox_KeyDown);
            // ClientOrdersSearchKindBox
            this.ClientOrdersSearchKindBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
