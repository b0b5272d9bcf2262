/*
 * Creates clients, client orders and distributor orders as database rows through the inherited
 * DBMS helpers, and reads distributor order content back grouped by distributor code. Each insert
 * builds a NamedList of field names from the resources mapped to values, adds it as one row, then
 * returns an entity built or re-read from that row. Client and client order creation run inside
 * named transactions: they end the transaction on success, and on failure they cancel all
 * transactions and rethrow. When asked, both push the new entity to the showcase and read it again
 * so the returned object reflects that step. Client order numbers come from the current maximum
 * plus one, and a shared lock guards the duplicate check and insert.
 */
using System;

using FENVINEX.Basement;
using FENVINEX.DBMS;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        #region Клиенты и заказы
        // ---Методы работы с клиентами-------------------------------------------------
        public Client CreateClient(int showcaseUserId, string showcaseUserLogin, string showcaseUserPassword,
            PointOfSale showcaseUserPointOfSale,
            string name, string city, string address, string phone, double discount, string clientComment, string email,
            string lastName, string fatherName, string mobilePhone, string country, string zipCode, string region, string metro, bool subscribe,
            bool emptyPhoneAllowed, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            // Rights are checked before any validation or database work, so a caller without them
            // fails before anything is written.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Manager);

            // Проверки
            if (String.IsNullOrEmpty(name)) throw new PMClientOrderEmptyNameException();
            if (String.IsNullOrEmpty(city)) throw new PMClientOrderEmptyCityException();
            if (String.IsNullOrEmpty(address)) throw new PMClientOrderEmptyAddressException();
            // Phone may be empty only when emptyPhoneAllowed is set; email, names, country and the
            // other optional text fields are not checked and are stored as given.
            if (String.IsNullOrEmpty(phone) && !emptyPhoneAllowed) throw new PMClientOrderEmptyPhoneException();
            // Zero is accepted; only a negative discount is rejected.
            if (discount < 0) throw new PMClientOrderNegativeDiscountException();

            // The id is generated up front so the same value goes into the row and is used to read
            // the client back after the insert.
            Guid clientId = Guid.NewGuid();

            try
            {
                DBMSStartTransaction("CREATECLIENT");

                INamedList clientValue = new NamedList();
                clientValue.AddValue(Properties.Resources.PM_FIELDS_ID, clientId);
                // Text fields are wrapped as Set values, while the id, discount, subscribe flag
                // and showcase ids are added as plain values.
                clientValue.AddValue(Properties.Resources.PM_FIELDS_NAME,
                    new ConditionRightPartValue(CompareType.Set, true, name));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_CITY,
                    new ConditionRightPartValue(CompareType.Set, true, city));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_ADDRESS,
                    new ConditionRightPartValue(CompareType.Set, true, address));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_PHONE,
                    new ConditionRightPartValue(CompareType.Set, true, phone));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_COMMENT,
                    new ConditionRightPartValue(CompareType.Set, true, clientComment));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_DISCOUNT, discount);

                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_EMAIL,
                    new ConditionRightPartValue(CompareType.Set, true, email));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_LASTNAME,
                    new ConditionRightPartValue(CompareType.Set, true, lastName));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_FATHERNAME,
                    new ConditionRightPartValue(CompareType.Set, true, fatherName));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_MOBILEPHONE,
                    new ConditionRightPartValue(CompareType.Set, true, mobilePhone));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_COUNTRY,
                    new ConditionRightPartValue(CompareType.Set, true, country));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_ZIPCODE,
                    new ConditionRightPartValue(CompareType.Set, true, zipCode));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_REGION,
                    new ConditionRightPartValue(CompareType.Set, true, region));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_METRO,
                    new ConditionRightPartValue(CompareType.Set, true, metro));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SUBSCRIBE,
                    subscribe);
                if (!commitToShowcase)
                {
                    // The showcase user id is written only when not committing to the showcase,
                    // with any negative value stored as -1 (for example -5 becomes -1 and 7 stays
                    // 7); when committing, the field is left out of the insert.
                    clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID, showcaseUserId < 0 ? -1 : showcaseUserId);
                }
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN,
                    new ConditionRightPartValue(CompareType.Set, true, showcaseUserLogin));
                clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD,
                    new ConditionRightPartValue(CompareType.Set, true, showcaseUserPassword));
                // A missing point of sale is stored as Guid.Empty rather than null.
                if (showcaseUserPointOfSale == null)
                {
                    clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE, Guid.Empty);
                }
                else
                {
                    clientValue.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE, showcaseUserPointOfSale.Id);
                }

                DBMSAddRow(Properties.Resources.PM_CLIENTS, clientValue);

                Client result = GetClient(clientId, allPointsOfSales);
                // The showcase step runs only when requested and an email is present; the client
                // is read again afterwards so the returned object includes what the commit
                // changed.
                if (commitToShowcase && !string.IsNullOrEmpty(email))
                {
                    CommitToShowcase(CommitKinds.ClientCreate, result.Id);
                    result = GetClient(clientId, allPointsOfSales);
                }

                // The transaction ends only after the optional showcase step, so that step runs
                // inside it and its failure reaches the catch below.
                DBMSEndTransaction("CREATECLIENT");

                return result;
            }
            catch (Exception e)
            {
                // Any failure, a showcase response (the duplicate e-mail/site one included) or a
                // client order error, cancels the CREATECLIENT transaction and is rethrown.
                DBMSCancelAllTransactions("CREATECLIENT");
                throw e;
            }
        }

        // ---Методы работы со строками заказов клиентов-------------------------------------------------
        public int ProposeNewClientOrderNumber()
        {
            // Next number is the highest existing order number plus one, e.g. 41 gives 42, and 1
            // when there are no orders; this read is not locked, so uniqueness is checked again at
            // insert time.
            ClientOrder maxClientOrder = GetMaxClientOrder();
            if (maxClientOrder != null)
                return maxClientOrder.Number + 1;
            return 1;
        }

        /// <summary>
        /// Inserts one client order row, builds the order from the inserted values, optionally
        /// commits it to the showcase, and then applies its status through one of two
        /// SetClientOrderStatus overloads.
        /// </summary>
        private ClientOrder CreateClientOrder(int number, int pointOfSaleNumber, Guid pointOfSaleId, DateTime siteCreateDate, string comment,
            short deliveryKind, short paymentKind, double fee, double delivery, string dispatchNumber,
            ClientOrderKind kind, Client client, int showcaseInternalNumber, ClientOrderStatus status, bool commitToShowcase,
            INamedHierarchy<PointOfSale> allPointsOfSales, Guid clientOrderID, double OrderDiscount, Guid CreatorID)
        {
            // A negative number means "pick the next number" and keeps pointOfSaleNumber; an
            // explicit number clears pointOfSaleNumber to -1. Example: number -1 and point of sale
            // 15 gives max+1 and 15, while number 100 gives 100 and -1.
            if (number < 0)
                number = ProposeNewClientOrderNumber();
            else
                pointOfSaleNumber = -1;

            // Because an explicit number forces pointOfSaleNumber to -1, a ViaPointOfSale order
            // passes this check only with a negative number and a positive point-of-sale number.
            if (pointOfSaleNumber <= 0 && kind == ClientOrderKind.ViaPointOfSale)
                throw new PMClientOrderIncorrectNumberException(pointOfSaleNumber);
            // Internal orders need a positive number, so an explicit 0 is rejected here.
            if (number <= 0 && kind == ClientOrderKind.Internal)
                throw new PMClientOrderIncorrectNumberException(number);
            INamedList clientOrderValue = new NamedList();
            // The duplicate check and the insert share one lock, so callers using this lock cannot
            // both pass the check for the same number before either row exists.
            lock (_clientOrderLocker)
            {
                if (number >= 0 && GetClientOrder(number, false) != null)
                    throw new PMClientOrderNumberDuplicateException(number, -1);

                // Constants.NullDate stands for "no site date", in which case the current local
                // time is used; the same value becomes both the order date and the approve date.
                DateTime date = siteCreateDate == Constants.NullDate ? DateTime.Now : siteCreateDate;
                DBMSStartTransaction("CLIENTORDERCREATE");
                try
                {
                    // A caller-supplied id is kept so the order can carry an id known in advance;
                    // otherwise a new one is generated.
                    if (clientOrderID == Guid.Empty)
                    {
                        clientOrderValue.AddValue(Properties.Resources.PM_FIELDS_ID, Guid.NewGuid());
                    }
                    else
                    {
                        clientOrderValue.AddValue(Properties.Resources.PM_FIELDS_ID, clientOrderID);
                    }
                    // Creator is the given id if any; otherwise null for point-of-sale orders and
                    // the current user for every other kind.
                    if (CreatorID != Guid.Empty)
                    {
                        clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CREATORID, CreatorID);
                    }
                    else
                    {
                        if (kind == ClientOrderKind.ViaPointOfSale)
                            clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CREATORID, DBNull.Value);
                        else
                            clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CREATORID, GetCurrentUser().Id);
                    }
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_NUMBER, number);
                    // A null dispatch number is stored as an empty string.
                    if (String.IsNullOrEmpty(dispatchNumber))
                        dispatchNumber = "";
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER,
                        new ConditionRightPartValue(CompareType.Set, true, dispatchNumber));
                    // Logistics and frozen sum always start at zero for a new order.
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS, 0);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM, 0);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DATE,
                        date);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE,
                        date);
                    // A null or empty comment is stored as "", and longer comments are cut to
                    // their first 4000 characters, e.g. 4500 characters become 4000.
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_COMMENT,
                        new ConditionRightPartValue(CompareType.Set, true, String.IsNullOrEmpty(comment) ? "" : (comment.Length > 4000 ? comment.Substring(0, 4000) : comment)));
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_KIND, (byte)kind);
                    // Every created row gets the Proposed state.
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATE, (byte)ClientOrderStates.Proposed); // все созданные строки -- полноценные
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATUS, (byte)status);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER, pointOfSaleNumber);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER, showcaseInternalNumber);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND, deliveryKind);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND, paymentKind);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERY, delivery);
                    clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_FEE, fee);

                    // The point-of-sale id column is left out of the insert when no id is given.
                    if (pointOfSaleId != Guid.Empty)
                        clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID, pointOfSaleId);
                    // Without a client, the client column is null and the discount is 0 regardless
                    // of OrderDiscount.
                    if (client == null)
                    {
                        clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, DBNull.Value);
                        clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, 0);
                    }
                    else
                    {
                        clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, client.Id);
                        // The stored discount is the larger of the order discount and the
                        // client's, e.g. order 5 and client 10 gives 10, order 12 and client 10
                        // gives 12.
                        if (OrderDiscount > client.Discount)
                        {
                            clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, OrderDiscount);
                        }
                        else
                        {
                            clientOrderValue.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, client.Discount);
                        }
                    }

                    DBMSAddRow(Properties.Resources.PM_CLIENTORDERS, clientOrderValue);
                }
                catch (Exception e)
                {
                    DBMSCancelAllTransactions("CLIENTORDERCREATE");
                    throw e;
                }
                // The transaction ends inside the lock, so the new number is stored before another
                // caller can run the duplicate check.
                DBMSEndTransaction("CLIENTORDERCREATE");
            }

            // The order is built from the values just inserted, not read back from the database.
            ClientOrder clientOrder = BuildClientOrder(clientOrderValue);
            // отправляем только заказы по телефону и созданные в торговых точках
            if (commitToShowcase)
            {
                // Only phone and point-of-sale orders go to the showcase; for any other kind the
                // flag is cleared so the plain status path below is taken.
                if (kind == ClientOrderKind.ByPhone || kind == ClientOrderKind.ViaPointOfSale)
                {
                    // если заказ по телефону, то, если email пуст - не отправляем
                    if (clientOrder.Kind != ClientOrderKind.ByPhone || (client != null && !string.IsNullOrEmpty(client.EMail)))
                    {
                        // The order is re-read after the commit so the returned object includes
                        // the commit's changes.
                        CommitToShowcase(CommitKinds.ClientOrderCreate, clientOrder.Id);
                        clientOrder = GetClientOrder(clientOrder.Id);
                    }
                }
                else
                {
                    commitToShowcase = false;
                }
            }
            // A phone order skipped for lack of a client email still has the flag set here, so it
            // also takes the showcase overload of SetClientOrderStatus.
            if (commitToShowcase)
            {
                // The order's own current status is passed, so this re-applies it rather than
                // changing it.
                SetClientOrderStatus(clientOrder, clientOrder.Status, true, string.Empty, allPointsOfSales);
            }
            else
            {
                SetClientOrderStatus(clientOrder, clientOrder.Status, allPointsOfSales, Constants.NullDate);
            }
            return clientOrder;
        }

        /// <summary>
        /// Distributor order codes must be unique per calendar day: the lookup uses today's date
        /// with the code.
        /// </summary>
        public DistributorOrder CreateDistributorOrder(string code, string comment)
        {
            if (string.IsNullOrEmpty(code)) throw new PMDistributorOrderEmptyCodeException();

            // One timestamp serves both the duplicate lookup by date and the stored order date.
            DateTime dt = DateTime.Now;

            if (GetDistributorOrder(dt.Date, code) != null) throw new PMDistributorOrderCodeDuplicateException(code, dt.Date);

            INamedList distributorOrderValue = new NamedList();
            distributorOrderValue.AddValue(Properties.Resources.PM_FIELDS_ID, Guid.NewGuid());
            // A new distributor order starts unapproved and with an empty content id, which
            // LoadDistributorOrderContent treats as having no rows.
            distributorOrderValue.AddValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_APPROVED, false);
            distributorOrderValue.AddValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_CODE,
                new ConditionRightPartValue(CompareType.Set, true, code));
            distributorOrderValue.AddValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_DATE, dt);
            distributorOrderValue.AddValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_COMMENT,
                new ConditionRightPartValue(CompareType.Set, true, comment));
            distributorOrderValue.AddValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID, Guid.Empty);

            DBMSAddRow(Properties.Resources.PM_DISTRIBUTORORDERS, distributorOrderValue);

            return BuildDistributorOrder(distributorOrderValue);
        }

        // -------------------Методы работы с содержимым заказов дистрибьютору------------------------------
        public Dictionary<string, List<DistributorOrderRow>> LoadDistributorOrderContent(DistributorOrder order, bool purchasedOnly,bool InClientOrdersOnly = false)
        {
            Dictionary<string, List<DistributorOrderRow>> result = new Dictionary<string, List<DistributorOrderRow>>();
            // An order with no content id yields an empty dictionary without querying.
            if (order.ContentId != Guid.Empty)
            {
                NamedValuesArray nva = new NamedValuesArray();
                nva.AddValue(Properties.Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, order.ContentId);
                // With purchasedOnly, only rows whose purchase field equals 1 are read.
                if (purchasedOnly)
                    nva.AddValue(Properties.Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, 1);

                // Rows are read with a sort on the real distributor code field, so each group's
                // list keeps that read order.
                foreach (INamedList row in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_DISTRIBUTORSORDERSCONTENTS,
                    nva, (List<string>)null, new SortedColumn(Properties.Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL, true)))
                {
                    DistributorOrderRow newRow = BuildDistributorOrderRow(row);
                    // Rows removed from a client order are skipped only when InClientOrdersOnly is
                    // true; otherwise they are returned too.
                    if (newRow.DeletedFromClientOrder & InClientOrdersOnly) continue;
                    // Rows are grouped under their real distributor code; a value that is not a
                    // string gives a null key, which Dictionary rejects with an
                    // ArgumentNullException.
                    string code = row.GetValue(Properties.Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL) as string;
                    if (result.ContainsKey(code))
                        result[code].Add(newRow);
                    else
                        result.Add(code, new List<DistributorOrderRow>() { newRow });
                }
            }

            return result;
        }

        public Guid SaveDistributorOrderContent(DistributorOrder order,
            Dictionary<string, List<DistributorOrderRow>> content)
        {
            // Delegates to the three-argument overload, passing null in place of the list of Guid
            // pairs.
            return SaveDistributorOrderContent(order, content, (List<KeyValuePair<Guid, Guid>>)null);
        }

        #endregion //Клиенты и заказы

        #region Hang texts
        /// <summary>
        /// Exposes the PM_DISTRIBUTORORDER_HANG_PURCHASED resource text as a static property, so it
        /// can be read without a Project instance.
        /// </summary>
        public static string HangPurchasedText
        {
            get
            {
                return Properties.Resources.PM_DISTRIBUTORORDER_HANG_PURCHASED;
            }
        }
        #endregion
    }
}
