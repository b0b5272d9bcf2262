/*
 * Signals a delete from approved order content. The date is cut to its day and formatted as a
 * current-culture short date string, which is passed ahead of the number.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMClientOrderContentDeleteApprovedException : PMClientOrderException {
        // Конструктор
        public PMClientOrderContentDeleteApprovedException(DateTime date, int number, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_DELETE, innerException, date.Date.ToShortDateString(), number) {
        }
    }
}
