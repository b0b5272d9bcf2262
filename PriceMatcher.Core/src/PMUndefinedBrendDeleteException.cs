/*
 * Signals a refused delete of the undefined brand, passing only the resource message and an
 * optional inner exception.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMUndefinedBrendDeleteException : PMBrendException {
        // Конструктор
        public PMUndefinedBrendDeleteException(Exception innerException = null)
            :base(Resources.PM_EXCEPTION_BREND_DELETE_UNDEFINED,innerException) {
        }
    }
}
