using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using PriceMatcher.Controls;

namespace PriceMatcher
{
    /// <summary>
    /// Defines the form of autoupdate operation results
    /// </summary>
    public partial class AutoupdateByPricesDialog : RestorableForm
    {
        /// <summary>
        /// Associated base
        /// </summary>
        Project _project;

        /// <summary>
        /// Products for proposal
        /// </summary>
        INamedHierarchy<CatalogProduct> _productsHierarchy;

        /// <summary>
        /// Proposed prices by products
        /// </summary>
        Dictionary<Guid, double> _proposedPrices;

        /// <summary>
        /// Statistics for products
        /// </summary>
        Dictionary<Guid, PricesStatistics> _statistics;

        /// <summary>
        /// All points of sales
        /// </summary>
        INamedHierarchy<PointOfSale> _pointsOfSales;

        /// <summary>
        /// Plain collection of products to display
        /// </summary>
        List<CatalogProduct> _productsPlain;

        /// <summary>
        /// Signals that the program is building a catalog
        /// </summary>
        bool _programBuild;

        /// <summary>
        /// Indicates that the dialog information was processed when first shown
        /// </summary>
        bool _dialogShown;

        /// <summary>
        /// Tells true if the user should shelve updated products
        /// </summary>
        bool _hasShelved;

        /// <summary>
        /// Constructs the object
        /// </summary>
        /// <param name="matcher">Associated base</param>
        /// <param name="productsHierarchy">Contolled products to view</param>
        public AutoupdateByPricesDialog(Project matcher, INamedHierarchy<CatalogProduct> productsHierarchy)
        {
            _project=matcher;
            _productsHierarchy=productsHierarchy;
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the object
        /// </summary>
        private void Initialize()
        {
            _hasShelved=false;
            _proposedPrices=new Dictionary<Guid, double>();
            _statistics=new Dictionary<Guid, PricesStatistics>();
            // Initialize runs on Load, before Shown builds the proposals. The dictionaries must
            // exist by then.
            ResultsBox.Initialize(_project, false, false, false, false, false, false);
            LinkedRecordsBox.Initialize(_project, PriceRecordsDisplayedContents.All);
        }

        /// <summary>
        /// Processes actions when the dialog is shown first
        /// </summary>
        private void ProcessDialogShown()
        {
            Cursor=Cursors.WaitCursor;
            try
            {
                // Prepare for building the catalog
                Dictionary<Guid, string> categoriesNames=new Dictionary<Guid, string>();
                Dictionary<Guid, string> brendsNames=new Dictionary<Guid, string>();
                // Price record indexes of Disabled special dealers are passed as exceptions to the
                // statistics.
                Dictionary<int, bool> indexesExceptions=_project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Disabled);
                // The point of sale under Guid.Empty is what gets passed as stopsale.
                PointOfSale stopsale=_project.GetPointOfSale(Guid.Empty);
                INamedHierarchy<Dealer> dealers=_project.GetAllDealers(true);

                // Get statistics over all controled products
                List<Guid> forStatistics = new List<Guid>();
                foreach (CatalogProduct product in _productsHierarchy)
                {
                    if(!categoriesNames.ContainsKey(product.CategoryId))
                        categoriesNames.Add(product.CategoryId, _project.GetCategoryName(product.CategoryId));
                    if(!brendsNames.ContainsKey(product.BrendId))
                        brendsNames.Add(product.BrendId, _project.GetBrend(product.BrendId).Name);
                    // The product is enumerated as its own hierarchy of linked products.
                    // Statistics and proposals are collected for the linked products only, not for
                    // the top product.
                    INamedHierarchy<CatalogProduct> productLinks=product;
                    if(productLinks!=null)
                    {
                        foreach(CatalogProduct linkedProduct in productLinks)
                        {
                            bool processBrend=linkedProduct.BrendId!=product.BrendId;
                            // Linked products are expected to share the top product's brand. The
                            // brand lookup below runs only if they differ.
                            Assert.FailIf(processBrend);
                            if(!categoriesNames.ContainsKey(linkedProduct.CategoryId))
                                categoriesNames.Add(linkedProduct.CategoryId, _project.GetCategoryName(linkedProduct.CategoryId));
                            if(processBrend)
                                if(!brendsNames.ContainsKey(linkedProduct.BrendId))
                                    brendsNames.Add(linkedProduct.BrendId, _project.GetBrend(linkedProduct.BrendId).Name);
                            forStatistics.Add(linkedProduct.Id);
                            if (!linkedProduct.Autoupdate)
                                _proposedPrices.Add(linkedProduct.Id, linkedProduct.BasePrice);
                        }
                    }
                }
                _statistics=_project.CalculateDealersStatistics(forStatistics.ToArray(), indexesExceptions, stopsale, dealers);
                // Products with Autoupdate off were added first with their own base price, so the
                // statistics average fills in only the rest.
                foreach(Guid productId in _statistics.Keys)
                    if(!_proposedPrices.ContainsKey(productId))
                        _proposedPrices.Add(productId, _statistics[productId].Avg);

                // Fill results box
                INamedHierarchy<CatalogProduct> products=
                    ResultsBox.SetCatalogProducts(_productsHierarchy, brendsNames, categoriesNames);
                // Grid row indexes map into this list, so it must keep the order the grid
                // returned.
                _productsPlain=new List<CatalogProduct>(products.ItemsCount);
                for(int i=0;i<products.ItemsCount;i++)
                    _productsPlain.Add(products.GetItemByPosition(i));

                // Prepare some common values
                _pointsOfSales=null;
                try
                {
                    _pointsOfSales=_project.GetAllPointsOfSales(false);
                }
                catch(WebResponseException exc)
                {
                    Dialogs.ShowError(this, exc.Message);
                    // The remaining setup is skipped, but the finally block still resets the
                    // cursor and sets _dialogShown.
                    return;
                }
                // Only as many retail labels are shown as there are points of sale, and never more
                // than three.
                RetailPrice1Label.Visible=_pointsOfSales.ItemsCount>0;
                RetailPrice2Label.Visible=_pointsOfSales.ItemsCount>1;
                RetailPrice3Label.Visible=_pointsOfSales.ItemsCount>2;
            }
            finally
            {
                // These run in finally so the cursor is restored and the flag is raised even on
                // early return or exception. Selection events before this point are ignored.
                Cursor=Cursors.Default;

                // Last thing: mark dialog as shown
                _dialogShown=true;
            }
        }

