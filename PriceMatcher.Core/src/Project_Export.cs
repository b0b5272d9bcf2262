/*
 * Keeps the export settings in the registry's "Export" section, recomputes catalog prices and
 * profitability from stored base prices, writes price changes to the products table and pushes
 * them to the showcase. Each export property reads or writes `_registry` on every access with a
 * fixed key and default, and keeps no copy in the class. Both recalculation overloads walk
 * products, judge each one against dealer statistics and hand it to SetCatalogProductBasePrice.
 * That method writes the database row first and only then calls CommitToShowcase. If that push
 * times out, it puts the previous row values back. The many CommitToShowcase overloads fill in
 * default arguments and funnel into fuller overloads.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;

using FENVINEX.Basement;
using FENVINEX.DBMS;
#endregion

using System.Data.SqlClient;
using System.Data;

namespace PriceMatcher.Core
{
	public partial class Project : TransactSQLProvider
	{
        /// <summary>
        /// Each flag below is read from `_registry` on every get and written on every set, with no
        /// field in between, so callers always see the stored value. The last argument is the
        /// default used when the key is absent; in this first group only product name and price
        /// default to true.
        /// </summary>
        public bool ExportProductName
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "product", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "product", value);
            }
        }

        public bool ExportPrice
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "price", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "price", value);
            }
        }

        public bool ExportStock
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "stock", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "stock", value);
            }
        }

        public bool ExportPicture
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "picture", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "picture", value);
            }
        }

        /// <summary>
        /// The stored key is "label", not "article", and "parentLabel" below follows the same
        /// pattern. Renaming a key would make saved settings fall back to their defaults.
        /// </summary>
        public bool ExportArticle
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "label", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "label", value);
            }
        }

        public bool ExportParentArticle
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "parentLabel", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "parentLabel", value);
            }
        }

        public bool ExportCategory
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "category", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "category", value);
            }
        }

        public bool ExportChildOptions
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "childOptions", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "childOptions", value);
            }
        }

        public bool ExportAttributes
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "attributes", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "attributes", value);
            }
        }

        public bool ExportAttributeValues
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "attributeValues", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "attributeValues", value);
            }
        }

        public bool ExportProductPublish
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "productPublish", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "productPublish", value);
            }
        }

        /// <summary>
        /// Column settings are plain strings stored as given, with no check that they are column
        /// letters or that two settings differ. The defaults give each exported field its own
        /// column from A to L: category A, manufacturer B, product C, price D, label E, parent
        /// label F, stock G, child options H, attributes I, attribute values J, publish K, picture
        /// L.
        /// </summary>
        public string ExportXLSBrendColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSmanufacturerColumn", "B");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSmanufacturerColumn", value);
            }
        }
        public string ExportXLSProductNameColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSproductColumn", "C");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSproductColumn", value);
            }
        }
        public string ExportXLSPriceColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSpriceColumn", "D");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSpriceColumn", value);
            }
        }
        public string ExportXLSStockColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSstockColumn", "G");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSstockColumn", value);
            }
        }

        public string ExportXLSPictureColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSpictureColumn", "L");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSpictureColumn", value);
            }
        }

        public string ExportXLSArticleColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSlabelColumn", "E");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSlabelColumn", value);
            }
        }

        public string ExportXLSParentArticleColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSparentLabelColumn", "F");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSparentLabelColumn", value);
            }
        }

        public string ExportXLSCategoryColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLScategoryColumn", "A");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLScategoryColumn", value);
            }
        }

        public string ExportXLSChildOptionsColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSchildOptionsColumn", "H");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSchildOptionsColumn", value);
            }
        }

        public string ExportXLSAttributesColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSattributesColumn", "I");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSattributesColumn", value);
            }
        }

        public string ExportXLSAttributeValuesColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSattributeValuesColumn", "J");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSattributeValuesColumn", value);
            }
        }

        public string ExportXLSProductPublishColumn
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLSproductPublishColumn", "K");
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLSproductPublishColumn", value);
            }
        }

        /// <summary>
        /// An empty string is the default here, so code reading this must handle "no path chosen
        /// yet".
        /// </summary>
        public string ExportXLSCatalogPath
        {
            get
            {
                return _registry.ReadRegistryString("Export", "XLScatalogPath", string.Empty);
            }

            set
            {
                _registry.SaveRegistryString("Export", "XLScatalogPath", value);
            }
        }

        /// <summary>
        /// These XLS inclusion flags use their own "XLS…" keys, so they are stored separately from
        /// the general flags above and can differ from them. Manufacturer, product and price
        /// default to true and the rest to false.
        /// </summary>
        public bool ExportXLSBrend
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSmanufacturer", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSmanufacturer", value);
            }
        }

        public bool ExportXLSProductName
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSproduct", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSproduct", value);
            }
        }

        public bool ExportXLSPrice
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSprice", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSprice", value);
            }
        }

        public bool ExportXLSStock
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSstock", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSstock", value);
            }
        }

        public bool ExportXLSPicture
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSpicture", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSpicture", value);
            }
        }

        public bool ExportXLSArticle
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSlabel", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSlabel", value);
            }
        }

        public bool ExportXLSParentArticle
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSparentLabel", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSparentLabel", value);
            }
        }

        public bool ExportXLSCategory
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLScategory", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLScategory", value);
            }
        }

        public bool ExportXLSChildOptions
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSchildOptions", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSchildOptions", value);
            }
        }

        public bool ExportXLSAttributes
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSattributes", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSattributes", value);
            }
        }

        public bool ExportXLSAttributeValues
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSattributeValues", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSattributeValues", value);
            }
        }

        public bool ExportXLSProductPublish
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "XLSproductPublish", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "XLSproductPublish", value);
            }
        }

        /// <summary>
        /// Defaults to true, unlike the two filter flags that follow, which default to false.
        /// </summary>
        public bool ExportAutoopen
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "autoopen", true);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "autoopen", value);
            }
        }

        public bool ExportUserChangedOnly
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "userChangedOnly", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "userChangedOnly", value);
            }
        }

        public bool ExportNotNullPriceAndStockOnly
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "notNullPriceAndStockOnly", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "notNullPriceAndStockOnly", value);
            }
        }

        /// <summary>
        /// String value stored under "sParentName"; its on/off switch is ExportbParentName, which
        /// is stored under a separate key.
        /// </summary>
        public string ExportParentName
        {
            get
            {
                return _registry.ReadRegistryString("Export", "sParentName", "");
            }

            set
            {
                _registry.SaveRegistryString("Export", "sParentName", value);
            }
        }

        /// <summary>
        /// Stored as text under "RetailCost" with an empty default; the matching switch is
        /// ExportbRetailCost.
        /// </summary>
        public string ExportRetailCost
        {
            get
            {
                return _registry.ReadRegistryString("Export", "RetailCost", "");
            }

            set
            {
                _registry.SaveRegistryString("Export", "RetailCost", value);
            }
        }

        /// <summary>
        /// The key here repeats the property name "ExportbParentName", while the retail cost switch
        /// uses the shorter key "bRetailCost". Keep both exactly as written so saved values are
        /// still found.
        /// </summary>
        public bool ExportbParentName
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "ExportbParentName", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "ExportbParentName", value);
            }
        }

        public bool ExportbRetailCost
        {
            get
            {
                return _registry.ReadRegistryBool("Export", "bRetailCost", false);
            }

            set
            {
                _registry.SaveRegistryBool("Export", "bRetailCost", value);
            }
        }

        /// <summary>
        /// Recomputes catalog price and state for the product passed in and its variants (the
        /// products whose parent article is its article), those of them that have a base price. A
        /// negative BasePrice means "no base price", which is why the filter keeps values of zero
        /// and above.
        /// </summary>
        public void RecalculateCatalogPricesFromBasePrices(CatalogProduct catalogProduct, Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes, 
                                                                                          Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
        {
            // The rights check runs before any query, so the walk and all writes are gated by it.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The passed product goes first in the list, but only if its own base price is zero or
            // more.
            IList<CatalogProduct> productsWithBasePrice = (from product in new CatalogProduct[] {catalogProduct}
                                                           where product.BasePrice >= 0.0
                                                           select product).ToList<CatalogProduct>();

            // The walk is seeded with the product itself. Its results are filtered by the same
            // base price rule and appended after the product.
            IList<CatalogProduct> allProductsWithBasePrice = (from product in WalkCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, catalogProduct)
                                                              where product.BasePrice >= 0.0
                                                              select product).ToList<CatalogProduct>();
            productsWithBasePrice = productsWithBasePrice.Concat(allProductsWithBasePrice).ToList<CatalogProduct>();

            // The point of sale for Guid.Empty serves as the warehouse for every statistics call
            // and for each write below.
            PointOfSale warehouse = GetPointOfSale(Guid.Empty);

            // One brand cache is shared across the whole loop, so CalculateCatalogPrice loads each
            // brand at most once per run.
            Dictionary<Guid, Brend> cachedBrends = new Dictionary<Guid, Brend>();

            for (int index = 0; index < productsWithBasePrice.Count; index++)
            {
                CatalogProduct product = productsWithBasePrice[index];
                // The lowest price among records not excluded by the competitor dictionary, read
                // through GetMin(0).
                double minPrice = CalculateDealersStatistics(product.Id, disabledDealersAndCompetitorsPriceRecordsIndexes, warehouse).GetMin(0);

                // Profitable when our base price undercuts that minimum. For example, base 90
                // against a minimum of 100 is profitable, and the distributor check below is
                // skipped.
                bool isProfitable = product.BasePrice < minPrice;

                if (!isProfitable)
                {
                    // Fallback test: the product is profitable if the retail price at any showcase
                    // point of sale is above the average distributor price. The loop stops at the
                    // first showcase that passes.
                    double avgDistributorsPrice = CalculateDealersStatistics(product.Id, disabledDealersAndDistributorsPriceRecordsIndexes, warehouse).Avg;
                    foreach (PointOfSale showcase in GetAllPointsOfSales(false))
                    {
                        isProfitable = CalculateRetailPrice(product, showcase, RetailRanges) > avgDistributorsPrice;
                        if (isProfitable)
                            break;
                    }
                }

                // The base price passed in is the product's own, so only the catalog price, the
                // state (1 or 0) and UserChanged change. ThreeState.Neither is not No, so each
                // product is also committed to the showcase with shelve set to false.
                SetCatalogProductBasePrice(ref product, product.BasePrice, (CatalogProductState)(isProfitable ? 1 : 0), true, ref cachedBrends, ThreeState.Neither,
                                                                               disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes, warehouse);
            }
        }

        /// <summary>
        /// Same profitability rule as the CatalogProduct overload, applied to every product the
        /// walk returns for this brand id. Products with a negative base price are skipped and keep
        /// their stored prices.
        /// </summary>
        public void RecalculateCatalogPricesFromBasePrices(Guid brendId, Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordsIndexes,
                                                                         Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordsIndexes)
        {
            // Same rights gate as the single-product overload, checked once before the brand walk.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The walk is filtered by brand id; the parameterless overload passes Guid.Empty here.
            List<CatalogProduct> productsWithBasePrice = (from product in WalkCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, brendId,
                                                                                                                                    CatalogProductsWalkOptions.None)
                                                          where product.BasePrice >= 0.0
                                                          select product).ToList<CatalogProduct>();

            PointOfSale warehouse = GetPointOfSale(Guid.Empty);

            Dictionary<Guid, Brend> cachedBrends = new Dictionary<Guid, Brend>();

            // Each listed product gets two statistics queries at most, plus one retail price
            // calculation per showcase when the first test fails.
            for (int index = 0; index < productsWithBasePrice.Count; index++)
            {
                CatalogProduct product = productsWithBasePrice[index];
                double minPrice = CalculateDealersStatistics(product.Id, disabledDealersAndCompetitorsPriceRecordsIndexes, warehouse).GetMin(0);

                bool isProfitable = product.BasePrice < minPrice;

                if (!isProfitable)
                {
                    double avgDistributorsPrice = CalculateDealersStatistics(product.Id, disabledDealersAndDistributorsPriceRecordsIndexes, warehouse).Avg;
                    foreach (PointOfSale showcase in GetAllPointsOfSales(false))
                    {
                        isProfitable = CalculateRetailPrice(product, showcase, RetailRanges) > avgDistributorsPrice;
                        if (isProfitable)
                            break;
                    }
                }

                // Same write as the single-product overload: the base price is unchanged, the
                // state is recomputed and the commit is made unshelved.
                SetCatalogProductBasePrice(ref product, product.BasePrice, (CatalogProductState)(isProfitable ? 1 : 0), true, ref cachedBrends, ThreeState.Neither, 
                                                                               disabledDealersAndCompetitorsPriceRecordsIndexes, disabledDealersAndDistributorsPriceRecordsIndexes, warehouse);
            }
        }

        /// <summary>
        /// Builds both exclusion dictionaries from special dealer kinds, disabled dealers or
        /// competitors for the minimum and disabled dealers or distributors for the average. It
        /// then runs the brand overload with Guid.Empty.
        /// </summary>
        public void RecalculateCatalogPricesFromBasePrices()
        {
            RecalculateCatalogPricesFromBasePrices(System.Guid.Empty, GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor),
                                                                      GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor));
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends halves to the even neighbour, so
        /// 12.5 gives 12 and 13.5 gives 14.
        /// </summary>
        public int CalculateRetailPriceRounded(CatalogProduct product, double proposedPrice, PointOfSale pointOfSale, List<RetailRange> retailRanges)
        {
            int result = 0;

            try
            {
                // Only PMCatalogRetailPriceException is caught. Other exceptions, including
                // OverflowException from a value outside the int range, propagate to the caller.
                result = System.Convert.ToInt32(CalculateRetailPrice(product, proposedPrice, pointOfSale, retailRanges));
            }
            catch (PMCatalogRetailPriceException ex)
            {
                // After the error dialog the method returns 0, so callers cannot tell a failure
                // from a retail price of zero.
                Dialogs.ShowError(null, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Passes -1.0 as the proposed price and leaves it to CalculateRetailPrice to treat that
        /// value.
        /// </summary>
        public int CalculateRetailPriceRounded(CatalogProduct product, PointOfSale pointOfSale, List<RetailRange> retailRanges)
        {
            return CalculateRetailPriceRounded(product, -1.0, pointOfSale, retailRanges);
        }

        /// <summary>
        /// Markups are applied one after another as percentages, then the result is rounded up. For
        /// example, base 100 with product extra 10, brand extra 5 and CatalogExtra 20 gives 100 ×
        /// 1.1 = 110, then 115.5, then 138.6, and the ceiling is 139.
        /// </summary>
        public double CalculateCatalogPrice(CatalogProduct catalogProduct, double basePrice, ref Dictionary<Guid, Brend> cachedBrends)
        {
            double result = basePrice;
            
            if (catalogProduct.ExtraUsed)
                result *= 1.0 + (catalogProduct.Extra / 100.0);

            Brend brend;
            Guid brendId = catalogProduct.BrendId;
            // The cache is filled as a side effect. A brand fetched here is added to the caller's
            // dictionary and reused on later calls with the same dictionary.
            if (cachedBrends.ContainsKey(brendId))
            {
                brend = cachedBrends[brendId];
            }
            else
            {
                brend = GetBrend(brendId);
                cachedBrends.Add(brendId, brend);
            }

            if (brend.ExtraUsed)
                result *= 1.0 + (brend.Extra / 100.0);

            // The catalog-wide markup is always applied; it has no used flag like the product and
            // brand markups.
            result *= 1.0 + (CatalogExtra / 100.0);

            result = Math.Ceiling(result);

            return result;
        }

        /// <summary>
        /// Undoes CalculateCatalogPrice by dividing by the same three factors. Because of the
        /// ceiling there and the rounding here, a round trip does not always return the original
        /// value: 139 / 1.1 / 1.05 / 1.2 ≈ 100.29, which rounds to 100.3 rather than 100.
        /// </summary>
        public double CalculateBasePrice(CatalogProduct catalogProduct, double needCatalogPrice)
        {
            double result = needCatalogPrice;

            if (catalogProduct.ExtraUsed)
                result /= 1.0 + (catalogProduct.Extra / 100.0);

            // This loads the brand directly on every call and does not use a brand cache.
            Brend brend = GetBrend(catalogProduct.BrendId);

            if (brend.ExtraUsed)
                result /= 1.0 + (brend.Extra / 100.0);

            result /= 1.0 + (CatalogExtra / 100.0);

            result = Math.Round(result, 1);//Округляем до десятых

            return result;
        }

        /// <summary>
        /// Изменяет общую информацию, храняющуюся в таблице 'Products':
        /// BasePrice, CatalogPrice, State, UserChanged.
        /// </summary>
        public void SetCatalogProductBasePrice(ref CatalogProduct catalogProduct, double basePrice, CatalogProductState productState, bool userModified, 
                                               ref Dictionary<Guid, Brend> cachedBrends, ThreeState commitToShowcaseImmediately,
                                               Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes, 
                                               Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes, PointOfSale defaultPointOfSale)
        {
            // Rights are checked before any calculation or write.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            INamedList productValues = new NamedList();

            // The catalog price is computed first, and a negative result throws before anything is
            // written.
            double needCatalogPrice = CalculateCatalogPrice(catalogProduct, basePrice, ref cachedBrends);
            if (needCatalogPrice < 0)
                throw new PMCatalogAddProductNegativePriceException(needCatalogPrice);

            // Double.MaxValue is treated as "leave this column alone": the price or base price is
            // then left out of the update, and the stored value stays as it is.
            if (needCatalogPrice != System.Double.MaxValue)
                productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_PRICE, needCatalogPrice);

            if (basePrice != System.Double.MaxValue)
            {
                // A base price below zero is stored as NULL, which readers treat as "no base
                // price".
                if (basePrice >= 0.0)
                    productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_BASEPRICE, basePrice);
                else
                    productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_BASEPRICE, System.DBNull.Value);
            }
            // UserChanged and State are written on every call, whatever the price arguments.
            productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_USERCHANGED, userModified);
            productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_STATE, (Byte)productState);

            NamedValuesArray keys = new NamedValuesArray();
            keys.AddValue(Properties.Resources.PM_FIELDS_ID, catalogProduct.Id);

            // The current values are saved before the write so the row can be put back if the
            // showcase push times out.
            double prevBasePrice = 0.0;
            double prevCatalogPrice = 0.0;
            CatalogProductState prevPriceState = CatalogProductState.Profitable;
            bool prevUserModified = false;
            try
            {
                prevBasePrice = catalogProduct.BasePrice;
                prevCatalogPrice = catalogProduct.Price;
                prevPriceState = catalogProduct.State;
                prevUserModified = catalogProduct.UserChanged;

                // The in-memory product is updated only after the table update succeeds. A failed
                // write leaves the object unchanged and is rethrown as a catalog exception.
                DBMSChangeRecords(Properties.Resources.PM_PRODUCTS, keys, productValues);
                catalogProduct.BasePrice = basePrice;
                catalogProduct.Price = needCatalogPrice;
                catalogProduct.State = productState;
                catalogProduct.UserChanged = userModified;
            }
            catch (SqlException ex)
            {
                throw new PMCatalogAddProductException(ex.Message);
            }
            catch (DataException ex)
            {
                // Constraint violations get their own exception type so callers can tell them
                // apart from other data errors.
                if (ex is System.Data.InvalidConstraintException)
                    throw new PMCatalogAddProductConstraintException(ex.Message);
                else
                    throw new PMCatalogAddProductException(ex.Message);
            }


            // ThreeState.No stops after the database write. Yes and Neither both commit, and only
            // Yes passes true as the shelve argument.
            if (commitToShowcaseImmediately == ThreeState.No)
                return;

            try
            {
                // A single-product price change with no virtual value, no shelve ids to delete and
                // marks left enabled.
                CommitToShowcase(CommitKinds.ProductPriceChange, catalogProduct.Id, null, commitToShowcaseImmediately == ThreeState.Yes, null, false,
                                 disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
            }
            catch (FENVINEX.ExternalData.WebResponseTimeoutException webEx)
            {
                // Only a web response timeout triggers the restore; any other exception from the
                // commit leaves the new values in the table. Only the row is reverted, and the
                // fields set on catalogProduct above keep the new values.
                keys = new NamedValuesArray();
                keys.AddValue(Properties.Resources.PM_FIELDS_ID, catalogProduct.Id);

                productValues = new NamedList();
                // The restore writes all four columns without the MaxValue skip, and turns a
                // negative previous base price back into NULL as the first write did.
                productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_BASEPRICE, prevBasePrice >= 0.0 ? (object)prevBasePrice : System.DBNull.Value);
                productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_PRICE, prevCatalogPrice);
                productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_STATE, (Byte)prevPriceState);
                productValues.AddValue(Properties.Resources.PM_PRODUCTS_FIELDS_USERCHANGED, prevUserModified);
                try
                {
                    DBMSChangeRecords(Properties.Resources.PM_PRODUCTS, keys, productValues);
                }
                catch (Exception ex)
                {
                    // A failed restore is only asserted and logged to the Windows event log, so
                    // the caller still receives the timeout rather than the restore error.
                    Assert.Fail();
                    WindowsLog.Write("Exception in Project::SetCatalogProductBasePrice catched and killed. Full information: " + ex.ToString(),
                                     System.Diagnostics.EventLogEntryType.Error);
                }
                throw webEx;
            }
        }

        /// <summary>
        /// Bulk form with no single target. Guid.Empty becomes a null id array in the overload that
        /// converts ids, and an empty array is passed for the shelve ids to delete.
        /// </summary>
        public bool CommitToShowcase(CommitKinds kind, bool disableMarksAfterCommit, Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes,
                                                                                     Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                                                                     PointOfSale defaultPointOfSale)
        {
            return CommitToShowcase(kind, Guid.Empty, null, false, new Guid[0], disableMarksAfterCommit, disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale);
        }

        public bool CommitToShowcase(CommitKinds kind, Guid existanceId, object virtualValue, bool shelve, Guid[] shelveIdsToDelete, bool disableMarksAfterCommit,
                                     Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes, Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                     PointOfSale defaultPointOfSale)
        {
            // The exception list is discarded, and false asks the callee not to build one.
            List<FENVINEX.ExternalData.WebResponseException> unused = null;
            return CommitToShowcase(kind, existanceId, virtualValue, shelve, shelveIdsToDelete, disableMarksAfterCommit, 
                                    disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale,
                                    out unused, false);
        }

        public bool CommitToShowcase(CommitKinds kind, Guid existanceId, object virtualValue, bool shelve, Guid[] shelveIdsToDelete, bool disableMarksAfterCommit,
                                     Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes, Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                     PointOfSale defaultPointOfSale, out List<FENVINEX.ExternalData.WebResponseException> exceptions, bool buildListOfExceptions)
        {
            // A single id becomes an array; Guid.Empty becomes null instead, which the array
            // overload reads as "no particular product".
            return CommitToShowcase(kind, existanceId == System.Guid.Empty ? null : new List<System.Guid>() {existanceId}.ToArray(), virtualValue, shelve, shelveIdsToDelete, disableMarksAfterCommit, 
                                    disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale, out exceptions, buildListOfExceptions);
        }

        public bool CommitToShowcase(CommitKinds kind, Guid[] existancesIds, object virtualValue, bool shelve, Guid[] shelveIdsToDelete, bool disableMarksAfterCommit,
                                     Dictionary<int, bool> disabledDealersAndCompetitorsPriceRecordIndexes, Dictionary<int, bool> disabledDealersAndDistributorsPriceRecordIndexes,
                                     PointOfSale defaultPointOfSale)
        {
            // Array-taking form for callers that do not need the list of web exceptions.
            List<FENVINEX.ExternalData.WebResponseException> unused = null;
            return CommitToShowcase(kind, existancesIds, virtualValue, shelve, shelveIdsToDelete, disableMarksAfterCommit, 
                                    disabledDealersAndCompetitorsPriceRecordIndexes, disabledDealersAndDistributorsPriceRecordIndexes, defaultPointOfSale,
                                    out unused, false);
        }

        public int ShelvedCommitsCount
        {
            get
            {
                // Counts index values in the shelved commits table. A null aggregate result, such
                // as no value returned, is reported as 0.
                int? count = (int?)DBMSAggregateFunction(AggregateFunction.Count, Properties.Resources.PM_SHELVEDCOMMITS, Properties.Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX, null);
                
                return count == null ? 0 : (int)count;
            }
        }

        /// <summary>
        /// Order commits go through the credentials overload below with changeCredentials set to
        /// false.
        /// </summary>
        public bool CommitToShowcase(CommitKinds kind, Guid orderId)
        {
            List<FENVINEX.ExternalData.WebResponseException> unused = null;

            return CommitToShowcase(kind, orderId, out unused, false);
        }

        public bool CommitToShowcase(CommitKinds kind, Guid orderId, out List<FENVINEX.ExternalData.WebResponseException> exceptions, bool buildListOfExceptions)
        {
            return CommitToShowcase(kind, orderId, false, out exceptions, buildListOfExceptions);
        }

        public bool CommitToShowcase(CommitKinds kind, Guid instanceId, bool changeCredentials)
        {
            List<FENVINEX.ExternalData.WebResponseException> unused = null;

            return CommitToShowcase(kind, instanceId, changeCredentials, out unused, false);
        }

        /// <summary>
        /// Forwards to an overload that has the out list, with the remaining arguments fixed at
        /// false or null.
        /// </summary>
        public bool CommitToShowcase(CommitKinds kind, Guid instanceId, bool changeCredentials, out List<FENVINEX.ExternalData.WebResponseException> exceptions, bool buildListOfExceptions)
        {
            return CommitToShowcase(kind, instanceId, changeCredentials, false, null, false, null, null, null, out exceptions, buildListOfExceptions);
        }



        public bool CommitToShowcase(CommitKinds kind, Guid clientOrderId, Guid clientOrderProductId)
        {
            List<FENVINEX.ExternalData.WebResponseException> unused = null;

            return CommitToShowcase(kind, clientOrderId, clientOrderProductId, out unused, false);
        }

        /// <summary>
        /// Same forwarding pattern as the instance overload, with the order product id in the third
        /// position.
        /// </summary>
        public bool CommitToShowcase(CommitKinds kind, Guid clientOrderId, Guid clientOrderProductId, out List<FENVINEX.ExternalData.WebResponseException> exceptions, bool buildListOfExceptions)
        {
            return CommitToShowcase(kind, clientOrderId, clientOrderProductId, false, null, false, null, null, null, out exceptions, buildListOfExceptions);
        }



        /// <summary>
        /// A variant's title is its parent's name, a space and its own name. For example, parent
        /// "Phone X" and variant "Black" give "Phone X Black". Products without a parent article
        /// keep their plain name.
        /// </summary>
        private string GetCatalogProductTitleForShowcase(CatalogProduct product)
        {
            string fullProductName = product.Name;
            if (!string.IsNullOrEmpty(product.ParentArticle))
                fullProductName = GetCatalogProduct(product.ParentArticle).Name + " " + fullProductName;

            return fullProductName;
        }
	}
}
