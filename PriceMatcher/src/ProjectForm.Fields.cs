// Field declarations, construction and disposal of ProjectForm (the designer's own part was missing).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;

namespace PriceMatcher
{
    public partial class ProjectForm : RibbonRestorableFormEx
    {
        #region Поля

        /// <summary>
        /// Открытый проект; null, пока подключения нет.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Реестр пользователя программы (последний сервер, логин, проект, фильтры).
        /// </summary>
        private readonly RegistryEx _registry = new RegistryEx();

        /// <summary>
        /// Part1 assigns a new Container here before creating anything else. The style manager,
        /// both tooltips, UndoTimer and CurrentClientOrderContentContext are constructed with it,
        /// so Dispose releases them through this container. It stays null until InitializeComponent
        /// has started.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Главное окно: лента, backstage, панели
        /// <summary>
        /// Docked to the top, the ribbon hosts the four RibbonPanel tabs as child controls. Its
        /// items are the ApplicationButton followed by the four tab items. Switching tabs raises
        /// SelectedRibbonTabChanged, which Part1 routes to MainRibbon_SelectedRibbonTabChanged.
        /// </summary>
        internal DevComponents.DotNetBar.RibbonControl MainRibbon;
        internal DevComponents.DotNetBar.ApplicationButton ApplicationButton;
        internal DevComponents.DotNetBar.ItemContainer itemContainer3;
        internal DevComponents.DotNetBar.ItemContainer itemContainer4;
        internal DevComponents.DotNetBar.ItemContainer itemContainer5;
        internal DevComponents.DotNetBar.ItemContainer itemContainer6;
        /// <summary>
        /// ReloginButton, AdminButton, OptionsButton and ExitButton sit in the Backstage tab strip
        /// after HelpTabItem, not on a ribbon bar. Part1 wires each Click to the handler with the
        /// same name plus _Click.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem ReloginButton;
        internal DevComponents.DotNetBar.ButtonItem AdminButton;
        internal DevComponents.DotNetBar.ButtonItem OptionsButton;
        internal DevComponents.DotNetBar.ButtonItem ExitButton;
        internal DevComponents.DotNetBar.RibbonTabItem CatalogTabItem;
        internal DevComponents.DotNetBar.RibbonTabItem OrdersTabItem;
        internal DevComponents.DotNetBar.RibbonTabItem ClientsTabItem;
        internal DevComponents.DotNetBar.RibbonTabItem DealersTabItem;
        /// <summary>
        /// CatalogTab fills the ribbon's content area below the tab strip, at y 55 with a height of
        /// 96, and holds the four catalog RibbonBars. Its padding of 3 on the left, right and
        /// bottom trims the space they dock into.
        /// </summary>
        internal DevComponents.DotNetBar.RibbonPanel CatalogTab;
        internal DevComponents.DotNetBar.RibbonPanel OrdersTab;
        internal DevComponents.DotNetBar.RibbonPanel ClientsTab;
        internal DevComponents.DotNetBar.RibbonPanel DealersTab;
        /// <summary>
        /// These two groups are the only ones Part1 adds to MainRibbon.TabGroups.
        /// </summary>
        internal DevComponents.DotNetBar.RibbonTabItemGroup UnprocessedContext;
        internal DevComponents.DotNetBar.RibbonTabItemGroup UnusedContext;
        internal DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup1;
        internal DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup2;
        /// <summary>
        /// Backstage occupies the same spot as CatalogPanel, at (5, 155) and docked Fill, but
        /// starts hidden. Its tab strip lists HelpTabItem first, then the four backstage buttons.
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabControl Backstage;
        /// <summary>
        /// HelpTabItem.AttachedControl points at HelpTab, so selecting that item shows this panel.
        /// The panel has a padding of 12 and holds LogoBox and AboutLabel.
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabControlPanel HelpTab;
        internal DevComponents.DotNetBar.SuperTabItem HelpTabItem;
        /// <summary>
        /// Zoom scaling keeps the logo's aspect ratio inside the 128 by 128 box at (12, 12).
        /// TabStop is off, so keyboard focus skips it.
        /// </summary>
        internal System.Windows.Forms.PictureBox LogoBox;
        /// <summary>
        /// Its left edge at x 152 is the logo's 12 px offset plus its 128 px width plus another 12
        /// px gap (12 + 128 + 12 = 152). The text comes from the PM_ABOUT_TITLE resource.
        /// </summary>
        internal System.Windows.Forms.Label AboutLabel;
        /// <summary>
        /// Part1 docks dockSite1 left, dockSite2 right, dockSite3 top and dockSite4 bottom, each at
        /// 0 by 0, so they take no room until something is docked in them.
        /// </summary>
        internal DevComponents.DotNetBar.DockSite dockSite1;
        internal DevComponents.DotNetBar.DockSite dockSite2;
        internal DevComponents.DotNetBar.DockSite dockSite3;
        internal DevComponents.DotNetBar.DockSite dockSite4;
        internal DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        /// <summary>
        /// MainRibbon, the four catalog bars and ClientOrdersSearchKindBox use
        /// eDotNetBarStyle.StyleManagerControlled, so their look follows the style held by this
        /// manager rather than one of their own.
        /// </summary>
        internal DevComponents.DotNetBar.StyleManager DotNetBarStyleManager;
        internal DevComponents.DotNetBar.SuperTooltip MainFormTooltipEx;
        internal System.Windows.Forms.ToolTip MainFormTooltip;
        internal System.Windows.Forms.OpenFileDialog DatasetProjectOpenDialog;
        internal System.Windows.Forms.Timer UndoTimer;
        /// <summary>
        /// Part1 suspends layout on MainStatus, RecordsCountPanel and the Orders, Clients and
        /// Dealers panels together with the rest of the form. Property changes made to them in
        /// later parts therefore do not trigger a relayout one at a time.
        /// </summary>
        internal System.Windows.Forms.StatusStrip MainStatus;
        internal System.Windows.Forms.ToolStripProgressBar MainStatusProgress;
        internal System.Windows.Forms.ToolStripStatusLabel MainStatusLabel;
        internal System.Windows.Forms.Panel RecordsCountPanel;
        /// <summary>
        /// CatalogPanel fills the form below the ribbon from (5, 155) and carries splitContainer1.
        /// Its MinimumSize equals its starting size of 1016 by 328, so docking can grow it but
        /// never shrink it below that.
        /// </summary>
        internal System.Windows.Forms.Panel CatalogPanel;
        internal System.Windows.Forms.Panel OrdersPanel;
        internal System.Windows.Forms.Panel ClientsPanel;
        internal System.Windows.Forms.Panel DealersPanel;
        internal System.Windows.Forms.Label RecordsCountLabel;
        #endregion

