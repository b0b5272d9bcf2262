/*
 * Signals a duplicate brand, handing the resource message and the clashing name to the brand
 * exception base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core {
    public class PMBrendDuplicateException : PMBrendException
    {
        // Конструктор
        public PMBrendDuplicateException( string name , Exception innerException = null)
            : base( Resources.PM_EXCEPTION_BREND_DUPLICATE , innerException , name ) {
        }
    }
}
