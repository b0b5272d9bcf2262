using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    /// <summary>
    /// Лента «Каталог» и экран каталога: цены выбранной позиции, розничные цены, добавление в заказ
    /// клиента, содержимое текущего заказа, новые и ненужные позиции поставщиков.
    /// </summary>
    public partial class ProjectForm
    {
        #region Каталог

        #region Состояние экрана каталога

        /// <summary>
        /// Текущий бренд каталога; null - все бренды.
        /// </summary>
        private Brend _currentBrend;

        /// <summary>
        /// Позиции, отображенные в ProductsBox; позиция в иерархии равна индексу строки.
        /// </summary>
        private INamedHierarchy<CatalogProduct> _catalogProducts;

        /// <summary>
        /// Выбранная (единственная) позиция каталога, прочитанная из проекта заново.
        /// </summary>
        private CatalogProduct _selectedProduct;
        /// <summary>
        /// Statistics of _selectedProduct; null unless exactly one product is selected.
        /// </summary>
        private PricesStatistics _selectedProductStatistics;

        /// <summary>
        /// Пока true, обработчики изменений полей цен ничего не сохраняют (поля заполняет программа).
        /// </summary>
        private bool _selectedProductRefreshing;

        /// <summary>
        /// Текущий заказ клиента, в который добавляются позиции каталога.
        /// </summary>
        private ClientOrder _currentClientOrder;
        /// <summary>
        /// Content of _currentClientOrder; null while no order is current.
        /// </summary>
        private ClientOrderContent _currentClientOrderContent;
        /// <summary>
        /// True while SetCurrentClientOrder fills the order fields, so their handlers do not look
        /// up an order.
        /// </summary>
        private bool _currentClientOrderChanging;
        /// <summary>
        /// True from the first UserDeletingRow until the deferred delete runs.
        /// </summary>
        private bool _clientOrderDeletePending;

        /// <summary>
        /// Сайт (точка продаж), выбранный на вкладке «Розничные цены».
        /// </summary>
        private PointOfSale _retailPointOfSale;
        /// <summary>
        /// Cache for GetCatalogPointsOfSales; null forces a reload.
        /// </summary>
        private INamedHierarchy<PointOfSale> _catalogPointsOfSales;

        /// <summary>
        /// Prices behind UnprocessedPriceBox; the price at position i is list item i + 1.
        /// </summary>
        private INamedHierarchy<Price> _unprocessedPrices;
        private bool _unprocessedPricesFilling;
        private Dictionary<Guid, string> _catalogBrendsNames;

        /// <summary>
        /// Set once the one-time part of EnsureCatalogAreaInitialized has run.
        /// </summary>
        private bool _catalogAreaInitialized;
        /// <summary>
        /// The project the catalog screen was last set up for.
        /// </summary>
        private Project _catalogAreaProject;
        private ToolStripMenuItem _unprocessedLinkItem;
        private ToolStripMenuItem _unprocessedToUnusedItem;
        private ToolStripMenuItem _unusedToUnprocessedItem;

        #endregion

        #region Загрузка и обновление

        /// <summary>
        /// Готовит элементы экрана каталога при первой загрузке каталога после подключения к проекту;
        /// после переподключения передает им новый проект.
        /// </summary>
        private void EnsureCatalogAreaInitialized()
        {
            // Compared by reference: the setup below runs once per connected project. When both
            // are null it does nothing.
            if (_catalogAreaProject == _project) return;

            // Списки записей прайс-листов строят колонки заново для нового проекта.
            foreach (PriceRecordsBox box in new PriceRecordsBox[] { LinkedRecordsBox, UnprocessedRecordsBox, UnusedRecordsBox })
            {
                // Rows are cleared before columns, because Initialize builds the columns anew for
                // the new project.
                box.Items.Clear();
                box.Columns.Clear();
            }
            LinkedRecordsBox.Initialize(_project, PriceRecordsDisplayedContents.All & ~(PriceRecordsDisplayedContents.ProductPrice | PriceRecordsDisplayedContents.Encoding | PriceRecordsDisplayedContents.Containers));
            UnprocessedRecordsBox.Initialize(_project, PriceRecordsDisplayedContents.FullWithoutDifference);
            UnusedRecordsBox.Initialize(_project, PriceRecordsDisplayedContents.FullWithoutDifference);
            // Recorded before the resets below, so a re-entry from them returns at the first
            // check.
            _catalogAreaProject = _project;
            // The points of sale belong to the previous project. Clearing them makes
            // GetCatalogPointsOfSales reload them and makes RefreshRetailPrices choose a new
            // default site.
            _catalogPointsOfSales = null;
            _retailPointOfSale = null;
            // An order of the previous project must not stay current.
            SetCurrentClientOrder(null);
            ProductsBox.Project = _project;
            CurrentClientOrderContentBox.Project = _project;

            // The rest runs once for the form's life. Repeating it would subscribe the drag
            // handlers twice and insert the menu items again.
            if (_catalogAreaInitialized) return;
            _catalogAreaInitialized = true;

            ProductsBox.Initialize(_project, true, true, true, true, true, false);
            CurrentClientOrderContentBox.Initialize(_project, false, false, false, false, false, true);

            ProductsBox.AllowDrop = true;
            ProductsBox.DragOver += new DragEventHandler(ProductsBox_DragOver);
            ProductsBox.DragDrop += new DragEventHandler(ProductsBox_DragDrop);

            // The context menu items are created disabled and inserted ahead of the existing
            // items. UnprocessedRecordsBox_SelectedIndexChanged enables them when records are
            // selected.
            _unprocessedLinkItem = new ToolStripMenuItem(Resources.PM_UNPROCESSED_CONTEXT_LINK);
            _unprocessedLinkItem.Click += new EventHandler(SetLinksButton_Click);
            _unprocessedLinkItem.Enabled = false;
            UnprocessedRecordsBox.ContextMenuStrip.Items.Insert(0, _unprocessedLinkItem);
            _unprocessedToUnusedItem = new ToolStripMenuItem(Resources.PM_UNPROCESSED_CONTEXT_TOUNUSED);
            _unprocessedToUnusedItem.Click += new EventHandler(UnprocessedToUnusedItem_Click);
            _unprocessedToUnusedItem.Enabled = false;
            UnprocessedRecordsBox.ContextMenuStrip.Items.Insert(1, _unprocessedToUnusedItem);

            _unusedToUnprocessedItem = new ToolStripMenuItem(Resources.PM_UNUSED_CONTEXT_TOUNPROCESSED);
            _unusedToUnprocessedItem.Click += new EventHandler(UnusedToUnprocessedItem_Click);
            _unusedToUnprocessedItem.Enabled = false;
            UnusedRecordsBox.ContextMenuStrip.Items.Insert(0, _unusedToUnprocessedItem);

            // Index 0 is "no proposal", so the SelectedIndexChanged raised here proposes nothing.
            if (AutoscanBox.SelectedIndex < 0)
                AutoscanBox.SelectedIndex = 0;
        }

        private void ShowCatalogStatus(string text)
        {
            MainStatusLabel.Text = text;
            MainStatus.Refresh();
        }

        private void ResetCatalogStatus()
        {
            MainStatusLabel.Text = "Готово.";
        }

        /// <summary>
        /// Indexes of disabled dealers and competitors; passed together with the distributors map
        /// wherever links, prices or states are changed.
        /// </summary>
        private Dictionary<int, bool> GetDisabledDealersAndCompetitorsIndexes()
        {
            return _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
        }

        private Dictionary<int, bool> GetDisabledDealersAndDistributorsIndexes()
        {
            return _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
        }

        /// <summary>
        /// Loaded once and kept until EnsureCatalogAreaInitialized clears it for a new project.
        /// </summary>
        private INamedHierarchy<PointOfSale> GetCatalogPointsOfSales()
        {
            if (_catalogPointsOfSales == null)
                _catalogPointsOfSales = _project.GetAllPointsOfSales(false);
            return _catalogPointsOfSales;
        }

        /// <summary>
        /// Later brands with the same Id overwrite earlier ones. The result is also cached for
        /// ProposeCatalogProductForSelectedRecord.
        /// </summary>
        private Dictionary<Guid, string> BuildBrendsNames()
        {
            Dictionary<Guid, string> brends = new Dictionary<Guid, string>();
            foreach (Brend brend in _project.WalkAllBrends())
                brends[brend.Id] = brend.Name;
            _catalogBrendsNames = brends;
            return brends;
        }

        private Dictionary<Guid, string> BuildCategoriesNames()
        {
            Dictionary<Guid, string> categories = new Dictionary<Guid, string>();
            foreach (Category category in _project.WalkAllCategories())
                categories[category.Id] = category.Name;
            return categories;
        }

        /// <summary>
        /// Negative prices and double.MaxValue mean "no price" and show as empty text. Otherwise
        /// two decimals in the current culture, e.g. 12.5 becomes "12,50" under a comma culture.
        /// CurrentPriceBox_Validating compares the box text with this output to detect an edit, so
        /// both must stay in the same format.
        /// </summary>
        private static string FormatPrice(double price)
        {
            return (price < 0d || price == double.MaxValue) ? string.Empty : price.ToString("0.00", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Перечитывает каталог текущего бренда в ProductsBox.
        /// </summary>
        private void RefreshCatalog()
        {
            EnsureCatalogAreaInitialized();
            // The id is captured before the reload because ShowCatalogProducts calls
            // RefreshSelectedProduct, which overwrites _selectedProduct.
            Guid selectedId = _selectedProduct == null ? Guid.Empty : _selectedProduct.Id;
            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_PRODUCTS_LOADING);
            try
            {
                // Brands and categories are reloaded first because they can reset _currentBrend
                // and _currentCategoryId to "all", and the product query below reads both.
                RefreshBrends();
                RefreshCategories();
                string filter = ProductsFilterBox.Text.Trim();
                List<CatalogProduct> products = _project.GetCatalogProducts(
                    filter.Length > 0 ? CatalogProductVisibleProperties.Name : CatalogProductVisibleProperties.None, filter,
                    _currentBrend == null ? Guid.Empty : _currentBrend.Id, Project.CatalogProductsWalkOptions.None);
                // The category filter is applied here, after the query, to the list the project
                // returned.
                if (_currentCategoryId != Guid.Empty)
                    products = products.Where(p => p.CategoryId == _currentCategoryId).ToList();
                ShowCatalogProducts(products);
                // Reselecting does nothing when the product is no longer in the list, for example
                // after it was deleted or filtered out.
                if (selectedId != Guid.Empty)
                    SelectCatalogProduct(selectedId);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }
        }

        private void ShowCatalogProducts(List<CatalogProduct> products)
        {
            // Row indexes of ProductsBox are positions in this hierarchy, and the other handlers
            // rely on that.
            _catalogProducts = ProductsBox.SetCatalogProducts(products, BuildBrendsNames(), BuildCategoriesNames());
            RecordsCountLabel.Text = string.Format(Resources.PM_RECORDS_COUNT, _catalogProducts.ItemsCount);
            RefreshSelectedProduct();
        }

        /// <summary>
        /// Выбранные строки ProductsBox в порядке строк.
        /// </summary>
        private List<CatalogProduct> GetSelectedCatalogProducts()
        {
            List<CatalogProduct> result = new List<CatalogProduct>();
            if (_catalogProducts == null) return result;

            // SelectedRows does not follow row order, so indexes are sorted to return products in
            // row order. The bound check keeps out rows that have no item in _catalogProducts.
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in ProductsBox.SelectedRows)
                if (row.Index >= 0 && row.Index < _catalogProducts.ItemsCount) rows.Add(row.Index);
            rows.Sort();
            foreach (int rowIndex in rows)
                result.Add(_catalogProducts.GetItemByPosition(rowIndex));
            return result;
        }

        private void SelectCatalogProduct(Guid productId)
        {
            if (_catalogProducts == null) return;
            for (int i = 0; i < _catalogProducts.ItemsCount; i++)
            {
                if (_catalogProducts.GetItemByPosition(i).Id != productId) continue;
                ProductsBox.ClearSelection();
                ProductsBox.Rows[i].Selected = true;
                ProductsBox.FirstDisplayedScrollingRowIndex = i;
                return;
            }
        }

        #endregion

        #region Бренды, фильтр, добавление и удаление позиций

        /// <summary>
        /// Brands behind BrendsBox; the brand at position i is list item i + 1.
        /// </summary>
        private INamedHierarchy<Brend> _catalogBrends;
        private List<Category> _catalogCategories;
        /// <summary>
        /// Guid.Empty means all categories.
        /// </summary>
        private Guid _currentCategoryId;
        /// <summary>
        /// True while BrendsBox or CategoriesBox is being refilled.
        /// </summary>
        private bool _catalogCombosFilling;

        /// <summary>
        /// Элементы экрана каталога, созданные без обработчиков (InitializeComponentPart1).
        /// </summary>
        partial void WireCatalogControls()
        {
            BrendsBox.SelectedIndexChanged += new EventHandler(BrendsBox_SelectedIndexChanged);
            ProductsFilterButton.Click += new EventHandler(ProductsFilterButton_Click);
            ProductsFilterBox.KeyDown += new KeyEventHandler(ProductsFilterBox_KeyDown);
            AddProductButton.Click += new EventHandler(AddProductButton_Click);
            DeleteProductButton.Click += new EventHandler(DeleteProductButton_Click);
            PricesButton.Click += new EventHandler(PricesButton_Click);
            UndoButton.Click += new EventHandler(UndoButton_Click);
            BrendsBox.ContextMenuStrip = new ContextMenuStrip(components);
            BrendsBox.ContextMenuStrip.Items.Add("Переименовать бренд...", Resources.rename16x16, new EventHandler(RenameBrendItem_Click));
            BrendsBox.ContextMenuStrip.Items.Add("Удалить бренд", Resources.minus_16x16_metro, new EventHandler(DeleteBrendItem_Click));
            // Mono drops the list down on a right click as well; it is closed so the menu takes the next click.
            BrendsBox.ContextMenuStrip.Opening += (sender, e) => BrendsBox.DroppedDown = false;
            ImportPricesButton.Click += new EventHandler(ImportPricesButton_Click);
            CategoriesBox.SelectedIndexChanged += new EventHandler(CategoriesBox_SelectedIndexChanged);
            ImportCatalogButton.Click += new EventHandler(ImportCatalogButton_Click);
        }

        /// <summary>
        /// Категории в CategoriesBox: первый пункт - все категории; выбранная категория остается выбранной.
        /// </summary>
        private void RefreshCategories()
        {
            Guid selectedId = _currentCategoryId;
            _catalogCategories = new List<Category>(_project.WalkAllCategories());
            // Items.Clear and the SelectedIndex assignment raise SelectedIndexChanged. The handler
            // calls RefreshCatalog, which calls this method again, so the flag makes the handler
            // return while the list is refilled.
            _catalogCombosFilling = true;
            try
            {
                int selected = 0;
                CategoriesBox.Items.Clear();
                CategoriesBox.Items.Add("(все категории)");
                for (int i = 0; i < _catalogCategories.Count; i++)
                {
                    CategoriesBox.Items.Add(_catalogCategories[i].Name);
                    // Item i of the list sits at index i + 1, behind the leading "all categories"
                    // item.
                    if (_catalogCategories[i].Id == selectedId) selected = i + 1;
                }
                CategoriesBox.SelectedIndex = selected;
                // A category that is no longer in the project falls back to index 0. Guid.Empty
                // then means "all categories".
                _currentCategoryId = selected == 0 ? Guid.Empty : selectedId;
            }
            finally
            {
                _catalogCombosFilling = false;
            }
        }

        private void CategoriesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_catalogCombosFilling || _catalogCategories == null) return;

            _currentCategoryId = CategoriesBox.SelectedIndex > 0 ? _catalogCategories[CategoriesBox.SelectedIndex - 1].Id : Guid.Empty;
            RefreshCatalog();
        }

        /// <summary>
        /// Загрузка каталога из прайс-листа, выбранного на вкладке «Новые позиции поставщиков»;
        /// новые позиции каталога сразу связываются с записями прайс-листа. Без выбранного прайс-листа
        /// каталог загружается из CSV-файла (CatalogImportDialog).
        /// </summary>
        private void ImportCatalogButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex 0 is "all prices" and -1 is no selection. In both cases the catalog is
            // imported from a file instead.
            if (_unprocessedPrices == null || UnprocessedPriceBox.SelectedIndex <= 0)
            {
                using (CatalogImportDialog dialog = new CatalogImportDialog(_project))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                }
                Dialogs.ShowInformation(this, Resources.PM_CATALOG_IMPORT_DONE);
                RefreshCatalog();
                return;
            }
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_IMPORT_PRICE_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_IMPORT_PROCESS);
            try
            {
                // The price sits at SelectedIndex - 1 because of the leading "all prices" item.
                new CatalogImportExport(_project).ImportFromPrice(CatalogImportMethods.ExistingAndNew,
                    _unprocessedPrices.GetItemByPosition(UnprocessedPriceBox.SelectedIndex - 1).Id, true);
                // The wait cursor is cleared before the modal message. The finally block clears it
                // again.
                Cursor = Cursors.Default;
                Dialogs.ShowInformation(this, Resources.PM_CATALOG_IMPORT_DONE);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }

            // Both lists are reloaded even after an error, so a partial import is visible.
            RefreshCatalog();
            RefreshUnprocessedRecords();
        }

        /// <summary>
        /// Бренды в BrendsBox: первый пункт - все бренды; текущий бренд остается выбранным.
        /// </summary>
        private void RefreshBrends()
        {
            _catalogBrends = _project.GetAllBrends();
            // Same guard as in RefreshCategories: without it, filling the list would start
            // RefreshCatalog from inside RefreshCatalog.
            _catalogCombosFilling = true;
            try
            {
                int selected = 0;
                BrendsBox.Items.Clear();
                BrendsBox.Items.Add(Resources.PM_CATALOG_ALLBRENDS);
                for (int i = 0; i < _catalogBrends.ItemsCount; i++)
                {
                    Brend brend = _catalogBrends.GetItemByPosition(i);
                    BrendsBox.Items.Add(brend.Name);
                    // Matching is by Id because GetAllBrends returns new objects, so _currentBrend
                    // is never the same instance.
                    if (_currentBrend != null && brend.Id == _currentBrend.Id) selected = i + 1;
                }
                BrendsBox.SelectedIndex = selected;
                // _currentBrend is replaced with the fresh object, or set to null when the brand
                // no longer exists (for example after DeleteBrend).
                _currentBrend = selected == 0 ? null : _catalogBrends.GetItemByPosition(selected - 1);
            }
            finally
            {
                _catalogCombosFilling = false;
            }
        }

        private void BrendsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_catalogCombosFilling || _catalogBrends == null) return;

            _currentBrend = BrendsBox.SelectedIndex > 0 ? _catalogBrends.GetItemByPosition(BrendsBox.SelectedIndex - 1) : null;
            RefreshCatalog();
        }

        private void ProductsFilterButton_Click(object sender, EventArgs e)
        {
            RefreshCatalog();
        }

        private void ProductsFilterBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            RefreshCatalog();
        }

        private void AddProductButton_Click(object sender, EventArgs e)
        {
            if (_project == null) return;

            List<CatalogProduct> selected = GetSelectedCatalogProducts();
            // A parent is offered only for a single selected product that is not itself a variant.
            CatalogProduct parent = selected.Count == 1 && string.IsNullOrEmpty(selected[0].ParentArticle) ? selected[0] : null;
            using (AddProductDialog dialog = new AddProductDialog(_project, _currentBrend == null ? Guid.Empty : _currentBrend.Id, parent, _project.GetAllBrends()))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                // The catalog is reloaded before selecting, because the new product is not in
                // _catalogProducts until then.
                RefreshCatalog();
                if (dialog.CreatedProduct != null)
                    SelectCatalogProduct(dialog.CreatedProduct.Id);
            }
        }

        private void DeleteProductButton_Click(object sender, EventArgs e)
        {
            List<CatalogProduct> products = GetSelectedCatalogProducts();
            if (products.Count == 0) return;
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_RECORD_DELETE_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // A variant whose parent is also selected is deleted with its parent.
            RunCatalogChange(() =>
            {
                foreach (CatalogProduct product in products)
                    if (!products.Any(parent => parent.Article == product.ParentArticle))
                        _project.DeleteCatalogProduct(product.Id, true);
            });
        }

        /// <summary>
        /// Отменяет последнее действие, которое помнит проект: удаление или переименование позиции,
        /// новую связь, отправку записи в ненужные.
        /// </summary>
        private void UndoButton_Click(object sender, EventArgs e)
        {
            if (_project == null) return;

            RunCatalogChange(() =>
            {
                // The warning is shown while the wait cursor of RunCatalogChange is still on.
                if (!_project.CancelLastAction())
                    Dialogs.ShowWarning(this, Resources.PM_CATALOG_UNDO_NOSUPPORT);
            });
            // Undo can restore links or unused records, so both record lists are reloaded as well
            // as the catalog.
            RefreshUnprocessedRecords();
            RefreshUnusedRecords();
        }

        /// <summary>
        /// Переименовывает бренд, выбранный в BrendsBox; новое название вводится в окне ввода.
        /// </summary>
        private void RenameBrendItem_Click(object sender, EventArgs e)
        {
            string name;
            // CurrentBrendChosen shows its own warning when no brand is chosen, and then the input
            // dialog is not opened.
            if (!CurrentBrendChosen() || Dialogs.ShowInputDialog(this, Resources.PM_BRENDS_NEW + ":", _currentBrend.Name, out name) != DialogResult.OK) return;
            if (name.Trim().Length == 0)
            {
                Dialogs.ShowError(this, Resources.PM_BRENDS_RENAME_NULL);
                return;
            }
            RunCatalogChange(() => _project.RenameBrend(_currentBrend.Id, name.Trim()));
        }

        /// <summary>
        /// Удаляет бренд, выбранный в BrendsBox, вместе с его позициями каталога.
        /// </summary>
        private void DeleteBrendItem_Click(object sender, EventArgs e)
        {
            if (!CurrentBrendChosen() ||
                Dialogs.ShowWarning(this, string.Format(Resources.PM_CATALOG_BREND_DELETEPROMPT, _currentBrend.Name), MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // After the delete, RefreshBrends no longer finds the brand and falls back to all
            // brands.
            RunCatalogChange(() => _project.DeleteBrend(_currentBrend.Id));
        }

        private bool CurrentBrendChosen()
        {
            if (_currentBrend == null)
                Dialogs.ShowWarning(this, Resources.PM_CATALOG_BRENDS_SELECT);
            return _currentBrend != null;
        }

        /// <summary>
        /// Изменение каталога с курсором ожидания; ошибка показывается, каталог перечитывается.
        /// </summary>
        private void RunCatalogChange(Action change)
        {
            // Only FENVINEXException is shown here. Other exceptions leave the method, which
            // restores the cursor but skips the reload.
            Cursor = Cursors.WaitCursor;
            try
            {
                change();
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The catalog is reloaded after a failed change as well, so partial results are shown.
            RefreshCatalog();
        }

        #endregion

        #region Загрузка прайс-листов

        /// <summary>
        /// Прайс-листы поставщиков: создание (первой загрузкой файла), изменение, удаление.
        /// </summary>
        private void PricesButton_Click(object sender, EventArgs e)
        {
            if (_project == null) return;

            // The dialog result is ignored: prices may have been created, changed or deleted in
            // it, so both lists are always reloaded.
            using (PricesDialog dialog = new PricesDialog(_project))
                dialog.ShowDialog(this);

            RefreshCatalog();
            RefreshUnprocessedPrices();
        }

        /// <summary>
        /// Загружает файлы всех прайс-листов (лист, которого нет в файле, выбирается в
        /// SelectSheetDialog) и показывает отчет о загрузке.
        /// </summary>
        private void ImportPricesButton_Click(object sender, EventArgs e)
        {
            if (_project == null) return;

            INamedHierarchy<Price> prices = _project.GetAllPrices(null);
            Dictionary<Guid, PriceImportReport> reports = new Dictionary<Guid, PriceImportReport>();
            // Start time for the total import duration shown in the report.
            DateTime started = DateTime.Now;
            PriceImportExport importer = new PriceImportExport(_project);

            Cursor = Cursors.WaitCursor;
            try
            {
                // One Excel instance serves all prices and is disposed after the loop, even when
                // an exception escapes it.
                using (OLEExcel excel = new OLEExcel())
                {
                    for (int i = 0; i < prices.ItemsCount; i++)
                    {
                        Price price = prices.GetItemByPosition(i);
                        PriceImportReport report = new PriceImportReport();
                        report.PriceId = price.Id;
                        report.Errors = new List<Exception>();
                        // Every price gets a report, skipped prices included, and it is stored
                        // before any check so the report dialog lists it.
                        reports.Add(price.Id, report);
                        ShowCatalogStatus(string.Format(Resources.PM_PRICE_IMPORT_PROCESS, price.Name));

                        PriceFile file = _project.GetPriceFile(price.Id);
                        // A price without an existing file is reported as skipped with a
                        // FileNotFoundException, and the import moves on to the next price.
                        if (string.IsNullOrEmpty(file.Name) || !System.IO.File.Exists(file.Name))
                        {
                            report.Results = PriceImportResults.Skipped | PriceImportResults.WithErrors;
                            report.Errors.Add(new System.IO.FileNotFoundException(string.Format(Resources.PM_PRICE_IMPORT_FILENOTFOUND, file.Name), file.Name));
                            continue;
                        }

                        try
                        {
                            List<string> sheets = importer.GetAllNonemptySheets(excel, file.Name);
                            List<string> newSheets = sheets.Where(sheet => !file.Sheets.Contains(sheet)).ToList();
                            // New sheets are reported only when the file already has known sheets;
                            // on a first load every sheet is new.
                            if (file.Sheets.Count > 0 && newSheets.Count > 0)
                            {
                                report.Results |= PriceImportResults.NewSheetFound;
                                report.NewSheetsNames = newSheets;
                            }

                            string sheetName = price.Sheet;
                            if (!sheets.Contains(sheetName))
                            {
                                // The default cursor is shown while SelectSheetDialog waits for
                                // the user.
                                Cursor = Cursors.Default;
                                using (SelectSheetDialog dialog = new SelectSheetDialog(file.Name, sheetName, sheets))
                                {
                                    dialog.ShowDialog(this);
                                    // No sheet chosen: SheetNotFound is recorded, and this price
                                    // is not imported.
                                    if (dialog.SelectedSheet == null)
                                    {
                                        report.Results |= PriceImportResults.SheetNotFound;
                                        report.SheetNotFoundName = sheetName;
                                        continue;
                                    }
                                    // The chosen sheet is used for this import only; price.Sheet
                                    // is not changed here.
                                    sheetName = dialog.SelectedSheet;
                                }
                                Cursor = Cursors.WaitCursor;
                            }

                            int recordsCount;
                            importer.Import(excel, sheets, price.DealerId, price, price.Discount, price.DefaultCurrency, price.TurnDollars,
                                price.TurnDollarsRate, sheetName, price.NameRange, price.PriceRange, price.QuantityRange, price.FirstRow,
                                price.AccumulateBrends, price.AccumulateBrendsMaxDeep - 1, price.MaxPriceChange, price.StopWords, price.StopSymbols,
                                price.StopReplacements, price.MinPrice, price.CopyPricesToCatalog, price.CopyPricesToCatalogField,
                                price.CopyQuantitiesToCatalog, price.CopyQuantitiesToCatalogField, out recordsCount);

                            // Each rejected record becomes a FormatException with its fields
                            // joined by "; ". Example: {"A", "12"} gives "A; 12".
                            foreach (string[] record in importer.LastImportErrorRecords)
                                report.Errors.Add(new FormatException(string.Join("; ", record)));
                            // Results are flags, so one import can be both WithErrors and Success.
                            // Zero records gives Empty instead of Success.
                            if (report.Errors.Count > 0) report.Results |= PriceImportResults.WithErrors;
                            report.Results |= recordsCount == 0 ? PriceImportResults.Empty : PriceImportResults.Success;
                        }
                        catch (FENVINEXException ex)
                        {
                            report.Results |= PriceImportResults.WithErrors;
                            report.Errors.Add(ex);
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }

            // The duration includes the time the user spent in SelectSheetDialog.
            using (PriceImportReportDialog dialog = new PriceImportReportDialog(_project, reports, DateTime.Now - started))
                dialog.ShowDialog(this);

            RefreshCatalog();
            RefreshUnprocessedPrices();
        }

        #endregion

        #region Ribbon «Каталог»

        private void SetLinksButton_Click(object sender, EventArgs e)
        {
            List<CatalogProduct> products = GetSelectedCatalogProducts();
            List<int> records = GetSelectedPriceRecordIndexes(UnprocessedRecordsBox);
            // Linking needs exactly one product and at least one record.
            if (products.Count != 1 || records.Count == 0)
            {
                Dialogs.ShowWarning(this, Resources.PM_CATALOG_EMPTY_LINKPRICE);
                return;
            }

            LinkPriceRecords(products[0], records);
        }

        private void ProposeLinksButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Dictionary<CatalogProduct, IHierarchy<Link>> proposals = _project.ProposeLinks(_currentBrend == null ? Guid.Empty : _currentBrend.Id);
                // The total number of proposed links over all products, shown in the prompt.
                int count = proposals.Values.Sum(links => links.ItemsCount);
                // The wait cursor is cleared while the prompts are shown.
                Cursor = Cursors.Default;
                if (count == 0)
                {
                    Dialogs.ShowInformation(this, "Новых связей для сопоставления не найдено.");
                    return;
                }
                if (Dialogs.ShowWarning(this, string.Format(Resources.PM_PROPOSELINKS_CHECK, count), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                Cursor = Cursors.WaitCursor;
                // The dealer indexes and the point of sale are read once and reused for every
                // AddLink.
                Dictionary<int, bool> competitors = GetDisabledDealersAndCompetitorsIndexes();
                Dictionary<int, bool> distributors = GetDisabledDealersAndDistributorsIndexes();
                PointOfSale pointOfSale = _project.GetPointOfSale(Guid.Empty);
                // An error stops adding links, and links already added stay. Both lists are
                // reloaded below either way.
                foreach (KeyValuePair<CatalogProduct, IHierarchy<Link>> proposal in proposals)
                {
                    for (int i = 0; i < proposal.Value.ItemsCount; i++)
                        _project.AddLink(proposal.Key.Id, proposal.Value.GetItemByPosition(i).PriceRecordIndex, competitors, distributors, pointOfSale);
                }
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            RefreshCatalog();
            RefreshUnprocessedRecords();
        }

        private void CheckLinksButton_Click(object sender, EventArgs e)
        {
            using (CheckLinksDialog dialog = new CheckLinksDialog(_project, _currentBrend))
                dialog.ShowDialog(this);

            RefreshCatalog();
            RefreshUnprocessedRecords();
        }

        /// <summary>
        /// Оставляет в каталоге только позиции, связанные с записью прайс-листа, которая связана
        /// еще хотя бы с одной позицией каталога.
        /// </summary>
        private void FindDoubleLinksButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each price record index maps to the set of products linked to it. The set counts
                // a product once even when it is linked to the record more than once.
                Dictionary<int, HashSet<Guid>> productsByRecord = new Dictionary<int, HashSet<Guid>>();
                foreach (Link link in _project.WalkLinks((Guid[])null))
                {
                    if (!productsByRecord.ContainsKey(link.PriceRecordIndex))
                        productsByRecord.Add(link.PriceRecordIndex, new HashSet<Guid>());
                    productsByRecord[link.PriceRecordIndex].Add(link.CatalogProductId);
                }

                HashSet<Guid> doubled = new HashSet<Guid>();
                // A product is listed when it shares a record with another product. Example:
                // record 7 linked to A and B lists A and B; record 8 linked only to C lists
                // nothing.
                foreach (HashSet<Guid> productsIds in productsByRecord.Values)
                    if (productsIds.Count > 1) doubled.UnionWith(productsIds);

                if (doubled.Count == 0)
                {
                    Cursor = Cursors.Default;
                    Dialogs.ShowInformation(this, Resources.PM_CATALOG_NODOUBLELINKS);
                    return;
                }

                // Only the grid is replaced; brand, category and filter stay as they are, and the
                // next RefreshCatalog restores the usual list.
                ShowCatalogProducts(_project.GetCatalogProducts(doubled.ToArray()).Values.ToList());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void AutoupdateButton_Click(object sender, EventArgs e)
        {
            AutoupdateByPricesButton_Click(sender, e);
        }

        private void AutoupdateByPricesButton_Click(object sender, EventArgs e)
        {
            INamedHierarchy<CatalogProduct> products;
            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_AUTOUPDATE_PREPARE_PROGRESS);
            try
            {
                // Позиции под автоконтролем вместе с их родителями: диалог считает цены дочерних
                // позиций каждого родителя.
                List<CatalogProduct> all = _project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty,
                    _currentBrend == null ? Guid.Empty : _currentBrend.Id, Project.CatalogProductsWalkOptions.None);
                // Articles of the parents of variants under autoupdate.
                HashSet<string> parents = new HashSet<string>(all.Where(p => p.Autoupdate && !string.IsNullOrEmpty(p.ParentArticle)).Select(p => p.ParentArticle));
                // Autoupdate variants plus their top-level parents, whatever the parent's own
                // flag. Example: parent P with variants V1 (autoupdate) and V2 (not) gives P and
                // V1.
                List<CatalogProduct> controlled = all.Where(p => (p.Autoupdate && !string.IsNullOrEmpty(p.ParentArticle)) || (string.IsNullOrEmpty(p.ParentArticle) && parents.Contains(p.Article))).ToList();
                products = _project.GetHierarchyOfCatalogProducts(controlled, true);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }

            // products is assigned whenever this line is reached, because an exception in the
            // block above leaves the method.
            if (products.ItemsCount == 0)
            {
                Dialogs.ShowInformation(this, Resources.PM_CATALOG_AUTOUPDATE_NORESULTS);
                return;
            }

            using (AutoupdateByPricesDialog dialog = new AutoupdateByPricesDialog(_project, products))
                dialog.ShowDialog(this);

            RefreshCatalog();
        }

        /// <summary>
        /// Базовая цена родительской позиции под автоконтролем становится наименьшей базовой ценой
        /// ее дочерних позиций.
        /// </summary>
        private void AutoupdateByChildsButton_Click(object sender, EventArgs e)
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_AUTOUPDATE_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            int changed = 0;
            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_AUTOUPDATE_PREPARE_PROGRESS);
            try
            {
                Dictionary<int, bool> competitors = GetDisabledDealersAndCompetitorsIndexes();
                Dictionary<int, bool> distributors = GetDisabledDealersAndDistributorsIndexes();
                PointOfSale pointOfSale = _project.GetPointOfSale(Guid.Empty);
                Dictionary<Guid, Brend> brendsCache = new Dictionary<Guid, Brend>();

                foreach (CatalogProduct parent in _project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty,
                    _currentBrend == null ? Guid.Empty : _currentBrend.Id, Project.CatalogProductsWalkOptions.None))
                {
                    // Only top-level products under autoupdate take a price from their variants.
                    if (!parent.Autoupdate || !string.IsNullOrEmpty(parent.ParentArticle)) continue;

                    INamedHierarchy<CatalogProduct> childs = _project.GetChildProducts(parent);
                    // Negative variant prices are skipped as "no price". Example: prices 10.5, -1
                    // and 8 give 8.
                    double minPrice = double.MaxValue;
                    for (int i = 0; i < childs.ItemsCount; i++)
                    {
                        double childPrice = childs.GetItemByPosition(i).BasePrice;
                        if (childPrice >= 0d && childPrice < minPrice) minPrice = childPrice;
                    }
                    // No priced variant, or an unchanged price, leaves the parent as it is and
                    // does not count as a change.
                    if (minPrice == double.MaxValue || minPrice == parent.BasePrice) continue;

                    // A local copy is used because the call takes the product by ref.
                    CatalogProduct product = parent;
                    _project.SetCatalogProductBasePrice(ref product, minPrice, CatalogProductState.None, false, ref brendsCache,
                        ThreeState.Yes, competitors, distributors, pointOfSale);
                    changed++;
                }
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }

            // Shown after an error too; the count then covers the parents changed before the
            // error.
            Dialogs.ShowInformation(this, changed == 0 ? Resources.PM_CATALOG_AUTOUPDATE_NORESULTS : Resources.PM_CATALOG_AUTOUPDATE_FINISHED);
            RefreshCatalog();
        }

        /// <summary>
        /// Отложенные изменения публикуются по текущему состоянию позиций, так что последняя цена
        /// уходит на сайт и здесь; отдельной публикации только цен ядро не имеет.
        /// </summary>
        private void CommitShelvedLastOnlyButton_Click(object sender, EventArgs e)
        {
            CommitShelved(false);
        }

        private void CommitShelvedAllButton_Click(object sender, EventArgs e)
        {
            CommitShelved(true);
        }

        private void CommitShelved(bool disableMarksAfterCommit)
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_COMMIT_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_COMMIT_STATUS);
            try
            {
                // The handler may be called several times while the user keeps retrying. Only
                // WebResponseException is caught here.
                _project.CommitAllToShowcase(disableMarksAfterCommit, null, new CommitExceptionHandler(OnCommitShelvedExceptions));
            }
            catch (WebResponseException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }

            RefreshCatalog();
        }

        /// <summary>
        /// false - повторить публикацию, true - прекратить.
        /// </summary>
        private bool OnCommitShelvedExceptions(WebResponseMultipleException exception)
        {
            // Answering Yes returns false and retries the publication; any other answer returns
            // true and stops it.
            if (Dialogs.ShowWarning(this, string.Format(Resources.PM_CATALOG_COMMIT_EXCEPTIONS, exception.Message), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return true;

            ShowCatalogStatus(Resources.PM_CATALOG_COMMIT_STATUS_RETRYING);
            return false;
        }

        private void MarkAsProcessedAllItem_Click(object sender, EventArgs e)
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_PRODUCTS_PROCESSED_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            MarkProductsAsProcessed(null);
        }

        private void MarkAsProcessedItem_Click(object sender, EventArgs e)
        {
            List<CatalogProduct> products = GetSelectedCatalogProducts();
            if (products.Count == 0) return;

            MarkProductsAsProcessed(products.Select(p => p.Id).ToArray());
        }

        /// <summary>
        /// null - все позиции каталога.
        /// </summary>
        private void MarkProductsAsProcessed(Guid[] productsIds)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // null productsIds applies the state to the whole catalog.
                _project.SetCatalogProductState(productsIds, CatalogProductState.None, false, GetDisabledDealersAndCompetitorsIndexes(),
                    GetDisabledDealersAndDistributorsIndexes(), _project.GetPointOfSale(Guid.Empty));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            RefreshCatalog();
        }

        private void UnmodifyAllButton_Click(object sender, EventArgs e)
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_PRODUCTS_UNMODIFY_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // The cast picks the Guid[] overload; null stands for all products, as in
            // MarkProductsAsProcessed.
            _project.UnmodifyCatalogProduct((Guid[])null, false);
            RefreshCatalog();
        }

        private void UnmodifySelectedButton_Click(object sender, EventArgs e)
        {
            List<CatalogProduct> products = GetSelectedCatalogProducts();
            if (products.Count == 0) return;

            _project.UnmodifyCatalogProduct(products.Select(p => p.Id).ToArray(), false);
            RefreshCatalog();
        }

        private void ClearPixButton_Click(object sender, EventArgs e)
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CATALOG_CLEARPIX_PROMPT, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            _project.ClearAllPictures();
            RefreshCatalog();
        }

        private void ExportCatalogButton_Click(object sender, EventArgs e)
        {
            using (CatalogExportDialog dialog = new CatalogExportDialog(_project, GetCatalogPointsOfSales()))
                dialog.ShowDialog(this);
        }

        #endregion

        #region Статистика по ценам, розничные цены

        /// <summary>
        /// Заполняет «Статистику по ценам», связанные записи и график для выбранной позиции.
        /// </summary>
        private void RefreshSelectedProduct()
        {
            if (_project == null) return;

            List<CatalogProduct> selected = GetSelectedCatalogProducts();
            AddToClientOrderButton.Enabled = _currentClientOrder != null && selected.Count > 0;

            // The product is reread from the project rather than taken from the grid, so the
            // fields show its stored state.
            _selectedProduct = selected.Count == 1 ? _project.GetCatalogProduct(selected[0].Id) : null;
            // Statistics are reset so the Set*AsCurrent buttons do nothing unless exactly one
            // product is selected.
            _selectedProductStatistics = null;
            // Several products keep only «Розничные цены», whose «Добавление в заказ клиента» takes them all.
            PricesStatisticsGroup.Visible = _selectedProduct != null || selected.Count > 1;
            if (_selectedProduct == null)
            {
                LinkedRecordsBox.Items.Clear();
                // The retail tab is made current before the original-price tab is removed, so the
                // removed tab is never the selected one.
                if (selected.Count > 1)
                {
                    PriceKindTabs.SelectedTab = RetailPriceTab;
                    PriceKindTabs.TabPages.Remove(OriginalPriceTab);
                    RefreshRetailPrices();
                }
                return;
            }
            // With a single product again, the original-price tab returns to its first position.
            // The retail tab stays selected.
            if (!PriceKindTabs.TabPages.Contains(OriginalPriceTab))
            {
                PriceKindTabs.TabPages.Insert(0, OriginalPriceTab);
                PriceKindTabs.SelectedTab = RetailPriceTab;
            }

            // While the flag is set, filling BasePriceBox, ExtraCheck, ExtraBox and
            // AutoupdateCheck does not save them back or prompt the user.
            _selectedProductRefreshing = true;
            try
            {
                INamedHierarchy<PriceRecord> records;
                _selectedProductStatistics = _project.CalculateDealersStatistics(_selectedProduct.Id, GetDisabledDealersAndCompetitorsIndexes(),
                    out records, _project.GetPointOfSale(Guid.Empty));

                MinimumPriceBox.Text = FormatPrice(_selectedProductStatistics.GetMin(0));
                AveragePriceBox.Text = FormatPrice(_selectedProductStatistics.Avg);
                MaximumPriceBox.Text = FormatPrice(_selectedProductStatistics.Max);
                BasePriceBox.Text = FormatPrice(_selectedProduct.BasePrice);
                CatalogPriceBox.Text = FormatPrice(_selectedProduct.Price);

                Brend brend = _project.GetBrend(_selectedProduct.BrendId);
                ExtraBrendBox.Text = brend != null && brend.ExtraUsed ? brend.Extra.ToString(CultureInfo.CurrentCulture) : string.Empty;
                ExtraCheck.Checked = _selectedProduct.ExtraUsed;
                // NumericUpDown throws when Value is outside Minimum..Maximum, so the stored extra
                // is clamped. Example: with Maximum 100, an extra of 150 shows as 100.
                ExtraBox.Value = Math.Max(ExtraBox.Minimum, Math.Min(ExtraBox.Maximum, _selectedProduct.Extra));
                ExtraBox.Enabled = ExtraCheck.Checked;
                ExtraBox.ReadOnly = !ExtraCheck.Checked;
                AutoupdateCheck.Checked = _selectedProduct.Autoupdate;

                INamedHierarchy<Price> cachedPrices = new NamedHierarchy<Price>();
                LinkedRecordsBox.SetRecords(records, ref cachedPrices);
                LinkedRecordsGraph.Build(LinkedRecordsBox, 9, false, _project.MaxPricesAvgDifference);

                // Retail prices are recomputed only while their tab is shown;
                // PriceKindTabs_SelectedIndexChanged recomputes them on switching.
                if (PriceKindTabs.SelectedTab == RetailPriceTab)
                    RefreshRetailPrices();
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                _selectedProductRefreshing = false;
            }
        }

        /// <summary>
        /// Розничные цены выбранной позиции по первым трем сайтам.
        /// </summary>
        private void RefreshRetailPrices()
        {
            INamedHierarchy<PointOfSale> pointsOfSales = GetCatalogPointsOfSales();
            List<RetailRange> ranges = _project.RetailRanges;
            Control[] radios = new Control[] { RetailPrice1Radio, RetailPrice2Radio, RetailPrice3Radio };
            Control[] boxes = new Control[] { RetailPrice1Box, RetailPrice2Box, RetailPrice3Box };

            for (int i = 0; i < radios.Length; i++)
            {
                // Only the first three points of sale are shown; the radios and boxes without a
                // site are hidden.
                bool exists = i < pointsOfSales.ItemsCount;
                radios[i].Visible = exists;
                boxes[i].Visible = exists;
                if (!exists) continue;

                PointOfSale pointOfSale = pointsOfSales.GetItemByPosition(i);
                // Tag carries the point of sale for SelectRetailPointOfSale.
                radios[i].Tag = pointOfSale;
                radios[i].Text = pointOfSale.Name + ", " + Project.GetCurrencyHumanName(pointOfSale.RetailCurrency) + ":";

                // A negative price, or no single selected product, shows as empty text.
                int retailPrice = _selectedProduct == null ? -1 : _project.CalculateRetailPriceRounded(_selectedProduct, pointOfSale, ranges);
                boxes[i].Text = retailPrice < 0 ? string.Empty : retailPrice.ToString(CultureInfo.CurrentCulture);
            }

            // The first site becomes the default only while none has been chosen.
            if (_retailPointOfSale == null && pointsOfSales.ItemsCount > 0)
                _retailPointOfSale = pointsOfSales.GetItemByPosition(0);
            AddToClientOrderGroup.Visible = true;
        }

        private void SelectRetailPointOfSale(Control radio, bool isChecked)
        {
            // CheckedChanged fires for the radio being unchecked as well, so only the checked one
            // is taken. Radios without a site have no PointOfSale in Tag.
            if (!isChecked || !(radio.Tag is PointOfSale)) return;
            _retailPointOfSale = (PointOfSale)radio.Tag;
        }

        private void PriceKindTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_project != null && PriceKindTabs.SelectedTab == RetailPriceTab)
                RefreshRetailPrices();
        }

        private void SetBasePriceOfSelectedProduct(double basePrice)
        {
            // double.MaxValue is FormatPrice's "no price" value, so a missing statistic never
            // becomes a base price. The -1 from an empty box does pass this check.
            if (_selectedProduct == null || basePrice == double.MaxValue) return;

            try
            {
                // A local copy is used because SetCatalogProductBasePrice takes the product by
                // ref.
                CatalogProduct product = _selectedProduct;
                Dictionary<Guid, Brend> brendsCache = new Dictionary<Guid, Brend>();
                _project.SetCatalogProductBasePrice(ref product, basePrice, CatalogProductState.None, true, ref brendsCache, ThreeState.Yes,
                    GetDisabledDealersAndCompetitorsIndexes(), GetDisabledDealersAndDistributorsIndexes(), _project.GetPointOfSale(Guid.Empty));
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            // The catalog is reloaded even after an error, and the reload rereads the selected
            // product with its new base and catalog prices.
            RefreshCatalog();
        }

        private void SetMinimumAsCurrentButton_Click(object sender, EventArgs e)
        {
            if (_selectedProductStatistics != null)
                SetBasePriceOfSelectedProduct(_selectedProductStatistics.GetMin(0));
        }

        private void SetAverageAsCurrentButton_Click(object sender, EventArgs e)
        {
            if (_selectedProductStatistics != null)
                SetBasePriceOfSelectedProduct(_selectedProductStatistics.Avg);
        }

        private void SetMaximumAsCurrentButton_Click(object sender, EventArgs e)
        {
            if (_selectedProductStatistics != null)
                SetBasePriceOfSelectedProduct(_selectedProductStatistics.Max);
        }

        private void CurrentPriceBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Enter moves the focus on, which raises Validating, and Validating saves the
                // value.
                SelectNextControl(BasePriceBox, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Escape && _selectedProduct != null)
            {
                e.SuppressKeyPress = true;
                // After Escape the text equals the formatted base price again, so Validating saves
                // nothing.
                BasePriceBox.Text = FormatPrice(_selectedProduct.BasePrice);
            }
        }

        /// <summary>
        /// Пустое поле снимает базовую цену.
        /// </summary>
        private void CurrentPriceBox_Validating(object sender, CancelEventArgs e)
        {
            if (_selectedProduct == null || _selectedProductRefreshing) return;

            string text = BasePriceBox.Text.Trim();
            // Unchanged text saves nothing. Example: base price 12.5 shows as "12,50", and typing
            // "12,50" again is ignored, while "12.5" parses (either decimal point is accepted) and
            // is saved.
            if (text == FormatPrice(_selectedProduct.BasePrice)) return;

            // Empty text leaves -1, which SetBasePriceOfSelectedProduct passes on to clear the
            // base price. Negative input and unparsable text are rejected, and e.Cancel keeps the
            // focus in the box.
            double basePrice = -1d;
            if (text.Length > 0 && (!NumbersProcessing.TryParseDoubleWithAnyPoint(text, CultureInfo.CurrentCulture, out basePrice) || basePrice < 0d))
            {
                Dialogs.ShowError(this, string.Format(Resources.PM_CATALOG_RECORD_ERROR_PRICE, text));
                e.Cancel = true;
                return;
            }

            SetBasePriceOfSelectedProduct(basePrice);
        }

        /// <summary>
        /// Показывает, из чего сложилась цена каталога выбранной позиции.
        /// </summary>
        private void CatalogPriceLabel_Click(object sender, EventArgs e)
        {
            if (_selectedProduct == null) return;

            Brend brend = _project.GetBrend(_selectedProduct.BrendId);
            Dialogs.ShowInformation(this, string.Format(CultureInfo.CurrentCulture,
                "Базовая цена ($): {0}\nДоп.наценка бренда, %: {1}\nСобственная доп.наценка, %: {2}\nЦена каталога ($): {3}",
                FormatPrice(_selectedProduct.BasePrice),
                brend != null && brend.ExtraUsed ? brend.Extra.ToString(CultureInfo.CurrentCulture) : "-",
                _selectedProduct.ExtraUsed ? _selectedProduct.Extra.ToString(CultureInfo.CurrentCulture) : "-",
                FormatPrice(_selectedProduct.Price)));
        }

        /// <summary>
        /// Ввод доп.наценки бренда выбранной позиции; пустое значение отключает наценку.
        /// </summary>
        private void ExtraBrendLabel_Click(object sender, EventArgs e)
        {
            if (_selectedProduct == null) return;

            Brend brend = _project.GetBrend(_selectedProduct.BrendId);
            string value;
            if (Dialogs.ShowInputDialog(this, "Доп.наценка бренда «" + brend.Name + "», %:",
                brend.ExtraUsed ? brend.Extra.ToString(CultureInfo.CurrentCulture) : string.Empty, out value) != DialogResult.OK)
                return;

            // Empty input switches the brand extra off with the value 0. Only whole numbers are
            // accepted, so "5.5" is rejected.
            int extra = 0;
            value = value.Trim();
            if (value.Length > 0 && !int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out extra))
            {
                Dialogs.ShowError(this, string.Format(Resources.PM_AUTOPRICE_PERCENT_DOUBLE, value));
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                _project.SetBrendExtra(brend.Id, value.Length > 0, extra, true, GetDisabledDealersAndCompetitorsIndexes(), GetDisabledDealersAndDistributorsIndexes());
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            RefreshCatalog();
        }

        private void SaveExtraOfSelectedProduct()
        {
            try
            {
                // The edited values are saved, then the product is reread so CatalogPriceBox shows
                // the price recomputed from the new extra.
                _selectedProduct.ExtraUsed = ExtraCheck.Checked;
                _selectedProduct.Extra = (int)ExtraBox.Value;
                _project.SetCatalogProductExtra(_selectedProduct, ExtraCheck.Checked, (int)ExtraBox.Value);
                _selectedProduct = _project.GetCatalogProduct(_selectedProduct.Id);
                CatalogPriceBox.Text = FormatPrice(_selectedProduct.Price);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
        }

        private void ExtraCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state follows the check even during a refresh. Only the save is skipped
            // then.
            ExtraBox.Enabled = ExtraCheck.Checked;
            ExtraBox.ReadOnly = !ExtraCheck.Checked;
            if (_selectedProductRefreshing || _selectedProduct == null) return;

            SaveExtraOfSelectedProduct();
        }

        private void ExtraBox_ValueChanged(object sender, EventArgs e)
        {
            // Value changes are not saved while the extra is off. Turning the check on saves the
            // current value.
            if (_selectedProductRefreshing || _selectedProduct == null || !ExtraCheck.Checked) return;

            SaveExtraOfSelectedProduct();
        }

        private void AutoupdateCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_selectedProductRefreshing || _selectedProduct == null) return;

            bool autoupdate = AutoupdateCheck.Checked;
            if (Dialogs.ShowWarning(this, autoupdate ? Resources.PM_AUTOPRICE_AUTOUPDATE_ON_PROMPT : Resources.PM_AUTOPRICE_AUTOUPDATE_OFF_PROMPT,
                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // The check is reverted under the refresh flag so that reverting does not prompt
                // again. Nothing is saved when the user declines.
                _selectedProductRefreshing = true;
                AutoupdateCheck.Checked = !autoupdate;
                _selectedProductRefreshing = false;
                return;
            }

            _project.SetCatalogProductAutoupdate(_selectedProduct, autoupdate);
            // The local copy is updated as well, so later saves from this screen carry the new
            // flag without a reread.
            _selectedProduct.Autoupdate = autoupdate;
        }

        private void RetailPrice1Radio_CheckedChanged(object sender, EventArgs e)
        {
            SelectRetailPointOfSale(RetailPrice1Radio, RetailPrice1Radio.Checked);
        }

        private void RetailPrice2Radio_CheckedChanged(object sender, EventArgs e)
        {
            SelectRetailPointOfSale(RetailPrice2Radio, RetailPrice2Radio.Checked);
        }

        private void RetailPrice3Radio_CheckedChanged(object sender, EventArgs e)
        {
            SelectRetailPointOfSale(RetailPrice3Radio, RetailPrice3Radio.Checked);
        }

        /// <summary>
        /// Показывает параметры, по которым посчитана розничная цена выбранного сайта.
        /// </summary>
        private void RetailPriceInformation_Click(object sender, EventArgs e)
        {
            if (_retailPointOfSale == null) return;

            Dialogs.ShowInformation(this, string.Format(CultureInfo.CurrentCulture,
                "{0}: розничная цена = цена каталога ($) × курс {1} ({2}), коррекция {3}%, округление по диапазонам розничных цен ({4}).",
                _retailPointOfSale.Name, _retailPointOfSale.CurrencyExchange, Project.GetCurrencyHumanName(_retailPointOfSale.RetailCurrency),
                _retailPointOfSale.RetailCorrection, _project.RetailRanges.Count));
        }

        #endregion

        #region Добавление в заказ клиента, текущий заказ

        /// <summary>
        /// Делает заказ текущим для экрана каталога (OrderReadyToBeExpandedDelegate списка заказов).
        /// </summary>
        private void ExpandClientOrder(Guid clientOrderId)
        {
            SetCurrentClientOrder(_project.GetClientOrder(clientOrderId));
        }

        private void SetCurrentClientOrder(ClientOrder order)
        {
            _currentClientOrder = order;
            _currentClientOrderChanging = true;
            try
            {
                // Assigning Value raises ValueChanged, and _currentClientOrderChanging makes
                // FindClientOrderByNumber return instead of looking the order up again. A number
                // outside the box range leaves the old number shown.
                if (order != null)
                {
                    if (order.Number >= ClientOrderNumberBox.Minimum && order.Number <= ClientOrderNumberBox.Maximum)
                        ClientOrderNumberBox.Value = order.Number;
                    // Day, month and two-digit year without separators, six digits in all.
                    ClientOrderNumberDateBox.Text = order.Date.ToString("ddMMyy", CultureInfo.CurrentCulture);
                    // A negative site number shows as empty text.
                    ClientOrderSiteNumberBox.Text = order.PointOfSaleNumber >= 0 ? order.PointOfSaleNumber.ToString(CultureInfo.CurrentCulture) : string.Empty;
                }
                else
                {
                    ClientOrderNumberDateBox.Text = string.Empty;
                    ClientOrderSiteNumberBox.Text = string.Empty;
                }
            }
            finally
            {
                _currentClientOrderChanging = false;
            }

            // Set after the flag is cleared; this part does not depend on the guard.
            AddToClientOrderButton.Enabled = order != null && GetSelectedCatalogProducts().Count > 0;
            CurrentClientOrderContentBox.Visible = order != null;
            CurrentClientOrderContentTools.Visible = order != null;
            RefreshCurrentClientOrderContent();
        }

        private void FindClientOrderByNumber()
        {
            if (_currentClientOrderChanging || _project == null) return;

            SetCurrentClientOrder(_project.GetClientOrder((int)ClientOrderNumberBox.Value, false));
        }

        private void FindClientOrderBySiteNumber()
        {
            if (_currentClientOrderChanging || _project == null) return;

            string text = ClientOrderSiteNumberBox.Text.Trim();
            // Empty text is ignored. A number equal to the current order's is skipped, because
            // both Enter and Validated call this method and the lookup would otherwise run twice.
            if (text.Length == 0) return;
            if (_currentClientOrder != null && text == _currentClientOrder.PointOfSaleNumber.ToString(CultureInfo.CurrentCulture)) return;

            int number;
            // Text that is not an integer gives no order, and the not-found error is shown for it.
            ClientOrder order = int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number) ? _project.GetClientOrderViaPointOfSale(number) : null;
            if (order == null)
            {
                Dialogs.ShowError(this, string.Format(Resources.PM_ORDERS_CLIENTORDER_ERROR_NUMBERNOTEXISTS, text));
                return;
            }
            SetCurrentClientOrder(order);
        }

        private void ClientOrderNumberBox_ValueChanged(object sender, EventArgs e)
        {
            FindClientOrderByNumber();
        }

        private void ClientOrderNumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            FindClientOrderByNumber();
            // Enter both finds the order and adds the selected products to it. When no order is
            // found, the add does nothing because no order is current.
            AddSelectedProductsToClientOrder();
        }

        private void ClientOrderSiteNumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            FindClientOrderBySiteNumber();
        }

        private void ClientOrderSiteNumberBox_Validated(object sender, EventArgs e)
        {
            FindClientOrderBySiteNumber();
        }

        private void AddSelectedProductsToClientOrder()
        {
            List<CatalogProduct> products = GetSelectedCatalogProducts();
            if (_currentClientOrder == null || products.Count == 0) return;

            Cursor = Cursors.WaitCursor;
            try
            {
                // Lists are parallel to products by index: quantity 1 and an empty string for
                // every product.
                _project.AddToClientOrder(_currentClientOrder, products, products.Select(p => 1).ToList(),
                    products.Select(p => string.Empty).ToList(), true, GetCatalogPointsOfSales());
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            RefreshCurrentClientOrderContent();
        }

        private void AddToClientOrderButton_Click(object sender, EventArgs e)
        {
            AddSelectedProductsToClientOrder();
        }

        /// <summary>
        /// Новый заказ создается через список заказов; закрыв его диалог «для добавления позиции»,
        /// пользователь получает его текущим (ExpandClientOrder).
        /// </summary>
        private void CreateClientOrderButton_Click(object sender, EventArgs e)
        {
            ClientsOrdersBox.CreateClientOrder();
        }

        private void RefreshCurrentClientOrderContent()
        {
            if (_currentClientOrder == null)
            {
                _currentClientOrderContent = null;
                CurrentClientOrderContentBox.Rows.Clear();
                return;
            }

            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_CURRENTCLIENTORDER_CONTENT_REBUILD);
            try
            {
                bool failed;
                // The failed flag is not used; the content is shown as returned.
                _currentClientOrderContent = _project.GetClientOrderContents(_currentClientOrder, _project.GetUndefinedBrend().Id, out failed);
                ShowCurrentClientOrderContent();
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }
        }

        private void ShowCurrentClientOrderContent()
        {
            CurrentClientOrderContentBox.SetCatalogProducts(_currentClientOrderContent.Products, BuildBrendsNames(), BuildCategoriesNames());
            // The handler is called directly so the delete button and menu item match the rebuilt
            // rows.
            CurrentClientOrderContentBox_SelectionChanged(CurrentClientOrderContentBox, EventArgs.Empty);
        }

        private void DeleteSelectedFromCurrentClientOrder()
        {
            // The pending flag is cleared first, even when nothing is deleted, so that the next
            // UserDeletingRow schedules a new delete.
            _clientOrderDeletePending = false;
            if (_currentClientOrderContent == null || CurrentClientOrderContentBox.SelectedRows.Count == 0) return;

            // A local copy is used for the ref call, and the returned content replaces the current
            // one.
            ClientOrderContent content = _currentClientOrderContent;
            bool suspendDeletePrompt = false;
            CurrentClientOrderContentBox.DeleteSelectedProductsFromClientOrder(ref content, ref suspendDeletePrompt, null, null, null);
            _currentClientOrderContent = content;
            ShowCurrentClientOrderContent();
        }

        private void CurrentClientOrderContentBox_OnBeforeDeleteSelectedRows(object sender, CancelEventArgs e)
        {
            // The grid must not remove rows by itself; rows disappear only when the order content
            // is rebuilt after the delete.
            e.Cancel = true;
            DeleteSelectedFromCurrentClientOrder();
        }

        private void CurrentClientOrderContentBox_SelectionChanged(object sender, EventArgs e)
        {
            bool anySelected = CurrentClientOrderContentBox.SelectedRows.Count > 0;
            DeleteFromClientOrderButton.Enabled = anySelected;
            убратьИзЗаказаToolStripMenuItem.Enabled = anySelected;
        }

        /// <summary>
        /// Строки удаляются только вместе с позициями заказа, один раз на все выделенные строки.
        /// </summary>
        private void CurrentClientOrderContentBox_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // DataGridView raises UserDeletingRow once per selected row, so every event is
            // cancelled and only the first one schedules a delete. Example: three selected rows
            // give three events and one DeleteSelectedFromCurrentClientOrder call. BeginInvoke
            // defers that call until the grid has finished raising the events for the whole
            // selection.
            e.Cancel = true;
            if (_clientOrderDeletePending) return;

            _clientOrderDeletePending = true;
            BeginInvoke(new MethodInvoker(DeleteSelectedFromCurrentClientOrder));
        }

        private void DeleteFromClientOrderButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedFromCurrentClientOrder();
        }

        private void убратьИзЗаказаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedFromCurrentClientOrder();
        }

        private void RefreshCurrentClientOrderContentButton_Click(object sender, EventArgs e)
        {
            RefreshCurrentClientOrderContent();
        }

        private void обновитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshCurrentClientOrderContent();
        }

        #endregion

        #region Новые и ненужные позиции поставщиков

        private static List<int> GetSelectedPriceRecordIndexes(PriceRecordsBox box)
        {
            List<int> result = new List<int>();
            foreach (ListViewItem item in box.SelectedItems)
            {
                // Items whose Tag is not a Link are skipped.
                Link link = item.Tag as Link;
                if (link != null) result.Add(link.PriceRecordIndex);
            }
            return result;
        }

        private void LinkPriceRecords(CatalogProduct product, IEnumerable<int> priceRecordIndexes)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Dictionary<int, bool> competitors = GetDisabledDealersAndCompetitorsIndexes();
                Dictionary<int, bool> distributors = GetDisabledDealersAndDistributorsIndexes();
                PointOfSale pointOfSale = _project.GetPointOfSale(Guid.Empty);
                // Records are linked one by one. An error stops the loop, and links already added
                // stay.
                foreach (int index in priceRecordIndexes)
                    _project.AddLink(product.Id, index, competitors, distributors, pointOfSale);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Only the new-record list and the selected product's prices change after linking, so
            // the whole catalog is not reloaded.
            RefreshUnprocessedRecords();
            RefreshSelectedProduct();
        }

        /// <summary>
        /// Прайс-листы в UnprocessedPriceBox: первый пункт - все прайс-листы.
        /// </summary>
        private void RefreshUnprocessedPrices()
        {
            EnsureCatalogAreaInitialized();
            _unprocessedPrices = _project.GetAllPrices(null);
            _unprocessedPricesFilling = true;
            try
            {
                UnprocessedPriceBox.Items.Clear();
                UnprocessedPriceBox.Items.Add(Resources.PM_CATALOG_ALLPRICES);
                for (int i = 0; i < _unprocessedPrices.ItemsCount; i++)
                    UnprocessedPriceBox.Items.Add(_unprocessedPrices.GetItemByPosition(i).Name);
                // Index 0 is "all prices". The filling flag keeps SelectedIndexChanged from
                // loading records; they are loaded once below.
                UnprocessedPriceBox.SelectedIndex = 0;
            }
            finally
            {
                _unprocessedPricesFilling = false;
            }
            RefreshUnprocessedRecords();
        }

        private void RefreshUnprocessedRecords()
        {
            // Nothing is shown until RefreshUnprocessedPrices has filled the price list.
            if (_unprocessedPrices == null) return;

            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_UNPROCESSED_REBUILD);
            try
            {
                int priceIndex = UnprocessedPriceBox.SelectedIndex;
                // null asks for the records of all prices. A price's position in
                // _unprocessedPrices is the list index minus one.
                List<Guid> priceIds = priceIndex > 0 ? new List<Guid>() { _unprocessedPrices.GetItemByPosition(priceIndex - 1).Id } : null;
                INamedHierarchy<PriceRecord> records = _project.GetUnprocessedRecords(priceIds, UnprocessedFilterBox.Text.Trim(), Unprocessed100Check.Checked ? 100 : -1);
                INamedHierarchy<Price> cachedPrices = new NamedHierarchy<Price>();
                UnprocessedRecordsBox.SetRecords(records, false, ref cachedPrices);
                UnprocessedCountLabel.Text = string.Format(Resources.PM_CATALOG_UNPROCESSED_COUNT, UnprocessedRecordsBox.Items.Count);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }
            // Called after the list is replaced, so the menu state and the proposal follow the new
            // selection.
            UnprocessedRecordsBox_SelectedIndexChanged(UnprocessedRecordsBox, EventArgs.Empty);
        }

        private void RefreshUnusedRecords()
        {
            EnsureCatalogAreaInitialized();
            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_UNUSED_REBUILD);
            try
            {
                INamedHierarchy<PriceRecord> records = new NamedHierarchy<PriceRecord>();
                // The cast picks the Guid[] overload.
                foreach (PriceRecord record in _project.GetPriceRecords(UnusedFilterBox.Text.Trim(), (Guid[])null, ThreeState.False).Values)
                    records.Add(record);
                INamedHierarchy<Price> cachedPrices = new NamedHierarchy<Price>();
                UnusedRecordsBox.SetRecords(records, true, ref cachedPrices);
                UnusedCountLabel.Text = string.Format(Resources.PM_CATALOG_UNUSED_COUNT, UnusedRecordsBox.Items.Count);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }
            UnusedRecordsBox_SelectedIndexChanged(UnusedRecordsBox, EventArgs.Empty);
        }

        /// <summary>
        /// used = false отправляет записи в ненужные, true возвращает их в новые.
        /// </summary>
        private void SetSelectedPriceRecordsUsed(PriceRecordsBox box, bool used)
        {
            List<int> records = GetSelectedPriceRecordIndexes(box);
            if (records.Count == 0) return;

            Cursor = Cursors.WaitCursor;
            try
            {
                Dictionary<int, bool> competitors = GetDisabledDealersAndCompetitorsIndexes();
                Dictionary<int, bool> distributors = GetDisabledDealersAndDistributorsIndexes();
                PointOfSale pointOfSale = _project.GetPointOfSale(Guid.Empty);
                foreach (int index in records)
                    _project.SetPriceRecordUsed(index, used, competitors, distributors, pointOfSale);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            RefreshUnprocessedRecords();
            RefreshUnusedRecords();
        }

        private void UnprocessedToUnusedItem_Click(object sender, EventArgs e)
        {
            SetSelectedPriceRecordsUsed(UnprocessedRecordsBox, false);
        }

        private void UnusedToUnprocessedItem_Click(object sender, EventArgs e)
        {
            SetSelectedPriceRecordsUsed(UnusedRecordsBox, true);
        }

        private void UnprocessedPriceBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while RefreshUnprocessedPrices refills the list.
            if (_unprocessedPricesFilling) return;
            RefreshUnprocessedRecords();
        }

        private void Unprocessed100Check_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUnprocessedRecords();
        }

        private void UnprocessedFilterButton_Click(object sender, EventArgs e)
        {
            RefreshUnprocessedRecords();
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            RefreshUnprocessedRecords();
        }

        /// <summary>
        /// Режим подбора: 0 - не подбирать, 1..5 - вид подбора 0..4 для ProposeCatalogProduct.
        /// </summary>
        private void AutoscanBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProposeCatalogProductForSelectedRecord();
        }

        private void ProposeCatalogProductForSelectedRecord()
        {
            // A proposal is made only in modes 1..5 and for exactly one selected record.
            if (AutoscanBox.SelectedIndex <= 0 || UnprocessedRecordsBox.SelectedItems.Count != 1) return;

            Link link = UnprocessedRecordsBox.SelectedItems[0].Tag as Link;
            if (link == null) return;

            Cursor = Cursors.WaitCursor;
            ShowCatalogStatus(Resources.PM_CATALOG_AUTOSCAN_PROGRESS);
            try
            {
                // The mode index minus one is passed as the kind of proposal. The brand names
                // cached by BuildBrendsNames are used if present.
                CatalogProduct product = _project.ProposeCatalogProduct(link.PriceRecordIndex, _catalogBrendsNames ?? BuildBrendsNames(), AutoscanBox.SelectedIndex - 1);
                // Without a proposal the catalog selection stays as it is.
                if (product != null)
                    SelectCatalogProduct(product.Id);
            }
            finally
            {
                Cursor = Cursors.Default;
                ResetCatalogStatus();
            }
        }

        private void UnprocessedRecordsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool anySelected = UnprocessedRecordsBox.SelectedItems.Count > 0;
            // All three menu items are created together in EnsureCatalogAreaInitialized and are
            // null before it runs.
            if (_unprocessedLinkItem != null)
            {
                _unprocessedLinkItem.Enabled = anySelected;
                _unprocessedToUnusedItem.Enabled = anySelected;
            }
            ProposeCatalogProductForSelectedRecord();
        }

        /// <summary>
        /// Перетаскивание новых записей на позицию каталога связывает их с ней (ProductsBox_DragDrop).
        /// </summary>
        private void UnprocessedRecordsBox_ItemDrag(object sender, ItemDragEventArgs e)
        {
            List<int> records = GetSelectedPriceRecordIndexes(UnprocessedRecordsBox);
            // The drag data is an int[] of price record indexes; ProductsBox_DragOver accepts only
            // that type.
            if (records.Count > 0)
                UnprocessedRecordsBox.DoDragDrop(records.ToArray(), DragDropEffects.Link);
        }

        private void ProductsBox_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(int[])) ? DragDropEffects.Link : DragDropEffects.None;
        }

        private void ProductsBox_DragDrop(object sender, DragEventArgs e)
        {
            int[] records = e.Data.GetData(typeof(int[])) as int[];
            if (records == null || _catalogProducts == null) return;

            // The drop position comes in screen coordinates. A point outside the rows gives
            // RowIndex -1, and the drop is ignored.
            Point point = ProductsBox.PointToClient(new Point(e.X, e.Y));
            int rowIndex = ProductsBox.HitTest(point.X, point.Y).RowIndex;
            if (rowIndex < 0 || rowIndex >= _catalogProducts.ItemsCount) return;

            LinkPriceRecords(_catalogProducts.GetItemByPosition(rowIndex), records);
        }

        private void UnusedFilterButton_Click(object sender, EventArgs e)
        {
            RefreshUnusedRecords();
        }

        private void UnusedFilterBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            RefreshUnusedRecords();
        }

        private void UnusedRecordsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_unusedToUnprocessedItem != null)
                _unusedToUnprocessedItem.Enabled = UnusedRecordsBox.SelectedItems.Count > 0;
        }

        #endregion

        #endregion
    }
}