        /// <summary>
        /// Processes actions when a product is changed
        /// </summary>
        private void ProcessProductChange()
        {
            // Ignore attempts to process product change when the dialog is not shown
            if(!_dialogShown)
                return;

            // Get product, check it
            CatalogProduct product=
                ResultsBox.SelectedRows.Count==0 ? null : _productsPlain[ResultsBox.SelectedRows[0].Index];
            // The panel is shown only for a selected product that has a ParentArticle.
            bool hasNoParent=product==null || string.IsNullOrEmpty(product.ParentArticle);
            if(product==null || hasNoParent)
                InvisiblePanel.Visible=false;
            else
            {
                // Get links and calculate statistics on their prices
                LinkedRecordsBox.Items.Clear();
                // The list is cleared before SetLinks. Its count decides whether min, average and
                // max are shown at all.
                LinkedRecordsBox.SetLinks(product);
                int itemsCount=LinkedRecordsBox.Items.Count;
                PointOfSale stopsale=_project.GetPointOfSale(Guid.Empty);
                PricesStatistics statistics=_project.CalculateDealersStatistics(product.Id,
                    _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Disabled), stopsale);

                // Write prices
                MinimumPriceBox.Text=itemsCount>0 ?
                    statistics.GetMin(0).ToString(CultureInfo.CurrentUICulture) : string.Empty;
                AveragePriceBox.Text=itemsCount>0 ?
                    statistics.Avg.ToString(CultureInfo.CurrentUICulture) : string.Empty;
                MaximumPriceBox.Text=itemsCount>0 ?
                    statistics.Max.ToString(CultureInfo.CurrentUICulture) : string.Empty;
                // A base price of -1 means there is no current price and is shown as empty.
                CurrentPriceBox.Text=product.BasePrice==-1d ?
                    string.Empty : product.BasePrice.ToString(CultureInfo.CurrentUICulture);

                // Write proposed price
                _programBuild=true;
                // Products absent from the proposals default to -1, which is shown as empty.
                double proposedPrice=
                    _proposedPrices.ContainsKey(product.Id) ? _proposedPrices[product.Id] : -1d;
                // _programBuild is raised around this assignment so ValidateProposedPriceChange
                // accepts the text without parsing it.
                ProposedPriceBox.Text=proposedPrice>=0d && proposedPrice!=double.MaxValue ?
                    proposedPrice.ToString(CultureInfo.CurrentUICulture) : string.Empty;
                _programBuild=false;

                // Calculate and write retail prices
                RebuildRetailPrices(product, proposedPrice);

                // Display panel
                InvisiblePanel.Visible=true;
            }
        }

