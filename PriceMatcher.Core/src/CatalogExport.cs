using System;
using System.Collections.Generic;

namespace PriceMatcher.Core.Editing
{
    /// <summary>
    /// Какие товары выгружаются: все, только дочерние или только родительские.
    /// </summary>
    public enum CatalogUploadType
    {
        All,
        OnlyChild,
        OnlyParent
    }
}

namespace PriceMatcher.Core
{
    /// <summary>
    /// Вид сущности, которую указывает PointOfSaleEntityIdentifier.
    /// </summary>
    public enum PointOfSaleEntityType
    {
        PointOfSale
    }

    /// <summary>
    /// Указывает сущность торговой точки, для которой выполняется выгрузка.
    /// </summary>
    public sealed class PointOfSaleEntityIdentifier
    {
        public PointOfSaleEntityType IdentifierType { get; set; }
        public Guid Identifier { get; set; }
    }

    /// <summary>
    /// Настройки выгрузки каталога, общие для CSV и XLS.
    /// </summary>
    public sealed class CatalogExportSettings
    {
        public PointOfSaleEntityIdentifier ExportIdentifier { get; set; }
        public bool UploadHierarchic { get; set; }
        public Editing.CatalogUploadType UploadType { get; set; }
        /// <summary>
        /// Выгружать только товары с отметкой ручного изменения.
        /// </summary>
        public bool UserchangedOnly { get; set; }
    }

    /// <summary>
    /// Изменения каталога, которые влечёт выгрузка: товары, выгруженные по отметке ручного изменения,
    /// теряют эту отметку при сохранении.
    /// </summary>
    public sealed class CatalogExportAction
    {
        private readonly List<Guid> _uploadedChangedProducts = new List<Guid>();

        public List<Guid> UploadedChangedProducts
        {
            get { return _uploadedChangedProducts; }
        }

        public bool IsEmpty
        {
            get { return _uploadedChangedProducts.Count == 0; }
        }
    }

    public partial class Project
    {
        #region Выгрузка каталога

        private const string CATALOG_EXPORT_TRANSACTION = "CATALOGEXPORT";
        private bool _exportTransactionOpen;

        /// <summary>
        /// Каталог, его хранилище и параметры выгрузки находятся в самом проекте.
        /// </summary>
        public Project Catalog
        {
            get { return this; }
        }

        public Project CatalogStorage
        {
            get { return this; }
        }

        public Project Parameters
        {
            get { return this; }
        }

        /// <summary>
        /// Торговая точка по умолчанию (с наименьшим индексом).
        /// </summary>
        public PointOfSale PointOfSale
        {
            get { return GetPointOfSale(Guid.Empty); }
        }

        // Остатки и цены поставщиков, склады: эта версия базы проекта таких данных не хранит.
        public bool DistributorStockExists { get { return false; } }
        public bool DistributorPriceExists { get { return false; } }
        public bool Warehouse1NameExists { get { return false; } }
        public bool Warehouse1StockExists { get { return false; } }

        /// <summary>
        /// Открывает транзакцию выгрузки; name - название действия, транзакция SQL носит своё имя.
        /// </summary>
        public void TransactionOpen(string name)
        {
            DBMSStartTransaction(CATALOG_EXPORT_TRANSACTION);
            _exportTransactionOpen = true;
        }

        public void TransactionCommit()
        {
            if (!_exportTransactionOpen)
                return;
            DBMSEndTransaction(CATALOG_EXPORT_TRANSACTION);
            _exportTransactionOpen = false;
        }

        /// <summary>
        /// Откатывает транзакцию выгрузки, если она не была подтверждена.
        /// </summary>
        public void TransactionClose()
        {
            if (!_exportTransactionOpen)
                return;
            _exportTransactionOpen = false;
            DBMSCancelAllTransactions(CATALOG_EXPORT_TRANSACTION);
        }

        /// <summary>
        /// Сохраняет изменения каталога, которые повлекла выгрузка.
        /// </summary>
        public void Save(Project catalog, Project parameters, CatalogExportAction action)
        {
            foreach (Guid productId in action.UploadedChangedProducts)
                SetCatalogProductUserChanged(productId, false);
        }

        #endregion
    }
}
