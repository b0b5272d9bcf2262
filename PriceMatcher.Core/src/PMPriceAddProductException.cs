/*
 * Builds the product-add errors for a price list. The base class fills its resource message with
 * the price name and a detail string, and each subclass supplies that detail. Subclasses put the
 * inner exception last, after the price name and detail, matching the base constructor's order.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMPriceAddProductException : PMPriceException {
        // Конструктор
        public PMPriceAddProductException(string priceName, string moreInfo, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_PRICE_ADDPRODUCT, innerException, priceName, moreInfo) {
        }
    }

    /// <summary>
    /// Formats the negative-price resource with the price through string.Format, and sends the
    /// resulting text up as the detail string.
    /// </summary>
    public class PMPriceAddProductNegativePriceException : PMPriceAddProductException {
        // Конструктор
        public PMPriceAddProductNegativePriceException(string priceName, double price, Exception innerException = null)
            : base(priceName, string.Format(Resources.PM_EXCEPTION_PRICE_ADDPRODUCT_NEGATIVEPRICE, price), innerException) {
        }
    }

    /// <summary>
    /// Uses the no-name resource text directly as the detail, with no formatting.
    /// </summary>
    public class PMPriceAddProductNoNameException : PMPriceAddProductException {
        // Конструктор
        public PMPriceAddProductNoNameException(string priceName, Exception innerException = null)
            : base(priceName, Resources.PM_EXCEPTION_PRICE_ADDPRODUCT_NONAME, innerException) {
        }
    }

    /// <summary>
    /// Uses the no-currency resource text directly as the detail, with no formatting.
    /// </summary>
    public class PMPriceAddProductNoCurrencyException : PMPriceAddProductException {
        // Конструктор
        public PMPriceAddProductNoCurrencyException(string priceName, Exception innerException = null)
            : base(priceName, Resources.PM_EXCEPTION_PRICE_ADDPRODUCT_NOCURRENCY, innerException) {
        }
    }
}