        #region Лента «Каталог»
        /// <summary>
        /// All four bars dock Left inside CatalogTab, which adds them in the order ImportExport,
        /// Processing, Prices, Links. WinForms docks the last-added control first, so on screen
        /// they run Links, Prices, Processing, ImportExport from the left, matching their TabIndex
        /// 0 to 3. Reordering the Controls.Add calls reorders the bars.
        /// </summary>
        internal DevComponents.DotNetBar.RibbonBar CatalogLinksBar;
        internal DevComponents.DotNetBar.RibbonBar CatalogPricesBar;
        internal DevComponents.DotNetBar.RibbonBar CatalogProcessingBar;
        internal DevComponents.DotNetBar.RibbonBar CatalogImportExportBar;
        /// <summary>
        /// Part4 puts SetLinksButton, ProposeLinksButton, CheckLinksButton and
        /// FindDoubleLinksButton into CatalogLinksBar in that order.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem SetLinksButton;
        internal DevComponents.DotNetBar.ButtonItem ProposeLinksButton;
        internal DevComponents.DotNetBar.ButtonItem CheckLinksButton;
        internal DevComponents.DotNetBar.ButtonItem FindDoubleLinksButton;
        /// <summary>
        /// AutoupdateButton and CommitShelvedButton are the third and fourth items of
        /// CatalogPricesBar, after PricesButton and ImportPricesButton.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem AutoupdateButton;
        internal DevComponents.DotNetBar.ButtonItem AutoupdateByPricesButton;
        internal DevComponents.DotNetBar.ButtonItem AutoupdateByChildsButton;
        internal DevComponents.DotNetBar.ButtonItem CommitShelvedButton;
        internal DevComponents.DotNetBar.ButtonItem CommitShelvedLastOnlyButton;
        internal DevComponents.DotNetBar.ButtonItem CommitShelvedAllButton;
        /// <summary>
        /// MarkAsProcessedButton, MarkAsUnmodifiedButton and ClearPixButton make up
        /// CatalogProcessingBar in that order.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem MarkAsProcessedButton;
        internal DevComponents.DotNetBar.ButtonItem MarkAsProcessedAllItem;
        internal DevComponents.DotNetBar.ButtonItem MarkAsProcessedItem;
        internal DevComponents.DotNetBar.ButtonItem MarkAsUnmodifiedButton;
        internal DevComponents.DotNetBar.ButtonItem UnmodifyAllButton;
        internal DevComponents.DotNetBar.ButtonItem UnmodifySelectedButton;
        internal DevComponents.DotNetBar.ButtonItem ClearPixButton;
        /// <summary>
        /// Part4 gives PricesButton and ImportPricesButton 26 by 26 resource images placed above
        /// the text, the large-button layout of a ribbon bar.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem PricesButton;
        internal DevComponents.DotNetBar.ButtonItem ImportPricesButton;
        /// <summary>
        /// ImportCatalogButton and ExportCatalogButton are the two items of CatalogImportExportBar,
        /// the narrowest catalog bar at 130 px.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonItem ImportCatalogButton;
        internal DevComponents.DotNetBar.ButtonItem ExportCatalogButton;
        internal DevComponents.DotNetBar.ButtonItem buttonItem2;
        internal DevComponents.DotNetBar.ButtonItem buttonItem3;
        #endregion

