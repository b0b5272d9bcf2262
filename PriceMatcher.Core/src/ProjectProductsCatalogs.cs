/*
 * Re-evaluates catalog products after the set of disabled, competitor or distributor dealers
 * changes. The first overload compares price-record index sets taken before and after the change.
 * The second maps the changed indexes to distinct catalog product ids through the links table. The
 * third marks each of those products Suspicious or Unknown from competitor and distributor price
 * statistics. The caller must capture the "before" sets before the dealer change, because the
 * "after" sets are read from current state here.
 */
using System;
using System.Collections.Generic;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using System.Linq;

namespace PriceMatcher.Core
{
	using M = Properties.Resources;

	public partial class Project
	{
		private void MarkSuspiciousCatalogProducts(
			Dictionary<int, bool> beforeDisabledDealersAndCompetitorsPriceRecordsIndexes,
			Dictionary<int, bool> beforeDisabledDealersAndDistributorsPriceRecordsIndexes,
			INamedHierarchy<Dealer> allDealers)
		{
			// The "after" sets are read now, so they reflect the dealer kinds as they are at the
			// time of the call.
			Dictionary<int, bool> afterDisabledDealersAndCompetitorsPriceRecordsIndexes =
				GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
			Dictionary<int, bool> changedPriceRecordsIndexesOfDisabledDealersAndCompetitors = new Dictionary<int, bool>();

			Dictionary<int, bool> afterDisabledDealersAndDistributorsPriceRecordsIndexes =
				GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
			// Collects the symmetric difference of before and after, for distributors and then for
			// competitors, into one set. For example, before {1,2} and after {2,3} adds 1 and 3.
			// An index changed in both categories is added once, because of the ContainsKey check.
			foreach (int priceRecordIndex in beforeDisabledDealersAndDistributorsPriceRecordsIndexes.Keys)
				if (!afterDisabledDealersAndDistributorsPriceRecordsIndexes.ContainsKey(priceRecordIndex)
					&& !changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.ContainsKey(priceRecordIndex))
					changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.Add(priceRecordIndex, true);
			foreach (int priceRecordIndex in afterDisabledDealersAndDistributorsPriceRecordsIndexes.Keys)
				if (!beforeDisabledDealersAndDistributorsPriceRecordsIndexes.ContainsKey(priceRecordIndex)
					&& !changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.ContainsKey(priceRecordIndex))
					changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.Add(priceRecordIndex, true);

			foreach (int priceRecordIndex in beforeDisabledDealersAndCompetitorsPriceRecordsIndexes.Keys)
				if (!afterDisabledDealersAndCompetitorsPriceRecordsIndexes.ContainsKey(priceRecordIndex)
					&& !changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.ContainsKey(priceRecordIndex))
					changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.Add(priceRecordIndex, true);
			foreach (int priceRecordIndex in afterDisabledDealersAndCompetitorsPriceRecordsIndexes.Keys)
				if (!beforeDisabledDealersAndCompetitorsPriceRecordsIndexes.ContainsKey(priceRecordIndex)
					&& !changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.ContainsKey(priceRecordIndex))
					changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.Add(priceRecordIndex, true);

			List<int> diffChangedPriceRecordIndexes = changedPriceRecordsIndexesOfDisabledDealersAndCompetitors.Keys.ToList();
			MarkSuspiciousCatalogProducts(diffChangedPriceRecordIndexes,
				afterDisabledDealersAndCompetitorsPriceRecordsIndexes,
				afterDisabledDealersAndDistributorsPriceRecordsIndexes);
		}

		private void MarkSuspiciousCatalogProducts(List<int> changedPriceRecords,
			Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes,
			Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
		{
			// With no changed records nothing is queried and no product state is touched.
			if (changedPriceRecords.Count > 0)
			{
				NamedValuesArray conditions = new NamedValuesArray();
				conditions.AddValue(M.PM_LINKS_FIELDS_PRICERECORDINDEX, changedPriceRecords.ToArray());

				List<Guid> catalogProductIds = new List<Guid>();
				var linksInfo = DBMSWalkRecordsByKnownFields(M.PM_LINKS, conditions, new List<string> { M.PM_LINKS_FIELDS_CATALOGPRODUCTID });
				// Removes duplicate product ids, keeping them in first-seen order.
				foreach (Guid productId in linksInfo.Select(linkInfo => (Guid)linkInfo.GetValue(M.PM_LINKS_FIELDS_CATALOGPRODUCTID))
					.Where(productId => !catalogProductIds.Contains(productId)))
					catalogProductIds.Add(productId);

				MarkSuspiciousCatalogProducts(catalogProductIds, disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes);
			}
		}

		private void MarkSuspiciousCatalogProducts(List<Guid> catalogProductIds,
			Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes,
			Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
		{
			// The point of sale fetched for the empty id is used for every statistics call and for
			// SetCatalogProductState.
			PointOfSale dummyPointOfSale = GetPointOfSale(Guid.Empty);
			foreach (Guid productId in catalogProductIds)
			{
				double minCompetitorPrice =
					CalculateDealersStatistics(productId, disabledDealersAndCompetitorsPriceRecordsIndexes, dummyPointOfSale).GetMin(0);
				CatalogProduct catalogProduct = GetCatalogProduct(productId);
				// A product is suspicious when its base price is below the cheapest competitor
				// price. For example, base 90 with a minimum of 100 marks it, and the distributor
				// check is skipped.
				bool mark = catalogProduct.BasePrice < minCompetitorPrice;
				if (!mark)
				{
					double avgDistributorsPrice =
						CalculateDealersStatistics(productId, disabledDealersAndDistributorsPriceRecordsIndexes, dummyPointOfSale).Avg;
					// Otherwise it is suspicious if the retail price at any point of sale exceeds
					// the average distributor price. The loop stops at the first such point.
					foreach (PointOfSale pointOfSale in GetAllPointsOfSales(false))
					{
						mark = CalculateRetailPrice(catalogProduct, pointOfSale, RetailRanges) > avgDistributorsPrice;
						if (mark)
							break;
					}
				}

				// Products that are not suspicious are set to Unknown, so a product marked earlier
				// is reset when it no longer qualifies.
				SetCatalogProductState(productId, mark ? CatalogProductState.Suspicious : CatalogProductState.Unknown, false, disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes, dummyPointOfSale);
			}
		}
	} 
}
