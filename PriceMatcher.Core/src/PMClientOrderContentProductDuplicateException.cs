/*
 * Signals a product that is already present in the order content; the product name is the one
 * message parameter given to the base.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderContentProductDuplicateException : PMClientOrderException {
        // Конструктор
        public PMClientOrderContentProductDuplicateException(string productName, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_DUPLICATE, innerException, productName) {
        }
    }
}
