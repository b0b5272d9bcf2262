/*
 * Proposes links between catalog products and unprocessed price records by comparing their
 * lower-cased names word by word, and reads users, brands, categories, dealers, catalog products
 * and links from the tables named in Properties.Resources. ProposeLinks tokenizes every
 * unprocessed price record once. Then, for each child catalog product whose parent is found, it
 * builds a name from the parent name, the product name and the brand name, expands it with
 * synonyms and scores it against the price records still in the pool. A price record linked to one
 * product leaves the pool, so later products cannot claim it. The read methods wrap
 * DBMSWalkRecordsByKnownFields, turn rows into objects through the Build helpers, and the Get
 * methods copy the Walk sequences into hierarchies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public partial class Project : FENVINEX.DBMS.TransactSQLProvider
    {
        /// <summary>
        /// Returns, for each catalog product that gets at least one proposal, a hierarchy of new
        /// Link objects. needGeneralMatch is the share of catalog words that must be matched,
        /// needStrongMatch the share of parent-name words that must be found, and needBrendMatch
        /// the share of brand words that must be found. A word beginning with one of
        /// predefinedStrongWords must be matched on the other side, and sinonyms maps a phrase to
        /// the replacements tried in the catalog name.
        /// </summary>
        private Dictionary<CatalogProduct, FENVINEX.Basement.IHierarchy<Link>> ProposeLinks(Guid brendId, double needGeneralMatch, double needStrongMatch, double needBrendMatch, List<string> predefinedStrongWords, Dictionary<string, List<string>> sinonyms)
        {
            // swords and swordswins are parallel lists: index j holds the lower-cased strong word
            // and its Transcript2English form. A word belongs to strong group j when it starts
            // with either form, so the index, not the text, identifies the group.
            List<string> swords = new List<string>();
            List<string> swordswins = new List<string>();

            foreach (string sword in predefinedStrongWords)
            {
                string w = sword.ToLower();
                swords.Add(w);
                swordswins.Add(FENVINEX.Basement.Languages.Transcript2English(w));
            }

            // Clamps each threshold to 0..1, so 1.5 behaves as 1 and -0.2 as 0.
            needGeneralMatch = needGeneralMatch < 0 ? 0 : (needGeneralMatch > 1 ? 1 : needGeneralMatch);
            needStrongMatch = needStrongMatch < 0 ? 0 : (needStrongMatch > 1 ? 1 : needStrongMatch);
            needBrendMatch = needBrendMatch < 0 ? 0 : (needBrendMatch > 1 ? 1 : needBrendMatch);

            Dictionary<CatalogProduct, FENVINEX.Basement.IHierarchy<Link>> result = new Dictionary<CatalogProduct, FENVINEX.Basement.IHierarchy<Link>>();

            // prWords, prStrongs and prDoubles are keyed by price record Index. For each word
            // position they hold the word, its strong group (-1 if none) and its number
            // (double.MaxValue if not numeric). Add throws if two records share an Index.
            Dictionary<int, string[]> prWords = new Dictionary<int, string[]>();

            // Splitting on these delimiters with RemoveEmptyEntries leaves only non-empty words,
            // which keeps char.IsNumber(word, 0) in range below.
            string[] delimeters = new List<string>(new string[] { " ", ".", ",", ":", ";" }).ToArray();

            Dictionary<int, int[]> prStrongs = new Dictionary<int, int[]>();
            Dictionary<int, double[]> prDoubles = new Dictionary<int, double[]>();


            // Price names are tokenized once here. Catalog names are tokenized per variant below
            // with the same rules, so groups and numbers on the two sides compare by value.
            foreach (PriceRecord pr in GetUnprocessedRecords(Guid.Empty, string.Empty, -1))
            {
                string[] words = pr.Name.ToLower().Split(delimeters, StringSplitOptions.RemoveEmptyEntries);
                prWords.Add(pr.Index, words);

                int[] strongs = new int[words.Length];
                double[] doubles = new double[words.Length];

                for (int i = 0; i < words.Length; i++)
                {
                    strongs[i] = -1;
                    string word = words[i];

                    double d = double.MaxValue;
                    int len;
                    // A word is numeric only if it begins with a digit and ExtractDoubleNumber
                    // succeeds. A numeric word is never tested against the strong list, so it
                    // keeps strong group -1.
                    if (char.IsNumber(word, 0) && FENVINEX.Basement.StringsProcessing.ExtractDoubleNumber(word, out d, out len, false))
                    {
                        doubles[i] = d;
                        continue;
                    }
                    else
                        doubles[i] = double.MaxValue;

                    // The first strong word in list order that prefixes the word wins. With strong
                    // words "pro" and "proff", the word "proffi" gets group 0.
                    for (int j = 0; j < swords.Count; j++)
                    {
                        if (word.StartsWith(swords[j]) || word.StartsWith(swordswins[j]))
                        {
                            strongs[i] = j;
                            break;
                        }
                    }
                }

                prStrongs.Add(pr.Index, strongs);
                prDoubles.Add(pr.Index, doubles);
            }


            // Maps each parent product's article to its lower-cased name, and Add throws on a
            // repeated article. Children whose ParentArticle is missing from this map are skipped
            // below.
            Dictionary<string, string> articlesNames = new Dictionary<string, string>();
            foreach (CatalogProduct parent in GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, brendId, CatalogProductsWalkOptions.ParentsOnly))
                articlesNames.Add(parent.Article, parent.Name.ToLower());

            Dictionary<Guid, string> allBrends = new Dictionary<Guid, string>();

            // Children are scored in the order this walk yields them. Because a linked record
            // leaves the pool, that order decides which product gets a record that several
            // products could match.
            foreach (CatalogProduct cp in GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, brendId, CatalogProductsWalkOptions.ChildsOnly | CatalogProductsWalkOptions.NoLinks))
            {
                string vendor = string.Empty;

                if (articlesNames.ContainsKey(cp.ParentArticle))
                {
                    vendor = articlesNames[cp.ParentArticle];

                    FENVINEX.Basement.IHierarchy<Link> links = new FENVINEX.Basement.Hierarchy<Link>();

                    // The compared name is the parent name followed by the product name: parent
                    // "hammer drill" and product "X200 Red" give "hammer drill x200 red" once it
                    // is lower-cased below.
                    string catalogName = string.Format("{0} {1}", vendor, cp.Name);

                    string brend = string.Empty;
                    // Brand names are cached per BrendId, so GetBrend runs once per brand during
                    // this call.
                    if (allBrends.ContainsKey(cp.BrendId))
                        brend = allBrends[cp.BrendId];
                    else
                    { 
                        brend = GetBrend(cp.BrendId).Name;
                        allBrends.Add(cp.BrendId, brend);
                    }

                    catalogName = catalogName.ToLower();

                    // постоянная добавка на имя бренда и фразу "название бренда название товара"

                    List<string> ignoreVendorWords = new List<string>();
                    // ignoreVendorWords collects the distinct lower-cased brand words. They are
                    // kept out of vendorWords and later measure the brand match.
                    foreach (string brendWord in brend.ToLower().Split(delimeters, StringSplitOptions.RemoveEmptyEntries))
                    {                        
                        if (!ignoreVendorWords.Contains(brendWord))
                            ignoreVendorWords.Add(brendWord);

                        // A brand word missing from the name causes the whole brand name, in lower
                        // case, to be prefixed; after that every brand word is present, so it is
                        // prepended only once.
                        if (!catalogName.Contains(brendWord))
                            catalogName = string.Format("{0} {1}", brend.ToLower(), catalogName);
                    }

                    // vendorWords are the distinct parent-name words that are not brand words, and
                    // the strong-match ratio is the share of them found in a price record. vendor
                    // is already lower-cased, so these words compare with the lower-cased price
                    // words.
                    List<string> vendorWords = new List<string>();
                    foreach (string vendorWord in vendor.Split(delimeters, StringSplitOptions.RemoveEmptyEntries))
                        if (!vendorWords.Contains(vendorWord) && !ignoreVendorWords.Contains(vendorWord))
                            vendorWords.Add(vendorWord);

                    List<string> catalogNames = new List<string>();
                    catalogNames.Add(catalogName);

                    // Builds every name variant reachable by synonym substitution: for each key
                    // found in a variant, all its occurrences are replaced by each listed synonym
                    // not already present. After any addition the foreach is left, because
                    // continuing to enumerate catalogNames after Add would throw. The scan then
                    // restarts until a full pass adds nothing. With {"tv": ["television"]}, "sony
                    // tv 32" gains the variant "sony television 32".
                    bool repetition = true;
                    while (repetition)
                    { 
                        repetition = false;
                        foreach (string s in catalogNames)
                        {
                            foreach (string syn in sinonyms.Keys)
                            {
                                if (s.Contains(syn.ToLower()))
                                {
                                    foreach (string syn2 in sinonyms[syn])
                                    {
                                        if (!s.Contains(syn2.ToLower()))
                                        {
                                            string ss = s.Replace(syn.ToLower(), syn2.ToLower());
                                            if (!catalogNames.Contains(ss))
                                            {
                                                repetition = true;
                                                catalogNames.Add(ss);
                                            }
                                        }
                                    }
                                }
                            }
                            if (repetition)
                                break;
                        }
                    }

                    // Each variant is scored against the records still in the pool, and records
                    // linked through an earlier variant are already removed.
                    for (int i = 0; i < catalogNames.Count; i++)
                    {
                        catalogName = catalogNames[i];

                        // Uses the same tokenization and classification as the price words, so
                        // strong groups and numbers line up with prStrongs and prDoubles.
                        string[] words = catalogName.Split(delimeters, StringSplitOptions.RemoveEmptyEntries);

                        int[] strongs = new int[words.Length];
                        for (int i1 = 0; i1 < strongs.Length; i1++)
                            strongs[i1] = -1;

                        double[] doubles = new double[words.Length];
                        for (int i1 = 0; i1 < doubles.Length; i1++)
                            doubles[i1] = double.MaxValue;

                        for (int i1 = 0; i1 < words.Length; i1++)
                        {
                            string word = words[i1];

                            double d = double.MaxValue;
                            int len;
                            if (char.IsNumber(word, 0) && FENVINEX.Basement.StringsProcessing.ExtractDoubleNumber(word, out d, out len, false))
                            {
                                doubles[i1] = d;
                                continue;
                            }

                            for (int j = 0; j < swords.Count; j++)
                            {
                                if (word.StartsWith(swords[j]) || word.StartsWith(swordswins[j]))
                                {
                                    strongs[i1] = j;
                                    break;
                                }
                            }
                        }


                        #region запись порядковых номеров ссылок с 0 (первый товар ссылка 1 => индекс записи 0)

                        // Records linked in this pass are collected here and removed from prWords
                        // only after the loop, because removing keys while enumerating
                        // prWords.Keys would throw.
                        List<int> exceptThisIndices = new List<int>();
                        foreach (int priceRecordIndex in prWords.Keys)
                        {
                            string[] prWord = prWords[priceRecordIndex];

                            // exceptThisWordsIndices marks price words already used, so one price
                            // word matches at most one catalog word. strongWordsP and strongWordsC
                            // collect the matched parent-name and brand words, and strongsWords
                            // holds the strong words already credited ahead of their position.
                            List<int> exceptThisWordsIndices = new List<int>();
                            int priceMatch = 0;


                            List<string> strongWordsP = new List<string>();
                            List<string> strongWordsC = new List<string>();
                            List<string> strongsWords = new List<string>();

                            for (int i1 = 0; i1 < words.Length; i1++)
                            {
                                string word = words[i1];

                                int s = -1;
                                if (strongs[i1] >= 0)
                                {
                                    // A strong word already credited by the look-ahead is skipped.
                                    // It is not counted again, and the early-exit test is not run
                                    // for it.
                                    if (strongsWords.Contains(swords[strongs[i1]]))
                                        continue;

                                    s = strongs[i1];
                                }

                                // numericMatch marks a non-strong word holding a number, which
                                // must meet a price word with exactly the same value.
                                bool numericMatch = s < 0 && doubles[i1] != double.MaxValue;

                                bool match = false;
                                for (int i2 = 0; i2 < prWord.Length; i2++)
                                {
                                    if (exceptThisWordsIndices.Contains(i2))
                                        continue;

                                    string w2 = prWord[i2];

                                    bool soon = false;
                                    
                                    // A strong price word met while scanning for a non-strong
                                    // catalog word is handled at once. If the same group occurs
                                    // later in the catalog name, it is credited now (soon) and
                                    // that later word will be skipped. Otherwise the catalog word
                                    // takes the group as s and the scan stops unmatched, which
                                    // rejects the record below. So an unmatched strong price word
                                    // reached in this scan rules the record out.
                                    if (s < 0)
                                    {
                                        int s2 = prStrongs[priceRecordIndex][i2];
                                        
                                        if (s2 >= 0)
                                        {
                                            // следующее слово из сильного списка ?

                                            for (int i3 = i1 + 1; i3 < words.Length; i3++)
                                            {
                                                if (strongs[i3] == s2)
                                                {
                                                    strongsWords.Add(swords[s2]);
                                                    soon = true;
                                                    break;
                                                }
                                            }
                                            
                                            if (!soon)
                                                s = s2;
                                        }

                                        if (s >= 0)
                                            break;
                                    }

                                    // A match is a credited look-ahead, an equal number for a
                                    // numeric word, or, for other words, the same text or any
                                    // price word of the same strong group when s is set. With
                                    // strong word "pro", "prox" matches "pros".
                                    match = soon || (numericMatch && (prDoubles[priceRecordIndex][i2] == doubles[i1])) || (!numericMatch && ((w2 == word) || (s >= 0) && (prStrongs[priceRecordIndex][i2] == s)));
                                    if (match)
                                    {
                                        // Parent-name and brand words are tallied by distinct
                                        // text, so a repeated word raises the ratios only once.
                                        if (vendorWords.Contains(w2) && !strongWordsP.Contains(w2))
                                            strongWordsP.Add(w2);

                                        if (ignoreVendorWords.Contains(w2) && !strongWordsC.Contains(w2))
                                            strongWordsC.Add(w2);

                                        // After a look-ahead credit the scan continues and match
                                        // is reset, so that credit alone does not count as this
                                        // word's own match and the word can still take a later
                                        // price word.
                                        priceMatch++;
                                        exceptThisWordsIndices.Add(i2);

                                        if (!soon)
                                            break;

                                        match = false;
                                    }
                                }


                                // A strong or numeric catalog word that found no partner rejects
                                // the record outright, whatever the thresholds.
                                if (s >= 0 && !match)
                                {
                                    priceMatch = -1;
                                    break;
                                }

                                if (numericMatch && !match)
                                {
                                    priceMatch = -1;
                                    break;
                                }


                                // Stops once even matching every remaining word could not reach
                                // the threshold. With 5 words, needGeneralMatch 0.8 and no match
                                // by i1 = 1, the best case is (0 + 5 - 1 - 1) / 5 = 0.6, so the
                                // record is dropped.
                                if ((double)(priceMatch + words.Length - i1 - 1) / (double)words.Length < needGeneralMatch)
                                {
                                    priceMatch = -1;
                                    break;
                                }
                            }

                            // Accepts only if three shares reach their thresholds: the overall
                            // word share must reach needGeneralMatch, the share of distinct
                            // parent-name words found must reach needStrongMatch, and the share of
                            // distinct brand words found must reach needBrendMatch. The
                            // parent-name test passes automatically when there are no parent-name
                            // words. For example, 4 matches out of 5 words gives 0.8, and finding
                            // 1 word of a two-word brand gives 0.5.
                            if (priceMatch >= 0 && ((double)priceMatch / (double)words.Length) >= needGeneralMatch)
                            {
                                // есть ли сильное соотвествие

                                if (vendorWords.Count == 0 || ((double)strongWordsP.Count / (double)vendorWords.Count) >= needStrongMatch)
                                {
                                    // есть ли совпадения по бренду
                                    
                                    if (((double)strongWordsC.Count / (double)ignoreVendorWords.Count) >= needBrendMatch)
                                    {
                                        // The proposal carries a fresh Guid, the product id and
                                        // the price record Index, and the record is queued for
                                        // removal from the pool.
                                        links.Add(new Link(Guid.NewGuid(), cp.Id, priceRecordIndex));
                                        exceptThisIndices.Add(priceRecordIndex);
                                    }
                                }
                            }


                        }

                        #endregion записи обработаны

                        foreach (int priceRecordIndex in exceptThisIndices)
                            prWords.Remove(priceRecordIndex);
                    }
                    


                    // Products with no proposal are left out, so an empty dictionary means that
                    // nothing matched.
                    if (links.ItemsCount > 0)
                    {
                        result.Add(cp, links);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Maps every row of the users table through BuildUser, and Select defers each mapping
        /// until the sequence is enumerated.
        /// </summary>
        public IEnumerable<User> WalkAllUsers()
        { 
            return DBMSWalkRecordsByKnownFields(Properties.Resources.PM_USERS).Select(BuildUser);
        }

        public IEnumerable<Brend> WalkAllBrends()
        {
            return DBMSWalkRecordsByKnownFields(Properties.Resources.PM_BRENDS).Select(BuildBrend);
        }

        /// <summary>
        /// Builds each Category from the row's Id, cast to Guid, and its Name, read with as string,
        /// so a non-string name becomes null.
        /// </summary>
        public IEnumerable<Category> WalkAllCategories()
        {
            return DBMSWalkRecordsByKnownFields(Properties.Resources.PM_CATEGORIES)
                    .Select(categoryInfo => new { categoryInfo = categoryInfo, id = (Guid)categoryInfo.GetValue(Properties.Resources.PM_FIELDS_ID) })
                    .Select(p => new { p = p, name = p.categoryInfo.GetValue(Properties.Resources.PM_FIELDS_NAME) as string })
                    .Select(p => new Category(p.p.id, p.name));
        }

        /// <summary>
        /// With activeOnly, dealers whose Active flag is false are left out. Otherwise every dealer
        /// row is added.
        /// </summary>
        public FENVINEX.Basement.INamedHierarchy<Dealer> GetAllDealers(bool activeOnly)
        {
            FENVINEX.Basement.INamedHierarchy<Dealer> hier = new FENVINEX.Basement.NamedHierarchy<Dealer>();

            foreach (Dealer dealer in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_DEALERS)
                                        .Select(BuildDealer)
                                        .Where(delegate(Dealer dealer) { return (!activeOnly || dealer.Active); }))
            {
                hier.Add(dealer);
            }


            return hier;
        }

        /// <summary>
        /// Enumerates WalkAllUsers fully and copies every user into a named hierarchy.
        /// </summary>
        public FENVINEX.Basement.INamedHierarchy<User> GetAllUsers()
        {
            FENVINEX.Basement.INamedHierarchy<User> hier = new FENVINEX.Basement.NamedHierarchy<User>();

            foreach (User user in WalkAllUsers())
                hier.Add(user);

            return hier;
        }

        /// <summary>
        /// Enumerates WalkAllBrends fully and copies every brand into a named hierarchy.
        /// </summary>
        public FENVINEX.Basement.INamedHierarchy<Brend> GetAllBrends()
        {
            FENVINEX.Basement.INamedHierarchy<Brend> hier = new FENVINEX.Basement.NamedHierarchy<Brend>();

            foreach (Brend brend in WalkAllBrends())
                hier.Add(brend);

            return hier;
        }

        /// <summary>
        /// Adds a LikeANY condition on field and wraps the pattern in % on each side unless that
        /// side is '_': "abc" becomes "%abc%" and "_abc" becomes "_abc%". A null or empty pattern
        /// adds nothing, leaving the field unfiltered.
        /// </summary>
        private static void PrepareFindValuesWithPattern(string field, string pattern, FENVINEX.Basement.NamedValuesArray fvals)
        {
            if (string.IsNullOrEmpty(pattern))
                return;

            if (pattern.Length == 0)
                return;

            string leadingWildcard = pattern[0] == '_' ? "" : "%";
            string trailingWildcard = pattern[pattern.Length - 1] == '_' ? "" : "%";

            fvals.AddValue(field, new FENVINEX.DBMS.SQLProvider.ConditionRightPartValue(FENVINEX.DBMS.SQLProvider.CompareType.LikeANY, string.Format("{0}{1}{2}", leadingWildcard, pattern, trailingWildcard)));
        }

        /// <summary>
        /// Selects products whose brand id is in the list of ids of brands named exactly brendName,
        /// built as a nested WalkRecordsInfo. namePattern narrows the result further through
        /// PrepareFindValuesWithPattern.
        /// </summary>
        public FENVINEX.Basement.INamedHierarchy<CatalogProduct> GetCatalogProducts(string namePattern, string brendName)
        {
            FENVINEX.Basement.INamedHierarchy<CatalogProduct> hier = new FENVINEX.Basement.NamedHierarchy<CatalogProduct>();

            FENVINEX.Basement.NamedValuesArray bfvals = new FENVINEX.Basement.NamedValuesArray();
            bfvals.AddValue(Properties.Resources.PM_FIELDS_NAME, brendName);

            FENVINEX.DBMS.SQLProvider.WalkRecordsInfo wri = new FENVINEX.DBMS.SQLProvider.WalkRecordsInfo(Properties.Resources.PM_BRENDS, bfvals, new List<string>(new string[] { Properties.Resources.PM_FIELDS_ID }), FENVINEX.DBMS.SQLProvider.CompareType.Equal, FENVINEX.DBMS.SQLProvider.AggregateFunction.List);
            FENVINEX.Basement.NamedValuesArray pfvals = new FENVINEX.Basement.NamedValuesArray();
            pfvals.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_BRENDID, wri);

            PrepareFindValuesWithPattern(Properties.Resources.PM_FIELDS_NAME, namePattern, pfvals);

            foreach (FENVINEX.Basement.INamedList hvals in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_PRODUCTS, pfvals))
            {
                hier.Add(BuildCatalogProduct(hvals));
            }

            return hier;
        }

        /// <summary>
        /// Filters every product row in code and yields the results lazily. Each options test uses
        /// ==, so ParentsOnly, ChildsOnly and NoLinks each apply only when options is exactly that
        /// value. A row with an empty ParentArticle counts as a parent.
        /// </summary>
        public IEnumerable<CatalogProduct> WalkCatalogProducts(CatalogProductVisibleProperties filterField, string filterQuery, Guid brendId, CatalogProductsWalkOptions options)
        {
            foreach (FENVINEX.Basement.INamedList hvals in DBMSWalkRecordsByKnownFields(PriceMatcher.Core.Properties.Resources.PM_PRODUCTS))
            {
                if (options == CatalogProductsWalkOptions.ParentsOnly && !string.IsNullOrEmpty((hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE) as string)))
                    continue;

                if (options == CatalogProductsWalkOptions.ChildsOnly && string.IsNullOrEmpty((hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE) as string)))
                    continue;

                CatalogProduct cp = BuildCatalogProduct(hvals);
                // Under NoLinks, HasLinks is queried with one WalkLinks call per row, before the
                // brand test.
                if (options == CatalogProductsWalkOptions.NoLinks)
                    cp.HasLinks = WalkLinks(cp.Id).Any();

                // Guid.Empty as brendId accepts any brand.
                if (brendId != Guid.Empty && brendId != cp.BrendId)
                    continue;

                if (options == CatalogProductsWalkOptions.NoLinks && cp.HasLinks)
                    continue;

                if (filterField != CatalogProductVisibleProperties.None)
                {
                    if (filterField == CatalogProductVisibleProperties.Name)
                    {
                        bool match = false;

                        // Tries each non-empty subset of query words as a bit mask i from 1 to 2^n
                        // - 1, and the product passes if every word of some subset occurs in its
                        // lower-cased name. Because single-word masks are included, any one word
                        // found is enough. "red box" tries masks 1 (red), 2 (box) and 3 (both). A
                        // query with no words tries nothing, so the product is skipped.
                        string[] words = filterQuery.ToLower().Split(new string[] { " ", ".", ",", ":", ";" }, StringSplitOptions.RemoveEmptyEntries);
                        string cpname = cp.Name.ToLower();

                        bool m = false;
                        for (int i = 1; i <= (1 << words.Length) - 1; i++)
                        {
                            m = true;

                            for (int j = 0; j < words.Length; j++)
                            {
                                int g = i & (1 << j);
                                if (g != 0)
                                {
                                    if (!cpname.Contains((words[j])))
                                    {
                                        m = false;
                                        break;
                                    }
                                }
                            }

                            if (m)
                            {
                                match = true;
                                break;
                            }
                        }

                        if (!match)
                            continue;
                    }
                    else
                        if (filterField == CatalogProductVisibleProperties.Article)
                        {
                            // The article filter is a case-sensitive substring test. Any other
                            // filterField value skips every product.
                            if (!cp.Article.Contains(filterQuery))
                                continue;
                        }
                        else
                            continue;
                }

                yield return cp;

            }
        }

        /// <summary>
        /// Casts the Id, CatalogProductId and PriceRecordIndex columns directly, so a null or
        /// differently typed value throws.
        /// </summary>
        private Link BuildLink(FENVINEX.Basement.INamedList linkInfo)
        {
            Guid id = (Guid)linkInfo.GetValue(Resources.PM_FIELDS_ID);
            Guid catalogProductId = (Guid)linkInfo.GetValue(Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID);
            int priceRecordIndex = (int)linkInfo.GetValue(Resources.PM_LINKS_FIELDS_PRICERECORDINDEX);

            return new Link(id, catalogProductId, priceRecordIndex);
        }

        /// <summary>
        /// Runs a two-step query: a nested WalkRecordsInfo lists the Index of every price record
        /// with this PriceId, and the links whose PriceRecordIndex is in that list are returned.
        /// </summary>
        public List<Link> GetAllLinksToPrice(Guid priceId)
        {
            FENVINEX.Basement.NamedValuesArray probe = new FENVINEX.Basement.NamedValuesArray();
            probe.AddValue(PriceMatcher.Core.Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceId);

            FENVINEX.DBMS.SQLProvider.WalkRecordsInfo wri = new FENVINEX.DBMS.SQLProvider.WalkRecordsInfo(Resources.PM_PRICESRECORDS, probe, new List<string>(new string[] { Resources.PM_PRICESRECORDS_FIELDS_INDEX }), FENVINEX.DBMS.SQLProvider.CompareType.InList, FENVINEX.DBMS.SQLProvider.AggregateFunction.List);

            FENVINEX.Basement.NamedValuesArray requestfields = new FENVINEX.Basement.NamedValuesArray();
            requestfields.AddValue(Resources.PM_LINKS_FIELDS_PRICERECORDINDEX, wri);

            List<Link> result = new List<Link>(DBMSWalkRecordsByKnownFields(Resources.PM_LINKS, requestfields).Select(BuildLink));
            return result;
        }


        /// <summary>
        /// Returns null when no link has this id; otherwise it returns the first matching row
        /// walked.
        /// </summary>
        public Link GetLink(Guid linkId)
        {
            FENVINEX.Basement.NamedValuesArray probe = new FENVINEX.Basement.NamedValuesArray();
            probe.AddValue(PriceMatcher.Core.Properties.Resources.PM_FIELDS_ID, linkId);
            return DBMSWalkRecordsByKnownFields(Resources.PM_LINKS, probe).Select(BuildLink).FirstOrDefault();
        }

        /// <summary>
        /// Looks up the link joining one catalog product to one price record index, or returns null
        /// if there is none.
        /// </summary>
        public Link GetLink(Guid catalogProductId, int priceRecordIndex)
        {
            FENVINEX.Basement.NamedValuesArray probe = new FENVINEX.Basement.NamedValuesArray();
            probe.AddValue(PriceMatcher.Core.Properties.Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID, catalogProductId);
            probe.AddValue(PriceMatcher.Core.Properties.Resources.PM_LINKS_FIELDS_PRICERECORDINDEX, priceRecordIndex);

            return DBMSWalkRecordsByKnownFields(Resources.PM_LINKS, probe).Select(BuildLink).FirstOrDefault();
        }

        /// <summary>
        /// Guid.Empty means no product filter: GetLinks(null) then collects every link.
        /// </summary>
        public FENVINEX.Basement.IHierarchy<Link> GetLinks(Guid catalogProductId)
        {
            return (catalogProductId != Guid.Empty) ? GetLinks(new Guid[] { catalogProductId }) : GetLinks(null);
        }

        public FENVINEX.Basement.IHierarchy<Link> GetLinks(Guid[] catalogProductsIds)
        {
            FENVINEX.Basement.IHierarchy<Link> result = new FENVINEX.Basement.Hierarchy<Link>();

            foreach (Link link in WalkLinks(catalogProductsIds))
                result.Add(link);

            return result;
        }

        public IEnumerable<Link> WalkLinks(Guid catalogProductId)
        {
            return WalkLinks((catalogProductId != Guid.Empty) ? new Guid[] { catalogProductId } : null);
        }

        /// <summary>
        /// With null ids no condition is added and every link row is walked. Otherwise the walk is
        /// filtered on CatalogProductId by the given array.
        /// </summary>
        public IEnumerable<Link> WalkLinks(Guid[] catalogProductsIds)
        {
            FENVINEX.Basement.NamedValuesArray probe = new FENVINEX.Basement.NamedValuesArray();
            if (catalogProductsIds != null)
                probe.AddValue(PriceMatcher.Core.Properties.Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID, catalogProductsIds);

            return DBMSWalkRecordsByKnownFields(Resources.PM_LINKS, probe).Select(BuildLink);
        }


        /// <summary>
        /// Fills defaults for nullable columns: a missing BasePrice becomes -1, a missing Exists or
        /// AutoUpdateTests becomes true, a missing category becomes Guid.Empty, and a missing
        /// ParentArticle becomes an empty string, which WalkCatalogProducts treats as a parent.
        /// Other columns are cast directly and throw on null.
        /// </summary>
        private CatalogProduct BuildCatalogProduct(FENVINEX.Basement.INamedList hvals)
        {

            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            Guid brendId = (Guid)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_BRENDID);
            string name = hvals.GetValue(Properties.Resources.PM_FIELDS_NAME) as string;
            double price = (double)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PRICE);
            object _bp = hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_BASEPRICE);
            double baseprice = (_bp is DBNull ? -1 : (double)_bp);
            int stock = (int)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_STOCK);
            CatalogProductState state = (CatalogProductState)((byte)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_STATE));
            bool userChanged = (bool)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_USERCHANGED);


            object existsValue = hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_EXISTS);
            bool exists = ((existsValue is DBNull) || (bool)existsValue);
            bool autoupdate = (bool)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_AUTOUPDATE);
            bool extraUsed = (bool)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_EXTRAUSED);
            int extra = (int)hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_EXTRA);
            string pictureURL = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PICTURE) as string);
            string art = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_ARTICLE) as string);
            string parentArt = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE) as string);
            if (parentArt == null) parentArt = string.Empty;

            FENVINEX.Basement.ImageContainer imageValue = null;
            object photo = hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PHOTO);
            // The photo bytes are decoded with _imagesProcessing only when present, and the format
            // string comes from the PhotoFormat column.
            if (!(photo is DBNull))
                imageValue = new FENVINEX.Basement.ImageContainer(_imagesProcessing.GetPictureByBytes(photo as byte[]),
                                        hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT) as string);

            object autoupdateTestsValue = hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_AUTOUPDATETESTS);
            bool autoupdateTests = ((autoupdateTestsValue is DBNull) || (bool)autoupdateTestsValue);

            Guid catid = Guid.Empty;
            object categoryValue = hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_CATID);
            if (!(categoryValue is DBNull))
                catid = (Guid)categoryValue;

            string childrenOptions = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_CHILDOPTIONS) as string);
            string attributes = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_ATTRIBUTES) as string);
            string attributevalues = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES) as string);
            string publishst = (hvals.GetValue(Properties.Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH) as string);

            return new CatalogProduct(id, brendId, name, price, baseprice, null, stock, pictureURL, imageValue == null ? null : imageValue.Image, imageValue == null ? null : imageValue.Format, autoupdateTests, art, parentArt, catid, childrenOptions, attributes, attributevalues, publishst, state, userChanged, extraUsed, extra, autoupdate, exists);
        }
    }
}
