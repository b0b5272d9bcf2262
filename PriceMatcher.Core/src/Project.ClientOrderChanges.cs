/*
 * Edits stored client orders, their product lines and their clients, and passes some of those
 * edits to the storefront through CommitToShowcase. Each product-line setter keys its change on
 * the order id plus the product id in the order contents table and writes its columns through
 * DBMSChangeRecords. The ChangeClientOrder and CreateClientOrder overloads fill in defaults for
 * one of three order kinds (Internal, ViaPointOfSale or ByPhone) and forward to one worker each.
 * For phone orders the order worker first updates the client through ChangeClient while its own
 * transaction is open, and both catch blocks cancel their transaction before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;

using System.Net.Mail;
using PriceMatcher.Core;

namespace PriceMatcher.Core
{
  public partial class Project : TransactSQLProvider
  {

    /// <summary>
    /// Copies the product's current BasePrice and Price, plus a retail price worked out for the
    /// order's point of sale, into the product's line of the order, writing all three columns in
    /// one change.
    /// </summary>
    private void SetClientOrderProductFrozenPrice(Guid orderId, CatalogProduct product, INamedHierarchy<PointOfSale> cachedPointsOfSales, IList<RetailRange> retailRanges)
    {

      // The key names the single order line: the order id together with the product id.
      var keyValue = new NamedValuesArray();
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, orderId);
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, product.Id);
      var value = new NamedList();
      var clientOrder = GetClientOrder(orderId);

      // Internal orders have no point of sale, so the lookup is skipped. The other two kinds are
      // looked up by PointOfSaleId in the supplied hierarchy.
      var pointOfSale = clientOrder.Kind == ClientOrderKind.Internal ? null : cachedPointsOfSales[clientOrder.PointOfSaleId];

      double frozenBasePrice = product.BasePrice;
      double frozenCatalogPrice = product.Price;

      // Stays 0 for Internal orders, because no point of sale exists to price against.
      double frozenRetailPrice = 0;
      if (pointOfSale != null)
      {
        frozenRetailPrice = CalculateRetailPrice(product, pointOfSale, retailRanges);
        // The stored retail price is in rubles. A price computed in any other retail currency is
        // converted by GetRubles with the same point of sale before it is written.
        if (pointOfSale.RetailCurrency != Currency.Ruble)
          frozenRetailPrice = GetRubles(frozenRetailPrice, pointOfSale);
      }
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE, frozenBasePrice);
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE, frozenCatalogPrice);
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE, frozenRetailPrice);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, keyValue, value);
    }

    /// <summary>
    /// Checks the order and the caller's rights on it before any write, then stores the new
    /// quantity and may notify the storefront.
    /// </summary>
    public void SetClientOrderProductQuantity(ClientOrder order, Guid productId, int quantity, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      if (order == null)
        throw new PMClientOrderNotExistsException();
      CheckClientOrderRights(order);
      var key = new NamedValuesArray();
      key.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
      key.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
      var value = new NamedList();
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY, quantity);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, key, value);
      // Only ByPhone and ViaPointOfSale orders are sent, and only when the caller asks. A
      // ViaPointOfSale order passes the inner test at once.
      if (commitToShowcase && (order.Kind == ClientOrderKind.ByPhone || order.Kind == ClientOrderKind.ViaPointOfSale))
      {
        // A ByPhone order is sent only if it has a non-empty client id, GetClient returns a Client
        // for that id and the client's EMail is not empty. Short-circuiting means GetClient runs
        // only for ByPhone orders that have a client id.
        if (order.Kind != ClientOrderKind.ByPhone || (order.ClientId != Guid.Empty && GetClient(order.ClientId, allPointsOfSales) is Client theClient && !string.IsNullOrEmpty(theClient.EMail)))
          CommitToShowcase(CommitKinds.ClientOrderProductQuantityChange, order.Id, productId);
      }
    }

    /// <summary>
    /// Overwrites only the frozen base price column of one order line. Unlike the quantity and
    /// retail price setters, it sends nothing to the storefront.
    /// </summary>
    public void SetClientOrderProductFrozenBasePrice(ClientOrder order, Guid productId, double price)
    {
      if (order == null)
        throw new PMClientOrderNotExistsException();
      CheckClientOrderRights(order);
      var keyValue = new NamedValuesArray();
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
      var value = new NamedList();
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE, price);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, keyValue, value);
    }

    /// <summary>
    /// Overwrites only the frozen catalog price column. Like the base price setter, it does not
    /// touch the storefront.
    /// </summary>
    public void SetClientOrderProductFrozenCatalogPrice(ClientOrder order, Guid productId, double price)
    {
      if (order == null)
        throw new PMClientOrderNotExistsException();
      CheckClientOrderRights(order);
      var keyValue = new NamedValuesArray();
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
      var value = new NamedList();
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE, price);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, keyValue, value);
    }

    /// <summary>
    /// Follows the same storefront rule as SetClientOrderProductQuantity, but the commit is tagged
    /// as a frozen retail price change.
    /// </summary>
    public void SetClientOrderProductFrozenRetailPrice(ClientOrder order, Guid productId, double price, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      if (order == null)
        throw new PMClientOrderNotExistsException();
      CheckClientOrderRights(order);
      var keyValue = new NamedValuesArray();
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
      keyValue.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
      var value = new NamedList();
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE, price);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, keyValue, value);
      if (commitToShowcase && (order.Kind == ClientOrderKind.ByPhone || order.Kind == ClientOrderKind.ViaPointOfSale))
      {
        // As in the quantity setter, a phone order without a client or without a client email
        // stays off the storefront.
        if (order.Kind != ClientOrderKind.ByPhone || (order.ClientId != Guid.Empty && GetClient(order.ClientId, allPointsOfSales) is Client theClient && !string.IsNullOrEmpty(theClient.EMail)))
          CommitToShowcase(CommitKinds.ClientOrderProductFrozenRetailPriceChange, order.Id, productId);
      }
    }

    /// <summary>
    /// Stores a free-text note on one order line. There is no storefront commit.
    /// </summary>
    public void SetClientOrderProductComment(ClientOrder order, Guid productId, string comment)
    {
      if (order == null)
        throw new PMClientOrderNotExistsException();
      CheckClientOrderRights(order);
      var key = new NamedValuesArray();
      key.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
      key.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
      var value = new NamedList();
      // The string is wrapped in ConditionRightPartValue, as every string column written in this
      // file is, while numeric columns are added directly.
      value.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, comment));

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, key, value);
    }

    /// <summary>
    /// The worker skips the point of sale, delivery, payment and discount columns for the Internal
    /// kind and writes only the comment. The empty client fields go unused because ChangeClient
    /// runs only for ByPhone.
    /// </summary>
    public void ChangeClientOrder(ClientOrder order, string comment, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      ChangeClientOrder(order, -1, Guid.Empty, comment, 0, 0, 0, 0, 0, ClientOrderKind.Internal, string.Empty, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, false, string.Empty, string.Empty, false, allPointsOfSales);
    }

    /// <summary>
    /// For this kind pointOfSaleNumber must be positive. With 0 or -1 the worker throws
    /// PMClientOrderIncorrectNumberException before any transaction starts.
    /// </summary>
    public void ChangeClientOrder(ClientOrder order, Guid pointOfSaleId, string comment, short deliveryKind, short paymentKind, double fee, double delivery, double orderDiscount, int pointOfSaleNumber, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      ChangeClientOrder(order, pointOfSaleNumber, pointOfSaleId, comment, deliveryKind, paymentKind, fee, delivery, orderDiscount, ClientOrderKind.ViaPointOfSale, string.Empty, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true, string.Empty, string.Empty, false, allPointsOfSales);
    }

    /// <summary>
    /// pointOfSaleNumber is passed as -1, which passes because the worker's number check applies
    /// only to ViaPointOfSale. The client fields go through ChangeClient with changePhone set, so
    /// an empty phone throws.
    /// </summary>
    public void ChangeClientOrder(ClientOrder order, Guid pointOfSaleId, string comment, short deliveryKind, short paymentKind, double fee, double delivery, double orderDiscount, string name, string city, string address, string phone, double discount, string clientComment, string email, string lastName, string fatherName, string mobilePhone, string country, string zipCode, string region, string metro, bool subscribe, string showcaseUserLogin, string showcaseUserPassword, bool changeCredentials, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      ChangeClientOrder(order, -1, pointOfSaleId, comment, deliveryKind, paymentKind, fee, delivery, orderDiscount, ClientOrderKind.ByPhone, name, city, address, phone, discount, clientComment, email, lastName, fatherName, mobilePhone, country, zipCode, region, metro, subscribe, true, showcaseUserLogin, showcaseUserPassword, changeCredentials, allPointsOfSales);
    }

    /// <summary>
    /// Validates, updates the client row and, if asked, sends the client and any unsent orders to
    /// the storefront, all inside one transaction. It returns the client as read back from storage.
    /// </summary>
    public Client ChangeClient(bool changeCredentials, string showcaseUserLogin, string showcaseUserPassword, Guid clientId, string name, string city, string address, string phone, double discount, string clientComment, string email, string lastName, string fatherName, string mobilePhone, string country, string zipCode, string region, string metro, bool subscribe, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales, bool changePhone)
    {
      // Rights are checked before validation, so a caller without rights gets the rights failure
      // even when the data is also invalid.
      CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Manager);
      #region Проверки

      if (string.IsNullOrEmpty(name))
        throw new PMClientOrderEmptyNameException();

      if (string.IsNullOrEmpty(city))
        throw new PMClientOrderEmptyCityException();

      if (string.IsNullOrEmpty(address))
        throw new PMClientOrderEmptyAddressException();
      // Phone is required only when it will be written. With changePhone false an empty phone is
      // accepted and the stored phone is kept.
      if (changePhone && string.IsNullOrEmpty(phone))
        throw new PMClientOrderEmptyPhoneException();
      if (discount < 0)
        throw new PMClientOrderNegativeDiscountException();

      #endregion

      try
      {
        DBMSStartTransaction("CHANGECLIENT");

        var key = new NamedValuesArray();
        key.AddValue(Properties.Resources.PM_FIELDS_ID, clientId);

        var value = new NamedList();

        value.AddValue(Properties.Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, name));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_CITY, new ConditionRightPartValue(CompareType.Equal, true, city));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_ADDRESS, new ConditionRightPartValue(CompareType.Equal, true, address));
        // With changePhone false the phone column is left out of the update, so the existing value
        // stays.
        if (changePhone)
          value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_PHONE, new ConditionRightPartValue(CompareType.Equal, true, phone));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, clientComment));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_DISCOUNT, discount);
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_EMAIL, new ConditionRightPartValue(CompareType.Equal, true, email));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_LASTNAME, new ConditionRightPartValue(CompareType.Equal, true, lastName));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_FATHERNAME, new ConditionRightPartValue(CompareType.Equal, true, fatherName));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_MOBILEPHONE, new ConditionRightPartValue(CompareType.Equal, true, mobilePhone));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_COUNTRY, new ConditionRightPartValue(CompareType.Equal, true, country));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_ZIPCODE, new ConditionRightPartValue(CompareType.Equal, true, zipCode));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_REGION, new ConditionRightPartValue(CompareType.Equal, true, region));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_METRO, new ConditionRightPartValue(CompareType.Equal, true, metro));
        value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SUBSCRIBE, subscribe);
        // Login and password columns are written only on request. Otherwise the stored credentials
        // are left unchanged.
        if (changeCredentials)
        {
          value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN, new ConditionRightPartValue(CompareType.Equal, true, showcaseUserLogin));
          value.AddValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD, new ConditionRightPartValue(CompareType.Equal, true, showcaseUserPassword));
        }

        DBMSChangeRecords(Properties.Resources.PM_CLIENTS, key, value);

        // Read back after the update, so the storefront checks below and the returned Client see
        // the new values.
        var originalClient = GetClient(clientId, allPointsOfSales);

        if (commitToShowcase)
        {
          var theClientOrders = GetClientOrders(originalClient.Id);
          if (!string.IsNullOrEmpty(email) || theClientOrders.Values.Any(order => order.Kind == ClientOrderKind.ViaPointOfSale)) //На витрину уходят оформленные по телефону с проставленным email и все через торговые точки
          {
            // A negative ShowcaseUserId is taken to mean the client is not yet on the storefront.
            // Such a client is sent as ClientCreated with the credentials flag forced to true; any
            // other client is sent as ClientChanged with the caller's changeCredentials.
            var showcaseUserId = originalClient.ShowcaseUserId;

            CommitToShowcase(showcaseUserId < 0 ? CommitKinds.ClientCreated : CommitKinds.ClientChanged, originalClient.Id, showcaseUserId < 0 ? true : changeCredentials);

            if (showcaseUserId < 0)  //Если подключаем к витрине, уходят еще заказы
            {
              // The client is read again after the commit, so the returned object shows the row as
              // it stands after CommitToShowcase.
              originalClient = GetClient(clientId, allPointsOfSales);
              // An order is sent when its ShowcaseInternalNumber is negative or Int32.MaxValue.
              // These are the values this file writes for unlinked orders: -1 from
              // UnlinkClientOrderFromShowcase and int.MaxValue from the phone-order
              // CreateClientOrder overload. An order numbered 17 is skipped.
              foreach (var clientOrder in theClientOrders.Values)
                if (clientOrder.ShowcaseInternalNumber < 0 || clientOrder.ShowcaseInternalNumber == Int32.MaxValue)
                  CommitToShowcase(CommitKinds.ClientOrderCreate, clientOrder.Id);
            }
          }
        }

        // Reached only when the update and every storefront commit have returned without throwing.
        DBMSEndTransaction("CHANGECLIENT");
        return originalClient;
      }
      catch (Exception ex)
      {
        // Any failure, a storefront error (the duplicate email one included) or another, cancels
        // the open transactions before being rethrown.
        DBMSCancelAllTransactions("CHANGECLIENT");
        throw ex;
      }
    }

    /// <summary>
    /// Removes the client row whose id matches ClientId. The client's orders are not touched here.
    /// </summary>
    public void DeleteClient(Guid ClientId)
    {
      var key = new NamedValuesArray();
      key.AddValue(Properties.Resources.PM_FIELDS_ID, ClientId);
      DBMSDeleteRecords(Properties.Resources.PM_CLIENTS, key);
    }

    public void UnlinkClientOrderFromShowcase(ClientOrder order)
    {
      // Checks rights, then unlinks the order by resetting its storefront number.
      CheckClientOrderRights(order);
      var key = new NamedValuesArray();
      key.AddValue(Properties.Resources.PM_FIELDS_ID, order.Id);

      var value = new NamedList();
      // The value -1 is negative, so a later ChangeClient that first connects this order's client
      // to the storefront will send the order again as ClientOrderCreate.
      value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER, -1);

      DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERS, key, value);
    }

    /// <summary>
    /// Worker behind the public ChangeClientOrder overloads. It updates the client for phone
    /// orders, then the order row itself, inside the CLIENTORDERCHANGE transaction.
    /// </summary>
    private void ChangeClientOrder(ClientOrder order, int pointOfSaleNumber, Guid pointOfSaleId, string comment, short deliveryKind, short paymentKind, double fee, double delivery, double orderDiscount, ClientOrderKind kind, string name, string city, string address, string phone, double discount, string clientComment, string email, string lastName, string fatherName, string mobilePhone, string country, string zipCode, string region, string metro, bool subscribe, bool commitToShowcase, string showcaseUserLogin, string showcaseUserPassword, bool changeCredentials, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      // The number check runs before the transaction opens, so this failure needs no rollback.
      if (pointOfSaleNumber <= 0 && kind == ClientOrderKind.ViaPointOfSale)
        throw new PMClientOrderIncorrectNumberException(order.Number);

      var key = new NamedValuesArray();

      // Opened before ChangeClient, whose own CHANGECLIENT transaction is then started while this
      // one is still open.
      DBMSStartTransaction("CLIENTORDERCHANGE");
      try
      {
        // Phone orders update their client first, with storefront commit and changePhone both set
        // to true. Any validation or storefront exception from ChangeClient ends up in the catch
        // below.
        if (kind == ClientOrderKind.ByPhone)
        {
          ChangeClient(changeCredentials, showcaseUserLogin, showcaseUserPassword, order.ClientId, name, city, address, phone, discount, clientComment, email, lastName, fatherName, mobilePhone, country, zipCode, region, metro, subscribe, true, allPointsOfSales, true);
        }

        key = new NamedValuesArray();
        key.AddValue(Properties.Resources.PM_FIELDS_ID, order.Id);

        var value = new NamedList();

        // Point-of-sale and delivery data are written for both non-internal kinds. Internal orders
        // get only the comment.
        if (kind != ClientOrderKind.Internal)
        {
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER, pointOfSaleNumber);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND, deliveryKind);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND, paymentKind);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERY, delivery);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_FEE, fee);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, orderDiscount);
          value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID, pointOfSaleId);
        }

        // A null or empty comment is stored as an empty string, and longer text is cut to its
        // first 4000 characters. A 4500-character comment keeps characters 0 to 3999.
        value.AddValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, (string.IsNullOrEmpty(comment) ? string.Empty : (comment.Length > 4000 ? comment.Substring(0, 4000) : comment))));

        DBMSChangeRecords(Properties.Resources.PM_CLIENTORDERS, key, value);
      }
      catch (Exception ex)
      {
        DBMSCancelAllTransactions("CLIENTORDERCHANGE");
        throw ex;
      }
      // Reached only on success, because the catch rethrows.
      DBMSEndTransaction("CLIENTORDERCHANGE");
    }

    /// <summary>
    /// Creates an Internal order with the caller's number, no point of sale, no client, storefront
    /// number -1, status Created and no storefront commit.
    /// </summary>
    public ClientOrder CreateClientOrder(int number, string comment, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      return CreateClientOrder(number, -1, Guid.Empty, Constants.NullDate, comment, 0, 0, 0, 0, string.Empty, ClientOrderKind.Internal, null, -1, ClientOrderStatus.Created, false, allPointsOfSales, Guid.Empty, -1, Guid.Empty);
    }

    /// <summary>
    /// Same as the next overload, with the status fixed to Created.
    /// </summary>
    public ClientOrder CreateClientOrder(Guid pointOfSaleId, DateTime siteCreateDate, string comment, short deliveryKind, short paymentKind, double fee, double delivery, string dispatchNumber, int pointOfSaleNumber, Client client, int showcaseInternalNumber, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      return CreateClientOrder(pointOfSaleId, siteCreateDate, comment, deliveryKind, paymentKind, fee, delivery, dispatchNumber, pointOfSaleNumber, client, showcaseInternalNumber, ClientOrderStatus.Created, commitToShowcase, allPointsOfSales);
    }

    /// <summary>
    /// A point-of-sale order with no explicit order number, guid, discount or creator. These are
    /// passed as -1, Guid.Empty, -1 and Guid.Empty.
    /// </summary>
    public ClientOrder CreateClientOrder(Guid pointOfSaleId, DateTime siteCreateDate, string comment, short deliveryKind, short paymentKind, double fee, double delivery, string dispatchNumber, int pointOfSaleNumber, Client client, int showcaseInternalNumber, ClientOrderStatus status, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales)
    {
      return CreateClientOrder(-1, pointOfSaleNumber, pointOfSaleId, siteCreateDate, comment, deliveryKind, paymentKind, fee, delivery, dispatchNumber, ClientOrderKind.ViaPointOfSale, client, showcaseInternalNumber, status, commitToShowcase, allPointsOfSales, Guid.Empty, -1, Guid.Empty);
    }

    /// <summary>
    /// Like the previous overload, but the caller supplies the order guid, the order discount and
    /// the creator id.
    /// </summary>
    public ClientOrder CreateClientOrder(Guid pointOfSaleId, DateTime siteCreateDate, string comment, short deliveryKind, short paymentKind, double fee, double delivery, string dispatchNumber, int pointOfSaleNumber, Client client, int showcaseInternalNumber, ClientOrderStatus status, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales, Guid ClientOrderGuid, double OrderDiscount, Guid CreatorId)
    {
      return CreateClientOrder(-1, pointOfSaleNumber, pointOfSaleId, siteCreateDate, comment, deliveryKind, paymentKind, fee, delivery, dispatchNumber, ClientOrderKind.ViaPointOfSale, client, showcaseInternalNumber, status, commitToShowcase, allPointsOfSales, ClientOrderGuid, OrderDiscount, CreatorId);
    }
    
    /// <summary>
    /// Creates a phone order. The optional iNumber defaults to -1 and pointOfSaleNumber is -1.
    /// </summary>
    public ClientOrder CreateClientOrder(Guid pointOfSaleId, string comment, short deliveryKind, short paymentKind, double fee, double delivery, Client client, bool commitToShowcase, INamedHierarchy<PointOfSale> allPointsOfSales, int iNumber = -1)
    {
      // The storefront number starts at int.MaxValue, one of the two values ChangeClient treats as
      // an order still to be sent.
      return CreateClientOrder(iNumber, -1, pointOfSaleId, Constants.NullDate, comment, deliveryKind, paymentKind, fee, delivery, string.Empty, ClientOrderKind.ByPhone, client, int.MaxValue, ClientOrderStatus.Created, commitToShowcase, allPointsOfSales, Guid.Empty, -1, Guid.Empty);
    }
  }
}
