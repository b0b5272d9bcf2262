/*
 * Keeps catalog products, brands, users and client orders in the database in step with each other
 * and with the showcase. Changes that touch several tables open a named transaction, cancel all
 * transactions if anything fails and rethrow, and end the transaction only on success. A catalog
 * rename saves the old product in the shared _cancelledActionKind and _cancelledActionData fields,
 * so it can be reverted when the showcase push times out. Client order search builds one set of
 * field conditions and loads the matching rows. It then filters them by query text and supplier
 * order contents, passes them through RollNewOrder and RefreshSelectedOrders, and only then yields
 * them. Client lookups and print forms reuse the same record walking and showcase request calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;
using System.Data.SqlClient;
using System.Data;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Работающий проект
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Public methods
        #region Catalog products

        /// <summary>
        /// Сохранить дополнительные очки и флаг использования дополнительных очков для каталогового продукта
        /// </summary>
        /// <param name="catalogRecord">Записи</param>
        /// <param name="extraUsed">Флаг использования дополнительных очков</param>
        /// <param name="extra">Дополнительные очки</param>
        public void SetCatalogProductExtra(CatalogProduct catalogRecord, bool extraUsed, int extra)
        {
            // The rights check runs before the transaction is opened, so a rejected caller never
            // leaves a transaction open.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The first key matches only the product's own row. It is replaced below by a key on
            // the parent article.
            NamedValuesArray by = new NamedValuesArray();
            by.AddValue(Resources.PM_FIELDS_ID, catalogRecord.Id);
            // Both the product and its child rows, matched by parent article, receive the same
            // extra values. Prices are recalculated inside the same transaction, so any failure
            // rolls back all three steps.
            DBMSStartTransaction("PRODUCTEXTRACHANGE");
            try
            {
                // One changes list is built here and reused unchanged for both updates, so the
                // product and its children get identical ExtraUsed and Extra values.
                INamedList changes = new NamedList();
                changes.AddValue(Resources.PM_PRODUCTS_FIELDS_EXTRAUSED, extraUsed);
                changes.AddValue(Resources.PM_PRODUCTS_FIELDS_EXTRA, extra);
                DBMSChangeRecords(Resources.PM_PRODUCTS, by, changes);

                by = new NamedValuesArray();
                by.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, catalogRecord.Article);
                // Rows whose parent article equals this product's article are its children. If
                // there are none, this update simply changes nothing.
                DBMSChangeRecords(Resources.PM_PRODUCTS, by, changes);

                // Both index dictionaries are built fresh on each call. DisabledDealer is combined
                // with IsCompetitor for the first set and with IsDistributor for the second, and
                // the brand method takes the same two sets from its caller instead.
                RecalculateCatalogPricesFromBasePrices(catalogRecord,
                                                       GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.
                                                                                                DisabledDealer |
                                                                                            SpecialDealerKinds.
                                                                                                IsCompetitor),
                                                       GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.
                                                                                                DisabledDealer |
                                                                                            SpecialDealerKinds.
                                                                                                IsDistributor));
            }
            catch (Exception catchedException)
            {
                // The original exception is rethrown after rollback. "throw catchedException"
                // resets its stack trace to this line.
                DBMSCancelAllTransactions("PRODUCTEXTRACHANGE");
                throw catchedException;
            }
            // This is reached only when none of the three steps threw. A failure has already
            // cancelled the transaction and left the method.
            DBMSEndTransaction("PRODUCTEXTRACHANGE");
        }

        /// <summary>
        ///  Сохранить дополнительные очки и флаг использования дополнительных очков для бренда
        /// </summary>
        /// <param name="brendId">Идентификатор бренда</param>
        /// <param name="extraUsed">Флаг использования дополнительных очков</param>
        /// <param name="extra">Дополнительные очки</param>
        /// <param name="recalculatePricesIfBaseExists">Пересчитать цены дилерских прайслистов от базы, если они существуют</param>
        /// <param name="disabledDealersAndCompetitorsPriceRecordsIndexes">Индексы неактивных дилеров и конкурентов в прайслистах продуктов каталога</param>
        /// <param name="disabledDealersAndDistributorsPriceRecordsIndexes">Индексы неактивных дилеров и дистрибьюторов в прайслистах продуктов каталога</param>
        public void SetBrendExtra(Guid brendId, bool extraUsed, int extra, bool recalculatePricesIfBaseExists,
                                  Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes,
                                  Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
        {
            // Only administrators may change a brand's extra, while the product-level method also
            // admits the Comparer group.
            CheckCurrentUserRights(UserGroups.Administrator);

            // With recalculatePricesIfBaseExists false this stays false, so the brand row is
            // written but no prices are recalculated.
            bool needPricesRecalculation = false;
            // The brand is read before the change so that prices are recalculated only when extra
            // or its flag really differ from the stored values.
            if (recalculatePricesIfBaseExists)
            {
                Brend brend = GetBrend(brendId);
                // For example, stored Extra 5 with ExtraUsed true and new values 5 and false gives
                // true, because the flag differs. Stored 5 and true with new 5 and true gives
                // false, so the recalculation is skipped.
                needPricesRecalculation = (brend.Extra != extra) || (brend.ExtraUsed != extraUsed);
            }

            NamedValuesArray by = new NamedValuesArray();
            by.AddValue(Resources.PM_FIELDS_ID, brendId);
            // The brand is read before the transaction opens, so that comparison is made outside
            // it.
            DBMSStartTransaction("BRENDEXTRACHANGE");
            try
            {
                INamedList changes = new NamedList();
                changes.AddValue(Resources.PM_BRENDS_FIELDS_EXTRAUSED, extraUsed);
                changes.AddValue(Resources.PM_BRENDS_FIELDS_EXTRA, extra);
                DBMSChangeRecords(Resources.PM_BRENDS, by, changes);

                // Recalculation happens inside the same transaction as the brand update, so a
                // failure while recalculating also undoes the new extra values.
                if (needPricesRecalculation)
                {
                    RecalculateCatalogPricesFromBasePrices(brendId,
                                                           disabledDealersAndCompetitorsPriceRecordsIndexes,
                                                           disabledDealersAndDistributorsPriceRecordsIndexes);
                }
            }
            catch (Exception catchedException)
            {
                // The cancellation covers the brand update and any recalculation already done, and
                // the exception is then rethrown.
                DBMSCancelAllTransactions("BRENDEXTRACHANGE");
                throw catchedException;
            }
            DBMSEndTransaction("BRENDEXTRACHANGE");
        }

        /// <summary>
        /// Изменить название позиции каталога
        /// </summary>
        /// <param name="catalogProductId">Идентификатор позиции каталога</param>
        /// <param name="newName">Новое название</param>
        public void SetCatalogProductName(Guid catalogProductId, string newName)
        {
            // Administrators and Comparers may rename, the same groups as for product extra.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // Only null and empty names are rejected here, before any state is saved. A name of
            // spaces passes this check.
            if (string.IsNullOrEmpty(newName))
            {
                throw new PMCatalogAddProductNoProductNameException(null);
            }

            // The old product state is kept so the rename can be reverted if the showcase commit
            // times out.
            _cancelledActionKind = CancelledActionKind.CatalogProductRename;
            // The product is loaded before the write, so the saved object still carries the old
            // name and the old UserChanged value.
            CatalogProduct catalogProductForCancellation = GetCatalogProduct(catalogProductId);
            _cancelledActionData = catalogProductForCancellation;

            NamedValuesArray by = new NamedValuesArray();
            by.AddValue(Resources.PM_FIELDS_ID, catalogProductId);
            INamedList changes = new NamedList();
            changes.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, newName));
            // A rename always marks the product as changed by a user. The timeout path below
            // restores the previous flag.
            changes.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            // SqlException is mapped to PMCatalogAddProductException. InvalidConstraintException
            // becomes the constraint variant, and any other DataException the general one, all
            // carrying the original message. Other exception types pass through unchanged.
            try
            {
                DBMSChangeRecords(Resources.PM_PRODUCTS, by, changes);
            }
            catch (SqlException e)
            {
                throw new PMCatalogAddProductException(e.Message, null);
            }
            catch (DataException e)
            {
                // InvalidConstraintException derives from DataException, so it is tested inside
                // this handler before the generic mapping.
                if (e is InvalidConstraintException)
                {
                    throw new PMCatalogAddProductConstraintException(e.Message, null);
                }
                throw new PMCatalogAddProductException(e.Message, null);
            }

            // The log names a child product as the parent name, a space, and the child name, using
            // the name from before the rename.
            string productName = catalogProductForCancellation.Name;
            string parentArticle = catalogProductForCancellation.ParentArticle;
            if (!string.IsNullOrEmpty(parentArticle))
            {
                // The parent is looked up by article. For example, a parent named Lamp and a child
                // whose old name was Red is logged as "Lamp Red".
                productName = GetCatalogProduct(parentArticle).Name + " " + productName;
            }
            // The log gets the old, possibly prefixed name and the new name as given.
            Log(LogOperation.ProductRename, productName, newName);

            // The point of sale looked up by the empty Guid is passed to the showcase commit as
            // its shop point of sale.
            PointOfSale shopPointOfSale = GetPointOfSale(Guid.Empty);
            // These are the same two index sets that SetCatalogProductExtra builds, computed here
            // for the showcase commit.
            Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
            Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes =
                GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);

            // The database rename is committed before the showcase is updated. On a showcase
            // timeout the name and UserChanged flag are restored from the saved state, and the
            // timeout is rethrown.
            try
            {
                // Only WebResponseTimeoutException triggers the revert. Any other exception from
                // this commit propagates with the new name still stored.
                CommitToShowcase(CommitKinds.ProductRename, catalogProductId, null, false, null, true,
                                 disabledDealersAndCompetitorsPriceRecordsIndexes,
                                 disabledDealersAndDistributorsPriceRecordsIndexes, shopPointOfSale);
            }
            catch (WebResponseTimeoutException catchedException)
            {
                by = new NamedValuesArray();
                by.AddValue(Resources.PM_FIELDS_ID, catalogProductId);
                // A fresh list is built so that only the name and UserChanged are written back,
                // not the fields of the rename request.
                changes = new NamedList();

                // The saved state must still be present and must be a CatalogProduct. Both are
                // checked by assertion before it is used.
                Assert.FailIf(_cancelledActionData == null);
                CatalogProduct catalogProductBeforeCancellation = _cancelledActionData as CatalogProduct;
                Assert.FailIf(catalogProductBeforeCancellation == null);

                changes.AddValue(Resources.PM_FIELDS_NAME,
                                 new ConditionRightPartValue(CompareType.Equal, true, catalogProductBeforeCancellation.Name));
                // The earlier UserChanged value is restored as it was, which may be false for a
                // product never edited by a user.
                changes.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, catalogProductBeforeCancellation.UserChanged);
                // A failed revert is swallowed. It is reported by assertion and written to the
                // Windows event log, and the timeout below is still thrown.
                try
                {
                    DBMSChangeRecords(Resources.PM_PRODUCTS, by, changes);
                }
                catch (Exception killedException)
                {
                    Assert.Fail();

                    WindowsLog.Write(
                        "Exception in Project::SetCatalogProductName catched and killed. Full information: " +
                        killedException, EventLogEntryType.Error);
                }
                // The timeout reaches the caller whether or not the revert succeeded.
                throw catchedException;
            }
        }

        public void SetCatalogProductVisiblePropertyValue(ref CatalogProduct catalogProduct, CatalogProductVisibleProperties property, int multiplier, object value)
        {
            // Unlike the rename, this setter is limited to administrators.
            CheckCurrentUserRights(UserGroups.Administrator);

            NamedValuesArray by = new NamedValuesArray();
            by.AddValue(Resources.PM_FIELDS_ID, catalogProduct.Id);
            // The column name comes from both the property and the multiplier, so the same
            // property with different multipliers writes different columns.
            INamedList changes = new NamedList();
            // Strings are wrapped the same way as in the rename, while other values are stored as
            // given. The caller's object is updated only after the database write succeeds.
            changes.AddValue(CatalogProduct.GetVisiblePropertyInternalName(property, multiplier),
                                    value is string ? new ConditionRightPartValue(CompareType.Equal, true, value) : value);
            changes.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
            DBMSChangeRecords(Resources.PM_PRODUCTS, by, changes);

            // The in-memory object is changed to mirror the row just written, UserChanged
            // included.
            catalogProduct.UserChanged = true;
            catalogProduct.SetVisiblePropertyValue(property, multiplier, value);
        }

        #endregion

        #region Пользователи

        public string GetCurrentLogin()
        {
            // The login is the one reported by the database layer for the current connection.
            return DBMSGetLogin();
        }

        public User GetCurrentUser()
        {
            // The current user is loaded once and cached for the project's lifetime.
            if (_currentUser == null)
            {
                // The lookup goes through GetUser by login. If no user has that login,
                // _currentUser stays null and the next call queries again.
                _currentUser = GetUser(GetCurrentLogin());
            }

            return _currentUser;
        }

        public User GetUser(Guid id)
        {
            NamedValuesArray nvArray = new NamedValuesArray();
            nvArray.AddValue(Resources.PM_FIELDS_ID, id);
            // The first matching record is built into a User, or null is returned when none match.
            return DBMSWalkRecordsByKnownFields(Resources.PM_USERS, nvArray, null).Select(BuildUser).FirstOrDefault();
        }

        public User GetUser(string login)
        {
            NamedValuesArray nvArray = new NamedValuesArray();
            nvArray.AddValue(Resources.PM_FIELDS_NAME, login);
            // The login is compared with the Name field of the users table.
            return DBMSWalkRecordsByKnownFields(Resources.PM_USERS, nvArray, null).Select(BuildUser).FirstOrDefault();
        }

        #region Cancellations

        /// <summary>
        /// Получить все отказы
        /// </summary>
        /// <returns></returns>
        public IHierarchy<Cancellation> GetAllCancellations()
        {
            // This builds the same collection as GetCancellations, from every cancellation record
            // with no filter.
            IHierarchy<Cancellation> cancellations = new FENVINEX.Basement.Hierarchy<Cancellation>();
            foreach (Cancellation cancellation in WalkCancellations())
            {
                cancellations.Add(cancellation);
            }

            return cancellations;
        }

        /// <summary>
        /// Получить заказы поставщика
        /// </summary>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        public IHierarchy<DistributorOrder> GetDistributorOrders(DateTime dateStart, DateTime dateEnd)
        {
            IHierarchy<DistributorOrder> distributorOrders = new FENVINEX.Basement.Hierarchy<DistributorOrder>();
            // A bound equal to Constants.NullDate is dropped by WalkDistributorOrders, so passing
            // it for both dates returns every supplier order.
            foreach (DistributorOrder distributorOrder in WalkDistributorOrders(dateStart, dateEnd))
            {
                distributorOrders.Add(distributorOrder);
            }

            return distributorOrders;
        }

        /// <summary>
        /// This is a thin collecting wrapper around WalkClientOrders, which sees all filters
        /// unchanged. Only maxOrdersCount is handled here.
        /// </summary>
        public IHierarchy<ClientOrder> GetClientOrders(DistributorOrder distributorOrder, ClientOrderStates state,
                                                       DateTime dateStart, DateTime dateEnd, Guid pointOfSaleId,
            Guid creatorId, ClientOrderStatus status, int number, string filterQuery, ClientOrderSearchType filterType, int maxOrdersCount,
            INamedHierarchy<PointOfSale> allPointsOfSales, bool newMechanism)
        {
            IHierarchy<ClientOrder> list = new FENVINEX.Basement.Hierarchy<ClientOrder>();
            // A negative maxOrdersCount means no limit. Zero returns an empty list without
            // querying. A positive value stops after that many orders.
            bool limitedLoadOfOrders = (maxOrdersCount >= 0);
            // This counts orders added to the list and is compared with maxOrdersCount only when a
            // limit applies.
            int loadedOrdersCount = 0;
            if (maxOrdersCount != 0)
            {
                foreach (ClientOrder clientOrder in
                    WalkClientOrders(distributorOrder, state, dateStart, dateEnd, pointOfSaleId, creatorId, status,
                        number, filterQuery, filterType, allPointsOfSales, newMechanism))
                {
                    loadedOrdersCount++;
                    list.Add(clientOrder);
                    // The break stops enumeration of WalkClientOrders, but all of its queries have
                    // already run by the time the first order is yielded.
                    if (limitedLoadOfOrders && (loadedOrdersCount == maxOrdersCount))
                    {
                        break;
                    }
                }
            }
            return list;
        }

        public IHierarchy<Cancellation> GetCancellations()
        {
            // This is the same walk as GetAllCancellations and returns a new hierarchy with every
            // cancellation.
            IHierarchy<Cancellation> cancellations = new FENVINEX.Basement.Hierarchy<Cancellation>();
            foreach (Cancellation cancellation in WalkCancellations())
            {
                cancellations.Add(cancellation);
            }

            return cancellations;
        }

        public IEnumerable<Cancellation> WalkCancellations()
        {
            // Null conditions mean no filter, so every cancellation row is built.
            return
                DBMSWalkRecordsByKnownFields(Resources.PM_CANCELLATIONS, null, null).Select(BuildCancellation);
        }

        public IEnumerable<DistributorOrder> WalkDistributorOrders(DateTime dateStart, DateTime dateEnd)
        {
            NamedValuesArray by = new NamedValuesArray();
            // A Constants.NullDate end date adds no upper bound. For example, an end of 14:00 on
            // some day becomes 23:59:59.999 of that same day.
            if (dateEnd != Constants.NullDate)
            {
                // The end date is widened to its last millisecond and compared with Less, so
                // orders from the whole end day are included. The start bound uses Greater, so a
                // record dated exactly at dateStart is excluded.
                dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59, 999);
                by.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_DATE,
                                 new ConditionRightPartValue(CompareType.Less, dateEnd));
            }
            // A Constants.NullDate start date adds no lower bound.
            if (dateStart != Constants.NullDate)
            {
                by.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_DATE,
                                 new ConditionRightPartValue(CompareType.Greater, dateStart));
            }

            return
                DBMSWalkRecordsByKnownFields(Resources.PM_DISTRIBUTORORDERS, by, null).Select(BuildDistributorOrder);
        }

        private static string PrepareClientEMail(string email)
        {
            // Null and empty addresses both become the empty string, so the caller never
            // lowercases null.
            if (string.IsNullOrEmpty(email))
            {
                return string.Empty;
            }

            // ToLower uses the current culture. The result feeds the Like search on the email
            // column.
            return email.ToLower();
        }

        /// <summary>
        /// Идентификаторы клиентов, у которых одно из полей содержит запрос; Guid.Empty (нет клиента)
        /// держит список непустым.
        /// </summary>
        private Guid[] FindClientsIds(string query, params string[] fields)
        {
            // Because Guid.Empty is always in the list, orders whose ClientId is Guid.Empty
            // satisfy any client condition built from it.
            List<Guid> ids = new List<Guid> { Guid.Empty };
            foreach (string field in fields)
            {
                NamedValuesArray by = new NamedValuesArray();
                by.AddValue(field, new ConditionRightPartValue(CompareType.Like, true, string.Format("%{0}%", query.Trim())));
                // Only the id column is requested, and each field is searched by its own query
                // whose ids are appended.
                ids.AddRange(DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTS, by, new List<string> { Resources.PM_FIELDS_ID }).ToList()
                    .Select(record => (Guid)record.GetValue(Resources.PM_FIELDS_ID)));
            }

            // Distinct removes ids found through more than one field, and the extra copies of
            // Guid.Empty.
            return ids.Distinct().ToArray();
        }

        private static double PrepareClientOrderSum(string sum)
        {
            if (string.IsNullOrEmpty(sum))
            {
                // Empty text gives double.MaxValue rather than zero, so an order with no sum never
                // matches a short numeric query such as "0".
                return double.MaxValue;
            }

            // Surrounding spaces are removed before parsing, and the parser accepts either decimal
            // point in the current culture.
            sum = sum.Trim();
            double result;
            NumbersProcessing.TryParseDoubleWithAnyPoint(sum, CultureInfo.CurrentCulture, out result);

            return result;
        }

        /// <summary>
        /// As an iterator, this runs nothing until enumeration starts. It then finishes every
        /// query, the filtering and RefreshSelectedOrders before yielding the first order.
        /// </summary>
        public IEnumerable<ClientOrder> WalkClientOrders(DistributorOrder distributorOrder, ClientOrderStates state,
                                                         DateTime dateStart, DateTime dateEnd, Guid pointOfSaleId,
                                                         Guid creatorId, ClientOrderStatus status, int number,
                                                         string filterQuery, ClientOrderSearchType filterType,
                                                         INamedHierarchy<PointOfSale> allPointsOfSales,
            bool newMechanism)
        {
            NamedValuesArray by = new NamedValuesArray();
            // The Base state limits the search to orders whose ChangedInOrder flag is false. Other
            // states add no such condition.
            if (state == ClientOrderStates.Base)
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CHANGEDINORDER, false);
            }
            if (dateEnd != Constants.NullDate)
            {
                // Same end-of-day widening as for supplier orders. An order dated exactly at
                // dateStart is excluded by the Greater comparison below.
                dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59, 999);
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DATE,
                                 new ConditionRightPartValue(CompareType.Less, dateEnd));
            }
            if (dateStart != Constants.NullDate)
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DATE,
                                 new ConditionRightPartValue(CompareType.Greater, dateStart));
            }
            if (pointOfSaleId != Guid.Empty)
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID, pointOfSaleId);
            }
            if (creatorId != Guid.Empty)
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CREATORID, creatorId);
            }
            // Undefined and Appeals both add no status condition. Appeals only turns off
            // newMechanism when the result is refreshed.
            if ((status != ClientOrderStatus.Undefined) && (status != ClientOrderStatus.Appeals))
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATUS, (byte)status);
            }
            // A negative number means no number filter. The Number search type below may add a
            // second condition on the same field.
            if (number >= 0)
            {
                by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_NUMBER, number);
            }

            List<ClientOrder> resultOrders = new List<ClientOrder>();
            // A non-empty query goes through the type-specific condition and the text check below.
            // An empty one loads the matching records directly.
            if (!string.IsNullOrEmpty(filterQuery))
            {
                switch (filterType)
                {
                    case ClientOrderSearchType.ShowcaseInternalNumber:
                        int showcaseInternalNumber;
                        // Text that is not an integer adds no condition, so the search falls back
                        // to the text comparisons against name, organisation, lot and sum.
                        if (int.TryParse(filterQuery, out showcaseInternalNumber))
                        {
                            by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER,
                                             new ConditionRightPartValue(CompareType.Equal, false, showcaseInternalNumber));
                        }
                        break;
                    case ClientOrderSearchType.Number:
                        int iNumber;
                        if (int.TryParse(filterQuery, out iNumber))
                        {
                            // The number is reformatted from its parsed value, so a query of
                            // "0123" is treated as 123. A negative number never takes the extra
                            // matches, because it is not above 99.
                            string sNumber = iNumber.ToString();
                            List<int> numbers = new List<int> { iNumber };
                            // A number of three or more digits also matches orders numbered by its
                            // leading part and by its last two digits (one IN list). For example, 1234 matches
                            // 1234, 12 and 34, and 105 matches 105, 1 and 5.
                            if (iNumber > 99)
                            {
                                numbers.Add(iNumber / 100);
                                numbers.Add(int.Parse(sNumber.Substring(sNumber.Length - 2)));
                            }
                            by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_NUMBER, numbers.ToArray());
                        }
                        break;
                    // The lot must equal the query exactly in the database. The text check below
                    // still applies to the record.
                    case ClientOrderSearchType.Lot:
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_LOT,
                                        new ConditionRightPartValue(CompareType.Equal, true, filterQuery));
                        break;
                    // Name, last name and father's name are each searched separately, and the
                    // union of client ids becomes one condition on ClientId.
                    case ClientOrderSearchType.ByClientName:
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, FindClientsIds(filterQuery, Resources.PM_FIELDS_NAME,
                                        Resources.PM_CLIENTS_FIELDS_LASTNAME, Resources.PM_CLIENTS_FIELDS_FATHERNAME));
                        break;
                    case ClientOrderSearchType.ByClientPhone:
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, FindClientsIds(filterQuery, Resources.PM_CLIENTS_FIELDS_PHONE,
                                        Resources.PM_CLIENTS_FIELDS_MOBILEPHONE));
                        break;
                    case ClientOrderSearchType.ByClientEmail:
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, FindClientsIds(PrepareClientEMail(filterQuery), Resources.PM_CLIENTS_FIELDS_EMAIL));
                        break;
                    case ClientOrderSearchType.ByClientId:
                        Guid clientId;
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, Guid.TryParse(filterQuery, out clientId) ? clientId : Guid.Empty);
                        break;
                    // The dispatch number is trimmed and must match exactly.
                    case ClientOrderSearchType.ByClientOrderDispatchNumber:
                        by.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER,
                                        new ConditionRightPartValue(CompareType.Equal, true, filterQuery.Trim()));
                        break;
                }

                // All matching order rows are loaded into memory before any content query runs.
                foreach (INamedList record in DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERS, by, null).ToList())
                {
                    Guid orderId = (Guid) record.GetValue(Resources.PM_FIELDS_ID);
                    // Missing name, organisation and lot values default to the empty string, so
                    // lowercasing them cannot fail.
                    string fioLowerCase = ((string)record.GetValue(Resources.PM_CLIENTORDERS_FIELDS_FIO, typeof(string), string.Empty)).ToLower();
                    string organisationLowerCase = ((string)record.GetValue(Resources.PM_CLIENTORDERS_FIELDS_ORGANISATION, typeof(string), string.Empty)).ToLower();
                    string lotLowerCase = ((string)record.GetValue(Resources.PM_CLIENTORDERS_FIELDS_LOT, typeof(string), string.Empty)).ToLower();
                    // An empty sum becomes double.MaxValue, and a sum that does not parse becomes
                    // whatever the parse leaves in the out value. Either way the text prefix test
                    // below still runs on it.
                    double sum = PrepareClientOrderSum(Convert.ToString(record.GetValue(Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM), CultureInfo.CurrentCulture));
                    // The query is compared as given against lowercased name, organisation and
                    // lot, so a query containing capitals never matches these fields. The sum is
                    // matched by prefix of its current culture text.
                    // A search by number, client or dispatch number is decided by its own condition above.
                    if (new[] { ClientOrderSearchType.Number, ClientOrderSearchType.ByClientName, ClientOrderSearchType.ByClientPhone, ClientOrderSearchType.ByClientEmail,
                            ClientOrderSearchType.ByClientId, ClientOrderSearchType.ByClientOrderDispatchNumber }.Contains(filterType) ||
                        fioLowerCase.Contains(filterQuery) || organisationLowerCase.Contains(filterQuery) ||
                        lotLowerCase.Contains(filterQuery) || sum.ToString(CultureInfo.CurrentCulture).StartsWith(filterQuery))
                    {
                        // Without a supplier order, every record that passed the text check goes
                        // straight to RollNewOrder with the requested state.
                        if (distributorOrder == null)
                        {
                            RollNewOrder(state, ref resultOrders, record);
                        }
                        else
                        {
                            // Both branches issue the same content query. The state only changes
                            // what RollNewOrder does with the record.
                            if (state == ClientOrderStates.Base)
                            {
                                NamedValuesArray by1 = new NamedValuesArray();
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, orderId);
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                                              new List<Guid>(distributorOrder.PriceRecordContents.Keys).ToArray());

                                // Each content row not taken by another supplier order rolls the
                                // client order again; RollNewOrder keeps it once, as the Any()
                                // check does when there is no filter.
                                foreach (
                                    INamedList record1 in
                                        DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, by1, null))
                                {
                                    // A content row counts only if the supplier order does not
                                    // already hold it in ClientOrdersContents.
                                    if (!distributorOrder.ClientOrdersContents.ContainsKey((Guid)record1.GetValue(Resources.PM_FIELDS_ID)))
                                    {
                                        RollNewOrder(state, ref resultOrders, record);
                                    }
                                }
                            }
                            else
                            {
                                // This branch repeats the Base branch's content query and check
                                // unchanged.
                                NamedValuesArray by1 = new NamedValuesArray();
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, orderId);
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                                              new List<Guid>(distributorOrder.PriceRecordContents.Keys).ToArray());

                                foreach (
                                    INamedList record1 in
                                        DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, by1, null))
                                {
                                    if (!distributorOrder.ClientOrdersContents.ContainsKey((Guid)record1.GetValue(Resources.PM_FIELDS_ID)))
                                    {
                                        RollNewOrder(state, ref resultOrders, record);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a query, every record matching the field conditions is loaded to a list
                // before being walked.
                IEnumerable<INamedList> records =
                DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERS, by, null).ToList();

                foreach (INamedList record in records)
                {
                    if (distributorOrder == null)
                    {
                        RollNewOrder(state, ref resultOrders, record);
                    }
                    else
                    {
                        if (state == ClientOrderStates.Base)
                        {
                            NamedValuesArray by1 = new NamedValuesArray();
                            by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID,
                                          record.GetValue(Resources.PM_FIELDS_ID));
                            Guid[] distributorOrders = new List<Guid>(distributorOrder.PriceRecordContents.Keys).ToArray();
                            // The supplier order filter is added only when the supplier order has
                            // price records. With none, all content rows of the client order are
                            // checked.
                            if (distributorOrders.Length > 0)
                            {
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                                              distributorOrders);
                            }
                            // Any stops at the first content row not already in the supplier
                            // order, but ToList has loaded all the rows first. The client order is
                            // rolled once.
                            if (
                                DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, by1, null).ToList().Any(
                                    record1 =>
                                    !distributorOrder.ClientOrdersContents.ContainsKey(
                                        (Guid) record1.GetValue(Resources.PM_FIELDS_ID))))
                            {
                                RollNewOrder(state, ref resultOrders, record);
                            }
                        }
                        else
                        {
                            // For states other than Base the query and check are the same as in
                            // the Base branch above.
                            NamedValuesArray by1 = new NamedValuesArray();
                            by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID,
                                          record.GetValue(Resources.PM_FIELDS_ID));
                            Guid[] distributorOrders = new List<Guid>(distributorOrder.PriceRecordContents.Keys).ToArray();
                            if (distributorOrders.Length > 0)
                            {
                                by1.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                                              distributorOrders);
                            }
                            if (
                                DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, by1, null).ToList().Any(
                                    record1 =>
                                    !distributorOrder.ClientOrdersContents.ContainsKey(
                                        (Guid) record1.GetValue(Resources.PM_FIELDS_ID))))
                            {
                                RollNewOrder(state, ref resultOrders, record);
                            }
                        }
                    }
                }
            }

            // The list is refreshed in place. newMechanism is turned off for Appeals searches even
            // when the caller set it.
            RefreshSelectedOrders(ref resultOrders, allPointsOfSales, newMechanism && (filterType != ClientOrderSearchType.Appeals));

            // Orders are yielded only after the whole list has been built and refreshed.
            foreach (ClientOrder resultOrder in resultOrders)
            {
                yield return resultOrder;
            }
        }

        public IDictionary<int, Client> GetClientsByShowcaseUserId(List<int> ids,
                                                                   INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            IDictionary<int, Client> clients = new Dictionary<int, Client>();
            NamedValuesArray by = new NamedValuesArray();
            // With a list, its ids become one condition on the showcase user id field.
            if (ids != null)
            {
                by.AddValue(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID, ids.ToArray());
            }
            // A null list loads all clients. An empty list loads none. A duplicate showcase user
            // id keeps the first record found.
            if ((ids == null) || (ids.Count > 0))
            {
                foreach (INamedList record in DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTS, by, null))
                {
                    int showcaseUserId = (int) record.GetValue(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID);
                    if (!clients.ContainsKey(showcaseUserId))
                    {
                        // Each client is built with the given point-of-sale hierarchy.
                        clients.Add(showcaseUserId, BuildClient(record, allPointsOfSales));
                    }
                }
            }
            return clients;
        }

        public IDictionary<Guid, Client> GetClients(List<Guid> ids, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            // This is the Guid-keyed counterpart of GetClientsByShowcaseUserId, with the same null
            // and empty rules.
            IDictionary<Guid, Client> clients = new Dictionary<Guid, Client>();
            NamedValuesArray by = new NamedValuesArray();
            if (ids != null)
            {
                by.AddValue(Resources.PM_FIELDS_ID, ids.ToArray());
            }
            // A null list loads every client, and an empty list returns an empty dictionary
            // without a query.
            if ((ids == null) || (ids.Count > 0))
            {
                foreach (INamedList record in DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTS, by, null))
                {
                    // Dictionary.Add throws if two records share an id.
                    clients.Add((Guid) record.GetValue(Resources.PM_FIELDS_ID), BuildClient(record, allPointsOfSales));
                }
            }
            return clients;
        }

        public Client GetClient(int showcaseUserId, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            IDictionary<int, Client> clients = GetClientsByShowcaseUserId(new List<int>{showcaseUserId}, allPointsOfSales);
            // Only one id was requested, so a non-empty dictionary always holds it. No match
            // returns null.
            return clients.Count == 0 ? null : clients[showcaseUserId];
        }

        public Client GetClient(Guid id, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            IDictionary<Guid, Client> clients = GetClients(new List<Guid> {id}, allPointsOfSales);
            // No record with this id gives null rather than an exception.
            return clients.Count == 0 ? null : clients[id];
        }

        #endregion

        #endregion

        #region Мелкие функции

        public static string GetUserGroupAsString(UserGroups group)
        {
            // Each of the three single groups maps to its resource string. Combined flags or any
            // other value assert and give the empty string.
            switch (group)
            {
                case UserGroups.Administrator:
                    return Resources.PM_USERS_GROUPS_ADMIN;
                case UserGroups.Comparer:
                    return Resources.PM_USERS_GROUPS_COMPARER;
                case UserGroups.Manager:
                    return Resources.PM_USERS_GROUPS_MANAGER;
                default:
                    Assert.Fail();
                    return string.Empty;
            }
        }

        public Brend GetUndefinedBrend()
        {
            // The old name is accepted too. If neither name is found, a brand with no extra is
            // created under the current name.
            Brend undefinedBrend = WalkAllBrends().FirstOrDefault(brend => (brend.Name == Resources.PM_BREND_UNDEFINED) || (brend.Name == Resources.PM_BREND_UNDEFINED_OLD));
            if (undefinedBrend == null)
            {
                INamedList changes = new NamedList();
                // A new id is generated, since no undefined brand exists yet.
                changes.AddValue(Resources.PM_FIELDS_ID, Guid.NewGuid());
                changes.AddValue(Resources.PM_FIELDS_NAME,
                                 new ConditionRightPartValue(CompareType.Equal, true, Resources.PM_BREND_UNDEFINED));
                changes.AddValue(Resources.PM_BRENDS_FIELDS_EXTRAUSED, false);
                changes.AddValue(Resources.PM_BRENDS_FIELDS_EXTRA, 0);
                // The returned brand is built from the same list that was inserted, so no read
                // back is needed.
                DBMSAddRow(Resources.PM_BRENDS, changes);
                undefinedBrend = BuildBrend(changes);
            }
            return undefinedBrend;
        }

        /// <summary>
        /// Получить печатную форму, соответствующую заказу покупателя
        /// </summary>
        /// <param name="order">Заказ покупателя</param>
        /// <param name="form">Тип печатной формы</param>
        /// <returns>Путь к печатной форме на диске</returns>
        public string GetClientOrderPrintForm(ClientOrder order, ClientOrderPrintForms form)
        {
            // The client is loaded for every kind of order, although point-of-sale orders never
            // use it below.
            Client client = GetClient(order.ClientId, GetAllPointsOfSales(false));
            // Orders placed through a point of sale need no client. Other orders need an existing
            // client, and phone orders also need the client's e-mail.
            if (order.Kind != ClientOrderKind.ViaPointOfSale)
            {
                if (client != null)
                {
                    if ((order.Kind == ClientOrderKind.ByPhone) && (string.IsNullOrEmpty(client.EMail)))
                    {
                        throw new PMClientOrderUnavailablePrintFormException(null);
                    }
                }
                else
                {
                    throw new PMClientOrderUnavailablePrintFormException(null);
                }
            }

            // The value -1 is only left in place on paths that return before the form code is
            // sent.
            int documentSource = -1;
            Showcase showcase = GetShowcase();
            // Without a showcase there is no way to request a form, so this fails before any
            // request is made.
            if (showcase == null)
            {
                throw new WebResponseWrongConnectException(null);
            }

            INamedList parameters = new NamedList();
            string documentName = string.Empty;
            // The showcase identifies orders by their internal number, sent as invariant-culture
            // text.
            parameters.AddValue("order_id", order.ShowcaseInternalNumber.ToString(CultureInfo.InvariantCulture));
            // The blank form is fetched as HTML and returned directly. The other forms only choose
            // a code and continue to the spreadsheet request.
            switch (form)
            {
                case ClientOrderPrintForms.Blank:
                    // Only the first response is written. The temp file name gets ".html"
                    // appended, so the file is created next to the empty file made by
                    // GetTempFileName.
                    foreach (
                        INamedList response in showcase.SendRequest(RequestKind.Post, "orders/orderBlank", parameters, false))
                    {
                        documentName = Path.GetTempFileName() + ".html";
                        using (StreamWriter writer = File.CreateText(documentName))
                        {
                            // The "result" value is written as a string. A value of another type
                            // writes nothing.
                            writer.Write(response.GetValue("result") as string);
                            writer.Close();
                            break;
                        }
                    }
                    // If the showcase returns no response, the empty documentName is returned.
                    return documentName;
                case ClientOrderPrintForms.Inventory:
                    documentSource = 3;
                    break;
                case ClientOrderPrintForms.Payment:
                    documentSource = 2;
                    break;
                case ClientOrderPrintForms.Wrapper:
                    documentSource = 1;
                    break;
                case ClientOrderPrintForms.EMS:
                    documentSource = 5;
                    break;
                case ClientOrderPrintForms.EMSPayment:
                    documentSource = 4;
                    break;
                // An unhandled form value asserts and returns the empty string without contacting
                // the showcase.
                default:
                    Assert.Fail();
                    return string.Empty;
            }

            // The "form" value selects the spreadsheet kind on the showcase, and the bytes are
            // saved to a new .xls temp file.
            parameters.AddValue("form", documentSource.ToString(CultureInfo.InvariantCulture));
            // The whole response body is returned as bytes and written unchanged.
            byte[] excelData = showcase.SendRequestForBytes(RequestKind.Post, "orders/xls", parameters);
            // As with the HTML form, the extension is appended to the name from GetTempFileName,
            // so a second file is created.
            documentName = Path.GetTempFileName() + ".xls";
            using (FileStream newReport = File.Create(documentName))
            {
                newReport.Write(excelData, 0, excelData.Length);
                newReport.Close();
            }
            return documentName;
        }

        public Dictionary<Guid, ClientOrderContent> GetClientOrderContents(IHierarchy<ClientOrder> orders,
                                                                           Guid undefinedBrendId, out bool failed)
        {
            // Guid.Empty is passed as the extracting supplier order id.
            return GetClientOrderContents(orders, undefinedBrendId, out failed, Guid.Empty);
        }

        public Dictionary<Guid, ClientOrderContent> GetClientOrderContents(IHierarchy<ClientOrder> orders,
                                                                           Guid undefinedBrendId, out bool failed,
                                                                           Guid extractingDistributorOrderId)
        {
            // The extra true argument is fixed for both shorter overloads.
            return GetClientOrderContents(orders, undefinedBrendId, out failed, extractingDistributorOrderId, true);
        }

        public DateTime GetDateNewPosition(ClientOrder order)
            {
                
            // The order's single id is passed as a one-element array.
            NamedValuesArray by = new NamedValuesArray();
            List<Guid> orderids = new List<Guid>();
            orderids.Add(order.Id);
            by.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, orderids.ToArray());
            by.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS, DBNull.Value);

        	foreach (
        	    INamedList contentRecord in
        	        DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, by, null))
        	{
        	    // Each row is read in its own try block, so one bad row does not stop the walk.
        	    try
        	    {
            	        // The add date of the first such row with a date is returned. A row whose
            	        // read fails is logged and skipped. DateTime.MinValue means no dated row
            	        // was found.
            	        object productAddDate =
            	            contentRecord.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE);
            	        if (!(productAddDate is DBNull))
            	        {
                	        return (DateTime) productAddDate;
                	    }
                	        
                }
            	catch (Exception me)
            	{
            	    // The full exception text is logged, and the walk moves on to the next row.
            	    LogError(me.ToString());
            	}
            }
            return DateTime.MinValue;
        }


        #endregion

        #endregion
    }
}
