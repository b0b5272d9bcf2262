/*
 * Signals an empty order name; only the resource message and an optional inner exception reach the
 * base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderEmptyNameException : PMClientOrderException {
        // Конструктор
        public PMClientOrderEmptyNameException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_NAME_EMPTY, innerException) {
        }
    }
}
