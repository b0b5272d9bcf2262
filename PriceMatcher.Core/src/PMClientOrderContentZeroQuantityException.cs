/*
 * Signals a zero quantity in the order content; no message parameters are passed, only the
 * resource text and the optional inner exception.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderContentZeroQuantityException : PMClientOrderException {
        // Конструктор
        public PMClientOrderContentZeroQuantityException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CONTENT_QUANTITY_ZERO, innerException) {
        }
    }
}
