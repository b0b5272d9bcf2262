/*
 * Maintains catalog product data for the project and keeps it in step with the showcase. It edits
 * price, stock and category in the products table, pushes shelved commits to the showcase in
 * batches, and loads product photos from it. It computes retail prices from retail ranges and
 * point-of-sale settings, and builds unique articles for parent and child products. It also stores
 * project messages and price-file locations. Every database access goes through the DBMS helpers
 * inherited from TransactSQLProvider, with column and table names taken from Resources; the
 * showcase is reached through GetShowcase and CommitToShowcase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;
using Encoding = System.Text.Encoding;
using PriceMatcher.Core;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        #region public methods

        /// <summary>
        /// Returns a fixed map from integer keys to category strings built by CategoryParser,
        /// including the key -1 for all cosmetics. It throws WebResponseWrongConnectException when
        /// GetShowcase returns null, so callers need a showcase connection even though the map
        /// itself is constant.
        /// </summary>
        private Dictionary<int, String> ReadShowcaseCategories()
        {
            if (GetShowcase() == null)
                throw new WebResponseWrongConnectException();
            return new Dictionary<int, string>() {
            {1, CategoryParser.BuildCategory(CategoryFlags.WomenParfume, true)}, 
            {2, CategoryParser.BuildCategory(CategoryFlags.MenParfume, true)}, 
            {4, CategoryParser.BuildCategory(CategoryFlags.PresentSet, true)}, 
            {10, CategoryParser.BuildCategory(CategoryFlags.UnisexParfume, true)},
            {-1, CategoryParser.BuildCategory(CategoryFlags.AllCosmetics, true)},
            {25, CategoryParser.BuildCategory(CategoryFlags.VintageParfume, true)},
            {26, CategoryParser.BuildCategory(CategoryFlags.Scents, true)}
            
            };
        }

        /// <summary>
        /// Fills the Photo of each product in place; the products reference is never reassigned.
        /// With no showcase it returns quietly, but an empty points-of-sale list is treated as an
        /// error. Only the first point of sale's name is sent as the site, whatever other points of
        /// sale exist.
        /// </summary>
        public void ReadShowcaseProductPhotos(ref INamedHierarchy<CatalogProduct> products,
                                              INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            Showcase showcase = GetShowcase();
            if (showcase == null)
                return;
            if (allPointsOfSales.ItemsCount == 0)
            {
                Assert.Fail();
                return;
            }
            INamedList arguments = new NamedList();
            foreach (CatalogProduct product in products)
            {
                // A fresh argument list is built per product, so one product's article never leaks
                // into the next request.
                arguments = new NamedList();
                arguments.AddValue("article", product.Article);
                arguments.AddValue("site", allPointsOfSales.GetItemByPosition(0).Name);
                arguments.AddValue("base64", "1");

                // Each product gets its own POST to products/getimage. If several response records
                // carry a result, each is decoded in turn and the last successfully decoded image
                // wins.
                foreach (INamedList properties in showcase.SendRequest(RequestKind.Post, "products/getimage", arguments, false))
                {
                    string temp = properties.GetValue("result") as String;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        byte[] bytesArray = null;
                        try
                        {
                            // A malformed base64 result is logged and skipped, leaving any earlier
                            // Photo untouched; the loop then moves on to the next response record.
                            bytesArray = Convert.FromBase64String(temp);
                        }
                        catch (FormatException ex)
                        {
                            WindowsLog.Write("Exception while photo decoding: " + ex.ToString(),
                                             EventLogEntryType.Error);
                            Assert.Fail();
                            continue;
                        }

                        Image image = null;
                        try
                        {
                            // Bytes that do not form a picture raise ArgumentException here and
                            // are handled like bad base64: logged, then skipped.
                            image = _imagesProcessing.GetPictureByBytes(bytesArray);
                        }
                        catch (ArgumentException ex)
                        {
                            WindowsLog.Write("Exception while photo bytes decoding: " + ex.ToString(),
                                             EventLogEntryType.Error);
                            Assert.Fail();
                            continue;
                        }
                        product.Photo = image;
                    }
                }
            }
        }

        /// <summary>
        /// Sends every shelved commit to the showcase, grouped by commit kind and sliced into
        /// batches of at most stepOfActions records. Exceptions from all batches are gathered
        /// first, so one failing batch does not stop the rest from being sent. onProgress fires
        /// once per batch. Afterwards onExceptions decides between retrying and throwing.
        /// </summary>
        public void CommitAllToShowcase(bool disableMarksAfterCommit, EventHandler onProgress, CommitExceptionHandler onExceptions)
        {
            PointOfSale storage = GetPointOfSale(Guid.Empty);
            // Both dictionaries and storage are loaded once here and reused for every batch and
            // for the final state reset.
            Dictionary<int, bool> disabledCompetitorsDealersRecords =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
            Dictionary<int, bool> disabledDistributorsDealersRecords =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
            // For each kind the array holds two parallel lists: index 0 has the shelved-commit
            // record ids, and index 1 has the matching existance ids. The batching below removes
            // the same range from both lists, so positions must stay aligned.
            Dictionary<CommitKinds, List<Guid>[]> shelvedCommits = new Dictionary<CommitKinds, List<Guid>[]>();
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(
                Resources.PM_SHELVEDCOMMITS, null, null, new SortedColumn(Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX, false)))
            {
                CommitKinds commitKind = (CommitKinds)(int)
                                                       properties.GetValue(Resources.PM_SHELVEDCOMMITS_FIELDS_KIND);
                // A kind gets its list pair only when a record of that kind is read. Each kind in
                // the dictionary therefore starts with at least one entry.
                if (!shelvedCommits.ContainsKey(commitKind))
                    shelvedCommits.Add(commitKind, new List<Guid>[] { new List<Guid>(), new List<Guid>() });

                List<Guid>[] element = shelvedCommits[commitKind];
                element[0].Add((Guid)properties.GetValue(Resources.PM_FIELDS_ID));

                Guid existanceId = (Guid)properties.GetValue(Resources.PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID);
                element[1].Add(existanceId);
            }
            List<WebResponseException> showcaseExceptions = null;
            // Batch size for one CommitToShowcase call. For example, 250 commits of one kind go
            // out as 100, 100 and 50, giving three calls and three progress events.
            int stepOfActions = 100;
            foreach (CommitKinds commitKind in shelvedCommits.Keys)
            {
                List<Guid> existanceIds = shelvedCommits[commitKind][1];
                List<Guid> commitIdsList = shelvedCommits[commitKind][0];
                bool commitOldVersionGoods;
                do
                {
                    List<Guid> toCommitExistances = new List<Guid>();
                    List<Guid> toCommitIds = new List<Guid>();
                    commitOldVersionGoods = false;
                    // Exactly 100 remaining is not more than stepOfActions, so it falls to the
                    // else branch and is sent as the final batch.
                    if (existanceIds.Count > stepOfActions)
                    {
                        toCommitExistances.AddRange(existanceIds.GetRange(0, stepOfActions).ToArray());
                        existanceIds.RemoveRange(0, stepOfActions);
                        toCommitIds.AddRange(commitIdsList.GetRange(0, stepOfActions).ToArray());
                        commitIdsList.RemoveRange(0, stepOfActions);
                    }
                    else
                    {
                        // The last batch uses the remaining lists themselves rather than copies.
                        // commitOldVersionGoods is set to end the do-while after this call.
                        toCommitExistances = existanceIds;
                        toCommitIds = commitIdsList;
                        commitOldVersionGoods = true;
                        
                    }
                    // The exceptions of each batch are collected, so after the loops showcaseExceptions
                    // holds the exceptions from every batch that was sent.
                    List<WebResponseException> batchExceptions;
                    CommitToShowcase(commitKind, toCommitExistances.ToArray(), null,
                                        false, toCommitIds.ToArray(), false, disabledCompetitorsDealersRecords,
                                        disabledDistributorsDealersRecords, storage, out batchExceptions, true);
                    if ((batchExceptions != null) && (batchExceptions.Count > 0))
                    {
                        if (showcaseExceptions == null)
                            showcaseExceptions = new List<WebResponseException>();
                        showcaseExceptions.AddRange(batchExceptions);
                    }
                    if (onProgress != null)
                        onProgress(this, new EventArgs());
                } while (!(existanceIds.Count == 0 || commitOldVersionGoods));   
            }

            // releaseAll controls the reset in the finally block. It is cleared only on the retry
            // path, so the outer call does not reset product state while the nested call is still
            // working.
            bool releaseAll = true;
            try
            {
                if ((showcaseExceptions != null) && (showcaseExceptions.Count > 0))
                {
                    WebResponseMultipleException multipleException =
                        new WebResponseMultipleException(showcaseExceptions.ToArray());
                    // If the handler returns false, the whole method runs again and rereads the
                    // shelved commits from the database. The nested call performs its own reset in
                    // its own finally. A null handler, or one returning true, leads to the throw
                    // below.
                    if (onExceptions != null && !onExceptions(multipleException))
                    {
                        releaseAll = false;
                        CommitAllToShowcase(disableMarksAfterCommit, onProgress, onExceptions);
                        return;
                    }
                        
                    // The combined exception is thrown only after the finally block has reset
                    // product states. So the reset happens both on success and on this failure
                    // path.
                    throw multipleException;
                }
            }
            finally
            {
                if (releaseAll)
                {
                    // A null first argument is passed here and to UnmodifyCatalogProduct. This
                    // runs after all batches, so the marks are cleared only once every commit has
                    // been attempted.
                    SetCatalogProductState(null, CatalogProductState.None, false, disabledCompetitorsDealersRecords,
                                           disabledDistributorsDealersRecords, storage);
                    UnmodifyCatalogProduct(null, false);
                }
            }

        }

        /// <summary>
        /// Inserts one unprocessed message row linked to a catalog product. It is addressed to the
        /// Administrator and Comparer groups rather than to a user, so the recipient column gets
        /// Guid.Empty. The author is the current user and the date is local time.
        /// </summary>
        public void AddMessage(Guid catalogProductId, string message)
        {
            NamedList messageProperties = new NamedList();
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_AUTHOR, GetCurrentUser().Id);
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_DATE, DateTime.Now);
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_RECIPIENTSKIND, (byte)RecipientsKind.Groups);
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_RECIPIENTSGROUPS, (byte)(UserGroups.Administrator | UserGroups.Comparer));
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_RECIPIENT, Guid.Empty);
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_KIND, ((byte)MessageKind.CatalogProduct));
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_LINKEDPRODUCT, (catalogProductId));
            // Text columns here, as in SetPriceImportFolder and SetPriceFileInfo, are written
            // wrapped in a ConditionRightPartValue with CompareType.Equals and true rather than as
            // a bare string.
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_MESSAGE,
                                       new ConditionRightPartValue(CompareType.Equals, true, message));
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_PROCESSED, false);
            DBMSAddRow(Resources.PM_MESSAGES, messageProperties);
        }

        /// <summary>
        /// Checks that the current user may handle the message with the given index, then sets its
        /// processed flag and calls ListenMessages. Only the first matching record is examined,
        /// because of the break after the switch. If no record matches, no check runs and the
        /// change is issued with the same filter.
        /// </summary>
        public void SetMessageProcessed(int messageIndex, bool processed)
        {
            NamedValuesArray messageProperties = new NamedValuesArray();
            messageProperties.AddValue(Resources.PM_MESSAGES_FIELDS_INDEX, messageIndex);
            User currentUser = GetCurrentUser();
            foreach (INamedList properties in
                DBMSWalkRecordsByKnownFields(Resources.PM_MESSAGES, messageProperties, null))
            {
                ProjectMessage message = BuildMessage(properties);
                switch (message.RecipientsKind)
                {
                    case (RecipientsKind.Groups):
                        // For a group-addressed message, every bit of the user's group must be
                        // among the recipient groups. For example, recipients
                        // Administrator|Comparer let a Comparer user through, while a user whose
                        // group has a bit outside that set is refused.
                        if ((message.RecipientsGroups & currentUser.Group) != (currentUser.Group))
                            throw new PMUserNoPermissionException();
                        break;
                    case (RecipientsKind.User):
                        if (message.RecipientId != currentUser.Id)
                            throw new PMUserNoPermissionException();
                        break;
                    // Recipient kinds other than Groups and User are always refused, after
                    // Assert.Fail is called.
                    default:
                        Assert.Fail();
                        throw new PMUserNoPermissionException();
                }
                break;
            }
            INamedList newProperties = new NamedList();
            newProperties.AddValue(Resources.PM_MESSAGES_FIELDS_PROCESSED, processed);

            DBMSChangeRecords(Resources.PM_MESSAGES, messageProperties, newProperties);

            ListenMessages();
        }

        /// <summary>
        /// Writes a catalog price into the products row with the given id and always marks the row
        /// as user-changed. Negative prices are rejected; zero is accepted. A price of
        /// Double.MaxValue leaves the price column untouched and only sets the user-changed flag,
        /// matching how CalculateRetailPrice treats Double.MaxValue as no price.
        /// </summary>
        public void SetCatalogProductPrice(Guid productId, double catalogPrice, string priceFieldInternalName)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            if (catalogPrice < 0d)
                throw new PMCatalogAddProductNegativePriceException(catalogPrice);

            NamedValuesArray fieldNames = new NamedValuesArray();
            fieldNames.AddValue(Resources.PM_FIELDS_ID, productId);
            INamedList properties = new NamedList();
            // The first entry of PriceFieldsInternal maps to the main price column. Any other
            // internal name is used directly as the column name.
            string priceFieldName = priceFieldInternalName == PriceFieldsInternal[0]
                                        ? Resources.PM_PRODUCTS_FIELDS_PRICE
                                        : priceFieldInternalName;
            if (catalogPrice != Double.MaxValue)
                properties.AddValue(priceFieldName, catalogPrice);
            properties.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            try
            {
                DBMSChangeRecords(Resources.PM_PRODUCTS, fieldNames, properties);
            }
            catch (SqlException ex)
            {
                throw new PMCatalogAddProductException(ex.Message);
            }
            catch (DataException ex)
            {
                if (ex is InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(ex.Message);
                throw new PMCatalogAddProductException(ex.Message);
            }

        }

        /// <summary>
        /// Changes a product's category in the database, updates the caller's product object, and
        /// then commits the change to the showcase. If the showcase commit fails with a
        /// WebResponseException, the database row's category and user-changed flag are written back
        /// to their earlier values, and the exception is rethrown.
        /// </summary>
        public void SetCatalogProductCategory(ref CatalogProduct product, Guid categoryId)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            NamedValuesArray fieldNames = new NamedValuesArray();
            fieldNames.AddValue(Resources.PM_FIELDS_ID, product.Id);
            INamedList properties = new NamedList();
            properties.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, categoryId);
            properties.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            try
            {
                DBMSChangeRecords(Resources.PM_PRODUCTS, fieldNames, properties);
            }
            catch (SqlException ex)
            {
                throw new PMCatalogAddProductException(ex.Message);
            }
            catch (DataException ex)
            {
                if (ex is InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(ex.Message);
                throw new PMCatalogAddProductException(ex.Message);
            }
            // The earlier values are captured from the in-memory product before it is changed.
            // They are what the rollback below writes back to the row.
            Guid initialCategoryId = product.CategoryId;
            bool initialUserChanged = product.UserChanged;
            product.CategoryId = categoryId;
            product.UserChanged = true;

            PointOfSale storage = GetPointOfSale(Guid.Empty);
            Dictionary<int, bool> disabledCompetitorsDealersRecords =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
            Dictionary<int, bool> disabledDistributorsDealersRecords =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
            try
            {
                // The true argument differs from the batched call in CommitAllToShowcase, which
                // passes false in that position and gets exceptions through an out list.
                CommitToShowcase(CommitKinds.ProductCategoryChange, product.Id, null, false, null, true,
                                 disabledCompetitorsDealersRecords,
                                 disabledDistributorsDealersRecords, storage);
            }
            catch (WebResponseException ex)
            {
                fieldNames = new NamedValuesArray();
                fieldNames.AddValue(Resources.PM_FIELDS_ID, product.Id);
                properties = new NamedList();
                properties.AddValue(Resources.PM_PRODUCTS_FIELDS_CATID, initialCategoryId);
                properties.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, initialUserChanged);
                try
                {
                    DBMSChangeRecords(Resources.PM_PRODUCTS, fieldNames, properties);
                }
                catch (Exception exc)
                {
                    WindowsLog.Write(
                        "Exception in Project::SetCatalogProductCategory catched and killed. Full information: " + 
                        exc.ToString(), EventLogEntryType.Error);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Calls Assert.Fail and then writes the text to the Windows event log as an error entry.
        /// </summary>
        public void LogError(string errorText)
        {
            Assert.Fail();
            WindowsLog.Write(errorText, EventLogEntryType.Error);
        }

        /// <summary>
        /// Works the same way as SetCatalogProductPrice, but for stock. A stock below 0 is
        /// rejected, zero is accepted, and there is no marker value that skips the column write.
        /// </summary>
        public void SetCatalogProductStock(Guid productId, int stock, string stockFieldInternalName)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            if (stock < 0)
                throw new PMCatalogAddProductNegativeStockException(stock);

            NamedValuesArray fieldNames = new NamedValuesArray();
            fieldNames.AddValue(Resources.PM_FIELDS_ID, productId);
            INamedList properties = new NamedList();
            // The first entry of StockFieldsInternal maps to the main stock column. Any other
            // internal name is taken as the column name itself.
            string stockFieldName = stockFieldInternalName == StockFieldsInternal[0]
                                        ? Resources.PM_PRODUCTS_FIELDS_STOCK
                                        : stockFieldInternalName;
            properties.AddValue(stockFieldName, stock);
            properties.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            try
            {
                DBMSChangeRecords(Resources.PM_PRODUCTS, fieldNames, properties);
            }
            catch (SqlException ex)
            {
                throw new PMCatalogAddProductException(ex.Message);
            }
            catch (DataException ex)
            {
                if (ex is InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(ex.Message);
                throw new PMCatalogAddProductException(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the throwing overload for UI callers. When no retail range covers the price, an
        /// error dialog is shown and 0 is returned instead of an exception.
        /// </summary>
        public double CalculateRetailPrice(CatalogProduct catalogProduct, PointOfSale pointOfSale,
                                           IList<RetailRange> retailRanges)
        {
            try
            {
                // Passing -1 makes the next overload use the product's own catalog price.
                return CalculateRetailPrice(catalogProduct, -1d, pointOfSale, retailRanges);
            }
            catch (PMCatalogRetailPriceException ex)
            {
                Dialogs.ShowError(null, ex.Message);
            }
            return 0d;
        }

/// <param name="proposedPrice">-1, если цена неизвестна</param>
/// <exception cref="PMCatalogRetailPriceException">Эксепшн</exception>
        public double CalculateRetailPrice(CatalogProduct catalogProduct, double proposedPrice,
                                           PointOfSale pointOfSale, IList<RetailRange> retailRanges)
        {
            double basePrice;
            double catalogPrice = catalogProduct.Price;
            // Double.MaxValue marks a product without a price and is treated as 0, so such a
            // product is priced from the range that covers 0.
            if (catalogPrice == Double.MaxValue)
                catalogPrice = 0d;
            basePrice = proposedPrice < 0d ? catalogPrice : proposedPrice;
            return CalculateRetailPrice(basePrice, pointOfSale, retailRanges);
        }

        /// <summary>
        /// Selects a retail range for the price, applies its percent, rounds up to a multiple of 10
        /// for ruble points of sale, and adds the range's absolute amount plus the point-of-sale
        /// correction. It throws PMCatalogRetailPriceException when no range covers the price.
        /// </summary>
        public double CalculateRetailPrice(double proposedPrice, PointOfSale pointOfSale,
                                           IList<RetailRange> retailRanges)
        {
            double basePrice = proposedPrice;
            int index = -1;
            // Every range is checked and index is overwritten, so when ranges overlap the last
            // matching one wins. A range whose Right is identical to Double.MaxValue has no upper
            // bound.
            for (int i = 0; i < retailRanges.Count; i++)
            {
                if (basePrice >= retailRanges[i].Left)
                    if (basePrice <= retailRanges[i].Right || Comparer.Identical(retailRanges[i].Right, Double.MaxValue))
                        index = i;
            }
            if (index == -1)
                throw new PMCatalogRetailPriceException();
            RetailRange range = retailRanges[index];
            // Percent is a percentage markup. For example, a price of 1000 in a 20 percent range
            // gives 1200.
            basePrice *= 1 + range.Percent / 100.0;
            //учесть округление
            double calculatedPrice = basePrice;
            if (pointOfSale.RetailCurrency == Currency.Ruble)
            {
                
                // Conversion to rubles happens only when dealer prices are kept in another
                // currency. Otherwise the marked-up value is already in rubles.
                if (DealersDefaultCurrency != Currency.Ruble)
                    calculatedPrice = GetRubles(basePrice, pointOfSale);
                // Rounds up to the next multiple of 10. For example, 1234.5 has remainder 4.5, so
                // 1234.5 + 5.5 gives 1240. A value that is already a multiple, such as 1200, is
                // left as is.
                if (calculatedPrice % 10 != 0)
                    calculatedPrice = Math.Ceiling(calculatedPrice + (10 - (calculatedPrice % 10)));
            }
            // The absolute add-on and correction come after the rounding to 10. For example, 1240
            // with Absolute 50 and RetailCorrection -10 returns 1280, and the final Ceiling
            // removes any fraction.
            calculatedPrice += range.Absolute + pointOfSale.RetailCorrection;
            calculatedPrice = Math.Ceiling(calculatedPrice);
            return calculatedPrice;
        }

        /// <summary>
        /// Returns the dealer whose Id equals price.DealerId, or null when there is none. Only the
        /// first matching row is built.
        /// </summary>
        public Dealer GetPriceDealer(Price price)
        {
            Dealer retval = null;
            NamedValuesArray fieldsNames = new NamedValuesArray();
            fieldsNames.AddValue(Resources.PM_FIELDS_ID, price.DealerId);
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(
                Resources.PM_DEALERS, fieldsNames, null))
            {
                retval = BuildDealer(properties);
                break;
            }
            return retval;
        }

        /// <summary>
        /// Finds the dealer of a price from only the price id. The WalkRecordsInfo that selects the
        /// DealerId column of that price row is passed as the value of the dealer Id filter, so no
        /// dealer id needs to be read first. It returns null when nothing matches.
        /// </summary>
        public Dealer GetPriceDealer(Guid priceId)
        {
            Dealer retval = null;
            NamedValuesArray fieldsNames = new NamedValuesArray();
            fieldsNames.AddValue(Resources.PM_FIELDS_ID, priceId);
            WalkRecordsInfo dealerIdSeekingEntity = new WalkRecordsInfo(Resources.PM_PRICES, fieldsNames,
                                                                        new List<string>(){Resources.PM_PRICES_FIELDS_DEALERID});
            NamedValuesArray whereDealerIdEqualsArray = new NamedValuesArray();
            whereDealerIdEqualsArray.AddValue(Resources.PM_FIELDS_ID, dealerIdSeekingEntity);
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(
                Resources.PM_DEALERS, whereDealerIdEqualsArray, null))
            {
                retval = BuildDealer(properties);
                break;
            }
            return retval;
        }

        /// <summary>
        /// Raises the article until its lowercase form is not in the list. The list must therefore
        /// hold lowercase articles, as BuildArticleForParentProduct prepares it. For example, with
        /// chane3 and chane4 taken, Chane3 becomes Chane5.
        /// </summary>
        public static string CorrectArticle(string article, List<string> existingProductsArticles)
        {
            while (existingProductsArticles.Contains(article.ToLower()))
                article = RaiseArticle(article);
            return article;
        }

        /// <summary>
        /// Increments the number extracted from the article. The text before the reported index is
        /// kept and count+1 is appended. When no number can be extracted, the digit 1 is appended
        /// instead, so Dior becomes Dior1.
        /// </summary>
        public static string RaiseArticle(string article)
        {
            int index, count;
            bool indexRemovedProperly = StringsProcessing.ExtractIntegerNumber(article, out count, out index, true);
            if (!indexRemovedProperly)
                article = article + 1;
            else
                article = article.Substring(0, index) + (count + 1).ToString();
            return article;
        }

        /// <summary>
        /// Collects every product returned by WalkCatalogProducts for the given parent, passing no
        /// visible properties and an empty string.
        /// </summary>
        public INamedHierarchy<CatalogProduct> GetChildProducts(CatalogProduct parentProduct)
        {
            INamedHierarchy<CatalogProduct> retval = new NamedHierarchy<CatalogProduct>();
            foreach (CatalogProduct product in WalkCatalogProducts(
                CatalogProductVisibleProperties.None, string.Empty, parentProduct))
            {
                retval.Add(product);
            }
            return retval;
        }

        /// <summary>
        /// Builds parentArticle_N, where N is the current child count plus one. For example, a
        /// parent Chane3 with two children gives Chane3_3. The result is not checked against
        /// existing articles.
        /// </summary>
        public string BuildArticleForChildProduct(CatalogProduct parentProduct)
        {
            string parentArticle = parentProduct.Article;
            INamedHierarchy<CatalogProduct> childrenProducts = 
                new NamedHierarchy<CatalogProduct>();
            foreach (CatalogProduct product in WalkCatalogProducts(
                CatalogProductVisibleProperties.None, string.Empty, parentProduct))
            {
                childrenProducts.Add(product);
            }
            int articleNumber = childrenProducts.ItemsCount + 1; //первый вариант
            return string.Format("{0}_{1}", parentArticle, articleNumber);
        }

        public string BuildArticleForParentProduct(Guid brendId, string brendName, bool fullCheck)
        {
            return BuildArticleForParentProduct(brendId, brendName, null, fullCheck);
        }

        /// <summary>
        /// Builds a parent article from the first five characters of the first space-separated word
        /// of the brand name, followed by a running number. The return inside the foreach means
        /// only the first word is ever used. When existingProducts is null, the whole catalog is
        /// loaded.
        /// </summary>
        public string BuildArticleForParentProduct(Guid brendId, string brendName, List<CatalogProduct> existingProducts, bool fullCheck)
        {
            int number = 1;
            string header = string.Empty;
            string fullBrendName = brendName;

            if (existingProducts == null)
                existingProducts = GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty,
                                                      Guid.Empty, CatalogProductsWalkOptions.None, null);
            List<String> articles = new List<string>();
            // The lowercase article list is used only by CorrectArticle when fullCheck is set.
            foreach (CatalogProduct item in existingProducts)
                articles.Add(item.Article.ToLower());

            string[] names = fullBrendName.Split(' ');
            foreach (string brendName2 in names)
            {
                number = 1;
                header = string.IsNullOrEmpty(brendName2)
                             ? string.Empty
                             : (brendName2.Length > 5 ? brendName2.Substring(0, 5) : brendName2);
                // The count considers only parent products whose article starts with the header,
                // ignoring case, and has a non-letter or nothing right after it. Each such product
                // of the same brand adds one. The first one of another brand ends the count
                // through break. For example, brand Chanel gives header Chane, and existing Chane1
                // and Chane2 of that brand give Chane3.
                foreach (CatalogProduct product in existingProducts)
                {
                    if (string.IsNullOrEmpty(product.ParentArticle))
                        if (product.Article.IndexOf(header, StringComparison.CurrentCultureIgnoreCase) == 0)
                            if (product.Article.Length <= header.Length || (!Char.IsLetter(product.Article[header.Length])))
                                if (product.BrendId != brendId)
                                    break;
                                else
                                    number++;

                }
                string result = string.Format("{0}{1}", header, number);
                // Without fullCheck the counted article can still collide with an existing one,
                // for instance after a product of another brand stopped the count. With fullCheck,
                // CorrectArticle raises it past every taken article.
                if (fullCheck)
                    result = CorrectArticle(result, articles);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Reads the import folder from the first project-parameters row. A null or DBNull value,
        /// or an empty table, yields an empty string, never null.
        /// </summary>
        public string PriceImportFolder
        {
            get
            {
                string retval = string.Empty;
                string projParamsTable = Resources.PM_PROJECTPARAMS;
                List<string> columnToReturn = new List<string>();
                columnToReturn.Add(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER);
                foreach (INamedList properties in DBMSWalkRecordsByKnownFields(projParamsTable, null, columnToReturn))
                {
                    retval = properties.GetValue(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER) as string;
                    if (retval != null)
                        break;
                    retval = string.Empty;
                    break;
                }
                return retval;
            }
        }

        /// <summary>
        /// Refuses a folder that does not exist on this machine. The update has no filter, so the
        /// column is set on every project-parameters row.
        /// </summary>
        public void SetPriceImportFolder(string folder)
        {
            if (!Directory.Exists(folder))
                throw new PMPriceImportFolderException(folder);
            INamedList cols = new NamedList();
            cols.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER,
                          new ConditionRightPartValue(CompareType.Equals, true, folder));
            DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, cols);
        }

        /// <summary>
        /// Returns the stored file name, date and sheets of a price. When the price row is missing,
        /// it returns an empty name, Constants.NullDate and no sheets. A DBNull date or sheets
        /// column maps to the same defaults.
        /// </summary>
        public PriceFile GetPriceFile(Guid priceId)
        {
            NamedValuesArray fieldsNames = new NamedValuesArray();
            fieldsNames.AddValue(Resources.PM_FIELDS_ID, priceId);
            PriceFile retval = new PriceFile(string.Empty, Constants.NullDate, new string[]{});
            string projectFolder = PriceImportFolder;
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(
                Resources.PM_PRICES, fieldsNames, new List<string>()
                    {
                        Resources.PM_PRICES_FIELDS_FILENAME, 
                        Resources.PM_PRICES_FIELDS_FILEDATE, 
                        Resources.PM_PRICES_FIELDS_FILESHEETS
                    }))
            {
                string fileName = properties.GetValue(Resources.PM_PRICES_FIELDS_FILENAME) as string;
                object fileDateTemporal = properties.GetValue(Resources.PM_PRICES_FIELDS_FILEDATE);
                DateTime fileDate = fileDateTemporal is DBNull ? Constants.NullDate : (DateTime)fileDateTemporal;
                object fileSheetsTemporal = properties.GetValue(Resources.PM_PRICES_FIELDS_FILESHEETS);
                // Sheets are stored as one string separated by '|', which is the format
                // SetPriceFileInfo writes.
                string[] fileSheets = fileSheetsTemporal is DBNull ? new string[]{} : ((string)fileSheetsTemporal).Split(new []{'|'});
                // A stored name may be relative to the import folder, as SetPriceFileInfo stores
                // it. The combined path is used only if that file exists; otherwise the name is
                // returned as stored.
                if (!File.Exists(fileName))
                    if (!string.IsNullOrEmpty(projectFolder))
                    {
                        string alterFile = Path.Combine(projectFolder, fileName);
                        if (File.Exists(alterFile))
                            fileName = alterFile;
                    }
                retval = new PriceFile(fileName, fileDate, fileSheets);
                break;
            }
            return retval;
        }

        /// <summary>
        /// Saves a price's file name, time and sheets. A file inside the import folder is stored
        /// relative to it. For example, with folder D:\Import, the file D:\Import\2\a.xls is stored
        /// as 2\a.xls, which GetPriceFile later recombines with the folder.
        /// </summary>
        public void SetPriceFileInfo(Guid priceId, PriceFile fileInfo)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            NamedValuesArray fieldsNames = new NamedValuesArray();
            fieldsNames.AddValue(Resources.PM_FIELDS_ID, priceId);
            INamedList properties = new NamedList();
            string fileName = fileInfo.Name;
            string projectFolder = PriceImportFolder;
            if (!String.IsNullOrEmpty(projectFolder))
            {
                string fileFolder = Path.GetDirectoryName(fileName);
                // The prefix is tested on the file's directory, but cut from the full name. The
                // length check keeps the remainder from being empty, and the loop then drops the
                // backslashes left after the folder prefix.
                if ((fileFolder != null) && fileFolder.StartsWith(projectFolder) && fileName.Length > projectFolder.Length)
                {
                    fileName = fileName.Substring(projectFolder.Length);
                    //фикс - прибираем следующие по порядку слеши
                    while (fileName.StartsWith("\\"))
                        fileName = fileName.Length > 1 ? fileName.Substring(1) : string.Empty;
                }
            }
            properties.AddValue(Resources.PM_PRICES_FIELDS_FILENAME, 
                                new ConditionRightPartValue(CompareType.Equals, true, fileName));
            properties.AddValue(Resources.PM_PRICES_FIELDS_FILEDATE, fileInfo.Time);
            // The sheets are written with '|' as the delimiter, the same character GetPriceFile
            // splits on. A sheet name containing '|' would therefore come back split in two.
            properties.AddValue(Resources.PM_PRICES_FIELDS_FILESHEETS,
                                new ConditionRightPartValue(CompareType.Equals, true,
                                                            fileInfo.Sheets.ToStringWithDelimiters('|')));
            
            DBMSChangeRecords(Resources.PM_PRICES, fieldsNames, properties);
        }

        /// <summary>
        /// Returns the name of the category with the given id. It returns an empty string when no
        /// row matches, and null when the stored name is DBNull, since the as cast turns DBNull
        /// into null.
        /// </summary>
        public string GetCategoryName(Guid categoryId)
        {
            NamedValuesArray fieldsNames = new NamedValuesArray();
            fieldsNames.AddValue(Resources.PM_FIELDS_ID, categoryId);
            string retval = string.Empty;
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(
                Resources.PM_CATEGORIES, fieldsNames, new List<string>() {Resources.PM_FIELDS_NAME}))
            {
                retval = properties.GetValue(Resources.PM_FIELDS_NAME) as string;
                break;
            }
            return retval;
        }

        #endregion
    }
}