        /// <summary>
        /// Validates entering to proposed price box
        /// </summary>
        private bool ValidateProposedPriceChange()
        {
            // Ignore if building
            if(_programBuild)
                return true;

            // If enetered value is empty:
            string text=ProposedPriceBox.Text;
            // Reads the first selected grid row, so at least one row must be selected here.
            CatalogProduct product=_productsPlain[ResultsBox.SelectedRows[0].Index];
            // Empty text is accepted only for a product whose base price is negative. Otherwise it
            // falls through, fails to parse and shows the error.
            if(string.IsNullOrEmpty(text))
            {
                // Empty value is accepted for a product without a valid price
                if(product.BasePrice < 0d)
                    return true;
            }

            // Validate the text
            double value;
            // Zero and negative values are rejected along with text that does not parse.
            if(!NumbersProcessing.TryParseDoubleWithAnyPoint(text, CultureInfo.CurrentUICulture, out value) ||
                value<=0d)
            {
                Dialogs.ShowError(this, string.Format(Properties.Resources.PM_CATALOG_RECORD_ERROR_PRICE,
                    ProposedPriceBox.Text));
                // Returning false cancels Validating, so focus stays in the box with the text
                // selected.
                ProposedPriceBox.Focus();
                ProposedPriceBox.SelectAll();
                return false;
            }

            // Rebuild retail prices
            _proposedPrices[product.Id]=value;
            // The proposal is stored first, so the value applied later matches the retail prices
            // shown.
            RebuildRetailPrices(product, value);
            return true;
        }

        /// <summary>
        /// Fills the controls for retail prices
        /// </summary>
        /// <param name="product">Product that retail prices should be calculated for</param>
        /// <param name="proposedPrice">Product's proposed price, maybe set manually</param>
        private void RebuildRetailPrices(CatalogProduct product, double proposedPrice)
        {
            // Get ranges for calculation
            List<RetailRange> ranges=_project.RetailRanges;

            // Process all points that have controls
            for(int i=0;_pointsOfSales!=null && i<_pointsOfSales.ItemsCount && i<3;i++)
            {
                PointOfSale pointOfSale=_pointsOfSales.GetItemByPosition(i);

                // Set labels and controls in use
                Label label=null;
                TextBox retailPrice=null;
                // Only three label and box pairs exist, which is why the loop stops at i<3.
                switch(i)
                {
                    case 0:
                        label=RetailPrice1Label;
                        retailPrice=RetailPrice1Box;
                        break;
                    case 1:
                        label=RetailPrice2Label;
                        retailPrice=RetailPrice2Box;
                        break;
                    case 2:
                        label=RetailPrice3Label;
                        retailPrice=RetailPrice3Box;
                        break;
                }

                // Build point name in control label
                string point=Project.GetCurrencyHumanName(pointOfSale.RetailCurrency);
                string origLabel=label.Text;
                int commaIndex=origLabel.IndexOf(',') + 2;
                int colonIndex=origLabel.IndexOf(':');
                // Everything from the first colon onward is kept, so the label can be rebuilt on
                // every selection. For example, "сайт1, руб.:" becomes name + "," + currency +
                // ":". The label must contain a colon.
                label.Text=pointOfSale.Name + "," + point + origLabel.Substring(colonIndex);

                // Calculate retail price
                string resultingPrice=
                    proposedPrice==double.MaxValue || proposedPrice<0d ?
                    string.Empty :
                    _project.CalculateRetailPriceRounded(product, proposedPrice, pointOfSale, ranges).
                    ToString(CultureInfo.CurrentUICulture);

                // Write the data to control
                retailPrice.Text=resultingPrice;
            }
        }

