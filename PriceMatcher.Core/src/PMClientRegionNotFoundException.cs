/*
 * Reports a region that could not be found, passing the region string to PMClientOrderException as
 * the only message parameter for the resource text.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core{
    public class PMClientRegionNotFoundException : PMClientOrderException
    {
        // Конструктор
        public PMClientRegionNotFoundException(string Region, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_REGIONS_NO_REGION, innerException, Region)
        {
        }
    }
}
