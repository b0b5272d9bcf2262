/*
 * Keeps client and distributor orders current in the local database and mirrors many client order
 * changes to the web showcase. Each client order setter checks that the order is not null,
 * validates its value, runs CheckClientOrderRights, updates the order row by id and then, when
 * asked, pushes the change to the showcase. Order-specific showcase calls happen only for
 * ViaPointOfSale orders, and for ByPhone orders whose client is found and has an e-mail. Status
 * changes also append a history row. The showcase status id is found by matching the status's
 * resource name against the titles the showcase lists in its shop info.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using FENVINEX.Basement;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    using Properties;


    partial class Project
    {
        #region CHANGE CLIENT ORDER STATUS BEHAVIORS

        /// <summary>
        /// Resolves a status to the showcase's own numeric id. It lowercases the status resource
        /// name and scans the order_statuses list of every shopinfo item, lowercasing each title
        /// before comparing. The first match wins, and its id is parsed with the invariant culture.
        /// Returns -1 when there is no showcase or no title matches. Throws
        /// PMShowcaseWrongStateException when an item lacks order_statuses or a status lacks a
        /// title. Because the match is by text, renaming a status resource or a showcase title
        /// breaks the lookup. Callers pass a -1 on to the showcase unchanged.
        /// </summary>
        private Int32 ReadShowcaseClientOrderStatusId(ClientOrderStatus status)
        {
            Showcase showcase = GetShowcase();
            if (showcase == null)
                return -1;

            String statusStr = GetClientOrderStatusAsString(status).ToString().ToLower();
            foreach (INamedList showcaseInfoItem in showcase.SendRequest(RequestKind.Select, "shopinfo", null))
            {
                if (!showcaseInfoItem.IsElementExists("order_statuses"))
                    throw new PMShowcaseWrongStateException(showcase.Host, String.Empty);

                foreach (INamedList showcaseStatusItem in showcaseInfoItem.GetValue("order_statuses") as List<INamedList>)
                {
                    if (!showcaseStatusItem.IsElementExists("title"))
                        throw new PMShowcaseWrongStateException(showcase.Host, String.Empty);

                    // Example: if the Sent resource lowercases to "sent", then a showcase title of
                    // "SENT" or "Sent" matches and every other title is skipped.
                    if ((showcaseStatusItem.GetValue("title") as String).ToLower() != statusStr)
                        continue;

                    Int32 statusId = -1;
                    if (!Int32.TryParse(showcaseStatusItem.GetValue("id") as String, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out statusId))
                        Assert.Fail();

                    return statusId;
                }
            }

            return -1;
        }

        /// <summary>
        /// Stores a template, the story field, for a status on the showcase by an Update of
        /// orders/status keyed only by status id. Does nothing when no showcase is available, and
        /// an unmatched status is sent as status_id -1.
        /// </summary>
        public void WriteShowcaseClientOrderStatusTemplate(ClientOrderStatus status, String template)
        {
            Showcase showcase = GetShowcase();
            if (showcase == null)
                return;

            INamedList statusParms = new NamedList();
            statusParms = new NamedList();
            statusParms.AddValue("status_id", ReadShowcaseClientOrderStatusId(status));
            statusParms.AddValue("story", template);

            showcase.SendRequest(RequestKind.Update, "orders/status", statusParms);
        }

        /// <summary>
        /// Reads the showcase template for a status with a Select on orders/status keyed only by
        /// status id. Returns the story of the first returned item, turning escaped \" back into a
        /// plain quote. Returns empty when there is no showcase or no item, and null when the first
        /// item has no story string.
        /// </summary>
        public String ReadShowcaseClientOrderStatusTemplate(ClientOrderStatus status)
        {
            Showcase showcase = GetShowcase();
            if (showcase == null)
                return String.Empty;

            INamedList statusParms = new NamedList();
            statusParms = new NamedList();
            statusParms.AddValue("status_id", ReadShowcaseClientOrderStatusId(status));

            foreach (INamedList showcaseItem in showcase.SendRequest(RequestKind.Select, "orders/status", statusParms))
            {
                String template = showcaseItem.GetValue("story") as String;
                if (!String.IsNullOrEmpty(template))
                    template = template.Replace("\\\"", "\"");
                return template;
            }

            return String.Empty;
        }

        /// <summary>
        /// Pushes a status change for one order to the showcase. With noLetter, only the status id
        /// is inserted into the order record. Otherwise orders/status is updated with the status
        /// id, the showcase order number and the comment as the story. Kinds other than the two
        /// handled cases return without a request.
        /// </summary>
        private void WriteShowcaseClientOrderStatus(
            ClientOrder order, 
            ClientOrderStatus status, 
            Boolean noLetter,
            String comment,
            INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            switch (order.Kind)
            {
                case ClientOrderKind.ByPhone:
                    // A phone order goes on to the showcase branch only when it has a client who
                    // is found and has an e-mail; otherwise break ends the switch with no request.
                    if (order.ClientId == Guid.Empty)
                        break;
                    Client client = GetClient(order.ClientId, allPointsOfSales);
                    if (client == null || String.IsNullOrEmpty(client.EMail))
                        break;
                    goto case ClientOrderKind.ViaPointOfSale;

                case ClientOrderKind.ViaPointOfSale:
                    Showcase showcase = GetShowcase();
                    // Here a missing showcase just skips the push, while the per-order template
                    // read and the dispatch number path throw instead.
                    if (showcase == null)
                        return;

                    Int32 statusId = ReadShowcaseClientOrderStatusId(status);
                    INamedList statusParms = new NamedList();
                    if (noLetter)
                    {
                        statusParms.AddValue("status", statusId);
                        INamedList orderItem = new NamedList();
                        // Example: showcase order number 1234 gives the key "id1234", and the
                        // nested list holds the fields to change on that order.
                        orderItem.AddValue(String.Format("id{0}", order.ShowcaseInternalNumber), statusParms);
                        showcase.SendRequest(RequestKind.Insert, "orders", orderItem);
                    }
                    else
                    {
                        statusParms.AddValue("status_id", ReadShowcaseClientOrderStatusId(status));
                        statusParms.AddValue("order_id", order.ShowcaseInternalNumber);
                        statusParms.AddValue("story", comment);
                        showcase.SendRequest(RequestKind.Update, "orders/status", statusParms);
                    }
                    break;

                default:
                    return;
            }

        }

        /// <summary>
        /// Reads the story stored for one order and status on the showcase. It unescapes \", \/ and
        /// literal \r\n pairs into a quote, a slash and CR LF. Orders that do not qualify for the
        /// showcase, and an empty response, give String.Empty. A missing showcase throws
        /// PMShowcaseWrongStateException. Unlike the status-only overload, this one loads the
        /// client with GetAllPointsOfSales(false).
        /// </summary>
        public String ReadShowcaseClientOrderStatusTemplate(ClientOrder order, ClientOrderStatus status)
        {
            switch (order.Kind)
            {
                case ClientOrderKind.ByPhone:
                    if (order.ClientId == Guid.Empty)
                        break;
                    Client client = GetClient(order.ClientId, GetAllPointsOfSales(false));
                    if (client == null || String.IsNullOrEmpty(client.EMail))
                        break;
                    goto case ClientOrderKind.ViaPointOfSale;

                case ClientOrderKind.ViaPointOfSale:
                    Showcase showcase = GetShowcase();
                    if (showcase == null)
                        throw new PMShowcaseWrongStateException(String.Empty, String.Empty);

                    INamedList statusParms = new NamedList();
                    statusParms = new NamedList();
                    statusParms.AddValue("order_id", order.ShowcaseInternalNumber);
                    statusParms.AddValue("status_id", ReadShowcaseClientOrderStatusId(status));

                    // Pre-filled so the catch block can read it even when the request fails before
                    // the out value is filled.
                    IList<INamedList> showcaseResponse = new List<INamedList>();
                    try
                    {
                        showcase.SendRequest(RequestKind.Select, "orders/status", statusParms, out showcaseResponse);
                    }
                    catch (WebResponseException wrEx)
                    {
                        // A failed request whose first response item says "order not found" (in
                        // any case) becomes PMClientOrderNotExistsException wrapping the web
                        // error; any other failure is rethrown.
                        if (showcaseResponse.Count > 0 && showcaseResponse[0].IsElementExists("message"))
                        { 
                            String message = showcaseResponse[0].GetValue("message") as String;
                            if (!String.IsNullOrEmpty(message) && message.ToLower().Equals("order not found"))
                                throw new PMClientOrderNotExistsException(wrEx);
                        }

                        throw wrEx;
                    }

                    foreach (INamedList showcaseItem in showcaseResponse)
                    {
                        String template = showcaseItem.GetValue("story") as String;
                        if (!String.IsNullOrEmpty(template))
                            template = template.Replace("\\\"", "\"").Replace("\\/", "/").Replace("\\r\\n", Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10));
                        return template;
                    }
                    break;
            }

            return String.Empty;
        }

        /// <summary>
        /// Status change made by a user: it commits to the showcase, and passing NullDate makes the
        /// history row take the current time.
        /// </summary>
        public void SetClientOrderStatus(ClientOrder order, ClientOrderStatus status, Boolean noLetter, String letterCommentText, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            SetClientOrderStatus(order, status, true, noLetter, letterCommentText, allPointsOfSales, Constants.NullDate);
        }

        /// <summary>
        /// Status change recorded only locally, with the given history date, no letter and empty
        /// letter text; the showcase is not contacted.
        /// </summary>
        public void SetClientOrderStatus(ClientOrder order, ClientOrderStatus status, INamedHierarchy<PointOfSale> allPointsOfSales, DateTime statusChangeDate)
        {
            SetClientOrderStatus(order, status, false, true, String.Empty, allPointsOfSales, statusChangeDate);
        }

        /// <summary>
        /// Shared status path. It checks the order and the user's rights, writes the new status to
        /// the order row and appends a history row. Only after these database writes does it
        /// optionally call WriteShowcaseClientOrderStatus. The showcase push needs commitToShowcase
        /// and a showcase number of zero or more.
        /// </summary>
        private void SetClientOrderStatus(ClientOrder order, ClientOrderStatus status, Boolean commitToShowcase, Boolean noLetter, String letterCommentText, INamedHierarchy<PointOfSale> allPointsOfSales, DateTime statusChangeDate)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            CheckClientOrderRights(order);

            NamedValuesArray whereNVArray = new NamedValuesArray();
            whereNVArray.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList updateNVList = new NamedList();
            updateNVList.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATUS, (Byte)status);
            // Confirming or paying an order also records the current user as its creator, which
            // lets that user pass CheckClientOrderRights for this order afterwards.
            if (status == ClientOrderStatus.Confirmed || status == ClientOrderStatus.Payed)
                updateNVList.AddValue(Resources.PM_CLIENTORDERS_FIELDS_CREATORID, GetCurrentUser().Id);

            DBMSChangeRecords(Resources.PM_CLIENTORDERS, whereNVArray, updateNVList);

            updateNVList = new NamedList();
            updateNVList.AddValue(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_STATUS, (Byte)status);
            // Constants.NullDate selects DateTime.Now; any other date is stored as given.
            updateNVList.AddValue(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_DATE, statusChangeDate == Constants.NullDate ? DateTime.Now : statusChangeDate);
            updateNVList.AddValue(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_USER, new ConditionRightPartValue(CompareType.Equal, true, GetCurrentUser().Name));
            updateNVList.AddValue(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER, order.Id);
            // The letter column is binary: the text goes in as UTF-16 bytes (ClientOrderStatusHistoryItem.ReadLetterText).
            updateNVList.AddValue(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL, System.Text.Encoding.Unicode.GetBytes(letterCommentText ?? String.Empty));

            DBMSAddRow(Resources.PM_ORDERSSTATUSHISTORY, updateNVList);

            // Orders with a negative showcase number are never sent to the showcase, whatever
            // commitToShowcase says.
            if (commitToShowcase && order.ShowcaseInternalNumber >= 0)
                WriteShowcaseClientOrderStatus(order, status, noLetter, letterCommentText, allPointsOfSales);
        }

        /// <summary>
        /// Maps each status to its resource text. ReadShowcaseClientOrderStatusId compares this
        /// same text with the showcase titles, so the resources must agree with the showcase's
        /// status names. An unknown value hits Assert.Fail and, if that returns, gives an empty
        /// string.
        /// </summary>
        public static String GetClientOrderStatusAsString(ClientOrderStatus status)
        {
            switch (status)
            {
                case ClientOrderStatus.Created:
                    return Resources.PM_CLIENTORDERS_STATUS_CREATED;
                
                case ClientOrderStatus.Confirmed:
                    return Resources.PM_CLIENTORDERS_STATUS_CONFIRMED;
                
                case ClientOrderStatus.Cancelled:
                    return Resources.PM_CLIENTORDERS_STATUS_CANCELLED;
                
                case ClientOrderStatus.Payed:
                    return Resources.PM_CLIENTORDERS_STATUS_PAYED;
                
                case ClientOrderStatus.ObtainedByClient:
                    return Resources.PM_CLIENTORDERS_STATUS_OBTAINEDBYCLIENT;
                
                case ClientOrderStatus.Returned:
                    return Resources.PM_CLIENTORDERS_STATUS_RETURNED;
                
                case ClientOrderStatus.PrepayWait:
                    return Resources.PM_CLIENTORDERS_STATUS_PREPAYWAIT;
                
                case ClientOrderStatus.AnswerWait:
                    return Resources.PM_CLIENTORDERS_STATUS_ANSWERWAIT;
                
                case ClientOrderStatus.Sent:
                    return Resources.PM_CLIENTORDERS_STATUS_SENT;
                
                case ClientOrderStatus.Reminder:
                    return Resources.PM_CLIENTORDERS_STATUS_REMINDER;
                
                case ClientOrderStatus.Processing:
                    return Resources.PM_CLIENTORDERS_STATUS_PROCESSING;
          
                case ClientOrderStatus.TransferredToShippingCompany:
                    return Resources.PM_CLIENTORDERS_STATUS_TRANSFERREDTOSHIPPINGCOMPANY;                
                
                default:
                    Assert.Fail();
                    return String.Empty;
            }
        }

        #endregion

        #region CLIENT ORDER STATUS HISTORY BEHAVIORS

        /// <summary>
        /// Copies everything GetClientOrderStatusHistoryItems yields into a new list, so the caller
        /// gets a fully read collection instead of a lazy sequence.
        /// </summary>
        public List<ClientOrderStatusHistoryItem> GetClientOrderStatusHistory(ClientOrder order)
        {
            List<ClientOrderStatusHistoryItem> orderStatusHistory = new List<ClientOrderStatusHistoryItem>();
            foreach (ClientOrderStatusHistoryItem historyItem in GetClientOrderStatusHistoryItems(order))
                orderStatusHistory.Add(historyItem);
            return orderStatusHistory;
        }

        /// <summary>
        /// Reads status history lazily: nothing is queried until enumeration starts, and the
        /// DataSet is disposed when the loop ends or the enumerator is disposed. For an order, the
        /// read passes its id with a descending ordering on the order-number column. With null, the
        /// whole table is read and no ordering is given. Each row becomes a
        /// ClientOrderStatusHistoryItem bound to this project.
        /// </summary>
        public IEnumerable<ClientOrderStatusHistoryItem> WalkClientOrderStatusHistory(ClientOrder order)
        {
            using (DataSet statusHistory = new DataSet())
            {
                if (order != null)
                    DBMSReadRecords(statusHistory, Resources.PM_ORDERSSTATUSHISTORY, order.Id, new KernelOrderingList(OrderingKind.DESC, Resources.PM_ORDERSSTATUSHISTORY_FIELDS_ORDERNUMBER));
                else
                    DBMSReadRecords(statusHistory, Resources.PM_ORDERSSTATUSHISTORY);

                // Guards against a read that produced no table; an empty table simply yields
                // nothing.
                if (statusHistory.Tables.Count > 0)
                    foreach (DataRow statusHistoryRow in statusHistory.Tables[0].Rows)
                        yield return new ClientOrderStatusHistoryItem(this, statusHistoryRow);
            }
        }

        #endregion

        #region CLIENT ORDER BEHAVIORS

        /// <summary>
        /// Sets the client's showcase point of sale in the clients table, writing Guid.Empty for
        /// null. It then reloads the client so the caller gets an object that reflects the change.
        /// </summary>
        private Client SetClientShowcaseUserPointOfSale(Client client, PointOfSale showcaseUserPointOfSale, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, client.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE, (showcaseUserPointOfSale == null) ? Guid.Empty : showcaseUserPointOfSale.Id);
            DBMSChangeRecords(Resources.PM_CLIENTS, nvaWhere, nvaNew);

            return GetClient(client.Id, allPointsOfSales);
        }

        /// <summary>
        /// Stores a dispatch number and, for orders that qualify, sends it to the showcase as
        /// ems_serial, then may move the status on. Null or empty clears the number. Any other
        /// value must be 8, 13 or 14 characters long, or
        /// PMClientOrderIncorrectDispatchNumberException is thrown before rights are checked or
        /// anything is written.
        /// </summary>
        public void SetClientOrderDispatchNumber(ClientOrder order, String dispatchNumber, INamedHierarchy<PointOfSale> allPointsOfSales, NeedClientOrderStatusChangeLetterDelegate onNeedClientOrderStatusChangeLetter)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (String.IsNullOrEmpty(dispatchNumber))
                dispatchNumber = String.Empty;
            else if (dispatchNumber.Length != 14 && dispatchNumber.Length != 8 && dispatchNumber.Length != 13)
                throw new PMClientOrderIncorrectDispatchNumberException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER, new ConditionRightPartValue(CompareType.Equal, true, dispatchNumber));
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            // True only after the dispatch number reached the showcase. It decides whether the
            // letter callback is asked and whether the status change sends a letter.
            Boolean nowNeedToUpdateStatus = false;
            switch (order.Kind)
            {
                case ClientOrderKind.ByPhone:
                    if (order.ClientId == Guid.Empty)
                        break;
                    Client client = GetClient(order.ClientId, allPointsOfSales);
                    if (client == null || String.IsNullOrEmpty(client.EMail))
                        break;
                    goto case ClientOrderKind.ViaPointOfSale;

                case ClientOrderKind.ViaPointOfSale:
                    Showcase showcase = GetShowcase();
                    if (showcase == null)
                        throw new PMShowcaseWrongStateException(String.Empty, String.Empty);

                    nvaNew = new NamedList();
                    nvaNew.AddValue("ems_serial", dispatchNumber.ToString(System.Globalization.CultureInfo.CurrentCulture));

                    INamedList orderItem = new NamedList();
                    // Example: showcase number 57 gives the key "id57" holding the ems_serial
                    // value.
                    orderItem.AddValue("id"+order.ShowcaseInternalNumber, nvaNew);
                    showcase.SendRequest(RequestKind.Insert, "orders", orderItem);
                    nowNeedToUpdateStatus = true;
                    break;
            }

            //вызываем авторассылку уведомлений об изменениии статуса заказа
            if (!String.IsNullOrEmpty(dispatchNumber) && dispatchNumber.Length != 13)
            {
                // Worked cases: a 14-character number sets ObtainedByClient and an 8-character
                // number sets TransferredToShippingCompany. A 13-character number is stored and
                // sent with no status change, and an empty number changes no status.
                ClientOrderStatus newStatus = (dispatchNumber.Length == 14) 
                    ? ClientOrderStatus.ObtainedByClient 
                    : ClientOrderStatus.TransferredToShippingCompany;

                String letterCommentText = String.Empty;
                // When the showcase was updated, the callback must exist and approve before the
                // status changes, and it supplies the letter text. Without that approval the
                // dispatch number stays saved but the status does not move.
                if (nowNeedToUpdateStatus)
                {
                    //если не задано событие, то и не меняем стасус заказа
                    if (onNeedClientOrderStatusChangeLetter == null)
                        return;                                        
                    //если пользователь отказался от смены статуса, то завершаем
                    if (!onNeedClientOrderStatusChangeLetter(order, newStatus, out letterCommentText))
                        return;                    
                }

                // noLetter is the inverse of the flag, so an order already updated on the showcase
                // gets a letter with the callback's text. Otherwise the status is set with
                // noLetter and an empty comment, and for orders that do not qualify for the
                // showcase, WriteShowcaseClientOrderStatus sends nothing.
                SetClientOrderStatus(order, newStatus, !nowNeedToUpdateStatus, letterCommentText, allPointsOfSales);
            }
        }

        /// <summary>
        /// Sets the logistics amount locally only. Negative values are rejected, zero is allowed,
        /// and nothing is sent to the showcase.
        /// </summary>
        public void SetClientOrderLogistics(ClientOrder order, Double logistics)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (logistics < 0.0)
                throw new PMClientOrderIncorrectLogisticsException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS, logistics);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);
        }

        /// <summary>
        /// Stores the payment kind code. When commitToShowcase is set and the order qualifies, it
        /// then hands the order id to CommitToShowcase with the payment-kind change kind. The code
        /// itself is not validated here.
        /// </summary>
        public void SetClientOrderPaymentKind(ClientOrder order, Int16 paymentKind, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND, paymentKind);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderPaymentKindChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// Same steps as the payment kind, for the delivery kind code and its own commit kind.
        /// </summary>
        public void SetClientOrderDeliveryKind(ClientOrder order, Int16 deliveryKind, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND, deliveryKind);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderDeliveryKindChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// Stores the comment locally, then optionally commits a comment change to the showcase.
        /// Null becomes empty, and text over 4000 characters is cut to its first 4000, so a
        /// 4500-character comment keeps characters 0 to 3999.
        /// </summary>
        public void SetClientOrderComment(ClientOrder order, String comment, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, String.IsNullOrEmpty(comment) ? String.Empty : comment.Length > 4000 ? comment.Substring(0, 4000) : comment));
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderCommentChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// The discount must lie in 0 to 100 inclusive, so 100 passes and 100.5 throws
        /// PMClientOrderIncorrectDiscountException before any write. Orders that qualify then
        /// commit a discount change when asked.
        /// </summary>
        public void SetClientOrderDiscount(ClientOrder order, Double discount, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (discount < 0.0 || discount > 100.0)
                throw new PMClientOrderIncorrectDiscountException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, discount);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);


            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderDiscountChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// The fee must not be negative, and zero is allowed. Orders that qualify commit a fee
        /// change when commitToShowcase is set.
        /// </summary>
        public void SetClientOrderFee(ClientOrder order, Double fee, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (fee < 0.0)
                throw new PMClientOrderIncorrectFeeException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_FEE, fee);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderFeeChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// The delivery cost must not be negative. Orders that qualify commit it with the delivery
        /// cost change kind, which is separate from the delivery kind change.
        /// </summary>
        public void SetClientOrderDelivery(ClientOrder order, Double delivery, Boolean commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (delivery < 0.0)
                throw new PMClientOrderIncorrectDeliveryException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_DELIVERY, delivery);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            if (commitToShowcase)
                switch (order.Kind)
                {
                    case ClientOrderKind.ByPhone:
                        if (order.ClientId == Guid.Empty)
                            break;
                        Client client = GetClient(order.ClientId, allPointsOfSales);
                        if (client == null || String.IsNullOrEmpty(client.EMail))
                            break;
                        goto case ClientOrderKind.ViaPointOfSale;

                    case ClientOrderKind.ViaPointOfSale:        
                        CommitToShowcase(CommitKinds.ClientOrderDeliveryCostChange, order.Id);
                        break;
                }
        }

        /// <summary>
        /// Stores the frozen sum locally only, rejecting negative values; nothing goes to the
        /// showcase.
        /// </summary>
        public void SetClientOrderFrozenSum(ClientOrder order, Double sum)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (sum < 0.0)
                throw new PMClientOrderIncorrectSumException();

            CheckClientOrderRights(order);

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM, sum);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);
        }

        /// <summary>
        /// Sets the approval state and stamps the approve date, then copies both onto the caller's
        /// order object so it matches the database. No rights check is made here. Withdrawing
        /// approval is refused for a cancelled order, and when WalkDistributorOrders, started from
        /// the order's approve date, yields any distributor order.
        /// </summary>
        public void SetClientOrderApprove(ref ClientOrder order, Boolean approved)
        {
            if (order == null)
                throw new PMClientOrderNotExistsException();

            if (approved == false)
            {
                if (order.State == ClientOrderStates.Cancelled)
                    throw new PMClientOrderApproveWithCancellationException(order.Date, order.Number);

                // The predicate accepts every item, so a single distributor order returned for
                // that range blocks the withdrawal.
                if (WalkDistributorOrders(order.ApproveDate, Constants.NullDate).Any(dOrder => true))
                    throw new PMClientOrderApproveWithDistributorOrderException(order.Date, order.Number);
            }

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            ClientOrderStates newState = (approved == true) 
                ? ClientOrderStates.Approved 
                : ClientOrderStates.NotApproved;
            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATE, (Byte)newState);
            // One timestamp goes to both the database and the order object, so the two agree. It
            // is refreshed on approval and on withdrawal alike.
            DateTime newApproveDate = DateTime.Now;
            nvaNew.AddValue(Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE, newApproveDate);
            DBMSChangeRecords(Resources.PM_CLIENTORDERS, nvaWhere, nvaNew);

            order.State = newState;
            order.ApproveDate = newApproveDate;
        }

        #endregion

        #region DISTRIBUTOR ORDER BEHAVIORS

        /// <summary>
        /// Writes the approved flag of a distributor order and mirrors it on the passed object.
        /// Only a null order is rejected, and there is no rights check.
        /// </summary>
        public void SetDistributorOrderApprove(ref DistributorOrder order, Boolean approved)
        {
            if (order == null)
                throw new PMDistributorOrderNotExistsException();                    

            NamedValuesArray nvaWhere = new NamedValuesArray();
            nvaWhere.AddValue(Resources.PM_FIELDS_ID, order.Id);

            INamedList nvaNew = new NamedList();
            nvaNew.AddValue(Resources.PM_DISTRIBUTORORDERS_FIELDS_APPROVED, approved);
            DBMSChangeRecords(Resources.PM_DISTRIBUTORORDERS, nvaWhere, nvaNew);

            order.Approved = approved;
        }

        #endregion

        #region INTERNALS

        /// <summary>
        /// Lets the order's creator through; anyone else must be in the Administrator, Comparer or
        /// Manager group, otherwise PMClientOrderAccessDeniedException is thrown. Every client
        /// order setter in this file except SetClientOrderApprove calls this before writing.
        /// </summary>
        private void CheckClientOrderRights(ClientOrder order)
        {
            if (order.CreatorId != GetCurrentUser().Id)
                if (!CheckCurrentUserRights(false, UserGroups.Administrator)
                    && !CheckCurrentUserRights(false, UserGroups.Comparer)
                    && !CheckCurrentUserRights(false, UserGroups.Manager))
                    throw new PMClientOrderAccessDeniedException();
        }

        #endregion
    }
}
