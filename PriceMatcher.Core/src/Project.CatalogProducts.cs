/*
 * Backs up and restores the connected database, proposes picture file names, and reads and writes
 * catalog product rows and price-record modification states through the DBMS* helpers inherited
 * from TransactSQLProvider. Writes are built as a NamedList of field values plus a
 * NamedValuesArray of conditions, with field and table names taken from Resources. The
 * SetCatalogProductState overloads all reach one private array version, which runs its updates
 * inside the named transaction "PRODUCTSTATECHANGE" and can work out the state from dealer price
 * statistics. GetHierarchyOfCatalogProducts turns a flat product list into a tree by matching each
 * ParentArticle to the Article of a root product.
 */
using System;
using System.IO;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Diagnostics;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;


namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
		{
        /// <summary>
        /// Fails with PMProjectBackupNoFolderException if the target folder is missing, and never
        /// creates it. When no file name is given, it builds one from the connected database name
        /// and the short date string of the current culture, with '/', '\', '.' and ',' each
        /// replaced by '_', so separators in the date cannot become path or extension separators.
        /// </summary>
        public void Backup(string backupPath, string backupFileName)
            {
            if (!Directory.Exists(backupPath))
                throw new PMProjectBackupNoFolderException(backupPath, GetConnectedDatabase());
            if (string.IsNullOrEmpty(backupFileName))
                backupFileName = GetConnectedDatabase() + "_" + DateTime.Now.ToShortDateString().Replace("/", "_").Replace("\\", "_").Replace(".", "_").Replace(",", "_") + ".bak";
            string fullBackupFileName = Path.Combine(backupPath, backupFileName);

            // Never overwrites an existing backup: it keeps inserting '_' before the extension
            // until the name is free, so "db.bak" becomes "db_.bak" and then "db__.bak".
            while (File.Exists(fullBackupFileName))
                {
                string extension = Path.GetExtension(fullBackupFileName);
                fullBackupFileName = Path.Combine(Path.GetDirectoryName(fullBackupFileName), Path.GetFileNameWithoutExtension(fullBackupFileName) + "_" + extension);
                }
            DBMSBackup(GetConnectedDatabase(), fullBackupFileName);
            }

        /// <summary>
        /// Only the Administrator group may restore. The file is checked for existence here so a
        /// missing path raises PMProjectRestoreNoFileException before DBMSRestore is called.
        /// </summary>
        public void Restore(string backupFileName)
            {
            CheckCurrentUserRights(UserGroups.Administrator);

            if (!File.Exists(backupFileName))
                throw new PMProjectRestoreNoFileException(backupFileName);

            DBMSRestore(backupFileName);
            }

        /// <summary>
        /// Keeps letters, digits and '_' (char.IsLetterOrDigit accepts any Unicode letter), turns
        /// each space into '_', drops every other character and appends ".jpg". For example, "Red
        /// Chair #2" gives "Red_Chair_2.jpg". An empty name gives ".jpg", and a null name throws
        /// when Length is read.
        /// </summary>
        public static string ProposePictureName(string productName)
			{
            string result = string.Empty;
            for(int i = 0; i < productName.Length; i++)
			    {
                char currentChar = productName[i];
                if(char.IsLetterOrDigit(currentChar) || (currentChar == '_')) result += currentChar;
                else
                    if(currentChar == ' ') result += "_";
			    }

            return string.Format("{0}.jpg", result);
            }
        #region Working with product state

        /// <summary>
        /// Works out the state automatically for one product and returns that product as loaded
        /// from the database. Guid.Empty becomes a null array, and the array overload asserts
        /// against null.
        /// </summary>
        public CatalogProduct SetCatalogProductState(System.Guid productId,
                                                     bool userCall,
                                                     Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                                     Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                                     PointOfSale defaultPointOfSale)
            {
            return SetCatalogProductState(productId == System.Guid.Empty ? null : new System.Guid[] { productId }, userCall, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }

        /// <summary>
        /// Passes CatalogProductState.None only as a placeholder with defineAuto set to true, so
        /// the private overload computes the real state and returns the product it loaded.
        /// </summary>
        public CatalogProduct SetCatalogProductState(System.Guid[] productsIds,
                                                     bool userCall,
                                                     Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                                     Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                                     PointOfSale defaultPointOfSale)
            {
            Assert.FailIf(productsIds == null);
            return SetCatalogProductState(productsIds, CatalogProductState.None, userCall, true, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }

        /// <summary>
        /// Sets an explicit state. Guid.Empty becomes a null array, which the private overload
        /// reads as every product.
        /// </summary>
        public void SetCatalogProductState(System.Guid productId, CatalogProductState state, bool userCall,
                                           Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                           Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                           PointOfSale defaultPointOfSale)
            {
            SetCatalogProductState(productId == System.Guid.Empty ? null : new System.Guid[] { productId }, state, userCall, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }

        /// <summary>
        /// Explicit-state version for several products. defineAuto is false, so the statistics
        /// arguments are only passed on and the returned product is dropped.
        /// </summary>
        public void SetCatalogProductState(System.Guid[] productsIds, CatalogProductState state, bool userCall,
                                           Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                           Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                           PointOfSale defaultPointOfSale)
            {
            SetCatalogProductState(productsIds, state, userCall, false, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }

        /// <summary>
        /// Single-id form of the private worker. Guid.Empty becomes null and so means all products.
        /// </summary>
        private CatalogProduct SetCatalogProductState(System.Guid productId,
                                                      CatalogProductState state, 
                                                      bool userCall,
                                                      bool defineAuto,
                                                      Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                                      Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                                      PointOfSale defaultPointOfSale)
            {
            return SetCatalogProductState(productId == System.Guid.Empty ? null : new System.Guid[] { productId }, state, userCall, defineAuto, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }

        /// <summary>
        /// Needs the Administrator or Comparer group. A user call also sets the user-changed flag
        /// next to the state. A null id array updates every product row, and with state None it
        /// also resets every price record's modification state. Otherwise only the given ids are
        /// updated. Whenever the resulting state is None, the price records linked to those
        /// products are reset as well. Every write runs inside one named transaction, which is
        /// cancelled on any exception.
        /// </summary>
        private CatalogProduct SetCatalogProductState(System.Guid[] productsIds,
                                                      CatalogProductState state, 
                                                      bool userCall,
                                                      bool defineAuto,
                                                      Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                                      Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                                      PointOfSale defaultPointOfSale)
            {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            CatalogProduct product = null;
            INamedList values = new NamedList();
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_STATE, (byte)state);
            if(userCall) values.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);

            // The same transaction name must be passed to DBMSCancelAllTransactions and
            // DBMSEndTransaction below.
            DBMSStartTransaction("PRODUCTSTATECHANGE");
            try
                {
                if(productsIds == null)
                    {
                    // Automatic detection needs one concrete product, so it cannot be combined
                    // with the all-products case.
                    Assert.FailIf(defineAuto);
                    DBMSChangeRecords(Resources.PM_PRODUCTS, null, values); //Set state for all products
                    
                    if(state == CatalogProductState.None) //Clear dirty mark at all prices records
                        {
                        values = new NamedList();
                        values.AddValue(Resources.PM_PRICESRECORDS_FIELDS_STATE, (byte)PriceRecordModificationState.None);
                        DBMSChangeRecords(Resources.PM_PRICESRECORDS, null, values); //Clear all dirty state marks
                        }
                    }
                else
                    {
                    // An empty array is asserted against because it would give an empty id
                    // condition.
                    Assert.FailIf(productsIds.Length == 0);

                    NamedValuesArray conditions = new NamedValuesArray(); 
                    conditions.AddValue(Resources.PM_FIELDS_ID, productsIds);

                    if(defineAuto) //Try define state automatically
                        {
                        // Detection reads a single product and its statistics, so only one id is
                        // allowed.
                        Assert.FailIf(productsIds.Length > 1);
                        product = GetCatalogProduct(productsIds[0]);

                        // Rule: a base price below the lowest competitor price (GetMin(0) of
                        // statistics built with the competitor exclusion set) makes the product
                        // Ok. For example, a base price of 90 against a minimum of 100 gives Ok. A
                        // base price of 110 falls through to the next check.
                        double price = product.BasePrice;
                        PricesStatistics statistics = CalculateDealersStatistics(productsIds[0], disabledDealersAndCompetitorsPriceRecordIndexes, defaultPointOfSale) ;
                        double minimum = statistics.GetMin(0);
                        if (price < minimum) state = CatalogProductState.Ok;
                        else state = CatalogProductState.None;

                        if (state == CatalogProductState.None)
                            {
                            // The competitor average is kept before the statistics are
                            // recalculated. The product becomes Suspicious if its retail price at
                            // any point of sale, computed with RetailRanges, is above that
                            // average, and the loop stops at the first such point of sale. For
                            // example, an average of 120 and a retail price of 130 at one point of
                            // sale gives Suspicious. Otherwise the state stays None.
                            double avgPrice = statistics.Avg;
                            statistics = CalculateDealersStatistics(productsIds[0], disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
                            bool finded = false;
                            foreach (PointOfSale pos in GetAllPointsOfSales(false))
                                {
                                finded = CalculateRetailPrice(product, pos, RetailRanges) > avgPrice;
                                if (finded) break;
                                }
                            if (finded) state = CatalogProductState.Suspicious;
                            else state = CatalogProductState.None;
                            }

                        // Replaces the placeholder state that was added to values before the
                        // transaction started.
                        values.UpdateValue(Resources.PM_PRODUCTS_FIELDS_STATE, (byte)state);
                        }
                    DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, values);
                    // With state None, each price record linked to the products is reset one at a
                    // time, selected by its record index.
                    if(state == CatalogProductState.None)
                        {
                        foreach (Link currentLink in GetLinks(productsIds))
                            {
                            System.Guid currentPrice = GetPriceByRecordIndex(currentLink.PriceRecordIndex);
                                int recordIndex = currentLink.PriceRecordIndex;
                                conditions = new NamedValuesArray();
                                conditions.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, recordIndex);
                                values = new NamedList();
                                values.AddValue(Resources.PM_PRICESRECORDS_FIELDS_STATE, (byte)PriceRecordModificationState.None);
                                DBMSChangeRecords(Resources.PM_PRICESRECORDS, conditions, values);
                            }
                        }
                    }
                }
            catch (System.Exception exc)
                {
                DBMSCancelAllTransactions("PRODUCTSTATECHANGE");
                throw exc;
                }
            DBMSEndTransaction("PRODUCTSTATECHANGE");
            // Non-null only when defineAuto loaded the product. It is the row read before the new
            // state was written.
            return product;
            }
            
        /// <summary>
        /// Needs the Administrator or Comparer group. With Guid.Empty no id condition is added, and
        /// the flag is written with an empty condition array.
        /// </summary>
        public void SetCatalogProductUserChanged(System.Guid productId, bool userCHanged)
            {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray conditions = new NamedValuesArray();
            if (productId != System.Guid.Empty) conditions.AddValue(Resources.PM_FIELDS_ID, productId);

            INamedList values = new NamedList();
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, userCHanged);
            DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, values);
            }
        #endregion

        #region Catalog processing (managemement)

        /// <summary>
        /// Selects price records by price id. The index -1 marks that no record index was given.
        /// </summary>
        public void SetPriceRecordState(System.Guid priceId, PriceRecordModificationState state)
            {
            SetPriceRecordState(priceId, -1, state);
            }

            /// <summary>
            /// Selects a single price record by its index. Guid.Empty marks that no price id was
            /// given.
            /// </summary>
            public void SetPriceRecordState(int priceRecordIndex, PriceRecordModificationState state)
            {
            SetPriceRecordState(System.Guid.Empty, priceRecordIndex, state);
            }

        /// <summary>
        /// Needs the Administrator or Comparer group. A record index of 0 or more wins as the
        /// condition. Otherwise a non-empty price id is used, and if neither is given no condition
        /// is added.
        /// </summary>
        private void SetPriceRecordState(System.Guid priceId, int priceRecordIndex, PriceRecordModificationState state)
            {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            INamedList values = new NamedList();
            values.AddValue(Resources.PM_PRICESRECORDS_FIELDS_STATE, (byte)state);
            NamedValuesArray conditions = new NamedValuesArray();
            // When no price id is given, the price id is looked up from the record index, even
            // though the index condition is the one used whenever the index is 0 or more.
            priceId = priceId == System.Guid.Empty ? GetPriceByRecordIndex(priceRecordIndex) : priceId;
            if (priceRecordIndex >= 0) conditions.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndex);
            else
                if(priceId != System.Guid.Empty)
                conditions.AddValue(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceId);

            DBMSChangeRecords(Resources.PM_PRICESRECORDS, conditions, values);
            }
        #endregion

        #region Catalog products managing

        /// <summary>
        /// Rewrites an existing product row chosen by Id. The checks for name, price, article and
        /// stock run in that order and throw before any database call. Empty ParentArticle, an
        /// empty CategoryId and a negative BasePrice are stored as DBNull. Photo, state and
        /// auto-update fields are not written, and the user-changed flag is reset to false.
        /// </summary>
        public void ChangeCatalogProduct(CatalogProduct newProductProperties)
            {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            INamedList values = new NamedList();

            if (string.IsNullOrEmpty(newProductProperties.Name))
                throw new PMCatalogAddProductNoProductNameException();

            if (newProductProperties.Price < 0)
                throw new PMCatalogAddProductNegativePriceException(newProductProperties.Price);

            if (string.IsNullOrEmpty(newProductProperties.Article))
                throw new PMCatalogAddProductNoArticleException();
            // Text fields are wrapped in ConditionRightPartValue with CompareType.EqualWithoutCase
            // rather than passed as plain strings. The same wrapping is used for every text field
            // below.
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ARTICLE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.Article));

            if (newProductProperties.Stock < 0)
                throw new PMCatalogAddProductNegativeStockException(newProductProperties.Stock);

            if (string.IsNullOrEmpty(newProductProperties.ParentArticle))
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, System.DBNull.Value);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.ParentArticle));

            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PICTURE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.Picture));
            if(newProductProperties.CategoryId != System.Guid.Empty)
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, newProductProperties.CategoryId);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, System.DBNull.Value);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_CHILDOPTIONS, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.ChildOptions));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTES, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.Attributes));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.AttributeValues));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH, newProductProperties.ProductPublish);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_BRENDID, newProductProperties.BrendId);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_STOCK, newProductProperties.Stock);
            values.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, newProductProperties.Name));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PRICE, newProductProperties.Price);
            if (newProductProperties.BasePrice >= 0)
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_BASEPRICE, newProductProperties.BasePrice);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_BASEPRICE, System.DBNull.Value);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, false);

            NamedValuesArray conditions = new NamedValuesArray();
            conditions.AddValue(Resources.PM_FIELDS_ID, newProductProperties.Id);

            // Database errors are turned into catalog exceptions. An InvalidConstraintException
            // becomes the constraint-specific exception, and any other SqlException or
            // DataException becomes PMCatalogAddProductException carrying the original message.
            try
                {
                DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, values);
                }
            catch (System.Data.SqlClient.SqlException e)
                {
                throw new PMCatalogAddProductException(e.Message);
                }
            catch (System.Data.DataException e)
                {
                if (e is System.Data.InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(e.Message);
                else
                    throw new PMCatalogAddProductException(e.Message);
                }
            }

        /// <summary>
        /// Needs the Administrator or Comparer group and applies the same validation as
        /// ChangeCatalogProduct. It then inserts a new row, logs the addition and, when
        /// userModified is true, pushes the product to the showcase.
        /// </summary>
        public void AddCatalogProduct(CatalogProduct sample, bool userModified)
            {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
    
            INamedList values = new NamedList();

            //Key information
            if (string.IsNullOrEmpty(sample.Name))
                throw new PMCatalogAddProductNoProductNameException();

            if (sample.Price < 0)
                throw new PMCatalogAddProductNegativePriceException(sample.Price);

            if (string.IsNullOrEmpty(sample.Article))
                throw new PMCatalogAddProductNoArticleException();
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ARTICLE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.Article));

            if (sample.Stock < 0)
                throw new PMCatalogAddProductNegativeStockException(sample.Stock);

            if(string.IsNullOrEmpty(sample.ParentArticle))
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, System.DBNull.Value);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.ParentArticle));

            //Other information
            if (sample.Picture == null)
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PICTURE, System.DBNull.Value);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PICTURE, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.Picture));

            // The photo bytes come from _imagesProcessing.GetPictureBytes for the given photo and
            // format. A null result is stored as DBNull. The format name is always written.
            Object resampledPhoto = _imagesProcessing.GetPictureBytes(new ImageContainer(sample.Photo, sample.PhotoFormat));
            if(resampledPhoto == null)
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTO, System.DBNull.Value);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTO, resampledPhoto);

            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, _imagesProcessing.ImageFormatAsString(sample.PhotoFormat)));
            
            //Check category ID for zero
            if(sample.CategoryId != System.Guid.Empty)
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, sample.CategoryId);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, System.DBNull.Value);
            
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_CHILDOPTIONS, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.ChildOptions));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTES, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.Attributes));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.AttributeValues));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.ProductPublish));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATE, sample.Autoupdate);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATETESTS, sample.AutoupdateTests);
            // New rows start with extra unused and extra set to 0, whatever the sample holds.
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_EXTRAUSED, false);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_EXTRA, 0);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_EXISTS, sample.Exists);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_BRENDID, sample.BrendId);
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_STOCK, sample.Stock);
            values.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.EqualWithoutCase, true, sample.Name));
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_PRICE, sample.Price);
            if(sample.BasePrice >= 0)  
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_BASEPRICE, sample.BasePrice);
            else
                values.AddValue(Resources.PM_PRODUCTS_FIELDS_BASEPRICE, System.DBNull.Value);
            
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, userModified);
            // Every new product starts in the Suspicious state.
            CatalogProductState state = CatalogProductState.Suspicious;
            values.AddValue(Resources.PM_PRODUCTS_FIELDS_STATE, (byte)state );
            values.AddValue(Resources.PM_FIELDS_ID, sample.Id);
            try
                {
                DBMSAddRow(Resources.PM_PRODUCTS, values);
                }
            catch (System.Exception e)
                {
                if(e is System.Data.InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(e.Message);
                else
                    throw new PMCatalogAddProductException(e.Message);
                }

            // The parent is looked up only to get its name for the log entry. This runs after
            // DBMSAddRow, so an unknown parent article raises
            // PMCatalogAddProductNoArticleException after the row has been written.
            string parent = string.Empty;
            string article = sample.ParentArticle;
            if (!string.IsNullOrEmpty(article))
            {
                CatalogProduct parentProduct = GetCatalogProduct(article);
                if (parentProduct == null)
                        throw new PMCatalogAddProductNoArticleException();
                parent = parentProduct.Name;
            }
            Log(LogOperation.ProductAdd, parent, sample.Name);

            // Pushes the product to the showcase using the point of sale returned for Guid.Empty.
            // Dealers that are disabled or competitors, and those that are disabled or
            // distributors, are excluded through the two index sets.
            if(userModified)
            {
                PointOfSale pos = GetPointOfSale(System.Guid.Empty);
                Dictionary<int, bool> exceptionDealers = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
                Dictionary<int, bool> exceptionDistributors = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
                try
                    {
                    CommitToShowcase(CommitKinds.NewProduct, sample.Id, null, false, null, false, exceptionDealers, exceptionDistributors, pos);
                    }
                catch(WebResponseTimeoutException exc)
                    {
                    NamedValuesArray conditions = new NamedValuesArray();
                    conditions.AddValue(Resources.PM_FIELDS_ID, sample.Id);
                    try
                        {
                        DBMSDeleteRecords(Resources.PM_PRODUCTS, conditions);
                        }
                    catch (System.Exception e) //Seems to be split to special kind, but we nothing cant do
                        {
                        Assert.Fail();
                        WindowsLog.Write("Exception in Project::AddCatalogProduct catched and killed. Full information: " + e.ToString(), EventLogEntryType.Error);
                        }
                    throw exc;
                    }
                }
            }

        /// <summary>
        /// Returns the first row whose article field matches, built with BuildCatalogProduct, or
        /// null when no row matches.
        /// </summary>
        public CatalogProduct GetCatalogProduct(string article) 
            {
            NamedValuesArray conditions = new NamedValuesArray();
            conditions.AddValue(Resources.PM_PRODUCTS_FIELDS_ARTICLE, article);

            return DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, conditions).Select(BuildCatalogProduct).FirstOrDefault();
            }

        /// <summary>
        /// Builds a dictionary keyed by each row's id field. An empty id array returns an empty
        /// dictionary without querying. Ids with no row are simply absent from the result.
        /// </summary>
        public Dictionary<System.Guid, CatalogProduct> GetCatalogProducts(System.Guid[] ids) 
            {
            NamedValuesArray conditions = new NamedValuesArray();
            conditions.AddValue(Resources.PM_FIELDS_ID, ids);
            Dictionary<System.Guid, CatalogProduct> result = new Dictionary<System.Guid, CatalogProduct>();
            if (ids.Length > 0)
                {
                foreach (INamedList line in DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, conditions))
                    {
                    result.Add((System.Guid)line.GetValue(Resources.PM_FIELDS_ID), BuildCatalogProduct(line));
                    }
                }
            return result;
            }

        /// <summary>
        /// Copies the list to an array and uses the array overload.
        /// </summary>
        public Dictionary<System.Guid, CatalogProduct> GetCatalogProducts(IList<System.Guid> ids) 
            {
            return GetCatalogProducts(ids.ToArray());
            }

        /// <summary>
        /// Returns null when the id has no row.
        /// </summary>
        public CatalogProduct GetCatalogProduct(System.Guid id)
            {
            Dictionary<System.Guid, CatalogProduct> result = GetCatalogProducts(new List<System.Guid>() { id });
            if (result.Count > 0) return result[id];
            else return null;
            }

        /// <summary>
        /// Builds a tree from a flat list. Products with no ParentArticle become roots. A child is
        /// attached to its parent only when that parent is a root, and a child that arrives before
        /// its root waits in forCool until the root appears. Children whose parent never appears as
        /// a root are added at the top level. For example, [B (parent A), A, C (parent Z)] yields A
        /// containing B, plus C at the top level.
        /// </summary>
        public INamedHierarchy<CatalogProduct> GetHierarchyOfCatalogProducts(List<CatalogProduct> catalogProducts, bool toSortChilds) 
            {
            INamedHierarchy<CatalogProduct> result = new NamedHierarchy<CatalogProduct>();
            // Holds root products only, keyed by Article. A second product whose Article already
            // belongs to a root is skipped.
            Dictionary<string, CatalogProduct> collected = new Dictionary<string, CatalogProduct>();
            // Maps a parent article to the children still waiting for that parent to show up as a
            // root.
            Dictionary<string, List<CatalogProduct>> forCool = new Dictionary<string, List<CatalogProduct>>();

            // Becomes true once any root is seen, which decides whether the leftover children are
            // added before or after sorting.
            bool oldStyle = false;
            int length = catalogProducts.Count;
            for(int i=0; i<length; i++)
                {
                CatalogProduct currentProduct = catalogProducts[i];
                if (!collected.ContainsKey(currentProduct.Article))
                    {
                    //Make a copy
                    CatalogProduct product = currentProduct.Clone();
                    product.Tag = currentProduct.Tag;


                    //Root product
                    if (string.IsNullOrEmpty(currentProduct.ParentArticle))
                        {
                        oldStyle = true;
                        result.Add(product);
                        collected.Add(product.Article, product);
                        // Attaches the children that arrived before this root and removes the
                        // entry, so they are not added again at the top level.
                        if (forCool.ContainsKey(product.Article))
                            {
                            foreach (CatalogProduct currentSubProduct in forCool[product.Article])
                                product.Add(currentSubProduct);
                            forCool.Remove(product.Article);
                            }
                        }
                    else
                        {
                        //Add to collected
                        if (collected.ContainsKey(currentProduct.ParentArticle))
                            {
                            //Add to parent
                            collected[currentProduct.ParentArticle].Add(product);
                            }
                        else //Add to forcol dictionary
                            {
                            List<CatalogProduct> sublist = new List<CatalogProduct>();
                            if (forCool.ContainsKey(currentProduct.ParentArticle))
                                {
                                sublist = forCool[currentProduct.ParentArticle];
                                }
                            else 
                                forCool.Add(currentProduct.ParentArticle, sublist);
                            sublist.Add(product);
                            forCool[currentProduct.ParentArticle] = sublist;
                            }
                        }
                    }
                }
            // With no roots at all, every waiting child becomes a top-level item before sorting.
            if (!oldStyle)
                {
                foreach(string parentArticle in forCool.Keys)
                    foreach (CatalogProduct product in forCool[parentArticle])
                        result.Add(product);
                forCool = null;
                }

            // Sorts each top-level item's children by name with CompareCatalogProductsNames, using
            // the current UI culture and CompareOptions.StringSort.
            if (toSortChilds)
                {
                foreach (CatalogProduct problem in result)
                    {
                    problem.QuickSort(System.Globalization.CultureInfo.CurrentUICulture, CompareOptions.StringSort, true, CompareCatalogProductsNames);
                    }
                }

            // When roots exist, the children whose parent never appeared are added after sorting,
            // so they come after the sorted roots.
            if (oldStyle)
                {
                foreach (string parentArticle in forCool.Keys)
                    foreach (CatalogProduct product in forCool[parentArticle])
                        result.Add(product);
                forCool = null;
                }
            
            return result;
            }
        #endregion

        /// <summary>
        /// Returns the resource string PM_PROPOSELINKS_NECESSARYWORD_TEST unchanged.
        /// </summary>
        public static string TestWord
        {
            get { return Resources.PM_PROPOSELINKS_NECESSARYWORD_TEST; }
        }
    }
}
