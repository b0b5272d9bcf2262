/*
 * Turns database rows, delivered as named field lists, into domain objects: clients, messages,
 * cancellations, distributor and client orders, users, prices and price records. It also answers
 * queries over the price and price-record tables. Each Build method reads fields by names held in
 * resources. Optional fields become defaults when the value is DBNull or, for some columns, when
 * the field is absent from the list; required fields are unboxed directly, so a DBNull or a
 * differently typed value there throws InvalidCastException. The query methods put key filters
 * into a NamedValuesArray, pass it to DBMSWalkRecordsByKnownFields and map each returned record
 * through BuildPrice or BuildPriceRecord. Single-Guid overloads turn Guid.Empty into a null array,
 * which adds no price filter, and then delegate to the array overloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using System.Globalization;
using System.Security.Cryptography;


namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        /// <summary>
        /// Построение экземпляра класса, описывающего клиента.
        /// </summary>
        /// <param name="hvals">значения полей таблицы клиентов.</param>
        /// <param name="allPointsOfSales">множество всех торговых точек.</param>
        /// <returns>экземпляр класса, описывающего клиента.</returns>
        private Client BuildClient(INamedList hvals, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            // The identifier is required: unboxing to Guid throws if the field holds DBNull or any
            // other type.
            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            // The as-casts leave name, city, address and phone null when the field is DBNull;
            // unlike the fields below, they are not replaced by empty strings.
            string name = hvals.GetValue(Properties.Resources.PM_FIELDS_NAME) as string;
            string city = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_CITY) as string;
            string address = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_ADDRESS) as string;
            string phone = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_PHONE) as string;
            object value = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_DISCOUNT);
            // A DBNull discount becomes 0. Any other value must be a boxed double, because
            // unboxing needs the exact stored type.
            double discount = value is DBNull ? 0 : (double)value;
            string comment = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_COMMENT) as string;
            // This and the similar checks below give the Client constructor an empty string rather
            // than null, whether the column was DBNull or an empty string.
            if (string.IsNullOrEmpty(comment) == true)
                comment = string.Empty;
            string email = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_EMAIL) as string;
            if (string.IsNullOrEmpty(email) == true)
                email = string.Empty;
            string lastName = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_LASTNAME) as string;
            if (string.IsNullOrEmpty(lastName) == true)
                lastName = string.Empty;
            string firstName = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_FATHERNAME) as string;
            if (string.IsNullOrEmpty(firstName) == true)
                firstName = string.Empty;
            string mobilePhone = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_MOBILEPHONE) as string;
            if (string.IsNullOrEmpty(mobilePhone) == true)
                mobilePhone = string.Empty;
            string country = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_COUNTRY) as string;
            if (string.IsNullOrEmpty(country) == true)
                country = string.Empty;
            string zipCode = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_ZIPCODE) as string;
            if (string.IsNullOrEmpty(zipCode) == true)
                zipCode = string.Empty;
            string region = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_REGION) as string;
            if (string.IsNullOrEmpty(region) == true)
                region = string.Empty;
            string metro = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_METRO) as string;
            if (string.IsNullOrEmpty(metro) == true)
                metro = string.Empty;
            value = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_SUBSCRIBE);
            // A DBNull subscribe flag is read as false.
            bool subscribe = value is DBNull ? false : (bool)value;
            value = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID);
            // -1 marks a client with no showcase user id when the column is DBNull.
            int showCaseUserId = value is DBNull ? -1 : (int)value;
            string showCaseUserLogin = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN) as string;
            if (string.IsNullOrEmpty(showCaseUserLogin) == true)
                showCaseUserLogin = string.Empty;
            string showCaseUserPassword = hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD) as string;
            if (string.IsNullOrEmpty(showCaseUserPassword) == true)
                showCaseUserPassword = string.Empty;
            // This column is checked with IsElementExists first, so a list that lacks the field
            // entirely is handled like a DBNull value instead of being passed to GetValue.
            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE) :
                DBNull.Value;
            // DBNull and Guid.Empty both produce a null point of sale. Any other id is resolved
            // through allPointsOfSales.GetItemById, so the client holds the object from that
            // hierarchy rather than the raw id.
            PointOfSale showCaseUserPointOfSale = value is DBNull ? null : (Guid)value != Guid.Empty ?
                allPointsOfSales.GetItemById((Guid)value) : null;
            // The arguments are positional, so their order must match the Client constructor
            // exactly; lastName and firstName come from the LASTNAME and FATHERNAME columns read
            // above.
            return new Client(
                id,
                name,
                city,
                address,
                phone,
                discount,
                comment,
                email,
                lastName,
                firstName,
                mobilePhone,
                country,
                zipCode,
                region,
                metro,
                subscribe,
                showCaseUserId,
                showCaseUserLogin,
                showCaseUserPassword,
                showCaseUserPointOfSale
            );
        }

        /// <summary>
        /// Построение экземпляра класса, описывающего сообщение.
        /// </summary>
        /// <param name="hvals">значения полей таблицы сообщений.</param>
        /// <returns>экземпляр класса, описывающего сообщение.</returns>
        internal ProjectMessage BuildMessage(INamedList hvals)
        {
            // Index, date, author, recipient and the byte-coded enums are required fields and are
            // unboxed without DBNull checks.
            int index = (int)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_INDEX);
            DateTime date = (DateTime)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_DATE);
            Guid author = (Guid)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_AUTHOR);
            // Enum columns arrive as boxed bytes, so each is unboxed as byte first and then
            // converted to its enum type.
            RecipientsKind recipientsKind = (RecipientsKind)(byte)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENTSKIND);
            UserGroups recipientsGroup = (UserGroups)(byte)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENTSGROUPS);
            Guid recipient = (Guid)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENT);
            MessageKind kind = (MessageKind)(byte)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_KIND);
            // The linked product column may be absent from the list. Absent or DBNull both give
            // Guid.Empty.
            object value = hvals.IsElementExists(Properties.Resources.PM_MESSAGES_FIELDS_LINKEDPRODUCT) == true ?
                hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_LINKEDPRODUCT) :
                DBNull.Value;
            Guid linkedProduct = value is DBNull ? Guid.Empty : (Guid)value;
            // A null or empty message text is normalised to string.Empty.
            string message = hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_MESSAGE) as string;
            if (string.IsNullOrEmpty(message) == true)
                message = string.Empty;
            // The processed flag is required; a DBNull here throws on unboxing.
            bool processed = (bool)hvals.GetValue(Properties.Resources.PM_MESSAGES_FIELDS_PROCESSED);
            return new ProjectMessage(index, date, author, recipientsKind, recipientsGroup, recipient,
                kind, linkedProduct, message, processed);
        }

        /// <summary>
        /// Построение экземпляра класса, описывающего заказ, отменённый сервером.
        /// </summary>
        /// <param name="hvals">значения полей таблицы заказов, отменённых сервером.</param>
        /// <returns>экземпляр класса, описывающего заказ, отменённый сервером.</returns>
        private Cancellation BuildCancellation(INamedList hvals)
        {
            // Both identifiers are required, and the cancellation only pairs its own id with the
            // id of the client order it cancels.
            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            Guid clientOrderId = (Guid)hvals.GetValue(Properties.Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID);
            return new Cancellation(id, clientOrderId);
        }
        /// <summary>
        /// Построение экземпляра класса, описывающего заказ дистрибьютора.
        /// </summary>
        /// <param name="hvals">значения полей таблицы заказов дистрибьютора.</param>
        /// <returns>экземпляр класса, описывающего заказ дистрибьютора.</returns>
        private DistributorOrder BuildDistributorOrder(INamedList hvals)
        {
            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            DateTime date = (DateTime)hvals.GetValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_DATE);
            
            // The code is read as object first, because it may come either as a plain string or
            // wrapped in a ConditionRightPartValue.
            object o = hvals.GetValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_CODE);
            string code = o as string;
            // For a wrapped value, the as-cast to string gives null, so the string is taken from
            // the wrapper's Value instead. A plain non-empty string skips this branch.
            if ((string.IsNullOrEmpty(code) == true) && (o is ConditionRightPartValue))
                code = ((ConditionRightPartValue)o).Value as string;

            o = hvals.GetValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_COMMENT);

            // A DBNull comment becomes an empty string. Any other value goes through an as-cast,
            // so a non-string value would give null.
            string comment = (o is DBNull ? string.Empty : o as string);
            bool approved = (bool)hvals.GetValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_APPROVED);
            // A content id that is absent or DBNull becomes Guid.Empty.
            object value = hvals.IsElementExists(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID) == true ?
                hvals.GetValue(Properties.Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID) :
                DBNull.Value;
            Guid contentId = value is DBNull ? Guid.Empty : (Guid)value;
            // The order is built with a reference to this project instance, passed as the first
            // constructor argument.
            return new DistributorOrder(this, id, date, code, comment, approved, contentId);
        }
        /// <summary>
        /// Построение экземпляра класса, описывающего заказ.
        /// </summary>
        /// <param name="hvals">значения полей таблицы заказов.</param>
        /// <returns>экземпляр класса, описывающего заказ.</returns>
        private ClientOrder BuildClientOrder(INamedList hvals)
        {
            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            object value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CREATORID);
            // A DBNull creator becomes Guid.Empty; the column itself is expected to be present.
            Guid creatorId = value is DBNull ? Guid.Empty : (Guid)value;

            int number = (int)hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_NUMBER);

            // The dispatch number may stay null because, unlike most strings here, it is not
            // replaced by an empty string.
            string dispatchNumber = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER) as string;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS) :
                DBNull.Value;
            // Logistics may be stored as a boxed int or a boxed double. For example, a boxed int
            // 150 is unboxed as int and widened to 150.0, while a boxed double is unboxed
            // directly. Absent or DBNull gives 0.
            double logistics = value is DBNull ? 0 : value is int ? (double)(int)value : (double)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM) :
                DBNull.Value;
            // The frozen sum uses the same int-or-double handling and the same default of 0 as
            // logistics.
            double frozenSum = value is DBNull ? 0 : value is int ? (double)(int)value : (double)value;

            DateTime date = (DateTime)hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DATE);

            value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE);
            // With no approval date, the order's creation date is used, so approveDate is never
            // earlier than date because of a missing value.
            DateTime approveDate = value is DBNull ? date : (DateTime)value;

            /* Для совместимости со старыми вервиями программы. */
            value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_COMMENT);
            string comment = value is DBNull ? string.Empty : value as string;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND) :
                DBNull.Value;
            // Delivery and payment kinds are unboxed as short; absent or DBNull gives 0.
            short deliveryKind = value is DBNull ? (short)0 : (short)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND) :
                DBNull.Value;
            short paymentKind = value is DBNull ? (short)0 : (short)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_FEE) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_FEE) :
                DBNull.Value;
            // Fee and delivery accept only a boxed double, unlike logistics, frozen sum and
            // discount, which also accept int.
            double fee = value is DBNull ? 0 : (double)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERY) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DELIVERY) :
                DBNull.Value;
            double delivery = value is DBNull ? 0 : (double)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT) :
                DBNull.Value;
            // Discount accepts int or double; absent or DBNull gives 0.
            double discount = value is DBNull ? 0 : value is int ? (double)(int)value : (double)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID) :
                DBNull.Value;
            // An absent or DBNull point-of-sale id becomes Guid.Empty.
            Guid pointOfSaleId = value is DBNull ? Guid.Empty : (Guid)value;

            // The order kind is required and is read before the point-of-sale number, because the
            // default for that number depends on it.
            ClientOrderKind kind = (ClientOrderKind)(byte)hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_KIND);

            value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER);
            // A DBNull point-of-sale number depends on the kind: a ViaPointOfSale order gets 1,
            // any other kind gets -1. A stored number is used as is.
            int pointOfSaleNumber = value is DBNull ? (kind == ClientOrderKind.ViaPointOfSale ? 0x1 : -1) : (int)value;

            value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER);
            // -1 stands for no showcase internal number when the column is DBNull.
            int showCaseInternalNumber = value is DBNull ? -1 : (int)value;

            value = hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_CLIENTID);
            // A DBNull client id becomes Guid.Empty.
            Guid clientId = value is DBNull ? Guid.Empty : (Guid)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATE) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATE) :
                DBNull.Value;
            // A missing or DBNull state is treated as Active; otherwise the stored byte is
            // converted to ClientOrderStates.
            ClientOrderStates state = value is DBNull ? ClientOrderStates.Active : (ClientOrderStates)(byte)value;

            value = hvals.IsElementExists(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATUS) == true ?
                hvals.GetValue(Properties.Resources.PM_CLIENTORDERS_FIELDS_STATUS) :
                DBNull.Value;
            // A missing or DBNull status is treated as Processing.
            ClientOrderStatus status = value is DBNull ? ClientOrderStatus.Processing : (ClientOrderStatus)(byte)value;

            // Arguments are positional and follow the ClientOrder constructor order, which is not
            // the order in which the fields were read above.
            return new ClientOrder(id, creatorId, number, dispatchNumber, 
                                   logistics, frozenSum, pointOfSaleNumber, showCaseInternalNumber, 
                                   date, approveDate, comment, deliveryKind, paymentKind,
                                   fee, delivery, discount, pointOfSaleId, kind, clientId, state,
                                   status);
        }
        /// <summary>
        /// Построение экземпляра класса, описывающего пользователя.
        /// </summary>
        /// <param name="hvals">значения полей с данными о пользователе.</param>
        /// <returns>экземпляр класса, описывающего пользователя.</returns>
        private User BuildUser(INamedList hvals)
        {
            // Чтение полей пользователя.
            Guid id = (Guid)hvals.GetValue(Properties.Resources.PM_FIELDS_ID);
            // The name is not normalised, so it stays null for a DBNull value.
            string name = hvals.GetValue(Properties.Resources.PM_FIELDS_NAME) as string;
            // The admin column gives three outcomes: absent gives Unknown, true gives Yes, false
            // gives No. Unboxing throws if the column is present but DBNull.
            ThreeState admin = hvals.IsElementExists(Properties.Resources.PM_USERS_FIELDS_ADMIN) == true ? 
                               ((bool)hvals.GetValue(Properties.Resources.PM_USERS_FIELDS_ADMIN) ? ThreeState.Yes : ThreeState.No) :
                               ThreeState.Unknown;
            // Yes maps to Administrators without reading the group column, and No maps to Some.
            // Only when the admin column is absent is the group read, as a byte, from the group
            // column, which must then exist.
            UserGroups userGroup = admin == ThreeState.Yes ? UserGroups.Administrators :
                                   admin == ThreeState.Unknown ? (UserGroups)((byte)hvals.GetValue(Properties.Resources.PM_USERS_FIELDS_GROUP)) :
                                   UserGroups.Some;
            return new User(id, name, userGroup);
        }
        /// <summary>
        /// Получения последовательности элементов каталога продукции для заданного брэнда.
        /// </summary>
        /// <param name="filterField">как применять фильтр.</param>
        /// <param name="filterQuery">строка фильтра.</param>
        /// <param name="parentProduct">продукция, обладающая заданным брэндом.</param>
        /// <returns>последовательности элементов каталога продукции, соответствующего заданному брэнду.</returns>
        public IEnumerable<CatalogProduct> WalkCatalogProducts(CatalogProductVisibleProperties filterField, string filterQuery,
                                                               CatalogProduct parentProduct)
        {
            // The inner walk is called at once with the parent's brand id and ChildsOnly, so a
            // null parentProduct throws here. The article filter and the cloning are deferred and
            // run as the caller enumerates. Each matching product is returned as its Clone()
            // rather than the instance the inner walk yielded.
            return from product in WalkCatalogProducts(filterField, filterQuery, parentProduct.BrendId,
                                                       CatalogProductsWalkOptions.ChildsOnly)
                    where product.ParentArticle == parentProduct.Article
                    select product.Clone();
        }

        /// <summary>
        /// Построение экземпляра класса, представляющего вариант расчёта базовой цены.
        /// </summary>
        /// <param name="priceInfo">Поля с информацией о варианте расчёта базовой цены.</param>
        /// <returns>Экземпляра класса, представляющего вариант расчёта базовой цены.</returns>
        private Price BuildPrice(INamedList priceInfo)
        {
            // Copy-to-catalog settings are optional: a DBNull flag becomes false.
            object value =
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOG);
            bool copyPricesToCatalog = (value is DBNull ? false : (bool)value);

            string copyPricesToCatalogField = 
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD) as string;
            // With no target field name, the first entry of PriceFieldsInternal is used, so the
            // price always names a field to copy prices into.
            if (string.IsNullOrEmpty(copyPricesToCatalogField) == true)
                copyPricesToCatalogField = PriceFieldsInternal[0];

            value = priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG);
            // The quantities flag follows the same rule, with DBNull becoming false.
            bool copyQuantitiesToCatalog = (value is DBNull ? false : (bool)value);

            string copyQuantitiesToCatalogField =
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD) as string;
            // With no quantity target field name, the first entry of StockFieldsInternal is used.
            if (string.IsNullOrEmpty(copyQuantitiesToCatalogField) == true)
                copyQuantitiesToCatalogField = StockFieldsInternal[0];

            // The field is read twice: once to test for DBNull, which gives a default depth of 3,
            // and once to unbox the stored int.
            int accumulateBrendsMaxDeep =
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP) is DBNull ? 3 :
                (int)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP);


            // Apart from the values prepared above, every field is required and is unboxed to its
            // exact stored type; for example, MAXPRICECHANGE must hold a float and DISCOUNT a
            // double. The argument order must match the Price constructor.
            return new Price(
                (Guid)priceInfo.GetValue(Properties.Resources.PM_FIELDS_ID),
                priceInfo.GetValue(Properties.Resources.PM_FIELDS_NAME) as string,
                (int)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_REVISIONSCOUNT),
                (Guid)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_DEALERID),
                (double)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_DISCOUNT),
                (Currency)((byte)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_DEFAULTCURRENCY)),
                (bool)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_TURNDOLLARS),
                (int)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_TURNDOLLARSRATE),
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_SHEET) as string,
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_NAMERANGE) as string,
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_PRICERANGE) as string,
                priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_QUANTITYRANGE) as string,
                (int)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_FIRSTROW),
                (bool)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDS),
                accumulateBrendsMaxDeep,
                copyPricesToCatalog, copyPricesToCatalogField,
                copyQuantitiesToCatalog, copyQuantitiesToCatalogField,
                (float)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_MAXPRICECHANGE),

                BuildStopWords(priceInfo),
                BuildStopSymbols(priceInfo),
                BuildStopReplacements(priceInfo),
                (double)priceInfo.GetValue(Properties.Resources.PM_PRICES_FIELDS_MINPRICE)
            );
        }

        /// <summary>
        /// Возвращает список описателей вариантов расчёта текущей цены.
        /// </summary>
        public INamedHierarchy<Price> GetAllPrices(Guid[] dealersIds)
        {
            // Records are loaded into the hierarchy eagerly, so the caller receives a filled
            // collection rather than a lazy query.
            INamedHierarchy<Price> prices = new NamedHierarchy<Price>();
            NamedValuesArray keyValues = new NamedValuesArray();
            // A null dealersIds adds no dealer key. Otherwise the whole array is passed as the
            // value for the dealer id field.
            if (dealersIds != null)
                keyValues.AddValue(Properties.Resources.PM_PRICES_FIELDS_DEALERID, dealersIds);
            // A null column list and an empty SortedColumn array are passed, so the call names no
            // columns and no sort order.
            IEnumerable<INamedList> pricesInfo = DBMSWalkRecordsByKnownFields(
                Properties.Resources.PM_PRICES, keyValues, null, new SortedColumn[0]);
            foreach (INamedList priceInfo in pricesInfo)
                prices.Add(BuildPrice(priceInfo));
            return prices;
        }

        /// <summary>
        /// Get price by its unique identifier.
        /// </summary>
        /// <param name="priceId">Unique identifier of the price to get.</param>
        /// <returns>The price with the specified unique identifier, or null if there is no one.</returns>
        public Price GetPrice(Guid priceId)
        {
            // The price table is queried by its id field alone.
            NamedValuesArray keyValues = new NamedValuesArray();
            keyValues.AddValue(Properties.Resources.PM_FIELDS_ID, priceId);
            // Select is lazy and FirstOrDefault stops after the first record, so BuildPrice runs
            // at most once. The result is null when no record matches.
            return (from info in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_PRICES, keyValues, null, new SortedColumn[0])
                    select BuildPrice(info)).FirstOrDefault();
        }

        /// <summary>
        /// Get price record by its unique index.
        /// </summary>
        /// <param name="priceRecordIndex">Unique index of the price record to get.</param>
        /// <returns>The price record with the specified unique index, or null if there is no one.</returns>
        public PriceRecord GetPriceRecord(int priceRecordIndex)
        {
            // The price-record table is keyed by its integer index field.
            NamedValuesArray keyValues = new NamedValuesArray();
            keyValues.AddValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndex);
            // The raw record is taken first so that BuildPriceRecord is called only when a record
            // exists; otherwise null is returned.
            INamedList priceRecord = (from record in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_PRICESRECORDS, keyValues, null, new SortedColumn[0])
                                      select record).FirstOrDefault();
            return priceRecord == null ? null : BuildPriceRecord(priceRecord);
        }

        /// <summary>
        /// Get the unique identifier of the price that contains specified price record.
        /// </summary>
        /// <param name="priceRecordIndex">Unique index of the price record.</param>
        /// <returns>The unique identifier of the price, or Guid.Empty if there is no one.</returns>
        public Guid GetPriceByRecordIndex(int priceRecordIndex)
        {
            // Only the price-id column is requested, so the whole price record is never built.
            NamedValuesArray keyValues = new NamedValuesArray();
            keyValues.AddValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_INDEX, priceRecordIndex);
            // Guid.Empty stays as the result when no record matches the index.
            Guid retVal = Guid.Empty;
            foreach (INamedList record in DBMSWalkRecordsByKnownFields(
                Properties.Resources.PM_PRICESRECORDS, keyValues,
                new List<string>() { Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID }, 
                new SortedColumn[0]))
            {
                // Only the first matching record is used; the loop breaks right after reading its
                // price id.
                retVal = (Guid)record.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID);
                break;
            }
            return retVal;
        }

        /// <summary>
        /// Построение экземпляра класса, описывающего строку обработанной цены.
        /// </summary>
        /// <param name="priceRecord">поля, описывающие строку обработанного каталога.</param>
        /// <returns>экземпляр класса, описывающего строку обработанной цены.</returns>
        private PriceRecord BuildPriceRecord(INamedList priceRecord)
        {
            // A non-empty name is trimmed. A null name stays null, and an empty name stays empty.
            string name = priceRecord.GetValue(Properties.Resources.PM_FIELDS_NAME) as string;
            if (string.IsNullOrEmpty(name) == false)
                name = name.Trim();


            // The revision count sets both the array length and how many numbered column groups
            // are read. For example, a count of 3 reads the price, currency and quantity columns
            // with suffixes "0", "1" and "2".
            int revisionsCount = (int)priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT);
            // Unfilled slots keep the array's default of null, so the array always has
            // revisionsCount entries.
            PriceRevision[] revisions = new PriceRevision[revisionsCount];

            for (int revIdx = 0; revIdx < revisionsCount; revIdx++)
            {
                // Column names are built from a prefix and the index formatted with the invariant
                // culture, which keeps them independent of the current locale.
                object value = priceRecord.GetValue(
                    Properties.Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + 
                    revIdx.ToString(CultureInfo.InvariantCulture));
                PriceRevision revision = null;

                // A DBNull price means the revision does not exist. Its currency and quantity
                // columns are then not read, and the slot is left null.
                if (value is DBNull == false)
                {
                    double revisionPrice = (double)value;
                    // The currency is read only for an existing revision and is required then; it
                    // is unboxed as byte and converted to Currency.
                    Currency revisionCurrency = 
                        (Currency)((byte)priceRecord.GetValue(
                            Properties.Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + revIdx.ToString(CultureInfo.InvariantCulture)));
                    value = priceRecord.GetValue(
                        Properties.Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + revIdx.ToString(CultureInfo.InvariantCulture));
                    // A DBNull quantity is stored as int.MaxValue, so a revision with no quantity
                    // reads as the largest possible stock.
                    int revisionStock = value is DBNull ? int.MaxValue : (int)value;
                    revision = new PriceRevision(revisionPrice, revisionCurrency, revisionStock);
                }

                revisions[revIdx] = revision;
            }
            // State, used flag, index and price id are required fields and are unboxed without
            // DBNull checks.
            PriceRecordModificationState state = (PriceRecordModificationState)((byte)priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_STATE));
            bool used = (bool)priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_USED);
            int index = (int)priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_INDEX);
            Guid priceId = (Guid)priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID);
            object alwaysInStockValue = priceRecord.GetValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK);
            // A DBNull always-in-stock flag becomes false.
            bool alwaysInStock = (alwaysInStockValue is DBNull ? false : (bool)alwaysInStockValue);
            // revisionsCount is passed as well as the revisions array, whose length equals it.
            return new PriceRecord(priceId, index, name, revisions, state, used, revisionsCount, alwaysInStock);
        }

        /// <summary>
        /// Get prices records of the specified price.
        /// </summary>
        /// <param name="priceId">The unique identifier of the price to get prices records from.</param>
        /// <returns>The hierarchical structure of the prices records.</returns>
        public INamedHierarchy<PriceRecord> GetPriceRecords(Guid priceId)
        {
            // Unlike the Walk methods, this fills the hierarchy eagerly before returning.
            INamedHierarchy<PriceRecord> priceRecords = new NamedHierarchy<PriceRecord>();
            NamedValuesArray keyValues = new NamedValuesArray();
            // Guid.Empty adds no price-id key, so no price filter is applied.
            if (priceId != Guid.Empty)
                keyValues.AddValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceId);
            IEnumerable<INamedList> records = DBMSWalkRecordsByKnownFields(
                Properties.Resources.PM_PRICESRECORDS, keyValues, null, new SortedColumn[0]);
            foreach (INamedList record in records)
                priceRecords.Add(BuildPriceRecord(record));
            return priceRecords;
        }

        /// <summary>
        /// Walk the collection of the prices records filter by name.
        /// </summary>
        /// <param name="namePattern">
        /// The name of the prices records. 
        /// For more information read <see cref="CreateSafeSQLPattern"/> about format.
        /// </param>
        /// <param name="priceId">The unique identifier of the price to get records from.</param>
        /// <param name="usedFlag">The state of the price record: "used" or "not used"?</param>
        /// <returns>The set of the prices records.</returns>
        public IEnumerable<PriceRecord> WalkPriceRecords(string namePattern, Guid priceId, ThreeState usedFlag)
        {
            // Guid.Empty is turned into a null array, which the array overload treats as no price
            // filter; any other id becomes a one-element array.
            return WalkPriceRecords(namePattern,
                priceId == Guid.Empty ? null : new Guid[] { priceId }, usedFlag);
        }

        /// <summary>
        /// Walk the collection of the prices records filter by name.
        /// </summary>
        /// <param name="namePattern">
        /// The name of the prices records. 
        /// For more information read <see cref="CreateSafeSQLPattern"/> about format.
        /// </param>
        /// <param name="priceIds">The unique identifiers of the prices to get records from.</param>
        /// <param name="usedFlag">The state of the price record: "used" or "not used"?</param>
        /// <returns>The set of the prices records.</returns>
        public IEnumerable<PriceRecord> WalkPriceRecords(string namePattern, Guid[] priceIds, ThreeState usedFlag)
        {
            // Every filter goes into one key set: price ids, the used flag and the name pattern.
            NamedValuesArray keyValues = new NamedValuesArray();
            // A null priceIds adds no price-id key. Otherwise the whole array is passed as the key
            // value for the price id field.
            if (priceIds != null)
                keyValues.AddValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceIds);
            // Unknown adds no used-flag key. Yes filters on true and No on false.
            if (usedFlag != ThreeState.Unknown)
                keyValues.AddValue(Properties.Resources.PM_PRICESRECORDS_FIELDS_USED, usedFlag == ThreeState.Yes ? true : false);
            // The name pattern is handed to PrepareFindValuesWithPattern together with the same
            // keyValues, before the query is issued.
            PrepareFindValuesWithPattern(Properties.Resources.PM_FIELDS_NAME, namePattern, keyValues);
            // The result is a deferred query: BuildPriceRecord runs for each record only as the
            // caller enumerates it.
            return from record in DBMSWalkRecordsByKnownFields(Properties.Resources.PM_PRICESRECORDS, keyValues, null, new SortedColumn[0])
                   select BuildPriceRecord(record);
        }

        /// <summary>
        /// Get the dictionary of the prices records filter by name.
        /// </summary>
        /// <param name="namePattern">
        /// The name of the prices records. 
        /// For more information read <see cref="CreateSafeSQLPattern"/> about format.
        /// </param>
        /// <param name="priceId">The unique identifier of the price to get records from.</param>
        /// <param name="usedFlag">The state of the price record: "used" or "not used"?</param>
        /// <returns>The dictionary of the prices records.</returns>
        public Dictionary<int, PriceRecord> GetPriceRecords(string namePattern, Guid priceId, ThreeState usedFlag)
        {
            // Guid.Empty becomes a null array here as well, meaning no price filter.
            return GetPriceRecords(namePattern,
                priceId == Guid.Empty ? null : new Guid[] { priceId }, usedFlag);
        }

        /// <summary>
        /// Возврат набора обработанных цен, удовлетворяющих запросу.
        /// </summary>
        /// <param name="namePattern">
        /// The name of the prices records. 
        /// For more information read <see cref="CreateSafeSQLPattern"/> about format.
        /// </param>
        /// <param name="priceIds">The unique identifiers of the prices to get records from.</param>
        /// <param name="usedFlag">The state of the price record: "used" or "not used"?</param>
        /// <returns>The dictionary of the prices records.</returns>
        public Dictionary<int, PriceRecord> GetPriceRecords(string namePattern, Guid[] priceIds, ThreeState usedFlag)
        {
            // ToDictionary enumerates the whole deferred walk at once. It keys each record by
            // Index and throws ArgumentException if two records share the same Index.
            return WalkPriceRecords(namePattern, priceIds, usedFlag).ToDictionary(record => record.Index);
        }
    }
}
