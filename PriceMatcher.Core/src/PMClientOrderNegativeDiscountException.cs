/*
 * Signals a negative order discount; the base receives the resource message and an optional inner
 * exception, but no message parameters.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderNegativeDiscountException : PMClientOrderException {
        // Конструктор
        public PMClientOrderNegativeDiscountException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_DISCOUNT_NEGATIVE, innerException) {
        }
    }
}
