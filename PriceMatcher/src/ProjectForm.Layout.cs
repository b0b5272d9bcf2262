// ProjectForm designer parts 1 and 4, which were missing: Part1 creates every control and lays out the areas the
// other parts never configure (ribbon, backstage, catalog screen); Part4 sits between Part3 and Part5.
namespace PriceMatcher
{
    public partial class ProjectForm
    {
        /// <summary>
        /// Creates every control and component, suspends layouts, and lays out the ribbon, the backstage and the
        /// catalog screen.
        /// </summary>
        private void InitializeComponentPart1()
        {
            this.components = new System.ComponentModel.Container();
            this.MainRibbon = new DevComponents.DotNetBar.RibbonControl();
            this.ApplicationButton = new DevComponents.DotNetBar.ApplicationButton();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.ReloginButton = new DevComponents.DotNetBar.ButtonItem();
            this.AdminButton = new DevComponents.DotNetBar.ButtonItem();
            this.OptionsButton = new DevComponents.DotNetBar.ButtonItem();
            this.ExitButton = new DevComponents.DotNetBar.ButtonItem();
            this.CatalogTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.OrdersTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.ClientsTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.DealersTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.CatalogTab = new DevComponents.DotNetBar.RibbonPanel();
            this.OrdersTab = new DevComponents.DotNetBar.RibbonPanel();
            this.ClientsTab = new DevComponents.DotNetBar.RibbonPanel();
            this.DealersTab = new DevComponents.DotNetBar.RibbonPanel();
            this.UnprocessedContext = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.UnusedContext = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup1 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup2 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.Backstage = new DevComponents.DotNetBar.SuperTabControl();
            this.HelpTab = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.HelpTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.LogoBox = new System.Windows.Forms.PictureBox();
            this.AboutLabel = new System.Windows.Forms.Label();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.DotNetBarStyleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.MainFormTooltipEx = new DevComponents.DotNetBar.SuperTooltip(this.components);
            this.MainFormTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.DatasetProjectOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.UndoTimer = new System.Windows.Forms.Timer(this.components);
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.MainStatusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.MainStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.RecordsCountPanel = new System.Windows.Forms.Panel();
            this.CatalogPanel = new System.Windows.Forms.Panel();
            this.OrdersPanel = new System.Windows.Forms.Panel();
            this.ClientsPanel = new System.Windows.Forms.Panel();
            this.DealersPanel = new System.Windows.Forms.Panel();
            this.RecordsCountLabel = new System.Windows.Forms.Label();
            this.CatalogLinksBar = new DevComponents.DotNetBar.RibbonBar();
            this.CatalogPricesBar = new DevComponents.DotNetBar.RibbonBar();
            this.CatalogProcessingBar = new DevComponents.DotNetBar.RibbonBar();
            this.CatalogImportExportBar = new DevComponents.DotNetBar.RibbonBar();
            this.SetLinksButton = new DevComponents.DotNetBar.ButtonItem();
            this.ProposeLinksButton = new DevComponents.DotNetBar.ButtonItem();
            this.CheckLinksButton = new DevComponents.DotNetBar.ButtonItem();
            this.FindDoubleLinksButton = new DevComponents.DotNetBar.ButtonItem();
            this.AutoupdateButton = new DevComponents.DotNetBar.ButtonItem();
            this.AutoupdateByPricesButton = new DevComponents.DotNetBar.ButtonItem();
            this.AutoupdateByChildsButton = new DevComponents.DotNetBar.ButtonItem();
            this.CommitShelvedButton = new DevComponents.DotNetBar.ButtonItem();
            this.CommitShelvedLastOnlyButton = new DevComponents.DotNetBar.ButtonItem();
            this.CommitShelvedAllButton = new DevComponents.DotNetBar.ButtonItem();
            this.MarkAsProcessedButton = new DevComponents.DotNetBar.ButtonItem();
            this.MarkAsProcessedAllItem = new DevComponents.DotNetBar.ButtonItem();
            this.MarkAsProcessedItem = new DevComponents.DotNetBar.ButtonItem();
            this.MarkAsUnmodifiedButton = new DevComponents.DotNetBar.ButtonItem();
            this.UnmodifyAllButton = new DevComponents.DotNetBar.ButtonItem();
            this.UnmodifySelectedButton = new DevComponents.DotNetBar.ButtonItem();
            this.ClearPixButton = new DevComponents.DotNetBar.ButtonItem();
            this.PricesButton = new DevComponents.DotNetBar.ButtonItem();
            this.ImportPricesButton = new DevComponents.DotNetBar.ButtonItem();
            this.ImportCatalogButton = new DevComponents.DotNetBar.ButtonItem();
            this.ExportCatalogButton = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.MainTools = new System.Windows.Forms.ToolStrip();
            this.AddProductButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteProductButton = new System.Windows.Forms.ToolStripButton();
            this.UndoButton = new System.Windows.Forms.ToolStripButton();
            this.CatalogCombosPanel = new System.Windows.Forms.Panel();
            this.ProductsFilterPanel = new System.Windows.Forms.Panel();
            this.BrendsLabel = new System.Windows.Forms.Label();
            this.CategoriesLabel = new System.Windows.Forms.Label();
            this.ProductsFilterLabel = new System.Windows.Forms.Label();
            this.BrendsBox = new System.Windows.Forms.ComboBox();
            this.CategoriesBox = new System.Windows.Forms.ComboBox();
            this.ProductsFilterBox = new System.Windows.Forms.TextBox();
            this.ProductsFilterButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LinkedRecordsContainer = new System.Windows.Forms.SplitContainer();
            this.ProductsBox = new PriceMatcher.Controls.CatalogProductsBox();
            this.PriceTabs = new System.Windows.Forms.TabControl();
            this.BottomTabs = new System.Windows.Forms.TabControl();
            this.SelectedCatalogProductPricesTab = new System.Windows.Forms.TabPage();
            this.LinkedRecordsTab = new System.Windows.Forms.TabPage();
            this.LinkedRecordsGraphTab = new System.Windows.Forms.TabPage();
            this.LinkedRecordsBox = new PriceMatcher.Controls.PriceRecordsBox();
            this.LinkedRecordsGraph = new PriceMatcher.Controls.PriceRecordsChart();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.RetailPricesGroup = new System.Windows.Forms.GroupBox();
            this.CurrentClientOrderContentProductsBox = new PriceMatcher.Controls.CatalogProductsBox();
            this.PricesStatisticsGroup = new System.Windows.Forms.GroupBox();
            this.PriceKindTabs = new System.Windows.Forms.TabControl();
            this.OriginalPriceTab = new System.Windows.Forms.TabPage();
            this.RetailPriceTab = new System.Windows.Forms.TabPage();
            this.AutoupdateCheck = new System.Windows.Forms.CheckBox();
            this.ExtraCheck = new System.Windows.Forms.CheckBox();
            this.CatalogPriceBox = new System.Windows.Forms.TextBox();
            this.ExtraBrendBox = new System.Windows.Forms.TextBox();
            this.MinimumPriceBox = new System.Windows.Forms.TextBox();
            this.AveragePriceBox = new System.Windows.Forms.TextBox();
            this.MaximumPriceBox = new System.Windows.Forms.TextBox();
            this.BasePriceBox = new System.Windows.Forms.TextBox();
            this.CatalogPriceLabel = new System.Windows.Forms.Label();
            this.ExtraBrendLabel = new System.Windows.Forms.Label();
            this.MinimumPriceLabel = new System.Windows.Forms.Label();
            this.AveragePriceLabel = new System.Windows.Forms.Label();
            this.MaximumPriceLabel = new System.Windows.Forms.Label();
            this.CurrentPriceLabel = new System.Windows.Forms.Label();
            this.AverageCompetitorPriceLabel = new System.Windows.Forms.Label();
            this.ExtraBox = new System.Windows.Forms.NumericUpDown();
            this.SetMaximumAsCurrentButton = new System.Windows.Forms.Button();
            this.SetAverageAsCurrentButton = new System.Windows.Forms.Button();
            this.SetMinimumAsCurrentButton = new System.Windows.Forms.Button();
            this.AddToClientOrderGroup = new System.Windows.Forms.GroupBox();
            this.SitesRetailPricesGroup = new System.Windows.Forms.GroupBox();
            this.ClientOrderSiteNumberBox = new System.Windows.Forms.TextBox();
            this.ClientOrderNumberDateBox = new System.Windows.Forms.TextBox();
            this.CreateClientOrderButton = new System.Windows.Forms.Button();
            this.AddToClientOrderButton = new System.Windows.Forms.Button();
            this.ClientOrderNumberSlash2Label = new System.Windows.Forms.Label();
            this.ClientOrderNumberLabel = new System.Windows.Forms.Label();
            this.ClientOrderNumberSlash1Label = new System.Windows.Forms.Label();
            this.ClientOrderNumberBox = new System.Windows.Forms.NumericUpDown();
            this.RetailPrice1Radio = new System.Windows.Forms.RadioButton();
            this.RetailPrice2Radio = new System.Windows.Forms.RadioButton();
            this.RetailPrice3Radio = new System.Windows.Forms.RadioButton();
            this.RetailPriceInformation = new FENVINEX.Components.InformationLabel();
            this.RetailPrice1Box = new System.Windows.Forms.TextBox();
            this.RetailPrice2Box = new System.Windows.Forms.TextBox();
            this.RetailPrice3Box = new System.Windows.Forms.TextBox();
            this.CurrentClientOrderContentTab = new System.Windows.Forms.TabPage();
            this.CurrentClientOrderContentBox = new PriceMatcher.Controls.CatalogProductsBox();
            this.CurrentClientOrderContentContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.убратьИзЗаказаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обновитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CurrentClientOrderContentTools = new System.Windows.Forms.ToolStrip();
            this.DeleteFromClientOrderButton = new System.Windows.Forms.ToolStripButton();
            this.RefreshCurrentClientOrderContentButton = new System.Windows.Forms.ToolStripButton();
            this.UnprocessedTab = new System.Windows.Forms.TabPage();
            this.UnusedTab = new System.Windows.Forms.TabPage();
            this.AutoscanBox = new System.Windows.Forms.ComboBox();
            this.UnprocessedPriceBox = new System.Windows.Forms.ComboBox();
            this.UnprocessedRecordsBox = new PriceMatcher.Controls.PriceRecordsBox();
            this.UnusedRecordsBox = new PriceMatcher.Controls.PriceRecordsBox();
            this.UnprocessedFilterButton = new System.Windows.Forms.Button();
            this.UnusedFilterButton = new System.Windows.Forms.Button();
            this.UnprocessedFilterBox = new System.Windows.Forms.TextBox();
            this.UnusedFilterBox = new System.Windows.Forms.TextBox();
            this.Unprocessed100Check = new System.Windows.Forms.CheckBox();
            this.UnprocessedCountLabel = new System.Windows.Forms.Label();
            this.UnusedCountLabel = new System.Windows.Forms.Label();
            this.UnprocessedInformation = new FENVINEX.Components.InformationLabel();
            this.UnusedInformation = new FENVINEX.Components.InformationLabel();
            this.ClientsOrdersBox = new PriceMatcher.Controls.ClientOrdersBox();
            this.ClientOrderStatusGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ClientOrdersGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.PrintGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ClientOrdersSearchGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ClientOrdersFiltersGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ClientOrdersIntervalGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ClientHistoryButton = new DevComponents.DotNetBar.ButtonX();
            this.NewClientOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.ShowClientOrderContentButton = new DevComponents.DotNetBar.ButtonX();
            this.DeleteClientOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.FindClientOrdersButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderStatusHistoryButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderStatusSetButton = new DevComponents.DotNetBar.ButtonX();
            this.LogisticsOKButton = new DevComponents.DotNetBar.ButtonX();
            this.DispatchNumberOKButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderEMSPaymentButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderEMSButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderWrapperButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderPaymentButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderInventoryButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderBlankButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderPrintButton = new DevComponents.DotNetBar.ButtonX();
            this.RefreshClientOrdersButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrdersRefreshStopButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrdersSearchButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientOrderDateFilterStartBox = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.ClientOrderDateFilterEndBox = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.ClientOrdersMaxCountBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrdersSiteFilterBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrdersCreatorFilterBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrdersSearchKindBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrderStatusBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrdersStatusFilterBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ClientOrdersMaxCountAllItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersMaxCount1000Item = new DevComponents.Editors.ComboItem();
            this.ClientOrdersMaxCount500Item = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByNameItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByPhoneItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByEmailItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchBySumItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByNumberItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByClientIdItem = new DevComponents.Editors.ComboItem();
            this.ClientOrdersSearchByDispatchNumberItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusCreatedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusConfirmedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusCancelledItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusPayedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusObtainedByClientItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusReturnedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusPrepayWaitItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusAnswerWaitItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusSentItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusReminderItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusProcessingItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusTransferredToShippingCompanyItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterNoneItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterCreatedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterConfirmedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterCancelledItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterPayedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterObtainedByClientItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterReturnedItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterPrepayWaitItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterAnswerWaitItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterSentItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterReminderItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterProcessingItem = new DevComponents.Editors.ComboItem();
            this.ClientOrderStatusFilterTransferredToShippingCompanyItem = new DevComponents.Editors.ComboItem();
            this.NoClientOrderLetterCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.LogisticsBox = new DevComponents.Editors.DoubleInput();
            this.DispatchNumberBox = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.ClientOrdersRefreshProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.ClientOrdersSearchBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ClientOrdersSearchPhoneBox = new PriceMatcher.Controls.PhoneBox();
            this.ClientOrdersStatusFilterLabel = new DevComponents.DotNetBar.LabelX();
            this.ClientOrdersCreatorFilterLabel = new DevComponents.DotNetBar.LabelX();
            this.ClientOrdersSiteFilterLabel = new DevComponents.DotNetBar.LabelX();
            this.ClientOrdersMaxCountLabel = new DevComponents.DotNetBar.LabelX();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.ClientsBox = new FENVINEX.Components.SortableListView();
            this.ClientNameColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientLastNameColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientFatherNameColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientZipCodeColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientCountryColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientRegionColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientCityColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientMetroColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientAddressColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientPhoneColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientMobilePhoneColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientEmailColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientSubscribeColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientDiscountColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientCommentColumn = new System.Windows.Forms.ColumnHeader();
            this.ClientsActionsGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.EditClientButton = new DevComponents.DotNetBar.ButtonX();
            this.NewClientButton = new DevComponents.DotNetBar.ButtonX();
            this.RefreshClientsButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientsRefreshStopButton = new DevComponents.DotNetBar.ButtonX();
            this.ClientsRefreshProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.DistributorOrdersSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.DistributorOrdersBox = new FENVINEX.Components.SortableListView();
            this.DistributorOrderApprovedColumn = new System.Windows.Forms.ColumnHeader();
            this.DistributorOrderDateColumn = new System.Windows.Forms.ColumnHeader();
            this.DistributorOrderCodeColumn = new System.Windows.Forms.ColumnHeader();
            this.DistributorOrderCommentColumn = new System.Windows.Forms.ColumnHeader();
            this.DistributorOrderPurchasedPercentColumn = new System.Windows.Forms.ColumnHeader();
            this.DistributorOrderDateFilterEndBox = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.DistributorOrderDateFilterStartBox = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.NewDealerOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.DeleteDealerOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.OpenDealerOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.PrintDealerOrderButton = new DevComponents.DotNetBar.ButtonX();
            this.SendMail = new DevComponents.DotNetBar.ButtonX();
            this.btnBalanceJournal = new DevComponents.DotNetBar.ButtonX();
            this.DistributorsDictionaryButton = new DevComponents.DotNetBar.ButtonX();
            this.RefreshDistributorOrdersButton = new DevComponents.DotNetBar.ButtonX();
            this.DistributorOrdersRefreshStopButton = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DealersOrdersGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DistributorsDictionaryGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DistributorOrdersIntervalGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DistributorOrdersRefreshProgress = new DevComponents.DotNetBar.Controls.CircularProgress();

            this.CatalogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductsBox)).BeginInit();
            this.CatalogCombosPanel.SuspendLayout();
            this.ProductsFilterPanel.SuspendLayout();
            this.MainTools.SuspendLayout();
            this.PriceTabs.SuspendLayout();
            this.SelectedCatalogProductPricesTab.SuspendLayout();
            this.LinkedRecordsContainer.Panel1.SuspendLayout();
            this.LinkedRecordsContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedRecordsContainer)).BeginInit();
            this.LinkedRecordsContainer.SuspendLayout();
            this.BottomTabs.SuspendLayout();
            this.LinkedRecordsGraphTab.SuspendLayout();
            this.CurrentClientOrderContentTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentClientOrderContentBox)).BeginInit();
            this.CurrentClientOrderContentContext.SuspendLayout();
            this.CurrentClientOrderContentTools.SuspendLayout();
            this.PricesStatisticsGroup.SuspendLayout();
            this.PriceKindTabs.SuspendLayout();
            this.OriginalPriceTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraBox)).BeginInit();
            this.RetailPriceTab.SuspendLayout();
            this.AddToClientOrderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderNumberBox)).BeginInit();
            this.SitesRetailPricesGroup.SuspendLayout();
            this.UnprocessedTab.SuspendLayout();
            this.UnusedTab.SuspendLayout();
            this.MainStatus.SuspendLayout();
            this.RecordsCountPanel.SuspendLayout();
            this.OrdersPanel.SuspendLayout();
            this.ClientsPanel.SuspendLayout();
            this.DealersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderDateFilterStartBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientOrderDateFilterEndBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistributorOrderDateFilterEndBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistributorOrderDateFilterStartBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Backstage)).BeginInit();
            this.Backstage.SuspendLayout();
            this.HelpTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.RetailPricesGroup.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentClientOrderContentProductsBox)).BeginInit();
            this.MainRibbon.SuspendLayout();
            this.CatalogTab.SuspendLayout();
            this.DealersTab.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.DealersOrdersGroup.SuspendLayout();
            this.DistributorsDictionaryGroup.SuspendLayout();
            this.DistributorOrdersIntervalGroup.SuspendLayout();
            this.OrdersTab.SuspendLayout();
            this.ClientOrderStatusGroup.SuspendLayout();
            this.ClientOrdersGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogisticsBox)).BeginInit();
            this.PrintGroup.SuspendLayout();
            this.ClientOrdersSearchGroup.SuspendLayout();
            this.ClientOrdersFiltersGroup.SuspendLayout();
            this.ClientOrdersIntervalGroup.SuspendLayout();
            this.ClientsTab.SuspendLayout();
            this.ClientsActionsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainRibbon
            // 
            this.MainRibbon.Controls.Add(this.CatalogTab);
            this.MainRibbon.Controls.Add(this.OrdersTab);
            this.MainRibbon.Controls.Add(this.ClientsTab);
            this.MainRibbon.Controls.Add(this.DealersTab);
            this.MainRibbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainRibbon.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ApplicationButton,
            this.CatalogTabItem,
            this.OrdersTabItem,
            this.ClientsTabItem,
            this.DealersTabItem});
            this.MainRibbon.Location = new System.Drawing.Point(5, 1);
            this.MainRibbon.Name = "MainRibbon";
            this.MainRibbon.Size = new System.Drawing.Size(1014, 154);
            this.MainRibbon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MainRibbon.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
            this.UnprocessedContext,
            this.UnusedContext});
            this.MainRibbon.TabIndex = 0;
            this.MainRibbon.SelectedRibbonTabChanged += new System.EventHandler(this.MainRibbon_SelectedRibbonTabChanged);
            this.ReloginButton.Click += new System.EventHandler(this.ReloginButton_Click);
            this.AdminButton.Click += new System.EventHandler(this.AdminButton_Click);
            this.OptionsButton.Click += new System.EventHandler(this.OptionsButton_Click);
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // CatalogTab
            // 
            this.CatalogTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.CatalogTab.Controls.Add(this.CatalogImportExportBar);
            this.CatalogTab.Controls.Add(this.CatalogProcessingBar);
            this.CatalogTab.Controls.Add(this.CatalogPricesBar);
            this.CatalogTab.Controls.Add(this.CatalogLinksBar);
            this.CatalogTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CatalogTab.Location = new System.Drawing.Point(0, 55);
            this.CatalogTab.Name = "CatalogTab";
            this.CatalogTab.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.CatalogTab.Size = new System.Drawing.Size(1014, 96);
            this.CatalogTab.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CatalogTab.TabIndex = 1;
            // 
            // Backstage
            // 
            this.Backstage.Controls.Add(this.HelpTab);
            this.Backstage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Backstage.Location = new System.Drawing.Point(5, 155);
            this.Backstage.Name = "Backstage";
            this.Backstage.Size = new System.Drawing.Size(1014, 328);
            this.Backstage.TabIndex = 5;
            this.Backstage.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.HelpTabItem,
            this.ReloginButton,
            this.AdminButton,
            this.OptionsButton,
            this.ExitButton});
            this.Backstage.Visible = false;
            // 
            // HelpTabItem
            // 
            this.HelpTabItem.AttachedControl = this.HelpTab;
            this.HelpTabItem.Name = "HelpTabItem";
            this.HelpTabItem.Text = "Справка";
            // 
            // HelpTab
            // 
            this.HelpTab.Controls.Add(this.AboutLabel);
            this.HelpTab.Controls.Add(this.LogoBox);
            this.HelpTab.Name = "HelpTab";
            this.HelpTab.Padding = new System.Windows.Forms.Padding(12);
            this.HelpTab.Text = "Справка";
            // 
            // LogoBox
            // 
            this.LogoBox.Image = global::PriceMatcher.Properties.Resources.pricematcher;
            this.LogoBox.Location = new System.Drawing.Point(12, 12);
            this.LogoBox.Name = "LogoBox";
            this.LogoBox.Size = new System.Drawing.Size(128, 128);
            this.LogoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoBox.TabIndex = 0;
            this.LogoBox.TabStop = false;
            // 
            // AboutLabel
            // 
            this.AboutLabel.Location = new System.Drawing.Point(152, 12);
            this.AboutLabel.Name = "AboutLabel";
            this.AboutLabel.Size = new System.Drawing.Size(500, 128);
            this.AboutLabel.TabIndex = 1;
            this.AboutLabel.Text = global::PriceMatcher.Properties.Resources.PM_ABOUT_TITLE;
            // 
            // dockSite1..4
            // 
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 0);
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 0);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(0, 0);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(0, 0);
            // 
            // CatalogPanel
            // 
            this.CatalogPanel.Controls.Add(this.splitContainer1);
            this.CatalogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CatalogPanel.Location = new System.Drawing.Point(5, 155);
            this.CatalogPanel.MinimumSize = new System.Drawing.Size(1016, 328);
            this.CatalogPanel.Name = "CatalogPanel";
            this.CatalogPanel.Size = new System.Drawing.Size(1016, 328);
            this.CatalogPanel.TabIndex = 1;
            // 
            // MainTools
            // 
            this.MainTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddProductButton,
            this.DeleteProductButton,
            this.UndoButton});
            this.MainTools.Name = "MainTools";
            this.MainTools.TabIndex = 0;
            this.AddProductButton.Image = global::PriceMatcher.Properties.Resources.plus_16x16_metro;
            this.AddProductButton.Name = "AddProductButton";
            this.AddProductButton.Text = "Добавить позицию";
            this.AddProductButton.ToolTipText = "Добавить позицию в каталог";
            this.DeleteProductButton.Image = global::PriceMatcher.Properties.Resources.minus_16x16_metro;
            this.DeleteProductButton.Name = "DeleteProductButton";
            this.DeleteProductButton.Text = "Удалить позицию";
            this.DeleteProductButton.ToolTipText = "Удалить выбранные позиции каталога";
            this.UndoButton.Enabled = false;
            this.UndoButton.Image = global::PriceMatcher.Properties.Resources.undo_16x16;
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Text = "Отменить";
            this.UndoButton.ToolTipText = "Отменить последнее действие в каталоге";
            // 
            // CatalogCombosPanel
            // 
            this.CatalogCombosPanel.Controls.Add(this.BrendsLabel);
            this.CatalogCombosPanel.Controls.Add(this.BrendsBox);
            this.CatalogCombosPanel.Controls.Add(this.CategoriesLabel);
            this.CatalogCombosPanel.Controls.Add(this.CategoriesBox);
            this.CatalogCombosPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CatalogCombosPanel.Name = "CatalogCombosPanel";
            this.CatalogCombosPanel.Size = new System.Drawing.Size(447, 52);
            this.CatalogCombosPanel.TabIndex = 1;
            this.BrendsLabel.AutoSize = true;
            this.BrendsLabel.Location = new System.Drawing.Point(3, 7);
            this.BrendsLabel.Name = "BrendsLabel";
            this.BrendsLabel.Text = "Бренд:";
            this.BrendsBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BrendsBox.Location = new System.Drawing.Point(75, 3);
            this.BrendsBox.Name = "BrendsBox";
            this.BrendsBox.Size = new System.Drawing.Size(364, 21);
            this.BrendsBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.BrendsBox.TabIndex = 0;
            this.CategoriesLabel.AutoSize = true;
            this.CategoriesLabel.Location = new System.Drawing.Point(3, 31);
            this.CategoriesLabel.Name = "CategoriesLabel";
            this.CategoriesLabel.Text = "Категория:";
            this.CategoriesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoriesBox.Location = new System.Drawing.Point(75, 27);
            this.CategoriesBox.Name = "CategoriesBox";
            this.CategoriesBox.Size = new System.Drawing.Size(364, 21);
            this.CategoriesBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CategoriesBox.TabIndex = 1;
            // 
            // ProductsFilterPanel
            // 
            this.ProductsFilterPanel.Controls.Add(this.ProductsFilterLabel);
            this.ProductsFilterPanel.Controls.Add(this.ProductsFilterBox);
            this.ProductsFilterPanel.Controls.Add(this.ProductsFilterButton);
            this.ProductsFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProductsFilterPanel.Name = "ProductsFilterPanel";
            this.ProductsFilterPanel.Size = new System.Drawing.Size(447, 27);
            this.ProductsFilterPanel.TabIndex = 2;
            this.ProductsFilterLabel.AutoSize = true;
            this.ProductsFilterLabel.Location = new System.Drawing.Point(3, 7);
            this.ProductsFilterLabel.Name = "ProductsFilterLabel";
            this.ProductsFilterLabel.Text = "Фильтр:";
            this.ProductsFilterBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProductsFilterBox.Location = new System.Drawing.Point(75, 4);
            this.ProductsFilterBox.Name = "ProductsFilterBox";
            this.ProductsFilterBox.Size = new System.Drawing.Size(298, 20);
            this.ProductsFilterBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ProductsFilterBox.TabIndex = 0;
            this.ProductsFilterButton.Location = new System.Drawing.Point(379, 3);
            this.ProductsFilterButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ProductsFilterButton.Name = "ProductsFilterButton";
            this.ProductsFilterButton.Size = new System.Drawing.Size(60, 22);
            this.ProductsFilterButton.Text = "Найти";
            this.ProductsFilterButton.TabIndex = 1;
            this.ProductsFilterButton.UseVisualStyleBackColor = true;
            // 
            // splitContainer1: catalog (tools, brand and category, filter, grid) on the left, prices and supplier positions on the right
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.ProductsBox);
            this.splitContainer1.Panel1.Controls.Add(this.ProductsFilterPanel);
            this.splitContainer1.Panel1.Controls.Add(this.CatalogCombosPanel);
            this.splitContainer1.Panel1.Controls.Add(this.MainTools);
            this.splitContainer1.Panel2.Controls.Add(this.PriceTabs);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 328);
            this.splitContainer1.SplitterDistance = 447;
            this.splitContainer1.TabIndex = 3;
            // 
            // ProductsBox
            // 
            this.ProductsBox.AllowUserToAddRows = false;
            this.ProductsBox.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ProductsBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProductsBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProductsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductsBox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ProductsBox.Name = "ProductsBox";
            this.ProductsBox.RowHeadersVisible = false;
            this.ProductsBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProductsBox.TabIndex = 0;
            this.ProductsBox.SelectionChanged += (sender, e) => RefreshSelectedProduct();
            // 
            // PriceTabs
            // 
            this.PriceTabs.Controls.Add(this.SelectedCatalogProductPricesTab);
            this.PriceTabs.Controls.Add(this.UnprocessedTab);
            this.PriceTabs.Controls.Add(this.UnusedTab);
            this.PriceTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PriceTabs.Name = "PriceTabs";
            this.PriceTabs.SelectedIndex = 0;
            this.PriceTabs.TabIndex = 0;
            // 
            // SelectedCatalogProductPricesTab
            // 
            this.SelectedCatalogProductPricesTab.Controls.Add(this.LinkedRecordsContainer);
            this.SelectedCatalogProductPricesTab.Name = "SelectedCatalogProductPricesTab";
            this.SelectedCatalogProductPricesTab.Padding = new System.Windows.Forms.Padding(3);
            this.SelectedCatalogProductPricesTab.TabIndex = 0;
            this.SelectedCatalogProductPricesTab.Text = "Выбранная позиция каталога";
            this.SelectedCatalogProductPricesTab.UseVisualStyleBackColor = true;
            // 
            // LinkedRecordsContainer: price statistics above, linked supplier positions below
            // 
            this.LinkedRecordsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkedRecordsContainer.Name = "LinkedRecordsContainer";
            this.LinkedRecordsContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LinkedRecordsContainer.Panel1.Controls.Add(this.PricesStatisticsGroup);
            this.LinkedRecordsContainer.Panel2.Controls.Add(this.BottomTabs);
            this.LinkedRecordsContainer.Size = new System.Drawing.Size(557, 309);
            this.LinkedRecordsContainer.SplitterDistance = 184;
            this.LinkedRecordsContainer.TabIndex = 0;
            // 
            // BottomTabs
            // 
            this.BottomTabs.Controls.Add(this.LinkedRecordsTab);
            this.BottomTabs.Controls.Add(this.LinkedRecordsGraphTab);
            this.BottomTabs.Controls.Add(this.CurrentClientOrderContentTab);
            this.BottomTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomTabs.Name = "BottomTabs";
            this.BottomTabs.SelectedIndex = 0;
            this.BottomTabs.TabIndex = 0;
            // 
            // LinkedRecordsTab
            // 
            this.LinkedRecordsTab.Controls.Add(this.LinkedRecordsBox);
            this.LinkedRecordsTab.Name = "LinkedRecordsTab";
            this.LinkedRecordsTab.Padding = new System.Windows.Forms.Padding(3);
            this.LinkedRecordsTab.TabIndex = 0;
            this.LinkedRecordsTab.Text = "Сопоставленные позиции";
            this.LinkedRecordsTab.UseVisualStyleBackColor = true;
            this.LinkedRecordsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LinkedRecordsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkedRecordsBox.FullRowSelect = true;
            this.LinkedRecordsBox.GridLines = true;
            this.LinkedRecordsBox.HideSelection = false;
            this.LinkedRecordsBox.Name = "LinkedRecordsBox";
            this.LinkedRecordsBox.TabIndex = 0;
            this.LinkedRecordsBox.UseCompatibleStateImageBehavior = false;
            this.LinkedRecordsBox.View = System.Windows.Forms.View.Details;
            // 
            // LinkedRecordsGraphTab
            // 
            this.LinkedRecordsGraphTab.Controls.Add(this.LinkedRecordsGraph);
            this.LinkedRecordsGraphTab.Name = "LinkedRecordsGraphTab";
            this.LinkedRecordsGraphTab.Padding = new System.Windows.Forms.Padding(3);
            this.LinkedRecordsGraphTab.TabIndex = 2;
            this.LinkedRecordsGraphTab.Text = "График цен";
            this.LinkedRecordsGraphTab.UseVisualStyleBackColor = true;
            this.LinkedRecordsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OriginalPriceTab.Controls.Add(this.AverageCompetitorPriceLabel);
            // 
            // Items and controls the designer left over and nothing shows: tabControl1 (tabPage2, RetailPricesGroup,
            // CurrentClientOrderContentProductsBox), the second pair of contextual groups, buttonItem2/3, columnHeader1..14,
            // controlContainerItem1. They are created so that the designer code that configures them runs.
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Visible = false;
            this.tabPage2.Controls.Add(this.RetailPricesGroup);
            this.tabPage2.Controls.Add(this.CurrentClientOrderContentProductsBox);
            this.tabPage2.Name = "tabPage2";
            this.RetailPricesGroup.Name = "RetailPricesGroup";
            this.CurrentClientOrderContentProductsBox.Name = "CurrentClientOrderContentProductsBox";
        }

        /// <summary>
        /// Rest of ClientOrdersSearchKindBox (search kinds in the order of ClientOrderSearchType from ByClientName),
        /// the bars of the «Каталог» ribbon tab and the start of ExportCatalogButton.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.ClientOrdersSearchKindBox.DisplayMember = "Text";
            this.ClientOrdersSearchKindBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ClientOrdersSearchKindBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClientOrdersSearchKindBox.FormattingEnabled = true;
            this.ClientOrdersSearchKindBox.ItemHeight = 14;
            this.ClientOrdersSearchKindBox.Items.AddRange(new object[] {
            this.ClientOrdersSearchByNameItem,
            this.ClientOrdersSearchByPhoneItem,
            this.ClientOrdersSearchByEmailItem,
            this.ClientOrdersSearchBySumItem,
            this.ClientOrdersSearchByNumberItem,
            this.ClientOrdersSearchByClientIdItem,
            this.ClientOrdersSearchByDispatchNumberItem});
            this.ClientOrdersSearchKindBox.Location = new System.Drawing.Point(3, 0);
            this.ClientOrdersSearchKindBox.Name = "ClientOrdersSearchKindBox";
            this.ClientOrdersSearchKindBox.Size = new System.Drawing.Size(135, 20);
            this.ClientOrdersSearchKindBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ClientOrdersSearchKindBox.TabIndex = 0;
            this.ClientOrdersSearchByNameItem.Text = "По имени клиента";
            this.ClientOrdersSearchByPhoneItem.Text = "По телефону";
            this.ClientOrdersSearchByEmailItem.Text = "По e-mail";
            this.ClientOrdersSearchBySumItem.Text = "По сумме заказа";
            this.ClientOrdersSearchByNumberItem.Text = "По номеру заказа";
            this.ClientOrdersSearchByClientIdItem.Text = "По коду клиента";
            this.ClientOrdersSearchByDispatchNumberItem.Text = "По номеру отправления";
            // 
            // CatalogLinksBar
            // 
            this.CatalogLinksBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.CatalogLinksBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CatalogLinksBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SetLinksButton,
            this.ProposeLinksButton,
            this.CheckLinksButton,
            this.FindDoubleLinksButton});
            this.CatalogLinksBar.Name = "CatalogLinksBar";
            this.CatalogLinksBar.Size = new System.Drawing.Size(280, 93);
            this.CatalogLinksBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CatalogLinksBar.TabIndex = 0;
            this.CatalogLinksBar.Text = "Сопоставление";
            // 
            // CatalogPricesBar
            // 
            this.CatalogPricesBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.CatalogPricesBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CatalogPricesBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PricesButton,
            this.ImportPricesButton,
            this.AutoupdateButton,
            this.CommitShelvedButton});
            this.CatalogPricesBar.Name = "CatalogPricesBar";
            this.CatalogPricesBar.Size = new System.Drawing.Size(320, 93);
            this.CatalogPricesBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CatalogPricesBar.TabIndex = 1;
            this.CatalogPricesBar.Text = "Цены";
            this.PricesButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.PricesButton.Image = global::PriceMatcher.Properties.Resources.price_26x26_metro;
            this.PricesButton.Name = "PricesButton";
            this.PricesButton.Text = "Прайс-листы";
            this.ImportPricesButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ImportPricesButton.Image = global::PriceMatcher.Properties.Resources.price2catalog_26x26_metro;
            this.ImportPricesButton.Name = "ImportPricesButton";
            this.ImportPricesButton.Text = "Загрузить прайс-листы";
            // 
            // CatalogProcessingBar
            // 
            this.CatalogProcessingBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.CatalogProcessingBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CatalogProcessingBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MarkAsProcessedButton,
            this.MarkAsUnmodifiedButton,
            this.ClearPixButton});
            this.CatalogProcessingBar.Name = "CatalogProcessingBar";
            this.CatalogProcessingBar.Size = new System.Drawing.Size(290, 93);
            this.CatalogProcessingBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CatalogProcessingBar.TabIndex = 2;
            this.CatalogProcessingBar.Text = "Отметки";
            // 
            // CatalogImportExportBar
            // 
            this.CatalogImportExportBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.CatalogImportExportBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CatalogImportExportBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportCatalogButton,
            this.ExportCatalogButton});
            this.CatalogImportExportBar.Name = "CatalogImportExportBar";
            this.CatalogImportExportBar.Size = new System.Drawing.Size(130, 93);
            this.CatalogImportExportBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CatalogImportExportBar.TabIndex = 3;
            this.CatalogImportExportBar.Text = "Каталог";
            this.ImportCatalogButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ImportCatalogButton.Image = global::PriceMatcher.Properties.Resources.catalog_import_26x26_metro;
            this.ImportCatalogButton.Name = "ImportCatalogButton";
            this.ImportCatalogButton.Text = "Загрузить каталог";
            // 
            // ExportCatalogButton
            // 
            this.ExportCatalogButton.Image = global::PriceMatcher.Properties.Resources.catalog_export_26x26_metro;
        }
    }
}
