/*
 * Extends Project with catalog-product operations. It turns product-to-price-record links into
 * per-product price statistics, deletes a link inside a named database transaction and logs the
 * deletion, finds price records that are unlinked or have vanished, lists catalog products, flags
 * products whose prices stray too far from their average, and proposes a catalog product for a
 * price record by word matching. The proposal code splits names into lowercase words and scores
 * how many they share, either with catalog product names or with the names of already-linked price
 * records, depending on the kind argument. Special-dealer price record indexes are fetched once
 * per call and passed down as dictionaries keyed by record index. The brand cache given to the
 * proposal methods must hold the brand id of every product those methods reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        /// <summary>
        /// Groups the price records linked to each requested product, then computes one statistics
        /// object per product from its group. The result has one entry per catalog product that
        /// appears in the links. A product whose links all point at unknown record indexes still
        /// gets an entry, built from an empty hierarchy.
        /// </summary>
        public Dictionary<Guid, PricesStatistics> CalculateDealersStatistics(
            Guid[] productsIds,
            Dictionary<int, bool> exceptingPriceRecordIndexes,
            PointOfSale defaultPointOfSale,
            INamedHierarchy<Dealer> allDealers)
        {
            // Maps catalog product id to the distinct price records linked to it.
            Dictionary<Guid, INamedHierarchy<PriceRecord>> dealers = new Dictionary<Guid, INamedHierarchy<PriceRecord>>();

            IHierarchy<Link> links = GetLinks(productsIds);
            // Price records are loaded once, keyed by index, so each link resolves its record with
            // a dictionary lookup rather than a query per link.
            Dictionary<int, PriceRecord> priceRecords = GetPriceRecords(String.Empty, Guid.Empty, ThreeState.Either);

            foreach (Link link in links)
            {
                Guid catalogProductId = link.CatalogProductId;

                INamedHierarchy<PriceRecord> dealerPriceRecords = null;
                // The entry is created before the record lookup below, which is why products with
                // no resolvable record still reach the statistics step.
                if (dealers.ContainsKey(catalogProductId))
                {
                    dealerPriceRecords = dealers[catalogProductId];
                }
                else
                {
                    dealerPriceRecords = new NamedHierarchy<PriceRecord>();
                    dealers.Add(catalogProductId, dealerPriceRecords);
                }

                PriceRecord priceRecord = null;
                int priceRecordIndex = link.PriceRecordIndex;
                // Links whose record index is missing from the loaded records are skipped
                // silently.
                if (priceRecords.ContainsKey(priceRecordIndex))
                {
                    priceRecord = priceRecords[priceRecordIndex];
                    // Two links from the same product to one record (same Id) must not count that
                    // price twice in the statistics.
                    if (!dealerPriceRecords.ContainsId(priceRecord.Id))
                        dealerPriceRecords.Add(priceRecord);

                    dealers[link.CatalogProductId] = dealerPriceRecords;
                }
            }

            // Second pass: each product's gathered records go to the statistics overload that
            // takes a record hierarchy instead of a product id.
            Dictionary<Guid, PricesStatistics> ds = new Dictionary<Guid, PricesStatistics>();
            foreach (Guid productId in dealers.Keys)
            {
                ds.Add(productId, CalculateDealersStatistics(
                    null,
                    exceptingPriceRecordIndexes,
                    dealers[productId],
                    defaultPointOfSale,
                    true,
                    true));
            }

            return ds;
        }

        /// <summary>
        /// Returns the mean of the prices rounded to one decimal when there are more than three of
        /// them, and otherwise falls back to the maximum. Example: sum 250 over 4 prices gives
        /// 62.5, while 3 prices return maximum unchanged. With a count of zero no division happens,
        /// so there is no divide-by-zero.
        /// </summary>
        public static double CalculatePricesAverage(double maximum, double sum, int count)
        {
            if (count > 3)
            {
                return Math.Round(sum / count, 1);
            }
            else
            {
                return maximum;
            }
        }

        //------------------------------ dbms operations ------------------------------

        public void DeleteLink(Link link)
        {
            // Fetches the two special-dealer index sets the full overload needs for re-marking the
            // product. The first is disabled dealers and competitors, the second disabled dealers
            // and distributors, matching the parameter order.
            DeleteLink(
                link.CatalogProductId,
                link.PriceRecordIndex,
                GetSpecialDealersPriceRecordsIndexes(
                SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor),
                GetSpecialDealersPriceRecordsIndexes(
                                SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor));
        }

        /// <summary>
        /// Removes one product-to-record link, re-evaluates the product's suspicious mark and
        /// writes a log entry, all inside the "LINKDELETE" transaction. On any exception all
        /// "LINKDELETE" transactions are cancelled and the exception is rethrown. The transaction
        /// is ended only on the success path.
        /// </summary>
        public void DeleteLink(Guid catalogProductId, int priceRecordIndex,
            Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes,
            Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
        {
            // Rights are checked before the transaction opens, so a rejected caller leaves no
            // transaction to cancel.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            // The same transaction name must be used in the start, cancel and end calls.
            DBMSStartTransaction("LINKDELETE");

            try
            {
                // The link row is identified by the pair catalog product id and price record
                // index.
                NamedValuesArray keyFields = new NamedValuesArray();
                keyFields.AddValue(
                    Properties.Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID,
                    catalogProductId);
                keyFields.AddValue(
                    Properties.Resources.PM_LINKS_FIELDS_PRICERECORDINDEX,
                    priceRecordIndex);
                DBMSDeleteRecords(
                    Properties.Resources.PM_LINKS,
                    keyFields);

                // The mark is recomputed after the delete, so it reflects the product's remaining
                // links.
                MarkSuspiciousCatalogProducts(new List<Guid>() { catalogProductId },
                    disabledDealersAndCompetitorsPriceRecordsIndexes,
                    disabledDealersAndDistributorsPriceRecordsIndexes);

                // Builds the product's display name for the log. A child product (one with a
                // parent article) is prefixed by its parent's name, e.g. parent "Phone X" and
                // child "Black" become "Phone X Black".
                CatalogProduct product = GetCatalogProduct(catalogProductId);

                string productName = product.Name;
                string parentProductName = product.ParentArticle;

                if (!String.IsNullOrEmpty(parentProductName))
                {
                    productName = GetCatalogProduct(parentProductName).Name + " " + productName;
                }

                // The deleted link's record is still read after the delete. The log detail is
                // "<price name> - <record name>".
                PriceRecord priceRecord = GetPriceRecord(priceRecordIndex);

                Log(
                    LogOperation.LinkDelete,
                    productName,
                    GetPrice(priceRecord.PriceId).Name + " - " + priceRecord.Name);
            }
            catch (Exception error)
            {
                // Any failure in delete, re-marking, lookup or logging rolls back the link
                // deletion too.
                DBMSCancelAllTransactions("LINKDELETE");
                throw error;
            }

            DBMSEndTransaction("LINKDELETE");
        }

        /// <summary>
        /// Returns the ids of products linked to records of the given price whose names no longer
        /// appear in availablePriceRecordsNames. Names are compared exactly, so case matters. A
        /// product linked to several vanished records appears once per record.
        /// </summary>
        public List<Guid> GetProductsLinkedToDisappearedPriceRecords(Guid priceId, List<string> availablePriceRecordsNames, Dictionary<int, List<Guid>> linkedCatalogProducts)
        {
            List<Guid> brokenLinksProducts = new List<Guid>();
            foreach (PriceRecord priceRecord in GetPriceRecords(priceId))
            {
                // Only records that are both gone from the new list and actually linked
                // contribute, since linkedCatalogProducts is keyed by record index.
                if (!availablePriceRecordsNames.Contains(priceRecord.Name) &&
                    linkedCatalogProducts.ContainsKey(priceRecord.Index))
                {
                    brokenLinksProducts.AddRange(
                        linkedCatalogProducts[priceRecord.Index].ToArray());
                }
            }

            return brokenLinksProducts;
        }

        /// <summary>
        /// Collects the products that the walk yields under the parent product into a dictionary
        /// keyed by Id. Dictionary.Add throws ArgumentException if the walk yields the same Id
        /// twice.
        /// </summary>
        public Dictionary<Guid, CatalogProduct> GetCatalogProducts(
            CatalogProductVisibleProperties filterField,
            string filterQuery,
            CatalogProduct parentProduct)
        {
            Dictionary<Guid, CatalogProduct> results
                = new Dictionary<Guid, CatalogProduct>();
            
            foreach (CatalogProduct product in WalkCatalogProducts(filterField, filterQuery, parentProduct))
            {
                results.Add(product.Id, product);
            }

            return results;
        }

        /// <summary>
        /// Collects the filtered products of a brand in walk order. The optional callback is
        /// invoked once per product before it is stored, which lets a caller advance a progress
        /// indicator.
        /// </summary>
        public List<CatalogProduct> GetCatalogProducts(
            CatalogProductVisibleProperties filterField, 
            string filterQuery, 
            Guid brendId, 
            CatalogProductsWalkOptions options,
            SetProgressDelegate onProductGet = null)
        {
            List<CatalogProduct> results
                = new List<CatalogProduct>();

            foreach (CatalogProduct product in WalkCatalogProducts(filterField, filterQuery, brendId, options))
            {
                if (onProductGet != null)
                    onProductGet();
                results.Add(product);
            }

            return results;
        }

        /// <summary>
        /// A non-empty price id becomes a one-element list. Guid.Empty becomes null, which the list
        /// overload treats as "all links, walk records with Guid.Empty".
        /// </summary>
        public INamedHierarchy<PriceRecord> GetUnprocessedRecords(
            Guid priceId, string pattern, int maxRecords)
        {
            return GetUnprocessedRecords(
                priceId != Guid.Empty
                    ? new List<Guid>() {priceId}
                    : null, pattern, maxRecords);
        }

        /// <summary>
        /// Returns price records that are not deleted, have no link, and do not belong to a
        /// disabled dealer. With maxRecords of zero or more, results stop being added for the
        /// current price when the count reaches maxRecords; a negative maxRecords means no limit.
        /// </summary>
        public INamedHierarchy<PriceRecord> GetUnprocessedRecords(
            List<Guid> priceIds, string pattern, int maxRecords)
        {
            // Records of disabled dealers are never offered as unprocessed.
            Dictionary<int, bool> ignoredPriceRecords =
                GetSpecialDealersPriceRecordsIndexes(
                    SpecialDealerKinds.DisabledDealer);

            // Flag table indexed directly by price record index, 1,000,000 entries. Record indexes
            // must lie in 0..999999, or the indexing throws IndexOutOfRangeException.
            bool[] linkedPriceRecords = new bool[100000 * 10];
            // With explicit prices, only links to those prices are marked. Otherwise every link
            // from WalkLinks(Guid.Empty) is marked.
            if (priceIds != null)
            {

                foreach (Guid priceId in priceIds)
                {
                    foreach (Link link in GetAllLinksToPrice(priceId))
                    {
                        linkedPriceRecords[link.PriceRecordIndex] = true;
                    }
                }
            }
            else
            {
                foreach (Link link in WalkLinks(Guid.Empty))
                {
                    linkedPriceRecords[link.PriceRecordIndex] = true;
                }

                // Replaces null with a single Guid.Empty, so the loop below makes one record walk
                // with an empty price id.
                priceIds = new List<Guid>() {Guid.Empty};
            }

            NamedHierarchy<PriceRecord> results
                = new NamedHierarchy<PriceRecord>();

            foreach (Guid priceId in priceIds)
            {
                foreach (PriceRecord priceRecord
                    in WalkPriceRecords(pattern, priceId, ThreeState.Either))
                {
                    // All three conditions must hold: not deleted, not linked (flag table), not a
                    // disabled dealer's record.
                    if (!priceRecord.IsDeleted
                        && !linkedPriceRecords[priceRecord.Index]
                        && !ignoredPriceRecords.ContainsKey(priceRecord.Index))
                    {
                        results.Add(priceRecord);

                        if (maxRecords >= 0
                            && results.ItemsCount == maxRecords)
                        {
                            break;
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Returns the brand's products whose price spread is too wide, using disabled dealers and
        /// competitors as exclusions. A product is suspicious when its maximum exceeds the average
        /// by more than MaxPricesAvgDifference percent, or its minimum falls below the average by
        /// more than that percent.
        /// </summary>
        public List<CatalogProduct> CheckLinks(Guid brendId)
        {
            Dictionary<int, bool> exceptions = GetSpecialDealersPriceRecordsIndexes(
                    SpecialDealerKinds.DisabledDealer |
                    SpecialDealerKinds.IsCompetitor);

            // Read once so every product in this run is judged against the same percentage.
            int maxDifference = MaxPricesAvgDifference;

            List<CatalogProduct> suspiciousProducts = new List<CatalogProduct>();

            PointOfSale pointOfSale = GetPointOfSale(Guid.Empty);
            foreach (CatalogProduct product in GetCatalogProducts(
                CatalogProductVisibleProperties.None,
                String.Empty,
                brendId,
                CatalogProductsWalkOptions.None, null))
            {
                PricesStatistics pricesStatistics = CalculateDealersStatistics(
                    product.Id, exceptions, pointOfSale);

                // Products without any counted price cannot be judged and are left out.
                if (pricesStatistics.Count == 0)
                {
                    continue;
                }

                // Example: Avg 200 and maxDifference 20 give the band 200*120/100 = 240 and
                // 200*80/100 = 160. Max 250 or a minimum of 150 marks the product.
                if (pricesStatistics.Max > (pricesStatistics.Avg * (100 + maxDifference) / 100)
                    ||
                    pricesStatistics.GetMin(0) < (pricesStatistics.Avg * (100 - maxDifference) / 100))
                {
                    suspiciousProducts.Add(product);
                }
            }

            return suspiciousProducts;
        }

        /// <summary>
        /// Default thresholds: 70% of words must match and 50% of the brand's words.
        /// </summary>
        public CatalogProduct ProposeCatalogProduct(int priceRecordIndex, Dictionary<Guid, string> cachedBrends, int kind)
        {
            return ProposeCatalogProduct(priceRecordIndex, 0.7, 0.5, cachedBrends, kind);
        }

        /// <summary>
        /// Proposes a catalog product for one price record by comparing words, using one of five
        /// strategies chosen by kind. Kinds 0 and 1 compare against parent catalog product names.
        /// Kinds 2 to 4 compare against the names of price records already linked. Any other kind
        /// returns null.
        /// </summary>
        private CatalogProduct ProposeCatalogProduct(int priceRecordIndex, double needGeneralMatch, double needBrendMatch,
            Dictionary<Guid, string> cachedBrends, int kind)
        {
            CatalogProduct result = null;
            PriceRecord priceRecord = GetPriceRecord(priceRecordIndex);

            // Both thresholds are clamped to the range 0..1 because they are compared with ratios
            // of matched words to total words.
            needGeneralMatch = needGeneralMatch < 0 ? 0
                : (needGeneralMatch > 1 ? 1
                       : needGeneralMatch);

            needBrendMatch = needBrendMatch < 0 ? 0
                : (needBrendMatch > 1 ? 1
                       : needBrendMatch);

            // Separators used for every name split in this method, so tokens stay comparable
            // across sources.
            string[] delims = new List<string>() { " ", ".", ",", ":", ";" }.ToArray();

            // The price record's words are lowercased once. Every comparison below is an exact,
            // ordinal string equality against these tokens.
            string[] priceRecordWords = priceRecord.Name.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);
            // Used only by kinds 2 to 4, to skip links whose record belongs to a disabled dealer.
            Dictionary<int, bool> ignoredPriceRecordIndexes = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer);

            // Start of the 15-second budget that kinds 2 and 4 check after each link.
            DateTime startTime = DateTime.Now;

            // Kinds 0, 2 and 4 stop at the first candidate that passes the thresholds. Kinds 1 and
            // 3 scan everything and keep the best-scoring one.
            switch (kind)
            {
                case (0):
                    {
                        // Kind 0 returns the first parent product whose name, with brand words
                        // added when missing, meets both thresholds.
                        foreach (CatalogProduct catalogProduct in WalkCatalogProducts(
                            CatalogProductVisibleProperties.None, string.Empty,
                            Guid.Empty, CatalogProductsWalkOptions.ParentsOnly))
                        {
                            String name = catalogProduct.Name;

                            name = name.ToLower();
                            // The brand name is looked up by brand id; a missing id throws
                            // KeyNotFoundException.
                            string brend = cachedBrends[catalogProduct.BrendId];
                            List<string> brendWords = new List<string>();

                            String[] brendWordsArray = brend.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            foreach (string brendWord in brendWordsArray)
                            {
                                if (!brendWords.Contains(brendWord))
                                {
                                    brendWords.Add(brendWord);
                                }

                                // This is a substring test on the lowercased name. For each brand
                                // word not found, the whole brand string is prepended to the name.
                                if (!name.Contains(brendWord))
                                {
                                    name = String.Format("{0} {1}", brend, name);
                                }
                            }

                            // The product's words are the lowercased name plus any prepended brand
                            // text, split the same way as the record name.
                            string[] catalogProductWords = name.Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            List<int> catalogProductCheked = new List<int>();
                            int wordsCount = 0;
                            List<string> catalogProductBrendWords = new List<string>();
                            for (int catalogProductWordIndex = 0; catalogProductWordIndex < catalogProductWords.Length; catalogProductWordIndex++)
                            {
                                string catalogProductWord = catalogProductWords[catalogProductWordIndex];

                                // Greedy matching: each product word takes the first still-unused
                                // equal record word, so one record word is never counted twice.
                                for (int priceRecordWordIndex = 0; priceRecordWordIndex < priceRecordWords.Length; priceRecordWordIndex++)
                                {
                                    if (catalogProductCheked.Contains(priceRecordWordIndex))
                                        continue;

                                    string priceRecordWord = priceRecordWords[priceRecordWordIndex];

                                    if (priceRecordWord == catalogProductWord)
                                    {
                                        // Distinct brand words that matched are tracked separately
                                        // for the brand ratio.
                                        if (brendWords.Contains(priceRecordWord) && !catalogProductBrendWords.Contains(priceRecordWord))
                                        {
                                            catalogProductBrendWords.Add(priceRecordWord);
                                        }

                                        wordsCount++;
                                        catalogProductCheked.Add(priceRecordWordIndex);
                                        break;
                                    }
                                }
                                // Early exit when the threshold is out of reach even if every
                                // remaining word matched. Example: 5 words, threshold 0.7, no
                                // match after index 1 gives (0 + 5 - 1 - 1)/5 = 0.6 < 0.7, so the
                                // product is rejected (-1).
                                if (((double)(wordsCount + catalogProductWords.Length - catalogProductWordIndex - 1)) / catalogProductWords.Length < needGeneralMatch)
                                {
                                    wordsCount = -1;
                                    break;
                                }
                            }

                            // Both ratios are checked. An empty word list or a brand with no words
                            // makes a 0.0/0 division, giving NaN, and the comparison with NaN is
                            // false, so such a product never qualifies.
                            if (wordsCount >= 0 && ((double)wordsCount / catalogProductWords.Length) >= needGeneralMatch
                                && ((double)catalogProductBrendWords.Count / brendWords.Count) >= needBrendMatch)
                            {
                                result = catalogProduct;
                                break;
                            }
                        }
                    }
                    break;
                case (1):
                    {
                        // Kind 1 keys candidates by matched-word count, keeping the first product
                        // per count. There is no general threshold or early exit, only the brand
                        // ratio.
                        SortedList<int, CatalogProduct> proposedCatalogProducts = new SortedList<int, CatalogProduct>();
                        foreach (CatalogProduct catalogProduct in WalkCatalogProducts(
                            CatalogProductVisibleProperties.None, string.Empty,
                            Guid.Empty, CatalogProductsWalkOptions.ParentsOnly))
                        {
                            String name = catalogProduct.Name;

                            name = name.ToLower();
                            string brend = cachedBrends[catalogProduct.BrendId];
                            List<string> brendWords = new List<string>();

                            String[] brendWordsArray = brend.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            foreach (string brendWord in brendWordsArray)
                            {
                                if (!brendWords.Contains(brendWord))
                                {
                                    brendWords.Add(brendWord);
                                }

                                if (!name.Contains(brendWord))
                                {
                                    name = String.Format("{0} {1}", brend, name);
                                }
                            }

                            string[] catalogProductWords = name.Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            List<int> catalogProductCheked = new List<int>();
                            int wordsCount = 0;
                            List<string> catalogProductBrendWords = new List<string>();

                            // Same greedy one-to-one matching as kind 0, but every word is
                            // compared with no early exit.
                            for (int catalogProductWordIndex = 0; catalogProductWordIndex < catalogProductWords.Length; catalogProductWordIndex++)
                            {
                                string catalogProductWord = catalogProductWords[catalogProductWordIndex];

                                for (int priceRecordWordIndex = 0; priceRecordWordIndex < priceRecordWords.Length; priceRecordWordIndex++)
                                {
                                    if (catalogProductCheked.Contains(priceRecordWordIndex))
                                        continue;

                                    string priceRecordWord = priceRecordWords[priceRecordWordIndex];

                                    if (priceRecordWord == catalogProductWord)
                                    {
                                        if (brendWords.Contains(priceRecordWord) && !catalogProductBrendWords.Contains(priceRecordWord))
                                        {
                                            catalogProductBrendWords.Add(priceRecordWord);
                                        }
                                        wordsCount++;
                                        catalogProductCheked.Add(priceRecordWordIndex);
                                        break;
                                    }
                                }

                            }
                            // A later product with an already-seen count is dropped, so ties go to
                            // the product walked first.
                            if ((((double)catalogProductBrendWords.Count / brendWords.Count) >= needBrendMatch )
                                && (!proposedCatalogProducts.ContainsKey(wordsCount)))
                            {
                                proposedCatalogProducts.Add(wordsCount, catalogProduct);
                            }

                        }
                        // SortedList keeps keys ascending, so the last key is the highest count.
                        // Example: counts 2, 3, 3 return the first product that scored 3. A
                        // zero-count product can win when no other qualifies.
                        result = proposedCatalogProducts.Count > 0
                                     ? proposedCatalogProducts[proposedCatalogProducts.Keys[proposedCatalogProducts.Keys.Count - 1]]
                                     : null;
                    }
                    break;
                case (2):
                    // Kind 2 looks for an already-linked record whose name resembles this one and
                    // proposes that link's product. Each link's record is fetched separately.
                    foreach (Link link in GetLinks(Guid.Empty))
                    {
                        if (ignoredPriceRecordIndexes.ContainsKey(link.PriceRecordIndex))
                            continue;

                        // The linked record's words play the role that product words play in kind
                        // 0.
                        string[] words = GetPriceRecord(link.PriceRecordIndex).Name.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                        List<int> cheked = new List<int>();
                        int wordsCount = 0;
                        for (int i = 0; i < words.Length; i++)
                        {
                            string word = words[i];

                            for (int j = 0; j < priceRecordWords.Length; j++)
                            {
                                // Same greedy one-to-one matching against unused words of the
                                // record being proposed.
                                if (!cheked.Contains(j) && priceRecordWords[j] == word)
                                {
                                    wordsCount++;
                                    cheked.Add(j);
                                    break;
                                }
                            }
                            // Same early exit as kind 0, measured against the linked record's word
                            // count.
                            if (((double)(wordsCount + words.Length - i - 1)) / words.Length < needGeneralMatch)
                            {
                                wordsCount = -1;
                                break;
                            }
                        }
                        // Only after the names match is the linked product loaded and its brand
                        // checked.
                        if (wordsCount >= 0 && ((double)wordsCount / words.Length) >= needGeneralMatch)
                        {
                            CatalogProduct catalogProduct = GetCatalogProduct(link.CatalogProductId);
                            string brend = cachedBrends[catalogProduct.BrendId];

                            int brendWordsCount = 0;
                            List<string> brendWords = new List<string>();
                            // Counts every occurrence of each brand word among the record's words,
                            // not distinct hits. The ratio can exceed 1: brand "acme" and record
                            // "acme acme drill" give 2/1.
                            foreach (string brendWord in brend.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (!brendWords.Contains(brendWord))
                                {
                                    brendWords.Add(brendWord);
                                }

                                foreach (string priceRecordWord in priceRecordWords)
                                {
                                    if (priceRecordWord == brendWord)
                                    {
                                        brendWordsCount++;
                                    }
                                }
                            }

                            // A brand with no words gives 0.0/0 = NaN and fails the test.
                            if (((double)brendWordsCount / brendWords.Count) >= needBrendMatch)
                            {
                                result = catalogProduct;
                                break;
                            }
                        }
                        // Checked after each link, so the search stops once 15 seconds have passed
                        // and returns null if nothing matched.
                        if ((DateTime.Now - startTime).TotalSeconds >= 15)
                            break;
                    }
                    break;
                case (3):
                    // Kind 3 scores every non-ignored link by shared word count, with no
                    // thresholds, no brand check and no time limit.
                    SortedList<int, Guid> links = new SortedList<int, Guid>();
                    foreach (Link link in GetLinks(Guid.Empty))
                    {
                        if (ignoredPriceRecordIndexes.ContainsKey(link.PriceRecordIndex))
                            continue;

                        string[] words = GetPriceRecord(link.PriceRecordIndex).Name.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                        List<int> cheked = new List<int>();
                        int wordsCount = 0;
                        for (int i = 0; i < words.Length; i++)
                        {
                            string word = words[i];

                            for (int j = 0; j < priceRecordWords.Length; j++)
                            {
                                if (!cheked.Contains(j) && priceRecordWords[j] == word)
                                {
                                    wordsCount++;
                                    cheked.Add(j);
                                    break;
                                }
                            }
                        }
                        // The first link per count is kept. The highest count's product is loaded
                        // at the end, or null when there are no links.
                        if (!links.ContainsKey(wordsCount))
                        {
                            links.Add(wordsCount, link.CatalogProductId);
                        }
                    }
                    result = links.Count > 0 ? GetCatalogProduct(links[links.Keys[links.Keys.Count - 1]]) : null;
                    break;
                case (4):
                    // Kind 4 combines kind 2 and kind 0. A linked record must resemble this
                    // record, and then the linked product's name (the parent's name for a child
                    // product) must pass the kind-0 word and brand thresholds.
                    foreach (Link link in GetLinks(Guid.Empty))
                    {
                        if (ignoredPriceRecordIndexes.ContainsKey(link.PriceRecordIndex))
                            continue;

                        string[] words = GetPriceRecord(link.PriceRecordIndex).Name.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                        List<int> cheked = new List<int>();
                        int wordsCount = 0;
                        for (int i = 0; i < words.Length; i++)
                        {
                            string word = words[i];

                            for (int j = 0; j < priceRecordWords.Length; j++)
                            {
                                if (!cheked.Contains(j) && priceRecordWords[j] == word)
                                {
                                    wordsCount++;
                                    cheked.Add(j);
                                    break;
                                }
                            }
                            if (((double)(wordsCount + words.Length - i - 1)) / words.Length < needGeneralMatch)
                            {
                                wordsCount = -1;
                                break;
                            }
                        }
                        if (wordsCount >= 0 && ((double)wordsCount / words.Length) >= needGeneralMatch)
                        {
                            CatalogProduct catalogProduct = GetCatalogProduct(link.CatalogProductId);
                            String name = catalogProduct.Name;
                            // For a child product the parent's name is compared. If the parent
                            // cannot be found, the link is skipped.
                            if (!String.IsNullOrEmpty(catalogProduct.ParentArticle))
                            {
                                var parentProduct = GetCatalogProduct(catalogProduct.ParentArticle);
                                if (parentProduct == null)
                                {
                                    continue;
                                }
                                name = parentProduct.Name;
                            }
                            name = name.ToLower();
                            string brend = cachedBrends[catalogProduct.BrendId];
                            List<string> brendWords = new List<string>();

                            String[] brendWordsArray = brend.ToLower().Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            foreach (string brendWord in brendWordsArray)
                            {
                                if (!brendWords.Contains(brendWord))
                                {
                                    brendWords.Add(brendWord);
                                }

                                if (!name.Contains(brendWord))
                                {
                                    name = String.Format("{0} {1}", brend, name);
                                }
                            }

                            // From here the product name is checked exactly as in kind 0.
                            string[] catalogProductWords = name.Split(delims, StringSplitOptions.RemoveEmptyEntries);

                            // The counters reused from the record comparison are reset so product
                            // matching starts from zero.
                            cheked = new List<int>();
                            wordsCount = 0;
                            List<string> catalogProductBrendWords = new List<string>();
                            for (int catalogProductWordIndex = 0; catalogProductWordIndex < catalogProductWords.Length; catalogProductWordIndex++)
                            {
                                string catalogProductWord = catalogProductWords[catalogProductWordIndex];

                                for (int priceRecordWordIndex = 0; priceRecordWordIndex < priceRecordWords.Length; priceRecordWordIndex++)
                                {
                                    if (cheked.Contains(priceRecordWordIndex))
                                        continue;

                                    string priceRecordWord = priceRecordWords[priceRecordWordIndex];

                                    if (priceRecordWord == catalogProductWord)
                                    {
                                        if (brendWords.Contains(priceRecordWord) && !catalogProductBrendWords.Contains(priceRecordWord))
                                        {
                                            catalogProductBrendWords.Add(priceRecordWord);
                                        }

                                        wordsCount++;
                                        cheked.Add(priceRecordWordIndex);
                                        break;
                                    }
                                }
                                // Early exit identical to kind 0, marking the product with -1.
                                if (((double)(wordsCount + catalogProductWords.Length - catalogProductWordIndex - 1)) / catalogProductWords.Length < needGeneralMatch)
                                {
                                    wordsCount = -1;
                                    break;
                                }
                            }

                            // The first product that passes both ratios is returned and the link
                            // walk stops.
                            if (wordsCount >= 0 && ((double)wordsCount / catalogProductWords.Length) >= needGeneralMatch
                                && ((double)catalogProductBrendWords.Count / brendWords.Count) >= needBrendMatch)
                            {
                                result = catalogProduct;
                                break;
                            }
                        }
                        // Same 15-second budget as kind 2, checked after each link that reaches
                        // this point.
                        if ((DateTime.Now - startTime).TotalSeconds >= 15)
                            break;
                    }
                    break;
            }
            return result;
        }

        public Dictionary<CatalogProduct, IHierarchy<Link>> ProposeLinks(Guid brendId)
        {
            // Builds a table from resource strings: 13 entries, each mapping an original word to a
            // list of one or two synonyms (entries 3, 8 and 9 have two). Dictionary.Add throws
            // ArgumentException if two original resources hold the same text.
            Dictionary<string, List<string>> sinonyms = new Dictionary<string, List<string>>();

            List<string> temp = new List<string>();
            // A fresh list is created for each entry so no two entries share a synonym list.
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL1_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL1, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL2_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL2, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN1);
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN2);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL3, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL4_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL4, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL5_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL5, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL6_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL6, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL7_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL7, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN1);
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN2);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL8, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN1);
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN2);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL9, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL10_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL10, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL11_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL11, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL12_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL12, temp);
            temp = new List<string>();
            temp.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL13_SIN1);
            sinonyms.Add(Properties.Resources.PM_PROPOSELINKS_SINONYMS_ORIGINAL13, temp);

            // Hands the brand, three fixed numeric settings, a one-word list holding TestWord and
            // the synonym table to the full ProposeLinks overload.
            return ProposeLinks(brendId, 0.6, 0.8, 0.5, new List<string>() { TestWord }, sinonyms);
        }

    }
}