        #region Экран каталога
        /// <summary>
        /// The tool strip is added to splitContainer1.Panel1 last, so it docks first and sits at
        /// the very top. Below it come CatalogCombosPanel and ProductsFilterPanel, then
        /// ProductsBox, which is added first and fills whatever remains. Its grip is hidden.
        /// </summary>
        internal System.Windows.Forms.ToolStrip MainTools;
        internal System.Windows.Forms.ToolStripButton AddProductButton;
        internal System.Windows.Forms.ToolStripButton DeleteProductButton;
        /// <summary>
        /// UndoButton starts with Enabled set to false.
        /// </summary>
        internal System.Windows.Forms.ToolStripButton UndoButton;
        /// <summary>
        /// The two rows sit at y 3 and y 27 with 21 px combos, so the second row ends at 48 inside
        /// the 52 px panel. The combos start at x 75 and, at 364 px wide, end at 439 of the 447 px
        /// width. Their Left and Right anchors stretch them when the splitter moves.
        /// </summary>
        internal System.Windows.Forms.Panel CatalogCombosPanel;
        /// <summary>
        /// In the 27 px filter row the text box runs from x 75 to 373 and the button from 379 to
        /// 439. The box is anchored left and right, so it stretches. The button is anchored right
        /// only, so it keeps its width and moves with the edge.
        /// </summary>
        internal System.Windows.Forms.Panel ProductsFilterPanel;
        internal System.Windows.Forms.Label BrendsLabel;
        internal System.Windows.Forms.Label CategoriesLabel;
        internal System.Windows.Forms.Label ProductsFilterLabel;
        /// <summary>
        /// DropDownList lets the user only pick one of the listed brands or categories, never type
        /// free text.
        /// </summary>
        internal System.Windows.Forms.ComboBox BrendsBox;
        internal System.Windows.Forms.ComboBox CategoriesBox;
        internal System.Windows.Forms.TextBox ProductsFilterBox;
        internal System.Windows.Forms.Button ProductsFilterButton;
        /// <summary>
        /// SplitterDistance 447 makes the left panel as wide as CatalogCombosPanel and
        /// ProductsFilterPanel. The right panel holds PriceTabs.
        /// </summary>
        internal System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Horizontal orientation stacks the two panels. PricesStatisticsGroup is on top and gets
        /// 184 of the container's 309 px height; BottomTabs sits below.
        /// </summary>
        internal System.Windows.Forms.SplitContainer LinkedRecordsContainer;
        /// <summary>
        /// The user can neither add rows nor edit cells in place. Each SelectionChanged calls
        /// RefreshSelectedProduct, including one raised when code changes the selection. Because
        /// the handler is a lambda, it cannot be detached later with a matching -=.
        /// </summary>
        internal PriceMatcher.Controls.CatalogProductsBox ProductsBox;
        /// <summary>
        /// The pages are SelectedCatalogProductPricesTab, UnprocessedTab and UnusedTab in that
        /// order. SelectedIndex 0 opens the form on the selected product's prices.
        /// </summary>
        internal System.Windows.Forms.TabControl PriceTabs;
        /// <summary>
        /// Its pages are LinkedRecordsTab, LinkedRecordsGraphTab and CurrentClientOrderContentTab
        /// in that order.
        /// </summary>
        internal System.Windows.Forms.TabControl BottomTabs;
        internal System.Windows.Forms.TabPage SelectedCatalogProductPricesTab;
        internal System.Windows.Forms.TabPage LinkedRecordsTab;
        internal System.Windows.Forms.TabPage LinkedRecordsGraphTab;
        /// <summary>
        /// The list uses Details view with full-row selection and grid lines. HideSelection is
        /// false, so the selected rows stay highlighted while focus is in another control such as
        /// the catalog grid.
        /// </summary>
        internal PriceMatcher.Controls.PriceRecordsBox LinkedRecordsBox;
        /// <summary>
        /// Docked Fill inside LinkedRecordsGraphTab, the second page of BottomTabs.
        /// </summary>
        internal PriceMatcher.Controls.PriceRecordsChart LinkedRecordsGraph;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.GroupBox RetailPricesGroup;
        internal PriceMatcher.Controls.CatalogProductsBox CurrentClientOrderContentProductsBox;
        #endregion

