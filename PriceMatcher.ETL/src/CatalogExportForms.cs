/*
 * Holds the export dialog's column settings and turns them into a catalog export in either CSV or
 * Excel format. Each column is a pair: a String value and an Enabled flag. Both Export methods
 * work the same way: they pick products with SelectProducts, close the dialog's stream with
 * TakeFile so that only its path is used, and then hand thirteen of the column pairs to
 * CatalogImportExport in a fixed argument order. The CSV path renames empty headers, can drop the
 * header line afterwards, and reports which manually changed products were written. The Excel path
 * turns column names into sheet letters, fills in missing ones, and returns the count that
 * ExportXLS gives back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FENVINEX.Basement;
using PriceMatcher.Core;
using R = PriceMatcher.ETL.Properties.Resources;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Колонки выгрузки каталога, как их задаёт диалог выгрузки: имя колонки и признак выгрузки.
    /// Выгрузка идёт через CatalogImportExport.ExportCSV/ExportXLS; колонки, для которых каталог этой
    /// версии не хранит данных (склады, шины, диски и т.п.), не выгружаются.
    /// </summary>
    public abstract class CatalogExportColumns
    {
        #region Колонки

        /// <summary>
        /// For CSV export the String value is the header text. For Excel export it is the column
        /// letter. The matching Enabled flag decides whether the column is written at all.
        /// </summary>
        public string MainIDString { get; set; }
        public bool MainIDEnabled { get; set; }
        public string LocalCurrencyString { get; set; }
        public bool LocalCurrencyEnabled { get; set; }
        public string LocalVolumeString { get; set; }
        public bool LocalVolumeEnabled { get; set; }
        public string ChildOptionsString { get; set; }
        public bool ChildOptionsEnabled { get; set; }
        public string AttributesString { get; set; }
        public bool AttributesEnabled { get; set; }
        public string AttributeValuesString { get; set; }
        public bool AttributeValuesEnabled { get; set; }
        public string LinksExistString { get; set; }
        public bool LinksExistEnabled { get; set; }
        public string ParentArticleString { get; set; }
        public bool ParentArticleEnabled { get; set; }
        public string ArticleString { get; set; }
        public bool ArticleEnabled { get; set; }
        public string StockString { get; set; }
        public bool StockEnabled { get; set; }
        public string ModelString { get; set; }
        public bool ModelEnabled { get; set; }
        public string RadialString { get; set; }
        public bool RadialEnabled { get; set; }
        public string SpeedIndexString { get; set; }
        public bool SpeedIndexEnabled { get; set; }
        public string LoadTranscript2String { get; set; }
        public bool LoadTranscript2Enabled { get; set; }
        public string LoadIndex2String { get; set; }
        public bool LoadIndex2Enabled { get; set; }
        public string LoadTranscript1String { get; set; }
        public bool LoadTranscript1Enabled { get; set; }
        public string CurrencyString { get; set; }
        public bool CurrencyEnabled { get; set; }
        public string LoadIndex1String { get; set; }
        public bool LoadIndex1Enabled { get; set; }
        public string DistributorString { get; set; }
        public bool DistributorEnabled { get; set; }
        public string DistributorStockString { get; set; }
        public bool DistributorStockEnabled { get; set; }
        public string DistributorPriceString { get; set; }
        public bool DistributorPriceEnabled { get; set; }
        public string SeasonWordString { get; set; }
        public bool SeasonWordEnabled { get; set; }
        public string CountryString { get; set; }
        public bool CountryEnabled { get; set; }
        public string WarehouseString { get; set; }
        public bool WarehouseEnabled { get; set; }
        public string LhwString { get; set; }
        public bool LhwEnabled { get; set; }
        public string Stock2String { get; set; }
        public bool Stock2Enabled { get; set; }
        public string ObsoleteString { get; set; }
        public bool ObsoleteEnabled { get; set; }
        public string Price2String { get; set; }
        public bool Price2Enabled { get; set; }
        public string SpikesString { get; set; }
        public bool SpikesEnabled { get; set; }
        public string ModificatorTranscriptString { get; set; }
        public bool ModificatorTranscriptEnabled { get; set; }
        public string ModificatorString { get; set; }
        public bool ModificatorEnabled { get; set; }
        public string SpeedTranscriptString { get; set; }
        public bool SpeedTranscriptEnabled { get; set; }
        public string PictureSmallString { get; set; }
        public bool PictureSmallEnabled { get; set; }
        public string DiameterString { get; set; }
        public bool DiameterEnabled { get; set; }
        public string HeightString { get; set; }
        public bool HeightEnabled { get; set; }
        public string WidthString { get; set; }
        public bool WidthEnabled { get; set; }
        public string SeasonString { get; set; }
        public bool SeasonEnabled { get; set; }
        public string DescriptionString { get; set; }
        public bool DescriptionEnabled { get; set; }
        public string Warehouse1NameString { get; set; }
        public bool Warehouse1NameEnabled { get; set; }
        public string Warehouse2NameString { get; set; }
        public bool Warehouse2NameEnabled { get; set; }
        public string Warehouse3NameString { get; set; }
        public bool Warehouse3NameEnabled { get; set; }
        public string Warehouse4NameString { get; set; }
        public bool Warehouse4NameEnabled { get; set; }
        public string Warehouse5NameString { get; set; }
        public bool Warehouse5NameEnabled { get; set; }
        public string Warehouse1StockString { get; set; }
        public bool Warehouse1StockEnabled { get; set; }
        public string Warehouse2StockString { get; set; }
        public bool Warehouse2StockEnabled { get; set; }
        public string Warehouse3StockString { get; set; }
        public bool Warehouse3StockEnabled { get; set; }
        public string Warehouse4StockString { get; set; }
        public bool Warehouse4StockEnabled { get; set; }
        public string Warehouse5StockString { get; set; }
        public bool Warehouse5StockEnabled { get; set; }
        public string DistributorProductNameString { get; set; }
        public bool DistributorProductNameEnabled { get; set; }
        public string DistributorNomenclatureIdentifierString { get; set; }
        public bool DistributorNomenclatureIdentifierEnabled { get; set; }
        public string ManufacturerIdentifierString { get; set; }
        public bool ManufacturerIdentifierEnabled { get; set; }
        public string DistributorIdentifierString { get; set; }
        public bool DistributorIdentifierEnabled { get; set; }
        public string IdentifierString { get; set; }
        public bool IdentifierEnabled { get; set; }
        public string WeightString { get; set; }
        public bool WeightEnabled { get; set; }
        public string VolumeString { get; set; }
        public bool VolumeEnabled { get; set; }
        public string ProductionStateString { get; set; }
        public bool ProductionStateEnabled { get; set; }
        public string WheelDiskTypeString { get; set; }
        public bool WheelDiskTypeEnabled { get; set; }
        public string BoomString { get; set; }
        public bool BoomEnabled { get; set; }
        public string BoomETString { get; set; }
        public bool BoomETEnabled { get; set; }
        public string CentralMountingHoleDiameter2String { get; set; }
        public bool CentralMountingHoleDiameter2Enabled { get; set; }
        public string CentralMountingHoleDiameterString { get; set; }
        public bool CentralMountingHoleDiameterEnabled { get; set; }
        public string CentralHoleDiameterDIAString { get; set; }
        public bool CentralHoleDiameterDIAEnabled { get; set; }
        public string CentralHoleDiameterString { get; set; }
        public bool CentralHoleDiameterEnabled { get; set; }
        public string MountingHolesCountString { get; set; }
        public bool MountingHolesCountEnabled { get; set; }
        public string CommentString { get; set; }
        public bool CommentEnabled { get; set; }
        public string WheelTypeString { get; set; }
        public bool WheelTypeEnabled { get; set; }
        public string MaterialString { get; set; }
        public bool MaterialEnabled { get; set; }
        public string ProductionTypeString { get; set; }
        public bool ProductionTypeEnabled { get; set; }
        public string ColorString { get; set; }
        public bool ColorEnabled { get; set; }
        public string BusCategoryString { get; set; }
        public bool BusCategoryEnabled { get; set; }
        public string NomenclatureString { get; set; }
        public bool NomenclatureEnabled { get; set; }
        public string CodeString { get; set; }
        public bool CodeEnabled { get; set; }
        public string CoverString { get; set; }
        public bool CoverEnabled { get; set; }
        public string BusClassString { get; set; }
        public bool BusClassEnabled { get; set; }
        public string LoadString { get; set; }
        public bool LoadEnabled { get; set; }
        public string SpeedString { get; set; }
        public bool SpeedEnabled { get; set; }
        public string HolesCountString { get; set; }
        public bool HolesCountEnabled { get; set; }
        public string HolesCount2String { get; set; }
        public bool HolesCount2Enabled { get; set; }
        public string RadiusString { get; set; }
        public bool RadiusEnabled { get; set; }
        public string Radius2String { get; set; }
        public bool Radius2Enabled { get; set; }
        public string PictureBigString { get; set; }
        public bool PictureBigEnabled { get; set; }
        public string PictureBig2String { get; set; }
        public bool PictureBig2Enabled { get; set; }
        public string PictureSmall2String { get; set; }
        public bool PictureSmall2Enabled { get; set; }
        public string BrendString { get; set; }
        public bool BrendEnabled { get; set; }
        public string ProductNameString { get; set; }
        public bool ProductNameEnabled { get; set; }
        public string PriceString { get; set; }
        public bool PriceEnabled { get; set; }
        public string CategoryString { get; set; }
        public bool CategoryEnabled { get; set; }
        public string ProductPublishString { get; set; }
        public bool ProductPublishEnabled { get; set; }
        public string PictureString { get; set; }
        public bool PictureEnabled { get; set; }
        /// <summary>
        /// Read only by the Excel export, which passes it to ExportXLS unchanged.
        /// </summary>
        public bool OneColumns { get; set; }
        /// <summary>
        /// When set, SelectProducts keeps only products with a usable price and stock above zero.
        /// </summary>
        public bool NotNullPriceAndStockOnly { get; set; }

        #endregion

        #region Товары

        /// <summary>
        /// Товары каталога, отобранные по типу выгрузки, по отметке ручного изменения и по ненулевым цене
        /// и остатку.
        /// </summary>
        protected List<CatalogProduct> SelectProducts(Project catalog, CatalogExportSettings settings, bool byUploadType)
        {
            // Starts from the full product list that GetCatalogProducts returns for these
            // arguments. The filters below chain lazy Where calls that run only once, in ToList.
            IEnumerable<CatalogProduct> products = catalog.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty,
                Project.CatalogProductsWalkOptions.None);
            // byUploadType is true for CSV and false for Excel, which hands the upload type to
            // ExportXLS instead. OnlyChild keeps products that have a ParentArticle, OnlyParent
            // keeps those without one, and any other upload type adds no filter.
            if (byUploadType && settings.UploadType == PriceMatcher.Core.Editing.CatalogUploadType.OnlyChild)
                products = products.Where(p => !string.IsNullOrEmpty(p.ParentArticle));
            if (byUploadType && settings.UploadType == PriceMatcher.Core.Editing.CatalogUploadType.OnlyParent)
                products = products.Where(p => string.IsNullOrEmpty(p.ParentArticle));
            // Keeps only products flagged UserChanged. The CSV export later reports exactly these
            // products back.
            if (settings.UserchangedOnly)
                products = products.Where(p => p.UserChanged);
            // Both values must be positive, and a price equal to double.MaxValue is also dropped.
            // For example, Price 0 or Stock 0 excludes the product, while Price 10.5 with Stock 3
            // keeps it.
            if (NotNullPriceAndStockOnly)
                products = products.Where(p => p.Price > 0 && p.Price != double.MaxValue && p.Stock > 0);
            // Building a List fixes the selection, so products.Count and the later iteration see
            // the same items.
            return products.ToList();
        }

        /// <summary>
        /// Выгрузка пишет в файл по имени: поток, открытый диалогом, закрывается, а его файл занимает
        /// выгрузка.
        /// </summary>
        protected static string TakeFile(Stream stream)
        {
            // The stream must be a FileStream; any other type throws InvalidCastException here.
            // After Close the caller's stream can no longer be used, and the export opens the file
            // again by this path.
            string path = ((FileStream)stream).Name;
            stream.Close();
            return path;
        }

        /// <summary>
        /// Имя колонки CSV; пустое заменяется обычным заголовком этой колонки.
        /// </summary>
        protected static string Header(string name, string defaultName)
        {
            // Null and "" both fall back to the default. For example, Header("", "Name") gives
            // "Name" and Header("Title", "Name") gives "Title".
            return string.IsNullOrEmpty(name) ? defaultName : name;
        }

        /// <summary>
        /// Буква столбца Excel: одна или две латинские буквы.
        /// </summary>
        protected static bool IsColumn(string name)
        {
            // Accepts one or two ASCII letters in either case. "a" and "AB" pass, while "A1",
            // "ABC", "" and null fail.
            return !string.IsNullOrEmpty(name) && name.Length <= 2 && name.All(ch => (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'));
        }

        #endregion
    }

    /// <summary>
    /// Выгрузка каталога в CSV с заголовком.
    /// </summary>
    public class CSVCatalogImportExport : CatalogExportColumns
    {
        /// <summary>
        /// Only the first character of ValueBordersString is used as the quote character, and an
        /// empty value falls back to '"'. ValueSeparatorString is passed to ExportCSV as it is.
        /// </summary>
        public string ValueBordersString { get; set; }
        public string ValueSeparatorString { get; set; }
        public string ParentNameString { get; set; }
        public bool ParentNameEnabled { get; set; }
        public string RetailPricesString { get; set; }
        public bool RetailPricesEnabled { get; set; }

        /// <summary>
        /// The header-less subclass overrides this to false, which makes Export remove the first
        /// line after writing.
        /// </summary>
        protected virtual bool WithHeader
        {
            get { return true; }
        }

        /// <summary>
        /// Выгружает каталог в файл потока; decimalSeparator: 0 - запятая, 1 - точка. Возвращает изменения
        /// каталога: товары, выгруженные по отметке ручного изменения.
        /// </summary>
        public CatalogExportAction Export(Project catalog, INamedHierarchy<PointOfSale> pointsOfSales, CatalogExportSettings settings,
            Encoding encoding, int decimalSeparator, Stream stream)
        {
            // The upload type filter is applied here (true) because ExportCSV receives no upload
            // type of its own.
            List<CatalogProduct> products = SelectProducts(catalog, settings, true);
            // The dialog's file handle is released before ExportCSV writes to the same path.
            string path = TakeFile(stream);
            // A decimalSeparator of 1 gives ".", and any other value gives ",". Only the brand,
            // name, price, picture, category and publish headers get a resource default; Stock,
            // Article, ParentArticle, ChildOptions, Attributes, AttributeValues and LinksExist are
            // passed raw, even when empty.
            new CatalogImportExport(catalog).ExportCSV(products, products.Count, path, encoding,
                string.IsNullOrEmpty(ValueBordersString) ? '"' : ValueBordersString[0], ValueSeparatorString, decimalSeparator == 1 ? "." : ",",
                Header(BrendString, R.PM_ETL_CATALOG_EXPORT_XLS_BREND_NATIVE), Header(ProductNameString, R.PM_ETL_CATALOG_EXPORT_XLS_NAME_NATIVE),
                Header(PriceString, R.PM_ETL_CATALOG_EXPORT_XLS_PRICE_NATIVE), StockString, Header(PictureString, R.PM_ETL_CATALOG_EXPORT_XLS_PICTURE),
                ArticleString, ParentArticleString, Header(CategoryString, R.PM_ETL_CATALOG_EXPORT_XLS_CATEGORY), ChildOptionsString,
                AttributesString, AttributeValuesString, Header(ProductPublishString, R.PM_ETL_CATALOG_EXPORT_XLS_PRODUCTPUBLISH), LinksExistString,
                BrendEnabled, ProductNameEnabled, PriceEnabled, StockEnabled, PictureEnabled, ArticleEnabled, ParentArticleEnabled,
                CategoryEnabled, ChildOptionsEnabled, AttributesEnabled, AttributeValuesEnabled, ProductPublishEnabled, LinksExistEnabled);
            if (!WithHeader)
            {
                // ExportCSV всегда пишет заголовок: он занимает первую строку, и она убирается.
                string text = File.ReadAllText(path, encoding);
                // Reads the whole file back and rewrites it from just after the first '\n'. With
                // "\r\n" line ends the '\r' belongs to the removed line. If the text has no '\n',
                // IndexOf returns -1 and Substring(0) keeps everything.
                File.WriteAllText(path, text.Substring(text.IndexOf('\n') + 1), encoding);
            }

            CatalogExportAction action = new CatalogExportAction();
            // Without UserchangedOnly the returned action stays empty, even though products were
            // written.
            if (settings.UserchangedOnly)
                action.UploadedChangedProducts.AddRange(products.Select(p => p.Id));
            return action;
        }
    }

    /// <summary>
    /// Выгрузка каталога в CSV без заголовка.
    /// </summary>
    public class CSVWithoutHeaderCatalogImportExport : CSVCatalogImportExport
    {
        protected override bool WithHeader
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Выгрузка каталога в книгу Excel; имена колонок - буквы столбцов.
    /// </summary>
    public class XLSCatalogImportExport : CatalogExportColumns
    {
        /// <summary>
        /// Выгружает каталог в файл потока. Возвращает количество выгруженных записей.
        /// </summary>
        public int Export(Project catalog, INamedHierarchy<PointOfSale> pointsOfSales, CatalogExportSettings settings, Stream stream)
        {
            // false: here the upload type is not filtered but passed to ExportXLS as uploadType.
            List<CatalogProduct> products = SelectProducts(catalog, settings, false);
            // Converts between the two enums by member name. A CatalogUploadType name that
            // UploadingType lacks makes Enum.Parse throw ArgumentException.
            UploadingType uploadType = (UploadingType)Enum.Parse(typeof(UploadingType), settings.UploadType.ToString());
            // Колонки в порядке ExportXLS; поле, где не указана буква столбца (A, B, ... AA), получает следующую свободную.
            string[] names = { BrendString, ProductNameString, PriceString, StockString, PictureString, ArticleString, ParentArticleString,
                CategoryString, ChildOptionsString, AttributesString, AttributeValuesString, ProductPublishString, LinksExistString };
            // names, enabled and c are parallel arrays in ExportXLS argument order. Reordering one
            // without the others shifts columns.
            bool[] enabled = { BrendEnabled, ProductNameEnabled, PriceEnabled, StockEnabled, PictureEnabled, ArticleEnabled, ParentArticleEnabled,
                CategoryEnabled, ChildOptionsEnabled, AttributesEnabled, AttributeValuesEnabled, ProductPublishEnabled, LinksExistEnabled };
            string[] c = new string[names.Length];
            // First pass: every enabled entry whose name is a valid letter keeps it, upper-cased.
            // Every other entry starts as null.
            for (int i = 0; i < names.Length; i++)
                c[i] = enabled[i] && IsColumn(names[i]) ? names[i].ToUpperInvariant() : null;
            // Second pass: enabled entries without a letter take the lowest letters not yet used,
            // in array order. For example, with Brend "b", ProductName empty, Price "A" and Stock
            // empty (all enabled, rest disabled), c starts as B, null, A, null. next skips A and
            // B, so ProductName gets C and Stock gets D.
            char next = 'A';
            for (int i = 0; i < names.Length; i++)
            {
                while (c.Contains(next.ToString()))
                    next++;
                if (enabled[i] && c[i] == null)
                    c[i] = (next++).ToString();
            }

            // TakeFile runs as an argument, so the stream is closed before ExportXLS opens the
            // path. UploadHierarchic chooses the hierarchic or the flat view. The method returns
            // ExportXLS's result unchanged.
            return new CatalogImportExport(catalog).ExportXLS(products, products.Count, TakeFile(stream),
                c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10], c[11], c[12],
                BrendEnabled, ProductNameEnabled, PriceEnabled, StockEnabled, PictureEnabled, ArticleEnabled, ParentArticleEnabled,
                CategoryEnabled, ChildOptionsEnabled, AttributesEnabled, AttributeValuesEnabled, ProductPublishEnabled, LinksExistEnabled,
                OneColumns, uploadType, settings.UploadHierarchic ? UploadingView.Hierarhy : UploadingView.Flat, true, false, string.Empty,
                false, string.Empty);
        }
    }
}
