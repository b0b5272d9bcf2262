/*
 * Signals a duplicate dealer, giving the dealer base the resource message and the clashing name as
 * its parameter.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMDealerDuplicateException : PMDealerException {
        // Конструктор
        public PMDealerDuplicateException(string name, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_DEALER_DUPLICATE, innerException, name) {
        }
    }
}