        #region Статистика по ценам, розничные цены, добавление в заказ
        /// <summary>
        /// Sits in the upper panel of LinkedRecordsContainer, above the tabs with the linked
        /// supplier positions.
        /// </summary>
        internal System.Windows.Forms.GroupBox PricesStatisticsGroup;
        internal System.Windows.Forms.TabControl PriceKindTabs;
        /// <summary>
        /// Part1 adds AverageCompetitorPriceLabel to this page.
        /// </summary>
        internal System.Windows.Forms.TabPage OriginalPriceTab;
        internal System.Windows.Forms.TabPage RetailPriceTab;
        internal System.Windows.Forms.CheckBox AutoupdateCheck;
        internal System.Windows.Forms.CheckBox ExtraCheck;
        internal System.Windows.Forms.TextBox CatalogPriceBox;
        internal System.Windows.Forms.TextBox ExtraBrendBox;
        internal System.Windows.Forms.TextBox MinimumPriceBox;
        internal System.Windows.Forms.TextBox AveragePriceBox;
        internal System.Windows.Forms.TextBox MaximumPriceBox;
        internal System.Windows.Forms.TextBox BasePriceBox;
        internal System.Windows.Forms.Label CatalogPriceLabel;
        internal System.Windows.Forms.Label ExtraBrendLabel;
        internal System.Windows.Forms.Label MinimumPriceLabel;
        internal System.Windows.Forms.Label AveragePriceLabel;
        internal System.Windows.Forms.Label MaximumPriceLabel;
        internal System.Windows.Forms.Label CurrentPriceLabel;
        internal System.Windows.Forms.Label AverageCompetitorPriceLabel;
        /// <summary>
        /// Part1 calls BeginInit on this NumericUpDown, so Minimum, Maximum and Value can be set in
        /// any order. The range check does not reject or clamp Value before EndInit.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown ExtraBox;
        internal System.Windows.Forms.Button SetMaximumAsCurrentButton;
        internal System.Windows.Forms.Button SetAverageAsCurrentButton;
        internal System.Windows.Forms.Button SetMinimumAsCurrentButton;
        internal System.Windows.Forms.GroupBox AddToClientOrderGroup;
        internal System.Windows.Forms.GroupBox SitesRetailPricesGroup;
        internal System.Windows.Forms.TextBox ClientOrderSiteNumberBox;
        internal System.Windows.Forms.TextBox ClientOrderNumberDateBox;
        internal System.Windows.Forms.Button CreateClientOrderButton;
        internal System.Windows.Forms.Button AddToClientOrderButton;
        internal System.Windows.Forms.Label ClientOrderNumberSlash2Label;
        internal System.Windows.Forms.Label ClientOrderNumberLabel;
        internal System.Windows.Forms.Label ClientOrderNumberSlash1Label;
        /// <summary>
        /// This box also gets BeginInit in Part1, with the same effect on its range and value as
        /// for ExtraBox.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown ClientOrderNumberBox;
        internal System.Windows.Forms.RadioButton RetailPrice1Radio;
        internal System.Windows.Forms.RadioButton RetailPrice2Radio;
        internal System.Windows.Forms.RadioButton RetailPrice3Radio;
        internal FENVINEX.Components.InformationLabel RetailPriceInformation;
        internal System.Windows.Forms.TextBox RetailPrice1Box;
        internal System.Windows.Forms.TextBox RetailPrice2Box;
        internal System.Windows.Forms.TextBox RetailPrice3Box;
        #endregion

