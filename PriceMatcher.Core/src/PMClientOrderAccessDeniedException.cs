/*
 * Reports denied access to a client order; it carries only the resource message and an optional
 * inner exception, with no message parameters.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderAccessDeniedException : PMClientOrderException {
        // Конструктор
        public PMClientOrderAccessDeniedException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_ACCESSDENIED, innerException) {
        }
    }
}
