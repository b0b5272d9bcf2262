/*
 * Signals an order product that lacks links, with the product name passed to
 * PMClientOrderException as the single message parameter.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderContentProductNoLinksException : PMClientOrderException {
        // Конструктор
        public PMClientOrderContentProductNoLinksException(string productName, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_NOLINKS, innerException, productName) {
        }
    }
}
