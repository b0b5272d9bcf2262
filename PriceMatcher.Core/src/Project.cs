/*
 * Pushes local catalog, brand, client, order and currency changes to the remote showcase store, or
 * queues them in the shelved-commits table to send later. CommitToShowcase first settles which
 * object ids to send: when none are given, it takes one queued row of the same kind and marks that
 * row for deletion. In shelve mode it appends queue rows with increasing index values and sends
 * nothing. Otherwise it builds NamedList payloads for the given CommitKinds value, sends them
 * through the Showcase returned by GetShowcase, and writes any store-assigned ids back into local
 * tables. After a send it drops the replayed queue rows when no store errors were recorded, and it
 * can clear the change marks on the sent objects; the _cachedShowcaseCategoriesIds field keeps
 * category matches across calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Сущность, воплощающая в себе концепцию проекта PriceMatcher.NET
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Public methods
        #region Commits     

         /// <summary>
        /// Выполняет слияние данных с витриной в соответствии с типом операции
        /// </summary>        
        /// <param name="kind">Тип операции</param>
        /// <param name="existancesIds">Массив идентификаторов объектов, подлежащих синхронизации</param>
        /// <param name="virtualValue">Дополнительное значение, данные которого не храняться в БД и закладываются непосредственно перед синхронизацией</param>
        /// <param name="shelve">Если указано <b>true</b> - операция слияния с витриной не выполняется, данные синхронизации сохраняютятся отложенным способом</param>
        /// <param name="shelveIdsToDelete">Идентификаторы объектов, лежащих в хранилище отложенного слияния и отправляемых на витрину</param>
        /// <param name="disableMarksAfterCommit">Если истина - помечка, ассоциированная к объекту (кейс "Новый","Изменен") снимается</param>
        /// <param name="disabledDealersAndCompetitorsPriceRecordIndexes">Если <b>disableMarksAfterCommit</b> = <b>True</b> - параметр указывает на индексы записей о ценах у дилеров и конкурентов, которые на данный момент являются текущими по разделам - снятие TRO</param>
        /// <param name="disabledDealersAndDistributorsPriceRecordIndexes">Если <b>disableMarksAfterCommit</b> = <b>True</b> - параметр указывает на индексы записей о ценах у дилеров и дистрибуторов, которые на данный момент являются текущими по разделам - снятие CMS</param>
        /// <param name="defaultPointOfSale">Если <b>existancesIds</b> указывают на цены каталога - параметр задает точку продаж на которую условно осуществлялась синхронизация</param>
        /// <param name="exceptions">Список ошибок, возникших на стороне витрины при слиянии</param>
        /// <param name="buildListOfExceptions">Если <b>true</b> - список ошибок, возникших на стороне витрины при слиянии, строится, иначе - генератор объектов исключений, сгенерированных на стороне витрины перекидывается далее как есть</param>
        public bool CommitToShowcase(CommitKinds kind, Guid[] existancesIds, Object virtualValue, Boolean shelve, Guid[] shelveIdsToDelete, bool disableMarksAfterCommit, Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes, Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes, PointOfSale defaultPointOfSale, out List<WebResponseException> exceptions, bool buildListOfExceptions)
        {
            // exceptions is assigned before anything else, so the out parameter is a non-null,
            // empty list on every return path. This includes the shelve path and the early false
            // return when the maximum queue index cannot be read.
            exceptions = new List<WebResponseException>();

            // values is reused. Here it is the filter for the queue lookup; further down it is
            // rebuilt to delete the replayed queue rows by id.
            NamedValuesArray values = new NamedValuesArray();
            INamedList g;

            //в случае если идентификаторы объектов витрины не определены, ищем таковые в хранилище - существует ли уже запись о синхронизации
            if (existancesIds == null)
            {
                // When no queued row of this kind exists, existancesIds stays an empty array. The
                // send loops below then do nothing, yet succeeded can still become true.
                existancesIds = new Guid[0];

                //получение идентификаторов объектов, данные которых должны отправляться со склада на витрину
                values.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_KIND, (int)kind);
                // Queue rows are filtered by commit kind and walked in the order the sort on the
                // index column gives. Only the first row is taken, so each call replays at most
                // one queued object. Its row id replaces whatever shelveIdsToDelete the caller
                // passed, so that row is the one removed after a clean send.
                foreach (INamedList item in DBMSWalkRecordsByKnownFields(Resources.PM_SHELVEDCOMMITS, values, null, new SQLProvider.SortedColumn(Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX, false)))
                {
                    existancesIds = new Guid[1];
                    existancesIds[0]        = (Guid)item.GetValue(Resources.PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID);
                    shelveIdsToDelete       = new Guid[] { (Guid)item.GetValue(Resources.PM_FIELDS_ID) };
                    break;
                }
            }

            // g is reset before the branch; the shelve loop below builds a fresh list for each
            // queued id.
            g = new NamedList();

            //в случае если операция сохраняется отложенным способом - данные заносятся в хранилище
            if (shelve == true)
            {
                // The next queue index continues from the current maximum of the index column
                // across the whole table, not per kind. A null result is treated as a failed
                // query, not as an empty table.
                object lastIndex = DBMSAggregateFunction(AggregateFunction.MaximalValue, Resources.PM_SHELVEDCOMMITS, Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX, null);

                // A null maximum is expected only when the connection is closed, which the
                // assertion checks. The method then returns false without queuing anything.
                if (lastIndex == null)
                {
                    Assert.FailIfNot(TransactSQLProvider.ConnectionClosed);
                    return false;
                }

                // DBNull means the table is empty, so starting from -1 makes the first new row
                // index 0. Example: a stored maximum of 4 and two ids gives rows with index 5 and
                // 6, in the order the ids appear in existancesIds.
                int index       = lastIndex is DBNull ? -1 : (int)lastIndex;
                foreach (Guid id in existancesIds)
                {
                    index++;
                    g = new NamedList();
                    // Each queue row gets a fresh Guid as its own id, separate from the object id
                    // stored in the existance field. That row id is what the replay path above
                    // puts into shelveIdsToDelete.
                    g.AddValue(Resources.PM_FIELDS_ID, Guid.NewGuid());
                    g.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX, index);
                    g.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID, id);
                    g.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_KIND, (int)kind);
                    DBMSAddRow(Resources.PM_SHELVEDCOMMITS, g);
                }
            }
            else //в случае если операция выполняется - данные передаются на витрину
            {
                // succeeded stays false when there is no showcase or the kind falls to the default
                // case, and the method then returns false below. The currency case can also set it
                // back to false.
                bool succeeded          = false;
                Showcase showcase       = GetShowcase();
                // When no store is configured, the switch is skipped, and the queue rows in
                // shelveIdsToDelete are kept because nothing succeeded.
                if (showcase is Showcase)
                {
                    // Each product, brand, client and order case wraps its requests in a try. The
                    // catch records a WebResponseException in exceptions when
                    // buildListOfExceptions is true and rethrows it otherwise. The rest of that
                    // case is skipped after the first failure, but succeeded is still set to true,
                    // so a recorded error returns true while the queue rows stay because
                    // exceptions is not empty.
                    switch (kind)
                    {
                        #region new product

                        case CommitKinds.NewProduct:
                            // brends caches brand lookups by id for this call only, so products
                            // that share a brand trigger a single GetBrend call.
                            Dictionary<Guid, Brend> brends      = new Dictionary<Guid, Brend>();
                            string currency                     = "usd";                //The discussion resulted in deciding that addition of price in currency other than USD can be done only by Showcase

                            try
                            {
                                // Products are split by ParentArticle. An empty value marks a
                                // top-level product, created through the products resource. A
                                // non-empty value marks a variant, created through prodtypes under
                                // its parent.
                                List<CatalogProduct> parentProducts     = new List<CatalogProduct>();
                                List<CatalogProduct> children           = new List<CatalogProduct>();

                                foreach (CatalogProduct product in GetCatalogProducts(existancesIds).Values)
                                    if (String.IsNullOrEmpty(product.ParentArticle))
                                        parentProducts.Add(product);
                                    else
                                        children.Add(product);

                                #region fill in _cachedShowcaseCategoriesIds

                                // _cachedShowcaseCategoriesIds is a field, so category matches
                                // computed here survive between calls and are shared with the
                                // category-change case. This method only adds entries and never
                                // replaces them.
                                if (_cachedShowcaseCategoriesIds == null)
                                    _cachedShowcaseCategoriesIds = new Dictionary<Guid, List<int>>();                                

                                #endregion

                                #region creating parent-products

                                // parameters collects one entry per parent product, so all parents
                                // are sent in a single Create request.
                                INamedList parameter0       = new NamedList();
                                INamedList parameters       = new NamedList();

                                foreach (CatalogProduct parentProduct in parentProducts)
                                {
                                    #region find exsiting brend

                                    Guid brendId    = parentProduct.BrendId;
                                    Brend brend     = null;
                                    if (!brends.ContainsKey(brendId))                                    
                                    {
                                        brend = GetBrend(brendId);
                                        brends.Add(brendId, brend);
                                    }
                                    brend = brends[brendId];

                                    #endregion
                                    #region set possibly brand id

                                    parameter0                  = new NamedList();
                                    // The store's brand id is found by requesting brands with this
                                    // title. The first response item supplies the id. A missing id
                                    // or an empty response leaves -1, which aborts the new-product
                                    // commit with the store's error message.
                                    parameter0.AddValue("titles", brend.Name);

                                    int possibleBrandId         = -1;
                                    string responseErrorMessage;
                                    foreach (INamedList brandResponse in showcase.SendRequest(RequestKind.Get, "brands", parameter0, out responseErrorMessage))
                                    {
                                        if (!brandResponse.IsElementExists("id"))
                                            break;

                                        // Ids come back as strings and are parsed with the
                                        // invariant culture. A non-numeric value makes int.Parse
                                        // throw FormatException, which the WebResponseException
                                        // catch below does not handle.
                                        possibleBrandId         = int.Parse(brandResponse.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                        break;
                                    }
                                    if (possibleBrandId < 0)
                                        throw new PMShowcaseWrongStateException(showcase.Host, responseErrorMessage, null);

                                    #endregion

                                    parameter0                  = new NamedList();
                                    parameter0.AddValue("brand_id", possibleBrandId);
                                    parameter0.AddValue("title", parentProduct.Name);
                                    parameter0.AddValue("article", parentProduct.Article);
                                    // active is sent as the string "1", so new parent products are
                                    // created active.
                                    parameter0.AddValue("active", "1");

                                    #region set product categories Ids from _cachedShowcaseCategoriesIds

                                    List<int> productCategories = new List<int>();

                                    // Category matching lowercases the local category name and
                                    // splits it on '|'. Every store category whose lowercased name
                                    // equals one of those parts is taken. Example: the name
                                    // "Phones|Smartphones" against store categories {3: "Phones",
                                    // 7: "Tablets"} yields [3]. A category with no match caches an
                                    // empty list, so the store is not asked again.
                                    if (!_cachedShowcaseCategoriesIds.ContainsKey(parentProduct.CategoryId))
                                    {
                                        List<string> itemsNames = new List<string>();
                                        itemsNames.AddRange(GetCategoryName(parentProduct.CategoryId).ToLower().Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries));

                                        Dictionary<int, string> Ids = ReadShowcaseCategories();
                                        foreach (int id in Ids.Keys)
                                            if (itemsNames.IndexOf(Ids[id].ToLower()) >= 0)
                                                productCategories.Add(id);

                                        _cachedShowcaseCategoriesIds.Add(parentProduct.CategoryId, productCategories);
                                    }

                                    productCategories = _cachedShowcaseCategoriesIds[parentProduct.CategoryId];

                                    // The matched ids are sent as a bracketed, comma-joined list
                                    // such as "[3,12]". Unlike the category-change case, an empty
                                    // match list is not replaced here.
                                    parameter0.AddValue("ProductCategories", "[" + productCategories.ToStringWithDelimiters(',') + "]");

                                    #endregion
                                    
                                    // Keys come out as id0, id1, id2 and so on, because
                                    // parameters.Count grows by one with each added product.
                                    parameters.AddValue("id" + parameters.Count, parameter0);
                                }

                                // All parents are created in one request before any child is
                                // handled. Each child then looks up its parent's store id by
                                // article, and that lookup only finds parents that already exist
                                // in the store.
                                if (parameters.Count > 0)
                                    showcase.SendRequest(RequestKind.Create, "products", parameters);
                                

                                #endregion

                                #region creating children

                                // parentProductPossibleIds caches the store id found for each
                                // parent article, so the children of one parent cost a single
                                // lookup. A failed lookup is cached as -1 as well.
                                Dictionary<string, int> parentProductPossibleIds = new Dictionary<string, int>();

                                parameters                  = new NamedList();

                                foreach (CatalogProduct child in children)
                                {
                                    #region find possible showcase parent product Id

                                    int parentShowcaseProductId = -1;
                                    parameter0                  = new NamedList();
                                    // responseErrorMessage is filled only when a lookup request is
                                    // actually made. A child whose parent article is already
                                    // cached as -1 throws with this empty message.
                                    String responseErrorMessage = String.Empty;

                                    if (!parentProductPossibleIds.ContainsKey(child.ParentArticle))
                                    {
                                        parameter0.AddValue("articles", child.ParentArticle);

                                        foreach (INamedList parentProductResponse in showcase.SendRequest(RequestKind.Get, "products", parameter0, out responseErrorMessage))
                                        {
                                            if (!parentProductResponse.IsElementExists("id"))
                                                break;

                                            // The parent's store id is parsed the same way as the
                                            // brand id above, with the same FormatException risk.
                                            parentShowcaseProductId = int.Parse(parentProductResponse.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture);
                                            break;
                                        }
                                        parentProductPossibleIds.Add(child.ParentArticle, parentShowcaseProductId);
                                    }
                                    parentShowcaseProductId     = parentProductPossibleIds[child.ParentArticle];

                                    if (parentShowcaseProductId < 0)
                                        throw new PMShowcaseWrongStateException(showcase.Host, responseErrorMessage, null);

                                    #endregion

                                    parameter0                  = new NamedList();
                                    // A child is linked to its parent by the store's numeric
                                    // product_id, not by article.
                                    parameter0.AddValue("product_id", parentShowcaseProductId);
                                    parameter0.AddValue("title", child.Name);
                                    parameter0.AddValue("article", child.Article);
                                    parameter0.AddValue("active", "1");
                                    // Each child carries its own price, always tagged with the
                                    // fixed currency set above.
                                    parameter0.AddValue("price", child.Price);
                                    parameter0.AddValue("currency", currency);
                                   
                                    parameters.AddValue("id" + parameters.Count, parameter0);
                                }

                                // Children are sent in one Create request on prodtypes, keyed id0,
                                // id1 and so on, as the parents were.
                                if (parameters.Count > 0)
                                    showcase.SendRequest(RequestKind.Create, "prodtypes", parameters);

                                #endregion
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region product delete

                        case CommitKinds.DeleteProduct:
                            try
                            {
                                List<string> parentArticles     = new List<string>();
                                List<string> childrenArticles   = new List<string>();
                                String parentArticle            = String.Empty;

                                foreach (CatalogProduct product in GetCatalogProducts(existancesIds).Values)
                                {
                                    // A variant is left out of the prodtypes delete only when its
                                    // parent's article was already added to parentArticles earlier
                                    // in the enumeration; otherwise it is deleted by its own
                                    // article. Example: parent A followed by its variant A-1 sends
                                    // only A; if A-1 comes first, both are sent.
                                    parentArticle               = product.ParentArticle;
                                    if (String.IsNullOrEmpty(parentArticle))
                                        parentArticles.Add(product.Article);
                                    else
                                        if (!parentArticles.Contains(parentArticle))
                                            childrenArticles.Add(product.Article);
                                }

                                INamedList parameters;

                                if (parentArticles.Count > 0)
                                {
                                    parameters                  = new NamedList();
                                    // Articles are joined with commas into one value. All parents
                                    // are removed in one Delete request and all remaining variants
                                    // in a second one.
                                    parameters.AddValue("articles", parentArticles.ToStringWithDelimiters(','));
                                    showcase.SendRequest(RequestKind.Delete, "products", parameters);
                                }

                                if (childrenArticles.Count > 0)
                                {
                                    parameters                  = new NamedList();
                                    parameters.AddValue("articles", childrenArticles.ToStringWithDelimiters(','));
                                    showcase.SendRequest(RequestKind.Delete, "prodtypes", parameters);
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region product category change

                        case CommitKinds.ProductCategoryChange:
                            try
                            {
                                // Only top-level products are updated here, matching the create
                                // path, where only products carry ProductCategories.
                                INamedList parameters   = new NamedList();
                                foreach (CatalogProduct parentProduct in GetCatalogProducts(existancesIds).Values)
                                    if (String.IsNullOrEmpty(parentProduct.ParentArticle))
                                    {
                                        INamedList parameter0   = new NamedList();

                                        #region fill in _cachedShowcaseCategoriesIds

                                        if (_cachedShowcaseCategoriesIds == null)
                                            _cachedShowcaseCategoriesIds = new Dictionary<Guid, List<int>>();

                                        List<int> productCategories = new List<int>();

                                        // This is the same match-and-cache step as in the
                                        // new-product case and uses the same field, so a category
                                        // matched there is reused here without reading the store
                                        // categories again.
                                        if (!_cachedShowcaseCategoriesIds.ContainsKey(parentProduct.CategoryId))
                                        {
                                            List<string> itemsNames = new List<string>();
                                            itemsNames.AddRange(GetCategoryName(parentProduct.CategoryId).ToLower().Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries));

                                            Dictionary<int, string> Ids = ReadShowcaseCategories();
                                            foreach (int id in Ids.Keys)
                                                if (itemsNames.IndexOf(Ids[id].ToLower()) >= 0)
                                                    productCategories.Add(id);

                                            _cachedShowcaseCategoriesIds.Add(parentProduct.CategoryId, productCategories);
                                        }

                                        productCategories = _cachedShowcaseCategoriesIds[parentProduct.CategoryId];

                                        #endregion

                                        String s                = productCategories.ToStringWithDelimiters(',');
                                        // An empty match list is sent as the literal string
                                        // "null". Otherwise the ids are sent in brackets, for
                                        // example "[3,12]".
                                        parameter0.AddValue("ProductCategories", String.IsNullOrEmpty(s) ? "null" : "[" + s + "]");

                                        // Update entries are keyed "article" plus the product's
                                        // article, for example "articleAB12". Each entry addresses
                                        // its product by article instead of the id0-style keys
                                        // that Create requests use.
                                        parameters.AddValue("article" + parentProduct.Article, parameter0);
                                    }

                                if (parameters.Count > 0)
                                    showcase.SendRequest(RequestKind.Update, "products", parameters);
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region product price change

                        case CommitKinds.ProductPriceChange:
                            // As in the new-product case, prices are always sent in "usd".
                            string _currency        = "usd";
                            try
                            {
                                List<CatalogProduct> children   = new List<CatalogProduct>();

                                // Only variants carry prices in this case; top-level products are
                                // skipped.
                                foreach (CatalogProduct product in GetCatalogProducts(existancesIds).Values)
                                    if (!String.IsNullOrEmpty(product.ParentArticle))
                                        children.Add(product);

                                {
                                    INamedList parameters           = new NamedList();
                                    foreach (CatalogProduct child in children)
                                    {
                                        INamedList parameter0       = new NamedList();
                                        parameter0.AddValue("price", child.Price);
                                        parameter0.AddValue("currency", _currency);

                                        // All price changes go out in one Update request on
                                        // prodtypes, each keyed by "article" plus the variant's
                                        // article.
                                        parameters.AddValue("article" + child.Article, parameter0);
                                    }

                                    if (parameters.Count > 0)
                                        showcase.SendRequest(RequestKind.Update, "prodtypes", parameters);
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region photo change

                        case CommitKinds.PhotoChange:
                            try
                            {
                                foreach (CatalogProduct product in GetCatalogProducts(existancesIds).Values)
                                {
                                    // The image wrapper is built once per product from the stored
                                    // bytes and format. It is null when the product has no photo.
                                    ImageContainer image        = product.Photo == null ? null : new ImageContainer(product.Photo, product.PhotoFormat);

                                    // Photos are handled only for top-level products; any variants
                                    // in existancesIds are ignored.
                                    if (String.IsNullOrEmpty(product.ParentArticle))
                                    {
                                        INamedList parameters   = new NamedList();
                                        parameters.AddValue("article", product.Article);
                                        // The photo is sent once per point of sale, with site set
                                        // to that point's name. parameters is reused across the
                                        // loop, so after the first pass site is updated in place
                                        // rather than added again.
                                        foreach (PointOfSale pos in GetAllPointsOfSales(false))
                                        {                                            
                                            if (parameters.IsElementExists("site"))
                                                parameters.UpdateValue("site", pos.Name);
                                            else
                                                parameters.AddValue("site", pos.Name);
                                            
                                            // A missing photo is sent as a Get to
                                            // products/deleteimage for each site. Otherwise the
                                            // bytes from _imagesProcessing are uploaded to
                                            // products/upload together with the image format's
                                            // extension.
                                            if (product.Photo == null)
                                                showcase.SendRequest(RequestKind.Get, "products/deleteimage", parameters);
                                            else
                                            {
                                                byte[] picture = null;
                                                picture = _imagesProcessing.GetPictureBytes(image);

                                                //uploading picture
                                                parameters.AddValue("data", picture);
                                                parameters.AddValue("extension", image.FormatAsString);
                                                showcase.SendRequest(RequestKind.Upload, "products/upload", parameters);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region product rename

                        case CommitKinds.ProductRename:
                            try
                            {
                                // A rename sends one Update per product carrying only the title.
                                // It goes to products or prodtypes depending on whether
                                // ParentArticle is empty.
                                foreach (CatalogProduct product in GetCatalogProducts(existancesIds).Values)
                                {
                                    INamedList value        = new NamedList();
                                    value.AddValue("title", product.Name);
                                    INamedList productValues = new NamedList();
                                    productValues.AddValue("article" + product.Article, value);

                                    if (String.IsNullOrEmpty(product.ParentArticle))
                                        showcase.SendRequest(RequestKind.Update, "products", productValues);
                                    else
                                        showcase.SendRequest(RequestKind.Update, "prodtypes", productValues);
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region customer insert or update

                        case CommitKinds.ClientChange:
                        case CommitKinds.ClientCreate:
                            try
                            {
                                // The point-of-sale hierarchy is read once. It is passed to every
                                // GetClient call and used for the site lookup during creation.
                                INamedHierarchy<PointOfSale> posHierarchy       = GetAllPointsOfSales(false);
                                foreach (Guid clientId in existancesIds)
                                {
                                    Client client       = GetClient(clientId, posHierarchy);

                                    INamedList parameter                        = new NamedList();
                                    if (kind == CommitKinds.ClientChange || kind == CommitKinds.ClientCreate)
                                    {
                                        #region getting Showcase geo data

                                        Dictionary<int, KeyValuePair<string, string>> cityIds;
                                        Dictionary<int, string> regionIds, countryIds;
                                        Dictionary<int, int> cityParentRegionId, regionParentCountryId;

                                        // The store geo tables are read again for each client.
                                        // City names are compared through the Key of each city
                                        // pair, and the two parent maps link a city to its region
                                        // and a region to its country.
                                        ReadShowcaseGeoData(out cityIds, out regionIds, out countryIds, out cityParentRegionId, out regionParentCountryId, true);

                                        #endregion
                                        #region parameter0

                                        INamedList parameter0                       = new NamedList();

                                        // City, country and region are trimmed before use, so
                                        // client.City, Country and Region must not be null.
                                        string city_text                            = client.City.Trim();

                                        // The geo fields are added only inside this guard on an
                                        // empty city. A city text of exactly "null" is rejected
                                        // with PMClientCityNotFoundException.
                                        if (Assert.FailIf(String.IsNullOrEmpty(city_text)))
                                        {
                                            int countryId                           = -1;
                                            int regionId                            = -1;

                                            String country_text                     = client.Country.Trim();
                                            String region_text                      = client.Region.Trim();

                                            if (city_text == "null")
                                                throw new PMClientCityNotFoundException(city_text, null);

                                            // The city is matched case-insensitively on trimmed
                                            // names. The first match gives city_id and, through
                                            // the parent maps, region_id and country_id. Example:
                                            // city id 12 in region 5 of country 1 sends city_id
                                            // 12, region_id 5 and country_id 1. Without a match,
                                            // city_text, region_text and country_text are sent as
                                            // entered.
                                            foreach (int cityId in cityIds.Keys)
                                                if (cityIds[cityId].Key.ToLower().Trim() == city_text.ToLower())
                                                {
                                                    parameter0.AddValue("city_id", cityId);
                                                    // Both parent maps must hold the looked-up key; a
                                                    // missing entry makes the dictionary indexer throw
                                                    // KeyNotFoundException.
                                                    regionId            = cityParentRegionId[cityId];
                                                    countryId           = regionParentCountryId[regionId];
                                                    break;
                                                }

                                            if (!parameter0.IsElementExists("city_id"))
                                                parameter0.AddValue("city_text", city_text);

                                            if (regionId < 0)
                                                parameter0.AddValue("region_text", region_text);
                                            else
                                                parameter0.AddValue("region_id", regionId);

                                            if (countryId < 0)
                                                parameter0.AddValue("country_text", country_text);
                                            else
                                                parameter0.AddValue("country_id", countryId);
                                        }

                                        parameter0.AddValue("firstname", client.Name);
                                        parameter0.AddValue("middlename", client.FatherName);
                                        parameter0.AddValue("lastname", client.LastName);
                                        parameter0.AddValue("phone", client.Phone);
                                        parameter0.AddValue("mphone", client.MobilePhone);
                                        parameter0.AddValue("idx", client.ZipCode);
                                        parameter0.AddValue("subway", client.Metro);
                                        // Subscribe is sent as the integer 1 or 0.
                                        parameter0.AddValue("feed_agree", client.Subscribe ? 1 : 0);
                                        parameter0.AddValue("discount", client.Discount);
                                        if (kind == CommitKinds.ClientCreate)
                                        {
                                            //identify site
                                            Guid key                            = posHierarchy.GetItemByPosition(0).Id;
                                            foreach (ClientOrder order in GetClientOrders(client.Id).Values)
                                            {
                                                key         = order.PointOfSaleId;
                                                break;
                                            }
                                            
                                            parameter.AddValue("site", posHierarchy[key].Name.ToLower());                                            

                                            // Only creation sends super_discount as null,
                                            // is_active as 1 and is_super_admin as 0; updates
                                            // leave these fields out.
                                            parameter0.AddValue("super_discount", null);
                                            parameter.AddValue("is_active", 1);
                                            parameter.AddValue("is_super_admin", 0);
                                        }
                                        parameter0.AddValue("address", client.Address);

                                        #endregion

                                        // Profile fields are nested under "Profile", while site,
                                        // credentials and email sit on the outer user entry.
                                        parameter.AddValue("Profile", parameter0);

                                        // For the client kinds, virtualValue must be a boxed bool;
                                        // null makes the unboxing cast throw
                                        // NullReferenceException. When it is true, a new Guid is
                                        // appended to the login so each send carries a distinct
                                        // username, and the password is included.
                                        if ((bool)virtualValue)
                                        {
                                            parameter.AddValue("username", client.ShowcaseUserLogin + Guid.NewGuid().ToString());
                                            parameter.AddValue("password", client.ShowcaseUserPassword);
                                        }
                                        parameter.AddValue("email_address", client.EMail);
                                    }
                                    else
                                        Assert.Fail();

                                    INamedList parameters       = new NamedList();
                                    // The entry key is "id" plus the stored store user id, for
                                    // example "id87". On creation the same key is looked up in the
                                    // response to read the new id.
                                    string index                = String.Format("id{0}", client.ShowcaseUserId);
                                    parameters.AddValue(index, parameter);
                                    IList<INamedList> response                  = showcase.SendRequest(kind == CommitKinds.ClientCreate ? RequestKind.Create : RequestKind.Update, "users", parameters);

                                    if (kind == CommitKinds.ClientCreate)
                                    {
                                        int showcaseUserId  = -1;

                                        // The new user id is read from response[0]["created"][key]
                                        // and parsed with the invariant culture. If any step fails
                                        // it stays -1, and that -1 is still written to the
                                        // client's ShowcaseUserId column.
                                        if (Assert.FailIfNot(response[0].IsElementExists("created")))
                                        {
                                            INamedList createdResponse = response[0].GetValue("created") as INamedList;

                                            if (Assert.FailIf(createdResponse == null))
                                                if (Assert.FailIfNot(createdResponse.IsElementExists(index)))
                                                    Assert.FailIfNot(int.TryParse(createdResponse.GetValue(index) as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out showcaseUserId));
                                        }

                                        NamedValuesArray vals               = new NamedValuesArray();
                                        vals.AddValue(Resources.PM_FIELDS_ID, client.Id);

                                        INamedList lValues                  = new NamedList();
                                        lValues.AddValue(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID, showcaseUserId);

                                        DBMSChangeRecords(Resources.PM_CLIENTS, vals, lValues);
                                    }
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }
                            catch (PMClientOrderException orderException)
                            {
                                // PMClientOrderException is passed on unchanged, so it leaves the
                                // method whatever buildListOfExceptions says.
                                throw orderException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region orders

                        case CommitKinds.ClientOrderPaymentKindChange:
                        case CommitKinds.ClientOrderDeliveryKindChange:
                        case CommitKinds.ClientOrderDiscountChange:
                        case CommitKinds.ClientOrderDeliveryCostChange:
                        case CommitKinds.ClientOrderFeeChange:
                        case CommitKinds.ClientOrderCommentChange:
                        case CommitKinds.ClientOrderProductQuantityChange:
                        case CommitKinds.ClientOrderProductFrozenRetailPriceChange:
                        case CommitKinds.ClientOrderCreate:
                        case CommitKinds.ClientOrderProductDelete:
                        case CommitKinds.ClientOrderProductAdd:
                        case CommitKinds.ClientOrderDelete:
                            try
                            {
                                // For order kinds, virtualValue carries an optional product id.
                                // Null or a bool means no product; any other value is unboxed as a
                                // Guid, and a value of another type makes the cast throw.
                                Guid productId      = virtualValue == null || virtualValue is bool ? Guid.Empty : (Guid)virtualValue;
                                // The undefined brand id is fetched once and passed to every
                                // GetClientOrderContents call in the loop.
                                Guid undefinedBrendId
                                                    = GetUndefinedBrend().Id;

                                foreach (Guid orderId in existancesIds)
                                {
                                    ClientOrder order   = GetClientOrder(orderId);
                                    int productIndex    = -1;
                                    ClientOrderContent contents                 = null;

                                    INamedList parameters       = null;

                                    // Order contents and the Items list are built only when a
                                    // product id was given. The product-level kinds (quantity,
                                    // frozen price, delete and add) depend on this, because they
                                    // index contents and add to parameters.
                                    if (productId != Guid.Empty)
                                    {
                                        bool productsStateChanged;
                                        contents            = GetClientOrderContents(order, undefinedBrendId, out productsStateChanged);

                                        #region find product index

                                        // productIndex is the product's position in
                                        // contents.Products. The same index is used in
                                        // FrozenRetailPrices, so both lists must run in parallel.
                                        // A product that is not in the order throws
                                        // WebResponseWrongStateException.
                                        for (int i = 0; i < contents.Products.Count; i++)
                                            if (contents.Products[i].Id == productId)
                                            {
                                                productIndex     = i;
                                                break;
                                            }

                                        if (productIndex < 0)
                                            throw new WebResponseWrongStateException(String.Empty, String.Empty, null);

                                        #endregion

                                        parameters      = new NamedList();
                                    }

                                    INamedList parameter                        = new NamedList();

                                    INamedList parameter0                       = new NamedList();
                                    String productOrderItemIndex                = String.Empty;

                                    // The first switch finds the store's line-item id. Only the
                                    // kinds that change or remove an existing order line need it.
                                    switch (kind)
                                    {
                                        case CommitKinds.ClientOrderProductQuantityChange:
                                        case CommitKinds.ClientOrderProductFrozenRetailPriceChange:
                                        case CommitKinds.ClientOrderProductDelete:
                                            #region retrieve call number for the client order

                                            INamedList items                    = new NamedList();
                                            // The order is fetched by its internal number with
                                            // items set to "1", and only the first response is
                                            // inspected.
                                            items.AddValue("ids", order.ShowcaseInternalNumber.ToString(CultureInfo.InvariantCulture));
                                            items.AddValue("items", "1");

                                            foreach (INamedList response in showcase.SendRequest(RequestKind.Get, "orders", items))
                                            {
                                                List<INamedList> orders             = response.GetValue("Items") as List<INamedList>;
                                                String article                      = contents.Products[productIndex].Article;
                                                for (int i = 0; i < orders.Count; i++)
                                                {
                                                    INamedList responseItem          = orders[i];
                                                    
                                                    // Each item's id is kept while its article is
                                                    // compared: type_article first, then product_article
                                                    // when type_article is empty. Example: a variant
                                                    // line with type_article "AB12-R" matches the
                                                    // product AB12-R, while a plain product line has an
                                                    // empty type_article and matches on product_article.
                                                    // If no line matches, the id ends up empty and
                                                    // PMShowcaseWrongStateException follows.
                                                    productOrderItemIndex            = responseItem.GetValue("id") as String;

                                                    String productArticle            = responseItem.GetValue("type_article", typeof(String), String.Empty) as String;
                                                    if (String.IsNullOrEmpty(productArticle))
                                                        productArticle               = String.Empty;

                                                    if (String.IsNullOrEmpty(productArticle))
                                                    {
                                                        productArticle               = responseItem.GetValue("product_article", typeof(String), String.Empty) as String;
                                                        if (String.IsNullOrEmpty(productArticle))
                                                            productArticle           = String.Empty;
                                                    }

                                                    if (productArticle == article)
                                                        break;

                                                    productOrderItemIndex   = String.Empty;
                                                }
                                                break;
                                            }

                                            if (String.IsNullOrEmpty(productOrderItemIndex))
                                                throw new PMShowcaseWrongStateException(String.Empty, String.Empty, null);

                                            #endregion

                                            break;
                                    }

                                    // The second switch fills the payload. Line-item kinds add
                                    // entries to parameters, keyed by the item id. Order-level
                                    // kinds set fields directly on parameter. Order delete adds
                                    // nothing here.
                                    switch (kind)
                                    {
                                        case CommitKinds.ClientOrderProductFrozenRetailPriceChange:
                                            #region ClientOrderProductFrozenRetailPriceChange

                                            parameter0.AddValue("price", contents.FrozenRetailPrices[productIndex]);
                                            parameters.AddValue(productOrderItemIndex, parameter0);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderProductQuantityChange:
                                            #region ClientOrderProductQuantityChange

                                            // The quantity comes from the product's Tag, which
                                            // must be a ClientOrderContentProductInfo; any other
                                            // Tag makes the as-cast null and the Stock read throw.
                                            parameter0.AddValue("cnt", (contents.Products[productIndex].Tag as ClientOrderContentProductInfo).Stock);
                                            parameters.AddValue(productOrderItemIndex, parameter0);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderProductDelete:
                                            #region ClientOrderProductDelete

                                            // A line is removed by giving its item id the plain
                                            // string "delete" instead of a field list.
                                            parameters.AddValue(productOrderItemIndex, "delete");

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderProductAdd:
                                            #region ClientOrderProductAdd

                                            CatalogProduct product      = contents.Products[productIndex];
                                            
                                            string title                = GetCatalogProductTitleForShowcase(product);                                            

                                            parameter0.AddValue("title", title);
                                            // For a variant, product_article holds the parent's
                                            // article and type_article its own. For a top-level
                                            // product, product_article is its own article and
                                            // type_article is empty. This is the same pair of
                                            // fields the line matching above reads.
                                            parameter0.AddValue("product_article", String.IsNullOrEmpty(product.ParentArticle) ? product.Article : product.ParentArticle);
                                            parameter0.AddValue("type_article", String.IsNullOrEmpty(product.ParentArticle) ? String.Empty : product.Article);
                                            parameter0.AddValue("price", contents.FrozenRetailPrices[productIndex]);
                                            parameter0.AddValue("cnt", (contents.Products[productIndex].Tag as ClientOrderContentProductInfo).Stock);
                                            // New lines are keyed "NewItem" plus a fresh Guid, so
                                            // several additions never share a key and none can
                                            // match an existing item id.
                                            parameters.AddValue("NewItem" + Guid.NewGuid().ToString(), parameter0);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderCommentChange:
                                            #region ClientOrderCommentChange

                                            parameter.AddValue("user_comment", order.Comment);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderDeliveryCostChange:
                                            #region ClientOrderDeliveryCostChange

                                            parameter.AddValue("delivery_sum", order.Delivery);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderFeeChange:
                                            #region ClientOrderFeeChange

                                            parameter.AddValue("payment_sum", order.Fee);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderPaymentKindChange:
                                            #region ClientOrderPaymentKindChange

                                            parameter.AddValue("payment_id", order.PaymentKind);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderDeliveryKindChange:
                                            #region ClientOrderDeliveryKindChange

                                            parameter.AddValue("delivery_id", order.DeliveryKind);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderDiscountChange:
                                            #region ClientOrderDiscountChange

                                            parameter.AddValue("discount", order.Discount);

                                            #endregion

                                            break;
                                        case CommitKinds.ClientOrderCreate:
                                            #region ClientOrderCreate

                                            parameter.AddValue("user_comment", order.Comment);
                                            parameter.AddValue("discount", order.Discount);
                                            // user_id is sent only for orders linked to a client,
                                            // and it is that client's stored store user id.
                                            if (order.ClientId != Guid.Empty)
                                                parameter.AddValue("user_id", GetClient(order.ClientId, GetAllPointsOfSales(false)).ShowcaseUserId);
                                            // The local order status is translated to the store's
                                            // status id before it is sent.
                                            parameter.AddValue("status", ReadShowcaseClientOrderStatusId(order.Status));

                                            #endregion

                                            break;

                                        case CommitKinds.ClientOrderDelete:
                                            break;
                                        default:
                                            Assert.Fail();
                                            break;
                                    }

                                    // Items is attached only when a product id was given, so
                                    // order-level changes send no item list.
                                    if (parameters != null)
                                        parameter.AddValue("Items", parameters);

                                    switch (kind)
                                    {
                                        case CommitKinds.ClientOrderCreate:
                                            #region ClientOrderCreate

                                            INamedList parameters0              = new NamedList();
                                            parameters0.AddValue("id0", parameter);

                                            // Creation always uses the fixed key id0, and the
                                            // created numbers are read back under the same key.
                                            IList<INamedList> result        = showcase.SendRequest(RequestKind.Create, "orders", parameters0);

                                            // The numbers are written back only when
                                            // ShowcaseInternalNumber equals Int32.MaxValue.
                                            // "system" becomes ShowcaseInternalNumber and "local"
                                            // becomes PointOfSaleNumber; each stays -1 if it is
                                            // missing or not numeric.
                                            if (order.ShowcaseInternalNumber == Int32.MaxValue)
                                            {
                                                int callNumber = -1;
                                                int dealerOrderNumber = -1;

                                                INamedList createdResponse = result[0].GetValue("created") as INamedList;

                                                if (Assert.FailIf(createdResponse == null))
                                                    if (Assert.FailIfNot(createdResponse.IsElementExists("id0")))
                                                    {
                                                        INamedList possibleCallNumbers = createdResponse.GetValue("id0") as INamedList;

                                                        if (Assert.FailIf(possibleCallNumbers == null))
                                                        {
                                                            if (Assert.FailIfNot(possibleCallNumbers.IsElementExists("system")))
                                                                Assert.FailIfNot(int.TryParse(possibleCallNumbers.GetValue("system") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out callNumber));

                                                            if (Assert.FailIfNot(possibleCallNumbers.IsElementExists("local")))
                                                                Assert.FailIfNot(int.TryParse(possibleCallNumbers.GetValue("local") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out dealerOrderNumber));
                                                        }
                                                    }

                                                NamedValuesArray values0            = new NamedValuesArray();
                                                values0.AddValue(Resources.PM_FIELDS_ID, order.Id);

                                                INamedList orderChanges             = new NamedList();
                                                orderChanges.AddValue(Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER, callNumber);
                                                orderChanges.AddValue(Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER, dealerOrderNumber);

                                                DBMSChangeRecords(Resources.PM_CLIENTORDERS, values0, orderChanges);
                                            }

                                            #endregion
                                            break;

                                        case CommitKinds.ClientOrderDelete:
                                            #region ClientOrderDelete

                                            // Delete passes the internal number as ids. parameter
                                            // may also carry an Items list if a product id was
                                            // given.
                                            parameter.AddValue("ids", order.ShowcaseInternalNumber);
                                            showcase.SendRequest(RequestKind.Delete, "orders", parameter);

                                            #endregion
                                            break;

                                        default:
                                            #region Update

                                            INamedList parameters1              = new NamedList();
                                            // Updates are keyed "id" plus the internal number; for
                                            // example, 1542 gives "id1542".
                                            parameters1.AddValue(String.Format("id{0}", order.ShowcaseInternalNumber), parameter);

                                            showcase.SendRequest(RequestKind.Update, "orders", parameters1);

                                            // After a delivery kind change, the order is read back
                                            // to get ems_serial. A missing field, an empty
                                            // response or the literal "null" gives an empty
                                            // string, which is stored as DispatchNumber through
                                            // ConditionRightPartValue.
                                            if (kind == CommitKinds.ClientOrderDeliveryKindChange)
                                            {
                                                //Getting Dispatch Number
                                                INamedList _parameter = new NamedList();
                                                _parameter.AddValue("ids", order.ShowcaseInternalNumber);
                                                String _value = String.Empty;
                                                foreach (INamedList response in showcase.SendRequest(RequestKind.Get, "orders", _parameter))
                                                {
                                                    if (!Assert.FailIfNot(response.IsElementExists("ems_serial")))
                                                        break;
                                                    _value = response.GetValue("ems_serial") as String;
                                                    if (_value == "null")
                                                        _value = String.Empty;
                                                    break;
                                                }

                                                NamedValuesArray values0        = new NamedValuesArray();
                                                values0.AddValue(Resources.PM_FIELDS_ID, order.Id);

                                                INamedList orderChanges         = new NamedList();
                                                orderChanges.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER, new ConditionRightPartValue(FENVINEX.DBMS.SQLProvider.CompareType.Equal, true, _value));
                                                DBMSChangeRecords(Resources.PM_CLIENTORDERS, values0, orderChanges);
                                            }

                                            #endregion

                                            break;
                                    }
                                }
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;

                        #endregion
                        #region brand

                        case CommitKinds.NewBrend:
                            try
                            {
                                // Brands that cannot be found are skipped after the assertion. The
                                // rest are batched under id0-style keys, and no request is sent
                                // when none are left.
                                INamedList parameters           = new NamedList();
                                foreach (Guid id in existancesIds)
                                {
                                    Brend brend                 = GetBrend(id);
                                    if (brend == null)
                                    {
                                        Assert.Fail();
                                        continue;
                                    }

                                    INamedList parameter0       = new NamedList();
                                    parameter0.AddValue("title", brend.Name);
                                    parameters.AddValue("id" + parameters.Count, parameter0);
                                }

                                if (parameters.Count > 0)
                                    showcase.SendRequest(RequestKind.Create, "brands", parameters);
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;
                        case CommitKinds.DeleteBrend:
                            try
                            {
                                List<String> brendNames         = new List<String>();
                                foreach (Guid id in existancesIds)
                                {
                                    Brend brend                 = GetBrend(id);
                                    if (brend == null)
                                    {
                                        Assert.Fail();
                                        continue;
                                    }

                                    brendNames.Add(brend.Name);
                                }

                                // The delete request is sent with comma-joined titles, even when
                                // no brand was found.
                                INamedList parameters           = new NamedList();
                                parameters.AddValue("titles", brendNames.ToStringWithDelimiters(','));
                                showcase.SendRequest(RequestKind.Delete, "brands", parameters);
                            }
                            catch (WebResponseException showcaseException)
                            {
                                exceptions.Add(showcaseException);

                                if (!buildListOfExceptions)
                                    throw showcaseException;
                            }

                            succeeded               = true;
                            break;
                        #endregion
                        #region currency exchange change

                        case CommitKinds.CurrencyExchangeChange:
                            // succeeded starts as true, so an empty id list counts as success.
                            // Each point of sale then has to report result "ok" to keep it true.
                            succeeded               = true;
                            foreach (Guid posId in existancesIds)
                            {
                                // Ids that resolve to no point of sale are skipped without
                                // affecting succeeded.
                                PointOfSale pos     = GetPointOfSale(posId);
                                if (pos == null)
                                    continue;

                                INamedList currencyValues   = new NamedList();
                                // The rate is sent under "value_" plus the lowercased name and
                                // formatted with the invariant culture, so the decimal separator
                                // is a period. Example: rate 92.5 for "Main" sends
                                // value_main=92.5.
                                currencyValues.AddValue("value_" + pos.Name.ToLower(), pos.CurrencyExchange.ToString(CultureInfo.InvariantCulture));
                                // This request sits outside any try, so a WebResponseException
                                // from it leaves the method even when buildListOfExceptions is
                                // true.
                                IList<INamedList> response
                                                    = showcase.SendRequest(RequestKind.Get, "core/currency", currencyValues);
                                // Success needs exactly one response item whose result is the
                                // string "ok". Anything else stops the loop with succeeded false,
                                // so the remaining points of sale are skipped and the method
                                // returns false.
                                succeeded           = response.Count == 1 && response[0].IsElementExists("result") && (response[0].GetValue("result") as String) == "ok";
                                if (!succeeded)
                                    break;

                                currencyValues      = new NamedList();
                                currencyValues.AddValue("site", pos.Name.ToLower());
                                try
                                {
                                    // The follow-up core/cc call for the same site records or
                                    // rethrows errors like the other cases; a recorded error does
                                    // not change succeeded.
                                    showcase.SendRequest(RequestKind.Get, "core/cc", currencyValues);
                                }
                                catch (WebResponseException showcaseException)
                                {
                                    exceptions.Add(showcaseException);

                                    if (!buildListOfExceptions)
                                        throw showcaseException;
                                }
                            }

                            break;

                        #endregion
                        #region default

                        // Kinds with no case send nothing. succeeded stays false, so the queue
                        // rows are kept and the method returns false.
                        default:
                            break;

                            #endregion
                    }
                }

                // Queue rows are removed only when the send succeeded and the store reported no
                // errors, so a failed replay stays in the queue for the next attempt.
                if (succeeded && shelveIdsToDelete != null && shelveIdsToDelete.Length > 0 && exceptions.Count == 0)
                {
                    // All listed queue rows are deleted in one call filtered by the id array.
                    values = new NamedValuesArray();
                    values.AddValue(Resources.PM_FIELDS_ID, shelveIdsToDelete);
                    DBMSDeleteRecords(Resources.PM_SHELVEDCOMMITS, values);
                }

                // This return happens before any marks are cleared, so a failed send leaves
                // objects marked as changed.
                if (!succeeded)
                    return false;

                // Except for the two brand kinds, every id in existancesIds is treated as a
                // catalog product id here, whatever the kind. Each id gets its state cleared with
                // the given price-record indexes, and then all of them are unmodified together.
                if (disableMarksAfterCommit && kind != CommitKinds.NewBrend && kind != CommitKinds.DeleteBrend)
                {
                    foreach (Guid productId in existancesIds)
                        SetCatalogProductState(productId, false, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);

                    UnmodifyCatalogProduct(existancesIds, false);
                }
            }

            // The shelve path returns true after queuing. The send path returns true whenever
            // succeeded is true, even when exceptions holds recorded errors, so callers must check
            // that list as well.
            return true;
        }

        #endregion            
        #endregion
    }
}
