/*
 * Signals an add to approved order content. The date loses its time part and becomes a
 * current-culture short date string, which is passed ahead of the number.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderContentAddApprovedException : PMClientOrderException {
        // Конструктор
        public PMClientOrderContentAddApprovedException(DateTime date, int number, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_ADD, innerException, date.Date.ToShortDateString(), number) {
        }
    }
}
