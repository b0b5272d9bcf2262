/*
 * Reports a city that could not be found, passing the city string to PMClientOrderException as the
 * only message parameter for the resource text.
 */
using System;
using FENVINEX.Basement;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core{
    public class PMClientCityNotFoundException : PMClientOrderException
    {
        // Конструктор
        public PMClientCityNotFoundException(string City, Exception innerException = null)
            : base(Resources.PM_EXCEPTION_REGIONS_NO_CITY, innerException, City)
        {
        }
    }
}
