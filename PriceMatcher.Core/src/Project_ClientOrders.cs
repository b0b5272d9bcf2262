/*
 * Models client order content, status and message history, dealer balance entries, log records and
 * orders to distributors, and builds distributor order content from a project's client orders.
 * ClientOrderContent turns an order's stored sum into a rounded ruble total, optionally applying
 * the percentage discount and the delivery and fee converted from the point of sale's currency.
 * DistributorOrder.InitAndSaveContent walks the project's client orders and their products, ranks
 * dealer prices for each product, and groups DistributorOrderRow objects by dealer name. It then
 * lets the project process hanged rows, saves the result and stores the returned content id. The
 * remaining classes mostly carry values read from project tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
	/// <summary>Контент клиентского заказа</summary>
	public class ClientOrderContent
	{
		/// <summary>
		/// Used only to convert delivery and fee into rubles when the point of sale sells in
		/// another currency.
		/// </summary>
		private Project _project;
		private List<CatalogProduct> _products;
		/// <summary>
		/// Frozen price lists are kept as handed in and exposed unchanged through the read-only
		/// properties below.
		/// </summary>
		private List<double> _frozenBasePrices;
		private List<double> _frozenCatalogPrices;
		private List<double> _frozenRetailPrices;
		private ClientOrder _order;
		/// <summary>
		/// Base amount for non-internal orders; discount, delivery and fee are applied on top of it
		/// at query time, so it is never modified here.
		/// </summary>
		private double _sumInRubles;

		/// <summary>Возвращает сумму заказа в рублях</summary>
		/// <returns>сумма заказа в рублях</returns>
		public double GetSumInRubles()
		{
			// Takes the stored sum with no discount and no delivery or fee, so no point-of-sale
			// list is needed; non-internal orders still pass through the rounding step.
			return this.GetSumInRubles(false, null, false);
		}

		/// <summary>Возвращает сумму заказа в рублях</summary>
		/// <returns>сумма заказа в рублях</returns>
		/// <param name="allPointsOfSales">список всех точек продаж внутри проекта</param>
		public double GetSumInRubles(INamedHierarchy<PointOfSale> allPointsOfSales)
		{
			// Applies the discount and, by default, adds delivery and fee, which requires
			// allPointsOfSales to contain the order's point of sale.
			return this.GetSumInRubles(allPointsOfSales, true);
		}

		/// <summary>Возвращает сумму заказа в рублях</summary>
		/// <returns>сумма заказа в рублях</returns>
		/// <param name="allPointsOfSales">список всех точек продаж внутри проекта</param>
		/// <param name="includeDeliveryCostAndFee">считать в сумме доставку и надбавку</param>
		public double GetSumInRubles(INamedHierarchy<PointOfSale> allPointsOfSales, bool includeDeliveryCostAndFee)
		{
			// Discount is always applied on this path; only delivery and fee are optional.
			return this.GetSumInRubles(true, allPointsOfSales, includeDeliveryCostAndFee);
		}

		/// <summary>Возвращает сумму заказа в рублях</summary>
		private double GetSumInRubles(bool includeDiscount, INamedHierarchy<PointOfSale> allPointsOfSales, bool includeDeliveryCostAndFee)
		{
			// Every call starts from the stored sum, so repeated calls give the same result.
			double result = _sumInRubles;

			// Internal orders report their frozen sum as is: the branch below is skipped, so no
			// discount, delivery, fee or rounding touches it.
			if (_order.Kind == ClientOrderKind.Internal)
			{
				result = _order.FrozenSum;
			}

			if (_order.Kind != ClientOrderKind.Internal)
			{
				// скидка
				if (includeDiscount)
				{
					// Discount is a percentage; zero or negative values leave the sum unchanged.
					double discount = _order.Discount;
					if (discount > 0)
					{
						// Example: a sum of 12345.6 with a discount of 10 becomes 12345.6 * 0.9 =
						// 11111.04.
						result *= 1 - (double)discount / 100;
					}
				}

				// доставка + надбавка
				if (includeDeliveryCostAndFee)
				{
					// The point of sale is looked up only when delivery and fee are requested, so
					// callers that pass false or null never reach this indexer.
					PointOfSale pointOfSale = allPointsOfSales[this._order.PointOfSaleId];
					double dolivroka = this._order.Delivery;
					// Delivery and fee are stored in the point of sale's retail currency and are
					// converted to rubles only when that currency is not rubles.
					if (pointOfSale.RetailCurrency != Currency.Ruble)
					{
						dolivroka = this._project.GetRubles(dolivroka, pointOfSale);
					}
					// Delivery and fee are added after the discount, so the discount never reduces
					// them. Example: 11111.04 + 300 delivery + 50 fee = 11461.04.
					result += dolivroka;

					double nats = this._order.Fee;
					if (pointOfSale.RetailCurrency != Currency.Ruble)
					{
						nats = this._project.GetRubles(nats, pointOfSale);
					}
					result += nats;
				}

				// Rounds to a whole ruble using the default midpoint rule of Math.Round, which
				// rounds to even. In the example above 11461.04 becomes 11461.
				result = Math.Round(result);
			}

			return result;
		}

		/// <summary>Заякоренные базовые цены.</summary>
		public List<double> FrozenBasePrices
		{
			get
			{
				return this._frozenBasePrices;
			}
		}

		/// <summary>Заякоренные прайсовые цены.</summary>
		public List<double> FrozenCatalogPrices
		{
			get
			{
				return this._frozenCatalogPrices;
			}
		}

		/// <summary>Заякоренные розничные цены.</summary>
		public List<double> FrozenRetailPrices
		{
			get
			{
				return this._frozenRetailPrices;
			}
		}

		/// <summary>Продукты.</summary>
		public List<CatalogProduct> Products
		{
			get
			{
				return this._products;
			}
		}

		/// <summary>Клиентский заказ.</summary>
		public ClientOrder Order
		{
			get
			{
				return this._order;
			}
			set
			{
				this._order = value;
			}
		}

		/// <summary>Инициализация объекта</summary>
		public ClientOrderContent(Project project, List<CatalogProduct> products, List<double> frozenBasePrices, List<double> frozenCatalogPrices, List<double> frozenRetailPrices, ClientOrder order, double sumInRubles)
		{
			this._project = project;
			// Stores the caller's list objects themselves, so later changes made through either
			// reference are seen by both.
			this._products = products;
			this._frozenBasePrices = frozenBasePrices;
			this._frozenCatalogPrices = frozenCatalogPrices;
			this._frozenRetailPrices = frozenRetailPrices;
			this._order = order;
			this._sumInRubles = sumInRubles;
		}
	}

	/// <summary>Дополнительная информация о продукте в содержимом клиентского заказа.</summary>
	public class ClientOrderContentProductInfo
	{
		private int _stock;
		private string _comment;
		private double _basePrice;
		private double _catalogPrice;
		private double _retailPrice;
		private string _name;
		private string _article;
		private string _parentName;
		private string _parentArticle;
		/// <summary>
		/// Array kept by reference; it can also be replaced through the setter.
		/// </summary>
		private Guid[] _usingDistributorsOrdersIds;
		private DateTime _addDate;

		/// <summary>Дата добавления</summary>
		public DateTime AddDate
		{
			get
			{
				return _addDate;
			}
			set
			{
				_addDate = value;
			}
		}

		/// <summary>Резерв на складе.</summary>
		public int Stock
		{
			get
			{
				return this._stock;
			}
			set
			{
				this._stock = value;
			}
		}

		/// <summary>Комментарий.</summary>
		public string Comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				this._comment = value;
			}
		}

		/// <summary>Базовая цена.</summary>
		public double BasePrice
		{
			get
			{
				return this._basePrice;
			}
		}

		/// <summary>Прайсовая цена.</summary>
		public double CatalogPrice
		{
			get
			{
				return this._catalogPrice;
			}
		}

		/// <summary>Розничная цена.</summary>
		public double RetailPrice
		{
			get
			{
				return this._retailPrice;
			}
		}

		/// <summary>Название продукта.</summary>
		public string Name
		{
			get
			{
				return this._name;
			}
		}

		/// <summary>Арктикул продукта.</summary>
		public string Article
		{
			get
			{
				return this._article;
			}
		}

		/// <summary>Имя родительского продукта (для аксессуаров).</summary>
		public string ParentName
		{
			get
			{
				return this._parentName;
			}
		}

		/// <summary>Арктикул родительского продукта (для аксессуаров).</summary>
		public string ParentArticle
		{
			get
			{
				return this._parentArticle;
			}
		}

		/// <summary>Массив идентификаторов связанных заказов дистрибьюторам.</summary>
		public Guid[] UsingDistributorsOrdersIds
		{
			get
			{
				return _usingDistributorsOrdersIds;
			}
			set
			{
				_usingDistributorsOrdersIds = value;
			}
		}

		/// <summary>Инициализация объекта</summary>
		public ClientOrderContentProductInfo(int stock, string comment, double basePrice, double catalogPrice, double retailPrice, string name, string article, string parentName, string parentArticle, Guid[] usingDistributorsOrdersIds, DateTime date)
		{
			this._stock = stock;
			this._comment = comment;
			// Prices are fixed at construction; only stock, comment, add date and linked
			// distributor order ids can change afterwards.
			this._basePrice = basePrice;
			this._catalogPrice = catalogPrice;
			this._retailPrice = retailPrice;
			this._name = name;
			this._article = article;
			this._parentName = parentName;
			this._parentArticle = parentArticle;
			this._usingDistributorsOrdersIds = usingDistributorsOrdersIds;
			this._addDate = date;
		}
	}

	/// <summary>Элемент истории изменения статусов клиентского заказа.</summary>
	public sealed class ClientOrderStatusHistoryItem
	{
		private int _index;
		private DateTime _date;
		private string _author;
		private ClientOrderStatus _status;
		private Guid _clientOrderId;
		private string _letterText;

		/// <summary>Идентификатор клиентского заказа.</summary>
		public Guid ClientOrderId
		{
			get
			{
				return this._clientOrderId;
			}
		}

		/// <summary>Индекс операции.</summary>
		public int Index
		{
			get
			{
				return this._index;
			}
		}

		/// <summary>Дата.</summary>
		public DateTime Date
		{
			get
			{
				return this._date;
			}
		}

		/// <summary>Автор.</summary>
		public string Author
		{
			get
			{
				return this._author;
			}
		}

		/// <summary>Текст письма.</summary>
		public string LetterText
		{
			get
			{
				return this._letterText;
			}
		}

		/// <summary>Устанавливаемый статус.</summary>
		public ClientOrderStatus Status
		{
			get
			{
				return this._status;
			}
		}

		/// <summary>Инициализация объекта</summary>
		public ClientOrderStatusHistoryItem(Guid clientOrderId, int index, DateTime date, string author, ClientOrderStatus status, string letterText)
		{
			this._clientOrderId = clientOrderId;
			this._index = index;
			this._date = date;
			this._author = author;
			this._status = status;
			this._letterText = letterText;
		}

		/// <summary>Элемент истории по строке таблицы истории статусов.</summary>
		public ClientOrderStatusHistoryItem(Project project, System.Data.DataRow row)
			: this((Guid)row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER], (int)row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_INDEX], (DateTime)row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_DATE], row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_USER] as string, (ClientOrderStatus)(byte)row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_STATUS],
				row.Table.Columns.Contains(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL) ? ReadLetterText(row[Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL]) : string.Empty)
		{
		}

		/// <summary>Текст письма из двоичного столбца истории (UTF-16); пустая строка, если письма нет.</summary>
		internal static string ReadLetterText(object value)
		{
			// The row constructor passes the email column only when the table has one, otherwise
			// an empty string. A DBNull or any non-byte[] value gives an empty string, and bytes
			// are decoded as UTF-16 little-endian via Encoding.Unicode.
			byte[] bytes = value as byte[];
			return bytes == null ? string.Empty : System.Text.Encoding.Unicode.GetString(bytes);
		}
	}

	/// <summary>Описывает запись в истории изменения баланса клиента.</summary>
	public sealed class DealerBalanceHistory : UniqueChild
	{
		private DateTime _date;
		private Guid _dealerId;
		/// <summary>
		/// Signed amount: positive values raise the dealer's balance and negative values lower it.
		/// </summary>
		private double _fee;

		/// <summary>Дата операции.</summary>
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		/// <summary>Что за клиент.</summary>
		public Guid DealerId
		{
			get
			{
				return _dealerId;
			}
			set
			{
				_dealerId = value;
			}
		}

		/// <summary>На сколько изменился баланс (+/-).</summary>
		public double Fee
		{
			get
			{
				return _fee;
			}
			set
			{
				_fee = value;
			}
		}

		/// <summary>Конструктор</summary>
		public DealerBalanceHistory()
			: base()
		{
		}

		/// <summary>Инициализация объекта</summary>
		public DealerBalanceHistory(Guid dealerId, DateTime date, double fee)
		{
			// Sets only the three fields; identity handling is left to the UniqueChild base.
			_dealerId = dealerId;
			_date = date;
			_fee = fee;
		}
	}

	/// <summary>Инфрормация о продукте, нужная для дистрибьютеров</summary>
	public class DistributorOrderProductInfo
	{
		private Guid _productId;
		private string _name;
		private double _basePrice;
		private double _catalogPrice;
		/// <summary>
		/// Carries the client line's stock and comment through to the DistributorOrderRow built in
		/// InitAndSaveContent. May be null when the product's Tag held no such object.
		/// </summary>
		private ClientOrderContentProductInfo _clientOrderContentProductInfo;
		private ClientOrder _clientOrder;
		/// <summary>
		/// Text from GetCheapDistributorsRecordsCommentSuffix listing the second to fourth cheapest
		/// offers; it is empty when no statistics were found.
		/// </summary>
		private string _cheapDistributorsRecordsCommentSuffix;
		/// <summary>
		/// Parallel to _leastMinimumsDealers: the price at index k belongs to the dealer name at
		/// index k.
		/// </summary>
		private double[] _leastMinimumsPrices;
		private string[] _leastMinimumsDealers;

		public Guid ProductId
		{
			get
			{
				return _productId;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public double BasePrice
		{
			get
			{
				return _basePrice;
			}
		}

		public double CatalogPrice
		{
			get
			{
				return _catalogPrice;
			}
		}

		public ClientOrderContentProductInfo ClientOrderContentProductInfo
		{
			get
			{
				return _clientOrderContentProductInfo;
			}
		}

		public ClientOrder ClientOrder
		{
			get
			{
				return _clientOrder;
			}
		}

		public string CheapDistributorsRecordsCommentSuffix
		{
			get
			{
				return _cheapDistributorsRecordsCommentSuffix;
			}
		}

		/// <summary>
		/// Settable so callers can replace both parallel arrays after construction.
		/// </summary>
		public double[] LeastMinimumsPrices
		{
			get
			{
				return _leastMinimumsPrices;
			}
			set
			{
				_leastMinimumsPrices = value;
			}
		}

		public string[] LeastMinimumsDealers
		{
			get
			{
				return _leastMinimumsDealers;
			}
			set
			{
				_leastMinimumsDealers = value;
			}
		}

		/// <summary>Конструктор</summary>
		public DistributorOrderProductInfo(Guid productId, string name, double basePrice, double catalogPrice, ClientOrderContentProductInfo clientOrderContentProductInfo, ClientOrder clientOrder, string cheapDistributorsRecordsCommentSuffix, double[] leastMinimumsPrices, string[] leastMinimumsDealers)
		{
			_productId = productId;
			_name = name;
			_basePrice = basePrice;
			_catalogPrice = catalogPrice;
			_clientOrderContentProductInfo = clientOrderContentProductInfo;
			_clientOrder = clientOrder;
			_cheapDistributorsRecordsCommentSuffix = cheapDistributorsRecordsCommentSuffix;
			_leastMinimumsPrices = leastMinimumsPrices;
			_leastMinimumsDealers = leastMinimumsDealers;
		}
	}

	/// <summary>Строка заказа дистрибьютеру</summary>
	public class DistributorOrderRow : Unique
	{
		private string _name;
		private double _basePrice;
		private Currency _basePriceCurrency;
		private double _catalogPrice;
		private Currency _catalogPriceCurrency;
		private int _stock;
		private string _clientOrderNumber;
		private Guid _clientOrderId;
		private string _comment;
		private string _cheapDistributorsRecordsCommentSuffix;
		private DateTime _hangDate;
		private double[] _leastMinimumsPrices;
		private string[] _leastMinimumsDealers;
		/// <summary>
		/// Row flags copied as given; none of this class's members interprets them.
		/// </summary>
		private bool _hidden;
		private bool _purchase;
		private double _purchasePrice;
		private Currency _purchasePriceCurrency;
		private string _distributor;
		private Guid _distributor_id;
		private Guid _productId;
		private bool _refund;
		private DateTime _refundDate;
		/// <summary>
		/// Set once per constructed instance and never assigned elsewhere, so it tells rows apart
		/// even when they are clones of one another.
		/// </summary>
		private Guid _tempId;
		private bool _deletedFromClientOrder;

		/// <summary>Клонирует строку.</summary>
		/// <returns>новая строка</returns>
		public DistributorOrderRow Clone()
		{
			// The two arrays are cloned, so a clone's price and dealer arrays can be changed
			// without touching the source row. Both arrays must be non-null here because Clone is
			// called on them. Because this goes through the constructor, the clone also gets a
			// fresh TempId.
			return new DistributorOrderRow(this.Name, this.BasePrice, this.BasePriceCurrency, this.CatalogPrice, this.CatalogPriceCurrency, this.Stock, this.ClientOrderNumber, this.ClientOrderId, this.Comment, this.CheapDistributorsRecordsCommentSuffix, this.HangDate, this.LeastMinimumsPrices.Clone() as double[], this.LeastMinimumsDealers.Clone() as string[], this.Hidden, this.Purchase, this.PurchasePrice, this.PurchasePriceCurrency, this.Distributor, this.Distributor_id, this.ProductId, this.Refund, this.RefundDate, this.DeletedFromClientOrder);
		}

		/// <summary>Временный идентификатор.</summary>
		public Guid TempId
		{
			// Identifier distinguishing in-memory rows; it is regenerated by every constructor
			// call, including Clone.
			get
			{
				return _tempId;
			}
		}

		/// <summary>Название продукта.</summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>Номер клиентского заказа, с которым связана данная строка.</summary>
		public string ClientOrderNumber
		{
			get
			{
				return _clientOrderNumber;
			}
			set
			{
				_clientOrderNumber = value;
			}
		}

		/// <summary>Идентификатор клиентского заказа, с которым связана данная строка.</summary>
		public Guid ClientOrderId
		{
			get
			{
				return _clientOrderId;
			}
			set
			{
				_clientOrderId = value;
			}
		}

		/// <summary>Комментарий.</summary>
		public string Comment
		{
			get
			{
				return _comment;
			}
			set
			{
				_comment = value;
			}
		}

		/// <summary>Суффикс комментария, описывающий найденные самые дешёвые предложения.</summary>
		public string CheapDistributorsRecordsCommentSuffix
		{
			get
			{
				return _cheapDistributorsRecordsCommentSuffix;
			}
			set
			{
				_cheapDistributorsRecordsCommentSuffix = value;
			}
		}

		/// <summary>Дата отложенного заказа.</summary>
		public DateTime HangDate
		{
			get
			{
				return _hangDate;
			}
			set
			{
				_hangDate = value;
			}
		}

		/// <summary>Комментарий.</summary>
		public string FullComment
		{
			get
			{
				// Example: suffix "105 A" and comment "note" give "105 A note". When the suffix is
				// null or empty the text starts with a space.
				string result = _cheapDistributorsRecordsCommentSuffix + " " + _comment;
				// Constants.NullDate marks a row that is not hanged; only a real date adds the
				// hang text.
				if (HangDate != Constants.NullDate)
				{
					// The date is formatted with the current culture's short date pattern and
					// inserted into the PM_DISTRIBUTORORDER_HANG resource format.
					result += string.Format(Properties.Resources.PM_DISTRIBUTORORDER_HANG, HangDate.ToShortDateString());
				}
				return result;
			}
		}

		/// <summary>Цены у ближайших дилеров.</summary>
		public double[] LeastMinimumsPrices
		{
			get
			{
				// Same arrays the constructor received; the getter hands out references, not
				// copies.
				return _leastMinimumsPrices;
			}
			set
			{
				_leastMinimumsPrices = value;
			}
		}

		/// <summary>Имена ближайших дилеров.</summary>
		public string[] LeastMinimumsDealers
		{
			get
			{
				return _leastMinimumsDealers;
			}
			set
			{
				_leastMinimumsDealers = value;
			}
		}

		/// <summary>Название дилера.</summary>
		public string Distributor
		{
			get
			{
				return _distributor;
			}
			set
			{
				_distributor = value;
			}
		}

		/// <summary>Идентификатор продукта, идентификатор продукта. (если есть запись в PriceRecords с таким же идентификатором, то значит продукт имеется)</summary>
		public Guid ProductId
		{
			get
			{
				return _productId;
			}
			set
			{
				_productId = value;
			}
		}

		/// <summary>Идентификатор дилера, которому прислали прайс.</summary>
		public Guid Distributor_id
		{
			get
			{
				return _distributor_id;
			}
			set
			{
				_distributor_id = value;
			}
		}

		/// <summary>Базовая цена.</summary>
		public double BasePrice
		{
			get
			{
				return _basePrice;
			}
			set
			{
				_basePrice = value;
			}
		}

		/// <summary>Прайсовая цена.</summary>
		public double CatalogPrice
		{
			get
			{
				return _catalogPrice;
			}
			set
			{
				_catalogPrice = value;
			}
		}

		/// <summary>Закупочная цена.</summary>
		public double PurchasePrice
		{
			get
			{
				return _purchasePrice;
			}
			set
			{
				_purchasePrice = value;
			}
		}

		/// <summary>Тип валюты базовой цены</summary>
		public Currency BasePriceCurrency
		{
			get
			{
				return _basePriceCurrency;
			}
			set
			{
				_basePriceCurrency = value;
			}
		}

		/// <summary>Тип валюты прайсовой цены</summary>
		public Currency CatalogPriceCurrency
		{
			get
			{
				return _catalogPriceCurrency;
			}
			set
			{
				_catalogPriceCurrency = value;
			}
		}

		/// <summary>Тип валюты закупочной цены</summary>
		public Currency PurchasePriceCurrency
		{
			get
			{
				return _purchasePriceCurrency;
			}
			set
			{
				_purchasePriceCurrency = value;
			}
		}

		/// <summary>Кол-во на складе.</summary>
		public int Stock
		{
			get
			{
				return _stock;
			}
			set
			{
				_stock = value;
			}
		}

		/// <summary>Скрыта?</summary>
		public bool Hidden
		{
			get
			{
				return _hidden;
			}
			set
			{
				_hidden = value;
			}
		}

		/// <summary>Является закупкой?</summary>
		public bool Purchase
		{
			get
			{
				return _purchase;
			}
			set
			{
				_purchase = value;
			}
		}

		/// <summary>Является возвратом?</summary>
		public bool Refund
		{
			get
			{
				return _refund;
			}
			set
			{
				_refund = value;
			}
		}

		/// <summary>Дата возврата</summary>
		public DateTime RefundDate
		{
			get
			{
				return _refundDate;
			}
			set
			{
				_refundDate = value;
			}
		}

		/// <summary>Удалён из клиентского заказа.</summary>
		public bool DeletedFromClientOrder
		{
			get
			{
				return _deletedFromClientOrder;
			}
			set
			{
				_deletedFromClientOrder = value;
			}
		}

		/// <summary>Конструктор.</summary>
		/// <param name="name">Название продукта</param>
		/// <param name="basePrice">Базовая цена.</param>
		/// <param name="basePriceCurrency">Тип валюты базовой цены</param>
		/// <param name="catalogPrice">Прайсовая цена.</param>
		/// <param name="catalogPriceCurrency">Тип валюты прайсовой цены</param>
		/// <param name="stock">Кол-во на складе.</param>
		/// <param name="clientOrderNumber">Номер клиентского заказа, с которым связана данная строка.</param>
		/// <param name="clientOrderId">Идентификатор клиентского заказа, с которым связана данная строка.</param>
		/// <param name="comment">Комментарий.</param>
		/// <param name="cheapDistributorsRecordsCommentSuffix">Суффикс комментария, описывающий найденные самые дешёвые предложения.</param>
		/// <param name="hangDate">Дата, до которой данный заказ необходимо отложить.</param>
		/// <param name="leastMinimumsPrices">Цены у ближайших дилеров.</param>
		/// <param name="leastMinimumsDealers">Имена ближайших дилеров.</param>
		/// <param name="hidden">Скрыта?</param>
		/// <param name="purchase">Является закупкой?</param>
		/// <param name="purchasePrice">Закупочная цена.</param>
		/// <param name="purchasePriceCurrency">Тип валюты закупочной цены</param>
		/// <param name="distributor">Название дилера.</param>
		/// <param name="distributor_id">Идентификатор дилера, которому прислали прайс.</param>
		/// <param name="productId">Идентификатор продукта, идентификатор продукта. (если есть запись в PriceRecords с таким же идентификатором, то значит продукт имеется)</param>
		/// <param name="refund">Является возвратом?</param>
		/// <param name="refundDate">Дата возврата.</param>
		/// <param name="deletedFromClientOrder">Удалён из клиентского заказа.</param>
		public DistributorOrderRow(string name, double basePrice, Currency basePriceCurrency, double catalogPrice, Currency catalogPriceCurrency, int stock, string clientOrderNumber, Guid clientOrderId, string comment, string cheapDistributorsRecordsCommentSuffix, DateTime hangDate, double[] leastMinimumsPrices, string[] leastMinimumsDealers, bool hidden, bool purchase, double purchasePrice, Currency purchasePriceCurrency, string distributor, Guid distributor_id, Guid productId, bool refund, DateTime refundDate, bool deletedFromClientOrder)
		{
			_name = name;
			_basePrice = basePrice;
			_basePriceCurrency = basePriceCurrency;
			_catalogPrice = catalogPrice;
			_catalogPriceCurrency = catalogPriceCurrency;
			_stock = stock;
			_clientOrderNumber = clientOrderNumber;
			_clientOrderId = clientOrderId;
			_comment = comment;
			_cheapDistributorsRecordsCommentSuffix = cheapDistributorsRecordsCommentSuffix;
			_hangDate = hangDate;
			_leastMinimumsPrices = leastMinimumsPrices;
			_leastMinimumsDealers = leastMinimumsDealers;
			_hidden = hidden;
			_purchase = purchase;
			_purchasePrice = purchasePrice;
			_purchasePriceCurrency = purchasePriceCurrency;
			_distributor = distributor;
			_distributor_id = distributor_id;
			_productId = productId;
			_refund = refund;
			_refundDate = refundDate;
			// A new Guid is drawn here, so every instance, including clones, gets its own TempId.
			_tempId = Guid.NewGuid();
			_deletedFromClientOrder = deletedFromClientOrder;
		}
	}

	/// <summary>Элемент списка сообщений в заказе.</summary>
	public sealed class ProjectMessage
	{
		private int _index;
		private DateTime _date;
		private Guid _authorId;
		private RecipientsKind _recipientsKind;
		private UserGroups _recipientsGroups;
		private Guid _recipientId;
		private MessageKind _kind;
		private Guid _linkedCatalogProductId;
		private string _message;
		private bool _processed;

		/// <summary>Индекс истории.</summary>
		public int Index
		{
			get
			{
				return this._index;
			}
		}

		/// <summary>Дата операции.</summary>
		public DateTime Date
		{
			get
			{
				return this._date;
			}
		}

		/// <summary>Идентификатор автора сообщения.</summary>
		public Guid AuthorId
		{
			get
			{
				return _authorId;
			}
		}

		/// <summary>Тип получателя (группа или одиночный пользователь)</summary>
		public RecipientsKind RecipientsKind
		{
			get
			{
				return _recipientsKind;
			}
		}

		/// <summary>Получатели сообщения.</summary>
		public UserGroups RecipientsGroups
		{
			get
			{
				return _recipientsGroups;
			}
		}

		/// <summary>Получатели сообщения.</summary>
		public Guid RecipientId
		{
			get
			{
				return _recipientId;
			}
		}

		/// <summary>Тема.</summary>
		public MessageKind Kind
		{
			get
			{
				return _kind;
			}
		}

		/// <summary>Идентификатор связанного прайса.</summary>
		public Guid LinkedCatalogProductId
		{
			get
			{
				return this._linkedCatalogProductId;
			}
		}

		/// <summary>Сообщение.</summary>
		public string Message
		{
			get
			{
				return _message;
			}
		}

		/// <summary>Обработано.</summary>
		public bool Processed
		{
			get
			{
				return _processed;
			}
		}

		/// <summary>Инициализация объекта</summary>
		public ProjectMessage(int index, DateTime date, Guid authorId, RecipientsKind recipientsKind, UserGroups recipientsGroups, Guid recipientId, MessageKind kind, Guid linkedCatalogProductId, string message, bool processed)
		{
			_index = index;
			_date = date;
			_authorId = authorId;
			_recipientsKind = recipientsKind;
			_recipientsGroups = recipientsGroups;
			_recipientId = recipientId;
			_kind = kind;
			_linkedCatalogProductId = linkedCatalogProductId;
			_message = message;
			_processed = processed;
		}

		/// <summary>Сообщение по записи таблицы сообщений.</summary>
		internal ProjectMessage(Project project, INamedList data)
			: this(project.BuildMessage(data))
		{
		}

		/// <summary>
		/// Lets the internal constructor reuse an instance built by the project by copying every
		/// field of it into this one.
		/// </summary>
		private ProjectMessage(ProjectMessage message)
			: this(message._index, message._date, message._authorId, message._recipientsKind, message._recipientsGroups, message._recipientId, message._kind, message._linkedCatalogProductId, message._message, message._processed)
		{
		}
	}

	/// <summary>Запись лога</summary>
	public sealed class LogRecord
	{
		private int _index;
		private LogOperation _operation;
		private DateTime _time;
		private string _user;
		private string _product1;
		private string _product2;

		public int Index
		{
			get
			{
				return _index;
			}
		}

		public LogOperation Operation
		{
			get
			{
				return _operation;
			}
		}

		public string OperationAsString
		{
			get
			{
				// Maps each of the five known operations to its localized resource text.
				switch (this._operation)
				{
					case LogOperation.LinkAdd:
						{
							return Properties.Resources.PM_LOG_OPERATION_LINKADD;
						}
					case LogOperation.LinkDelete:
						{
							return Properties.Resources.PM_LOG_OPERATION_LINKDELETE;
						}
					case LogOperation.ProductAdd:
						{
							return Properties.Resources.PM_LOG_OPERATION_PRODUCTADD;
						}
					case LogOperation.ProductDelete:
						{
							return Properties.Resources.PM_LOG_OPERATION_PRODUCTDELETE;
						}
					case LogOperation.ProductRename:
						{
							return Properties.Resources.PM_LOG_OPERATION_PRODUCTRENAME;
						}
					default:
						{
							// Any other operation value trips the assertion and yields an empty
							// string instead of throwing.
							Assert.Fail();
							return string.Empty;
						}
				}
			}
		}

		public DateTime Time
		{
			get
			{
				return _time;
			}
		}

		public string User
		{
			get
			{
				return _user;
			}
		}

		public string Product1
		{
			get
			{
				return _product1;
			}
		}

		public string Product2
		{
			get
			{
				return _product2;
			}
		}

		public LogRecord(int index, LogOperation operation, DateTime time, string user, string product1, string product2)
		{
			_index = index;
			_operation = operation;
			_time = time;
			_user = user;
			_product1 = product1;
			_product2 = product2;
		}
	}

	/// <summary>Заказ внутри заказа дистрибьютеру</summary>
	public sealed class DistributorOrder : UniqueChild
	{
		/// <summary>
		/// Every data access below (dealers, prices, client orders, content loading and saving)
		/// goes through this project.
		/// </summary>
		private Project _project;
		private DateTime _date;
		private string _code;
		private string _comment;
		private bool _approved;
		/// <summary>
		/// Guid.Empty until InitAndSaveContent saves content and stores the id returned by the
		/// project. PriceRecordContents depends on it.
		/// </summary>
		private Guid _contentId;

		/// <summary>Код заказа.</summary>
		public string Code
		{
			get
			{
				return _code;
			}
		}

		/// <summary>Дата заказа.</summary>
		public DateTime Date
		{
			get
			{
				return _date;
			}
		}

		/// <summary>Идентификатор контента заказа (строки заказа).</summary>
		public Guid ContentId
		{
			get
			{
				return _contentId;
			}
			set
			{
				_contentId = value;
			}
		}

		/// <summary>Комментарий.</summary>
		public string Comment
		{
			get
			{
				return _comment;
			}
		}

		/// <summary>Заказы поставщикам, по которым отбираются строки заказов клиентов (поле usingDistributorsOrders): этот заказ, когда у него есть содержимое; у нового заказа без содержимого - никакие (все строки).</summary>
		public Dictionary<Guid, DistributorOrder> PriceRecordContents
		{
			// Builds a new dictionary on every read; with content it holds exactly one entry, this
			// order keyed by its own Id.
			get { return _contentId == Guid.Empty ? new Dictionary<Guid, DistributorOrder>() : new Dictionary<Guid, DistributorOrder> { { Id, this } }; }
		}

		/// <summary>Строки заказов клиентов, уже взятые другими заказами поставщикам: идентификатор строки - идентификатор заказа клиента.</summary>
		public Dictionary<Guid, Guid> ClientOrdersContents
		{
			// Asks the project on every read with no caching, so repeated access repeats the
			// lookup.
			get { return _project.GetDistributorOrderClientOrdersContents(Id); }
		}

		/// <summary>Состояние заказа в виде состояния заказа клиента.</summary>
		public ClientOrderStates State
		{
			// Only two states are possible: approved maps to Approved, anything else to Proposed.
			get { return _approved ? ClientOrderStates.Approved : ClientOrderStates.Proposed; }
		}

		/// <summary>Статус заказа в виде статуса заказа клиента.</summary>
		public ClientOrderStatus Status
		{
			// Maps approval onto client statuses: approved maps to Confirmed, anything else to
			// Created.
			get { return _approved ? ClientOrderStatus.Confirmed : ClientOrderStatus.Created; }
		}

		/// <summary>Номер заказа: код, если он числовой, иначе 0.</summary>
		public int Number
		{
			// A null, empty or non-numeric code, or one beyond int range, all give 0.
			get { int number; return int.TryParse(_code, out number) ? number : 0; }
		}

		/// <summary>Заказчик: комментарий заказа.</summary>
		public string ConsumerName
		{
			get { return _comment; }
		}

		/// <summary>Точки продаж заказа и дистрибьютора (Guid.Empty - склад).</summary>
		public Guid PointOfSaleId { get; set; }
		public Guid DistributorsPointOfSaleId { get; set; }

		/// <summary>Одобрен?</summary>
		public bool Approved
		{
			get
			{
				return _approved;
			}
			set
			{
				_approved = value;
			}
		}

		/// <summary>Дата и код.</summary>
		public string CodeAsText
		{
			get
			{
				// Uses only the date part and the current culture's short date pattern, with " / "
				// between date and code.
				return string.Format("{0} / {1}", Date.Date.ToShortDateString(), Code);
			}
		}

		/// <summary>Дата (в укороченном формате: 2 цифры для день-месяц-год) и код.</summary>
		public string CodeAsTextWithShortDate
		{
			get
			{
				// to: 220607
				return string.Format("{0}/{1}", Date.Date.ToString("ddMMyy", CultureInfo.CurrentCulture).Replace(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator, string.Empty), Code);
			}
		}

		/// <summary>Отсутствующий дистрибьютер.</summary>
		public static string AbsentDealer
		{
			get
			{
				return Properties.Resources.PM_DISTRIBUTORORDER_ABSENT;
			}
		}

		/// <summary>Возвращает суффикс комментария, описывающий найденные самые дешёвые предложения.</summary>
		public string GetCheapDistributorsRecordsCommentSuffix(PricesStatistics statistics, ref Dictionary<Guid, Guid> cachedDealersIds, ref Dictionary<Guid, string> cachedPricesNames, out Guid dealerId, out double[] leastMinimumsPrices, out string[] leastMinimumsDealers)
		{
			// The caches are shared across all products of one InitAndSaveContent run, so each
			// price's dealer and name are looked up in the project only once.
			string result = string.Empty;
			dealerId = Guid.Empty;
			List<double> leastMinimumsPricesList = new List<double>();
			List<string> leastMinimumsDealersList = new List<string>();
			// With empty statistics, dealerId stays Guid.Empty and both arrays come out empty.
			// InitAndSaveContent then files the product under the absent-dealer name.
			if (statistics.Count > 0)
			{
				// Walks ranks 0 to 3: rank 0 picks the dealer the row is ordered from, and ranks 1
				// to 3 describe up to three next-cheapest offers.
				for (int i = 0; i <= 3; i++)
				{
					Guid did;
					PriceRecord record = statistics.GetRecordWithMin(i);
					if (record == null)
					{
						// A missing record ends the scan early. At rank 0 it also trips the
						// assertion, because non-empty statistics are expected to have a cheapest
						// record.
						Assert.FailIf(i == 0);
						break;
					}
					Guid priceId = record.PriceId;
					// Maps price id to dealer id through the shared cache, filling it on a miss.
					if (cachedDealersIds.ContainsKey(priceId))
					{
						did = cachedDealersIds[priceId];
					}
					else
					{
						did = this._project.GetPriceDealer(priceId).Id;
						cachedDealersIds[priceId] = did;
					}
					if (i == 0)
					{
						// The cheapest offer only chooses the dealer; it adds nothing to the
						// suffix or the arrays.
						dealerId = did;
					}
					else
					{
						double minimum = statistics.GetMin(i);
						leastMinimumsPricesList.Add(minimum);
						// The minimum is appended with the current culture's number formatting.
						// Example: ranks 1 and 2 at 105 and 110 from prices named A and B build
						// "105 A, 110 B, " before trimming.
						result += minimum;
						if (record.IsDeleted)
						{
							// For a deleted price record, the absent-dealer text is appended right
							// after the number, with no space.
							result += DistributorOrder.AbsentDealer;
						}
						string name;
						if (cachedPricesNames.ContainsKey(priceId))
						{
							name = cachedPricesNames[priceId];
						}
						else
						{
							name = this._project.GetPriceName(priceId);
							// Add is reached only after ContainsKey failed, so it cannot hit a
							// duplicate key.
							cachedPricesNames.Add(priceId, name);
						}
						leastMinimumsDealersList.Add(name);
						result = result + " " + name + ", ";
					}
				}
				if (result.Length > 0)
				{
					// Each entry ends with ", ", so dropping the last two characters removes the
					// trailing separator; "105 A, 110 B, " becomes "105 A, 110 B".
					result = result.Substring(0, result.Length - 2);
				}
			}
			// Arrays are parallel and hold one element per rank from 1 upward that had a record,
			// so at most three each.
			leastMinimumsPrices = leastMinimumsPricesList.ToArray();
			leastMinimumsDealers = leastMinimumsDealersList.ToArray();
			return result;
		}

		/// <summary>Возвращает название продукта.</summary>
		public string GetProductName(CatalogProduct product, int productIndex, ref Dictionary<string, CatalogProduct> cachedProducts, ref Dictionary<Guid, string> cachedCategoriesStrings)
		{
			string result = product.Name;
			string category;
			Guid cid;
			string parentArticle = product.ParentArticle;
			// A non-empty parent article marks an accessory whose name is shown under its parent's
			// name.
			bool notEmpty = !string.IsNullOrEmpty(parentArticle);
			CatalogProduct parent = null;
			if (notEmpty)
			{
				// Parent lookups are cached by article, including null results, so an article
				// missing from the catalog is queried only once per run.
				if (cachedProducts.ContainsKey(parentArticle))
				{
					parent = cachedProducts[parentArticle];
				}
				else
				{
					parent = this._project.GetCatalogProduct(parentArticle);
					cachedProducts.Add(parentArticle, parent);
				}
				// Accessories take the category of their parent product, looked up by the parent
				// article; one whose parent is missing from the catalog keeps its own.
				cid = parent != null ? parent.CategoryId : product.CategoryId;
			}
			else
			{
				cid = product.CategoryId;
			}
			// The category text is cached by category id. It is built by parsing the project's
			// category name and rebuilding it with CategoryParser, passing false.
			if (cachedCategoriesStrings.ContainsKey(cid))
			{
				category = cachedCategoriesStrings[cid];
			}
			else
			{
				category = CategoryParser.BuildCategory(CategoryParser.ParseCategory(this._project.GetCategoryName(cid)), false);
				cachedCategoriesStrings.Add(cid, category);
			}
			// With a parent found the result has three lines: parent name, product name, category.
			// Otherwise it has two: product name and category.
			if (notEmpty && parent != null)
			{
				result = string.Format("{0}{1}{2}", parent.Name, StringsProcessing.NewLineSymbol, product.Name);
				result = string.Format("{0}{1}{2}", result, StringsProcessing.NewLineSymbol, category);
			}
			else
			{
				result = string.Format("{0}{1}{2}", result, StringsProcessing.NewLineSymbol, category);
			}
			// InitAndSaveContent counts products from 1, so the first two get real names. From the
			// third product on, the whole text is replaced by the PM_DISTRIBUTORORDER_DEMO
			// resource string.
			if (productIndex >= 3)
			{
				result = Properties.Resources.PM_DISTRIBUTORORDER_DEMO;
			}
			return result;
		}

		/// <summary>Генерирует клоны по резервам.</summary>
		// делает столько клонов, сколько записей в массиве резвов
		// при этом перезаписывает резревы у диапазона из параметра
		// и возвращает диапазон заново, но уже с перезаписанными резервами
		public DistributorOrderRow[] GenerateClonesByStock(DistributorOrderRow originalRow, int[] stocks)
		{
			// stocks must have at least one element, since stocks[0] is read unconditionally.
			// Example: stocks {2, 3} gives the original row with Stock 2 followed by one clone
			// with Stock 3.
			List<DistributorOrderRow> rowsList = new List<DistributorOrderRow>();
			// первый резерв
			originalRow.Stock = stocks[0];
			// The original row itself is the first element, so the caller's object is changed, not
			// copied.
			rowsList.Add(originalRow);
			// клоны
			for (int i = 1; i < stocks.Length; i++)
			{
				// Cloning after the first stock is set means each clone starts with stocks[0] and
				// is then overwritten. Each clone also gets its own TempId.
				DistributorOrderRow clone = originalRow.Clone();
				clone.Stock = stocks[i];
				rowsList.Add(clone);
			}
			return rowsList.ToArray();
		}

		/// <summary>Создаёт временный контент заказа и сохраняет его в временную таблицу для данного заказа.</summary>
		public Dictionary<string, List<DistributorOrderRow>> InitAndSaveContent()
		{
			// имя дистра - строки его заказа
			var result = new Dictionary<string, List<DistributorOrderRow>>();
			// Record indexes of dealers that are disabled, marked as competitors or flagged as not
			// going into purchase lists; they are passed into every product's price statistics.
			var distributorDisabledPricesIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor | SpecialDealerKinds.IsNotGoInPurchaseList);
			var allPointsOfSales = _project.GetAllPointsOfSales(false);
			// The point of sale with the empty id is the one passed to every statistics call.
			PointOfSale noPointOfSale = _project.GetPointOfSale(Guid.Empty);
			var cachedProducts = new Dictionary<string, CatalogProduct>();
			var cachedDealersIds = new Dictionary<Guid, Guid>();
			var cachedPricesNames = new Dictionary<Guid, string>();
			Guid noBrendId = _project.GetUndefinedBrend().Id;
			var cachedCategoriesStrings = new Dictionary<Guid, string>();
			List<Guid> dealersFirst = new List<Guid>();
			// Dealers flagged FirstAlways are collected once and passed to every statistics call.
			foreach (var dealer in _project.GetAllDealers(false))
			{
				if (dealer.FirstAlways)
				{
					dealersFirst.Add(dealer.Id);
				}
			}
			// дистрибьютер
			var ordersByDistributors = new Dictionary<Guid, List<DistributorOrderProductInfo>>();
			// Client orders are fetched for this distributor order with every other filter left at
			// its "none" value.
			IHierarchy<ClientOrder> clientOrders = _project.GetClientOrders(this, ClientOrderStates.None, Constants.NullDate, Constants.NullDate, Guid.Empty, Guid.Empty, ClientOrderStatus.None, -1, string.Empty, ClientOrderSearchType.None, -1, _project.GetAllPointsOfSales(false), true);
			bool contentsLoadFailed;
			// contentsLoadFailed is later written into each row's comment as the
			// PM_DISTRIBUTORORDER_FAILED text. Content is looked up by client order id and needs
			// an entry for every fetched order.
			Dictionary<Guid, ClientOrderContent> contentByOrders = _project.GetClientOrderContents(clientOrders, noBrendId, out contentsLoadFailed, this.Id);
			// Counts non-fictive products across all client orders and feeds the product-name
			// cut-off in GetProductName.
			int productIndex = 0;
			foreach (ClientOrder clientOrder in clientOrders)
			{
				foreach (CatalogProduct product in contentByOrders[clientOrder.Id].Products)
				{
					// Fictive products are skipped before counting, so they neither get a row nor
					// advance productIndex.
					if (product.Fictive)
					{
						continue;
					}
					PricesStatistics statistics = _project.CalculateDealersStatistics(dealersFirst.ToArray(), product.Id, distributorDisabledPricesIndexes, noPointOfSale, true, false);
					productIndex++;
					string productName = GetProductName(product, productIndex, ref cachedProducts, ref cachedCategoriesStrings);
					Guid productId = product.Id;
					double catalogPrice = product.Price;
					// The base price is the cheapest dealer price when statistics exist; otherwise
					// it falls back to the catalog price.
					double basePrice = -1;
					if (statistics.Count != 0)
					{
						basePrice = statistics.GetMin(0);
					}
					else
					{
						basePrice = product.Price;
					}
					// The line's stock and comment travel through the product's Tag; a Tag of
					// another type leaves this null.
					ClientOrderContentProductInfo contentInfo = product.Tag as ClientOrderContentProductInfo;
					Guid dealerId;
					double[] leastMinimumsPrices;
					string[] leastMinimumsDealers;
					// Also yields the dealer of the cheapest offer, which is the grouping key
					// below.
					string cheapDistributorsRecordsCommentSuffix = GetCheapDistributorsRecordsCommentSuffix(statistics, ref cachedDealersIds, ref cachedPricesNames, out dealerId, out leastMinimumsPrices, out leastMinimumsDealers);
					// Products of all client orders are bucketed by the dealer id of their
					// cheapest offer. Guid.Empty collects products without statistics.
					if (!ordersByDistributors.ContainsKey(dealerId))
					{
						ordersByDistributors.Add(dealerId, new List<DistributorOrderProductInfo>());
					}
					var list = ordersByDistributors[dealerId];
					list.Add(new DistributorOrderProductInfo(productId, productName, basePrice, catalogPrice, contentInfo, clientOrder, cheapDistributorsRecordsCommentSuffix, leastMinimumsPrices, leastMinimumsDealers));
					ordersByDistributors[dealerId] = list;
				}
			}
			foreach (Guid dealerId in ordersByDistributors.Keys)
			{
				// Rows are keyed by dealer name, not id, so dealers sharing a name end up in one
				// list. The empty id maps to the absent-dealer text.
				string dealerName = dealerId == Guid.Empty ? DistributorOrder.AbsentDealer : _project.GetDealer(dealerId).Name;
				foreach (DistributorOrderProductInfo productInfo in ordersByDistributors[dealerId])
				{
					ClientOrder clientOrder = productInfo.ClientOrder;
					string cheapDistributorsRecordsCommentSuffix = productInfo.CheapDistributorsRecordsCommentSuffix;
					// Normalizes a null suffix to an empty string before it goes into the row.
					if (string.IsNullOrEmpty(cheapDistributorsRecordsCommentSuffix))
					{
						cheapDistributorsRecordsCommentSuffix = string.Empty;
					}
					// Base and catalog prices are tagged as dollars. Purchase price and hang and
					// refund dates start at -1, Currency.None and Constants.NullDate. The stock of
					// -1 is overwritten just below.
					DistributorOrderRow row = new DistributorOrderRow(productInfo.Name, productInfo.BasePrice, Currency.Dollar, productInfo.CatalogPrice, Currency.Dollar, -1, clientOrder.GetNumberAsString(allPointsOfSales), clientOrder.Id, string.Empty, cheapDistributorsRecordsCommentSuffix, Constants.NullDate, productInfo.LeastMinimumsPrices, productInfo.LeastMinimumsDealers, false, false, -1, Currency.None, string.Empty, dealerId, productInfo.ProductId, false, Constants.NullDate, false);
					ClientOrderContentProductInfo contentInfo = productInfo.ClientOrderContentProductInfo;
					// A missing content info trips the assertion but still produces a row with
					// zero stock and no client comment.
					Assert.FailIf(contentInfo == null);
					if (contentInfo != null)
					{
						int stock = contentInfo.Stock;
						// Stock below 1 is clamped to 0, so a row never keeps a negative stock.
						if (stock >= 1)
						{
							row.Stock = stock;
						}
						else
						{
							row.Stock = 0;
						}
					}
					else
					{
						row.Stock = 0;
					}
					// The variable is reused here for the row comment prefix, which holds only the
					// load-failure marker when content loading failed.
					cheapDistributorsRecordsCommentSuffix = string.Empty;
					if (contentsLoadFailed)
					{
						cheapDistributorsRecordsCommentSuffix += Properties.Resources.PM_DISTRIBUTORORDER_FAILED;
					}
					// Comment layout: optional failure marker, CRLF, a "---" separator, CRLF, then
					// the client line's comment, or nothing when there is no content info.
					row.Comment = cheapDistributorsRecordsCommentSuffix + char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10) + "---" + char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10) + (contentInfo == null ? string.Empty : contentInfo.Comment);
					// First row for a dealer name creates its list; later rows append in client
					// order and product order.
					if (result.ContainsKey(dealerName))
					{
						result[dealerName].Add(row);
					}
					else
					{
						result.Add(dealerName, new List<DistributorOrderRow>() { row });
					}
				}
			}
			// перевыставленный заказ
			_project.ProcessHangedOrderRows(this, ref result);
			// сохранение
			this.ContentId = _project.SaveDistributorOrderContent(this, result);
			// ContentId is assigned from the save before returning. From then on
			// PriceRecordContents holds this order.
			return result;
		}

		/// <summary>Инициализация объекта</summary>
		public DistributorOrder(Project project, Guid id, DateTime date, string code, string comment, bool approved, Guid contentId)
		{
			_project = project;
			// SetId gives this child the id passed in, rather than one generated for it.
			SetId(id);
			_date = date;
			_code = code;
			_comment = comment;
			_approved = approved;
			_contentId = contentId;
		}

		/// <summary>Возвращает процент закупленных позиций.</summary>
		public double GetPurchasedPercent()
		{
			// Reloads the saved content from the project on every call; nothing is cached here.
			var distributorContent = _project.LoadDistributorOrderContent(this, false, false);
			int totalCount = 0;
			int purchasedCount = 0;
			foreach (var list in distributorContent.Values)
			{
				foreach (var row in list)
				{
					totalCount++;
					if (row.Purchase)
					{
						purchasedCount++;
					}
				}
			}
			// With no rows at all the result is 0 rather than a division by zero.
			if (totalCount != 0)
			{
				// Returns a fraction between 0 and 1, not a value out of 100. Example: 3 purchased
				// rows out of 4 give 0.75.
				return (double)purchasedCount / (double)totalCount;
			}
			else
			{
				return 0;
			}
		}
	}
}
