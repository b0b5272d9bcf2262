/*
 * Holds the settings for reading one price list. These cover the sheet and cell ranges for names,
 * prices and quantities, and the first row; currency, discount and price-change values; brand
 * accumulation; which values are copied into the catalog, and under which field names; and three
 * stop lists. All settings arrive through the long constructor and are read-only afterwards. The
 * parameterless constructor gives a blank placeholder with an empty Guid and an empty name.
 */
using System;
using System.Collections.Generic;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class Price: Named
    {
        private int _revisionsCount;

        /// <summary>
        /// Refers to a dealer only by Guid; nothing here checks that such a dealer exists.
        /// </summary>
        private Guid _dealerId;

        private double _discount;

        // default currency section
        private Currency _defaultCurrency;

        /// <summary>
        /// The flag and the integer rate below it are stored independently, so a rate may be
        /// present while the flag is off.
        /// </summary>
        private bool _turnDollars;

        private int _turnDollarsRate;

        private double _maxPriceChange;

        // extracting prices from file section
        private string _sheet;

        /// <summary>
        /// The range fields are plain strings kept exactly as given; nothing here parses them or
        /// checks them against Sheet or FirstRow.
        /// </summary>
        private string _nameRange;

        private string _priceRange;

        private string _quantityRange;

        private int _firstRow;

        // accumulate brends section
        private bool _accumulateBrends;

        /// <summary>
        /// Kept even when AccumulateBrends is false, and not bounded here, so zero or negative
        /// depths pass through unchanged.
        /// </summary>
        private int _accumulateBrendsMaxDeep;

        // copy to catalog section
        private bool _copyPricesToCatalog;

        private bool _copyQuantitiesToCatalog;

        /// <summary>
        /// Each field name pairs with one of the two copy flags above, and is stored even when that
        /// flag is off.
        /// </summary>
        private string _copyPricesToCatalogField;

        private string _copyQuantitiesToCatalogField;

        /// <summary>
        /// The three stop lists are held by reference and returned directly by their properties. A
        /// caller that adds to or clears a returned list therefore changes this Price's settings
        /// too. Each list is null if the constructor received null.
        /// </summary>
        private List<string> _stopWords;

        private List<string> _stopSymbols;

        private List<string> _stopReplacements;

        private double _minPrice;

        public List<string> StopSymbols
        {
            get { return _stopSymbols; }
        }

        public List<string> StopReplacements
        {
            get { return _stopReplacements; }
        }

        public double MinPrice
        {
            get { return _minPrice; }
        }

        public int RevisionsCount
        {
            get { return _revisionsCount; }
        }

        public Guid DealerId
        {
            get { return _dealerId; }
        }

        public double Discount
        {
            get { return _discount; }
        }

        public Currency DefaultCurrency
        {
            get { return _defaultCurrency; }
        }

        public bool TurnDollars
        {
            get { return _turnDollars; }
        }

        public int TurnDollarsRate
        {
            get { return _turnDollarsRate; }
        }

        public double MaxPriceChange
        {
            get { return _maxPriceChange; }
        }

        public string Sheet
        {
            get { return _sheet; }
        }

        public string NameRange
        {
            get { return _nameRange; }
        }

        public string PriceRange
        {
            get { return _priceRange; }
        }

        public string QuantityRange
        {
            get { return _quantityRange; }
        }

        public int FirstRow
        {
            get { return _firstRow; }
        }

        public bool AccumulateBrends
        {
            get { return _accumulateBrends; }
        }

        public int AccumulateBrendsMaxDeep
        {
            get { return _accumulateBrendsMaxDeep; }
        }

        public bool CopyPricesToCatalog
        {
            get { return _copyPricesToCatalog; }
        }

        public bool CopyQuantitiesToCatalog
        {
            get { return _copyQuantitiesToCatalog; }
        }

        public string CopyPricesToCatalogField
        {
            get { return _copyPricesToCatalogField; }
        }

        public string CopyQuantitiesToCatalogField
        {
            get { return _copyQuantitiesToCatalogField; }
        }

        public List<string> StopWords
        {
            get { return _stopWords; }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, which sets Id and the name, then
        /// overwrites both, so those empty defaults never survive. The parameter order differs from
        /// the field order (maxPriceChange comes near the end), so callers must follow the
        /// signature.
        /// </summary>
        public Price(Guid id, string name, int revisionsCount, Guid dealerId, double discount, 
            Currency defaultCurrency, bool turnDollars, int turnDollarsRate, 
            string sheet, string nameRange, string priceRange, string quantityRange, 
            int firstRow, bool accumulateBrends, int accumulateBrendsMaxDeep,
            bool copyPricesToCatalog, string copyPricesToCatalogField,
            bool copyQuantitiesToCatalog, string copyQuantitiesToCatalogField,
            double maxPriceChange, List<string> stopWords, List<string> stopSymbols,
            List<string> stopReplacements, double minPrice): this()
        {
            Id = id;
            SetName(name);
            _revisionsCount = revisionsCount;
            _dealerId = dealerId;
            _discount = discount;
            _defaultCurrency = defaultCurrency;
            _turnDollars = turnDollars;
            _turnDollarsRate = turnDollarsRate;
            _maxPriceChange = maxPriceChange;
            _sheet = sheet;
            _nameRange = nameRange;
            _priceRange = priceRange;
            _quantityRange = quantityRange;
            _firstRow = firstRow;
            _accumulateBrends = accumulateBrends;
            _accumulateBrendsMaxDeep = accumulateBrendsMaxDeep;
            _copyPricesToCatalog = copyPricesToCatalog;
            _copyPricesToCatalogField = copyPricesToCatalogField;
            _copyQuantitiesToCatalog = copyQuantitiesToCatalog;
            _copyQuantitiesToCatalogField = copyQuantitiesToCatalogField;
            _stopWords = stopWords;
            _stopSymbols = stopSymbols;
            _stopReplacements = stopReplacements;
            _minPrice = minPrice;
        }


        /// <summary>
        /// Produces a blank Price with Guid.Empty and an empty name. Every other field keeps its
        /// type default, such as 0, false or null, so the lists and range strings here are null.
        /// </summary>
        public Price()
        {
            Id = Guid.Empty;
            SetName(string.Empty);
        }
    }
}
