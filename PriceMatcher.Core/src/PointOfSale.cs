/*
 * Holds one sales site's settings: a Guid and name, a currency exchange factor, an integer retail
 * correction, a retail currency, two export flags, an image and an integer index. Only
 * CurrencyExchange can change after construction. Every other value is read-only, so changing any
 * of them means building a new instance.
 */
using System;
using System.Drawing;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public sealed class PointOfSale: Named
    {
        private double _currencyExchange;

        private int _retailCorrection;

        private Currency _retailCurrency;

        private bool _exportRetailPrices;

        private bool _exportPictureAlways;

        /// <summary>
        /// The Image is stored by reference exactly as passed in, and may be null; this class
        /// neither copies nor disposes it.
        /// </summary>
        private Image _picture;

        /// <summary>
        /// Has no setter and is not checked against any range, so a negative or duplicate value is
        /// kept as given.
        /// </summary>
        private int _index;

        public int Index
        {
            get { return _index; }
        }

        public Image Picture
        {
            get { return _picture; }
        }

        public Currency RetailCurrency
        {
            get { return _retailCurrency; }
        }

        /// <summary>
        /// The only writable value, so the exchange factor can be updated in place while the site's
        /// other settings stay fixed.
        /// </summary>
        public double CurrencyExchange
        {
            get { return _currencyExchange; }
            set { _currencyExchange = value; }
        }

        public int RetailCorrection
        {
            get { return _retailCorrection; }
        }

        public bool ExportRetailPrices
        {
            get { return _exportRetailPrices; }
        }

        public bool ExportPictureAlways
        {
            get { return _exportPictureAlways; }
        }


        public PointOfSale(Guid siteId,
                           string siteName,
                           double currencyExchange,
                           int retailCorrection,
                           Currency retailCurrency,
                           bool exportRetailPrices,
                           bool exportPictureAlways,
                           Image picture,
                           int index)
        {
            SetId(siteId);
            SetName(siteName);

            _currencyExchange = currencyExchange;
            _retailCorrection = retailCorrection;
            _retailCurrency = retailCurrency;
            _exportRetailPrices = exportRetailPrices;
            _exportPictureAlways = exportPictureAlways;
            _picture = picture;

            _index = index;
        }
    }
}