        /// <summary>
        /// Processes key down event for proposed price input
        /// </summary>
        /// <param name="key">Pressed key</param>
        private void ProcessProposedPriceBoxKeyDown(Keys key)
        {
            // Moving focus away from the proposed price box raises its Validating event, so Enter
            // commits the typed value.
            if(key==Keys.Return)
                LinkedRecordsBox.Focus();
        }

        /// <summary>
        /// Выполняет операции при закрытии диалога принятием пользователем результата автоконтроля цен
        /// </summary>
        private void ApplyAndClose()
        {
            // Корректируем цены
            try
            {
                Cursor=Cursors.WaitCursor;
                AutoupdateProgress.Visible=true;
                AutoupdateProgress.Value=0;
                int current=0;
                // The total counts every proposal, including skipped ones. The counter is
                // incremented before the skip check, so progress still reaches 100.
                int toProcess=_proposedPrices.Keys.Count;

                // Get exceptions
                Dictionary<int, bool> abnormalPricesExceptions=
                    _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.AbnormalPrices);
                // The same exception sets and point of sale are used for the updates, the commit
                // and the restore.
                Dictionary<int, bool> diffPricesCurrenciesExceptions=
                    _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DiffPricesCurrencies);

                // Get points of sale to control empty retail prices
                PointOfSale pointOfSale=_project.GetPointOfSale(Guid.Empty);

                // Assuming the service will not modify any of brends, create the cache for them
                Dictionary<Guid, Brend> brendsCache=new Dictionary<Guid, Brend>();

                // Create place for backup
                Dictionary<Guid, object[]> backup=new Dictionary<Guid, object[]>();

                // Store all updated items here to pass the list to CommitToShowcase
                List<CatalogProduct> updatedProducts=new List<CatalogProduct>();

                foreach(Guid id in _proposedPrices.Keys)
                {
                    // Get proeuct
                    current++;
                    CatalogProduct product=_project.GetCatalogProduct(id);

                    // Check for cases when we should not update a product
                    double price=_proposedPrices[id];
                    // A negative proposal or double.MaxValue means there is no usable proposed
                    // price. The current base price is used instead, and the product is skipped
                    // when that is negative too.
                    if(price<0d || price==double.MaxValue)
                    {
                        if(product.BasePrice<0d)
                            continue;
                        price=product.BasePrice;
                    }

                    // Check whether the price is changed
                    bool toUpdate=product.BasePrice!=price;
                    // A price below the supplier average is marked Wrong. An average of
                    // double.MaxValue never triggers this, and neither does a product without
                    // statistics.
                    CatalogProductState type=_statistics.ContainsKey(id) && price<_statistics[id].Avg &&
                        _statistics[id].Avg != double.MaxValue ?
                        CatalogProductState.Wrong :
                        CatalogProductState.Normal;
                    // Only changed products are committed and restored on timeout. Unchanged ones
                    // still pass through SetCatalogProductBasePrice with toUpdate false.
                    if(toUpdate)
                        updatedProducts.Add(product);

                    // Save the state in the backup
                    backup.Add(product.Id, new object[]{product.BasePrice, product.State, product.UserChanged});

                    // Apply update to the product
                    _project.SetCatalogProductBasePrice(ref product, price, type, toUpdate, ref brendsCache,
                        ThreeState.Undefined, abnormalPricesExceptions, diffPricesCurrenciesExceptions, pointOfSale);

                    // Нормируем позицию прогресса. Чтобы не обновлять лишний раз форму, выполняем операцию только
                    // когда действительно необходимо
                    int progressNow=Convert.ToInt32(Math.Round((double)current/(double)toProcess*100));
                    // The bar is redrawn only when the whole percent changes. For example, 1 of 3
                    // gives Math.Round(33.33) = 33.
                    if(AutoupdateProgress.Value!=progressNow)
                    {
                        AutoupdateProgress.Value=progressNow;
                        AutoupdateProgress.Refresh();
                    }
                }

