/*
 * Signals an empty order city; only the resource message and an optional inner exception reach the
 * base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderEmptyCityException : PMClientOrderException {
        // Конструктор
        public PMClientOrderEmptyCityException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CITY_EMPTY, innerException) {
        }
    }
}