        #region Текущий заказ клиента
        /// <summary>
        /// The third page of BottomTabs, after the linked positions and the price graph.
        /// </summary>
        internal System.Windows.Forms.TabPage CurrentClientOrderContentTab;
        internal PriceMatcher.Controls.CatalogProductsBox CurrentClientOrderContentBox;
        /// <summary>
        /// Created with the components container, so the form's Dispose releases it along with the
        /// tooltips and UndoTimer.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip CurrentClientOrderContentContext;
        internal System.Windows.Forms.ToolStripMenuItem убратьИзЗаказаToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem обновитьToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStrip CurrentClientOrderContentTools;
        internal System.Windows.Forms.ToolStripButton DeleteFromClientOrderButton;
        internal System.Windows.Forms.ToolStripButton RefreshCurrentClientOrderContentButton;
        #endregion

        #region Новые и ненужные позиции поставщиков
        /// <summary>
        /// UnprocessedTab and UnusedTab are the second and third pages of PriceTabs, next to the
        /// selected product's prices.
        /// </summary>
        internal System.Windows.Forms.TabPage UnprocessedTab;
        internal System.Windows.Forms.TabPage UnusedTab;
        internal System.Windows.Forms.ComboBox AutoscanBox;
        internal System.Windows.Forms.ComboBox UnprocessedPriceBox;
        internal PriceMatcher.Controls.PriceRecordsBox UnprocessedRecordsBox;
        internal PriceMatcher.Controls.PriceRecordsBox UnusedRecordsBox;
        internal System.Windows.Forms.Button UnprocessedFilterButton;
        internal System.Windows.Forms.Button UnusedFilterButton;
        internal System.Windows.Forms.TextBox UnprocessedFilterBox;
        internal System.Windows.Forms.TextBox UnusedFilterBox;
        internal System.Windows.Forms.CheckBox Unprocessed100Check;
        internal System.Windows.Forms.Label UnprocessedCountLabel;
        internal System.Windows.Forms.Label UnusedCountLabel;
        internal FENVINEX.Components.InformationLabel UnprocessedInformation;
        internal FENVINEX.Components.InformationLabel UnusedInformation;
        #endregion

