/*
 * Reads, looks up and deletes client orders, distributor orders and cancellations in the
 * price-matching database, and reads payment kinds from the storefront. Most lookups build a
 * NamedValuesArray of field conditions, walk the matching rows with DBMSWalkRecordsByKnownFields
 * and turn each row into a domain object through the Build methods, returning the first match or
 * null. Client order contents are loaded row by row, grouped per order and product, optionally
 * stamped with a distributor order id, and then joined with catalog products. Each content row
 * keeps the distributor orders that use it as '|'-separated id text: content loading appends to
 * that text and distributor order deletion strips ids back out of it. Cancellation deletion runs
 * inside a named transaction.
 */
namespace PriceMatcher.Core
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Compression;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using FENVINEX.Basement;
    using FENVINEX.DBMS;
    using FENVINEX.ExternalData;
    using PriceMatcher.Core.Properties;

    public partial class Project : TransactSQLProvider
    {
        #region GetClientOrderContents

        /// <summary>
        /// Returns <see cref="ClientOrderContent"/> for the specified orders
        /// </summary>
        /// <param name="orders">Client orders list</param>
        /// <param name="undefinedBrendId"><see cref="Brend.UndefinedBrendId"/></param>
        /// <param name="failed">Is any problems falled</param>
        /// <param name="extractingDistributorOrderId">
        /// If it is specified, all dictionaries that using by other distributors
        /// orders will be ignored
        /// </param>
        /// <param name="notUsedByDistributorsOrdersOnly">
        /// Only orders with empty <see cref="PM_CLIENTORDERSCONTENT.FIELDS_USINGDISTRIBUTORSORDERS"/>
        /// will be extracted
        /// </param>
        /// <returns>Dictionary&lt;ClientOrderId, ClientOrderContent&gt;</returns>
        public Dictionary<Guid, ClientOrderContent> GetClientOrderContents(IHierarchy<ClientOrder> orders,
            Guid undefinedBrendId, out bool failed, Guid extractingDistributorOrderId,
            bool notUsedByDistributorsOrdersOnly)
        {
            // failed becomes true only when one order holds the same product in two rows. Rows
            // that throw while being read are logged and skipped without setting it.
            failed = false;
            Dictionary<Guid, ClientOrderContent> result = new Dictionary<Guid, ClientOrderContent>();
            NamedValuesArray condition = new NamedValuesArray();
            // Passing the id array as the value matches rows of any of the given orders. The same
            // condition is reused below for the update, so the read and the write target the same
            // set of rows.
            condition.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, orders.Ids.ToArray());
            // The null filter applies only when extracting for a distributor order. In that case
            // rows already claimed by any distributor order are neither read nor updated.
            if ((extractingDistributorOrderId != Guid.Empty) && notUsedByDistributorsOrdersOnly)
            {
                condition.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS, DBNull.Value);
            }
            // ClientOrderId -> (ProductId -> product info), filled from the rows walked below.
            Dictionary<Guid, Dictionary<Guid, ClientOrderContentProductInfo>> clientOrdersContents =
                new Dictionary<Guid, Dictionary<Guid, ClientOrderContentProductInfo>>();
            // With no orders there is no query and no update, and the result stays empty.
            if (orders.ItemsCount > 0)
            {
                foreach (INamedList row in DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERSCONTENT,
                    condition,
                    null))
                {
                    try
                    {
                        // The field holds distributor order ids joined by '|', for example
                        // "id1|id2", or null when no distributor order uses the row.
                        string amountDistributorsOrders = row.GetValue(
                            Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS, typeof(string),
                            string.Empty) as string;
                        if (string.IsNullOrEmpty(amountDistributorsOrders))
                        {
                            amountDistributorsOrders = string.Empty;
                        }
                        List<Guid> distributorsOrdersIds =
                            new List<Guid>();
                        // RemoveEmptyEntries lets a leading or doubled '|' pass, so "|id1" yields
                        // one id. A piece that is not a Guid makes the Guid constructor throw, and
                        // the catch below logs and skips the whole row.
                        foreach (string distributorsOrder in amountDistributorsOrders.Split(
                            new char[]
                                {
                                    '|'
                                },
                            StringSplitOptions.RemoveEmptyEntries))
                        {
                            distributorsOrdersIds.Add(new Guid(distributorsOrder));
                        }
                        object product = row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID);
                        // A row without a product is keyed by Guid.Empty.
                        Guid productId = (product is DBNull) ? Guid.Empty : (Guid)product;
                        Guid clientOrderId = (Guid)row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID);
                        Dictionary<Guid, ClientOrderContentProductInfo> contents =
                            new Dictionary<Guid, ClientOrderContentProductInfo>();
                        // Rows arrive in no particular grouping. The per-order dictionary is
                        // created on the first row of an order and reused for that order's later
                        // rows.
                        if (clientOrdersContents.ContainsKey(clientOrderId))
                        {
                            contents = clientOrdersContents[clientOrderId];
                        }
                        else
                        {
                            clientOrdersContents.Add(clientOrderId, contents);
                        }
                        object frozenBasePrice = row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE);
                        object frozenCatalogPrice = row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE);
                        object frozenRetailPrice = row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE);
                        // A null frozen price becomes -1, so the double casts below do not fail on
                        // DBNull.
                        if (frozenBasePrice is DBNull)
                        {
                            frozenBasePrice = -1d;
                        }
                        if (frozenCatalogPrice is DBNull)
                        {
                            frozenCatalogPrice = -1d;
                        }
                        if (frozenRetailPrice is DBNull)
                        {
                            frozenRetailPrice = -1d;
                        }
                        object productAddDate = row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE);
                        // A null add date is passed on as DateTime.MinValue.
                        DateTime pad = DateTime.MinValue;
                        if (!(productAddDate is DBNull))
                        {
                            pad = (DateTime)productAddDate;
                        }
                        // A second row for the same product in one order is skipped and reported
                        // through failed; the first row is kept.
                        if (contents.ContainsKey(productId))
                        {
                            Assert.Fail();
                            failed = true;
                            continue;
                        }
                        contents.Add(
                            productId,
                            new ClientOrderContentProductInfo(
                                (int)row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY),
                                row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_COMMENT) as string,
                                (double)frozenBasePrice,
                                (double)frozenCatalogPrice,
                                (double)frozenRetailPrice,
                                row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME,
                                    typeof(string), string.Empty) as string,
                                row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE,
                                    typeof(string), string.Empty) as string,
                                row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME,
                                    typeof(string), string.Empty) as string,
                                row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE,
                                    typeof(string), string.Empty) as string,
                                distributorsOrdersIds.ToArray(),
                                pad));
                        clientOrdersContents[clientOrderId] = contents;
                    }
                    catch (Exception ex)
                    {
                        // Any failure on one row, such as a bad cast or a bad id in the
                        // distributor orders text, is logged, and the walk goes on with the next
                        // row.
                        LogError(ex.ToString());
                    }
                }
            }
            // Runs only when a distributor order id was given and at least one row was read. The
            // update targets every row matching condition, not only the rows that were read
            // without errors.
            if ((extractingDistributorOrderId != Guid.Empty) && (clientOrdersContents.Count > 0))
            {
                INamedList data = new NamedList();
                // Here condition also requires the field to be null, so the value written is the
                // id alone.
                if (notUsedByDistributorsOrdersOnly)
                {
                    data.AddValue(
                        Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                        new ConditionRightPartValue(
                            CompareType.Equal,
                            true,
                            extractingDistributorOrderId.ToString()));
                }
                else
                {
                    // Otherwise the id is appended to the stored value in the database expression
                    // itself, giving "old|new", which keeps the '|' format parsed above. A null
                    // value is taken as empty, giving "|new".
                    data.AddValue(
                        Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                        new TableFieldName(
                            Resources.PM_CLIENTORDERSCONTENT,
                            Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                            @", '') + '|" + extractingDistributorOrderId.ToString() + @"'", "isnull("));
                }
                // The stamp is written after the rows were read, so the product infos returned by
                // this call hold the distributor order ids from before it.
                DBMSChangeRecords(
                    Resources.PM_CLIENTORDERSCONTENT,
                    condition,
                    data);
            }
            // Collects each product id once across all orders, including Guid.Empty for rows
            // without a product, so that a single catalog lookup is enough.
            List<Guid> catalogProductsIds = new List<Guid>();
            foreach (Guid clientOrderId in clientOrdersContents.Keys)
            {
                foreach (Guid catalogProductId in clientOrdersContents[clientOrderId].Keys)
                {
                    if (!catalogProductsIds.Contains(catalogProductId))
                    {
                        catalogProductsIds.Add(catalogProductId);
                    }
                }
            }
            // Products missing from this dictionary are rebuilt from the frozen row data below.
            Dictionary<Guid, CatalogProduct> catalogProducts = GetCatalogProducts(catalogProductsIds);
            INamedHierarchy<PointOfSale> allPointsOfSales = GetAllPointsOfSales(false);
            // Iterates the input orders rather than the rows read, so every requested order gets
            // an entry. An order with no readable rows gets empty lists and a price of 0.
            foreach (Guid clientOrderId in orders.Ids)
            {
                ClientOrder clientOrder = orders[clientOrderId];
                double clientOrderPrice = 0;
                List<CatalogProduct> products = new List<CatalogProduct>();
                List<double> basePrices = new List<double>();
                List<double> catalogPrices = new List<double>();
                List<double> retailPrices = new List<double>();
                if (clientOrdersContents.ContainsKey(clientOrderId))
                {
                    Dictionary<Guid, ClientOrderContentProductInfo> contents =
                        clientOrdersContents[clientOrderId];
                    foreach (Guid productId in contents.Keys)
                    {
                        CatalogProduct catalogProduct =
                            catalogProducts.ContainsKey(productId) ? catalogProducts[productId] : null;
                        ClientOrderContentProductInfo row = contents[productId];
                        double basePrice = row.BasePrice;
                        double catalogPrice = row.CatalogPrice;
                        double retailPrice = row.RetailPrice;
                        // With no catalog product, one is built under the undefined brand from the
                        // frozen names, article and prices. The frozen retail price is used for
                        // every point of sale.
                        if (catalogProduct == null)
                        {
                            Dictionary<Guid, double> retailInShowcasesPrices =
                                new Dictionary<Guid, double>();
                            foreach (PointOfSale pointOfSale in allPointsOfSales)
                            {
                                retailInShowcasesPrices.Add(
                                    pointOfSale.Id,
                                    retailPrice);
                            }
                            catalogProduct = new CatalogProduct(
                                productId,
                                undefinedBrendId,
                                row.Name,
                                row.Article,
                                row.ParentName,
                                row.ParentArticle,
                                basePrice,
                                catalogPrice,
                                retailInShowcasesPrices);
                        }
                        else
                        {
                            // The clone leaves the object returned by GetCatalogProducts unchanged
                            // while its name and article are overwritten with the frozen values.
                            // Empty frozen values keep the catalog ones.
                            catalogProduct = catalogProduct.Clone();
                            string newName = row.Name;
                            if (!string.IsNullOrEmpty(newName))
                            {
                                catalogProduct.SetName(newName);
                            }
                            string newArticle = row.Article;
                            if (!string.IsNullOrEmpty(newArticle))
                            {
                                catalogProduct.Article = newArticle;
                            }
                        }
                        // The row info travels with the product in Tag, so consumers can reach the
                        // quantity, comment and distributor order ids.
                        catalogProduct.Tag = row;
                        // The four lists are filled in step, so index i in each list refers to the
                        // same content row.
                        basePrices.Add(basePrice);
                        catalogPrices.Add(catalogPrice);
                        retailPrices.Add(retailPrice);
                        products.Add(catalogProduct);
                        // The order total is the sum of frozen retail price times Stock. For
                        // example, rows at 10.5 × 3 and 2 × 4 give 39.5.
                        clientOrderPrice += retailPrice * row.Stock;
                    }
                }
                result.Add(
                    clientOrderId,
                    new ClientOrderContent(
                        this,
                        products,
                        basePrices,
                        catalogPrices,
                        retailPrices,
                        clientOrder,
                        clientOrderPrice));
            } //for (all input orders headers)
            return result;
        }

        /// <summary>
        /// Wraps the single order in a one-item hierarchy and returns its entry from the dictionary
        /// result. The lookup by order.Id relies on every input order getting an entry.
        /// </summary>
        public ClientOrderContent GetClientOrderContents(ClientOrder order,
            Guid undefinedBrendId, out bool failed)
        {
            return GetClientOrderContents(new Hierarchy<ClientOrder>()
                {
                    order
                },
                undefinedBrendId,
                out failed)[order.Id];
        }

        #endregion

        /// <summary>
        /// Returns the first cancellation of the given client order, or null when none exists.
        /// </summary>
        public Cancellation GetCancellationByClientOrder(Guid orderId)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID, orderId);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CANCELLATIONS,
                    condition,
                    null)
                .Select(row => this.BuildCancellation(row))
                .FirstOrDefault();
        }

        /// <summary>
        /// Matches on the cancellation's own id; returns null when it is not found.
        /// </summary>
        public Cancellation GetCancellation(Guid id)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_FIELDS_ID, id);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CANCELLATIONS,
                    condition,
                    null)
                .Select(row => this.BuildCancellation(row))
                .FirstOrDefault();
        }

        public DistributorOrder GetDistributorOrder(Guid id)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_FIELDS_ID, id);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_DISTRIBUTORORDERS,
                    condition,
                    null)
                .Select(row => this.BuildDistributorOrder(row))
                .FirstOrDefault();
        }

        /// <summary>
        /// Finds the distributor order whose content block has the given id. This is the same id
        /// that links rows in PM_DISTRIBUTORSORDERSCONTENTS to the order, as the deletion below
        /// shows.
        /// </summary>
        private DistributorOrder GetDistributorOrderByContentId(Guid contentId)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID, contentId);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_DISTRIBUTORORDERS,
                    condition,
                    null)
                .Select(row => this.BuildDistributorOrder(row))
                .FirstOrDefault();
        }

        /// <summary>
        /// Keys the result by each row's id; ToDictionary throws if two rows share an id.
        /// </summary>
        public Dictionary<Guid, ClientOrder> GetClientOrders(Guid clientId)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, clientId);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    null)
                .ToDictionary(clientOrderInfo => (Guid)clientOrderInfo.GetValue(Resources.PM_FIELDS_ID),
                    clientOrderInfo => this.BuildClientOrder(clientOrderInfo));
        }

        public Dictionary<Guid, ClientOrder> GetClientOrders(List<Guid> ids)
        {
            Dictionary<Guid, ClientOrder> result = new Dictionary<Guid, ClientOrder>();
            // A null list means no filter and loads every client order. An empty list returns an
            // empty dictionary without querying.
            if ((ids == null) || (ids.Count > 0))
            {
                NamedValuesArray condition = new NamedValuesArray();
                if (ids != null)
                {
                    condition.AddValue(Resources.PM_FIELDS_ID, ids.ToArray());
                }
                foreach (INamedList order in DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    null))
                {
                    result.Add((Guid)order.GetValue(Resources.PM_FIELDS_ID), this.BuildClientOrder(order));
                }
            }
            return result;
        }

        public ClientOrder GetClientOrder(Guid id)
        {
            Dictionary<Guid, ClientOrder> clientOrders = GetClientOrders(
                new List<Guid>(new Guid[]
                    {
                        id
                    }));
            // An empty result means the id does not exist; otherwise the single entry is keyed by
            // that id.
            return (clientOrders.Count == 0) ? null : clientOrders[id];
        }

        /// <summary>
        /// Only the code is filtered in the database. The date is then compared by calendar day, so
        /// the time of day on either side is ignored.
        /// </summary>
        public DistributorOrder GetDistributorOrder(DateTime date, string code)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_CODE, code);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_DISTRIBUTORORDERS,
                    condition,
                    null)
                .Select(row => this.BuildDistributorOrder(row))
                .FirstOrDefault(distributorOrder =>
                    distributorOrder.Date.Month == date.Month &&
                    distributorOrder.Date.Year == date.Year &&
                    distributorOrder.Date.Day == date.Day);
        }

        /// <summary>
        /// The flag picks which number field to match: the showcase internal number or the order
        /// number.
        /// </summary>
        public ClientOrder GetClientOrder(int number, bool isShowcaseInternalNumber)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(isShowcaseInternalNumber
                ? Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER
                : Resources.PM_CLIENTORDERS_FIELDS_NUMBER, number);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    null)
                .Select(row => this.BuildClientOrder(row))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the first order with the given point of sale number, or null.
        /// </summary>
        public ClientOrder GetClientOrderViaPointOfSale(int pointOfSaleNumber)
        {
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER, pointOfSaleNumber);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    null)
                .Select(row => this.BuildClientOrder(row))
                .FirstOrDefault();
        }

        public ClientOrder GetLastClientOrder()
        {
            // The subquery selects the maximum order date, and the In comparison keeps rows whose
            // date equals it. If several orders share that date, the first one walked is returned.
            WalkRecordsInfo subQuery = new WalkRecordsInfo(
                Resources.PM_CLIENTORDERS,
                null,
                new List<string>(new string[]
                    {
                        Resources.PM_CLIENTORDERS_FIELDS_DATE
                    }),
                CompareType.In,
                AggregateFunction.Max);
            NamedValuesArray condition = new NamedValuesArray();
            condition.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DATE, subQuery);
            return DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    null)
                .Select(row => this.BuildClientOrder(row))
                .FirstOrDefault();
        }

        public int GetMaxDistributorOrderCodeNumber()
        {
            int maxNumber = 0;
            foreach (DistributorOrder distributorOrder in 
                GetDistributorOrders(Constants.NullDate, Constants.NullDate))
            {
                int number = -1;
                // Codes are parsed with the current culture, and non-numeric or non-positive codes
                // are skipped. For codes "7", "12", "A3" and "-5" the result is 12; with no
                // numeric code it is 0.
                if ((int.TryParse(
                        distributorOrder.Code,
                        System.Globalization.NumberStyles.Integer,
                        System.Globalization.CultureInfo.CurrentCulture,
                        out number)) &&
                    (number > 0) &&
                    (number > maxNumber))
                {
                    maxNumber = number;
                }
            }
            return maxNumber;
        }

        /// <summary>
        /// Extracts last by number client order; null if orders do not exist
        /// </summary>
        public ClientOrder GetMaxClientOrder()
        {
            //client orders exist?
            object result = DBMSAggregateFunction(
                AggregateFunction.Max,
                Resources.PM_CLIENTORDERS,
                Resources.PM_CLIENTORDERS_FIELDS_NUMBER,
                null);
            // An empty table makes the aggregate return DBNull or null, which is mapped to 0. The
            // search below then matches only an order numbered 0, if one exists, and otherwise
            // returns null.
            int max = ((result is DBNull) || (result == null)) ? 0 : (int)result;
            NamedValuesArray searchConditions = new NamedValuesArray();
            searchConditions.AddValue(Resources.PM_CLIENTORDERS_FIELDS_NUMBER, max);
            ClientOrder clientOrder = null;
            // If several orders share the maximal number, the loop keeps the last row walked.
            foreach (INamedList row in DBMSWalkRecordsByKnownFields(
                Resources.PM_CLIENTORDERS,
                searchConditions,
                null))
            {
                clientOrder = this.BuildClientOrder(row);
            }
            return clientOrder;
        }

        public void DeleteClientOrder(ClientOrder order, bool commitToShowcase,
            INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            // Delegates with noCheck false, so the rights and state checks always run.
            this.DeleteClientOrder(order, false, commitToShowcase, allPointsOfSales);
        }

        public void DeleteClientOrder(ClientOrder order, bool noCheck,
            bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            // A null order throws PMClientOrderNotExistsException before any check or storefront
            // call.
            if (order == null)
            {
                throw new PMClientOrderNotExistsException(null);
            }
            // noCheck skips both the administrator check and the rule that only proposed orders
            // may be deleted.
            if (!noCheck)
            {
                CheckCurrentUserRights(UserGroups.Administrator);
                if (order.State != ClientOrderStates.Proposed)
                {
                    throw new PMClientOrderDeleteApprovedException(order.Date, order.Number, null);
                }
            }
            NamedValuesArray searchParameters = new NamedValuesArray();
            searchParameters.AddValue(Resources.PM_FIELDS_ID, order.Id);
            List<WebResponseException> exceptions = null;
            // Phone orders are sent to the storefront only when their client has an e-mail. Orders
            // via a point of sale are sent without that condition, and other kinds are not sent.
            if (commitToShowcase)
            {
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        //only when a client with an e-mail is selected
                        if (order.ClientId != Guid.Empty)
                        {
                            Client client = GetClient(order.ClientId, allPointsOfSales);
                            if ((client != null) && !string.IsNullOrEmpty(client.EMail))
                            {
                                CommitToShowcase(CommitKinds.ClientOrderDelete, order.Id, out exceptions, true);
                            }
                        }
                        break;
                    case ClientOrderKind.ViaPointOfSale:
                        CommitToShowcase(CommitKinds.ClientOrderDelete, order.Id, out exceptions, true);
                        break;
                }
            }
            // The local record is deleted even when the storefront reported errors. Those errors
            // are raised only afterwards, bundled into one exception.
            DBMSDeleteRecords(Resources.PM_CLIENTORDERS, searchParameters);
            if ((exceptions != null) && (exceptions.Count > 0))
            {
                throw new WebResponseMultipleException(exceptions.ToArray());
            }
        }

        public void DeleteDistributorOrder(DistributorOrder order)
        {
            // Runs with the checks and with the full cleanup of contents and of client order
            // references.
            this.DeleteDistributorOrder(order, false, false);
        }

        public void DeleteDistributorOrder(DistributorOrder order, bool noCheck, bool oldVersion)
        {
            if (order == null)
            {
                throw new PMDistributorOrderNotExistsException(null);
            }
            if (!noCheck)
            {
                CheckCurrentUserRights(UserGroups.Administrator);
                // An approved distributor order cannot be deleted unless noCheck is set.
                if (order.Approved)
                {
                    throw new PMDistributorOrderDeleteApprovedException(order.Date, order.Code, null);
                }
            }
            NamedValuesArray searchParameters = new NamedValuesArray();
            searchParameters.AddValue(Resources.PM_FIELDS_ID, order.Id);
            DBMSDeleteRecords(Resources.PM_DISTRIBUTORORDERS, searchParameters);
            // With oldVersion only the header row is removed. Its contents and the references in
            // client order contents are left as they are.
            if (oldVersion)
            {
                return;
            }
            searchParameters = new NamedValuesArray();
            // Contents rows are matched by the order's ContentId, not by its own id.
            searchParameters.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, order.ContentId);
            DBMSDeleteRecords(Resources.PM_DISTRIBUTORSORDERSCONTENTS, searchParameters);
            //now delete used distributors order ids from client orders contents
            searchParameters = new NamedValuesArray();
            string distributorOrderIdTemplate = order.Id.ToString();
            // Client order contents that reference the order are found by a LIKE on its id text
            // anywhere in the '|'-separated list.
            searchParameters.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                new ConditionRightPartValue(CompareType.Like, string.Format("%{0}%", distributorOrderIdTemplate)));
            // Each pass reads one matching row, removes the id from it and writes it back. The
            // rewritten row no longer contains the id and drops out of the next query, so the loop
            // ends once no row matches.
            while (true)
            {
                INamedList clientOrderContentInfo = null; 
                foreach (INamedList row in DBMSWalkRecordsByKnownFields(
                    Resources.PM_CLIENTORDERSCONTENT,
                    searchParameters,
                    new List<string>(new string[]
                        {
                            Resources.PM_FIELDS_ID,
                            Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS
                        })))
                {
                    clientOrderContentInfo = row;
                    break;
                }
                if (clientOrderContentInfo == null)
                {
                    break;
                }
                string distributorsOrders = clientOrderContentInfo
                    .GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS) as string;
                // Removing the id and trimming '|' at the ends turns "A|X" into "A" and "X|B" into
                // "B".
                distributorsOrders = distributorsOrders.Replace(distributorOrderIdTemplate, string.Empty).Trim(
                    new char[]
                        {
                            '|'
                        });
                NamedValuesArray condition = new NamedValuesArray();
                condition.AddValue(Resources.PM_FIELDS_ID,
                    clientOrderContentInfo.GetValue(Resources.PM_FIELDS_ID));
                INamedList data = new NamedList();
                // A list left empty is stored as null, the state that content loading treats as
                // unused by any distributor order.
                if (!string.IsNullOrEmpty(distributorsOrders))
                {
                    data.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                        new ConditionRightPartValue(CompareType.Equal, true, distributorsOrders));
                }
                else
                {
                    data.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                        DBNull.Value);
                }
                DBMSChangeRecords(
                    Resources.PM_CLIENTORDERSCONTENT,
                    condition,
                    data);
            }
        } //public void DeleteDistributorOrder(DistributorOrder order)

        public void DeleteCancellation(Cancellation cancellation)
        {
            if (cancellation == null)
            {
                throw new PMCancellationNotExistsException(null);
            }
            NamedValuesArray condition = new NamedValuesArray();
            // The client order is matched by the cancellation's OrderId, while the cancellation
            // itself is deleted below by its own Id.
            condition.AddValue(Resources.PM_FIELDS_ID, cancellation.OrderId);
            // Resetting the order and removing the cancellation run in one named transaction, so a
            // failure in either step cancels both.
            DBMSStartTransaction("CANCELLATIONDELETE");
            try
            {
                INamedList data = new NamedList();
                // The order goes back to Proposed, and its approve date is set to the current
                // local time.
                data.AddValue(Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE, DateTime.Now);
                data.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATE, (byte) ClientOrderStates.Proposed);
                DBMSChangeRecords(
                    Resources.PM_CLIENTORDERS,
                    condition,
                    data);
                condition = new NamedValuesArray();
                condition.AddValue(Resources.PM_FIELDS_ID, cancellation.Id);
                DBMSDeleteRecords(Resources.PM_CANCELLATIONS, condition);
            }
            catch (Exception e)
            {
                // On failure all transactions are cancelled and the exception is rethrown, so
                // DBMSEndTransaction is reached only on success.
                DBMSCancelAllTransactions("CANCELLATIONDELETE");
                throw e;
            }
            DBMSEndTransaction("CANCELLATIONDELETE");
        }

        public Dictionary<int, string> ReadShowcasePaymentKinds()
        {
            // The result is cached after the first call that completes and never refreshed here.
            // When no storefront exists, an empty dictionary is cached.
            if (_cachedPaymentKinds != null)
            {
                return _cachedPaymentKinds;
            }
            Dictionary<int, string> paymentKinds = new Dictionary<int, string>();
            Showcase showcase = GetShowcase();
            if (showcase != null)
            {
                // Every reply to the shopinfo request must carry payment_types. Otherwise
                // PMShowcaseWrongStateException is thrown and nothing is cached.
                foreach (INamedList shopReply in 
                    showcase.SendRequest(RequestKind.Get, "shopinfo", null))
                {
                    if (!shopReply.IsElementExists("payment_types"))
                    {
                        throw new PMShowcaseWrongStateException(showcase.Host, string.Empty, null);
                    }
                    foreach (INamedList paymentKind in 
                        shopReply.GetValue("payment_types") as List<INamedList>)
                    {
                        //payment kind id
                        int id = -1;
                        // Ids are parsed with the invariant culture. When parsing fails, TryParse
                        // sets id to 0 rather than leaving -1, so if execution continues past the
                        // assertion the entry is stored under key 0.
                        if (!int.TryParse(
                                paymentKind.GetValue("id") as string,
                                System.Globalization.NumberStyles.Integer,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out id))
                        {
                            Assert.Fail();
                        }
                        //name
                        if (!paymentKind.IsElementExists("title"))
                        {
                            throw new PMShowcaseWrongStateException(showcase.Host, string.Empty, null);
                        }
                        string name = paymentKind.GetValue("title") as string;
                        // A title that is present but empty is flagged by the assertion and, like
                        // null, stored as an empty string.
                        Assert.FailIf(string.IsNullOrEmpty(name));
                        if (name == null)
                        {
                            name = string.Empty;
                        }
                        // When an id repeats, within one reply or across replies, the first title
                        // is kept.
                        if (!paymentKinds.ContainsKey(id))
                        {
                            paymentKinds.Add(id, name);
                        }
                    }
                }
            }
            // The cache is set only here, so a call that throws leaves it unset and the next call
            // queries the storefront again.
            return _cachedPaymentKinds = paymentKinds;
        }
    } //public class Project : TransactSQLProvider
} //namespace PriceMatcher.Core
