/*
 * Signals an empty order phone; only the resource message and an optional inner exception reach
 * the base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderEmptyPhoneException : PMClientOrderException {
        // Конструктор
        public PMClientOrderEmptyPhoneException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_PHONE_EMPTY, innerException) {
        }
    }
}
