/*
 * Reads and updates price-matching data (categories, prices, dealers, brands, price records, links
 * and catalog products) through the inherited walk, add, change and delete calls, then works out
 * price statistics for a catalog product. The lookups build a field filter, walk matching rows and
 * keep only the first one, and the private builders turn a row into a Dealer or Brend, filling
 * defaults for empty columns. SetPriceRecordUsed and AddLink run several dependent changes inside
 * named transactions, and they store undo information in _cancelledActionKind and
 * _cancelledActionData only after a commit. The statistics methods gather the price records linked
 * to a product, convert their latest prices to the default currency and insertion-sort them.
 * GetSpecialDealersPriceRecordsIndexes supplies record-index sets that callers pass back in as
 * exclusion dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Представляет базу данных для приложения PriceMatcher
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Category

        /// <summary>
        /// Возвращает идентификатор категории
        /// </summary>
        /// <param name="categoryName">Название категории</param>
        public Guid GetCategoryId(String categoryName)
        {
            // The filter matches rows whose name equals categoryName, and only the ID column is
            // requested from the categories table.
            NamedValuesArray hvals = new NamedValuesArray();
            hvals.AddValue(Resources.PM_FIELDS_NAME, categoryName);

            // Guid.Empty remains the result when no category has this name. When several share it,
            // the loop breaks after the first row walked.
            Guid result = Guid.Empty;
            foreach (INamedList vals in DBMSWalkRecordsByKnownFields(Resources.PM_CATEGORIES, hvals, new List<String> { Resources.PM_FIELDS_ID }))
            {
                result = (Guid)vals.GetValue(Resources.PM_FIELDS_ID);
                break;
            }

            return result;
        }
        #endregion Category

        #region Price

        /// <summary>
        /// Returns String.Empty when no price has this ID. A DBNull name turns into null through
        /// the as cast, not into an empty string.
        /// </summary>
        public String GetPriceName(Guid priceId)
        {
            NamedValuesArray hvals = new NamedValuesArray();
            hvals.AddValue(Resources.PM_FIELDS_ID, priceId);

            String result = String.Empty;
            foreach (INamedList vals in DBMSWalkRecordsByKnownFields(Resources.PM_PRICES, hvals, new List<String> { Resources.PM_FIELDS_NAME }))
            {
                result = vals.GetValue(Resources.PM_FIELDS_NAME) as String;
                break;
            }

            return result;
        }

        #endregion Price

        #region Brend

        /// <summary>
        /// Формирует бренд на основе набора полей
        /// </summary>
        /// <param name="hvals">Набор полей</param>
        private static Brend BuildBrend(INamedList hvals)
        {
            // The ID, extra-used flag and extra columns are cast directly, so the row must hold
            // non-null Guid, Boolean and Int32 values there or the cast throws. Only the name
            // tolerates DBNull, which becomes null.
            return new Brend((Guid)hvals.GetValue(Resources.PM_FIELDS_ID),
                             hvals.GetValue(Resources.PM_FIELDS_NAME) as String,
                             (Boolean)hvals.GetValue(Resources.PM_BRENDS_FIELDS_EXTRAUSED),
                             (Int32)hvals.GetValue(Resources.PM_BRENDS_FIELDS_EXTRA));
        }
        #endregion Brend

        #region Dealer

        /// <summary>
        /// Формирует дилера на основе набора полей
        /// </summary>
        /// <param name="hvals">Набор полей</param>
        private Dealer BuildDealer(INamedList hvals)
        {
            Object ohtmp = hvals.GetValue(Resources.PM_DEALERS_FIELDS_KIND);
            // The kind column is stored as a byte and cast to DealerKind. A DBNull kind is treated
            // as Distributor.
            DealerKind kind = ((ohtmp is DBNull) ? DealerKind.Distributor : (DealerKind)((Byte)ohtmp));
            Object oGoInPurchaseList = hvals.GetValue(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST);
            // A DBNull purchase-list flag counts as true, while a DBNull first-always flag below
            // counts as false.
            Boolean goInPurchaseList = oGoInPurchaseList is DBNull || (Boolean)oGoInPurchaseList;
            Object oFirstAlways = hvals.GetValue(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS);
            Boolean firstAlways = !(oFirstAlways is DBNull) && (Boolean)oFirstAlways;
            // GetValue gets a default here, and the result is still normalised, so both null and
            // empty become String.Empty. The Dealer therefore never receives null for phone, mail,
            // address or comment.
            String phone = (hvals.GetValue(Resources.PM_DEALERS_FIELDS_PHONE, typeof(String), String.Empty) as String);
            if (String.IsNullOrEmpty(phone)) phone = String.Empty;
            String mail = (hvals.GetValue(Resources.PM_DEALERS_FIELDS_EMAIL, typeof(String), String.Empty) as String);
            if (String.IsNullOrEmpty(mail)) mail = String.Empty;
            String address = (hvals.GetValue(Resources.PM_DEALERS_FIELDS_ADDRESS, typeof(String), String.Empty) as String);
            if (String.IsNullOrEmpty(address)) address = String.Empty;
            String comment = (hvals.GetValue(Resources.PM_DEALERS_FIELDS_COMMENT, typeof(String), String.Empty) as String);
            if (String.IsNullOrEmpty(comment)) comment = String.Empty;
            // DBNull is checked even after asking GetValue for a default, and a missing send-mail
            // flag counts as true.
            Object oSendMail = hvals.GetValue(Resources.PM_DEALERS_FIELDS_SENDMAIL, typeof(Boolean), true);
            Boolean sentMail = oSendMail is DBNull || (Boolean)oSendMail;
            // Priority and order both fall back to 1 when the column holds DBNull.
            Object oPriority = hvals.GetValue(Resources.PM_DEALERS_FIELDS_PRIORITY, typeof(Byte), (Byte)1);
            Byte priority = (oPriority is DBNull) ? (Byte)1 : (Byte)oPriority;
            Object oOrder = hvals.GetValue(Resources.PM_DEALERS_FIELDS_ORDER, typeof(Int32), 1);
            Int32 order = (oOrder is DBNull) ? 1 : (Int32)oOrder;

            // Unlike the optional fields above, the active flag is cast directly and must be a
            // non-null Boolean.
            return new Dealer((Guid)hvals.GetValue(Resources.PM_FIELDS_ID),
                               hvals.GetValue(Resources.PM_FIELDS_NAME) as String,
                               (Boolean)hvals.GetValue(Resources.PM_DEALERS_FIELDS_ACTIVE),
                               kind,
                               goInPurchaseList,
                               firstAlways,
                               phone,
                               mail,
                               address,
                               comment,
                               sentMail,
                               priority,
                               order);
        }

        /// <summary>
        /// Возвращает дилера, идентификатор которого равен заказанному
        /// </summary>
        /// <param name="dealerId">Идентификатор дилера</param>
        public Dealer GetDealer(Guid dealerId)
        {
            // Select is lazy, so FirstOrDefault builds a Dealer only from the first matching row
            // and returns null when none matches.
            NamedValuesArray hvals = new NamedValuesArray();
            hvals.AddValue(Resources.PM_FIELDS_ID, dealerId);

            return DBMSWalkRecordsByKnownFields(Resources.PM_DEALERS, hvals).Select(BuildDealer).FirstOrDefault();
        }

        /// <summary>
        /// Возвращает дилера, название которого равно заказанному
        /// </summary>
        /// <param name="dealerName">Название дилера</param>
        public Dealer GetDealer(String dealerName)
        {
            // Matching is by exact name. When several dealers share a name, the first row walked
            // is returned.
            NamedValuesArray hvals = new NamedValuesArray();
            hvals.AddValue(Resources.PM_FIELDS_NAME, dealerName);

            return DBMSWalkRecordsByKnownFields(Resources.PM_DEALERS, hvals).Select(BuildDealer).FirstOrDefault();
        }
        #endregion Dealer

        #region Brend

        /// <summary>
        /// Возвращает бренд, идентификатор которого равен заказанному
        /// </summary>
        /// <param name="brendId">Идентификатор бренда</param>
        public Brend GetBrend(Guid brendId)
        {
            // Returns null when no brand has this ID, and only the first matching row is built.
            NamedValuesArray hvals = new NamedValuesArray();
            hvals.AddValue(Resources.PM_FIELDS_ID, brendId);

            return DBMSWalkRecordsByKnownFields(Resources.PM_BRENDS, hvals).Select(BuildBrend).FirstOrDefault();
        }
        #endregion Brend

        #region Stop words & symbols and replacements

        /// <summary>
        /// Формирует список стоп-слов
        /// </summary>
        /// <param name="priceInfo">Набор полей прайс-листа</param>
        private List<String> BuildStopWords(INamedList priceInfo)
        {
            // An empty list is returned when the column holds DBNull. Otherwise the pieces are
            // added in their stored order.
            List<String> result = new List<String>();
            Object ostops = priceInfo.GetValue(Resources.PM_PRICES_FIELDS_STOPWORDS);
            if (!(ostops is DBNull))
            {
                String stops = ostops as String;
                // The separator is two characters: char 10 (line feed) followed by a carriage
                // return (13). Lists saved with a different separator will not
                // split. Empty pieces are dropped, so a trailing separator adds nothing.
                String ssep = ((Char)10).ToString() + ((Char)13).ToString();
                result.AddRange(stops.Split(new List<String> { ssep }.ToArray(), StringSplitOptions.RemoveEmptyEntries));
            }

            return result;
        }

        /// <summary>
        /// Формирует список стоп-символов
        /// </summary>
        /// <param name="priceInfo">Набор полей прайс-листа</param>
        private List<String> BuildStopSymbols(INamedList priceInfo)
        {
            List<String> result = new List<String>();
            Object ostops = priceInfo.GetValue(Resources.PM_PRICES_FIELDS_STOPSYMBOLS);
            if (!(ostops is DBNull))
            {
                String stops = ostops as String;
                // Stop symbols use the same two-character separator as stop words, and empty
                // pieces are dropped as well.
                String ssep = ((Char)10).ToString() + ((Char)13).ToString();
                result.AddRange(stops.Split(new List<String> { ssep }.ToArray(), StringSplitOptions.RemoveEmptyEntries));
            }

            return result;
        }

        /// <summary>
        /// Формирует список правил
        /// </summary>
        /// <param name="priceInfo">Набор полей прайс-листа</param>
        private List<String> BuildStopReplacements(INamedList priceInfo)
        {
            List<String> result = new List<String>();
            Object ostops = priceInfo.GetValue(Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS);
            if (!(ostops is DBNull))
            {
                String stops = ostops as String;
                String ssep = ((Char)10).ToString() + ((Char)13).ToString();
                // Unlike the other two lists, StringSplitOptions.None keeps empty pieces, so every
                // position survives. For example, text A, separator, separator, text B yields
                // three items with an empty middle one, and a trailing separator adds a final
                // empty string.
                result.AddRange(stops.Split(new List<String> { ssep }.ToArray(), StringSplitOptions.None));
            }

            return result;
        }
        #endregion Stop words & symbols and replacements

        #region Prices group

        #region Delete

        /// <summary>
        /// Удаляет прайс из базы данных
        /// </summary>
        /// <param name="priceId">Идентификатор прайса</param>
        public void DeletePrice(Guid priceId)
        {
            // Only Administrator or Comparer users pass, and the rights check runs before the
            // price table is touched.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray hview = new NamedValuesArray();
            hview.AddValue(Resources.PM_FIELDS_ID, priceId);

            // Deletes the price rows matching the ID. This method makes no change to any other
            // table itself.
            DBMSDeleteRecords(Resources.PM_PRICES, hview);
        }
        #endregion Delete

        #region Общее

        /// <summary>
        /// Помечает все позиции каталога как не имеющие фотографии. Внимание: это действие необратимо!
        /// </summary>
        public void ClearAllPictures()
        {
            // Requires Administrator alone, which is narrower than the Administrator-or-Comparer
            // checks used elsewhere in this class.
            CheckCurrentUserRights(UserGroups.Administrator);

            // Picture and photo are set to DBNull while the format becomes an empty string, and
            // every changed row is flagged as changed by a user.
            INamedList vals = new NamedList();
            vals.AddValue(Resources.PM_PRODUCTS_FIELDS_PICTURE, System.DBNull.Value);
            vals.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTO, System.DBNull.Value);
            vals.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, String.Empty);
            vals.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            // The filter is null rather than a field view. The summary describes this call as
            // marking every catalog position.
            DBMSChangeRecords(Resources.PM_PRODUCTS, null, vals);
        }
        #endregion Общее

        #region Price record

        /// <summary>
        /// Отмечает, что запись прайс-листа всегда в наличии
        /// </summary>
        /// <param name="priceRecordIndex">Номер записи</param>
        /// <param name="alwaysInStock">Истина - всегда в наличии</param>
        public void SetPriceRecordAlwaysInStock(Int32 priceRecordIndex, Boolean alwaysInStock)
        {
            // The flag is written as 1 or 0 to every row with this record index, without a
            // transaction.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray hview = new NamedValuesArray();
            hview.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndex);
            INamedList vals = new NamedList();
            vals.AddValue(Resources.PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK, alwaysInStock ? 1 : 0);

            DBMSChangeRecords(Resources.PM_PRICESRECORDS, hview, vals);
        }

        /// <summary>
        /// Отмечает, используется ли запись прайс-листа
        /// </summary>
        /// <param name="priceRecordIndex">Номер записи</param>
        /// <param name="used">Истина - используется, ложь - запись переносится в ненужные позиции</param>
        public void SetPriceRecordUsed(Int32 priceRecordIndex, Boolean used, Dictionary<Int32, Boolean> disabledDealersAndCompetitorsPriceRecordsIndexes, Dictionary<Int32, Boolean> disabledDealersAndDistributorsPriceRecordsIndexes, PointOfSale defaultPointOfSale)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray hview = new NamedValuesArray();
            hview.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndex);
            // oldUsed is seeded with the requested value. When no record with this index exists,
            // no state transition runs below, and only the plain update is issued.
            Boolean oldUsed = used;
            foreach (INamedList vals in DBMSWalkRecordsByKnownFields(Resources.PM_PRICESRECORDS, hview, new List<String> { Resources.PM_PRICESRECORDS_FIELDS_USED }))
            {
                oldUsed = (Boolean)vals.GetValue(Resources.PM_PRICESRECORDS_FIELDS_USED);
                break;
            }

            // The current flag is read before the transaction starts. The state change, the link
            // removal and the flag update then share one named transaction.
            DBMSStartTransaction("PRICERECORDUSEDCHANGE");
            try
            {
                if (oldUsed != used)
                {
                    // Re-enabling a record marks it Changed. Disabling it marks the affected
                    // catalog products and then removes every link row that points at the record.
                    if (used)
                        SetPriceRecordState(priceRecordIndex, PriceRecordModificationState.Changed);
                    else
                    {
                        // MarkSuspiciousCatalogProducts receives this single record index together
                        // with the two exclusion dictionaries it was given.
                        MarkSuspiciousCatalogProducts(new List<Int32> { priceRecordIndex }, disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes);

                        NamedValuesArray lhview = new NamedValuesArray();
                        lhview.AddValue(Resources.PM_LINKS_FIELDS_PRICERECORDINDEX, priceRecordIndex);
                        DBMSDeleteRecords(Resources.PM_LINKS, lhview);
                    }
                }
                // The used flag is written as 1 or 0 even when it did not change.
                INamedList evals = new NamedList();
                evals.AddValue(Resources.PM_PRICESRECORDS_FIELDS_USED, used ? 1 : 0);

                DBMSChangeRecords(Resources.PM_PRICESRECORDS, hview, evals);
            }
            catch (Exception exc) { DBMSCancelAllTransactions("PRICERECORDUSEDCHANGE"); throw exc; }
            DBMSEndTransaction("PRICERECORDUSEDCHANGE");

            // Undo data is stored only after a commit that sent the record to unused, even if it
            // was already unused. Marking a record used leaves the previous undo data as it was.
            if (!used)
            {
                _cancelledActionKind = CancelledActionKind.PriceRecordSendToUnused;
                _cancelledActionData = priceRecordIndex;
            }
        }
        #endregion Price record

        #region Link

        /// <summary>
        /// Связывает позицию каталога с записью прайс-листа
        /// </summary>
        /// <param name="catalogProductId">Идентификатор позиции каталога</param>
        /// <param name="priceRecordIndex">Номер записи прайс-листа</param>
        public Link AddLink(Guid catalogProductId, Int32 priceRecordIndex, Dictionary<Int32, Boolean> disabledDealersAndCompetitorsPriceRecordsIndexes, Dictionary<Int32, Boolean> disabledDealersAndDistributorsPriceRecordsIndexes, PointOfSale defaultPointOfSale)
        {
            // The rights check runs before the transaction opens, so a refused user starts
            // nothing.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // Everything from inserting the link to writing the log entry shares one named
            // transaction. SetPriceRecordUsed opens its own named transaction inside it.
            DBMSStartTransaction("LINKADD");
            // vals is declared outside the try because, after the commit, BuildLink builds the
            // returned Link from these same values without rereading the row.
            INamedList vals = new NamedList();
            Link result;
            try
            {
                // Each call makes a new link ID, and no check for an existing link between the
                // same pair is made here, so a repeated call adds another row.
                Guid linkId = Guid.NewGuid();
                vals.AddValue(Resources.PM_FIELDS_ID, linkId);
                vals.AddValue(Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID, catalogProductId);
                vals.AddValue(Resources.PM_LINKS_FIELDS_PRICERECORDINDEX, priceRecordIndex);
                DBMSAddRow(Resources.PM_LINKS, vals);

                // Because used is true here, SetPriceRecordUsed leaves the undo fields alone, so
                // the assignment at the end of AddLink is the one that remains.
                SetPriceRecordUsed(priceRecordIndex, true, disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes, defaultPointOfSale);
                SetCatalogProductState(catalogProductId, CatalogProductState.Suspicious, false, disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes, defaultPointOfSale);
                PriceRecord priceRecord = GetPriceRecord(priceRecordIndex);
                Price price = GetPrice(priceRecord.PriceId);
                // The latest non-deleted revision is read only when the price copies prices or
                // quantities. When no such revision exists, nothing is copied to the catalog
                // product.
                PriceRevision rev = null;
                if (price.CopyPricesToCatalog || price.CopyQuantitiesToCatalog)
                    rev = priceRecord.GetLastNotDeletedRevision();
                if (price.CopyPricesToCatalog && (rev != null))
                {
                    Double priceValue = rev.Price;
                    Currency priceCurrency = rev.Currency;
                    Currency defaultCurrency = this.DealersDefaultCurrency;
                    // The price is converted only when the revision currency differs and the
                    // default is Ruble or Dollar; any other default copies the raw number. Unlike
                    // the statistics code, this result is not rounded.
                    if (priceCurrency != defaultCurrency)
                    {
                        if (defaultCurrency == Currency.Ruble)
                            priceValue = this.GetRubles(rev.Price, defaultPointOfSale);
                        else if (defaultCurrency == Currency.Dollar)
                            priceValue = this.GetDollars(rev.Price, defaultPointOfSale);
                    }
                    // The price says which catalog field receives the copied value.
                    SetCatalogProductPrice(catalogProductId, priceValue, price.CopyPricesToCatalogField);
                }
                if (price.CopyQuantitiesToCatalog && (rev != null))
                    SetCatalogProductStock(catalogProductId, rev.Quantity, price.CopyQuantitiesToCatalogField);

                // The log text is the product name, prefixed with the parent product's name and a
                // space when ParentArticle is not empty. It is paired with the price name, a dash
                // and the record name.
                CatalogProduct catalogProduct = GetCatalogProduct(catalogProductId);
                String param = catalogProduct.Name;
                String pArticle = catalogProduct.ParentArticle;
                if (!String.IsNullOrEmpty(pArticle))
                    param = GetCatalogProduct(pArticle).Name + " " + param;

                Log(LogOperation.LinkAdd, param, price.Name + " - " + GetPriceRecord(priceRecordIndex).Name);
            }
            catch (Exception exc) { DBMSCancelAllTransactions("LINKADD"); throw exc; }
            DBMSEndTransaction("LINKADD");

            result = BuildLink(vals);

            // The new link's ID is kept as undo data, so the link can be identified later.
            _cancelledActionKind = CancelledActionKind.CatalogProductNewLink;
            _cancelledActionData = result.Id;

            return result;
        }
        #endregion Link

        #region Statistics

        /// <summary>
        /// Flags are handled one per loop pass in the fixed order DisabledDealer, IsDistributor,
        /// IsCompetitor, IsNotGoInPurchaseList. Each handled flag is cleared from kind, so the loop
        /// ends once none of these four remains.
        /// </summary>
        public Dictionary<Int32, Boolean> GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds kind)
        {
            Dictionary<Int32, Boolean> result = new Dictionary<Int32, Boolean>();

            while (true)
            {
                // A fresh filter is built on each pass, so each flag becomes a separate query and
                // the result is their union. For example, DisabledDealer together with
                // IsCompetitor gives the records of inactive dealers plus those of competitors,
                // not only inactive competitors.
                NamedValuesArray hview = new NamedValuesArray();
                if ((kind & SpecialDealerKinds.DisabledDealer) == SpecialDealerKinds.DisabledDealer)
                {
                    hview.AddValue(Resources.PM_DEALERS_FIELDS_ACTIVE, false);
                    kind &= ~(SpecialDealerKinds.DisabledDealer);
                }
                else if ((kind & SpecialDealerKinds.IsDistributor) == SpecialDealerKinds.IsDistributor)
                {
                    hview.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (Byte)DealerKind.Distributor);
                    kind &= ~(SpecialDealerKinds.IsDistributor);
                }
                else if ((kind & SpecialDealerKinds.IsCompetitor) == SpecialDealerKinds.IsCompetitor)
                {
                    hview.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (Byte)DealerKind.Competitor);
                    kind &= ~(SpecialDealerKinds.IsCompetitor);
                }
                else if ((kind & SpecialDealerKinds.IsNotGoInPurchaseList) == SpecialDealerKinds.IsNotGoInPurchaseList)
                {
                    hview.AddValue(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST, false);
                    kind &= ~(SpecialDealerKinds.IsNotGoInPurchaseList);
                }

                // An empty filter means no handled flag is left. Bits outside the four are
                // ignored, and a kind holding none of them returns an empty dictionary.
                if (hview.Count == 0)
                    break;

                // Nested walk infos make one query over three tables. Dealer IDs matching the
                // filter feed the dealer condition on prices, and those price IDs feed the price
                // condition on price records.
                WalkRecordsInfo wInfoDealers = new WalkRecordsInfo(Resources.PM_DEALERS, hview, new List<String> { Resources.PM_FIELDS_ID }, CompareType.EqualTo, AggregateFunction.None);

                NamedValuesArray hviewPrices = new NamedValuesArray();
                hviewPrices.AddValue(Resources.PM_PRICES_FIELDS_DEALERID, wInfoDealers);
                WalkRecordsInfo wInfoPrices = new WalkRecordsInfo(Resources.PM_PRICES, hviewPrices, new List<String> { Resources.PM_FIELDS_ID }, CompareType.EqualTo, AggregateFunction.None);

                NamedValuesArray hviewPricesRecords = new NamedValuesArray();
                hviewPricesRecords.AddValue(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, wInfoPrices);
                foreach (INamedList vals in DBMSWalkRecordsByKnownFields(Resources.PM_PRICESRECORDS, hviewPricesRecords, new List<String> { Resources.PM_PRICESRECORDS_FIELDS_INDEX }))
                {
                    // The dictionary serves as a set whose values are always true. An index found
                    // by several passes is added once.
                    Int32 index = (Int32)vals.GetValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX);
                    if (!result.ContainsKey(index))
                        result.Add(index, true);
                }
            }

            return result;
        }

        public PricesStatistics CalculateDealersStatistics(Guid catalogProductId, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, PointOfSale defaultPointOfSale)
        {
            // Deleted price records are excluded by default.
            return CalculateDealersStatistics(catalogProductId, exceptingPriceRecordIndexes, defaultPointOfSale, true);
        }

        public PricesStatistics CalculateDealersStatistics(Guid catalogProductId, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, PointOfSale defaultPointOfSale, Boolean excludeDeleted)
        {
            // No dealers get special placement, and zero prices are excluded.
            return CalculateDealersStatistics(null, catalogProductId, exceptingPriceRecordIndexes, defaultPointOfSale, excludeDeleted, true);
        }

        public PricesStatistics CalculateDealersStatistics(Guid[] alwaysMinDealers, Guid catalogProductId, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, PointOfSale defaultPointOfSale, Boolean excludeDeleted, Boolean excludeZero)
        {
            INamedHierarchy<PriceRecord> rootRecord;
            // Links are selected inside the query, and the built record hierarchy is discarded.
            return CalculateDealersStatistics(alwaysMinDealers, catalogProductId, exceptingPriceRecordIndexes, false, out rootRecord, defaultPointOfSale, excludeDeleted, excludeZero);
        }

        public PricesStatistics CalculateDealersStatistics(Guid catalogProductId, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, out INamedHierarchy<PriceRecord> records, PointOfSale defaultPointOfSale)
        {
            // Links are walked in code, and the built records are returned to the caller. Deleted
            // and zero prices are excluded, and no dealers get special placement.
            return CalculateDealersStatistics(null, catalogProductId, exceptingPriceRecordIndexes, true, out records, defaultPointOfSale, true, true);
        }

        private PricesStatistics CalculateDealersStatistics(Guid[] alwaysMinDealers, Guid catalogProductId, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, Boolean fillLinks, out INamedHierarchy<PriceRecord> records, PointOfSale defaultPointOfSale, Boolean excludeDeleted, Boolean excludeZero)
        {
            // records starts empty, so the early return below hands the caller an empty hierarchy.
            records = new NamedHierarchy<PriceRecord>();
            IHierarchy<Link> linkedRecords = new Hierarchy<Link>();
            NamedValuesArray hview = new NamedValuesArray();
            // With fillLinks, links are walked here, excepted indexes are dropped and the rest are
            // passed as an array. Otherwise a nested links walk supplies the indexes inside the
            // query, and the inner overload drops the excepted ones later.
            if (fillLinks)
            {
                List<Object> priceRecordIndexes = new List<Object>();
                foreach (Link link in WalkLinks(catalogProductId))
                {
                    Int32 index = link.PriceRecordIndex;
                    if (!exceptingPriceRecordIndexes.ContainsKey(index))
                    {
                        linkedRecords.Add(link);
                        priceRecordIndexes.Add(index);
                    }
                }
                // With no usable link, empty statistics with Double.MaxValue are returned without
                // querying price records.
                if (priceRecordIndexes.Count == 0)
                    return new PricesStatistics(new List<PriceRecord>(), new List<Double>(), Double.MaxValue);
                hview.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndexes.ToArray());
            }
            else
            {
                NamedValuesArray hlink = new NamedValuesArray();
                hlink.AddValue(Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID, catalogProductId);
                WalkRecordsInfo wInfoLinks = new WalkRecordsInfo(Resources.PM_LINKS, hlink, new List<String> { Resources.PM_LINKS_FIELDS_PRICERECORDINDEX }, CompareType.EqualTo, AggregateFunction.None);
                hview.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, wInfoLinks);
            }
            // All rows are read into a list before BuildPriceRecord runs for any of them, so the
            // walk has finished first.
            List<INamedList> priceRecords = new List<INamedList>();
            foreach (INamedList vals in DBMSWalkRecordsByKnownFields(Resources.PM_PRICESRECORDS, hview))
                priceRecords.Add(vals);
            foreach (INamedList vals in priceRecords)
                records.Add(BuildPriceRecord(vals));

            PricesStatistics result = this.CalculateDealersStatistics(alwaysMinDealers, exceptingPriceRecordIndexes, records, defaultPointOfSale, excludeDeleted, excludeZero);
            return result;
        }

        private PricesStatistics CalculateDealersStatistics(Guid[] alwaysMinDealers, Dictionary<Int32, Boolean> exceptingPriceRecordIndexes, INamedHierarchy<PriceRecord> linkedRecords, PointOfSale defaultPointOfSale, Boolean excludeDeleted, Boolean excludeZero)
        {
            // specialRecords is null when alwaysMinDealers is null, and then no special placement
            // happens. An empty array gives an empty dictionary with the same effect. Otherwise it
            // holds the records of those dealers' prices, keyed by record index.
            Dictionary<Int32, PriceRecord> specialRecords = null;
            if (alwaysMinDealers != null)
            {
                if (alwaysMinDealers.Length > 0)
                {
                    // This list collects the IDs of the prices returned by GetAllPrices, and those
                    // IDs form the record filter.
                    List<Guid> dealersFilter = new List<Guid>();
                    foreach (Price price in GetAllPrices(alwaysMinDealers))
                        dealersFilter.Add(price.Id);
                    specialRecords = GetPriceRecords(String.Empty, dealersFilter.ToArray(), ThreeState.None);
                }
                else
                    specialRecords = new Dictionary<Int32, PriceRecord>();
            }

            List<PriceRecord> records = new List<PriceRecord>();
            List<Double> priceValues = new List<Double>();
            // The MaxValue start is always replaced by the CalculatePricesAverage result further
            // down.
            Double averagePrice = Double.MaxValue;
            Double priceValuesSum = 0;
            Currency defaultCurrency = this.DealersDefaultCurrency;

            // Caches the dealer for each price ID. It is filled only when a near-equal comparison
            // needs it, so each dealer is fetched at most once per call.
            Dictionary<Guid, Dealer> dealers = new Dictionary<Guid, Dealer>();
            foreach (PriceRecord priceRecord in linkedRecords)
            {
                Int32 index = priceRecord.Index;
                // Excepted indexes are always skipped, and deleted records are skipped only when
                // excludeDeleted is set.
                if (exceptingPriceRecordIndexes.ContainsKey(index))
                    continue;
                if (priceRecord.IsDeleted && excludeDeleted)
                    continue;

                // A record without a non-deleted revision contributes nothing: it appears neither
                // in the lists nor in the sum.
                PriceRevision rev = priceRecord.GetLastNotDeletedRevision();
                if (rev != null)
                {
                    Currency currency = rev.Currency;
                    Double priceValue = rev.Price;
                    // The zero test uses the raw revision price, before any currency conversion.
                    if (priceValue == 0 && excludeZero)
                        continue;
                    // Converted values are rounded to two decimals. A default currency other than
                    // Ruble or Dollar keeps the raw number.
                    if (currency != defaultCurrency)
                    {
                        if (defaultCurrency == Currency.Ruble)
                            priceValue = Math.Round(this.GetRubles(priceValue, defaultPointOfSale), 2);
                        else if (defaultCurrency == Currency.Dollar)
                            priceValue = Math.Round(this.GetDollars(priceValue, defaultPointOfSale), 2);
                    }

                    // The lists are built by insertion sort, and -1 means append. Records of
                    // special dealers skip the scan and are appended, so they collect at the end
                    // in the order met.
                    Int32 insertIndex = -1;
                    if ((specialRecords == null) || !specialRecords.ContainsKey(priceRecord.Index))
                    {
                        // The scan finds the first position where the new value belongs. The order
                        // runs from high to low, so a record goes before the first entry it
                        // exceeds by more than DealerDelta.
                        for (Int32 index2 = 0; index2 < priceValues.Count; index2++)
                        {
                            Double prevValue = priceValues[index2];
                            Double delta = priceValue - prevValue;
                            // A non-special record is placed before the first special one at the
                            // latest, which keeps all special records after the others.
                            Boolean insert = (specialRecords != null) && specialRecords.ContainsKey(records[index2].Index);
                            if (!insert)
                            {
                                // Within DealerDelta, priority decides, and the new record goes
                                // ahead only when the earlier dealer has the larger Priority
                                // number. For example, with DealerDelta 5, the list 100, 90 and a
                                // new 97 whose dealer has priority 2 against 1, the scan passes
                                // 100 and inserts before 90, giving 100, 97, 90.
                                if (Math.Abs(delta) <= this.DealerDelta)
                                {
                                    Dealer dealer = null;
                                    if (dealers.ContainsKey(priceRecord.PriceId))
                                        dealer = dealers[priceRecord.PriceId];
                                    else
                                    {
                                        dealer = GetPriceDealer(priceRecord.PriceId);
                                        dealers.Add(priceRecord.PriceId, dealer);
                                    }
                                    Dealer prevDealer = null;
                                    if (dealers.ContainsKey(records[index2].PriceId))
                                        prevDealer = dealers[records[index2].PriceId];
                                    else
                                    {
                                        prevDealer = GetPriceDealer(records[index2].PriceId);
                                        dealers.Add(records[index2].PriceId, prevDealer);
                                    }
                                    // When either dealer cannot be found, no reordering by
                                    // priority happens, and the scan continues.
                                    if ((dealer != null) && (prevDealer != null) && (prevDealer.Priority > dealer.Priority))
                                        insert = true;
                                }
                                else if (delta > 0)
                                    insert = true;
                            }
                            if (insert)
                            {
                                insertIndex = index2;
                                break;
                            }
                        }
                    }
                    // records and priceValues are kept in parallel, so each position holds a
                    // record and its converted price.
                    if (insertIndex < 0)
                    {
                        records.Add(priceRecord);
                        priceValues.Add(priceValue);
                    }
                    else
                    {
                        records.Insert(insertIndex, priceRecord);
                        priceValues.Insert(insertIndex, priceValue);
                    }
                    // The sum also includes special records and uses the converted, rounded value.
                    priceValuesSum += priceValue;
                }
            }

            // The first element of the sorted list, or Double.MaxValue when nothing qualified, is
            // passed on with the sum and count to CalculatePricesAverage.
            averagePrice = CalculatePricesAverage(priceValues.Count > 0 ? priceValues[0] : Double.MaxValue, priceValuesSum, priceValues.Count);
            // The statistics carry the records and values in sorted order along with the computed
            // average.
            PricesStatistics result = new PricesStatistics(records, priceValues, averagePrice);

            return result;
        }
        #endregion Statistics
        #endregion Prices group
    }
}
