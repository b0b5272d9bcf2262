/*
 * Reports a country that could not be found under PMClientOrderException, with the country string
 * as the single message parameter for the resource text.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core{
    public class PMClientCountryNotFoundException : PMClientOrderException
    {
        // Конструктор
        public PMClientCountryNotFoundException(string Country, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_REGIONS_NO_COUNTRY, innerException, Country)
        {
        }
    }
}
