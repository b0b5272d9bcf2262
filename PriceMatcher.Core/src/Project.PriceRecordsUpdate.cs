/*
 * Compares catalog product names by their first numeric word, reads operation log records, deletes
 * catalog products together with their child products, adds or changes price-list records, and
 * sets per-product flags. Each writer first calls CheckCurrentUserRights for administrators or
 * comparers. Price-record writes decide a modification state that marks whether a change reached
 * the price list's change threshold, and report it per linked catalog product. The four product
 * setters run inside a named transaction: they update the product by id and, for a product without
 * a parent article, every row whose parent article equals its article. Deletion and photo changes
 * are also pushed through CommitToShowcase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
	public partial class Project : TransactSQLProvider
	{
		// ReSharper disable once UnusedParameter.Local
		[SuppressMessage("ReSharper", "UnusedVariable")]
		public void CheckSimilarProductsCatalogPrices(CatalogProduct product1, CatalogProduct product2, out int compareResult, out int numberCompareResult, out bool similar, ref string[] rightPartWords1, ref string[] rightPartWords2, bool noMultiplySymbols)
		{
			// A null array means the caller does not want the words after the number, so it stays
			// null; a non-null one is reset to empty so a failed match leaves no old words behind.
			if (rightPartWords1 != null) rightPartWords1 = new string[0];
			if (rightPartWords2 != null) rightPartWords2 = new string[0];

			similar = false;
			compareResult = 0;
			numberCompareResult = 0;

			string name1 = product1.Name, name2 = product2.Name;
			// Splitting on a single space means double spaces yield empty words, which then must
			// line up in both names.
			string[] words1 = name1.Split(' '), words2 = name2.Split(' ');
			int length1 = words1.Length, length2 = words2.Length;
			// Words are paired by position and the walk stops at the end of the shorter name.
			for(int i1 = 0, i2 = 0; (i1 < length1) && (i2 < length2); i1++, i2++)
			{
				string word1 = words1[i1], word2 = words2[i2];
				double n1, n2;
				int o1, o2;
				bool isNumeric1 = StringsProcessing.ExtractDoubleNumber(word1, out n1, out o1), isNumeric2 = StringsProcessing.ExtractDoubleNumber(word2, out n2, out o2);
				// With noMultiplySymbols, a number written with "*" (such as a size product)
				// counts as plain text and must match the other word exactly.
				if (noMultiplySymbols && isNumeric1 && word1.Contains("*")) isNumeric1 = false;
				if (noMultiplySymbols && isNumeric2 && word2.Contains("*")) isNumeric2 = false;

				// A number facing a non-number at the same position means the names differ in
				// shape, so the products are not similar.
				if (isNumeric1 != isNumeric2)
				{
					compareResult = 0;
					numberCompareResult = 0;
					similar = false;
					return;
				}
				if (!isNumeric1)
				{
					// Text words must be equal exactly, including case; any mismatch before the
					// first number ends the comparison.
					if (word1 != word2)
					{
						compareResult = 0;
						numberCompareResult = 0;
						similar = false;
						return;
					}
				}
				else
				{
					// The first numeric pair decides the result. For "Disk 500 GB" against "Disk
					// 320 GB", "Disk" matches and 500 > 320, so compareResult and
					// numberCompareResult are 1 and similar is true.
					compareResult = (n1 > n2) ? 1 : ((n1 < n2) ? -1 : 0);
					numberCompareResult = compareResult;
					similar = true;

					// The words after the number are copied out for the caller, for example { "GB"
					// } in the case above.
					if (rightPartWords1 != null)
					{
						int length = length1 - i1 - 1;
						rightPartWords1 = new string[length];
						for (int i0 = 0, i = i1 + 1; i < length1; i0++, i++)
							rightPartWords1[i0] = words1[i];
					}
					if (rightPartWords2 != null)
					{
						int length = length2 - i2 - 1;
						rightPartWords2 = new string[length];
						for (int i0 = 0, i = i2 + 1; i < length2; i0++, i++)
							rightPartWords2[i0] = words2[i];
					}
					// On equal numbers, numberCompareResult stays 0 while compareResult is refined
					// by a tie-break.
					if (compareResult == 0)
					{
						// If a word after product1's number begins with TestWord (culture-aware,
						// case-insensitive), product1 sorts first with -1; otherwise the same test
						// on product2 gives 1. This only runs for tails the caller asked for.
						int result = -1;
						if (rightPartWords1 != null)
							if (rightPartWords1.Any(word => (word.IndexOf(TestWord, StringComparison.CurrentCultureIgnoreCase) == 0))) result = 0;
						if ((result < 0) && (rightPartWords2 != null))
							if (rightPartWords2.Any(word => (word.IndexOf(TestWord, StringComparison.CurrentCultureIgnoreCase) == 0))) result = 1;

						if (result == 0)
						{
							compareResult = -1;
							return;
						}
						else if (result == 1)
						{
							compareResult = 1;
							return;
						}

						// With no TestWord tie-break, prices decide. double.MaxValue marks a
						// missing price and compares as 0, so a product without a price against
						// one priced 10 gives -1.
						double price1 = product1.Price, price2 = product2.Price;
						if (price1 == double.MaxValue) price1 = 0;
						if (price2 == double.MaxValue) price2 = 0;
						compareResult = (price1 > price2) ? 1 : ((price1 < price2) ? -1 : 0);
					}
					return;
				}
			}
			// Reached when the names ran out of paired words without any numeric pair, so the
			// products are treated as not similar.
			compareResult = 0;
			numberCompareResult = 0;
			similar = false;
		}

		// ReSharper disable once UnusedParameter.Local
        [SuppressMessage("ReSharper", "UnusedVariable")]
		private int CompareCatalogProductsNames(object item1, object item2, int level)
		{
			var product1 = item1 as CatalogProduct;
			var product2 = item2 as CatalogProduct;

			bool similar;
			int compareResult, numberCompareResult;
			// Non-null empty arrays make CheckSimilarProductsCatalogPrices collect the tails and
			// apply the TestWord tie-break, and passing false keeps numbers containing "*"
			// numeric.
			string[] rightPartWords1 = new string[0], rightPartWords2 = new string[0];
			CheckSimilarProductsCatalogPrices(product1, product2, out compareResult, out numberCompareResult, out similar, ref rightPartWords1, ref rightPartWords2, false);
			return compareResult;
		}

		public List<LogRecord> GetLogRecords(DateTime startDate, DateTime endDate)
		{
			NamedValuesArray conditions = new NamedValuesArray();

            // Constants.NullDate on either side leaves that bound open.
            if (endDate != Constants.NullDate)
            {
                // The end date is moved to the last millisecond of its day so records from the
                // whole end day are included.
                endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59, 999);
                conditions.AddValue(Resources.PM_LOG_FIELDS_TIME, new ConditionRightPartValue(CompareType.LessOrEqual, endDate));
            }
            if (startDate != Constants.NullDate) conditions.AddValue(Resources.PM_LOG_FIELDS_TIME, new ConditionRightPartValue(CompareType.GreaterOrEqual, startDate));

			// Each row is read into a LogRecord: the operation is stored as a byte and cast to
			// LogOperation, while user and product names come back as null when the column is not
			// a string.
			return DBMSWalkRecordsByKnownFields(Resources.PM_LOG, conditions).Select(hvals => new { hvals, index = (int)hvals.GetValue(Resources.PM_LOG_FIELDS_INDEX) })
																			.Select(p => new { p, operation = (LogOperation)(byte)p.hvals.GetValue(Resources.PM_LOG_FIELDS_OPERATION) })
																			.Select(p => new { p, time = (DateTime)p.p.hvals.GetValue(Resources.PM_LOG_FIELDS_TIME) })
																			.Select(p => new { p, user = p.p.p.hvals.GetValue(Resources.PM_LOG_FIELDS_USER) as string })
																			.Select(p => new { p, product1 = p.p.p.p.hvals.GetValue(Resources.PM_LOG_FIELDS_PRODUCT1) as string })
																			.Select(p => new { p, product2 = p.p.p.p.p.hvals.GetValue(Resources.PM_LOG_FIELDS_PRODUCT2) as string })
																			.Select(p => new LogRecord(p.p.p.p.p.p.index, p.p.p.p.p.operation, p.p.p.p.time, p.p.p.user, p.p.product1, p.product2))
																			.ToList();
		}

		public void DeleteCatalogProduct(Guid id, bool commitToShowcase)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(Resources.PM_FIELDS_ID, id);

			IList<Guid> ids = new List<Guid>();
			IList<CatalogProduct> products = new List<CatalogProduct>();
			// The product itself goes first in the list, so it is logged before its children.
			products.Add(GetCatalogProduct(id));

			string parentArticle = string.Empty;
			// Only the article is needed here; if no row matches the id, parentArticle stays empty
			// and the child query below runs with an empty string.
			foreach (INamedList hvals in DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, conditions, new List<string> { Resources.PM_PRODUCTS_FIELDS_ARTICLE }))
			{
				parentArticle = hvals.GetValue(Resources.PM_PRODUCTS_FIELDS_ARTICLE) as string;
			}
			NamedValuesArray conditionsParent = new NamedValuesArray();
			conditionsParent.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, parentArticle);
			// Child products are rows whose parent article equals this product's article.
			foreach (CatalogProduct child in DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, conditionsParent).Select(BuildCatalogProduct))
			{
				ids.Add(child.Id);
				products.Add(child);
			}
			// The product's own id is added after its children, so the showcase receives the
			// children first.
			ids.Add(id);

			List<WebResponseException> innerExceptions = null;
			if (commitToShowcase)
			{
				// The products about to be removed are kept in _cancelledActionKind and
				// _cancelledActionData before the showcase commit.
				_cancelledActionKind = CancelledActionKind.CatalogProductDelete;
				_cancelledActionData = products.ToArray();

				// Disabled competitors and disabled distributors are looked up separately and
				// passed to the showcase commit alongside the current point of sale.
				var currentPointOfSale = GetPointOfSale(Guid.Empty);
				Dictionary<int, bool> competitorsDisabledAndIsPriceMatcherInvolveur = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor),
										distributorsDisabledAndPriceMatcherInvolveur = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
				CommitToShowcase(CommitKinds.DeleteProduct,
								ids.ToArray(),
								null,
								false, null, false,
								competitorsDisabledAndIsPriceMatcherInvolveur, distributorsDisabledAndPriceMatcherInvolveur,
								currentPointOfSale,
								out innerExceptions,
								true);
			}

			// Parents are cached by article, so children sharing one parent fetch it once.
			var cachedProducts = new Dictionary<string, CatalogProduct>();
			foreach (var product in products)
			{
				string parentName = string.Empty;
				string parent = product.ParentArticle;
				if (!string.IsNullOrEmpty(parent))
				{
					CatalogProduct parentTmp = null;
					if (cachedProducts.ContainsKey(parent))
					{
						parentTmp = cachedProducts[parent];
					}
					else
					{
						parentTmp = GetCatalogProduct(parent);
						cachedProducts.Add(parent, parentTmp);
					}
					parentName = parentTmp.Name;
				}
				// One log entry is written per product; top-level products log an empty parent
				// name.
				Log(LogOperation.ProductDelete, parentName, product.Name);
			}

			// The delete condition holds only the id from the start of the method.
			DBMSDeleteRecords(Resources.PM_PRODUCTS, conditions);
			// Showcase errors are thrown only after the database delete, so a failed showcase
			// commit does not prevent the delete.
			if ((innerExceptions != null) && (innerExceptions.Count > 0))
				throw new WebResponseMultipleException(innerExceptions.ToArray());
		}

        //Изменение или добавление записи прайс-листа. Если recordIndex = -1, то добавляем, иначе - изменяем (удаление записей - отдельная процедура)
        public Dictionary<Guid, bool> ChangePriceRecord(int revisionIndex, Price priceDestination, int recordIndex, string name, double price, Currency currency, double turnDollarsRate, int quantity,
                                                        double previousPrice, Currency previousCurrency, int previousQuantity, List<Guid> linkedCatalogProducts)
        {
            // A change never sets always-in-stock; the flag is only written when a record is
            // added.
            return UpdatePriceRecord(revisionIndex, priceDestination, recordIndex, name, price, currency, turnDollarsRate, quantity, previousPrice, previousCurrency, previousQuantity, linkedCatalogProducts, false);
        }

        public void AddPriceRecord(int revisionIndex, Price priceDestination, string name, double price, Currency currency, int quantity, bool alwaysInStock)
        {
            // recordIndex -1 selects the add branch, where the previous values, the exchange rate
            // and the linked product list are not read.
            UpdatePriceRecord(revisionIndex, priceDestination, -1, name, price, currency, -1, quantity, -1, Currency.None, -1, new List<Guid>(), alwaysInStock);
        }

        public static string CorrectPriceRecordName(string originalName)
        {
            if (!string.IsNullOrEmpty(originalName))
            {
                // "\r\n" and "\n\r" are replaced before "\n" so each two-character break becomes
                // one space rather than a stray "\r" plus a space.
                originalName = originalName.Replace("\t", " ")
                                           .Replace("\r\n", " ")
                                           .Replace("\n\r", " ")
                                           .Replace("\n", " ");
                // Runs of spaces are collapsed until none remain, so "A\t\tB" becomes "A  B" and
                // then "A B". Null or empty names are returned unchanged.
                while (originalName.Contains("  "))
                    originalName = originalName.Replace("  ", " ");
            }
            return originalName;
        }

		//Изменение или добавление записи прайс-листа. Если recordIndex = -1, то добавляем, иначе - изменяем (удаление записей - отдельная процедура)
		private Dictionary<Guid, bool> UpdatePriceRecord(int revisionIndex, Price priceDestination, int recordIndex, string name, double price, Currency currency, double turnDollarsRate, int quantity,
															double previousPrice, Currency previousCurrency, int previousQuantity, List<Guid> linkedCatalogProducts, bool alwaysInStock)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

			// double.MaxValue means "no price": only then may the currency be None, and the
			// negative-price check skips it.
			if (string.IsNullOrEmpty(name))
				throw new PMPriceAddProductNoNameException(priceDestination.Name);
			if ((currency == Currency.None) && (price != double.MaxValue))
				throw new PMPriceAddProductNoCurrencyException(priceDestination.Name);
			if ((price < 0) && (price != double.MaxValue))
				throw new PMPriceAddProductNegativePriceException(priceDestination.Name, price);
			// int.MaxValue means an unknown quantity and is stored as NULL.
			object goodDBValueForQuantity = DBNull.Value;
			if (quantity != int.MaxValue) goodDBValueForQuantity = quantity;

			Dictionary<Guid, bool> modificationCatalogProductPriceControl = new Dictionary<Guid, bool>();

			NamedList newRecord = new NamedList();
			// The name is normalised first so stored names carry no tabs, line breaks or repeated
			// spaces.
			name = CorrectPriceRecordName(name);
			newRecord.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.EqualIgnoreCase, true, name));
			if (price != double.MaxValue)
			{
				// Each revision has its own columns named prefix plus the revision index in
				// invariant digits, so revision 2 writes to the price, currency and quantity
				// columns ending in "2".
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + revisionIndex.ToString(CultureInfo.InvariantCulture), price);
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + revisionIndex.ToString(CultureInfo.InvariantCulture), (byte)currency);
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + revisionIndex.ToString(CultureInfo.InvariantCulture), goodDBValueForQuantity);
			}
			else
			{
				// Without a price, the revision stores NULL price and quantity and the currency
				// None.
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + revisionIndex.ToString(CultureInfo.InvariantCulture), DBNull.Value);
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + revisionIndex.ToString(CultureInfo.InvariantCulture), (byte)Currency.None);
				newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + revisionIndex.ToString(CultureInfo.InvariantCulture), DBNull.Value);
			}

			try
			{
				if (recordIndex < 0) //Добавление
				{
					newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_STATE, (byte)PriceRecordModificationState.New);
					newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_USED, true);
					// A new record has revisions 0 through revisionIndex, so the count is
					// revisionIndex + 1.
					newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT, revisionIndex + 1);  //Если разметка ранее не добавлялась, то = 1
					newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceDestination.Id);
                    newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK, alwaysInStock);

					DBMSAddRow(Resources.PM_PRICESRECORDS, newRecord);
				}
				else //Изменение
				{
					PriceRecordModificationState state = PriceRecordModificationState.None;
					bool modify = false;

					// A modified record always reports to its linked products, but state becomes
					// Changed only when the change is large enough or the currency or quantity
					// changed.
					if (currency == previousCurrency)
					{
						// A missing price also counts as a change. Its difference from the
						// previous price is huge, so it always reaches the threshold below.
						if (((price == double.MaxValue) || (Math.Abs(price - previousPrice) > 0)))
						{
							//Красная граница
							modify = true;
							// The price list's threshold is kept in the dealers' default currency
							// and, for ruble or dollar records, is converted using a point of sale
							// whose exchange rate is set to turnDollarsRate. Other currencies keep
							// it unconverted.
							double maxPriceChange = priceDestination.MaxPriceChange;
							if (DealersDefaultCurrency != currency)
							{
								var p = GetPointOfSale(System.Guid.Empty);
								p.CurrencyExchange = turnDollarsRate;
								switch(currency)
								{
									case Currency.Ruble:
										maxPriceChange = GetRubles(maxPriceChange, p);
										break;
									case Currency.Dollar:
										maxPriceChange = GetDollars(maxPriceChange, p);
										break;
								}
							}
							// With threshold 5, a move from 100 to 103 still updates the record
							// but leaves state None, while 100 to 106 gives Changed.
							if (Math.Abs(price - previousPrice) >= maxPriceChange)
                                state = PriceRecordModificationState.Changed;
						}
						else if (((quantity != int.MaxValue) || (previousQuantity != int.MaxValue)) && (Math.Abs(quantity - previousQuantity) > 0))
						{
							modify = true;
							state = PriceRecordModificationState.Changed;
						}
					}
					else //Поменялась валюта
					{
						modify = true;
						state = PriceRecordModificationState.Changed;
					}

					// The state is written on every change, so a small edit resets an earlier
					// Changed state to None.
					newRecord.AddValue(Resources.PM_PRICESRECORDS_FIELDS_STATE, (byte)state);
					NamedValuesArray condition = new NamedValuesArray();
					condition.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, recordIndex);
					DBMSChangeRecords(Resources.PM_PRICESRECORDS, condition, newRecord);
                    if (modify)
                    {
                        // Each linked catalog product maps to whether this change reached Changed;
                        // a repeated id keeps its first entry.
                        foreach (var ccp in linkedCatalogProducts)
                        {
                            if (!modificationCatalogProductPriceControl.ContainsKey(ccp))
                                modificationCatalogProductPriceControl.Add(ccp, state == PriceRecordModificationState.Changed);
                        }
                    }
				}
			}
			catch(SqlException x)
			{
				// Database failures are rethrown with the price list's name attached.
				throw new PMPriceAddProductException(priceDestination.Name, x.Message);
			}
			catch(DataException x)
			{
				throw new PMPriceAddProductException(priceDestination.Name, x.Message);
			}
			return modificationCatalogProductPriceControl;
		}

		public void SetCatalogProductPhoto(CatalogProduct catalogProduct, ImageContainer photo)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
			NamedList newRecord;
			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(Resources.PM_FIELDS_ID, catalogProduct.Id);
			DBMSStartTransaction("PRODUCTPHOTOCHANGE");
            IList<Guid> ids = new List<Guid>();
            ids.Add(catalogProduct.Id);
			try
			{
				newRecord = new NamedList();
				// A null photo clears the stored picture and sets an empty format string.
				if(photo == null)
				{
					newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTO, DBNull.Value);
					newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, string.Empty);
				}
				else
				{
					newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTO, _imagesProcessing.GetPictureBytes(photo));
					newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, photo.FormatAsString);
				}
				DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				// A top-level product passes its photo to every child with its article as parent
				// article, and their ids are collected for the showcase.
				if (string.IsNullOrEmpty(catalogProduct.ParentArticle))
				{
					conditions = new NamedValuesArray();
					conditions.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, catalogProduct.Article);
					foreach (INamedList hvalues in DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, conditions, new List<string> { Resources.PM_FIELDS_ID }))
						ids.Add((Guid)hvalues.GetValue(Resources.PM_FIELDS_ID));
					DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				}
			}
			catch(Exception x)
			{
				// The named transaction is cancelled before rethrowing, so no partial photo change
				// stays in the database.
				DBMSCancelAllTransactions("PRODUCTPHOTOCHANGE");
				throw x;
			}
			DBMSEndTransaction("PRODUCTPHOTOCHANGE");

			// The showcase commit runs only after the transaction ends, with -1 as the photo state
			// and the product plus any child ids.
			object photostate = -1;
			List<WebResponseException> innerExceptions;
			CommitToShowcase(CommitKinds.PhotoChange,
							ids.ToArray(),
							photostate,
							false, null, false,
							null, null,
							null,
							out innerExceptions, false);
		}

		public void SetCatalogProductExists(CatalogProduct catalogProduct, bool exists)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
			NamedList newRecord;
			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(Resources.PM_FIELDS_ID, catalogProduct.Id);
			DBMSStartTransaction("PRODUCTEXISTSCHANGE");
			try
			{
				newRecord = new NamedList();
				// The flag is stored as 1 or 0.
				newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_EXISTS, (exists) ? 1 : 0);
				DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				// A top-level product passes the flag to its children, matched by parent article,
				// inside the same transaction.
				if (string.IsNullOrEmpty(catalogProduct.ParentArticle))
				{
					conditions = new NamedValuesArray();
					conditions.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, catalogProduct.Article);
					DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				}
			}
			catch (Exception x)
			{
				// On any failure the transaction is cancelled and the exception rethrown.
				DBMSCancelAllTransactions("PRODUCTEXISTSCHANGE");
				throw x;
			}
			DBMSEndTransaction("PRODUCTEXISTSCHANGE");
		}

		public void SetCatalogProductAutoupdate(CatalogProduct catalogProduct, bool autoupdate)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
			NamedList newRecord;
			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(Resources.PM_FIELDS_ID, catalogProduct.Id);
			DBMSStartTransaction("PRODUCTAUTOUPDATECHANGE");
			try
			{
				newRecord = new NamedList();
				// Same pattern as the exists flag: 1 or 0, copied to children of a top-level
				// product.
				newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATE, (autoupdate) ? 1 : 0);
				DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				if (string.IsNullOrEmpty(catalogProduct.ParentArticle))
				{
					conditions = new NamedValuesArray();
					conditions.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, catalogProduct.Article);
					DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				}
			}
			catch (Exception x)
			{
				// Cancelling here undoes both the product update and any child updates.
				DBMSCancelAllTransactions("PRODUCTAUTOUPDATECHANGE");
				throw x;
			}
			DBMSEndTransaction("PRODUCTAUTOUPDATECHANGE");
		}

		public void SetCatalogProductAutoupdateTests(CatalogProduct catalogProduct, bool autoupdateTests)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
			NamedList newRecord;
			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(Resources.PM_FIELDS_ID, catalogProduct.Id);
			DBMSStartTransaction("PRODUCTAUTOUPDATETESTSCHANGE");
			try
			{
				newRecord = new NamedList();
				// Same pattern again for the test auto-update flag, including children of a
				// top-level product.
				newRecord.AddValue(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATETESTS, (autoupdateTests) ? 1 : 0);
				DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				if (string.IsNullOrEmpty(catalogProduct.ParentArticle))
				{
					conditions = new NamedValuesArray();
					conditions.AddValue(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, catalogProduct.Article);
					DBMSChangeRecords(Resources.PM_PRODUCTS, conditions, newRecord);
				}
			}
			catch (Exception x)
			{
				// Cancelling here undoes the product update and any child updates before the
				// exception is rethrown.
				DBMSCancelAllTransactions("PRODUCTAUTOUPDATETESTSCHANGE");
				throw x;
			}
			DBMSEndTransaction("PRODUCTAUTOUPDATETESTSCHANGE");
		}
	}
}
