/*
 * Signals a refused rename of the undefined brand, passing only the resource message and an
 * optional inner exception.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMUndefinedBrendRenameException : PMBrendException {
        // Конструктор
        public PMUndefinedBrendRenameException(Exception innerException = null)
            :base(Resources.PM_EXCEPTION_BREND_RENAME_UNDEFINED,innerException) {
        }
    }
}
