/*
 * Pairs a catalog product Guid with an integer price record index under the link's own Guid; all
 * three values are fixed at construction.
 */
using System;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class Link : UniqueChild
    {
        private Guid _catalogProductId;

        private int _priceRecordIndex;

        public Guid CatalogProductId
        {
            get { return _catalogProductId; }
        }

        public int PriceRecordIndex
        {
            get { return _priceRecordIndex; }
        }

        /// <summary>
        /// The link's own Guid is set through the inherited SetId, separately from the product Guid
        /// it refers to.
        /// </summary>
        public Link(Guid linkId, Guid catalogProductId, int priceRecordIndex)
        {
            SetId(linkId);
            _catalogProductId = catalogProductId;
            _priceRecordIndex = priceRecordIndex;
        }
    }
}