        #region Лента «Заказы» и список заказов
        internal PriceMatcher.Controls.ClientOrdersBox ClientsOrdersBox;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientOrderStatusGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientOrdersGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel PrintGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientOrdersSearchGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientOrdersFiltersGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientOrdersIntervalGroup;
        internal DevComponents.DotNetBar.ButtonX ClientHistoryButton;
        internal DevComponents.DotNetBar.ButtonX NewClientOrderButton;
        internal DevComponents.DotNetBar.ButtonX ShowClientOrderContentButton;
        internal DevComponents.DotNetBar.ButtonX DeleteClientOrderButton;
        internal DevComponents.DotNetBar.ButtonX FindClientOrdersButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderStatusHistoryButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderStatusSetButton;
        internal DevComponents.DotNetBar.ButtonX LogisticsOKButton;
        internal DevComponents.DotNetBar.ButtonX DispatchNumberOKButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderEMSPaymentButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderEMSButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderWrapperButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderPaymentButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderInventoryButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderBlankButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrderPrintButton;
        internal DevComponents.DotNetBar.ButtonX RefreshClientOrdersButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrdersRefreshStopButton;
        internal DevComponents.DotNetBar.ButtonX ClientOrdersSearchButton;
        /// <summary>
        /// These DevComponents editors implement ISupportInitialize. Part1 calls BeginInit on both
        /// client-order date inputs, both distributor-order date inputs and LogisticsBox right
        /// after creating them.
        /// </summary>
        internal DevComponents.Editors.DateTimeAdv.DateTimeInput ClientOrderDateFilterStartBox;
        internal DevComponents.Editors.DateTimeAdv.DateTimeInput ClientOrderDateFilterEndBox;
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrdersMaxCountBox;
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrdersSiteFilterBox;
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrdersCreatorFilterBox;
        /// <summary>
        /// Part4 fills this DropDownList with the seven search-kind ComboItems and shows each
        /// through DisplayMember "Text". Items are owner-drawn at a fixed 14 px height. Index 0 is
        /// the name search and index 6 the dispatch-number search, so reordering the AddRange moves
        /// every index.
        /// </summary>
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrdersSearchKindBox;
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrderStatusBox;
        internal DevComponents.DotNetBar.Controls.ComboBoxEx ClientOrdersStatusFilterBox;
        internal DevComponents.Editors.ComboItem ClientOrdersMaxCountAllItem;
        internal DevComponents.Editors.ComboItem ClientOrdersMaxCount1000Item;
        internal DevComponents.Editors.ComboItem ClientOrdersMaxCount500Item;
        /// <summary>
        /// Part4 gives each of these seven items its Russian caption.
        /// </summary>
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByNameItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByPhoneItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByEmailItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchBySumItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByNumberItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByClientIdItem;
        internal DevComponents.Editors.ComboItem ClientOrdersSearchByDispatchNumberItem;
        /// <summary>
        /// Twelve status items are declared here. The filter items below repeat them in the same
        /// order after ClientOrderStatusFilterNoneItem, giving thirteen filter entries.
        /// </summary>
        internal DevComponents.Editors.ComboItem ClientOrderStatusCreatedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusConfirmedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusCancelledItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusPayedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusObtainedByClientItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusReturnedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusPrepayWaitItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusAnswerWaitItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusSentItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusReminderItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusProcessingItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusTransferredToShippingCompanyItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterNoneItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterCreatedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterConfirmedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterCancelledItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterPayedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterObtainedByClientItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterReturnedItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterPrepayWaitItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterAnswerWaitItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterSentItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterReminderItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterProcessingItem;
        internal DevComponents.Editors.ComboItem ClientOrderStatusFilterTransferredToShippingCompanyItem;
        internal DevComponents.DotNetBar.Controls.CheckBoxX NoClientOrderLetterCheck;
        internal DevComponents.Editors.DoubleInput LogisticsBox;
        internal DevComponents.DotNetBar.Controls.MaskedTextBoxAdv DispatchNumberBox;
        internal DevComponents.DotNetBar.Controls.CircularProgress ClientOrdersRefreshProgress;
        internal DevComponents.DotNetBar.Controls.TextBoxX ClientOrdersSearchBox;
        internal PriceMatcher.Controls.PhoneBox ClientOrdersSearchPhoneBox;
        internal DevComponents.DotNetBar.LabelX ClientOrdersStatusFilterLabel;
        internal DevComponents.DotNetBar.LabelX ClientOrdersCreatorFilterLabel;
        internal DevComponents.DotNetBar.LabelX ClientOrdersSiteFilterLabel;
        internal DevComponents.DotNetBar.LabelX ClientOrdersMaxCountLabel;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.ColumnHeader columnHeader7;
        internal System.Windows.Forms.ColumnHeader columnHeader8;
        internal System.Windows.Forms.ColumnHeader columnHeader9;
        internal System.Windows.Forms.ColumnHeader columnHeader10;
        internal System.Windows.Forms.ColumnHeader columnHeader11;
        internal System.Windows.Forms.ColumnHeader columnHeader12;
        internal System.Windows.Forms.ColumnHeader columnHeader13;
        internal System.Windows.Forms.ColumnHeader columnHeader14;
        #endregion

