using PriceMatcher.ETL.Properties;
using System;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Ошибка — нет колонки названия родительского товара.
    /// </summary>
    public class PMETLCatalogExportNoParenNameColumnException : PMETLException
    {
        /// <summary>
        /// Ошибка — нет колонки названия родительского товара.
        /// </summary>
        /// <param name="innerException">
        /// Исходная ошибка.
        /// </param>
        public PMETLCatalogExportNoParenNameColumnException(Exception innerException = null) : 
            base(
                string.Format(Resources.PM_EXCEPTION_ETL_CATALOG_EXPORT_NOPARENTNAME), 
                innerException)
        {
        }
    }
}
