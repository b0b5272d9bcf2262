/*
 * Signals the last point of sale, passing only the resource message and an optional inner
 * exception to the base.
 */
using System;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public class PMPointOfSaleLastException : PMPointOfSaleException
    {
        // Конструктор
        public PMPointOfSaleLastException(Exception innerException = null)
            : base(Resources.PM_EXCEPTION_POINTOFSALE_LAST,innerException)
        {
        }
    }
}