                // Get plain array of ids for updated products
                List<Guid> productIds=new List<Guid>();
                foreach(CatalogProduct product in updatedProducts)
                    productIds.Add(product.Id);

                // It is time to commit everything to showcase
                try
                {
                    // CommitToShowcase is evaluated before the OR, so it always runs. The OR keeps
                    // a true flag from an earlier commit.
                    _hasShelved=_project.CommitToShowcase(CommitKinds.Catalog, productIds.ToArray(), null, true,
                        null, false, abnormalPricesExceptions, diffPricesCurrenciesExceptions, pointOfSale) || _hasShelved;
                }
                catch(WebResponseTimeoutException exc)
                {
                    try
                    {
                        // We should restore former state to all updated products since it was not shelved successfully
                        for(int i=0;i<updatedProducts.Count;i++)
                        {
                            CatalogProduct product=updatedProducts[i];
                            // The restore loop covers only products whose price changed, since
                            // only those were committed. The casts depend on the backup array
                            // order: base price, then state, then UserChanged, as written before
                            // each update. The same brand cache is reused here.
                            _project.SetCatalogProductBasePrice(ref product, (double)backup[product.Id][0],
                                (CatalogProductState)backup[product.Id][1], (bool)backup[product.Id][2],
                                ref brendsCache, ThreeState.Undefined, abnormalPricesExceptions,
                                diffPricesCurrenciesExceptions, pointOfSale);
                        }
                    }
                    catch(Exception internalExc)
                    {
                        // A failure while restoring is logged and suppressed, so the timeout
                        // message is still shown.
                        Assert.Fail();
                        _project.LogError("Exception in AutoupdateByPrices::ApplyAndClose catched and killed." +
                            " Full information: " + internalExc.ToString());
                    }
                    // After this catch, execution continues to the finished message and closes
                    // with OK.
                    Dialogs.ShowError(this, exc.Message);
                }
            }
            finally
            {
                // This runs even when applying throws, so the progress bar and wait cursor never
                // stay on.
                AutoupdateProgress.Visible=false;
                Cursor=Cursors.Default;
            }

            // Информируем пользователя о завершении операции
            Dialogs.ShowInformation(this, Properties.Resources.PM_CATALOG_AUTOUPDATE_FINISHED);

            // Закрываем форму
            DialogResult=DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Выполняет операции при закрытии диалога, отменяющего пользователем результат автоконтроля цен
        /// </summary>
        private void CancelAndClose()
        {
            DialogResult=DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Tells true if the user should shelve updated products
        /// </summary>
        public bool HasShelved
        {
            // True once any commit in this dialog has returned true.
            get { return _hasShelved; }
        }

        #region Control's dynamic code
        private void OKButton_Click(object sender, EventArgs e)
        {
            ApplyAndClose();
        }

        private void CancelAUButton_Click(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void AutoupdateResultsDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void ResultsBox_SelectionChanged(object sender, EventArgs e)
        {
            ProcessProductChange();
        }

        private void ProposedPriceBox_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel=!ValidateProposedPriceChange();
        }

        private void ProposedPriceBox_KeyDown(object sender, KeyEventArgs e)
        {
            ProcessProposedPriceBoxKeyDown(e.KeyCode);
        }

        private void AutoupdateResultsDialog_Shown(object sender, EventArgs e)
        {
            ProcessDialogShown();
        }
        #endregion
    }
}
