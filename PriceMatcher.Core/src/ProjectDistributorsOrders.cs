/*
 * Reads and writes distributor-order data for client orders and dealers. Stored rows become
 * DistributorOrderRow objects through one shared builder, which every lookup here reuses. A
 * dealer's balance is computed from its purchased rows and its fee history. Writes run inside
 * named transactions, which are cancelled and the exception rethrown when a step fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
	using M = Properties.Resources;

	public partial class Project
	{
		#region ClientOrder
		public void SetDealerGoInPurchaseList(Guid dealerId, bool goInPurchaseList)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

			// The same transaction name is passed to the cancel and end calls, so all three must
			// be kept in step.
			DBMSStartTransaction("DEALERGOINPURCHASECHANGE");
			try
			{
				NamedValuesArray conditions = new NamedValuesArray();
				conditions.AddValue(M.PM_FIELDS_ID, dealerId);

				INamedList newValues = new NamedList();
				// The flag is stored numerically: true as 1, false as 0.
				newValues.AddValue(M.PM_DEALERS_FIELDS_GOINPURCHASELIST, goInPurchaseList ? 1 : 0);

				DBMSChangeRecords(M.PM_DEALERS, conditions, newValues);
			}
			catch (Exception ex)
			{
				DBMSCancelAllTransactions("DEALERGOINPURCHASECHANGE");
				throw ex;
			}
			DBMSEndTransaction("DEALERGOINPURCHASECHANGE");
		}
		#endregion

		#region Distributor's Order
		/// <summary>
		/// Matches on both product id and client order id. It returns the row built from the first
		/// matching record, or null when nothing matches. Any further matches are ignored.
		/// </summary>
		public DistributorOrderRow GetDistributorOrderRow(Guid clientOrderId, Guid productId)
		{
			NamedValuesArray conds = new NamedValuesArray();
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, productId);
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, clientOrderId);
			foreach (INamedList hvals in DBMSWalkRecordsByKnownFields(M.PM_DISTRIBUTORSORDERSCONTENTS, conds))
				return BuildDistributorOrderRow(hvals);
			return null;
		}

		public DistributorOrderRow GetDistributorOrderRow(Guid clientOrderId, string productName)
		{
			NamedValuesArray conds = new NamedValuesArray();
			// The name is wrapped in % on both sides for a LIKE comparison, so any stored name
			// containing productName matches. For example, "Cable" matches "USB Cable 2m". The
			// first match found is returned.
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME, new ConditionRightPartValue(CompareType.Like, string.Format("%{0}%", productName)));
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, clientOrderId);
			foreach (INamedList hvals in DBMSWalkRecordsByKnownFields(M.PM_DISTRIBUTORSORDERSCONTENTS, conds))
				return BuildDistributorOrderRow(hvals);
			return null;
		}

		/// <summary>
		/// Maps one stored contents record to a DistributorOrderRow. Currencies are stored as bytes
		/// and cast to Currency. HangDate, Hidden, the distributor and product ids, and
		/// DeletedFromClientOrder fall back to defaults (NullDate, false, Guid.Empty) when absent.
		/// The remaining fields are unboxed directly, so they must hold values of exactly the cast
		/// type.
		/// </summary>
		private DistributorOrderRow BuildDistributorOrderRow(INamedList hvals)
		{
			DistributorOrderRow row = new DistributorOrderRow(
				hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME) as string,
				(double)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICE),
				(Currency)(byte)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICECURRENCY),
				(double)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICE),
				(Currency)(byte)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICECURRENCY),
				(int)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_STOCK),
				hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERNUMBER) as string,
				(Guid)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID),
				hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_COMMENT) as string,
				hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CHEAPDISTRIBUTORSRECORDSCOMMENTSUFFIX) as string,
				(DateTime)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE, typeof(DateTime), Constants.NullDate),
				null,
				null,
				(bool)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN, typeof(bool), false),
				(bool)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE),
				(double)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE),
				(Currency)(byte)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICECURRENCY),
				hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR) as string,
				(Guid)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID, typeof(Guid), Guid.Empty),
				(Guid)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, typeof(Guid), Guid.Empty),
				(bool)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUND),
				(DateTime)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUNDDATE),
				(bool)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER, typeof(bool), false));

			#region LeastMinimumsPrices / LeastMinimumsDealers
			// Both lists are stored as single strings separated by "|||", with empty pieces
			// dropped. Prices are parsed with the invariant culture, and unparsable pieces are
			// skipped silently. For example, "12.5|||abc|||7" gives [12.5, 7], so the prices array
			// can end up shorter than the dealers array.
			string leastMinimumsPricesFKeys = hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSPRICES) as string;
			List<double> leastMinimumsPrices = new List<double>();
			foreach (string pricesKey in leastMinimumsPricesFKeys.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries))
			{
				double leastMinimumsPrice;
				if (double.TryParse(pricesKey, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out leastMinimumsPrice))
					leastMinimumsPrices.Add(leastMinimumsPrice);
			}
			row.LeastMinimumsPrices = leastMinimumsPrices.ToArray();

			string leastMinimumsDealersFKeys = hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSDEALERS) as string;
			List<string> leastMinimumsDealers = new List<string>();
			foreach (string dealerKey in leastMinimumsDealersFKeys.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries))
				leastMinimumsDealers.Add(dealerKey);
			row.LeastMinimumsDealers = leastMinimumsDealers.ToArray();
			#endregion

			return row;
		}

		/// <summary>
		/// Builds one entry per product of the order. The value is true when at least one contents
		/// row for that order and product has the purchase flag set. A product id listed twice
		/// would make Dictionary.Add throw.
		/// </summary>
		public Dictionary<Guid, bool> GetClientProductIsPurchased(ClientOrderContent orderContent)
		{
			Dictionary<Guid, bool> productIsPurchased = new Dictionary<Guid, bool>();

			foreach (CatalogProduct product in orderContent.Products)
			{
				#region Фактическая покупка, DB
				NamedValuesArray conds = new NamedValuesArray();
				conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID, orderContent.Order.Id);
				conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, 1);
				conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, product.Id);
				var productsInfo = DBMSWalkRecordsByKnownFields(M.PM_DISTRIBUTORSORDERSCONTENTS, conds);
				productIsPurchased.Add(product.Id, productsInfo.FirstOrDefault() != null);
				#endregion
			}

			return productIsPurchased;
		}

		#endregion

		#region Dealer's balance
		/// <summary>
		/// Sums what the dealer is owed for purchased rows, then subtracts the fees paid to it,
		/// rounding to two decimals. Rows are grouped by client order and product, and only one row
		/// per group counts. That row is the one whose distributor order has the latest date.
		/// </summary>
		public double GetDealerBalance(Guid dealerId)
		{
			#region Покупки
			NamedValuesArray conds = new NamedValuesArray();
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID, dealerId);
			conds.AddValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE, true);
			double balance = 0.0;
			var buffer = new Dictionary<Guid, DistributorOrder>();
			var cache = new Dictionary<Guid, Dictionary<Guid, List<KeyValuePair<DistributorOrder, DistributorOrderRow>>>>();
			var lup = DBMSWalkRecordsByKnownFields(M.PM_DISTRIBUTORSORDERSCONTENTS, conds).ToList();
			foreach (INamedList hvals in lup)
			{
				// The content id field identifies the distributor order. The buffer caches each
				// order, so it is looked up once however many rows share it. Rows whose order is
				// not found are skipped.
				Guid distributorOrderId = (Guid)hvals.GetValue(M.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID);
				DistributorOrder distributorOrder = null;
				if (!buffer.ContainsKey(distributorOrderId))
				{
					distributorOrder = GetDistributorOrderByContentId(distributorOrderId);

					if (!Assert.FailIf(distributorOrder == null))
						continue;

					buffer.Add(distributorOrderId, distributorOrder);
				}
				distributorOrder = buffer[distributorOrderId];
				DistributorOrderRow row = BuildDistributorOrderRow(hvals);
				
				Guid clientOrderId = row.ClientOrderId;
				Guid productId = row.ProductId;
				// Builds the cache as client order id → product id → list of (distributor order,
				// row) pairs. The product level is what lets later repurchases of the same product
				// replace earlier ones.
				if (!cache.ContainsKey(clientOrderId))
					cache.Add(clientOrderId, new Dictionary<Guid, List<KeyValuePair<DistributorOrder, DistributorOrderRow>>>());
				Dictionary<Guid, List<KeyValuePair<DistributorOrder, DistributorOrderRow>>> MiddleCache = cache[clientOrderId];
				if (!MiddleCache.ContainsKey(productId))
					MiddleCache.Add(productId, new List<KeyValuePair<DistributorOrder, DistributorOrderRow>>());
				List<KeyValuePair<DistributorOrder, DistributorOrderRow>> RCache = MiddleCache[productId];
				RCache.Add(new KeyValuePair<DistributorOrder, DistributorOrderRow>(distributorOrder, row));
				MiddleCache[productId] = RCache;
				cache[clientOrderId] = MiddleCache;
			}
			foreach (Guid clientOrderId in cache.Keys)
			{
				Dictionary<Guid, List<KeyValuePair<DistributorOrder, DistributorOrderRow>>> MiddleCache = cache[clientOrderId];
				foreach (Guid product in MiddleCache.Keys)
				{
					List<KeyValuePair<DistributorOrder, DistributorOrderRow>> RCache = MiddleCache[product];
					DistributorOrderRow desiredRow = null;
					DateTime latest = Constants.NullDate;
					// Because the comparison is <=, a later pair in the list wins a tie on date.
					// The first pair is always taken, since desiredRow starts as null.
					foreach (KeyValuePair<DistributorOrder, DistributorOrderRow> pair in RCache)
						if (desiredRow == null || latest <= pair.Key.Date)
						{
							desiredRow = pair.Value;
							latest = pair.Key.Date;
						}

					if (Assert.FailIf(desiredRow == null))
					{
						double purchasePrice = desiredRow.PurchasePrice;
						int stock = desiredRow.Stock;
						bool refunding = desiredRow.Refund;
						double basePrice = desiredRow.BasePrice; 

						// A negative purchase price is counted as zero.
						if (!Assert.FailIf(purchasePrice < 0.0))
							purchasePrice = 0.0;

						// A refunded row subtracts basePrice × stock and still adds purchasePrice
						// × stock. For example, purchase 10, base 12, stock 3 with a refund gives
						// 30 − 36 = −6.
						if (refunding && basePrice >= 0.0)
							balance -= basePrice * stock; 

						balance += purchasePrice * stock;
					}
				}
			}
			#endregion

			#region Выплаты
			conds = new NamedValuesArray();
			conds.AddValue(M.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID, dealerId);
			// Only the fee column is fetched. Every history row for this dealer is subtracted,
			// with no date limit.
			var fees = DBMSWalkRecordsByKnownFields(M.PM_DEALERSBALANCEHISTORY, conds, new List<string> { M.PM_DEALERSBALANCEHISTORY_FIELDS_FEE });
			foreach (double fee in fees.Select(q => (double)q.GetValue(M.PM_DEALERSBALANCEHISTORY_FIELDS_FEE)))
				balance -= fee;
			#endregion

			// Math.Round with two digits uses the default midpoint-to-even rounding.
			return Math.Round(balance, 2);
		}

		/// <summary>
		/// Loads every balance history row for all dealers and keeps those whose date lies within
		/// start and finish inclusive. The filtering happens in memory, and the result is not
		/// restricted to one dealer.
		/// </summary>
		public IHierarchy<DealerBalanceHistory> GetDealerBalanceHistory(DateTime start, DateTime finish)
		{
			IHierarchy<DealerBalanceHistory> dealerBalanceHistory = new Hierarchy<DealerBalanceHistory>();

			var lup = DBMSWalkRecordsByKnownFields(M.PM_DEALERSBALANCEHISTORY, null).ToList();
			foreach (INamedList hvals in lup)
			{
				DateTime recordDate = (DateTime)hvals.GetValue(M.PM_DEALERSBALANCEHISTORY_FIELDS_DATE);
				if (recordDate >= start && recordDate <= finish)
				{
					DealerBalanceHistory record = new DealerBalanceHistory();
					record.DealerId = (Guid)hvals.GetValue(M.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID);
					record.Date = recordDate;
					record.Id = (Guid)hvals.GetValue(M.PM_FIELDS_ID);
					record.Fee = (double)hvals.GetValue(M.PM_DEALERSBALANCEHISTORY_FIELDS_FEE);

					dealerBalanceHistory.Add(record);
				}
			}
			return dealerBalanceHistory;
		}

		#endregion
	} 
}