        #region Лента «Клиенты» и список клиентов
        /// <summary>
        /// A SortableListView whose fifteen column headers are declared right below it.
        /// </summary>
        internal FENVINEX.Components.SortableListView ClientsBox;
        internal System.Windows.Forms.ColumnHeader ClientNameColumn;
        internal System.Windows.Forms.ColumnHeader ClientLastNameColumn;
        internal System.Windows.Forms.ColumnHeader ClientFatherNameColumn;
        internal System.Windows.Forms.ColumnHeader ClientZipCodeColumn;
        internal System.Windows.Forms.ColumnHeader ClientCountryColumn;
        internal System.Windows.Forms.ColumnHeader ClientRegionColumn;
        internal System.Windows.Forms.ColumnHeader ClientCityColumn;
        internal System.Windows.Forms.ColumnHeader ClientMetroColumn;
        internal System.Windows.Forms.ColumnHeader ClientAddressColumn;
        internal System.Windows.Forms.ColumnHeader ClientPhoneColumn;
        internal System.Windows.Forms.ColumnHeader ClientMobilePhoneColumn;
        internal System.Windows.Forms.ColumnHeader ClientEmailColumn;
        internal System.Windows.Forms.ColumnHeader ClientSubscribeColumn;
        internal System.Windows.Forms.ColumnHeader ClientDiscountColumn;
        internal System.Windows.Forms.ColumnHeader ClientCommentColumn;
        internal DevComponents.DotNetBar.Controls.GroupPanel ClientsActionsGroup;
        internal DevComponents.DotNetBar.ButtonX EditClientButton;
        internal DevComponents.DotNetBar.ButtonX NewClientButton;
        internal DevComponents.DotNetBar.ButtonX RefreshClientsButton;
        internal DevComponents.DotNetBar.ButtonX ClientsRefreshStopButton;
        internal DevComponents.DotNetBar.Controls.CircularProgress ClientsRefreshProgress;
        #endregion

