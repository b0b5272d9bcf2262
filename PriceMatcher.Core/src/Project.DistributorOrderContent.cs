/*
 * Stores and recalculates distributor order contents, the per-distributor rows taken from client
 * orders. SaveDistributorOrderContent polls checkLockClientOrders until it returns false. In one
 * transaction it then replaces an order's content under a fresh content id, and it can mark
 * matching unpurchased rows in other contents as purchased hangs. ProcessHangedOrderRows scans
 * earlier distributor orders for rows still tied to active client orders and compares their stock
 * with what each client order now holds. It then fills a caller's dictionary with the rows to
 * carry forward, adding or shrinking rows for the difference. Hung rows whose product has left the
 * client order are flagged through UpdateDeletedFromClientOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

using System.Globalization;
using System.Data;

using System.Threading;

namespace PriceMatcher.Core
{
    public partial class Project
    {
        /// <summary>
        /// Returns the new content id that the order now points to. Old rows are never edited: the
        /// previous content is deleted and every row in content is written again under the new id.
        /// </summary>
        public Guid SaveDistributorOrderContent(DistributorOrder order, Dictionary<string, List<DistributorOrderRow>> content, List<KeyValuePair<Guid, Guid>> purchasedHangs)
        {
            Guid contentId = Guid.NewGuid();
            bool locked;
            // Polls every 30 seconds and leaves only when checkLockClientOrders returns false, so
            // locked is always false once the loop ends.
            while (locked = checkLockClientOrders())
            {
                Trace.Message("DISTRIBUTOR ORDER SAVING LOCKED. SLEEPING...");
                Thread.Sleep(30000);
            }
            DBMSStartTransaction("SAVEDISTRIBUTORORDERCONTENT");
            try
            {
                var values = new NamedValuesArray();
                // An empty ContentId means the order has no stored content yet, so there is
                // nothing to delete.
                if (order.ContentId != Guid.Empty)
                {
                    values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, order.ContentId);
                    DBMSDeleteRecords(Resources.PM_DISTRIBUTORSORDERSCONTENTS, values);
                }
                // Repoints the distributor order at the new content id before the rows are
                // written, inside the same transaction.
                values = new NamedValuesArray();
                values.AddValue(Resources.PM_FIELDS_ID, order.Id);
                var changes = new NamedList();
                changes.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID, contentId);
                DBMSChangeRecords(Resources.PM_DISTRIBUTORORDERS, values, changes);
                // Keys are distributor names. Each key is stored in DISTRIBUTORREAL, separate from
                // the row's own Distributor value, and the two can differ.
                foreach (var distributor in content.Keys)
                {
                    var rows = content[distributor];
                    for (int i = 0; i < rows.Count; i++)
                    {
                        var row = rows[i];
                        string leastPrices = string.Empty;
                        string leastDealers = string.Empty;
                        // Each value gets a trailing "|||", and prices use the invariant culture
                        // so the decimal point is always '.'; for example 12.5 and 7 become
                        // "12.5|||7|||". An empty list gives an empty string.
                        foreach (var item in row.LeastMinimumsPrices)
                        {
                            leastPrices += item.ToString(CultureInfo.InvariantCulture) + "|||";
                        }
                        foreach (var item in row.LeastMinimumsDealers)
                        {
                            leastDealers += item + "|||";
                        }
                        changes = new NamedList();
                        changes.AddValue(Resources.PM_FIELDS_ID, Guid.NewGuid());
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, contentId);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, row.Name));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICE, row.BasePrice);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICECURRENCY, (byte)row.BasePriceCurrency);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICE, row.CatalogPrice);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICECURRENCY, (byte)row.CatalogPriceCurrency);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_STOCK, row.Stock);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERNUMBER, new ConditionRightPartValue(CompareType.Equal, true, row.ClientOrderNumber));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, row.ClientOrderId);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, row.Comment));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CHEAPDISTRIBUTORSRECORDSCOMMENTSUFFIX, new ConditionRightPartValue(CompareType.Equal, true, row.CheapDistributorsRecordsCommentSuffix));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE, row.HangDate);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSPRICES, new ConditionRightPartValue(CompareType.Equal, true, leastPrices));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSDEALERS, new ConditionRightPartValue(CompareType.Equal, true, leastDealers));
                        // Flags are stored as 1 or 0 and currencies as their byte value.
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN, row.Hidden?1:0);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, row.Purchase?1:0);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE, row.PurchasePrice);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICECURRENCY, (byte)row.PurchasePriceCurrency);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR, new ConditionRightPartValue(CompareType.Equal, true, row.Distributor));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID, row.Distributor_id);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, row.ProductId);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL, new ConditionRightPartValue(CompareType.Equal, true, distributor));
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUND, row.Refund);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUNDDATE, row.RefundDate);
                        changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER, row.DeletedFromClientOrder);
                        DBMSAddRow(Resources.PM_DISTRIBUTORSORDERSCONTENTS, changes);
                    }
                }
                // Each pair is (client order id, product id), and it names rows already bought
                // through this distributor order.
                if (purchasedHangs != null)
                {
                    // This marker text, together with Purchase = 1 and PurchasePrice = -1, is the
                    // pattern that ProcessHangedOrderRows skips as a purchased hang.
                    string pstfx = HangPurchasedText + order.CodeAsText;
                    foreach (var item in purchasedHangs)
                    {
                        Guid rowClientOrder = item.Key;
                        Guid rowProductId = item.Value;

                        // selecting rows of other contents, grouped by content id
                        values = new NamedValuesArray();
                        // Finds rows for the same client order and product in every content except
                        // the one just written.
                        values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, new ConditionRightPartValue(CompareType.NotEqual, contentId));
                        values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, rowClientOrder);
                        values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, rowProductId);
                        var records = DBMSWalkRecordsByKnownFields(Resources.PM_DISTRIBUTORSORDERSCONTENTS, values, null);
                        // Groups the found rows by the content they belong to. The rows themselves
                        // only drive how many times each content's update runs.
                        Dictionary<Guid, List<DistributorOrderRow>> records2 = new Dictionary<Guid, List<DistributorOrderRow>>();
                        foreach (INamedList row in records)
                        {
                            Guid contentIdForUpdate = (Guid)row.GetValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID);
                            if (!records2.ContainsKey(contentIdForUpdate))
                            {
                                records2.Add(contentIdForUpdate, new List<DistributorOrderRow>());
                            }
                            List<DistributorOrderRow> listToUpdate = records2[contentIdForUpdate];
                            listToUpdate.Add(BuildDistributorOrderRow(row));
                            records2[contentIdForUpdate] = listToUpdate;
                        }
                        foreach (Guid linearContentId in records2.Keys)
                        {
                            foreach (var lineartarget in records2[linearContentId])
                            {
                                // Matches only rows with Purchase = 0, so rows already purchased
                                // keep their price and distributor text.
                                values = new NamedValuesArray();
                                values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, linearContentId);
                                values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, rowClientOrder);
                                values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, 0);
                                values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, rowProductId);

                                changes = new NamedList();
                                changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, 1);
                                changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE, -1);
                                changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR, new ConditionRightPartValue(CompareType.Equal, true, pstfx));
                                DBMSChangeRecords(Resources.PM_DISTRIBUTORSORDERSCONTENTS, values, changes);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("SAVEDISTRIBUTORORDERCONTENT");
                throw ex;
            }
            DBMSEndTransaction("SAVEDISTRIBUTORORDERCONTENT");
            // Since locked is false here, unlockClientOrders runs on every normal return. An
            // exception rethrown above skips it.
            if (!locked)
            {
                unlockClientOrders();
            }
            return contentId;
        }


        /// <summary>
        /// Rows come from distributor orders dated up to the end of yesterday, excluding
        /// creatingDistributorOrder, and only for client orders that are Confirmed, Payed or
        /// Processing. When toAddHangedRows is not null it is filled in place, keyed by
        /// distributor, with the rows to carry into a new order. Hung rows whose product is gone
        /// from the client order are flagged in every case.
        /// </summary>
        public void ProcessHangedOrderRows(DistributorOrder creatingDistributorOrder, ref Dictionary<string, List<DistributorOrderRow>> toAddHangedRows)
        {
            // list of client orders - handling
            // selecting orders, contentes, select content - if hanged row missed in orders order contets
            System.DateTime endHangingDate = DateTime.Now;
            endHangingDate = endHangingDate.AddDays(-1);
            // Gives the last second of yesterday; run on the 10th at 14:00, it yields 23:59:59 on
            // the 9th.
            endHangingDate = new DateTime(endHangingDate.Year, endHangingDate.Month, endHangingDate.Day, 23, 59, 59);

            var updatedOrdersRows = new HashSet<UniqueDistributorOrderRow>();
            Guid undefinedBrand = GetUndefinedBrend().Id;
            var clientOrdersCache = new Dictionary<Guid, ClientOrder>();
            var contentsCache = new Dictionary<Guid, ClientOrderContent>();

            var aggregatedDifference = new Dictionary<UniqueDistributorOrderRow, KeyValuePair<int, int>>();

            var newChangedOrders = new Dictionary<string, List<DistributorOrderRow>>();

            var allDO = GetDistributorOrders(Constants.NullDate, endHangingDate);
            if (creatingDistributorOrder != null)
            {
                // Keeps the order being built out of its own hang calculation.
                allDO.DeleteById(creatingDistributorOrder.Id);
            }
            var maxDate = DateTime.MinValue;

            // maxDate is the latest distributor order date in the range. Rows already hung are
            // only carried from an order on that date, so the same hang is not picked up from
            // every older order.
            foreach (DistributorOrder item in allDO)
            {
                if (item.Date > maxDate)
                {
                    maxDate = item.Date;
                }
            }
            foreach (DistributorOrder doitem in allDO)
            {
                var content = LoadDistributorOrderContent(doitem, false, true);

                foreach (var dis in content.Keys)
                {
                    foreach (DistributorOrderRow oldRow in content[dis])
                    {
                        // selecting row
                        ClientOrder order = null;

                        // Client orders are cached by id. An id that GetClientOrder cannot find
                        // skips the row and is not cached, so it is looked up again for the next
                        // row that uses it.
                        if (clientOrdersCache.ContainsKey(oldRow.ClientOrderId))
                        {
                            order = clientOrdersCache[oldRow.ClientOrderId];
                        }
                        else
                        {
                            order = GetClientOrder(oldRow.ClientOrderId);
                            if (order == null)
                            {
                                continue;
                            }
                            clientOrdersCache.Add(oldRow.ClientOrderId, order);
                            bool fuzzy;
                            GetClientOrderContents(new Hierarchy<ClientOrder>() { order }, undefinedBrand, out fuzzy, Id, false);
                        }
                        // Rows tied to client orders in any other status are ignored.
                        if (order.Status == ClientOrderStatus.Confirmed || order.Status == ClientOrderStatus.Payed || order.Status == ClientOrderStatus.Processing)
                        {
                            // A hung row is expected never to be purchased.
                            if (oldRow.HangDate != Constants.NullDate)
                            {
                                Assert.FailIf(oldRow.Purchase);
                                if (!maxDate.Equals(doitem.Date))
                                {
                                    continue;
                                }
                            }
                            // Rows stamped by SaveDistributorOrderContent's purchasedHangs update
                            // are left out of the stock comparison.
                            if (oldRow.Purchase && 
                                oldRow.Distributor.StartsWith(HangPurchasedText) &&
                                (oldRow.PurchasePrice < 0))
                            {
                                // skip, this is change to calculations
                            }
                            else
                            {
                                ClientOrderContent content1 = null;
                                bool fuzzy1;
                                // Client order contents are cached by order id, so each content is
                                // loaded once for all rows that point to it.
                                if (contentsCache.ContainsKey(order.Id))
                                {
                                    content1 = contentsCache[order.Id];
                                }
                                else
                                {
                                    content1 = GetClientOrderContents(order, undefinedBrand, out fuzzy1);
                                    contentsCache[order.Id] = content1;
                                }

                                // Null when the product is no longer part of the client order.
                                var content1product = content1.Products.FirstOrDefault(p => p.Id == oldRow.ProductId);

                                // updating list of updated orders
                                var uniqued = new UniqueDistributorOrderRow()
                                {
                                    ClientOrderId = oldRow.ClientOrderId,
                                    ContentId = doitem.ContentId,
                                    ProductId = oldRow.ProductId
                                };

                                // A hung row whose product has left the client order is queued to
                                // be flagged DeletedFromClientOrder in its own content, and it is
                                // not carried forward.
                                if (oldRow.HangDate != Constants.NullDate)
                                {
                                    if ((oldRow.ProductId != Guid.Empty) && (content1product == null))
                                    {
                                        updatedOrdersRows.Add(uniqued);
                                        continue;
                                    }
                                }
                                // With no target dictionary, only the deleted-product flagging
                                // above has any effect.
                                if (toAddHangedRows != null)
                                {
                                    var ccopi = (content1product != null) ? content1product.Tag as ClientOrderContentProductInfo : null;
                                    // The stock comparison is recorded only when Assert.FailIf
                                    // returns true here.
                                    if (Assert.FailIf(ccopi == null))
                                    {
                                        int oldStock = ccopi.Stock;
                                        // A negative ordered stock counts as zero.
                                        if (oldStock < 0)
                                        {
                                            oldStock = 0;
                                        }
                                        int newStock = oldRow.Stock;
                                        // Clearing ContentId makes the aggregate key cover one
                                        // client order and product across all distributor orders.
                                        uniqued.ContentId = Guid.Empty;
                                        if (!aggregatedDifference.ContainsKey(uniqued))
                                        {
                                            // Key is the stock the client order now asks for;
                                            // Value sums the stock of the scanned rows. For
                                            // example, an order for 5 with rows of 2 and 1 in two
                                            // distributor orders gives (5, 3).
                                            aggregatedDifference.Add(uniqued, new KeyValuePair<int, int>(oldStock, newStock));
                                        }
                                        else
                                        {
                                            // aggregate
                                            aggregatedDifference[uniqued] = new KeyValuePair<int, int>(oldStock, aggregatedDifference[uniqued].Value + newStock);
                                        }
                                    }

                                    var cloned = oldRow.Clone();

                                    // A row that is not yet hung takes its distributor order's
                                    // date as its hang date. Rows already hung keep their first
                                    // hang date.
                                    if (oldRow.HangDate == Constants.NullDate)
                                    {
                                        cloned.HangDate = doitem.Date;
                                    }
                                    cloned.Hidden = false;

                                    if (newChangedOrders.ContainsKey(dis))
                                    {
                                        newChangedOrders[dis].Add(cloned);
                                    }
                                    else
                                    {
                                        newChangedOrders.Add(dis, new List<DistributorOrderRow>() { cloned });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Second pass: each (client order, product) key is settled once against its aggregate.
            // Rows for a key that is already settled are carried forward as they are.
            if (toAddHangedRows != null)
            {
                var handledUnique = new List<UniqueDistributorOrderRow>();
                foreach (var distributor in newChangedOrders.Keys)
                {
                    var orders = newChangedOrders[distributor];
                    for (int j = 0; j < orders.Count; j++)
                    {
                        var order = orders[j];
                        bool originalWasPurchase = order.Purchase;

                        var unique = new UniqueDistributorOrderRow()
                        {
                            ClientOrderId = order.ClientOrderId,
                            ContentId = Guid.Empty,
                            ProductId = order.ProductId
                        };
                        if (!handledUnique.Contains(unique))
                        {
                            // With no aggregate for the key, the row is dropped and not carried
                            // forward.
                            if (!aggregatedDifference.ContainsKey(unique))
                            {
                                continue;
                            }
                            var diff = aggregatedDifference[unique];
                            int stockdiff = diff.Key - diff.Value;

                            // The client order now wants more than the rows hold, so a new unhung,
                            // unpurchased row carries the difference. With (5, 3) it gets stock 2,
                            // and the current row is still carried below.
                            if (diff.Key > diff.Value)
                            {
                                //добавляем разницу
                                var added = order.Clone();
                                added.HangDate = Constants.NullDate;
                                added.Hidden = false;
                                added.Stock = stockdiff;
                                added.Purchase = false;
                                // -1 and Currency.None mark the new row as not yet priced.
                                added.PurchasePrice = -1;
                                added.PurchasePriceCurrency = Currency.None;
                                if (toAddHangedRows.ContainsKey(distributor))
                                {
                                    toAddHangedRows[distributor].Add(added);
                                }
                                else
                                {
                                    toAddHangedRows.Add(distributor, new List<DistributorOrderRow>() { added });
                                }
                            }
                            else if (diff.Key < diff.Value)
                            {
                                // Purchased rows are not reduced. Because the key is not marked
                                // handled, the next row for the same key takes the reduction.
                                if (originalWasPurchase)
                                {
                                    continue;
                                }
                                // отменить зависания для каждой анулированной строки, пока не дойдем до конца величины stockdiff
                                stockdiff = -stockdiff;
                                if (order.Stock >= stockdiff)
                                {
                                    order.Stock = order.Stock - stockdiff;
                                }
                                else
                                {
                                    // The part of the excess this row covers is taken off the
                                    // aggregate, so the next row for the key only absorbs the
                                    // rest.
                                    aggregatedDifference[unique] = new KeyValuePair<int, int>(diff.Key, diff.Value - order.Stock);
                                    order.Stock = 0;
                                    continue;
                                }
                            }
                            // Equal amounts fall straight through to here, and the row is carried
                            // unchanged.
                            handledUnique.Add(unique);
                        }
                        // Purchased rows and rows reduced to zero are never carried into the new
                        // order.
                        if ((!originalWasPurchase) &&
                            (order.Stock != 0))
                        {
                            if (toAddHangedRows.ContainsKey(distributor))
                            {
                                toAddHangedRows[distributor].Add(order);
                            }
                            else
                            {
                                toAddHangedRows.Add(distributor, new List<DistributorOrderRow>() { order });
                            }
                        }
                    }
                }
            }

            // Runs even when toAddHangedRows is null, in its own transaction.
            UpdateDeletedFromClientOrder(updatedOrdersRows);
        }

        /// <summary>
        /// Sets DeletedFromClientOrder = 1 on every content row matching each key's content, client
        /// order and product. All changes share one transaction, so a failure on any key rolls back
        /// every key. An empty sequence still opens and ends the transaction.
        /// </summary>
        public void UpdateDeletedFromClientOrder(IEnumerable<UniqueDistributorOrderRow> updatedOrdersRow)
        {
            DBMSStartTransaction("UPDATEDELETEDFROMCLIENTORDER");
            try
            {
                foreach (var row in updatedOrdersRow)
                {
                    var values = new NamedValuesArray();
                    values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, row.ContentId);
                    values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, row.ClientOrderId);
                    values.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, row.ProductId);

                    var changes = new NamedList();
                    changes.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER, 1);
                    DBMSChangeRecords(Resources.PM_DISTRIBUTORSORDERSCONTENTS, values, changes);
                }
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("UPDATEDELETEDFROMCLIENTORDER");
                throw ex;
            }
            DBMSEndTransaction("UPDATEDELETEDFROMCLIENTORDER");
        }
    }
}
