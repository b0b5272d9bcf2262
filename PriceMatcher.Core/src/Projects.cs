/*
 * Part of the Project data provider that reads client orders, their status history and project
 * messages from the database. Each public method builds a NamedValuesArray filter from its
 * arguments, walks the matching rows with DBMSWalkRecordsByKnownFields, and yields objects one at
 * a time. Because the methods are iterators, no query and no user lookup runs until the caller
 * starts enumerating, and rows are read as enumeration proceeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        /// <summary>
        /// Members are distinct powers of two, so options can be combined bitwise, for example
        /// ChildsOnly | SortByName gives 5.
        /// </summary>
        [Flags]
        public enum CatalogProductsWalkOptions : int
        {
            None = 0,
            ChildsOnly = 1,
            ParentsOnly = 2,
            SortByName = 4,
            NoLinks = 8,
            DisableCompressing = 16,
        }

        public struct UniqueDistributorOrderRow
        {
            public Guid ClientOrderId;
            public Guid ContentId;
            public Guid ProductId;
        }

        #region ClientOrders

        /// <summary>
        /// When NewDistributorOrdersMechanism is on and a distributor order is given, yields
        /// exactly one ClientOrder built in memory from that order without reading the client
        /// orders table. Otherwise it yields the client orders matching every non-default filter
        /// argument.
        /// </summary>
        public IEnumerable<ClientOrder> GetClientOrders(DistributorOrder distributorOrder, ClientOrderStates state, DateTime dateStart, DateTime dateEnd, Guid pointOfSaleId, Guid creatorId, ClientOrderStatus status, int number, string filterQuery, ClientOrderSearchType filterType, INamedHierarchy<PointOfSale> allPointsOfSales, bool newMechanism)
        {
            if ((distributorOrder != null) && (NewDistributorOrdersMechanism))
            {
                // The order is converted before its fields are copied, so every value below comes
                // from the converted order.
                distributorOrder = ConvertToOrderNew(distributorOrder);
                ClientOrder clientOrder = new ClientOrder();
                clientOrder._id = distributorOrder.Id;
                clientOrder._state = distributorOrder.State;
                clientOrder._number = distributorOrder.Number;
                clientOrder._status = distributorOrder.Status;
                // The synthesized order always gets mixed race and composition kind, whatever the
                // source order holds.
                clientOrder._race = OrderRace.Mixed;
                clientOrder._kind = ClientOrderKind.ByCompositions;
                clientOrder._dateOfEdit = distributorOrder.Date;
                clientOrder._date = distributorOrder.Date;
                clientOrder._customer = distributorOrder.ConsumerName;
                clientOrder._originalPS = GetPointOfSale(distributorOrder.PointOfSaleId);
                clientOrder._distributorPS = GetPointOfSale(distributorOrder.DistributorsPointOfSaleId); ;
                yield return clientOrder;
            }
            else
            {
                NamedValuesArray filter = new NamedValuesArray();
                // В претенденты попадает не сам исходный заказ, а клиентские заказы с соответствующей ссылкой
                if (distributorOrder != null)
                    filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DistributorOrder, distributorOrder.Id);
                // Each optional condition is added only when its argument differs from its "no
                // filter" value: All, NullDate, Guid.Empty, zero or an empty query.
                if (state != ClientOrderStates.All)
                    filter.AddValue(NamedHierarchy.FIELD_STATE, state.ToByte());
                if (dateStart != Constants.NullDate)
                {
                    // Only the day part of the start is kept, so orders from the whole first day
                    // pass the GreaterOrEqual test.
                    dateStart = dateStart.Date;
                    filter.AddValue(NamedItem.FIELD_DATE, new ConditionRightPartValue(CompareType.GreaterOrEqual, dateStart));
                }
                if (dateEnd != Constants.NullDate)
                {
                    // The end bound becomes midnight after the end day and is compared with Less,
                    // so an end given as 14:30 on some day still admits orders placed at 18:00
                    // that day.
                    dateEnd = dateEnd.Date.AddDays(1);
                    filter.AddValue(NamedItem.FIELD_DATE, new ConditionRightPartValue(CompareType.Less, dateEnd));
                }
                if (pointOfSaleId != Guid.Empty)
                    filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALE, pointOfSaleId);
                if (creatorId != Guid.Empty)
                    filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CREATOR, creatorId);
                // All is never sent as is; it becomes Ready, New and Deferred combined, so orders
                // with any other status are left out. A status condition is therefore always
                // present.
                if (status == ClientOrderStatus.All)
                    status = ClientOrderStatus.Ready | ClientOrderStatus.New | ClientOrderStatus.Deferred;
                filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATUS, status.ToByte());
                if (number > 0)
                    filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_NUMBER, number);
                if (!string.IsNullOrEmpty(filterQuery))
                {
                    // Filter types other than Customer and ClientOrderNumber add no text
                    // condition, so the query string is then ignored.
                    switch (filterType)
                    {
                        case ClientOrderSearchType.Customer:
                            filter.AddValue(Properties.Resources.PM_DISTRIBUTORPRICES_FIELDS_CUSTOMER, ConditionRightPartValue.Enclose(filterQuery, CompareType.ContentOf, CompareType.StartWith));
                            break;
                        case ClientOrderSearchType.ClientOrderNumber:
                            filter.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_NUMBER, ConditionRightPartValue.Enclose(filterQuery, CompareType.ContentOf, CompareType.StartWith));
                            break;
                    }
                }
                foreach (INamedList data in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_CLIENTORDERS, filter, null))
                {
                    ClientOrder record = NamedHierarchy.Create<ClientOrder, IClientOrders>(data, this);
                    // Если точка продаж не задана, то в список претендентов не попадают заказы для поставщиков из других филиалов
                    if ((record.Kind == ClientOrderKind.ForDistributors)
                        && (pointOfSaleId == Guid.Empty) && (allPointsOfSales != null) && (allPointsOfSales.GetById(record._distributorPS) == null))
                        continue;
                    yield return record;
                }
            }
        }
        #endregion

        #region History of Client Order Statuses

        /// <summary>
        /// Yields the status history rows of one order, read in the order given by the date sort
        /// column.
        /// </summary>
        public IEnumerable<ClientOrderStatusHistoryItem> GetClientOrderStatusHistoryItems(ClientOrder order)
        {
            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER, order.Id);
            DateTime lastDateOnSeconds = Constants.NullDate;
            TimeSpan plusSeconds = new TimeSpan();
            foreach (INamedList data in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_ORDERSSTATUSHISTORY, filter, null, new SortedColumn(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_DATE, false)))
            {
                int index = (int)data.GetValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_INDEX);
                string email = ClientOrderStatusHistoryItem.ReadLetterText(data.GetValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL, typeof(byte[]), null));
                DateTime date = (DateTime)data.GetValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_DATE);
                // When a row's date equals the date kept from the previous row, it is moved one
                // second later, so two rows stamped in the same second still get different dates.
                if (lastDateOnSeconds == date)
                {
                    date = date.AddSeconds(1);
                    plusSeconds.Add(new TimeSpan(0, 0, 0, 1));
                }
                else
                    date.AddSeconds(plusSeconds.TotalSeconds);
                // The date stored here is the one after any shift, and the next row is compared
                // against it.
                lastDateOnSeconds = date;
                string user = data.GetValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_USER) as string;
                // The status column is unboxed as a byte before the cast, so the stored value must
                // be a byte for this line not to throw.
                ClientOrderStatus status = (ClientOrderStatus)(byte)data.GetValue(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_STATUS);
                yield return new ClientOrderStatusHistoryItem(order.Id, index, date, user, status, email);
            }
        }
        #endregion

        #region Project Messages

        /// <summary>
        /// Yields messages in the date range and processed state that are addressed to the current
        /// user, either through the user's group or directly by user id.
        /// </summary>
        public IEnumerable<ProjectMessage> GetMessages(ThreeState processedState, DateTime startDate, DateTime finishDate)
        {
            User currentUser = GetCurrentUser();
            UserGroups userGroup = currentUser.Group;
            NamedValuesArray filter = new NamedValuesArray();
            if (processedState != ThreeState.All)
                filter.AddValue(Properties.Resources.PM_MESSAGES_FIELDS_PROCESSED, processedState == ThreeState.Yes);
            if (finishDate != Constants.NullDate)
            {
                // The finish date is stretched to the last millisecond of its day, so messages
                // from the whole finish day fall within the range.
                finishDate = new DateTime(finishDate.Year, finishDate.Month, finishDate.Day, 23, 59, 59, 999);
                filter.AddValue(Properties.Resources.PM_MESSAGES_FIELDS_DATE, new ConditionRightPartValue(CompareType.Less, finishDate));
            }
            // Unlike the finish date, the start date keeps its time part and is used exactly as
            // passed.
            if (startDate != Constants.NullDate)
                filter.AddValue(Properties.Resources.PM_MESSAGES_FIELDS_DATE, new ConditionRightPartValue(CompareType.GreaterOrEqual, startDate));
            foreach (INamedList data in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_MESSAGES, filter, null))
            {
                ProjectMessage record = BuildMessage(data);
                switch (record.RecipientsKind)
                {
                    case RecipientsKind.Groups:
                        // The message is kept only if its recipient groups contain every bit of
                        // the user's group; for example, groups Managers|Operators match a
                        // Managers user, but Operators alone do not.
                        if ((record.RecipientsGroups & userGroup) != userGroup)
                            continue;
                        break;
                    case RecipientsKind.User:
                        if (record.RecipientId != currentUser.Id)
                            continue;
                        break;
                    // Any other recipient kind trips the assertion and, if execution continues,
                    // the message is skipped.
                    default:
                        Assert.Fail();
                        continue;
                }
                yield return record;
            }
        }
        #endregion
    }
}