        #region Лента «Поставщики» и список заявок
        internal DevComponents.DotNetBar.ExpandableSplitter DistributorOrdersSplitter;
        /// <summary>
        /// A SortableListView whose five column headers are declared right below it.
        /// </summary>
        internal FENVINEX.Components.SortableListView DistributorOrdersBox;
        internal System.Windows.Forms.ColumnHeader DistributorOrderApprovedColumn;
        internal System.Windows.Forms.ColumnHeader DistributorOrderDateColumn;
        internal System.Windows.Forms.ColumnHeader DistributorOrderCodeColumn;
        internal System.Windows.Forms.ColumnHeader DistributorOrderCommentColumn;
        internal System.Windows.Forms.ColumnHeader DistributorOrderPurchasedPercentColumn;
        internal DevComponents.Editors.DateTimeAdv.DateTimeInput DistributorOrderDateFilterEndBox;
        internal DevComponents.Editors.DateTimeAdv.DateTimeInput DistributorOrderDateFilterStartBox;
        internal DevComponents.DotNetBar.ButtonX NewDealerOrderButton;
        internal DevComponents.DotNetBar.ButtonX DeleteDealerOrderButton;
        internal DevComponents.DotNetBar.ButtonX OpenDealerOrderButton;
        internal DevComponents.DotNetBar.ButtonX PrintDealerOrderButton;
        internal DevComponents.DotNetBar.ButtonX SendMail;
        internal DevComponents.DotNetBar.ButtonX btnBalanceJournal;
        internal DevComponents.DotNetBar.ButtonX DistributorsDictionaryButton;
        internal DevComponents.DotNetBar.ButtonX RefreshDistributorOrdersButton;
        internal DevComponents.DotNetBar.ButtonX DistributorOrdersRefreshStopButton;
        internal DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        internal DevComponents.DotNetBar.Controls.GroupPanel DealersOrdersGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel DistributorsDictionaryGroup;
        internal DevComponents.DotNetBar.Controls.GroupPanel DistributorOrdersIntervalGroup;
        internal DevComponents.DotNetBar.Controls.CircularProgress DistributorOrdersRefreshProgress;
        #endregion

        #endregion

        #region Создание и уничтожение

        /// <summary>
        /// Главное окно программы; подключение к проекту начинается при первом показе окна.
        /// </summary>
        public ProjectForm()
        {
            // InitializeComponent must run first. Its Part1 creates every control and the
            // components container, and the two wiring methods attach handlers to those controls,
            // so calling them earlier would meet null fields.
            InitializeComponent();
            // As partial void methods, these have no effect unless another part of ProjectForm
            // implements them. Any implementation runs only after all six InitializeComponent
            // parts have finished.
            WireCatalogControls();
            WireOrdersControls();
        }

        /// <summary>
        /// Подключает обработчики элементов экрана каталога, созданных в InitializeComponentPart1/Part4 без подписок.
        /// </summary>
        partial void WireCatalogControls();

        /// <summary>
        /// Подключает обработчики элементов заказов, клиентов и поставщиков, созданных без подписок.
        /// </summary>
        partial void WireOrdersControls();

        /// <summary>
        /// Creates the controls (Part1), configures them in the order the designer wrote them (Parts 2..6).
        /// </summary>
        private void InitializeComponent()
        {
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }

        /// <summary>
        /// Освобождает компоненты формы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null if Dispose runs before Part1 has assigned it. disposing is false
            // on the finalizer path, where other managed objects must not be touched.
            if (disposing && (components != null))
            {
                // Releases the objects created with this container: DotNetBarStyleManager,
                // MainFormTooltipEx, MainFormTooltip, UndoTimer and
                // CurrentClientOrderContentContext.
                components.Dispose();
            }
            // base.Dispose must still be called on both paths. In Windows Forms, disposing a
            // control also disposes the controls in its Controls collection, which covers the
            // ribbon, panels and grids not registered in components.
            base.Dispose(disposing);
        }

        #endregion
    }
}
