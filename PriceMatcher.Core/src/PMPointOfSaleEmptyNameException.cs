/*
 * Signals an empty point-of-sale name; it passes the resource message and an optional inner
 * exception, with no parameters.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public class PMPointOfSaleEmptyNameException : PMPointOfSaleException
    {
        // Конструктор
        public PMPointOfSaleEmptyNameException( Exception innerException = null)
            : base( Resources.PM_EXCEPTION_POINTOFSALE_EMPTYNAME , innerException ) {
        }
    }
}
