/*
 * Signals an empty order address, passing just the resource message and the optional inner
 * exception, without message parameters.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderEmptyAddressException : PMClientOrderException {
        // Конструктор
        public PMClientOrderEmptyAddressException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_ADDRESS_EMPTY, innerException) {
        }
    }
}
